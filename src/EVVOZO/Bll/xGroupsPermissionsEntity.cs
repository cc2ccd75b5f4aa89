/*
 * Derives from xGroupsPermissions and adds no members of its own; both constructors pass their
 * arguments unchanged to the matching base constructors.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using EVVOZO.Dal;

namespace EVVOZO.Bll
{
	public class xGroupsPermissionsEntity : xGroupsPermissions
	{
		public xGroupsPermissionsEntity(int groupID,String permissionCode) : base(groupID,permissionCode)
        {
        }

        public xGroupsPermissionsEntity()
            : base()
        {
            
        }
	}
}
