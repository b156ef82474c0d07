/*
 * Collects goods for label printing and shows them in an editable grid, one row per good. Goods
 * arrive through the constructor and the search control, and each is mirrored as a DataTable row
 * with a print count, the good's name and one text column per property. The collection `_gc` and
 * the table `_dt` are kept in step: adding a good appends to both, and the grid's delete link
 * removes from both. Printing hands both to `PrintLabelClass`, so any print counts edited in the
 * grid are read from `_dt`.
 */
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Labeling;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ValvoTo.Forms.GoodTag
{
    public partial class GoodLabelForm : ForInheritForm
    {
        #region Fields

        /// <summary>
        /// Goods chosen for labels; each has exactly one row in `_dt`, matched by GoodID.
        /// </summary>
        private GoodCollection _gc;
        private DataTable _dt;
        /// <summary>
        /// Every property returned by `GetAllProps(true)`, used to build the property columns and
        /// to look up their captions.
        /// </summary>
        private Classes.Goods.PropertyCollection _pc;

        #endregion Fields

        #region Constructors

        public GoodLabelForm(GoodCollection gc)
        {
            InitializeComponent();
            _gc = gc;
            // A null collection becomes an empty one, so the loops and `Contains` calls later on
            // never meet null.
            if (_gc == null)
            {
                _gc = new GoodCollection();
            }

            _dt = new DataTable();
            _dt.Columns.Add("Row", typeof(int));
            _dt.Columns.Add("_PrintCount", typeof(int));
            _dt.Columns.Add("GoodID", typeof(Guid));
            _dt.Columns.Add("GoodName", typeof(string));
            _dt.Columns.Add("Delete", typeof(string));
            // Property columns are named "P" plus the property's GUID and, added without a type,
            // hold strings; the ChattelGoodSerial property gets no column.
            _pc = Property.GetAllProps(true);
            foreach (Property p in _pc)
            {
                if (p.PropertyID != BaseObjects.ChattelGoodSerial)
                {
                    _dt.Columns.Add("P" + p.PropertyID.ToString());
                }
            }
            // Builds rows for any goods passed in before the delete-link handler is attached.
            RefreshGrid(false);
            extendedGridEXView1.MainGridEX.LinkClicked += MainGridEX_LinkClicked;
        }

        #endregion Constructors

        #region Event Handling

        private void GoodTagForm_Load(object sender, EventArgs e)
        {
        }

        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            // Null goods and goods already in the list are ignored, and the search text is cleared
            // only when a good was actually added.
            if (good != null && !_gc.Contains(good))
            {
                _gc.Add(good);
                RefreshGrid(false);
                goodTextBoxUserControl1.Text = string.Empty;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintLabelClass plc = new PrintLabelClass();
            plc.PrintLabelA4(_gc, _dt, this.CreateGraphics());
        }

        /// <summary>
        /// When `justRefresh` is true, no rows are built and the grid is only rebound and restyled;
        /// this is used after a row has been removed from `_dt`.
        /// </summary>
        private void RefreshGrid(bool justRefresh)
        {
            try
            {
                if (!justRefresh)
                {
                    foreach (Good g in _gc)
                    {
                        // Goods that already have a row are skipped, so repeated calls append only
                        // the newly added goods.
                        if (_dt.Select("GoodID = '" + g.GoodID.ToString()+"'").Length == 0)
                        {
                            DataRow dr = _dt.NewRow();
                            // The number comes from the current row count, so the third row added
                            // gets 3; existing numbers are not rewritten when a row is removed.
                            dr["Row"] = _dt.Rows.Count + 1;
                            dr["_PrintCount"] = 1;
                            dr["GoodID"] = g.GoodID;
                            dr["GoodName"] = g.GoodName;
                            dr["Delete"] = "حذف";

                            for (int i = 0; i < _dt.Columns.Count; i++)
                            {
                                // The fixed columns, including "_PrintCount" with its leading
                                // underscore, do not start with "P", so only property columns pass
                                // this test.
                                if (_dt.Columns[i].ColumnName.StartsWith("P"))
                                {
                                    string columnName = _dt.Columns[i].ColumnName.Substring(1,_dt.Columns[i].ColumnName.Length-1);
                                    Guid propID;
                                    // A name that fails to parse leaves `propID` as Guid.Empty,
                                    // which the next check skips.
                                    Guid.TryParse(columnName, out propID);
                                    if (propID != Guid.Empty && g.Properties[propID] != null)
                                    {
                                        // Group-reference properties show the referenced good's
                                        // name taken from `ObjectValue`; a null `ObjectValue`
                                        // leaves the cell empty.
                                        if (g.Properties[propID].PropertyType != PropertyTypeEnum.RefrenceToGroup)
                                        {
                                            dr["P" + columnName] = g.Properties[propID].Value;
                                        }
                                        else if (g.Properties[propID].ObjectValue != null)
                                        {
                                            dr["P" + columnName] = ((Good)g.Properties[propID].ObjectValue).GoodName;
                                        }
                                    }
                                }
                            }
                            _dt.Rows.Add(dr);
                        }
                    }
                }
                extendedGridEXView1.SetDataSource(_dt, true);
                if (extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    // Every column is made read-only, and integer columns are right-aligned with
                    // thousands separators, e.g. 1500 shows as "1,500".
                    foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        column.Selectable = false;
                        if (column.Type == typeof(long) || column.Type == typeof(int))
                        {
                            column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                            column.FormatMode = FormatMode.UseStringFormat;
                            column.FormatString = "{0:#,#}";
                        }
                        // Property columns take their caption from `_pc`; all other columns are
                        // hidden here, and only Row, _PrintCount, GoodName and Delete are shown
                        // again below, so GoodID stays hidden.
                        if (column.Key.StartsWith("P"))
                        {
                            Guid gd;
                            Guid.TryParse(column.Key.Substring(1, column.Key.Length - 1), out gd);
                            column.Caption = _pc[gd].PropertyName;
                        }
                        else
                        {
                            column.Visible = false;
                        }
                    }
                    // `pos` places Row, _PrintCount and GoodName first, in that order, and
                    // _PrintCount is the only column left selectable, so the print count is the
                    // one value the user can edit.
                    int pos = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Row"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Row"].Caption = "ردیف";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Row"].Position = pos;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Row"].Visible = true;
                        pos++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["_PrintCount"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["_PrintCount"].Caption = "تعداد چاپ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["_PrintCount"].Position = pos;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["_PrintCount"].Visible = true;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["_PrintCount"].Selectable = true;
                        pos++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = pos;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Visible = true;
                        pos++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"].Caption = "حذف";
                        // Delete is placed last and shown as a link, which is what raises
                        // `MainGridEX_LinkClicked`.
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"].Position =
                            extendedGridEXView1.MainGridEX.RootTable.Columns.Count - 1;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"].Visible = true;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"].ColumnType = ColumnType.Link;
                    }
                }
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                // Sizes each column to the widest cell in the data instead of stretching columns
                // to the grid width.
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.AllCellsInDataSource;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();
            }
            catch (Exception ex)
            {
                // Any failure while building or styling the grid is shown in an error box instead
                // of being thrown.
                MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Delete is the only link column, so this runs on its clicks; the good is taken from the
        /// grid's current row, then removed from both `_gc` and `_dt` before rebinding without
        /// rebuilding rows.
        /// </summary>
        private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            Guid goodID = (Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value;
            _gc.RemoveGood(goodID);
            DataRow[] dr = _dt.Select("GoodID = '" + goodID.ToString() + "'");
            if (dr.Length > 0)
            {
                _dt.Rows.Remove(dr[0]);
                RefreshGrid(true);
            }
        }

        #endregion Event Handling
    }
}
