/*
 * Business-layer entity for a child and parent group pair that adds only constructors over the Dal
 * base class.
 */
using System.Data.SqlClient;

namespace EVVOZO.Bll
{
	/// <summary>
	/// Extends the Dal entity class
	/// </summary>
	public class xGroupsGroupsEntity : EVVOZO.Dal.xGroupsGroups
	{
		#region constructor
		public xGroupsGroupsEntity(int childGroupID, int parentGroupID)
			: base(childGroupID, parentGroupID)
		{
		}

		public xGroupsGroupsEntity()
		{
		}
		
		#endregion constructor
    }
}
