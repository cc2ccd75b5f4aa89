/*
 * Maps one adFieldSetup row onto an object with per-column change tracking. Each property setter
 * raises a flag for its column, and those flags decide which columns go into the where clause on
 * load, the column list on insert and the set list on update. Loading by key sets fieldID, builds
 * the filter from the flagged columns, copies the first returned row through the setters and then
 * clears every flag, so a following save writes only what the caller changes afterwards. The isNew
 * flag, set by the parameterless constructor or by a load that finds no row, makes save insert
 * instead of update.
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
using System.Web.Mail;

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
   /// table:		adFieldSetup
   /// class:		adFieldSetup
   ///</remarks>
   public class adFieldSetup
   {
      #region Class Variables
      
      /// <summary>
      /// True makes save issue an insert; it is cleared after a successful insert or when a load
      /// finds a row.
      /// </summary>
      private bool isNew;
      private string _adFieldName;
      private bool adFieldNameChanged;
      private string _adFilter;
      private bool adFilterChanged;
      private int _fieldID;
      private bool fieldIDChanged;
      private bool _ignoreOnImport;
      private bool ignoreOnImportChanged;
      private string _ppmFieldName;
      private bool ppmFieldNameChanged;        
      
      /// <summary>
      /// Setting any property, even to the value it already holds, marks that column as changed for
      /// the next load or save.
      /// </summary>
      public string adFieldName
      {
         get {return _adFieldName;}
         set {_adFieldName = value; adFieldNameChanged = true;}
      }
      public string adFilter
      {
         get {return _adFilter;}
         set {_adFilter = value; adFilterChanged = true;}
      }
      public int fieldID
      {
         get {return _fieldID;}
         set {_fieldID = value; fieldIDChanged = true;}
      }
      public bool ignoreOnImport
      {
         get {return _ignoreOnImport;}
         set {_ignoreOnImport = value; ignoreOnImportChanged = true;}
      }
      public string ppmFieldName
      {
         get {return _ppmFieldName;}
         set {_ppmFieldName = value; ppmFieldNameChanged = true;}
      }
      
      #endregion //Class Variables

      #region Constructors
      //Used to load data from the database
      public adFieldSetup(int fieldID){ this.fieldID = fieldID; loadData(); }
      
      //Used to save a new record into the database
      public adFieldSetup(){ isNew = true; }
      #endregion //Constructors

      #region Load/Save/Delete/Clean/Where Methods

      /// <summary>
      /// The filter comes from whichever properties are flagged, so after the key constructor it is
      /// just adFieldSetup.fieldID with that value; any other flagged properties narrow the match
      /// further with and.
      /// </summary>
      public void loadData()
      {
         string whereClause = generateWhereClause();
         string	sqlStr = string.Format("select adFieldSetup.adFieldName,adFieldSetup.adFilter,adFieldSetup.fieldID,adFieldSetup.ignoreOnImport,adFieldSetup.ppmFieldName from adFieldSetup where {0}",whereClause);
         DataSet ds = DB.getDataSet(sqlStr);
         
         assignClassVarsFromDataSet(ds);
         // Must follow the assignment: the setters used to copy the row flag every non-null
         // column, and without clearing them the next save would rewrite all loaded columns and a
         // reload would filter on them.
         cleanVars();
      }

      /// <summary>
      /// Removes by the current fieldID only; the property values and isNew stay as they are.
      /// </summary>
      public void delete()
      {
         string sqlStr = string.Format(@"delete from adFieldSetup where  fieldID=" + fieldID + " ");
         DB.execute(sqlStr);
      }


      public void save()
      {
         if(isNew)
         {
            // Column names and values are appended in the same order under the same flags, so each
            // name lines up with its value; a bool is written as 0 or 1, and fieldID is left out.
            string fieldsStr = "";
            string valuesStr = "";
            //fieldIDChanged gets ignored because this is an insert.
            
            if(adFieldNameChanged){ fieldsStr += "adFieldName,"; valuesStr += string.Format("{0},", DB.fixQuotes(adFieldName)); }
            if(adFilterChanged){ fieldsStr += "adFilter,"; valuesStr += string.Format("{0},", DB.fixQuotes(adFilter)); }
            if(ignoreOnImportChanged){ fieldsStr += "ignoreOnImport,"; valuesStr += string.Format("{0},", Convert.ToInt32(ignoreOnImport)); }
            if(ppmFieldNameChanged){ fieldsStr += "ppmFieldName,"; valuesStr += string.Format("{0},", DB.fixQuotes(ppmFieldName)); }

         
            // Strips the trailing comma each appended pair leaves; for example, with only
            // adFieldName and ignoreOnImport set to true, the lists become
            // adFieldName,ignoreOnImport and the fixQuotes result for the name followed by 1.
            fieldsStr = fieldsStr.Trim(',');
            valuesStr = valuesStr.Trim(',');

            string sqlStr = string.Format(@"insert into adFieldSetup ({0}) values ({1}) ", fieldsStr,valuesStr);
            // The key returned by executeWithIdentity goes through the setter, which flags fieldID
            // again; cleanVars right after clears that flag so the next save does not put fieldID
            // in its set list.
            fieldID=DB.executeWithIdentity(sqlStr); 
            cleanVars();
            isNew = false;
         }else
         {
            string updateStr = "";
            string whereStr = "";

            if(adFieldNameChanged){ updateStr += string.Format("adFieldName={0},", DB.fixQuotes(adFieldName)); }
            if(adFilterChanged){ updateStr += string.Format("adFilter={0},", DB.fixQuotes(adFilter)); }
            // Unlike the insert, a flagged fieldID is written here, and the where clause below
            // uses that same current fieldID value.
            if(fieldIDChanged){ updateStr += string.Format("fieldID={0},", fieldID); }
            if(ignoreOnImportChanged){ updateStr += string.Format("ignoreOnImport={0},", Convert.ToInt32(ignoreOnImport)); }
            if(ppmFieldNameChanged){ updateStr += string.Format("ppmFieldName={0},", DB.fixQuotes(ppmFieldName)); }



            updateStr = updateStr.Trim(',');
               
            string sqlUpdateStr = string.Format("update adFieldSetup set {0} ",updateStr);
            string sqlWhereStr = string.Format("fieldID={0} ", fieldID);

            // With no flagged column the update statement is skipped entirely, but the flags are
            // still cleared below.
            if(updateStr.Length > 0) DB.execute(	string.Format("{0} where {1}",sqlUpdateStr,sqlWhereStr));
            cleanVars();
         }
      }

      private void cleanVars()
      {
         adFieldNameChanged = false;
         adFilterChanged = false;
         fieldIDChanged = false;
         ignoreOnImportChanged = false;
         ppmFieldNameChanged = false;        
      }

      /// <summary>
      /// Each flagged column adds a condition ending in "and "; flagging fieldID 7 and adFilter
      /// gives a condition for each, joined by and.
      /// </summary>
      private string generateWhereClause()
      {
         string whereClause = "";
         if(adFieldNameChanged){ whereClause += string.Format("adFieldSetup.adFieldName={0} and ", DB.fixQuotes(adFieldName));  }
         if(adFilterChanged){ whereClause += string.Format("adFieldSetup.adFilter={0} and ", DB.fixQuotes(adFilter));  }
         if(fieldIDChanged){ whereClause += string.Format("adFieldSetup.fieldID={0} and ", fieldID);  }
         if(ignoreOnImportChanged){ 
            // A false filter also matches rows where ignoreOnImport is null, which fits the load
            // keeping the default false when that column is null.
            if(!ignoreOnImport)
               whereClause += string.Format("( adFieldSetup.ignoreOnImport={0} or adFieldSetup.ignoreOnImport is null ) and ", Convert.ToInt32(ignoreOnImport));
            else
               whereClause += string.Format("adFieldSetup.ignoreOnImport={0} and ", Convert.ToInt32(ignoreOnImport));
         }
         if(ppmFieldNameChanged){ whereClause += string.Format("adFieldSetup.ppmFieldName={0} and ", DB.fixQuotes(ppmFieldName));  }

         // Drops the last four characters, the final "and ", and leaves a trailing space; when
         // nothing is flagged the clause stays empty.
         if(whereClause.Length>4)
            whereClause = whereClause.Substring(0,whereClause.Length-4);

         return whereClause;                 
      }

      #endregion //Load/Save/Delete/Clean/Where Methods

      #region General Functions

      /// <summary>
      /// Converts a raw column value by a type name; the caller casts the result to the property
      /// type.
      /// </summary>
      private object assignVar(object fromValue, string expectedType)
      {
         object varToReturn = null;
         
         switch (expectedType)
         {
            case "bool":
               // Accepts 1, or true in any letter case, as true; every other text, including 0,
               // yields false.
               if(fromValue.ToString() == "1" || fromValue.ToString().ToLower() == "true")
               {  varToReturn = true; }
               else
                  varToReturn = false;
               break;
            case "DateTime?":
               // Text equal to this exact sentinel becomes null; anything else goes through
               // DateTime.Parse, which throws on text it cannot read.
               if(fromValue.ToString() != "0/0/0000 0:00:00 AM")
                  varToReturn = DateTime.Parse(fromValue.ToString());	
               else varToReturn = null;
               break;
            // Strings and ints come back as the same object, so the caller's cast needs the column
            // to be boxed as exactly that type.
            default:
               varToReturn = fromValue;
               break;
         }
         return varToReturn;
      }
      private void assignClassVarsFromDataSet(DataSet ds)
      {
         // Only the first row of the table named ds is used and any other matching rows are
         // ignored; a database null leaves the property at its current value.
         if(ds.Tables["ds"].Rows.Count>0)
         {
            isNew = false;
            if ( ds.Tables["ds"].Rows[0]["adFieldName"] != System.DBNull.Value) { adFieldName = (string)assignVar(ds.Tables["ds"].Rows[0]["adFieldName"], "string");} 
            if ( ds.Tables["ds"].Rows[0]["adFilter"] != System.DBNull.Value) { adFilter = (string)assignVar(ds.Tables["ds"].Rows[0]["adFilter"], "string");} 
            if ( ds.Tables["ds"].Rows[0]["fieldID"] != System.DBNull.Value) { fieldID = (int)assignVar(ds.Tables["ds"].Rows[0]["fieldID"], "int");} 
            if ( ds.Tables["ds"].Rows[0]["ignoreOnImport"] != System.DBNull.Value) { ignoreOnImport = (bool)assignVar(ds.Tables["ds"].Rows[0]["ignoreOnImport"], "bool");} 
            if ( ds.Tables["ds"].Rows[0]["ppmFieldName"] != System.DBNull.Value) { ppmFieldName = (string)assignVar(ds.Tables["ds"].Rows[0]["ppmFieldName"], "string");} 
         }else
         { 
            // No match marks the object as new, so a later save inserts a row instead of updating
            // one.
            isNew = true;
         }
      }
      #endregion //General Functions      
   }
}
