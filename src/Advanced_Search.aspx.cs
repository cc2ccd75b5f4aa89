using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;
using EVVOZO.Bll;

/// <summary>
/// This class performs the full text search by formatting the user input into the proper
/// search conditions based on the search parameters
/// </summary>
public class AdvSearch
{
    #region Class Variable Declarations

    UsersEntity user;

    ArrayList searchResults = new ArrayList();

    /// <summary>
    /// Constructor for the AdvSearch Object
    /// </summary>
	public AdvSearch()
	{
	}
    #endregion
    #region Public Methods

    /// <summary>
    /// This function performs the full text search on the system and returns the result set
    /// </summary>
    /// <param name="userId"></param>
    /// <param name="andSearchWords">AND search words</param>
    /// <param name="exactPhrase">Text to search</param>
    /// <param name="orSearchWords">OR search words</param>
    /// <param name="dateRangeColumn">Date Search Type - Effective or Created</param>
    /// <param name="fromDate">From date</param>
    /// <param name="toDate">To date</param>
    /// <param name="searchFields">Metadata/Textstream/Keywords</param>
    /// <param name="searchStatuses">Document Statuses Approved/Pending/Archived etc.</param>
    /// <param name="topResultSize">Top Result Size</param>
    /// <param name="startRow">Start Row</param>
    /// <param name="endRow">End Row</param>
    public ArrayList getResults(int userId, string andSearchWords, string exactPhrase, string orSearchWords,
                                string dateRangeColumn, DateTime? fromDate, DateTime? toDate, string[] searchFields,
                                string[] searchStatuses, string topResultSize, string startRow, string endRow)
    {
        if (user == null)
            user = new UsersEntity(userId);

        //declare variables
        DataSet ds = new DataSet();

        //build string that contains the searched words
        string tempSearchWords = formatSearchWords(andSearchWords, " ");
        if (orSearchWords != "")
            tempSearchWords += " " + formatSearchWords(orSearchWords, " ");

        ////get array of words to be used for highlighting and parsing Summary
        string[] searchWords = getSearchWordArray(tempSearchWords);

        //add exact phrase to seardWords array for highlighting and parsing Summary
        if (exactPhrase != "")
        {
            Array.Resize(ref searchWords, searchWords.Length + 1);
            searchWords[searchWords.Length - 1] = stripExtraSpaces(exactPhrase);
        }

        string searchCondition = "";

        //Format the and search condition
        searchCondition += formatSearchWords(andSearchWords, " AND ");

        //Format the or search condition
        if (orSearchWords != "" && searchCondition != "")
            searchCondition += " AND (" + formatSearchWords(orSearchWords, " OR ") + ")";
        else if (stripExtraSpaces(orSearchWords) != "")
            searchCondition += "(" + formatSearchWords(orSearchWords, " OR ") + ")";

        //Format the exact phrase condition
        if (exactPhrase != "")
        {
            if (searchCondition != "")
                searchCondition += " AND ";

            searchCondition += "\"" + stripExtraSpaces(exactPhrase) + "\"";
        }

        if (searchCondition != "")
        {
            int topSize;
            int.TryParse(topResultSize, out topSize);

            string sql;
            //Builds query
            sql = "SELECT TOP " + topSize + " " + getRankFieldSql(searchFields);
            sql += " DocumentID, Title, EffectiveDate, RefNumPre, RefNumInt, ";
            sql += "RefNumPost, Version, Status, Keywords, DataText, CASE WHEN OldName IS NULL THEN FirstName + ' ' + LastName ELSE OldName END As FullName FROM Documents ";
            sql += "LEFT JOIN (SELECT UserID, TextValue As OldName FROM Log INNER JOIN (";
            sql += "SELECT MIN(OccuredDateTime) As FirstOccuredDateTime, UserID1 As UserID FROM Log INNER JOIN Documents ON OwnerUserID = UserID1 WHERE Action = 'rename' AND OccuredDateTime >= DateArchived GROUP BY UserID1";
            sql += ") As Log2 ON UserID = UserID1 AND OccuredDateTime = FirstOccuredDateTime AND Action = 'rename') As OwnerLog ON OwnerLog.UserID = Documents.OwnerUserID ";
            sql += "LEFT JOIN Users ON Documents.OwnerUserID = Users.UserID ";
            sql = sql + getContainsSql(searchFields, searchCondition) + " ";
            sql = sql + "WHERE (Documents.Deleted = 0 OR Documents.Deleted IS NULL) AND (IsTemplate = 0 OR IsTemplate IS NULL) AND (" + getWhereRankSql(searchFields) + ") ";

            //Check View For Public
            if (user.userID == -1)
                sql += "AND ViewType = 'public' ";

            //Search For Status
            sql = sql + getStatusSql(searchStatuses) + " ";

            //Search For Date Range
            if (fromDate.HasValue && toDate.HasValue)
            {
                sql = sql + "AND " + getDateRangeSql(dateRangeColumn, fromDate.Value, toDate.Value) + " ";
            }

            string forbiddenDocuments = DocumentSecurity.getAllowedToViewSql(user);
            if (forbiddenDocuments.Length > 0)
                sql = sql + "AND DocumentID IN (" + forbiddenDocuments + ")";

            int startRowNumber, endRowNumber;
            int.TryParse(startRow, out startRowNumber);
            int.TryParse(endRow, out endRowNumber);

            //Add Formatting Statement For Sorting Data
            sql = sql.Trim();
            sql = sql.Replace("'", "''");
            sql = "returnpage '" + sql + "', 'TotalRank DESC, DocumentID ASC', " + startRowNumber + ", " + endRowNumber;
            //get the result set
            ds = DB.getDataSet(sql);
        }

        if (ds.Tables.Count == 0)
            return searchResults;

        ////Add results to the searchResults ArrayList
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            string title = HttpUtility.HtmlEncode((string)row["Title"]);

            string refNumber = row["RefNumInt"].ToString();
            if (row["RefNumPre"] != DBNull.Value)
                refNumber = (string)row["RefNumPre"] + refNumber;

            if (row["RefNumPost"] != DBNull.Value)
                refNumber += (string)row["RefNumPost"];

            string versionNumber = row["Version"].ToString();
            string originalOwner = "";
            if (row["FullName"] != DBNull.Value)
                originalOwner = (string)row["FullName"];

            string status = (string)row["Status"];

            string url = "";
            string mode = "";
            if (status == Constants.getDocumentStatus(enDocumentStatus.DRAFT))
            {
                url += "mode=edit&docid=" + row["DocumentID"];
                mode = "edit";
            }
            else if (status == Constants.getDocumentStatus(enDocumentStatus.ARCHIVED))
            {
                url += "mode=archived&docid=" + row["DocumentID"];
                mode = "archived";
            }
            else
            {
                url += "mode=view&docid=" + row["DocumentID"];
                mode = "view";
            }
            status = getDisplayStatus((string)row["Status"], row["EffectiveDate"].ToString());

            string keywords = "";
            if (row["Keywords"] != DBNull.Value)
                keywords = HttpUtility.HtmlEncode((string)row["Keywords"]);

            int totalRank = int.Parse(row["TotalRank"].ToString());

            string summary = "";
            if (row["DataText"] != DBNull.Value)
                summary = parseSummary(searchWords, HttpUtility.HtmlEncode(cleanSummary((string)row["DataText"])));

            if (searchFields[0] != "")
                title = highlight(searchWords, title);

            if (searchFields[1] != "")
                summary = highlight(searchWords, summary);

            if (searchFields[2] != "")
                keywords = highlight(searchWords, keywords);

            int documentID = (int)row["DocumentID"];
            AdvSearchResult cls = new AdvSearchResult(
                title, refNumber, versionNumber, originalOwner,
                status, summary, keywords, totalRank, url, documentID, mode);
            searchResults.Add(cls);
        }

