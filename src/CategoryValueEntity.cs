/*
 * Adds a lazily loaded category to a group entity: the first read looks up the group link row with
 * this group as child and parent group type 5, and wraps its parent ID in a CategoryEntity.
 */
using EVVOZO.Bll;
using EVVOZO.Dal;

public class CategoryValueEntity : GroupsEntity {
	public CategoryValueEntity() {	
	}
	public CategoryValueEntity(int categoryValueID) : base(categoryValueID) {
	}

	private CategoryEntity _category;
	private bool _categoryChanged;
	public CategoryEntity category {
		get {
			if (_category == null) {
				xGroupsGroupsEntity x = new xGroupsGroupsEntity();
				x.parentGroupTypeID = 5; 
				x.childGroupID = this.groupID; 
				x.loadData();
				_category = new CategoryEntity(x.parentGroupID);
			}
			return _category; 
		}
		set {
			_category = value;
			_categoryChanged = true;
		}
	}
}
