using EVVOZO.Dal;

namespace EVVOZO.Bll
{
	/// <summary>
	/// Summary description for ReviewersCollection.
	/// </summary>
	public class ReviewersCollection : UsersCollection
	{
		public ReviewersCollection()
		{
			// Only difference from UsersCollection: every instance starts with isReviewer set
			// true.
			isReviewer = true;
		}
	}
}
