/*
 * Holds print filter settings, each settable through a property or a matching set method, and
 * fetches document approval dates. getData runs one fixed query through DB.getDataSet and returns
 * every DateApproved value in v_Documents.
 */
using System.Data;
using EVVOZO.Dal;
using EVVOZO.Bll;

namespace EVVOZO.Reports {
  public class PrintAll {
    private string _deptIDs;
    private string _dateFrom;
    private string _dateTo;
    private string _docStatus;
    /// <summary>
    /// Flags for overview and change history default to false until set.
    /// </summary>
    private bool _incOverview;
    private bool _showChangeHistory;

    public string dateFrom {
      get { return _dateFrom; }
      set { _dateFrom = value; }
    }

    public string dateTo {
      get { return _dateTo; }
      set { _dateTo = value; }
    }

    public string deptIDs {
      get { return _deptIDs; }
      set { _deptIDs = value; }
    }

    public string docStatus {
      get { return _docStatus; }
      set { _docStatus = value; }
    }

    public bool incOverview {
      get { return _incOverview; }
      set { _incOverview = value; }
    }

    public bool showChangeHistory {
      get { return _showChangeHistory; }
      set { _showChangeHistory = value; }
    }

    public PrintAll() {
    }

    public void setDateFrom(string dateFrom) {
      _dateFrom = dateFrom;
    }

    public void setDateTo(string dateTo) {
      _dateTo = dateTo;
    }

    public void setDeptIDs(string deptIDs) {
      _deptIDs = deptIDs;
    }

    public void setDocStatus(string docStatus) {
      _docStatus = docStatus;
    }

    public void setIncOverview(bool incOverview) {
      _incOverview = incOverview;
    }

    public void setShowChangeHistory(bool showChangeHistory) {
      _showChangeHistory = showChangeHistory;
    }

    /// <summary>
    /// The query has no where clause, so the result has one row per v_Documents row, in whatever
    /// order the database returns.
    /// </summary>
    public DataSet getData() {
      // This empty DataSet is replaced by the one DB.getDataSet returns.
      DataSet ds = new DataSet();

      string SQL = "SELECT DateApproved FROM v_Documents";


      ds = DB.getDataSet(SQL);

      return ds;
    }
  }
}
