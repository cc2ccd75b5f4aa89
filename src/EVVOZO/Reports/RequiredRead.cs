/*
 * Returns, as a DataSet, the title, version and read date of every reader record that has a
 * DateRead, joined to its document. It takes no filter, so each call reads all such rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using EVVOZO.Bll;

namespace EVVOZO.Reports
{
    /// <summary>
    /// Required Read Report - documents that have been read
    /// </summary>
    public class RequiredRead
    {


        public RequiredRead()
        {

        }

        public DataSet getData()
        {
            DataSet myDataSet = new DataSet();

            string sql = "SELECT Title, Version, DateRead FROM v_Readers INNER JOIN v_Documents ON v_Readers.DocumentID = v_Documents.DocumentID WHERE DateRead IS NOT NULL";


            myDataSet = DB.getDataSet(sql);

            return myDataSet;
        }
    }
}
