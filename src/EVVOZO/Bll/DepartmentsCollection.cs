/*
 * Presets the inherited child-group collection's filter: parent siteID with group type 3, and
 * child type 1.
 */
using EVVOZO.Dal;

namespace EVVOZO.Bll
{
	public class DepartmentsCollection : EVVOZO.Dal.xGroupsGroups_Groups_ChildGroupID_Collections
	{
		public DepartmentsCollection(int siteID)
		{
			xGroupsGroups_parentGroupID = siteID;
			xGroupsGroups_parentGroupTypeID = 3; // sites
			xGroupsGroups_childGroupTypeID = 1; // departments
		}
	}
}
