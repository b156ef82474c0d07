/*
 * Keeps a list of goods chosen for tag printing and shows it in a grid, with one column per good
 * property. Goods come from the constructor's collection or from the search control. Each new good
 * adds a row to a DataTable, which is then rebound to the grid and given captions and column
 * order. The Delete link removes a good from both the collection and the table, and the New button
 * empties both. Both print buttons pass the collection to a dialog. CreateTable must run before
 * RefreshGrid, because RefreshGrid reads _dt's columns and looks up captions in _pc.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using ValvoTo.Forms.Global;
using ExtendedGridEX;
using ValvoTo.UserControls.Global;
using ValvoTo.Properties;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.GoodTag
{
    public partial class GoodTagForm : ForInheritForm
    {
        /// <summary>
        /// The goods chosen for printing. The grid rows mirror this list, and both print dialogs
        /// are built from it.
        /// </summary>
        private GoodCollection _gc;
        /// <summary>
        /// Backing table for the grid. Rows are added only by RefreshGrid(false) and removed only
        /// by the Delete link handler.
        /// </summary>
        private DataTable _dt;
        /// <summary>
        /// Properties loaded by CreateTable. RefreshGrid finds each property column's caption here
        /// by its Guid.
        /// </summary>
        private Classes.Goods.PropertyCollection _pc;

        public GoodTagForm(GoodCollection gc)
        {
            InitializeComponent();
            _gc = gc;
            // A null argument becomes an empty collection, so the handlers below can add, remove
            // and count without null checks.
            if (_gc == null) { _gc = new GoodCollection(); }

            CreateTable();
            RefreshGrid(false);
            // RefreshGrid makes only the Delete column a link, so this handler treats every link
            // click as a removal.
            extendedGridEXView1.MainGridEX.LinkClicked += MainGridEX_LinkClicked;
        }
        
        private void CreateTable()
        {
            _dt = new DataTable();
            // Row is set to Rows.Count + 1 when a row is inserted and is not renumbered after a
            // delete.
            _dt.Columns.Add("Row", typeof(int));
            _dt.Columns.Add("GoodID", typeof(Guid));
            _dt.Columns.Add("GoodName", typeof(string));
            _dt.Columns.Add("Delete", typeof(string));

            // Property columns are named "P" plus the property Guid and have no type given, so
            // they hold strings. The serial property gets no column.
            _pc = Property.GetAllProps(true);
            foreach (Property prop in _pc)
            {
                if (prop.PropertyID != BaseObjects.ChattelGoodSerial)
                    _dt.Columns.Add("P" + prop.PropertyID.ToString());
            }
        }

        private void goodTextBoxUserControl1_GoodSelected(Classes.Goods.Good good)
        {
            if (good != null)
            {
                // A good already in the list is not added again. Its text is selected instead, so
                // the user can type over it.
                if (!_gc.Contains(good))
                {
                    _gc.Add(good);
                    RefreshGrid(false);
                    goodTextBoxUserControl1.Text = string.Empty;
                }
                else
                {
                    goodTextBoxUserControl1.SelectAll();
                }

            }
            else
            {
                // A null good means nothing was picked, so the text is selected for retyping.
                goodTextBoxUserControl1.SelectAll();
            }
        }

        private void btnPrintTag1_Click(object sender, EventArgs e)
        {
            // With no goods chosen, a warning is shown and no dialog opens.
            if (_gc == null || _gc.Count == 0)
            {
                MyMessageBox.Show("لطفا کالاهای مورد نظر را انتخاب نمایید", "کالایی انتخاب نشده است", MyMessageBoxIcon.Exclamation);
                return;
            }

            var form = new PrintTag1SettingsForm(_gc);
            form.ShowDialog();


        }

        private void btnPrintTag2_Click(object sender, EventArgs e)
        {
            if (_gc == null || _gc.Count == 0)
            {
                MyMessageBox.Show("لطفا کالاهای مورد نظر را انتخاب نمایید", "کالایی انتخاب نشده است", MyMessageBoxIcon.Exclamation);
                return;
            }

            var form = new AskPriceWithDiscountForPrintTagForm(_gc);
            form.ShowDialog();


        }

        /// <summary>
        /// With justRefresh false, a row is appended for each good in _gc that has none yet, so
        /// repeated calls add only new goods. With true, rows are left as they are and only the
        /// binding and layout are redone, as after a deletion.
        /// </summary>
        private void RefreshGrid(bool justRefresh)
        {
            try
            {
                if (!justRefresh)
                {
                    foreach (Good goodinlist in _gc)
                    {
                        // The row check filters on GoodID.
                        if (_dt.Select("GoodID = '" + goodinlist.GoodID.ToString() + "'").Length == 0)
                        {
                            DataRow newrow = _dt.NewRow();
                            newrow["Row"] = _dt.Rows.Count + 1;
                            newrow["GoodID"] = goodinlist.GoodID;
                            newrow["GoodName"] = goodinlist.GoodName;
                            newrow["Delete"] = "حذف";
                            for (int i = 0; i < _dt.Columns.Count; i++)
                            {
                                if (_dt.Columns[i].ColumnName.StartsWith("P"))
                                {
                                    // Only property columns start with "P", so removing the first
                                    // character leaves the Guid text.
                                    var propertyid = _dt.Columns[i].ColumnName.Substring(1, _dt.Columns[i].ColumnName.Length - 1);
                                    Guid propertyguid;
                                    // If parsing fails, the Guid stays empty and the check below
                                    // skips the column.
                                    Guid.TryParse(propertyid, out propertyguid);
                                    if (propertyguid != Guid.Empty && goodinlist.Properties[propertyguid] != null)
                                    {
                                        // For reference-to-group properties the cell shows the
                                        // referenced object's GoodName. When ObjectValue is null
                                        // the cell stays empty.
                                        if (goodinlist.Properties[propertyguid].PropertyType != PropertyTypeEnum.RefrenceToGroup)
                                            newrow["P" + propertyid] = goodinlist.Properties[propertyguid].Value;
                                        else if (goodinlist.Properties[propertyguid].ObjectValue != null)
                                            newrow["P" + propertyid] = goodinlist.Properties[propertyguid].ObjectValue.GoodName;
                                    }
                                }
                            }
                            _dt.Rows.Add(newrow);
                        }
                    }
                }
                // The whole table is rebound on every call, so the column setup below is applied
                // again each time.
                extendedGridEXView1.SetDataSource(_dt, true);

                if (extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Integer columns are right-aligned and shown with thousand separators. Of
                        // the table's own columns, only Row is an integer.
                        if (column.Type == typeof(long) || column.Type == typeof(int))
                        {
                            column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;

                            column.FormatMode = FormatMode.UseStringFormat;
                            column.FormatString = "{0:#,#}";
                        }

                        // Property columns get their caption from _pc. Every other column is
                        // hidden here, and Row, GoodName and Delete are shown again below, so
                        // GoodID stays hidden.
                        if (column.Key.StartsWith("P"))
                        {
                            Guid propertyguid;
                            Guid.TryParse(column.Key.Substring(1, column.Key.Length - 1), out propertyguid);
                            column.Caption = _pc[propertyguid].PropertyName;
                        }
                        else
                        {
                            column.Visible = false;
                        }
                    }

                    // Row goes first, GoodName second, and Delete is moved to the last position
                    // (Count - 1).
                    int position = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Row"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Row"].Caption = "ردیف";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Row"].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Row"].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Visible = true;
                        position++;
                    }

                    if (extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"].Caption = "حذف";
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"].Position = extendedGridEXView1.MainGridEX.RootTable.Columns.Count - 1;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"].Visible = true;
                        extendedGridEXView1.MainGridEX.RootTable.Columns["Delete"].ColumnType = ColumnType.Link;

                    }
                }
                // Column widths are fitted to both the data and the header.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWithHeader;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();
            }
            catch (Exception ex)
            {
                // Any failure while building or binding is shown as an error message and not
                // thrown.
                MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxIcon.Error);
            }
        }

        private void MainGridEX_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            // The good's id is read from the grid's current row.
            Guid id = (Guid)extendedGridEXView1.CurrentRow.Cells["GoodID"].Value;
            // The good is removed from the collection and its table row is deleted.
            // RefreshGrid(true) then rebinds without adding rows.
            _gc.RemoveGood(id);
            var rows = _dt.Select("GoodID = '" + id.ToString() + "'");
            if (rows.Length != 0)
            {
                _dt.Rows.Remove(rows[0]);
                RefreshGrid(true);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter does not clear the list.
            if (MyMessageBox.Show("از خالی کردن لیست اطمینان دارید؟", "لیست جدید", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                _gc.Clear();
                // CreateTable builds a new empty table and reloads the properties before the grid
                // is rebound.
                CreateTable();
                RefreshGrid(false);
                goodTextBoxUserControl1.Focus();
            }
        }




    }
}