        return searchResults;
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Replace the Space with the sql connector
    /// </summary>
    /// <param name="searchWords"></param>
    /// <param name="searchConnector"></param>
    private string formatSearchWords(string searchWords, string searchConnector)
    {

        searchWords = stripExtraSpaces(searchWords);

        //Replace space with search connector
        Regex re = new Regex("\\s");
        searchWords = re.Replace(searchWords, searchConnector);

        return searchWords;

    }

    /// <summary>
    /// This removes all extra spaces from a string
    /// </summary>
    /// <param name="str"></param>
    public static string stripExtraSpaces(string str)
    {
        str = str.Trim();

        //get rid of extra spaces
        Regex re = new Regex("\\s+");
        str = re.Replace(str, " ");

        return str;
    }

    /// <summary>
    /// This returns the search condition needed for the "CONTAINS" sql statement that 
    /// will be joined with the LEFT JOIN
    /// </summary>
    /// <param name="searchFields"></param>
    /// <param name="searchWords"></param>
    private string getContainsSql(string[] searchFields, string searchWords)
    {
        string sql = "";
        string escapedSearchWords = searchWords.Replace("'", "''");

        for (int i = 0; i < searchFields.Length; i++)
        {
            if (searchFields[i] != "")
            {
                sql += "LEFT JOIN CONTAINSTABLE(Documents," + searchFields[i] + ", '" + escapedSearchWords + "') As ";
                sql += searchFields[i] + "_Tbl ON Documents.DocumentID = " + searchFields[i] + "_Tbl.[KEY] ";
            }
        }

        sql = sql.Trim();

        return sql;
    }

