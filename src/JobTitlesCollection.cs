/*
 * Groups collection that starts out filtered to groupTypeID 2.
 */
using EVVOZO.Dal;

	public class JobTitlesCollection : GroupsCollection
	{

		public JobTitlesCollection() : base()
		{
			this.groupTypeID = 2;
		}
    }
