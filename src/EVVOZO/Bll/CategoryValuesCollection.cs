/*
 * Narrows the inherited group-link collection to child groups of type 6 under one category, and
 * passes its list straight through from the base class.
 */
using System.Collections;
using EVVOZO.Dal;

namespace EVVOZO.Bll
{
    public class CategoryValuesCollection : EVVOZO.Dal.xGroupsGroups_Groups_ChildGroupID_Collections
    {
        public CategoryValuesCollection(int categoryID)
        {
            this.xGroupsGroups_parentGroupID = categoryID; //category id
            this.xGroupsGroups_childGroupTypeID = 6; //value group type
        }
        public ArrayList getArrayList()
        {
            return base.getArrayList();
        }
    }
}
