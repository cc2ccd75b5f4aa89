/*
 * Loads rows of the Questions table into a list of QuestionsEntity objects, filtered by example.
 * Setting a property marks it as changed, and loadData adds an equality test for each changed
 * property to an AND-joined WHERE clause. It runs the query through DB.getDataSet and appends one
 * QuestionsEntity per row to collectionItems, which getArrayList returns. The flags are never
 * reset here, so a filter stays in effect for later loads, and each load adds to the earlier
 * results instead of replacing them.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace EVVOZO.Dal
{
/// <summary>
/// Summary description for clsCQuestions.
/// </summary>
  public class QuestionsCollection
  {
     bool isNew;

     #region class attributes
     /// <summary>
     /// Each value field is paired with a Changed flag that its setter sets, even if the value
     /// stays the same; only flagged fields enter the WHERE clause.
     /// </summary>
     string _explanation;
     bool explanationChanged;
     int _objectiveID;
     bool objectiveIDChanged;
     int _questionID;
     bool questionIDChanged;
     string _questionText;
     bool questionTextChanged;
     string _selectionType;
     bool selectionTypeChanged;
     #endregion
     #region class properties
     public string explanation
     {
      get{
         return _explanation;
         }

      set {
         _explanation = value;
         explanationChanged = true;
         }
      }
     public int objectiveID
     {
      get{
         return _objectiveID;
         }

      set {
         _objectiveID = value;
         objectiveIDChanged = true;
         }
      }
     public int questionID
     {
      get{
         return _questionID;
         }

      set {
         _questionID = value;
         questionIDChanged = true;
         }
      }
     public string questionText
     {
      get{
         return _questionText;
         }

      set {
         _questionText = value;
         questionTextChanged = true;
         }
      }
     public string selectionType
     {
      get{
         return _selectionType;
         }

      set {
         _selectionType = value;
         selectionTypeChanged = true;
         }
      }
     #endregion 
    #region class methods
    /// <summary>
    /// Only "bool" and "DateTime?" are converted; any other type name returns the value as it is.
    /// This class calls it only with "string" and "int", so the caller's cast does the real work
    /// and throws if the column holds another type.
    /// </summary>
    private object assignVar(object fromValue, string expectedType)
      {
      object returnValue;
      // we need bool's to be assigned in a special way
      // since mysql tinyint type will only take 3 characters
      // therefore it won't be able to fit the value false :)
      switch (expectedType)
        {
          case "bool":
            // Anything other than "1" or "true" in any letter case, "0" included, becomes false.
            if (fromValue.ToString()=="1" || fromValue.ToString().ToLower()=="true")
              returnValue = true;
            else
              returnValue = false;
            break;
          case "DateTime?":
            // while most datetime fields are NOT NULLABLE
            // some actually are, so make sure we don't assign a string to a null
            // datetime field :)
            if (fromValue.ToString()=="0/0/0000 0:00:00 AM")
              returnValue = null;
            else
              returnValue = DateTime.Parse(fromValue.ToString());
            break;
          default:
            returnValue=fromValue;
            break;
        }

      return returnValue;
      }

      /***************************************
            loadData()

        load all the object properties again from the database
      ***************************************/
      public void loadData()
      {
      loadData("");
      }

      /***************************************
            loadData()

        load all the object properties again from the database
      ***************************************/
      public void loadData(string orderByField)
      {
      // Example: with objectiveID=3 and questionID=7 set, the clause is "objectiveID=3 and
      // questionID=7 and ". Cutting the last four characters leaves " where objectiveID=3 and
      // questionID=7 ". With no property set, the query has no WHERE clause and returns every row.
      string where_clause="";

      if (explanationChanged)
        {
        where_clause+=string.Format("explanation={0} and ",DB.fixQuotes(explanation));
        }
      if (objectiveIDChanged)
        {
        where_clause+=string.Format("objectiveID={0} and ",objectiveID);
        }
      if (questionIDChanged)
        {
        where_clause+=string.Format("questionID={0} and ",questionID);
        }
      if (questionTextChanged)
        {
        where_clause+=string.Format("questionText={0} and ",DB.fixQuotes(questionText));
        }
      if (selectionTypeChanged)
        {
        where_clause+=string.Format("selectionType={0} and ",DB.fixQuotes(selectionType));
        }
      // remove the last 4 chars from the string since they'll be "AND "
      if (where_clause.Length > 4)
        where_clause = " where " + where_clause.Substring(0,where_clause.Length-4);

      string order_clause = "";

      // orderByField is placed as it is after "order by"; an empty string means no ordering.
      if (orderByField != "")
        order_clause = "order by " + orderByField;
      // generate raw sql
      string sql = string.Format("select Explanation,ObjectiveID,QuestionID,QuestionText,SelectionType from Questions {0} {1}",where_clause,order_clause);

      DataSet ds=DB.getDataSet(sql);

      // Reads the table named "ds" from the result. Column lookup by name ignores case, so
      // "explanation" finds the Explanation column. A NULL column is skipped and leaves the
      // entity's default value.
      foreach (DataRow dr in ds.Tables["ds"].Rows)
        {
        EVVOZO.Bll.QuestionsEntity tClass = new EVVOZO.Bll.QuestionsEntity();
        if (dr["explanation"]!=DBNull.Value)
          {
          tClass.explanation = (string) assignVar(dr["explanation"],"string");
          }
        if (dr["objectiveID"]!=DBNull.Value)
          {
          tClass.objectiveID = (int) assignVar(dr["objectiveID"],"int");
          }
        if (dr["questionID"]!=DBNull.Value)
          {
          tClass.questionID = (int) assignVar(dr["questionID"],"int");
          }
        if (dr["questionText"]!=DBNull.Value)
          {
          tClass.questionText = (string) assignVar(dr["questionText"],"string");
          }
        if (dr["selectionType"]!=DBNull.Value)
          {
          tClass.selectionType = (string) assignVar(dr["selectionType"],"string");
          }
        // The list is never cleared, so calling loadData twice duplicates rows.
        collectionItems.Add(tClass);
        }
      }


      /***************************************
            getArrayList()

        returns loaded item's collection that can be enumerated
      ***************************************/
      public ArrayList getArrayList()
      {
      return collectionItems;
      }
      #endregion
      #region instance variables
      /// <summary>
      /// Filled by loadData; getArrayList returns this same instance, not a copy.
      /// </summary>
      ArrayList collectionItems=new ArrayList();
      #endregion
    }
}
