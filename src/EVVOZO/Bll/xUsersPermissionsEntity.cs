using System;
using EVVOZO.Dal;

namespace EVVOZO.Bll
{
   /// <summary>
   /// Adds no members; both constructors defer entirely to xUsersPermissions.
   /// </summary>
   public class xUsersPermissionsEntity : xUsersPermissions
   {
		/// <summary>
		/// Constructor with one parameter. 
		/// </summary>
       public xUsersPermissionsEntity(Int32 userPermissionID) : base(userPermissionID)
       {

       }

        /// <summary>
		/// Constructor with no parameters. 
		/// </summary>
        public xUsersPermissionsEntity()
        {

        }
   }
}
