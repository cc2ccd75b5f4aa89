/*
 * Builds and runs a report query that lists documents approved within a date range, joined to
 * their owners' user records and sorted by site, department, owner, date, title and version.
 * dateFrom and dateTo must be set, through the properties or the set methods, before getData is
 * called.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using EVVOZO.Bll;

namespace EVVOZO.Reports {
    public class DocumentsApprovedDate {
        private string _dateFrom;
        public string dateFrom {
	        get {
		        return _dateFrom;
	        }
	        set {
		        _dateFrom = value;
	        }
        }

        private string _dateTo;
        public string dateTo {
	        get {
		        return _dateTo;
	        }
	        set {
		        _dateTo = value;
	        }
        }

        public DocumentsApprovedDate(){}

        public void setDateFrom(string dateFrom){
            _dateFrom = dateFrom;
        }
        public void setDateTo(string dateTo){
            _dateTo = dateTo;
        }

        public DataSet getData () {
            DataSet ds = new DataSet();
            string sql = "SELECT DateApproved, Title, Version, FullName, SiteName, DepartmentName FROM v_Documents ";
            sql += "INNER JOIN v_Users ON v_Documents.OwnerUserID = v_Users.UserID ";
            // Both bounds are parsed from text, converted to UTC and formatted by
            // DB.getDateFormat; adding one day to dateTo and comparing with < makes the range take
            // in every time on the dateTo day itself.
            sql += string.Format("WHERE DateApproved >= {0} AND DateApproved < {1} ", DB.getDateFormat(Convert.ToDateTime(dateFrom).ToUniversalTime()), DB.getDateFormat(Convert.ToDateTime(dateTo).ToUniversalTime().AddDays(1)));
            sql += "ORDER BY SiteName, DepartmentName, FullName, DateApproved, Title, Version";
            
            ds = DB.getDataSet(sql);

            return ds;
        }
    
    }
}
