/*
 * Builds a flat list of the groups a user is assigned to. The base collection is loaded with the
 * user ID, optionally narrowed by group-type IDs, and always by assignment types. For each
 * assignment whose group is a department, the department's parent groups are added as well. Both
 * constructors fill the list the same way, and getIDs projects it to an array of group IDs.
 */
using System.Collections;
using System.Collections.Generic;
using EVVOZO.Dal;

namespace EVVOZO.Bll
{
    public class UserGroupsCollection : xUsersGroups_Groups_GroupID_Collections
    {
        /// <summary>
        /// The result list, holding assigned groups plus the parents of assigned departments; it is
        /// filled only by the constructors.
        /// </summary>
        private ArrayList groups = new ArrayList();

        /// <summary>
        /// userId is set on the base before loading, so it acts as a filter in the load call.
        /// </summary>
        public UserGroupsCollection(int userId, int[] groupTypeIds, string[] assnTypes)
        {
            xUsersGroups_userID = userId;
            loadDataByGroupTypeIds(groupTypeIds, assnTypes);

            // Passed to getParents as its group-type filter. Only parents of these types are
            // added.
            int[] grpGrpType = new int[2] { 7, 10 };
            foreach (xUsersGroups_Groups_GroupID groupAssignment in base.getArrayList())
            {
                Groups currGroup = groupAssignment.getGroupsObject();
                // Removing before adding keeps one entry per group equal under Equals and moves it
                // to the end. If A is followed by a department whose parent is A, the list ends as
                // department, A.
                groups.Remove(currGroup);
                groups.Add(currGroup);

                // look for parents of this child (site is the only parent type for dept, 
                // region, bldg and fleet is the only parent type for vehicles)
                if (groupAssignment.Groups_groupTypeID == (int)enGroupTypes.department)
                {
                    ArrayList parents = currGroup.getParents(grpGrpType);
                    foreach (xGroupsGroups_Groups_ParentGroupID parent in parents)
                    {
                        groups.Remove(parent.getGroupsObject());
                        groups.Add(parent.getGroupsObject());
                    }
                }

            }
        }
        /// <summary>
        /// Same as the other constructor, except the load is filtered only by user and assignment
        /// types, not group types.
        /// </summary>
        public UserGroupsCollection(int userId, string[] assnTypes)
        {
            xUsersGroups_userID = userId;
            loadDataByAssnTypeIds(assnTypes);
            int[] grpGrpType = new int[2] { 7, 10 };
            foreach (xUsersGroups_Groups_GroupID groupAssignment in base.getArrayList())
            {
                Groups currGroup = groupAssignment.getGroupsObject();
                groups.Remove(currGroup);
                groups.Add(currGroup);

                // look for parents of this child (site is the only parent type for dept, 
                // region, bldg and fleet is the only parent type for vehicles)
                if (groupAssignment.Groups_groupTypeID == (int)enGroupTypes.department)
                {
                    ArrayList parents = currGroup.getParents(grpGrpType);
                    foreach (xGroupsGroups_Groups_ParentGroupID parent in parents)
                    {
                        groups.Remove(parent.getGroupsObject());
                        groups.Add(parent.getGroupsObject());
                    }
                }

            }
        }

        public ArrayList getArrayList()
        {
            return groups;
        }

        /// <summary>
        /// Returns groupIDs in list order; an empty list gives an empty array.
        /// </summary>
        public int[] getIDs()
        {
            ArrayList arrGroups = this.getArrayList();
            int[] ids = new int[arrGroups.Count];
            int i = 0;
            foreach (Groups group in arrGroups)
            {
                ids[i] = group.groupID;
                i++;
            }
            return ids;
        }

    }
}
