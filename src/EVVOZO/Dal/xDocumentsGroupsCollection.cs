/*
 * Loads the xDocumentsGroups rows that match a filter into a list of xDocumentsGroupsEntity
 * objects. Its properties act as filter criteria: setting one flags its column, and loadData turns
 * every flagged column into an equality test joined by and, adds an order by clause if a validated
 * one is given, runs the query through DB.getDataSet and builds one entity per returned row.
 * Results are read through getArrayList after loadData; nothing here saves or deletes.
 */
using System;
using System.Web;
using System.Security.Cryptography;
using System.Data;
using MySql.Data;
using System.Web.Services;
using System.Data.Common;
using System.Web.Services.Description;
using System.Net.Mail;
using System.Collections;
using System.Text.RegularExpressions;
using EVVOZO.Bll;

namespace EVVOZO.Dal
{
   /// <summary>
   /// This class acts as a gateway between the database and the logical tier. 
   /// 
   /// Reading from the database:
   /// When reading from the database you first load all of the data into 
   /// the class using load methods (see class properties). Now you can
   /// access the values from the class variables.
   ///
   /// Writing to the database:
   /// Simply assign the appropriate class variables and save.
   ///
   /// Complex queries? 
   /// There are general functions such as DB.getDataSet that you can
   /// use to read data from the database. For general updates to the
   /// database there is DB.execute that you can use.
   /// </summary>
   /// <remarks>
   /// table:		xDocumentsGroups
   /// class:		xDocumentsGroups
   ///</remarks>
   public class xDocumentsGroupsCollection
   {
      #region Class Variables
      
      private bool isNew;
      private string _comments;
      private bool commentsChanged;
      private int _documentID;
      private bool documentIDChanged;
      private int _groupID;
      private bool groupIDChanged;
      private int _groupTypeID;
      private bool groupTypeIDChanged;
      private bool _isSticky;
      private bool isStickyChanged;
      private int _processLevel;
      private bool processLevelChanged;
      private string _type;
      private bool typeChanged;        
      
      /// <summary>
      /// Setting a property adds its column to the next loadData filter; flags are never cleared in
      /// this class, so a criterion once set stays in every later load.
      /// </summary>
      public string comments
      {
         get {return _comments;}
         set {_comments = value; commentsChanged = true;}
      }
      public int documentID
      {
         get {return _documentID;}
         set {_documentID = value; documentIDChanged = true;}
      }
      public int groupID
      {
         get {return _groupID;}
         set {_groupID = value; groupIDChanged = true;}
      }
      public int groupTypeID
      {
         get {return _groupTypeID;}
         set {_groupTypeID = value; groupTypeIDChanged = true;}
      }
      public bool isSticky
      {
         get {return _isSticky;}
         set {_isSticky = value; isStickyChanged = true;}
      }
      public int processLevel
      {
         get {return _processLevel;}
         set {_processLevel = value; processLevelChanged = true;}
      }
      public string type
      {
         get {return _type;}
         set {_type = value; typeChanged = true;}
      }
      
      #endregion //Class Variables

      #region General Functions

      /// <summary>
      /// Uses the same conversion as adFieldSetup: 1 or true in any case is true for bool, the
      /// sentinel date text becomes null, and other types pass through unchanged.
      /// </summary>
      private object assignVar(object fromValue, string expectedType)
      {
         object varToReturn = null;
         
         switch (expectedType)
         {
            case "bool":
               if(fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
               {  varToReturn = true; }
               else
                  varToReturn = false;
               break;
            case "DateTime?":
               if(fromValue.ToString() != "0/0/0000 0:00:00 AM")
                  varToReturn = DateTime.Parse(fromValue.ToString());	
               else varToReturn = null;
               break;
            default:
               varToReturn = fromValue;
               break;
         }
         return varToReturn;
      }

      #endregion //General Functions

      #region Collection Functions

      /// <summary>
      /// Grows across loadData calls: it is never cleared, so loading twice appends the second
      /// result after the first.
      /// </summary>
      private ArrayList collectionItems = new ArrayList();

