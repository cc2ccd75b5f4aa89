/*
 * Extends GridView with client-side row behaviour and extra styling, each feature turned on by
 * setting its string property to something other than the empty string. OnPreRender includes an
 * embedded script resource and, when a hover colour is set, starts that script with the colour.
 * OnRowDataBound visits every bound row and, for data rows only, adds hover, click and mouse-down
 * handlers, mouse over and out scripts, cell classes and an optional full-width second row showing
 * one field of the data item. Click and mouse-down scripts are composite format strings whose
 * arguments are read from the data item by reflection. Header classes are applied once in OnInit,
 * so cssHeaderCell and the columns must already be set by then.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Reflection;

[assembly: WebResource("Globalization.EVVOZOGrid.js", "text/javascript")]

namespace EVVOZO.Controls
{
    [ToolboxData("<{0}:EVVOZOGrid text=\"\" id=\"\" runat=\"server\" ></{0}:EVVOZOGrid>")]
    public class EVVOZOGrid : GridView
    {
        /// <summary>
        /// Name of a public property or field of each row's data item whose string value fills the
        /// second row; the empty string turns the second row off.
        /// </summary>
        private string _secondRowDataField = "";
        private string _secondRowBackGroundColor = "";
        private string _secondRowCSSClass = "";
        private string _cssHeaderCell = "";
        private string _mouseOverColor = "";
        /// <summary>
        /// Composite format string written to each data row's onClick attribute; when
        /// rowOnClickDataFields is set, {0}, {1} and so on take those fields' values in order,
        /// otherwise the script is written as is.
        /// </summary>
        private string _rowOnClickScript = "";
        /// <summary>
        /// Comma-separated member names, split without trimming, so they must not carry spaces.
        /// Example: script "show('{0}','{1}')" with fields "Id,Name" and an item whose Id is 7 and
        /// Name is Ann renders show('7','Ann').
        /// </summary>
        private string _rowOnClickDataFields = "";
        private string _rowOnMouseOverScript = "";
        private string _rowOnMouseOutScript = "";
        private string _cellCSSClass = "";
        /// <summary>
        /// Same scheme as the click script, written to onmousedown with values taken from
        /// rowOnMouseDownDataFields.
        /// </summary>
        private string _rowOnMouseDown = "";
        private string _rowOnMouseDownDataFields = "";


        /// <summary>
        /// Get the color which the row will be colored with when the mouse is over it
        /// </summary>
        public string mouseOverColor
        {
            get {return _mouseOverColor;}
            set { _mouseOverColor = value; }
        }
        /// <summary>
        /// Get the CSS Class which the SecondRow will be affected by
        /// </summary>
        public string secondRowCSSClass
        {
            get { return _secondRowCSSClass; }
            set { _secondRowCSSClass = value; }
        }
        /// <summary>
        /// Get the column which will be used as the second row.
        /// You must have already added the column to the EVVOZOGrid 
        /// </summary>
        public string secondRowDataField
        {
            get { return _secondRowDataField; }
            set { _secondRowDataField = value; }
        }

        /// <summary>
        /// When true, the second row starts with a blank cell and its text cell spans one column
        /// fewer, so the text sits under the second and later columns.
        /// </summary>
        private bool _secondRowIndentCell = false;
        public bool secondRowIndentCell
        {
            get { return _secondRowIndentCell; }
            set { _secondRowIndentCell = value; }
        }
        /// <summary>
        /// Get the color of the second row
        /// </summary>
        public string secondRowBackGroundColor
        {
            get { return _secondRowBackGroundColor; }
            set { _secondRowBackGroundColor = value; }
        }
        /// <summary>
        /// Get the css class to be appled to the Headers
        /// </summary>
        public string cssHeaderCell
        {
            get { return _cssHeaderCell; }
            set { _cssHeaderCell = value; }
        }
        /// <summary>
        /// Get the data fields that will be used in the format string for the onMouseDow
        /// </summary>
        public string rowOnMouseDownDataFields
        {
            get { return _rowOnMouseDownDataFields; }
            set { _rowOnMouseDownDataFields = value; }
        }
        /// <summary>
        /// Get the script to be applied on Mouse Down.  To accommodate for passing script parameters, use {0}, {1}
        /// </summary>
        public string rowOnMouseDown
        {
            get { return _rowOnMouseDown; }
            set { _rowOnMouseDown = value; }
        }
        /// <summary>
        /// Get the script to be applied on row click.  Can be used with json format {'Name':'{0}','Name2':'{1}'} 
        /// </summary>
        public string rowOnClickScript
        {
            get { return _rowOnClickScript; }
            set { _rowOnClickScript = value; }
        }
        /// <summary>
        /// Get the data fields that will be used in the format string for the onClick
        /// </summary>
        public string rowOnClickDataFields
        {
            get { return _rowOnClickDataFields; }
            set { _rowOnClickDataFields = value; }
        }
        /// <summary>
        /// Get the script to be applied on row mouse over.
        /// </summary>
        public string rowOnMouseOverScript
        {
            get { return _rowOnMouseOverScript; }
            set { _rowOnMouseOverScript = value; }
        }
        /// <summary>
        /// Get the script to be applied on row mouse out.
        /// </summary>
        public string rowOnMouseOutScript
        {
            get { return _rowOnMouseOutScript; }
            set { _rowOnMouseOutScript = value; }
        }
        /// <summary>
        /// Get the css class to apply to the cells
        /// </summary>
        public string cellCSSClass
        {
            get { return _cellCSSClass; }
            set { _cellCSSClass = value; }
        }
        #region "Overriden Methods"

        protected override void OnPreRender(System.EventArgs e)
        {
            // The include is registered under a key, so several grids on one page add the script
            // tag only once.
            Parent.Page.ClientScript.RegisterClientScriptInclude("EVVOZOGridScript", Page.ClientScript.GetWebResourceUrl(GetType(), "Globalization.EVVOZOGrid.js"));
            if (mouseOverColor != "")
            {
                // The colour goes unescaped inside a single-quoted script literal, so it must not
                // contain a quote.
                Parent.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "EVVOZOGridScript", "setHoverColor('" + mouseOverColor + "');", true);
                // Leaving the whole table calls hoverOffTable from the included script.
                this.Attributes.Add("onmouseout", "hoverOffTable()");
            }
            base.OnPreRender(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnRowCreated(GridViewRowEventArgs e)
        {
            base.OnRowCreated(e);
        }

        /// <summary>
        /// Runs for every row, including header, footer and pager rows; the helpers and the checks
        /// below act only on data rows. If mouseOverColor and rowOnMouseOverScript are both set,
        /// both write the same row's onmouseover attribute. The base call comes last, so
        /// RowDataBound handlers see the row with its attributes and any second row already added.
        /// </summary>
        protected override void OnRowDataBound(GridViewRowEventArgs e)
        {
            if (mouseOverColor != "")
            {
                addMouseOverColor(e.Row);
            }
            if (secondRowDataField != "")
            {
                addSecondDataRow(e);
            }
            if (rowOnClickScript != "")
            {
                addOnClick(e.Row);
            }
            if (rowOnMouseDown != "")
            {
                addMouseDown(e.Row);
            }
            if (rowOnMouseOverScript != "" && e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onmouseover", rowOnMouseOverScript);
            }
            if (rowOnMouseOutScript != "" && e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Attributes.Add("onmouseout", rowOnMouseOutScript);
            }
            if (cellCSSClass != "" && e.Row.RowType == DataControlRowType.DataRow)
            {
                // A GridViewRow's controls are its cells; the class goes in as a raw attribute on
                // each one.
                foreach (TableCell owCell in e.Row.Controls)
                {
                    owCell.Attributes.Add("class", cellCSSClass);
                }
            }
            base.OnRowDataBound(e);
        }

        private void addMouseDown(GridViewRow gvRow)
        {
            if (rowOnMouseDown != "" && gvRow.RowType == DataControlRowType.DataRow)
            {
                Object[] dVals = null;
                if (rowOnMouseDownDataFields != "")
                {
                    dVals = new String[rowOnMouseDownDataFields.Split(',').Length];
                    string[] propNames = rowOnMouseDownDataFields.Split(',');
                    for (int i = 0; i < propNames.Length; i++)
                    {
                        // Each name is matched, ignoring case, to a public instance property or
                        // field of the data item and converted with ToString. A name that matches
                        // nothing makes InvokeMember throw, and so does a null value on ToString.
                        // For a DataTable source the item is a DataRowView, whose columns are not
                        // members.
                        dVals[i] = gvRow.DataItem.GetType().InvokeMember(
                                       propNames[i],
                                       BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.IgnoreCase | BindingFlags.GetField,
                                       null,
                                       gvRow.DataItem,
                                       null).ToString();
                    }
                }
                if (dVals == null)
                {
                    gvRow.Attributes.Add("onmousedown", _rowOnMouseDown);
                }
                else
                {
                    // dVals is typed object[], so each element becomes its own format argument; a
                    // placeholder number at or past the field count makes String.Format throw a
                    // FormatException.
                    gvRow.Attributes.Add("onmousedown", String.Format(_rowOnMouseDown, dVals));
                }

            }

        }

        protected void addMouseOverColor(GridViewRow gvRow)
        {
            addMouseOverColor(gvRow, "");
        }

        /// <summary>
        /// Writes onmouseover="hoverOnRow('id')" on data rows. The id is the row's own ClientID
        /// unless hoverItemName supplies another, which lets a second row pass the id of its data
        /// row.
        /// </summary>
        protected void addMouseOverColor(GridViewRow gvRow, string hoverItemName)
        {
            string item = "";
            if (hoverItemName == "")
            {
                item = gvRow.ClientID;
            }
            else
            {
                item = hoverItemName;
            }
            if (gvRow.RowType == DataControlRowType.DataRow)
            {
                gvRow.Attributes.Add("onmouseover", "hoverOnRow('" + item + "')");
            }
        }
        /// <summary>
        /// Properties set in markup are already assigned at this point, so cssHeaderCell is seen;
        /// columns added later keep their own header style.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (cssHeaderCell != "")
            {
                addHeaderCellCSS();
            }
        }

        /// <summary>
        /// Builds the onClick attribute for data rows in the same way addMouseDown builds
        /// onmousedown.
        /// </summary>
        private void addOnClick(GridViewRow gvRow)
        {
            if (rowOnClickScript != "" && gvRow.RowType == DataControlRowType.DataRow)
            {
                Object[] dVals = null;
                if (rowOnClickDataFields != "")
                {
                    dVals = new String[rowOnClickDataFields.Split(',').Length];
                    string[] propNames = rowOnClickDataFields.Split(',');
                    for (int i = 0; i < propNames.Length; i++)
                    {
                        dVals[i] = gvRow.DataItem.GetType().InvokeMember(
                                       propNames[i],
                                       BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.IgnoreCase | BindingFlags.GetField,
                                       null,
                                       gvRow.DataItem,
                                       null).ToString();
                    }
                }
                if (dVals == null)
                {
                    gvRow.Attributes.Add("onClick", _rowOnClickScript);
                }
                else
                {
                    gvRow.Attributes.Add("onClick", String.Format(_rowOnClickScript, dVals));
                }
            }
        }

        private void addSecondDataRow(GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                //create new row to be added to the gridview
                Table gst = (Table)e.Row.Parent;
                // The row's parent is the grid's inner table. GridView adds each row to it before
                // raising RowDataBound, so appending to that table places this row right after the
                // data row being bound.
                GridViewRow secondRow = new GridViewRow(-1, -1, DataControlRowType.DataRow, DataControlRowState.Normal);
                // The id is the data row's ClientID plus "_second", e.g. grid_ctl02 becomes
                // grid_ctl02_second.
                secondRow.Attributes.Add("id", String.Format("{1}_second", ID, e.Row.ClientID));
                //Create cell and set the data
                TableCell tc = new TableCell();
                // The member's value is cast to string, so the field must be a string; any other
                // type makes the cast throw.
                tc.Text = (string)e.Row.DataItem.GetType().InvokeMember(
                            secondRowDataField,
                            BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.IgnoreCase | BindingFlags.GetField,
                            null,
                            e.Row.DataItem,
                            null);
                // Empty text becomes a non-breaking space so the cell still has content.
                if (tc.Text == "")
                {
                    tc.Text = "&nbsp;";
                }
                // Example: a data row of 5 cells gives a text cell spanning 5, or 4 after a
                // one-cell indent, so the second row covers the same width either way.
                int columnSpan = e.Row.Cells.Count;

                if (secondRowIndentCell)
                {
                    //Add an empty cell that can be used to indent the SecondRow
                    secondRow.Cells.Add(new TableCell());
                    secondRow.Cells[0].Text = "&nbsp;";
                    if (secondRowCSSClass != "")
                    {
                        secondRow.Cells[0].CssClass = secondRowCSSClass;
                    }
                    columnSpan -= 1;
                }
                // An explicit colour takes precedence; otherwise the colour depends on the data
                // row's index below.
                if (secondRowBackGroundColor != "")
                {
                    secondRow.Style.Add("background-color", secondRowBackGroundColor);
                }
                else
                {
                    //if odd row
                    if ((e.Row.RowIndex + 1) % 2 == 0)
                    {
                        // RowIndex 1 gives (1+1)%2 == 0, the same rows GridView draws in its
                        // alternating style, so each pair shares a colour. Only BackColor is
                        // copied, not a CSS class.
                        secondRow.BackColor = AlternatingRowStyle.BackColor;
                    }
                }
                if (secondRowCSSClass != "")
                {
                    tc.CssClass = secondRowCSSClass;
                }
                // The data row's id is passed so hovering the second row calls hoverOnRow for its
                // data row.
                if (mouseOverColor != "")
                {
                    //pass the row name to highlight
                    addMouseOverColor(secondRow, e.Row.ClientID);
                }
                //span the cell to fill the row
                tc.ColumnSpan = columnSpan;
                //add the cell to the new row
                secondRow.Cells.Add(tc);
                // Covers the indent cell too when there is one.
                if (cellCSSClass != "")
                {
                    foreach (TableCell owCell in secondRow.Cells)
                    {
                        owCell.Attributes.Add("class", cellCSSClass);
                    }
                }
                //Add the row to the table
                gst.Rows.Add(secondRow);
            }
        }

        /// <summary>
        /// Sets the class and turns off wrapping on the header of every column present at the time
        /// of the call.
        /// </summary>
        private void addHeaderCellCSS()
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                Columns[i].HeaderStyle.CssClass = cssHeaderCell;
                Columns[i].HeaderStyle.Wrap = false;

            }
        }
        #endregion
    }
}
