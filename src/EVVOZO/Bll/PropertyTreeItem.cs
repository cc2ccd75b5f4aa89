/*
 * A data holder for one tree node (ID, display name, archived flag and document count), plus a
 * comparer that orders nodes by display name.
 */
using System;
using System.Collections;

namespace EVVOZO.Bll
{
	/// <summary>
	/// Summary description for PropertyTreeItem.
	/// </summary>
	public class PropertyTreeItem
	{
		private int _propertyID;
		private string _propertyName;
		private bool _propertyArchived;
		private int _documentCount;


		public PropertyTreeItem ()
		{}

		public int propertyID
		{
			set{_propertyID = value;}
			get{return _propertyID;}
		}

		public string propertyName
		{
			set{_propertyName = value;}
			get{return _propertyName;}
		}

		public bool propertyArchived
		{
			set{_propertyArchived = value;}
			get{return _propertyArchived;}
		}

		public int documentCount
		{
			set{_documentCount = value;}
			get{return _documentCount;}
		}

	}

	/// <summary>
	/// Casting throws InvalidCastException for non-item objects. A null propertyName on x throws
	/// NullReferenceException. string.CompareTo compares culture-sensitively.
	/// </summary>
	public class PropertyTreeItemComparer : IComparer
	{
		public int Compare (object x, object y)
		{
			PropertyTreeItem string1 = (PropertyTreeItem)x;
			PropertyTreeItem string2 = (PropertyTreeItem)y;
			return string1.propertyName.CompareTo (string2.propertyName);
		}
	}
}
