using System.Data.Odbc;
using System.Web;
using PPM;
using EVVOZO.Dal;
using TZ;

namespace EVVOZO.Bll {
	public class ApproversCollection : UsersCollection {
		public ApproversCollection() {
			isApprover = true;
		}
	}
}
