/*
 * Runs one SELECT over xDocumentsGroups inner-joined to Groups per load call and keeps each result
 * row as an xDocumentsGroups_Groups_GroupID item. The WHERE clause covers the columns a caller has
 * assigned through the properties. Property setters store values in two holder objects and raise a
 * per-column changed flag, and the load methods read those flags to decide which clauses go into
 * the where text. Callers set filters first, then call loadData or loadDataByGroupTypeIds, then
 * read the items through getArrayList. Both loaders append to the same list, and no flag is ever
 * cleared, so later loads reuse every earlier filter.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
  /// <summary>
  /// Holds the filter state for a query and the rows it returned. A derived class can set filters
  /// and call a load method in its own constructor, as DocumentGroupsCollection does.
  /// </summary>
  public class xDocumentsGroups_Groups_GroupID_Collections
  {
    /// <summary>
    /// One flag per selectable column, false until its property setter runs. In loadData only
    /// columns whose flag is true add a clause, so a column never set puts no limit on the results.
    /// </summary>
    private bool xDocumentsGroups_commentsChanged;
    private bool xDocumentsGroups_documentIDChanged;
    private bool xDocumentsGroups_groupIDChanged;
    private bool xDocumentsGroups_groupTypeIDChanged;
    private bool xDocumentsGroups_isStickyChanged;
    private bool xDocumentsGroups_processLevelChanged;
    private bool xDocumentsGroups_typeChanged;
    private bool Groups_archivedChanged;
    private bool Groups_commentsChanged;
    private bool Groups_dateFormatChanged;
    private bool Groups_defaultSortChanged;
    private bool Groups_deletedChanged;
    private bool Groups_groupIDChanged;
    private bool Groups_groupNameChanged;
    private bool Groups_groupTypeIDChanged;
    private bool Groups_inactiveChanged;
    private bool Groups_languageCodeChanged;
    private bool Groups_listOrderChanged;
    private bool Groups_selectionTypeChanged;
    private bool Groups_timeFormatChanged;
    private bool Groups_timeZoneChanged;
    /// <summary>
    /// Filter values live in these two holder objects rather than in fields of this class. The
    /// getters below return whatever the holders contain, including defaults for filters never set.
    /// </summary>
    private xDocumentsGroups _xDocumentsGroups;
    private Groups _Groups;

    /// <summary>
    /// Both holders are created here, so the property getters and setters, and the where builders
    /// that read them, do not meet a null holder.
    /// </summary>
    public xDocumentsGroups_Groups_GroupID_Collections()
    {
      _xDocumentsGroups = new xDocumentsGroups();
      _Groups = new Groups();
    }

    /// <summary>
    /// Builds the same filter text as loadData(string) except for the group type clause. That
    /// clause is always an IN list made from groupTypeIds joined by Array_Extended.implode with
    /// commas, whatever xDocumentsGroups_groupTypeIDChanged says, and no ordering is added.
    /// </summary>
    public void loadDataByGroupTypeIds(int[] groupTypeIds)
    {
      // Clauses are appended in column order, each ending in "and " so the last one can be cut off
      // later. Strings go through DB.fixQuotes before being placed in the text and numbers are
      // formatted directly. A bool filter set to false matches 0 or NULL, while true matches only
      // 1.
      string where = "";
      //xDocumentsGroups_commentsChanged
      if (xDocumentsGroups_commentsChanged)
        where += string.Format("xDocumentsGroups.comments={0} and ", DB.fixQuotes(_xDocumentsGroups.comments));
      //xDocumentsGroups_documentIDChanged
      if (xDocumentsGroups_documentIDChanged)
        where += string.Format("xDocumentsGroups.documentID={0} and ", _xDocumentsGroups.documentID);
      //xDocumentsGroups_groupIDChanged
      if (xDocumentsGroups_groupIDChanged)
        where += string.Format("xDocumentsGroups.groupID={0} and ", _xDocumentsGroups.groupID);

      where += string.Format("xDocumentsGroups.groupTypeID IN ({0}) and ", Array_Extended.implode(groupTypeIds, ","));

      //xDocumentsGroups_isStickyChanged
      if (xDocumentsGroups_isStickyChanged)

        if (!_xDocumentsGroups.isSticky)
          where += string.Format("(xDocumentsGroups.isSticky={0} or xDocumentsGroups.isSticky is null) and ", System.Convert.ToInt32(_xDocumentsGroups.isSticky));
        else
          where += string.Format("xDocumentsGroups.isSticky={0} and ", System.Convert.ToInt32(_xDocumentsGroups.isSticky));

      //xDocumentsGroups_processLevelChanged
      if (xDocumentsGroups_processLevelChanged)
        where += string.Format("xDocumentsGroups.processLevel={0} and ", _xDocumentsGroups.processLevel);
      //xDocumentsGroups_typeChanged
      if (xDocumentsGroups_typeChanged)
        where += string.Format("xDocumentsGroups.type={0} and ", DB.fixQuotes(_xDocumentsGroups.type));

      //Groups_archivedChanged
      if (Groups_archivedChanged)

        if (!_Groups.archived)
          where += string.Format("(Groups.archived={0} or Groups.archived is null) and ", System.Convert.ToInt32(_Groups.archived));
        else
          where += string.Format("Groups.archived={0} and ", System.Convert.ToInt32(_Groups.archived));

      //Groups_commentsChanged
      if (Groups_commentsChanged)
        where += string.Format("Groups.comments={0} and ", DB.fixQuotes(_Groups.comments));
      //Groups_dateFormatChanged
      if (Groups_dateFormatChanged)
        where += string.Format("Groups.dateFormat={0} and ", DB.fixQuotes(_Groups.dateFormat));
      //Groups_defaultSortChanged
      if (Groups_defaultSortChanged)
        where += string.Format("Groups.defaultSort={0} and ", DB.fixQuotes(_Groups.defaultSort));

      //Groups_deletedChanged
      if (Groups_deletedChanged)

        if (!_Groups.deleted)
          where += string.Format("(Groups.deleted={0} or Groups.deleted is null) and ", System.Convert.ToInt32(_Groups.deleted));
        else
          where += string.Format("Groups.deleted={0} and ", System.Convert.ToInt32(_Groups.deleted));

      //Groups_groupIDChanged
      if (Groups_groupIDChanged)
        where += string.Format("Groups.groupID={0} and ", _Groups.groupID);
      //Groups_groupNameChanged
      if (Groups_groupNameChanged)
        where += string.Format("Groups.groupName={0} and ", DB.fixQuotes(_Groups.groupName));
      //Groups_groupTypeIDChanged
      if (Groups_groupTypeIDChanged)
        where += string.Format("Groups.groupTypeID={0} and ", _Groups.groupTypeID);

      //Groups_inactiveChanged
      if (Groups_inactiveChanged)

        if (!_Groups.inactive)
          where += string.Format("(Groups.inactive={0} or Groups.inactive is null) and ", System.Convert.ToInt32(_Groups.inactive));
        else
          where += string.Format("Groups.inactive={0} and ", System.Convert.ToInt32(_Groups.inactive));

      //Groups_languageCodeChanged
      if (Groups_languageCodeChanged)
        where += string.Format("Groups.languageCode={0} and ", DB.fixQuotes(_Groups.languageCode));
      //Groups_listOrderChanged
      if (Groups_listOrderChanged)
        where += string.Format("Groups.listOrder={0} and ", _Groups.listOrder);
      //Groups_selectionTypeChanged
      if (Groups_selectionTypeChanged)
        where += string.Format("Groups.selectionType={0} and ", DB.fixQuotes(_Groups.selectionType));
      //Groups_timeFormatChanged
      if (Groups_timeFormatChanged)
        where += string.Format("Groups.timeFormat={0} and ", DB.fixQuotes(_Groups.timeFormat));
      //Groups_timeZoneChanged
      if (Groups_timeZoneChanged)
        where += string.Format("Groups.timeZone={0} and ", DB.fixQuotes(_Groups.timeZone));

      // Every clause is longer than four characters, and the group type clause is always present
      // here, so this test passes. Cutting the last four characters drops the trailing "and ",
      // e.g. "a=1 and b=2 and " becomes " where a=1 and b=2 ".
      if (where.Length > 4)
        where = " where " + where.Substring(0, where.Length - 4);
      // Each column of both tables is aliased as table_column so the row reader below can tell the
      // two comments and groupID columns apart. The inner join keeps only link rows whose GroupID
      // exists in Groups.
      string sql = string.Format("select xDocumentsGroups.comments as xDocumentsGroups_comments,xDocumentsGroups.documentID as xDocumentsGroups_documentID,xDocumentsGroups.groupID as xDocumentsGroups_groupID,xDocumentsGroups.groupTypeID as xDocumentsGroups_groupTypeID,xDocumentsGroups.isSticky as xDocumentsGroups_isSticky,xDocumentsGroups.processLevel as xDocumentsGroups_processLevel,xDocumentsGroups.type as xDocumentsGroups_type,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xDocumentsGroups inner join Groups on xDocumentsGroups.GroupID = Groups.GroupID {0}", where);

      DataSet ds = DB.getDataSet(sql);

      xDocumentsGroups_Groups_GroupID _item;
      // Rows are read from the DataSet table named ds. DataTableCollection returns null for a
      // missing name, so the Rows access would throw if DB.getDataSet produced another table name.
      foreach (DataRow dr in ds.Tables["ds"].Rows)
      {
        // A fresh item per row. A column that is DBNull is skipped, so the matching item property
        // keeps whatever value a new xDocumentsGroups_Groups_GroupID starts with.
        _item = new xDocumentsGroups_Groups_GroupID();

        //xDocumentsGroups_comments
        if (dr["xDocumentsGroups_comments"] != System.DBNull.Value)
          _item.xDocumentsGroups_comments = (string)this.assignVar(dr["xDocumentsGroups_comments"], "string");
        //xDocumentsGroups_documentID
        if (dr["xDocumentsGroups_documentID"] != System.DBNull.Value)
          _item.xDocumentsGroups_documentID = (int)this.assignVar(dr["xDocumentsGroups_documentID"], "int");
        //xDocumentsGroups_groupID
        if (dr["xDocumentsGroups_groupID"] != System.DBNull.Value)
          _item.xDocumentsGroups_groupID = (int)this.assignVar(dr["xDocumentsGroups_groupID"], "int");
        //xDocumentsGroups_groupTypeID
        if (dr["xDocumentsGroups_groupTypeID"] != System.DBNull.Value)
          _item.xDocumentsGroups_groupTypeID = (int)this.assignVar(dr["xDocumentsGroups_groupTypeID"], "int");
        //xDocumentsGroups_isSticky
        if (dr["xDocumentsGroups_isSticky"] != System.DBNull.Value)
          _item.xDocumentsGroups_isSticky = (bool)this.assignVar(dr["xDocumentsGroups_isSticky"], "bool");
        //xDocumentsGroups_processLevel
        if (dr["xDocumentsGroups_processLevel"] != System.DBNull.Value)
          _item.xDocumentsGroups_processLevel = (int)this.assignVar(dr["xDocumentsGroups_processLevel"], "int");
        //xDocumentsGroups_type
        if (dr["xDocumentsGroups_type"] != System.DBNull.Value)
          _item.xDocumentsGroups_type = (string)this.assignVar(dr["xDocumentsGroups_type"], "string");
        //Groups_archived
        if (dr["Groups_archived"] != System.DBNull.Value)
          _item.Groups_archived = (bool)this.assignVar(dr["Groups_archived"], "bool");
        //Groups_comments
        if (dr["Groups_comments"] != System.DBNull.Value)
          _item.Groups_comments = (string)this.assignVar(dr["Groups_comments"], "string");
        //Groups_dateFormat
        if (dr["Groups_dateFormat"] != System.DBNull.Value)
          _item.Groups_dateFormat = (string)this.assignVar(dr["Groups_dateFormat"], "string");
        //Groups_defaultSort
        if (dr["Groups_defaultSort"] != System.DBNull.Value)
          _item.Groups_defaultSort = (string)this.assignVar(dr["Groups_defaultSort"], "string");
        //Groups_deleted
        if (dr["Groups_deleted"] != System.DBNull.Value)
          _item.Groups_deleted = (bool)this.assignVar(dr["Groups_deleted"], "bool");
        //Groups_groupID
        if (dr["Groups_groupID"] != System.DBNull.Value)
          _item.Groups_groupID = (int)this.assignVar(dr["Groups_groupID"], "int");
        //Groups_groupName
        if (dr["Groups_groupName"] != System.DBNull.Value)
          _item.Groups_groupName = (string)this.assignVar(dr["Groups_groupName"], "string");
        //Groups_groupTypeID
        if (dr["Groups_groupTypeID"] != System.DBNull.Value)
          _item.Groups_groupTypeID = (int)this.assignVar(dr["Groups_groupTypeID"], "int");
        //Groups_inactive
        if (dr["Groups_inactive"] != System.DBNull.Value)
          _item.Groups_inactive = (bool)this.assignVar(dr["Groups_inactive"], "bool");
        //Groups_languageCode
        if (dr["Groups_languageCode"] != System.DBNull.Value)
          _item.Groups_languageCode = (string)this.assignVar(dr["Groups_languageCode"], "string");
        //Groups_listOrder
        if (dr["Groups_listOrder"] != System.DBNull.Value)
          _item.Groups_listOrder = (int)this.assignVar(dr["Groups_listOrder"], "int");
        //Groups_selectionType
        if (dr["Groups_selectionType"] != System.DBNull.Value)
          _item.Groups_selectionType = (string)this.assignVar(dr["Groups_selectionType"], "string");
        //Groups_timeFormat
        if (dr["Groups_timeFormat"] != System.DBNull.Value)
          _item.Groups_timeFormat = (string)this.assignVar(dr["Groups_timeFormat"], "string");
        //Groups_timeZone
        if (dr["Groups_timeZone"] != System.DBNull.Value)
          _item.Groups_timeZone = (string)this.assignVar(dr["Groups_timeZone"], "string");

        // Items are appended to collectionItems without clearing it first, so a second load on the
        // same object adds its rows after the rows already held.
        collectionItems.Add(_item);
      }

    }

    /// <summary>
    /// Each property maps to one field of the _xDocumentsGroups or _Groups holder. Assigning any
    /// value, even 0, false or the value already held, raises the changed flag and adds that column
    /// to the next load's where clause; reading never does.
    /// </summary>
    public string xDocumentsGroups_comments
    {
      get { return _xDocumentsGroups.comments; }
      set
      {
        _xDocumentsGroups.comments = value;
        // No code in this class sets a changed flag back to false, so a filter once set stays in
        // force for every later load on this object.
        xDocumentsGroups_commentsChanged = true;
      }
    }

    /// <summary>
    /// DocumentGroupsCollection assigns this from its documentId argument, which limits results to
    /// the link rows of that one document.
    /// </summary>
    public int xDocumentsGroups_documentID
    {
      get { return _xDocumentsGroups.documentID; }
      set
      {
        _xDocumentsGroups.documentID = value;
        xDocumentsGroups_documentIDChanged = true;
      }
    }

    /// <summary>
    /// Setting this to 0 is still a filter and matches only rows with groupID=0.
    /// </summary>
    public int xDocumentsGroups_groupID
    {
      get { return _xDocumentsGroups.groupID; }
      set
      {
        _xDocumentsGroups.groupID = value;
        xDocumentsGroups_groupIDChanged = true;
      }
    }

    /// <summary>
    /// loadData turns this into an equality clause, while loadDataByGroupTypeIds ignores its flag
    /// and filters on the array it is given instead.
    /// </summary>
    public int xDocumentsGroups_groupTypeID
    {
      get { return _xDocumentsGroups.groupTypeID; }
      set
      {
        _xDocumentsGroups.groupTypeID = value;
        xDocumentsGroups_groupTypeIDChanged = true;
      }
    }

    /// <summary>
    /// Setting false matches rows whose isSticky is 0 or NULL; setting true matches only 1, as
    /// built in the load methods.
    /// </summary>
    public bool xDocumentsGroups_isSticky
    {
      get { return _xDocumentsGroups.isSticky; }
      set
      {
        _xDocumentsGroups.isSticky = value;
        xDocumentsGroups_isStickyChanged = true;
      }
    }

    public int xDocumentsGroups_processLevel
    {
      get { return _xDocumentsGroups.processLevel; }
      set
      {
        _xDocumentsGroups.processLevel = value;
        xDocumentsGroups_processLevelChanged = true;
      }
    }

    /// <summary>
    /// DocumentGroupsCollection assigns this from Constants.getDocumentAssignmentType, and the
    /// value enters the where clause through DB.fixQuotes like every other string filter.
    /// </summary>
    public string xDocumentsGroups_type
    {
      get { return _xDocumentsGroups.type; }
      set
      {
        _xDocumentsGroups.type = value;
        xDocumentsGroups_typeChanged = true;
      }
    }

    /// <summary>
    /// Same rule as isSticky: false gives (Groups.archived=0 or Groups.archived is null).
    /// </summary>
    public bool Groups_archived
    {
      get { return _Groups.archived; }
      set
      {
        _Groups.archived = value;
        Groups_archivedChanged = true;
      }
    }

    /// <summary>
    /// String filters compare with =, so a value matches only the whole column text, not part of
    /// it.
    /// </summary>
    public string Groups_comments
    {
      get { return _Groups.comments; }
      set
      {
        _Groups.comments = value;
        Groups_commentsChanged = true;
      }
    }

    public string Groups_dateFormat
    {
      get { return _Groups.dateFormat; }
      set
      {
        _Groups.dateFormat = value;
        Groups_dateFormatChanged = true;
      }
    }

    public string Groups_defaultSort
    {
      get { return _Groups.defaultSort; }
      set
      {
        _Groups.defaultSort = value;
        Groups_defaultSortChanged = true;
      }
    }

    /// <summary>
    /// DocumentGroupsCollection always sets this, so its loads keep either only rows with deleted=1
    /// (true) or rows with deleted 0 or NULL (false), never both.
    /// </summary>
    public bool Groups_deleted
    {
      get { return _Groups.deleted; }
      set
      {
        _Groups.deleted = value;
        Groups_deletedChanged = true;
      }
    }

    public int Groups_groupID
    {
      get { return _Groups.groupID; }
      set
      {
        _Groups.groupID = value;
        Groups_groupIDChanged = true;
      }
    }

    public string Groups_groupName
    {
      get { return _Groups.groupName; }
      set
      {
        _Groups.groupName = value;
        Groups_groupNameChanged = true;
      }
    }

    public int Groups_groupTypeID
    {
      get { return _Groups.groupTypeID; }
      set
      {
        _Groups.groupTypeID = value;
        Groups_groupTypeIDChanged = true;
      }
    }

    /// <summary>
    /// false keeps rows where inactive is 0 or NULL; true keeps only rows with inactive=1.
    /// </summary>
    public bool Groups_inactive
    {
      get { return _Groups.inactive; }
      set
      {
        _Groups.inactive = value;
        Groups_inactiveChanged = true;
      }
    }

    public string Groups_languageCode
    {
      get { return _Groups.languageCode; }
      set
      {
        _Groups.languageCode = value;
        Groups_languageCodeChanged = true;
      }
    }

    /// <summary>
    /// An int filter formatted straight into the text, e.g. 3 gives Groups.listOrder=3.
    /// </summary>
    public int Groups_listOrder
    {
      get { return _Groups.listOrder; }
      set
      {
        _Groups.listOrder = value;
        Groups_listOrderChanged = true;
      }
    }

    public string Groups_selectionType
    {
      get { return _Groups.selectionType; }
      set
      {
        _Groups.selectionType = value;
        Groups_selectionTypeChanged = true;
      }
    }

    public string Groups_timeFormat
    {
      get { return _Groups.timeFormat; }
      set
      {
        _Groups.timeFormat = value;
        Groups_timeFormatChanged = true;
      }
    }

    public string Groups_timeZone
    {
      get { return _Groups.timeZone; }
      set
      {
        _Groups.timeZone = value;
        Groups_timeZoneChanged = true;
      }
    }

    /// <summary>
    /// Shared result list. Both load methods append to it and getArrayList hands it out; it starts
    /// empty, so before any load getArrayList returns an empty list.
    /// </summary>
    private ArrayList collectionItems = new ArrayList();
    /// <summary>
    /// Loads with the current filters and no ordering. The empty string fails the IsNullOrEmpty
    /// check, so no order by is added.
    /// </summary>
    public void loadData()
    {
      this.loadData("");
    }

    /// <summary>
    /// Turns a raw column value into the type the caller will cast to. Only "bool" and "DateTime?"
    /// convert; other type names, including "int" and "string", return the value unchanged. The
    /// caller's cast must therefore match the column's own CLR type, e.g. a bigint column boxed as
    /// long and cast with (int) throws InvalidCastException.
    /// </summary>
    private object assignVar(object fromValue, string expectedType)
    {
      object retVal = null;
      // The type name is matched exactly and case-sensitively, so "Bool" would fall to the default
      // branch.
      switch (expectedType)
      {
        case "bool":
          // Compares text: a bit column comes back as a bool whose text "True" is lowered to
          // "true", and an int 1 gives "1". Any other value, such as 2, "yes" or 0, yields false
          // rather than an error.
          if (fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
          {
            retVal = (bool)(true);
          }
          else
            retVal = (bool)(false);
          break;
        case "DateTime?":
          // Text equal to this fixed string maps to a null DateTime?. Anything else goes to
          // DateTime.Parse, which uses the current culture and throws FormatException on text it
          // cannot read.
          if (fromValue.ToString() == "0/0/0000 0:00:00 AM")
            retVal = (DateTime?)null;
          else
            retVal = System.DateTime.Parse(fromValue.ToString());
          break;
        // Returned as is, with no conversion or null handling; the load methods skip DBNull
        // columns before calling.
        default:
          retVal = fromValue;
          break;
      }

      return retVal;
    }

    /// <summary>
    /// Same filter building as loadDataByGroupTypeIds, except the group type clause is a single
    /// xDocumentsGroups.groupTypeID equality added only when that property was set, and an order by
    /// may be appended. With no filter set the where part stays empty and every joined row is
    /// returned.
    /// </summary>
    public void loadData(string orderByField)
    {
      string where = "";
      //xDocumentsGroups_commentsChanged
      if (xDocumentsGroups_commentsChanged)
        where += string.Format("xDocumentsGroups.comments={0} and ", DB.fixQuotes(_xDocumentsGroups.comments));
      //xDocumentsGroups_documentIDChanged
      if (xDocumentsGroups_documentIDChanged)
        where += string.Format("xDocumentsGroups.documentID={0} and ", _xDocumentsGroups.documentID);
      //xDocumentsGroups_groupIDChanged
      if (xDocumentsGroups_groupIDChanged)
        where += string.Format("xDocumentsGroups.groupID={0} and ", _xDocumentsGroups.groupID);
      //xDocumentsGroups_groupTypeIDChanged
      if (xDocumentsGroups_groupTypeIDChanged)
        where += string.Format("xDocumentsGroups.groupTypeID={0} and ", _xDocumentsGroups.groupTypeID);
      //xDocumentsGroups_isStickyChanged
      if (xDocumentsGroups_isStickyChanged)

        if (!_xDocumentsGroups.isSticky)
          where += string.Format("(xDocumentsGroups.isSticky={0} or xDocumentsGroups.isSticky is null) and ", System.Convert.ToInt32(_xDocumentsGroups.isSticky));
        else
          where += string.Format("xDocumentsGroups.isSticky={0} and ", System.Convert.ToInt32(_xDocumentsGroups.isSticky));

      //xDocumentsGroups_processLevelChanged
      if (xDocumentsGroups_processLevelChanged)
        where += string.Format("xDocumentsGroups.processLevel={0} and ", _xDocumentsGroups.processLevel);
      //xDocumentsGroups_typeChanged
      if (xDocumentsGroups_typeChanged)
        where += string.Format("xDocumentsGroups.type={0} and ", DB.fixQuotes(_xDocumentsGroups.type));

      //Groups_archivedChanged
      if (Groups_archivedChanged)

        if (!_Groups.archived)
          where += string.Format("(Groups.archived={0} or Groups.archived is null) and ", System.Convert.ToInt32(_Groups.archived));
        else
          where += string.Format("Groups.archived={0} and ", System.Convert.ToInt32(_Groups.archived));

      //Groups_commentsChanged
      if (Groups_commentsChanged)
        where += string.Format("Groups.comments={0} and ", DB.fixQuotes(_Groups.comments));
      //Groups_dateFormatChanged
      if (Groups_dateFormatChanged)
        where += string.Format("Groups.dateFormat={0} and ", DB.fixQuotes(_Groups.dateFormat));
      //Groups_defaultSortChanged
      if (Groups_defaultSortChanged)
        where += string.Format("Groups.defaultSort={0} and ", DB.fixQuotes(_Groups.defaultSort));

      //Groups_deletedChanged
      if (Groups_deletedChanged)

        if (!_Groups.deleted)
          where += string.Format("(Groups.deleted={0} or Groups.deleted is null) and ", System.Convert.ToInt32(_Groups.deleted));
        else
          where += string.Format("Groups.deleted={0} and ", System.Convert.ToInt32(_Groups.deleted));

      //Groups_groupIDChanged
      if (Groups_groupIDChanged)
        where += string.Format("Groups.groupID={0} and ", _Groups.groupID);
      //Groups_groupNameChanged
      if (Groups_groupNameChanged)
        where += string.Format("Groups.groupName={0} and ", DB.fixQuotes(_Groups.groupName));
      //Groups_groupTypeIDChanged
      if (Groups_groupTypeIDChanged)
        where += string.Format("Groups.groupTypeID={0} and ", _Groups.groupTypeID);

      //Groups_inactiveChanged
      if (Groups_inactiveChanged)

        if (!_Groups.inactive)
          where += string.Format("(Groups.inactive={0} or Groups.inactive is null) and ", System.Convert.ToInt32(_Groups.inactive));
        else
          where += string.Format("Groups.inactive={0} and ", System.Convert.ToInt32(_Groups.inactive));

      //Groups_languageCodeChanged
      if (Groups_languageCodeChanged)
        where += string.Format("Groups.languageCode={0} and ", DB.fixQuotes(_Groups.languageCode));
      //Groups_listOrderChanged
      if (Groups_listOrderChanged)
        where += string.Format("Groups.listOrder={0} and ", _Groups.listOrder);
      //Groups_selectionTypeChanged
      if (Groups_selectionTypeChanged)
        where += string.Format("Groups.selectionType={0} and ", DB.fixQuotes(_Groups.selectionType));
      //Groups_timeFormatChanged
      if (Groups_timeFormatChanged)
        where += string.Format("Groups.timeFormat={0} and ", DB.fixQuotes(_Groups.timeFormat));
      //Groups_timeZoneChanged
      if (Groups_timeZoneChanged)
        where += string.Format("Groups.timeZone={0} and ", DB.fixQuotes(_Groups.timeZone));

      // Same trim as the other loader, but here where can be empty: with no flag set the test
      // fails and the query has no where part.
      if (where.Length > 4)
        where = " where " + where.Substring(0, where.Length - 4);
      string _sqlOrderBy = "";
      // orderByField is pasted into the SQL only if it consists solely of letters, digits,
      // underscores, dots, commas and whitespace. "Groups.listOrder, Groups.groupName" and
      // "listOrder desc" pass. Text with a quote, semicolon or parenthesis is dropped, and the
      // query then runs unordered without an error.
      if (!string.IsNullOrEmpty(orderByField) && Regex.IsMatch(orderByField, @"^[A-Za-z0-9_.,\s]+$"))
        _sqlOrderBy = "order by " + orderByField;
      // {0} takes the where part and {1} the order by; either can be empty, leaving only extra
      // spaces.
      string sql = string.Format("select xDocumentsGroups.comments as xDocumentsGroups_comments,xDocumentsGroups.documentID as xDocumentsGroups_documentID,xDocumentsGroups.groupID as xDocumentsGroups_groupID,xDocumentsGroups.groupTypeID as xDocumentsGroups_groupTypeID,xDocumentsGroups.isSticky as xDocumentsGroups_isSticky,xDocumentsGroups.processLevel as xDocumentsGroups_processLevel,xDocumentsGroups.type as xDocumentsGroups_type,Groups.archived as Groups_archived,Groups.comments as Groups_comments,Groups.dateFormat as Groups_dateFormat,Groups.defaultSort as Groups_defaultSort,Groups.deleted as Groups_deleted,Groups.groupID as Groups_groupID,Groups.groupName as Groups_groupName,Groups.groupTypeID as Groups_groupTypeID,Groups.inactive as Groups_inactive,Groups.languageCode as Groups_languageCode,Groups.listOrder as Groups_listOrder,Groups.selectionType as Groups_selectionType,Groups.timeFormat as Groups_timeFormat,Groups.timeZone as Groups_timeZone from xDocumentsGroups inner join Groups on xDocumentsGroups.GroupID = Groups.GroupID {0} {1}", where, _sqlOrderBy);

      DataSet ds = DB.getDataSet(sql);

      xDocumentsGroups_Groups_GroupID _item;
      // As in the other loader, rows come from the DataSet table named ds.
      foreach (DataRow dr in ds.Tables["ds"].Rows)
      {
        // Reading rows works as in loadDataByGroupTypeIds: DBNull columns are skipped and each
        // other value goes through assignVar with the type of its item property.
        _item = new xDocumentsGroups_Groups_GroupID();

        //xDocumentsGroups_comments
        if (dr["xDocumentsGroups_comments"] != System.DBNull.Value)
          _item.xDocumentsGroups_comments = (string)this.assignVar(dr["xDocumentsGroups_comments"], "string");
        //xDocumentsGroups_documentID
        if (dr["xDocumentsGroups_documentID"] != System.DBNull.Value)
          _item.xDocumentsGroups_documentID = (int)this.assignVar(dr["xDocumentsGroups_documentID"], "int");
        //xDocumentsGroups_groupID
        if (dr["xDocumentsGroups_groupID"] != System.DBNull.Value)
          _item.xDocumentsGroups_groupID = (int)this.assignVar(dr["xDocumentsGroups_groupID"], "int");
        //xDocumentsGroups_groupTypeID
        if (dr["xDocumentsGroups_groupTypeID"] != System.DBNull.Value)
          _item.xDocumentsGroups_groupTypeID = (int)this.assignVar(dr["xDocumentsGroups_groupTypeID"], "int");
        //xDocumentsGroups_isSticky
        if (dr["xDocumentsGroups_isSticky"] != System.DBNull.Value)
          _item.xDocumentsGroups_isSticky = (bool)this.assignVar(dr["xDocumentsGroups_isSticky"], "bool");
        //xDocumentsGroups_processLevel
        if (dr["xDocumentsGroups_processLevel"] != System.DBNull.Value)
          _item.xDocumentsGroups_processLevel = (int)this.assignVar(dr["xDocumentsGroups_processLevel"], "int");
        //xDocumentsGroups_type
        if (dr["xDocumentsGroups_type"] != System.DBNull.Value)
          _item.xDocumentsGroups_type = (string)this.assignVar(dr["xDocumentsGroups_type"], "string");
        //Groups_archived
        if (dr["Groups_archived"] != System.DBNull.Value)
          _item.Groups_archived = (bool)this.assignVar(dr["Groups_archived"], "bool");
        //Groups_comments
        if (dr["Groups_comments"] != System.DBNull.Value)
          _item.Groups_comments = (string)this.assignVar(dr["Groups_comments"], "string");
        //Groups_dateFormat
        if (dr["Groups_dateFormat"] != System.DBNull.Value)
          _item.Groups_dateFormat = (string)this.assignVar(dr["Groups_dateFormat"], "string");
        //Groups_defaultSort
        if (dr["Groups_defaultSort"] != System.DBNull.Value)
          _item.Groups_defaultSort = (string)this.assignVar(dr["Groups_defaultSort"], "string");
        //Groups_deleted
        if (dr["Groups_deleted"] != System.DBNull.Value)
          _item.Groups_deleted = (bool)this.assignVar(dr["Groups_deleted"], "bool");
        //Groups_groupID
        if (dr["Groups_groupID"] != System.DBNull.Value)
          _item.Groups_groupID = (int)this.assignVar(dr["Groups_groupID"], "int");
        //Groups_groupName
        if (dr["Groups_groupName"] != System.DBNull.Value)
          _item.Groups_groupName = (string)this.assignVar(dr["Groups_groupName"], "string");
        //Groups_groupTypeID
        if (dr["Groups_groupTypeID"] != System.DBNull.Value)
          _item.Groups_groupTypeID = (int)this.assignVar(dr["Groups_groupTypeID"], "int");
        //Groups_inactive
        if (dr["Groups_inactive"] != System.DBNull.Value)
          _item.Groups_inactive = (bool)this.assignVar(dr["Groups_inactive"], "bool");
        //Groups_languageCode
        if (dr["Groups_languageCode"] != System.DBNull.Value)
          _item.Groups_languageCode = (string)this.assignVar(dr["Groups_languageCode"], "string");
        //Groups_listOrder
        if (dr["Groups_listOrder"] != System.DBNull.Value)
          _item.Groups_listOrder = (int)this.assignVar(dr["Groups_listOrder"], "int");
        //Groups_selectionType
        if (dr["Groups_selectionType"] != System.DBNull.Value)
          _item.Groups_selectionType = (string)this.assignVar(dr["Groups_selectionType"], "string");
        //Groups_timeFormat
        if (dr["Groups_timeFormat"] != System.DBNull.Value)
          _item.Groups_timeFormat = (string)this.assignVar(dr["Groups_timeFormat"], "string");
        //Groups_timeZone
        if (dr["Groups_timeZone"] != System.DBNull.Value)
          _item.Groups_timeZone = (string)this.assignVar(dr["Groups_timeZone"], "string");

        // Appends to the same list the other loader fills.
        collectionItems.Add(_item);
      }

    }

    /// <summary>
    /// Returns the field itself, not a copy. Changes a caller makes to the ArrayList show up in
    /// this collection, and later loads add to a list the caller already holds.
    /// </summary>
    public ArrayList getArrayList()
    {

      return collectionItems;
    }

  }
}