    /// <summary>
    /// This function calculates the where rank sql statement
    /// </summary>
    /// <param name="searchFields"></param>
    private string getWhereRankSql(string[] searchFields)
    {
        string rankSql = "";
        //Add Rank Statements
        for (int i = 0; i < searchFields.Length; i++)
        {
            if (searchFields[i] != "")
            {
                rankSql += searchFields[i] + "_Tbl.RANK IS NOT NULL OR ";
            }
        }

        //Remove Trailing OR
        rankSql = rankSql.Substring(0, (rankSql.Length - 3));

        return rankSql;
    }
    /// <summary>
    /// This function calculates the rank field sql statement
    /// </summary>
    /// <param name="searchFields"></param>
    private string getRankFieldSql(string[] searchFields)
    {
        string selectStr = "";

        //Add Rank Statements
        for (int i = 0; i < searchFields.Length; i++)
        {
            if (searchFields[i] != "")
            {
                selectStr += "ISNULL(" + searchFields[i] + "_Tbl.RANK,0) + ";
            }
        }

        selectStr = selectStr.Substring(0, (selectStr.Length - 2));

        selectStr += "As TotalRank,";

        return selectStr;
    }

    /// <summary>
    /// This checks to see if full text is installed on the server
    /// </summary>
    public static bool isFullTextInstalled()
    {
        DataSet ds = DB.getDataSet("SELECT FULLTEXTSERVICEPROPERTY('IsFullTextInstalled') As IsInstalled");
        if (ds.Tables[0].Rows[0]["IsInstalled"].ToString() == "0")
            return false;

        return true;
    }

