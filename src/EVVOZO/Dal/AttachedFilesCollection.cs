/*
 * Queries the AttachedFiles table by example and gathers the matching rows as
 * EVVOZO.Bll.AttachedFilesEntity objects. A caller sets any of the public properties, and each
 * setter also raises a matching Changed flag. loadData then turns every flagged property into an
 * equality condition, checks the optional sort list with checkOrderBy, runs the select through
 * DB.getDataSet, and copies each row's non-null columns onto a new entity through assignVar.
 * Results are read back with getArrayList. Flags are never reset and the list is only ever added
 * to, so both filters and results carry over from one loadData call to the next.
 */
using System;
using System.Data;
using System.Collections;

namespace EVVOZO.Dal
{
	public class AttachedFilesCollection
	{
		/// <summary>
		/// Holds the entities built by loadData; getArrayList hands out this same list, so a
		/// caller's changes to it are seen here too.
		/// </summary>
		ArrayList collectionItems = new ArrayList();
		bool isNew;
		
		/// <summary>
		/// Each column has a backing field and a Changed flag. The flag, not the value, decides
		/// whether loadData filters on the column, so setting documentID to 0 still adds
		/// documentID=0 to the query.
		/// </summary>
		int _attachedFileID;
		bool attachedFileIDChanged;
		string _dataFilename;
		bool dataFilenameChanged;
		string _dataFilenameExt;
		bool dataFilenameExtChanged;
		string _dataLength;
		bool dataLengthChanged;
		string _dataType;
		bool dataTypeChanged;
		DateTime? _dateSubmit;
		bool dateSubmitChanged;
		string _description;
		bool descriptionChanged;
		int _documentID;
		bool documentIDChanged;
		bool _useFileForData;
		bool useFileForDataChanged;
		string _userFileName;
		bool userFileNameChanged;
		
		/// <summary>
		/// Every setter stores the value and raises its flag. Nothing clears a flag, so a property
		/// that has been set once filters every later load.
		/// </summary>
		public int attachedFileID
		{
			set
			{
				_attachedFileID = value;
				attachedFileIDChanged = true;
			}
			get
			{
				return _attachedFileID;
			}
		}
		
		public string dataFilename
		{
			set
			{
				_dataFilename = value;
				dataFilenameChanged = true;
			}
			get
			{
				return _dataFilename;
			}
		}
		
		public string dataFilenameExt
		{
			set
			{
				_dataFilenameExt = value;
				dataFilenameExtChanged = true;
			}
			get
			{
				return _dataFilenameExt;
			}
		}
		
		public string dataLength
		{
			set
			{
				_dataLength = value;
				dataLengthChanged = true;
			}
			get
			{
				return _dataLength;
			}
		}
		
		public string dataType
		{
			set
			{
				_dataType = value;
				dataTypeChanged = true;
			}
			get
			{
				return _dataType;
			}
		}
		
		public DateTime? dateSubmit
		{
			set
			{
				_dateSubmit = value;
				dateSubmitChanged = true;
			}
			get
			{
				return _dateSubmit;
			}
		}
		
		public string description
		{
			set
			{
				_description = value;
				descriptionChanged = true;
			}
			get
			{
				return _description;
			}
		}
		
		public int documentID
		{
			set
			{
				_documentID = value;
				documentIDChanged = true;
			}
			get
			{
				return _documentID;
			}
		}
		
		public bool useFileForData
		{
			set
			{
				_useFileForData = value;
				useFileForDataChanged = true;
			}
			get
			{
				return _useFileForData;
			}
		}
		
		public string userFileName
		{
			set
			{
				_userFileName = value;
				userFileNameChanged = true;
			}
			get
			{
				return _userFileName;
			}
		}
		/// <summary>
		/// Converts a raw column value for the property it feeds. "bool" and "DateTime?" are parsed
		/// from the value's text. Any other type name, including "int" and "string", returns the
		/// object unchanged, so the caller's cast must match the runtime type exactly, or unboxing
		/// throws InvalidCastException.
		/// </summary>
		private object assignVar(object fromValue, string expectedType)
		{
			object toValue = null;
			switch (expectedType)
			{
				case "bool":
					// The text "1" or any casing of "true" gives true; anything else, such as "0"
					// or "yes", gives false.
					if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
					{
						toValue = true;
					}
					else
					{
						toValue = false;
					}
					break;
				case "DateTime?":
					// This exact text yields null. Any other text goes to DateTime.Parse, which
					// reads it with the current culture and throws FormatException if it cannot.
					if (fromValue.ToString() == "0/0/0000 0:00:00 AM") toValue = null;
					else toValue = DateTime.Parse(fromValue.ToString());
					break;
				default:
					toValue = fromValue;
					break;
			}
			return toValue;
		}
		
		public void loadData()
		{
			loadData("");
		}
		
