/*
 * Lists approved documents of users in the chosen departments whose review warning window has
 * opened, with days remaining until expiry. Set deptIDs and warnBeforeReview before calling
 * getData, which builds and runs one SQL query.
 */
using System.Data;
using EVVOZO.Dal;
using EVVOZO.Bll;
using System;

namespace EVVOZO.Reports {
    public class PoliciesDueTitlesReport {
        private string _deptIDs;
        private int _warnBeforeReview;

        public string deptIDs {
            get { return _deptIDs; }
            set { _deptIDs = value; }
        }

        public int warnBeforeReview {
            get { return _warnBeforeReview; }
            set { _warnBeforeReview = value; }
        }

        public PoliciesDueTitlesReport() {
        }

        public void setwarnBeforeReview(int warnBeforeReview) {
            _warnBeforeReview = warnBeforeReview;
        }

        public void setDeptIDs(string deptIDs) {
            _deptIDs = deptIDs;
        }

        public DataSet getData() {
            DataSet ds = new DataSet();

            enDateIntervals di = enDateIntervals.DAY;
            DateTime d = DateTime.Now;
            // SQL expression for the day difference between current UTC time and DateExpire; it
            // appears twice in the select.
            string daysleftexpr = DB.getDateDiffSql(di, d.ToUniversalTime(), "DateExpire");

            // Negative differences are reported as 0, so -3 shows 0 while 12 stays 12.
            string SQL = "SELECT SiteName, DepartmentName, FullName, Title As DocumentTitle, "
              + "CASE WHEN " + daysleftexpr + " < 0 THEN 0 ELSE " + daysleftexpr + " END As DaysRemaining "
              + "FROM v_Users ";
            SQL += string.Format("INNER JOIN v_Departments ON v_Users.DepartmentID = v_Departments.DepartmentID " +
                "AND v_Users.DepartmentID IN ({0})", toIdList(deptIDs));
            // Date test: with warnBeforeReview 2, a document qualifies once now reaches DateExpire
            // shifted back two months, and it stays in after expiry.
            SQL += "INNER JOIN v_Documents ON v_Documents.OwnerUserID = v_Users.UserID " +
              "AND " + DB.getDateTimeUTCNow() + " >= " + DB.getDateAddSql(enDateIntervals.MONTH, -warnBeforeReview, "DateExpire") + " " +
              "AND v_Documents.Status = '" + Constants.getDocumentStatus(enDocumentStatus.APPROVED) + "' ";
            SQL += "ORDER BY SiteName, DepartmentName, LastName, FirstName";

            ds = DB.getDataSet(SQL);

            return ds;
        }

        /// <summary>
        /// Parses each comma-separated part as an integer, so " 1, 2" becomes "1,2"; null stays
        /// null, and an empty or non-integer part throws FormatException.
        /// </summary>
        private static string toIdList(string ids) {
            if (ids == null) {
                return ids;
            }
            string[] parts = ids.Split(',');
            for (int i = 0; i < parts.Length; i++) {
                parts[i] = int.Parse(parts[i].Trim(), System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return string.Join(",", parts);
        }
    }
}