    /// <summary>
    /// This checks to see if the index is setup on the server for the index
    /// </summary>
    public static bool isIndexEnabled()
    {
        try
        {
            DataSet ds = DB.getDataSet("sp_help_fulltext_tables 'FT_Documents'");

            if (ds.Tables[0].Rows.Count == 0)
                return false;
        }
        catch
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// This function returns the date range part of the sql statement
    /// </summary>
    /// <param name="dateColumn"></param>
    public string getDateRangeSql(string dateColumn, DateTime fromDate, DateTime toDate)
    {
        //convert dates to UTC
        string fromDateStr = user.timeZoneObject.ToUniversalTime(fromDate).ToString();
        string toDateStr = user.timeZoneObject.ToUniversalTime(toDate).ToString();
        
        string dateRangeCondition = "(" + dateColumn + " >= '" + fromDateStr + "' AND " + dateColumn + " <= '" + toDateStr + "')";

        return dateRangeCondition;
    }

    /// <summary>
    /// This function formats the status columns for fast searching
    /// </summary>
    /// <param name="searchStatuses"></param>
    private string getStatusSql(string[] searchStatuses)
    {
        //Are we searching pending, effective, or both
        bool searchApproved = (Array.IndexOf(searchStatuses, Constants.getDocumentStatus(enDocumentStatus.APPROVED)) > -1);
        bool searchPending = (Array.IndexOf(searchStatuses, Constants.getDocumentStatus(enDocumentStatus.PENDING)) > -1);

        //This variable will store the formated status search sql iun the beginning of the function
        string statusSql = "";

        //This format all the extra statuses that we are searching 
        //because the approved and pending must be treated a little special
        for (int i = 0; i < searchStatuses.Length; i++)
        {
            if (searchStatuses[i] != "" &&
                searchStatuses[i] != Constants.getDocumentStatus(enDocumentStatus.PENDING) &&
                searchStatuses[i] != Constants.getDocumentStatus(enDocumentStatus.APPROVED))
            {
                statusSql = statusSql + DB.fixQuotes(searchStatuses[i]) + ",";
            }
        }

        //Type Array Adds A Trailing Comma So Clean It Up
        if (statusSql.Length > 0)
            statusSql = statusSql.Substring(0, statusSql.Length - 1);

        //(Search Approved And Pending) OR (Search Neither Approved Or Pending)
        if ((searchPending && searchApproved) || (!searchPending && !searchApproved))
        {
            if (searchPending && searchApproved)
            {
                if (statusSql == "")
                    statusSql = "AND Status = " + DB.fixQuotes(Constants.getDocumentStatus(enDocumentStatus.APPROVED)) + " ";
                else
                    statusSql = "AND Status IN (" + DB.fixQuotes(Constants.getDocumentStatus(enDocumentStatus.APPROVED)) + ", " + statusSql + ") ";
            }
            else
            {
                statusSql = (statusSql == "") ? "AND 1 = 0 " : "AND Status IN (" + statusSql + ") ";
            }
        }
        else
        {
            if (statusSql == "")
                statusSql = "AND ";
            else
                statusSql = "AND (Status IN (" + statusSql + ") OR ";

            statusSql += "(Status = " + DB.fixQuotes(Constants.getDocumentStatus(enDocumentStatus.APPROVED)) + " ";
            if (searchPending && !searchApproved)
            {
                statusSql = statusSql + "AND EffectiveDate > " + DB.getDateTimeUTCNow();
            }
            else if (searchApproved && !searchPending)
            {
                statusSql = statusSql + "AND (EffectiveDate IS NULL OR EffectiveDate <= " + DB.getDateTimeUTCNow() + ")";
            }
            statusSql += ")";

            if (statusSql.IndexOf("IN") != -1)
            {
                statusSql += ")";
            }
        }

        return statusSql;
    }

    /// <summary>
    /// This returns the arrry of search words used for highlighting and 
    /// parsing the summary
    /// </summary>
    /// <param name="searchWords"></param>
    private string[] getSearchWordArray(string searchWords)
    {
        string SPACE = " ";
        return searchWords.Split(SPACE.ToCharArray());
    }

    /// <summary>
    /// This function returns the display status based on the status and the effective date
    /// </summary>
    /// <param name="status"></param>
    /// <param name="effectiveDate"></param>
    private string getDisplayStatus(string status, string effectiveDate)
    {
        string displayStatus = "";
        //Determine whether the status is approved, pending, or the status
        if (status == Constants.getDocumentStatus(enDocumentStatus.APPROVED))
        {
            DateTime eDate;
            DateTime.TryParse(effectiveDate, out eDate);
            if (DateTime.Compare(DateTime.Now.ToUniversalTime(), eDate) < 0)
            {
                displayStatus = "Pending";
            }
            else
            {
                displayStatus = "Approved";
            }
        }
        else if (status == Constants.getDocumentStatus(enDocumentStatus.REVIEW))
        {
            displayStatus = "In Review";
        }
        else if (status == Constants.getDocumentStatus(enDocumentStatus.APPROVAL))
        {
            displayStatus = "In Approval";
        }
        else
        {
            displayStatus = status.Substring(0, 1).ToUpper() + status.Substring(1);
        }

        return displayStatus;

    }

    /// <summary>
    /// This highlights keywords
    /// </summary>
    /// <param name="searchWords">The words that are going to be highlighted</param>
    /// <param name="inputText">The text that we need to find keywords in</param>
    private string highlight(string[] searchWords, string inputText)
    {
        if (inputText != "")
        {
            for (int i = 0; i < searchWords.Length; i++)
            {
                if (searchWords[i] != "")
                {
                    Regex re = new Regex(@"\b" + Regex.Escape(searchWords[i]) + @"\b", RegexOptions.IgnoreCase);

                    inputText = re.Replace(inputText, new MatchEvaluator(replaceKeywords));

                    re = null;
                }
            }
        }

        return inputText;
    }

    /// <summary>
    /// This function highlights the keywords in the search result
    /// </summary>
    /// <param name="m"></param>
    private string replaceKeywords(Match m)
    {
        return "<strong style=\"color:#AA0000\">" + m.Value + "</strong>";
    }

    /// <summary>
    /// This function finds the first match for 2 of the search words. If only 1 
    /// word is found then that is the only one that is displayed in the summary
    /// </summary>
    /// <param name="searchWords">The words that are going to be highlighted</param>
    /// <param name="inputText">The text that we need to find keywords in</param>
    private string parseSummary(string[] searchWords, string inputText)
    {
        string sumString = "";

        //2 Is The Max Number Of Words To Be Displayed in The Summary
        int matchedWordCount = 0;
        int i = 0;

        string[] matchedWords = new string[2];
        string[] context = new string[2];

        Regex re;
        int lastIndex = 0;

        //This loops through all the words unti we have found 2 of the words in the document
        for (; matchedWordCount < 2 && i < searchWords.Length; i++)
        {
            if (searchWords[i] != "")
            {
                re = new Regex(@"\b" + Regex.Escape(searchWords[i]) + @"\b", RegexOptions.IgnoreCase);
                Match m = re.Match(inputText);
                if (m.Success)
                {
                    matchedWords[matchedWordCount] = searchWords[i];
                    int sum = m.Index - 20;
                    if (sum < 0)
                        sum = 0;
                    int length = 100;
                    if ((sum + 100) > inputText.Length)
                        length = inputText.Length - sum;

                    context[matchedWordCount] = inputText.Substring(sum, length);

                    if (sum > 0 && inputText.Substring((sum - 1), 1) != " ")
                        context[matchedWordCount] = "<strong>...</strong> " + context[matchedWordCount];

                    if (matchedWordCount == 1 && m.Index < lastIndex)
                    {
                        //if the last found instance of the new word is before the last one
                        //then reverse the context strings
                        string tempString = context[0];
                        context[0] = context[1];
                        context[1] = tempString;
                    }

                    lastIndex = m.Index;

                    //increment matched words
                    matchedWordCount++;
                }

                re = null;
            }
        }
        //If no matched words are found then just return a blank String
        if (matchedWordCount == 0)
            return "";

        //Add the first string to the smail string
        sumString = context[0] + " <strong>...</strong><br>";

        if (matchedWordCount == 2)
        {
            //Check to see if the second string contains the first word
            //If so then just use th efirst string becasue only 1 lien of text is needed
            bool secondStringContainsFirstWord = true;
            foreach (string w in matchedWords)
            {
                re = new Regex(@"\b" + Regex.Escape(w) + @"\b", RegexOptions.IgnoreCase);
                if (!re.IsMatch(context[0]))
                {
                    secondStringContainsFirstWord = false;
                }
            }
            //if it does not contain both words them add the second string to the summary
            if (!secondStringContainsFirstWord)
            {
                sumString += context[1] + " <strong>...</strong>";
            }
        }

        return sumString;
    }

    /// <summary>
    /// This function removes all non printable characters in the summary for the search results
    /// </summary>
    /// <param name="contents">The document contents to clean up</param>
    private string cleanSummary(string contents)
    {
        if (contents.IndexOf("<br />") > -1)
        {
            //Replace <br /> tags with spaces
            contents = contents.Replace("<br />", " ");

            string[] expressions = new string[33];
            int i = 0;
            for (int j = 0; j < 20; j++)
            {
                if (j < 10)
                    expressions[j] = "\\u000" + j;
                else
                    expressions[j] = "\\u00" + j;
                i++;
            }
            string[] chars = { "A", "B", "C", "D", "E", "F" };
            for (int j = 0; j < 2; j++)
            {
                for (int k = 0; k < chars.Length; k++)
                {
                    expressions[i] = "\\u00" + j + chars[k];
                    i++;
                }
            }
            expressions[i] = "\\u007F";

            foreach (string m in expressions)
            {
                Regex re = new Regex(m);
                contents = re.Replace(contents, " ");
            }
        }

        return contents;
    }

    #endregion
}

/// <summary>
/// This class stores a search result
/// </summary>
public class AdvSearchResult
{
    #region Private Variables

