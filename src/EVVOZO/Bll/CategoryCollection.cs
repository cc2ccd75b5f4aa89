/*
 * Group collection preset to group type 5; getArrayList hides the base method and returns its
 * result.
 */
using System.Collections;
using EVVOZO.Dal;

namespace EVVOZO.Bll {

    public class CategoryCollection : GroupsCollection {
            public CategoryCollection() {
                groupTypeID = 5;
            }

	public new ArrayList getArrayList(){
		return base.getArrayList();
        }

    } //end of class

} //end of namespace