      /// <summary>
      /// Accepts a comma-separated list of column names, each made of letters, digits, underscore,
      /// dot and backtick and not starting with a digit or dot, with an optional asc or desc in any
      /// case; "processLevel desc, groupID" passes, while text holding a semicolon, quote or
      /// parenthesis does not.
      /// </summary>
      private static readonly Regex orderByPattern = new Regex(
         @"^\s*[A-Za-z_`][A-Za-z0-9_.`]*(\s+(asc|desc))?\s*(,\s*[A-Za-z_`][A-Za-z0-9_.`]*(\s+(asc|desc))?\s*)*$",
         RegexOptions.IgnoreCase);
      
      public void loadData()
      {
         // The empty string skips the order by clause.
         loadData("");
      }
      
      public void loadData(string orderByField)
      {
         string whereClause = "";

         if(commentsChanged){ whereClause += string.Format("comments={0} and ", DB.fixQuotes(comments));  }
         if(documentIDChanged){ whereClause += string.Format("documentID={0} and ", documentID);  }
         if(groupIDChanged){ whereClause += string.Format("groupID={0} and ", groupID);  }
         if(groupTypeIDChanged){ whereClause += string.Format("groupTypeID={0} and ", groupTypeID);  }
         if(isStickyChanged){ 
            // False also matches a null isSticky, which fits the entity keeping its default false
            // when that column is null.
            if(!isSticky)
               whereClause += string.Format("(isSticky={0} or isSticky is null) and ", Convert.ToInt32(isSticky));
            else
               whereClause += string.Format("isSticky={0} and ", Convert.ToInt32(isSticky));
         }
         if(processLevelChanged){ whereClause += string.Format("processLevel={0} and ", processLevel);  }
         if(typeChanged){ whereClause += string.Format("type={0} and ", DB.fixQuotes(type));  }

         // Cuts the final "and " and adds the where keyword only when there is a condition; with
         // no flagged property every row is selected.
         if(whereClause.Length>4)
            whereClause = " where " + whereClause.Substring(0,whereClause.Length-4);


         string orderByClause = "";
         // An empty string means no ordering, but null is not treated as empty: it fails the check
         // below and throws ArgumentException, as does any text the pattern rejects.
         if (orderByField != "") 
         {
            if (orderByField == null || !orderByPattern.IsMatch(orderByField))
               throw new ArgumentException("Invalid order by field.", "orderByField");
            orderByClause = "order by " + orderByField;
         }

         // Empty clauses only leave extra spaces; for documentID 12 ordered by groupID the text
         // ends in "from xDocumentsGroups  where documentID=12  order by groupID".
         string	sqlStr = string.Format("select Comments,DocumentID,GroupID,GroupTypeID,IsSticky,ProcessLevel,Type from xDocumentsGroups {0} {1}",whereClause, orderByClause);

         DataSet ds = DB.getDataSet(sqlStr);

         // Each row becomes a fresh entity filled through its setters; a null column leaves that
         // property at its default, and the (int) and (string) casts need the values boxed as
         // exactly those types.
         foreach(DataRow row in ds.Tables["ds"].Rows)
         {
            xDocumentsGroupsEntity tempEntity = new xDocumentsGroupsEntity();
            if ( row["comments"] != System.DBNull.Value) { tempEntity.comments = (string)assignVar(row["comments"], "string");} 
            if ( row["documentID"] != System.DBNull.Value) { tempEntity.documentID = (int)assignVar(row["documentID"], "int");} 
            if ( row["groupID"] != System.DBNull.Value) { tempEntity.groupID = (int)assignVar(row["groupID"], "int");} 
            if ( row["groupTypeID"] != System.DBNull.Value) { tempEntity.groupTypeID = (int)assignVar(row["groupTypeID"], "int");} 
            if ( row["isSticky"] != System.DBNull.Value) { tempEntity.isSticky = (bool)assignVar(row["isSticky"], "bool");} 
            if ( row["processLevel"] != System.DBNull.Value) { tempEntity.processLevel = (int)assignVar(row["processLevel"], "int");} 
            if ( row["type"] != System.DBNull.Value) { tempEntity.type = (string)assignVar(row["type"], "string");} 

            collectionItems.Add(tempEntity);
         }
      }

      /// <summary>
      /// Returns the internal list itself, so changes the caller makes show up in the collection,
      /// and later loadData calls add to the list the caller holds.
      /// </summary>
      public ArrayList getArrayList()
      { return collectionItems; } 

      #endregion //Collection Functions      
   }
}
