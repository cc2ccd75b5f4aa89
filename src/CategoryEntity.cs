/*
 * Adds nothing to GroupsEntity; the int constructor loads that Groups row.
 */
using Bll=EVVOZO.Bll;
using EVVOZO.Dal;

public class CategoryEntity : Bll.GroupsEntity
{
	public CategoryEntity()	{} 
	
	public CategoryEntity(int categoryID) : base(categoryID)
	{
		
	}
}
