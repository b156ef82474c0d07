/*
 * Shows goods from a caller-supplied table in a grid so the user can pick one of them. The
 * constructor loads the group of the first row's good, builds a display table with hidden ID,
 * group name, good name, stock count and one column per group property, then binds it and sets
 * column captions and order. Double-click, the OK button and the Enter key all end in SelectGood,
 * which reloads the good from the current row's hidden ID and closes with OK; otherwise it shows a
 * warning and the form stays open. Callers read SelectedGood after the dialog returns OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Global;
using ValvoTo.Classes.Goods;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Users;

namespace ValvoTo.Forms.Engin
{
    public partial class ShowFoundGoodsForm : ForInheritForm
    {
        /// <summary>
        /// Stays null until SelectGood loads a good; it is reset to null at the start of each
        /// selection attempt.
        /// </summary>
        public Good SelectedGood { get; set; }

        public ShowFoundGoodsForm(DataTable dt)
        {
            InitializeComponent();
            try
            {
                // Enter on the inner grid clicks the OK button, so keyboard selection takes the
                // same path as a mouse click.
                extendedGridEXView1.MainGridEX.KeyDown += new KeyEventHandler(MainGridEX_KeyDown);


                //load group
                Group group = null;
                // Property columns come only from the first row's group; if the table is empty the
                // group stays null and no data source is bound.
                if (dt.Rows.Count > 0)
                {
                    group = Group.Load(new Guid(dt.Rows[0][Good.Fields.GroupID.ToString()].ToString()));
                }
                if (group != null)
                {
                    DataTable dtShow = new DataTable();
                    dtShow.Columns.Add("ID");
                    dtShow.Columns.Add("GroupName");
                    dtShow.Columns.Add("GoodName");
                    dtShow.Columns.Add("Count");
                    foreach (Property prop in group.AllProperties)
                    {
                        // Property columns are keyed by the PropertyID text, which lets the
                        // caption loop below parse each key back into a Guid.
                        dtShow.Columns.Add(prop.PropertyID.ToString());
                    }
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Guid goodID = new Guid(dt.Rows[i][Good.Fields.GoodID.ToString()].ToString());
                        // Rows with an empty GoodID, and goods that Load returns null for, are
                        // skipped, so the grid can show fewer rows than the input table has.
                        if (goodID != Guid.Empty)
                        {
                            Good good = Good.Load(goodID);
                            if (good != null)
                            {
                                DataRow dr = dtShow.NewRow();
                                dr["ID"] = good.GoodID;
                                dr["GroupName"] = good.Group.GroupName;
                                dr["GoodName"] = good.GoodName;
                                // The stock total is fetched by a separate call for each good.
                                dr["Count"] = Good.GetGoodTotalCount(goodID);
                                foreach (Property prop in group.AllProperties)
                                {
                                    // Properties this good lacks leave their cell empty.
                                    if (good.Properties[prop.PropertyID] != null)
                                    {
                                        // A reference-to-group property shows the referenced
                                        // good's name rather than Value; if nothing is referenced
                                        // the cell stays empty.
                                        if (good.Properties[prop.PropertyID].PropertyType != PropertyTypeEnum.RefrenceToGroup)
                                        {
                                            dr[prop.PropertyID.ToString()] = good.Properties[prop.PropertyID].Value;
                                        }
                                        else
                                        {
                                            if (good.Properties[prop.PropertyID].ObjectValue != null)
                                            {
                                                dr[prop.PropertyID.ToString()] = good.Properties[prop.PropertyID].ObjectValue.GoodName;
                                            }
                                        }
                                    }
                                }
                                dtShow.Rows.Add(dr);
                            }
                        }
                    }
                    extendedGridEXView1.SetDataSource(dtShow, true);
                    if (extendedGridEXView1.MainGridEX.RootTable != null)
                    {
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["ID"] != null)
                        {
                            // The ID column is hidden but kept, because SelectGood reads the
                            // chosen good's ID from it.
                            extendedGridEXView1.MainGridEX.RootTable.Columns["ID"].Visible = false;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["GroupName"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GroupName"].Caption = "نام گروه";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GroupName"].Position = 0;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = 1;
                        }
                        if (extendedGridEXView1.MainGridEX.RootTable.Columns["Count"] != null)
                        {
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Caption = "موجودی";
                            extendedGridEXView1.MainGridEX.RootTable.Columns["Count"].Position = 2;
                        }
                        // Every column other than the four fixed ones is a property column and
                        // gets the property's name as its caption.
                        foreach (Janus.Windows.GridEX.GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
                        {
                            try
                            {
                                if (col.Key != "ID" && col.Key != "GroupName" && col.Key != "GoodName" && col.Key != "Count")
                                {
                                    // If the key is not a Guid or the lookup throws, the empty
                                    // catch leaves the key text as the caption.
                                    col.Caption = group.AllProperties[new Guid(col.Key)].PropertyName;
                                }
                            }
                            catch
                            {

                            }
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                // A failure is logged and the form still opens, possibly with an empty or partly
                // set-up grid.
                LogExceptions.LogThis("ShowFoundGoodsForm", "ShowFoundGoodsForm", exc, true);
            }
        }

        private void extendedGridEXView1_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            SelectGood();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SelectGood();
        }

        private void SelectGood()
        {
            try
            {
                SelectedGood = null;
                // Only record rows count, so a group header or total row as the current row leads
                // to the warning instead of a selection.
                if (extendedGridEXView1.CurrentRow != null && extendedGridEXView1.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record && extendedGridEXView1.CurrentRow.Cells["ID"] != null)
                {
                    Guid goodID = new Guid(extendedGridEXView1.CurrentRow.Cells["ID"].Value.ToString());
                    SelectedGood = Good.Load(goodID);
                }
                if (SelectedGood == null)
                {
                    MyMessageBox.Show("لطفا کالای مورد نظر را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
                }
                else
                {
                    // Setting DialogResult to OK before Close is what the caller sees as a
                    // confirmed choice.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis("ShowFoundGoodsForm", "SelectGood", exc, true);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves SelectedGood as it is, so callers should check DialogResult before
            // using it.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void MainGridEX_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // PerformClick runs btnOk_Click, which calls SelectGood.
                btnOk.PerformClick();
            }
        }

    }
}
