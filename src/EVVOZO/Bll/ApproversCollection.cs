/*
 * A users collection that differs only by setting the inherited isApprover flag in its
 * constructor.
 */
using System.Data.Odbc;
using System.Web;
using EVVOZO.Dal;

namespace EVVOZO.Bll {
	public class ApproversCollection : UsersCollection {
		public ApproversCollection() {
			isApprover = true;
		}
	}
}