    private string _title;
    private string _referenceNumber;
    private string _version;
    private string _documentOwner;
    private string _status;
    private string _summary;
    private string _keywords;
    private int _totalRank;
    private string _url;
    private int _documentID;
    private string _mode;

    #endregion

    #region Constructors

    /// <summary>
    /// Constructor for the AdvSearchResult Object
    /// </summary>
    public AdvSearchResult(
        string title, string referenceNumber, string version, string documentOwner,
        string status, string summary, string keywords, int totalRank, string url, int documentID,
        string mode)
    {
        this.title = title;
        this.referenceNumber = referenceNumber;
        this.version = version;
        this.documentOwner = documentOwner;
        this.status = status;
        this.summary = summary;
        this.keywords = keywords;
        this.totalRank = totalRank;
        this.url = url;
        this.mode = mode;
        this.documentID = documentID;
    }

    #endregion

    public int documentID
    {
        get { return _documentID; }
        set { _documentID = value; }
    }

    public string mode
    {
        get { return _mode; }
        set { _mode = value; }
    }
    public string title
    {
        get { return _title; }
        set { _title = value; }
    }
    public string referenceNumber
    {
        get { return _referenceNumber; }
        set { _referenceNumber = value; }
    }
    public string version
    {
        get { return _version; }
        set { _version = value; }
    }
    public string documentOwner
    {
        get { return _documentOwner; }
        set { _documentOwner = value; }
    }
    public string summary
    {
        get { return _summary; }
        set { _summary = value; }
    }
    public string keywords
    {
        get { return _keywords; }
        set { _keywords = value; }
    }
    public int totalRank
    {
        get { return _totalRank; }
        set { _totalRank = value; }
    }
    public string status
    {
        get { return _status; }
        set { _status = value; }
    }
    public string url
    {
        get { return _url; }
        set { _url = value; }
    }
}
