/*
 * Builds one SQL query that, for each user in the chosen departments who owns approved documents,
 * counts those documents, how many have expired, and how many expire within warnBeforeReview
 * months. Set deptIDs and warnBeforeReview, through the properties or the set methods, before
 * getData() runs the query and returns its DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using EVVOZO.Bll;

namespace EVVOZO.Reports
{
    /// <summary>
    /// Policies Due Report - policies overdue, and policies due within warnBeforeReview months
    /// </summary>
    public class PoliciesDueReport
    {
        private string _deptIDs;
        private int _warnBeforeReview;

        public string deptIDs { get { return _deptIDs; } set { _deptIDs = value; } }
        public int warnBeforeReview { get { return _warnBeforeReview; } set { _warnBeforeReview = value; } }

        public PoliciesDueReport()
        {

        }

        public void setwarnBeforeReview(int warnBeforeReview)
        {
            this._warnBeforeReview = warnBeforeReview;
        }

        public void setDeptIDs(string deptIDs)
        {
            this._deptIDs = deptIDs;
        }

        public DataSet getData()
        {
            DataSet myDataSet = new DataSet();

            // Everything but digits and commas is removed before deptIDs goes into the IN list, so
            // "3, 7a" becomes "3,7"; a null value becomes an empty string.
            string safeDeptIDs = System.Text.RegularExpressions.Regex.Replace(deptIDs ?? "", @"[^\d,]", "");

            string sql = "SELECT SiteName, DepartmentName, FullName, DocOwnedCt, CASE WHEN OverDueCt IS NULL THEN 0 ELSE OverDueCt END As OverDueCt, CASE WHEN MonthDueCt IS NULL THEN 0 ELSE MonthDueCt END As MonthDueCt FROM v_Users ";
            sql += string.Format("INNER JOIN v_Departments ON v_Users.DepartmentID = v_Departments.DepartmentID AND v_Users.DepartmentID IN ({0})", safeDeptIDs);

            // Being an inner join, this drops any user who owns no approved document from the
            // report.
            sql += "INNER JOIN (SELECT OwnerUserID, COUNT(DocumentID) As DocOwnedCt FROM v_Documents WHERE Status = '" + Constants.getDocumentStatus(enDocumentStatus.APPROVED) + "' GROUP BY OwnerUserID) As OwnerDocCt ON OwnerDocCt.OwnerUserID = v_Users.UserID ";
            // The left joins leave OverDueCt and MonthDueCt null for owners with no matching
            // documents, and the CASE expressions in the select turn that null into 0.
            sql += "LEFT JOIN (SELECT OwnerUserID, COUNT(DocumentID) As OverDueCt FROM v_Documents WHERE Status = '" + Constants.getDocumentStatus(enDocumentStatus.APPROVED) + "' AND DateExpire <= " + DB.getDateTimeUTCNow() + " GROUP BY OwnerUserID) As OwnerOverDueCt ON OwnerOverDueCt.OwnerUserID = v_Users.UserID ";
            // A document counts once now has reached DateExpire moved back warnBeforeReview
            // months; with 3, a document expiring in 2 months counts, and so does an already
            // expired one.
            sql += "LEFT JOIN (SELECT OwnerUserID, COUNT(DocumentID) As MonthDueCt FROM v_Documents WHERE Status = '" + Constants.getDocumentStatus(enDocumentStatus.APPROVED) + "' AND " + DB.getDateTimeUTCNow() + " >= " + DB.getDateAddSql(EVVOZO.Bll.enDateIntervals.MONTH, -warnBeforeReview, "DateExpire") + " GROUP BY OwnerUserID) As OwnerMonthDueCt ON OwnerMonthDueCt.OwnerUserID = v_Users.UserID ";

            sql += "ORDER BY SiteName, DepartmentName, LastName, FirstName";

            myDataSet = DB.getDataSet(sql);

            return myDataSet;
        }
    }
}