		public void loadData(string orderByField)
		{
			// Each flagged property appends "condition and ", so the clause always ends with the
			// four characters "and ", which are trimmed further down.
			string whereClause = "";
			if (attachedFileIDChanged)
			{
				whereClause += String.Format("attachedFileID={0} and ", attachedFileID);
			}
			if (dataFilenameChanged)
			{
				whereClause += String.Format("dataFilename={0} and ", DB.fixQuotes(dataFilename));
			}
			if (dataFilenameExtChanged)
			{
				whereClause += String.Format("dataFilenameExt={0} and ", DB.fixQuotes(dataFilenameExt));
			}
			if (dataLengthChanged)
			{
				whereClause += String.Format("dataLength={0} and ", DB.fixQuotes(dataLength));
			}
			if (dataTypeChanged)
			{
				whereClause += String.Format("dataType={0} and ", DB.fixQuotes(dataType));
			}
			if (dateSubmitChanged)
			{
				// The date is formatted with the current culture and wrapped in single quotes
				// directly, not passed through DB.fixQuotes; a null value formats as empty text.
				whereClause += String.Format("dateSubmit='{0}' and ", dateSubmit);
			}
			if (descriptionChanged)
			{
				whereClause += String.Format("description={0} and ", DB.fixQuotes(description));
			}
			if (documentIDChanged)
			{
				whereClause += String.Format("documentID={0} and ", documentID);
			}
			if (useFileForDataChanged)
			{
				// A false filter also matches NULL, so rows never given a value count as false; a
				// true filter matches only 1.
				if (!useFileForData)
				{
					whereClause += String.Format("(useFileForData={0} or useFileForData is null) and ", Convert.ToInt32(useFileForData));
				}
				else
				{
					whereClause += String.Format("useFileForData={0} and ", Convert.ToInt32(useFileForData));
				}
			}
			if (userFileNameChanged)
			{
				whereClause += String.Format("userFileName={0} and ", DB.fixQuotes(userFileName));
			}
			
			// Drops the trailing "and " and prefixes where: "documentID=7 and " becomes " where
			// documentID=7 ". With nothing flagged the clause stays empty and every row is
			// selected.
			if (whereClause.Length > 4)
			{
				whereClause = " where " + whereClause.Substring(0,whereClause.Length-4);
			}
			
			string orderBy = "";
			if (orderByField != "")
			{
				// If checkOrderBy throws ArgumentException for any part, no query runs.
				orderBy = "order by " + checkOrderBy(orderByField);
			}
			
			string sql = String.Format(@"select AttachedFileID
,DataFilename
,DataFilenameExt
,DataLength
,DataType
,DateSubmit
,Description
,DocumentID
,UseFileForData
,UserFileName from AttachedFiles {0} {1}",whereClause,orderBy);
			DataSet ds = DB.getDataSet(sql);
			// Rows come from the table named "ds". A DataRow lookup falls back to a
			// case-insensitive name match, which lets the lower-case names below find the
			// capitalised columns.
			foreach (DataRow dr in ds.Tables["ds"].Rows)
			{
				EVVOZO.Bll.AttachedFilesEntity b = new EVVOZO.Bll.AttachedFilesEntity();
				// DBNull columns are skipped, so the entity property keeps its initial value.
				if (dr["attachedFileID"] != System.DBNull.Value)
				{
					b.attachedFileID = (int)assignVar(dr["attachedFileID"], "int");
				}
				if (dr["dataFilename"] != System.DBNull.Value)
				{
					b.dataFilename = (string)assignVar(dr["dataFilename"], "string");
				}
				if (dr["dataFilenameExt"] != System.DBNull.Value)
				{
					b.dataFilenameExt = (string)assignVar(dr["dataFilenameExt"], "string");
				}
				if (dr["dataLength"] != System.DBNull.Value)
				{
					b.dataLength = (string)assignVar(dr["dataLength"], "string");
				}
				if (dr["dataType"] != System.DBNull.Value)
				{
					b.dataType = (string)assignVar(dr["dataType"], "string");
				}
				if (dr["dateSubmit"] != System.DBNull.Value)
				{
					b.dateSubmit = (DateTime?)assignVar(dr["dateSubmit"], "DateTime?");
				}
				if (dr["description"] != System.DBNull.Value)
				{
					b.description = (string)assignVar(dr["description"], "string");
				}
				if (dr["documentID"] != System.DBNull.Value)
				{
					b.documentID = (int)assignVar(dr["documentID"], "int");
				}
				if (dr["useFileForData"] != System.DBNull.Value)
				{
					b.useFileForData = (bool)assignVar(dr["useFileForData"], "bool");
				}
				if (dr["userFileName"] != System.DBNull.Value)
				{
					b.userFileName = (string)assignVar(dr["userFileName"], "string");
				}
				collectionItems.Add(b);
			}
		}
		/// <summary>
		/// Accepts a comma-separated sort list only if each part is a single known column,
		/// optionally prefixed with "AttachedFiles." and optionally followed by asc or desc in any
		/// casing. It returns the input unchanged. "DocumentID desc, AttachedFiles.DateSubmit"
		/// passes. "DocumentID desc x" (three words), "Size" (unknown column) and "DocumentID,"
		/// (empty last part) each throw.
		/// </summary>
		private static string checkOrderBy(string orderByField)
		{
			string[] columns = { "AttachedFileID", "DataFilename", "DataFilenameExt", "DataLength", "DataType", "DateSubmit", "Description", "DocumentID", "UseFileForData", "UserFileName" };
			foreach (string part in orderByField.Split(','))
			{
				// A null separator splits on any white space, and empty entries are dropped, so
				// several spaces or tabs between column and direction are allowed.
				string[] words = part.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				bool valid = words.Length == 1 || (words.Length == 2 && (String.Equals(words[1], "asc", StringComparison.OrdinalIgnoreCase) || String.Equals(words[1], "desc", StringComparison.OrdinalIgnoreCase)));
				if (valid)
				{
					string column = words[0];
					if (column.StartsWith("AttachedFiles.", StringComparison.OrdinalIgnoreCase)) column = column.Substring("AttachedFiles.".Length);
					valid = Array.Exists(columns, delegate(string c) { return String.Equals(c, column, StringComparison.OrdinalIgnoreCase); });
				}
				if (!valid) throw new ArgumentException("Invalid sort field: " + part, "orderByField");
			}
			return orderByField;
		}
		/// <summary>
		/// Returns the live list rather than a copy; the list is empty until loadData has run.
		/// </summary>
		public ArrayList getArrayList()
		{
			return collectionItems;
		}
	}
}
