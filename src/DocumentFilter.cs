/*
 * Builds the WHERE condition text for a document search from a list of filter items, each pairing
 * a PropertyTreeLevel with a value. Callers add DocumentFilterItem objects through addFilter and
 * then call getSQL. getSQL turns each item into an ' and ...' fragment through getSQLWhere and
 * collects the title, keywords and content search terms. It appends those terms through
 * formatSearchWords, which uses quoteSplit to break up the text, and then cuts the leading 'and'.
 * The hasDepartmentFilter flag, set while items are added, lets getSQL drop site filters whenever
 * a specific department is also filtered.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EVVOZO.Bll;
using EVVOZO.Dal;

    public class DocumentFilter
    {
        /// <summary>
        /// Set by addFilter and read by getSQL. Once true it stays true for the life of the object,
        /// so site filters are skipped even if they were added before the department filter.
        /// </summary>
        private bool hasDepartmentFilter = false;
        private ArrayList _filters;
        /// <summary>
        /// Assigning a list through this setter bypasses addFilter, so hasDepartmentFilter is not
        /// updated for the items in it.
        /// </summary>
        public ArrayList filters
        {
            get { return _filters; }
            set { _filters = value; }
        }
        
        public DocumentFilter()
        {
            _filters = new ArrayList();
        }

        public void addFilter(DocumentFilterItem filterItem)
        {
            // The value 'unfiled' also counts as a department filter here; only 'all' leaves the
            // flag unset.
            if (filterItem.filterType == PropertyTreeLevel.departments &&
                filterItem.filterValue != "all")
            {
                hasDepartmentFilter = true;
            }
            _filters.Add(filterItem);
        }

        /// <summary>
        /// Returns the conditions joined by 'and', without a leading 'where' or 'and'. With no
        /// filters, or only filters that produce no text, it returns an empty string. For example,
        /// a departments filter '5' followed by a firstLetter filter 'a' gives ' (DocumentID in
        /// ...) and Title like ...' once the first ' and' is cut.
        /// </summary>
        public string getSQL()
        {
            string strSQL = "";
            // Slots 0, 1 and 2 receive Title, Keywords and DataText when the matching filter is
            // present. formatSearchWords only checks whether a name is in the array, so the slot
            // order does not matter.
            string[] searchWordsFields = new string[3];
            searchWordsFields[0] = "";
            searchWordsFields[1] = "";
            searchWordsFields[2] = "";
            string searchWords = "";    //must get latest search terms

            foreach (DocumentFilterItem filter in filters)
            {
                //if the doc has a dep parent we don't want to show the site.
                if (!(filter.filterType == PropertyTreeLevel.site && hasDepartmentFilter))
                {
                    // getSQLWhere has no case for the title, keywords and content levels, so those
                    // filters add nothing here and reach the SQL only through formatSearchWords.
                    strSQL += getSQLWhere(filter.filterType, filter.filterValue);

                    if (filter.filterType == PropertyTreeLevel.documentTitle)
                    {
                        // Each search filter overwrites searchWords, so the value of the last one
                        // in the list is searched in every selected field. For example, a title
                        // filter 'foo' followed by a content filter 'bar' searches 'bar' in both
                        // Title and DataText.
                        searchWords = filter.filterValue;
                        searchWordsFields[0] = "Title";
                    }
                    else if (filter.filterType == PropertyTreeLevel.documentKeywords)
                    {
                        searchWords = filter.filterValue;
                        searchWordsFields[1] = "Keywords";
                    }
                    else if (filter.filterType == PropertyTreeLevel.documentContent)
                    {
                        searchWords = filter.filterValue;
                        searchWordsFields[2] = "DataText";
                    }
                }
            }

            //append original search terms if they existed in the filters
            if (searchWordsFields[0] != "" || searchWordsFields[1] != "" || searchWordsFields[2] != "")
            {
                strSQL += formatSearchWords(searchWords, searchWordsFields);
            }

            // Every fragment starts with ' and ', so cutting four characters leaves the first
            // condition beginning with its space. This runs once, after the search terms are
            // appended.
            if (strSQL.StartsWith(" and"))
            {
                strSQL = strSQL.Substring(4);
            }

            return strSQL;
        }

        /// <summary>
        /// Returns one ' and ...' fragment for filterType, or an empty string for levels not listed
        /// in the switch. ID is usually a key passed through DB.fixQuotes, but the levels that
        /// check for them treat 'all' and 'unfiled' as keywords. 'all' drops the key condition so
        /// that any assigned document matches, and 'unfiled' negates the subqueries.
        /// </summary>
        private string getSQLWhere(PropertyTreeLevel filterType, string ID)
        {
            const string SQLSTART = " and ";

            string strSQL = "";
            string notWord = "in";
            string unionWord = " or ";

            //only get items that don't have any filters.
            if (ID == "unfiled")
            {
                // With 'unfiled' each subquery becomes 'not in' and the two are joined by 'and',
                // so a document matches only when it has neither kind of assignment; otherwise
                // either one is enough.
                notWord = "not in";
                unionWord = " and ";
            }

            switch (filterType)
            {
                case PropertyTreeLevel.approvers:
                    // A document matches when user ID is assigned to it directly as approver in
                    // xDocumentsUsers, or belongs to a group of type 9 or 12 that is assigned to
                    // the document with the approver type. The outer parenthesis opened here is
                    // closed at the end of the case, after each subquery has closed its own.
                    strSQL = SQLSTART + "(";
                    //search in any department
                    strSQL += string.Format("DocumentID {0} (select DocumentID from xDocumentsUsers xDU where xDU.Type = {1}",
                                notWord,
                                DB.fixQuotes(Constants.getDocumentAssignmentType(enDocumentAssignmentType.APPROVER)));   
                    if (ID != "unfiled" && ID != "all")
                    {
                        strSQL = strSQL + string.Format(" and xDU.UserID = {0})", DB.fixQuotes(ID)) + unionWord;
                    }
                    else
                    {
                        strSQL = strSQL + ")" + unionWord;
                    }
                    
                    //search in a group or department
                    strSQL = strSQL + string.Format("DocumentID {0} (select DocumentID from xDocumentsGroups xDG inner join xUsersGroups xUG on xUG.GroupID = xDG.GroupID and xDG.GroupTypeID in ({1}, {2}) and xDG.Type={3}", notWord,
                        9,
                        12,
                        DB.fixQuotes(Constants.getDocumentAssignmentType(enDocumentAssignmentType.APPROVER)));
                    if (ID != "unfiled" && ID != "all")
                    {
                        strSQL += string.Format(" and xUG.UserID = {0})", DB.fixQuotes(ID));
                    }
                    else
                    {
                        strSQL += ")";
                    }
                    strSQL += ")";
                    break;
                case PropertyTreeLevel.categoryValues:
                    // Only 'all' is special here: it matches any document in a group of type 6.
                    // Any other value, 'unfiled' included, is compared as a GroupID.
                    strSQL += string.Format(" and DocumentID in (select DocumentID from xDocumentsGroups xDG where xDG.GroupTypeID = {0}",
                        6);
                    if (ID != "all")
                    {
                        strSQL += string.Format(" and xDG.GroupID = {0})", DB.fixQuotes(ID));
                    }
                    else
                    {
                        strSQL += ")";
                    }
                    break;
                case PropertyTreeLevel.site:
                    // ID is always used as a key here. A document matches when it is assigned with
                    // the IN type to a group of type 1 or 7 that is a direct child of the site. It
                    // also matches when it is assigned to a group of type 10 that shares a child
                    // group with the site in xGroupsGroups.
                    strSQL = SQLSTART + "(";
                    //get if doc has more than one type.
                    strSQL += string.Format("DocumentID in (select DocumentID from xGroupsGroups xGG inner join xDocumentsGroups xDG on xGG.ChildGroupID = xDG.GroupID AND xDG.GroupTypeID in ({0}, {1}) and xDG.Type = {2} and xGG.ParentGroupID = {3})",
                        1,
                        7,
                        DB.fixQuotes(Constants.getDocumentAssignmentType(enDocumentAssignmentType.IN)),
                        DB.fixQuotes(ID));
                    strSQL += " or ";
                    //get if doc has departments below site
                    strSQL += string.Format("DocumentID in (select DocumentID from xDocumentsGroups xDG inner join xGroupsGroups xGG on xGG.ParentGroupID = xDG.GroupID and xGG.ParentGroupTypeID = {0} and xDG.Type = {1} inner join xGroupsGroups xGG2 on xGG.ChildGroupID = xGG2.ChildGroupID and xGG2.ParentGroupID = {2})",
                        10,
                        DB.fixQuotes(Constants.getDocumentAssignmentType(enDocumentAssignmentType.IN)),
                        DB.fixQuotes(ID));
                    strSQL += ")";
                    break;
                case PropertyTreeLevel.categories:
                    // Matches documents whose group is any child of group ID in xGroupsGroups,
                    // with no check on group type or assignment type.
                    strSQL += string.Format(" and DocumentID in (select DocumentID from xDocumentsGroups xDG inner join xGroupsGroups xGG on xDG.GroupID = xGG.ChildGroupID and xGG.ParentGroupID = {0})", DB.fixQuotes(ID));
                    break;
                case PropertyTreeLevel.departments:
                    const int FOLDER = 7;    //ID of a folder, to differntiate a department in the next query

                    // A document matches when it is assigned with the IN type directly to group ID
                    // of type 1, or to a group of type FOLDER or 10 that is a parent of ID in
                    // xGroupsGroups. 'all' and 'unfiled' are handled the same way as for
                    // approvers.
                    strSQL = SQLSTART + "(";
                    //if department is directly there
                    strSQL += string.Format("DocumentID {0} (select DocumentID from xDocumentsGroups xDG where xDG.GroupTypeID = {1} and xDG.Type = {2}",
                        notWord,
                        1,
                        DB.fixQuotes(Constants.getDocumentAssignmentType(enDocumentAssignmentType.IN)));
                    if (ID != "unfiled" && ID != "all")
                    {
                        strSQL = strSQL + string.Format(" and xDG.GroupID = {0})", DB.fixQuotes(ID)) + unionWord;
                    }
                    else
                    {
                        strSQL = strSQL + ")" + unionWord;
                    }

                    //if department is a grandparent to a site, ie it is a parent to a parent to a site or folder
                    strSQL = strSQL + string.Format("DocumentID {0} (select DocumentID from xDocumentsGroups xDG inner join xGroupsGroups xGG on xGG.ParentGroupID = xDG.GroupID and xGG.ParentGroupTypeID in ({1}, {2}) and xDG.Type={3}", notWord,
                        FOLDER.ToString(),
                        10,
                        DB.fixQuotes(Constants.getDocumentAssignmentType(enDocumentAssignmentType.IN)));
                    if (ID != "unfiled" && ID != "all")
                    {
                        strSQL += string.Format(" and xGG.ChildGroupID = {0})", DB.fixQuotes(ID));
                    }
                    else
                    {
                        strSQL += ")";
                    }
                    strSQL += ")";
                    break;
                case PropertyTreeLevel.documentOwners:
                    // 'unfiled' matches documents with no owner, and 'all' matches any document
                    // that has one.
                    if (ID == "unfiled")
                    {
                        strSQL = SQLSTART + "OwnerUserID IS NULL";
                    }
                    else if (ID == "all")
                    {
                        strSQL = SQLSTART + "OwnerUserID IS NOT NULL";
                    }
                    else
                    {
                        strSQL = string.Format(" and OwnerUserID = {0}", DB.fixQuotes(ID));
                    }
                    break;
                case PropertyTreeLevel.reviewers:
                    strSQL = SQLSTART + "(";
                    //search in any department
                    strSQL += string.Format("DocumentID {0} (select DocumentID from xDocumentsUsers xDU where xDU.Type = {1}",
                        notWord,
                        DB.fixQuotes(Constants.getDocumentAssignmentType(enDocumentAssignmentType.REVIEWER)));
                    if (ID != "unfiled" && ID != "all")
                    {
                        strSQL = strSQL + string.Format(" and xDU.UserID = {0})", DB.fixQuotes(ID)) + unionWord;
                    }
                    else
                    {
                        strSQL = strSQL + ")" + unionWord;
                    }

                    //search in a group or department
                    strSQL = strSQL + string.Format("DocumentID {0} (select DocumentID from xDocumentsGroups xDG inner join xUsersGroups xUG on xUG.GroupID = xDG.GroupID and xDG.GroupTypeID in ({1}, {2}) and xDG.Type={3}", notWord,
                        8,
                        11,
                        DB.fixQuotes(Constants.getDocumentAssignmentType(enDocumentAssignmentType.REVIEWER)));
                    if (ID != "unfiled" && ID != "all")
                    {
                        strSQL = strSQL + string.Format(" and xUG.UserID = {0})", DB.fixQuotes(ID));
                    }
                    else
                    {
                        strSQL = strSQL + ")";
                    }
                    strSQL += ")";
                    break;
                case PropertyTreeLevel.documentStatus:
                    // The words 'review' and 'approval' are first mapped to their status
                    // constants, so they reach the plain status comparison below.
                    if (ID == "review")
                    {
                        ID = Constants.getDocumentStatus(enDocumentStatus.REVIEW);
                    }
                    else if (ID == "approval")
                    {
                        ID = Constants.getDocumentStatus(enDocumentStatus.APPROVAL);
                    }

                    // Approved documents match only once their effective date has been reached, or
                    // when no effective date is set.
                    if (ID == Constants.getDocumentStatus(enDocumentStatus.APPROVED))
                    {
                        strSQL = string.Format(" and Status = {0} and (effectiveDate <= {1} OR effectiveDate IS NULL)", 
                            DB.fixQuotes(ID),
                            DB.getDateTimeUTCNow());
                    }
                    else if (ID == Constants.getDocumentStatus(enDocumentStatus.PENDING))
                    {
                        // Pending is not compared as a stored status. It selects approved
                        // documents whose effective date is still later than the value from
                        // DB.getDateTimeUTCNow.
                        strSQL = string.Format(" and Status = {0} and effectiveDate > {1}",
                            DB.fixQuotes(Constants.getDocumentStatus(enDocumentStatus.APPROVED)),
                            DB.getDateTimeUTCNow());
                    }
                    else
                    {
                        strSQL = string.Format(" and Status = {0}", DB.fixQuotes(ID));
                    }
                    break;
                case PropertyTreeLevel.isTemplate:
                    strSQL = string.Format(" and isTemplate = {0}",
                        DB.fixQuotes(ID)
                        );
                    break;
                case PropertyTreeLevel.firstLetter:
                    if (ID == "number")
                    {
                        // 'number' uses a LIKE character range so that titles starting with any
                        // digit match. Any other value, of any length, is a prefix match on Title.
                        strSQL = string.Format(" and Title like {0}", DB.fixQuotes("[0-9]%"));
                    }
                    else
                    {
                        strSQL = string.Format(" and Title like {0}", DB.fixQuotes(ID + "%"));
                    }
                    break;
                case PropertyTreeLevel.publicViewer:
                    // ID is ignored; this level always restricts the results to the public view
                    // type.
                    strSQL = string.Format(" and ViewType = {0}", DB.fixQuotes(Constants.getDocumentViewType(enDocumentViewType.PUBLIC)));
                    break;
            }
            return strSQL;
        }

        /// <summary>
        /// Turns the search text into one ' and (...)' group over the selected fields. Words are
        /// split on spaces, and double-quoted phrases stay whole. A word after 'or' is ORed, a word
        /// starting with '-' is negated, and any other word, including one starting with '+', is
        /// ANDed. Each word is matched with LIKE '%word%' in every selected field.
        /// </summary>
        private string formatSearchWords(string searchWords, string[] searchFields)
        {
            //parse out multiple spaces
            searchWords = AdvSearch.stripExtraSpaces(searchWords);

            searchWords = searchWords.ToLower();
            // After lowering, ' or ' becomes ' |', so the next word carries a '|' mark. For 'cat
            // or dog' this gives the tokens 'cat' and '|dog'.
            searchWords = searchWords.Replace(" or ", " |");
            ArrayList arrSearchWords = quoteSplit(searchWords, ' ');

            string retVal = " and (";
            string retVal2 = "";

            string whereParameter = "";
            bool isFirst = true;

            for (int i = 0; i < arrSearchWords.Count; i++)
            {
                string searchField = "";

                string soWord = ((string)arrSearchWords[i]).Trim();
                // Empty tokens, which come from the split itself, are skipped without changing
                // isFirst.
                if (soWord.Length == 0)
                {
                    continue;
                }
                // The mark is read before the trim below removes '|', '+' and '-' from both ends
                // of the word.
                string preWord = soWord.Substring(0, 1);
                soWord = soWord.Trim(new char[] { '|', '+', '-' });


                if (Array.IndexOf(searchFields, "Title") != -1)
                {
                    searchField = " or Title like " + DB.fixQuotes("%" + soWord + "%");
                }

                if (Array.IndexOf(searchFields, "DataText") != -1)
                {
                    searchField += " or DataText like " + DB.fixQuotes("%" + soWord + "%");
                }

                if (Array.IndexOf(searchFields, "Keywords") != -1)
                {
                    searchField += " or Keywords like " + DB.fixQuotes("%" + soWord + "%");
                }

                // Fields are joined by ' or ' in the order Title, DataText, Keywords. The leading
                // joiner is cut so that the group begins with the first selected field.
                if (searchField.StartsWith(" or "))
                {
                    searchField = searchField.Substring(4, searchField.Length - 4);
                }

                // OR words collect in whereParameter and are appended after all AND and NOT words.
                // isFirst is shared by both lists, so only the first word overall leaves out its
                // joiner. Tracing 'cat or dog' with Title selected: 'cat' gives ' and ( (Title
                // like ...cat...)'. Then '|dog' adds ' or  (Title like ...dog...)' to
                // whereParameter, and the closing step joins the two into one group.
                switch (preWord)
                {
                    case "|":
                        if (!isFirst)
                        {
                            whereParameter += " or ";
                        }
                        whereParameter += " (" + searchField + ")";
                        break;
                    case "-":
                        if (!isFirst)
                        {
                            retVal += " and ";
                        }
                        retVal += " not (" + searchField + ")";
                        break;
                    default:
                        //default is AND
                        if (!isFirst)
                        {
                            retVal += " and ";
                        }
                        retVal += " (" + searchField + ")";
                        break;
                }

                isFirst = false;
            }

            retVal += whereParameter + ")";

            return retVal;
        }
        
        /// <summary>
        /// Splits s on splitter but keeps text between double quotes as one item. The string is
        /// wrapped in splitters and split on the quote character, so even-indexed pieces lie
        /// outside quotes and odd-indexed pieces inside. Outside pieces lose their first and last
        /// character, which is the wrapping splitter or the space next to a quote, and are then
        /// split; pieces shorter than three characters add nothing. Example: 'a "b c" d' becomes '
        /// a ', 'b c' and ' d ', and yields 'a', 'b c' and 'd'.
        /// </summary>
        private ArrayList quoteSplit(string s, char splitter)
        {
            if (splitter.ToString() == "")
                splitter = ',';

            s = splitter.ToString() + s + splitter.ToString();

            string[] myArray = s.Split('\"');
            int isStart = 0;

            ArrayList retVal = new ArrayList();

            for (int i = 0; i < myArray.Length; i++)
            {
                if (isStart == 1)
                {
                    // Quoted text is kept as it is, splitters included.
                    retVal.Add(myArray[i]);
                    isStart = 0; //set to second mode
                }
                else
                {
                    if (myArray[i].Length - 2 >= 1)
                    {
                        string[] comArray = myArray[i].Substring(1, myArray[i].Length - 2).Split(splitter);
                        for (int k = 0; k < comArray.Length; k++)
                        {
                            retVal.Add(comArray[k]);
                        }
                    }

                    isStart = 1;
                }
            }

            return retVal;
        }


    }
    /// <summary>
    /// Pairs one PropertyTreeLevel with its value for DocumentFilter; getSQL reads only filterType
    /// and filterValue.
    /// </summary>
    public class DocumentFilterItem
    {
        private PropertyTreeLevel _filterType;
        private string _filterValue;
        private bool _getUnfiled;

        public string filterValue
        {
            get { return _filterValue; }
            set { _filterValue = value; }
        }

        public PropertyTreeLevel filterType
        {
            get { return _filterType; }
            set { _filterType = value; }
        }

        public bool getUnfiled
        {
            get { return _getUnfiled; }
            set { _getUnfiled = value; }
        }

        public DocumentFilterItem(PropertyTreeLevel filterType, string filterValue)
        {
            this.filterType = filterType;
            this.filterValue = filterValue;
        }

        /// <summary>
        /// filterValue stays null with this constructor.
        /// </summary>
        public DocumentFilterItem(PropertyTreeLevel filterType, bool getUnfiled)
        {
            this.filterType = filterType;
            this.getUnfiled = getUnfiled;
        }
    }
