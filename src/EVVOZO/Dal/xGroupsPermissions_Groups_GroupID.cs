/*
 * Holds one joined row as plain auto-properties with no behaviour of their own. Each name is the
 * source table, an underscore and the column, so columns from the two tables stay apart.
 */
namespace EVVOZO.Dal
{
    /// <summary>
    /// One row of xGroupsPermissions inner join Groups, as xGroupsPermissions_Groups_GroupID_Collections fills it.
    /// </summary>
    public class xGroupsPermissions_Groups_GroupID
    {
        /// <summary>
        /// The group ID appears twice, once per table, as xGroupsPermissions_groupID and
        /// Groups_groupID.
        /// </summary>
        public int xGroupsPermissions_groupID { get; set; }
        public string xGroupsPermissions_permissionCode { get; set; }
        public bool Groups_archived { get; set; }
        public string Groups_comments { get; set; }
        public string Groups_dateFormat { get; set; }
        public string Groups_defaultSort { get; set; }
        public bool Groups_deleted { get; set; }
        public int Groups_groupID { get; set; }
        public string Groups_groupName { get; set; }
        public int Groups_groupTypeID { get; set; }
        public bool Groups_inactive { get; set; }
        public string Groups_languageCode { get; set; }
        public int Groups_listOrder { get; set; }
        public string Groups_selectionType { get; set; }
        public string Groups_timeFormat { get; set; }
        public string Groups_timeZone { get; set; }
    }
}
