using EVVOZO.Dal;

namespace EVVOZO.Bll
{
	/// <summary>
	/// Summary description for SitesCollection.
	/// </summary>
	public class SitesCollection : GroupsCollection
	{
        public SitesCollection()
		{
			// Only difference from GroupsCollection: every instance starts with groupTypeID fixed
			// at 3.
			groupTypeID = 3;
		}
	}
}
