/*
 * Subclasses the Dal sessions class, passing both constructors' arguments straight to its base.
 */
namespace EVVOZO.Bll
{
	public class sessionsEntity : EVVOZO.Dal.sessions
	{
		public sessionsEntity(string sessionID, string varName) : base(sessionID, varName) {}
			
		public sessionsEntity() : base() {}
	}
}
