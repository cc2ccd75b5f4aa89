// Stand-in for Microsoft Report Viewer for WebForms (Microsoft.Reporting.WebForms, not served
// by any registry): a web control that shows each data source it is given as a plain HTML
// table with a header row of column names. Report (.rdlc) layouts are not rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Reporting.WebForms
{
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class ReportViewer : WebControl
    {
        private readonly LocalReport localReport = new LocalReport();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // The real control binds each data source to the report definition's dataset of the
            // same Name. Here Name is ignored, and every source Value that readTable can read is
            // shown as its own table, in collection order.
            foreach (ReportDataSource source in localReport.DataSources)
            {
                List<string> columns;
                List<object[]> rows;
                if (readTable(source.Value, out columns, out rows))
                {
                    renderTable(writer, columns, rows);
                }
            }
        }

        private static void renderTable(HtmlTextWriter writer, List<string> columns, List<object[]> rows)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (string column in columns)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                writer.WriteEncodedText(column);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            foreach (object[] row in rows)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                foreach (object cell in row)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.WriteEncodedText(Convert.ToString(cell, CultureInfo.CurrentCulture));
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        // Column names and row values of a DataTable, DataView, DataSet (first table)
        // or a list of objects (their public properties); false for anything else.
        private static bool readTable(object value, out List<string> columns, out List<object[]> rows)
        {
            columns = new List<string>();
            rows = new List<object[]>();

            if (value is DataSet)
            {
                DataSet ds = (DataSet)value;
                if (ds.Tables.Count == 0)
                {
                    return false;
                }
                value = ds.Tables[0];
            }
            if (value is DataTable)
            {
                value = ((DataTable)value).DefaultView;
            }
            if (value is DataView)
            {
                DataView view = (DataView)value;
                foreach (DataColumn column in view.Table.Columns)
                {
                    columns.Add(column.ColumnName);
                }
                foreach (DataRowView row in view)
                {
                    rows.Add(row.Row.ItemArray);
                }
                return true;
            }
            if (value is IEnumerable && !(value is string))
            {
                PropertyInfo[] props = null;
                foreach (object item in (IEnumerable)value)
                {
                    if (item == null)
                    {
                        continue;
                    }
                    if (props == null)
                    {
                        props = readableProperties(item.GetType());
                        foreach (PropertyInfo p in props)
                        {
                            columns.Add(p.Name);
                        }
                    }
                    object[] cells = new object[props.Length];
                    for (int i = 0; i < props.Length; i++)
                    {
                        cells[i] = props[i].DeclaringType.IsInstanceOfType(item) ? props[i].GetValue(item, null) : null;
                    }
                    rows.Add(cells);
                }
                return true;
            }
            return false;
        }

        private static PropertyInfo[] readableProperties(Type type)
        {
            List<PropertyInfo> list = new List<PropertyInfo>();
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanRead && p.GetIndexParameters().Length == 0)
                {
                    list.Add(p);
                }
            }
            return list.ToArray();
        }
    }

    public class LocalReport
    {
        private readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();

        // Path of the report layout as set in markup; kept but not rendered.
        public string ReportPath { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ReportDataSourceCollection DataSources
        {
            get { return dataSources; }
        }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }
}
