/*
 * Subclass of the CustomArrangeBy data class that adds only constructors, passing any ID straight
 * to the base.
 */
namespace EVVOZO.Bll
{
	public class CustomArrangeByEntity : EVVOZO.Dal.CustomArrangeBy
	{
		public CustomArrangeByEntity(int customArrangeByID):base(customArrangeByID)
		{
		}

		public CustomArrangeByEntity() {}
	}
}
