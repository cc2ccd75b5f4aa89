/*
 * Lists the users an import run would remove, with their names and with site, department and job
 * title names found through group links, and appends them to collectionItems. The query ignores
 * the Changed-flag filters and keys only on the import time and on the Deleted, Archived and
 * ManualInput columns.
 */
using System;
using System.Data;
using System.Text;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
	public partial class UsersCollection
    {
		/// <summary>
		/// importDateTime is formatted by DB.getDateFormat and used twice: once for users already
		/// marked deleted for this import, and once for users not deleted whose DateImported
		/// differs or is missing.
		/// </summary>
		public void loadUsersToDelete(DateTime importDateTime)
		{
			StringBuilder builder = new StringBuilder(1200);
			builder.Append("select firstName, middleName, lastName, Sites.GroupName as siteName, Departments.GroupName As departmentName, JobTitle.GroupName as jobTitleName from Users ");
			builder.Append("inner join xUsersGroups DeptXUG on Users.UserID = DeptXUG.UserID AND DeptXUG.Type = 'homedept' ");
			builder.Append("inner join xGroupsGroups xGG on DeptXUG.GroupID = xGG.ChildGroupID and xGG.ChildGroupTypeID = 1 and xGG.ParentGroupTypeID = 3 ");
			builder.Append("inner join Groups Sites on xGG.ParentGroupID = Sites.GroupID ");
			builder.Append("inner join Groups Departments on xGG.ChildGroupID = Departments.GroupID ");
			// Left joins keep users who have no job title. An archived job title fails the join
			// condition, so its name comes back NULL.
			builder.Append("left join xUsersGroups JobTitleXUG on Users.UserID = JobTitleXUG.UserID AND JobTitleXUG.GroupTypeID = 2 ");
			builder.Append("left join Groups JobTitle on JobTitle.GroupID = JobTitleXUG.GroupID AND (JobTitle.Archived = 0 or JobTitle.Archived is NULL) ");
			builder.Append("where (DateImported = " + DB.getDateFormat(importDateTime) + " and Users.Deleted = 1) or ");			
			builder.Append("((DateImported <> " + DB.getDateFormat(importDateTime) +" or DateImported is NULL) ");
			builder.Append("and (Users.Deleted = 0 or Users.Deleted is NULL)) and (Users.Archived = 0 or Users.Archived is NULL) and (Users.ManualInput = 0 or Users.ManualInput is NULL)");

            DataSet ds = DB.getDataSet(builder.ToString());
            foreach (DataRow dr in ds.Tables["ds"].Rows)
            {
                UsersEntity myUsers = new UsersEntity();
				

				if (dr["firstName"] != System.DBNull.Value)
				{
					myUsers.firstName = (string)assignVar(dr["firstName"], "string");
				}
				if (dr["middleName"] != System.DBNull.Value)
				{
					myUsers.middleName = (string)assignVar(dr["middleName"], "string");
				}
				if (dr["lastName"] != System.DBNull.Value)
				{
					myUsers.lastName = (string)assignVar(dr["lastName"], "string");
				}
				if (dr["departmentName"] != System.DBNull.Value)
				{
					// A site is attached only through a department, so a site name is dropped when
					// the department name is NULL.
					DepartmentEntity department = new DepartmentEntity();
					department.groupName = (string)assignVar(dr["departmentName"], "string");
					myUsers.department = department;

					if (dr["siteName"] != System.DBNull.Value)
					{
						SiteEntity site = new SiteEntity();
						site.groupName = (string)assignVar(dr["siteName"], "string");
						department.site = site;
					}

				}
				if (dr["jobTitleName"] != System.DBNull.Value)
				{
					JobTitleEntity jobTitle = new JobTitleEntity();
					jobTitle.groupName = (string)assignVar(dr["jobTitleName"], "string");
					myUsers.jobTitle = jobTitle;

				}


                collectionItems.Add(myUsers);
            }
            builder = null;
        }
	}
}
