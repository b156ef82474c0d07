/*
 * Imports goods and, optionally, a receiving document from an XML file that is read into a
 * DataSet. The button handler first creates any missing list groups and list items from the
 * refrencePropsItems table. It then matches or creates each good in the Goods table. Unless only
 * goods are wanted, it inserts either a store entry header or a buy header, plus one detail row
 * per Detail table row. Groups, items and goods created here take the file's IDs, and goods found
 * by code get their Detail rows re-pointed, so later steps can look everything up by GUID. After a
 * full import the file is rewritten with a Done table so that a repeat import can be detected.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Store
{
    /// <summary>
    /// Dialog form with one action button; all importing runs synchronously inside its click
    /// handler, and the progress bar is repainted with Refresh between rows.
    /// </summary>
    public class TransferGoodsEnterForm : ForInheritForm
    {
        private IContainer components;
        private Janus.Windows.EditControls.UIButton btnGetFile;
        private ProgressBar progressBar1;
        /// <summary>
        /// When checked, only the goods step runs: no header or detail documents are inserted and
        /// the file is not marked Done.
        /// </summary>
        private MyCheckedBoxUserControl chkJustGood;
        /// <summary>
        /// Selected by default; it chooses a store entry document for the store picked in cmbStores
        /// instead of a buy header document.
        /// </summary>
        private MyRadioButtonUserControl rdoGotoStore;
        private MyRadioButtonUserControl rdoGotoOrderBuy;
        private MyComboBoxUserControl cmbStores;
        private Label label29;

        public TransferGoodsEnterForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the store list so that SelectedValue is a store ID; btnGetFile_Click requires that
        /// value to be a Guid before a store entry import.
        /// </summary>
        private void TransferGoodsEnterForm_Load(object sender, EventArgs e)
        {
            cmbStores.DataSource = StoreClass.GetAllStores(false, true);
            cmbStores.DisplayMember = StoreClass.Fields.StoreName.ToString();
            cmbStores.ValueMember = StoreClass.Fields.StoreID.ToString();
        }

        private void btnGetFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset so that a second import in the same form restarts the bar from zero.
                progressBar1.Value = 0;
                Guid storeID = BaseObjects.SaleStoreID;
                if (rdoGotoStore.Checked)
                {
                    // A store entry needs a target store; without a Guid selection the handler
                    // warns and returns before any file is opened.
                    if (!(cmbStores.SelectedValue is Guid)) { MyMessageBoxNamespace.MyMessageBox.Show("لطفا انبار را مشخص کنید", "انبار نامشخص", MyMessageBoxNamespace.MyMessageBoxIcon.Warning); return; }
                    storeID = (Guid)cmbStores.SelectedValue;
                }

                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "XML File {*.xml}|*.xml";

                if (ofd.ShowDialog() == DialogResult.OK && ofd.FileName != "")
                {

                    DataSet ds = new DataSet();
                    // Tables are later fetched by name (Goods, Detail, Header, refrencePropsItems,
                    // Done), so the file's element names must match those names.
                    ds.ReadXml(ofd.FileName);
                    // A previous full import appends a Done table as the last table, and only that
                    // position is checked. Answering No, which is the default button, stops the
                    // import.
                    if (ds.Tables[ds.Tables.Count - 1].TableName == "Done" && MyMessageBox.Show("این انتقال قبلا صورت گرفته آیا مایلید دوباره انجام شود؟", "انتقال", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No)
                        return;

                    // A file with fewer than three tables is rejected with an error message.
                    if (ds.Tables.Count >= 3)
                    {
                        progressBar1.Visible = true;
                        // The goods loop fills the first half of the bar. Example: 10 goods rows
                        // give 50 / 10 = 5 per row, so the bar reaches 50 when the loop ends.
                        double progressWidth = 50 / ds.Tables["Goods"].Rows.Count;
                        #region "save proerties"
                        // The DataTableCollection name indexer returns null when no such table
                        // exists, so this block runs only when the file has the table.
                        if (ds.Tables["refrencePropsItems"] != null)
                        {
                            // Tracks list IDs created in this run, so several item rows with the
                            // same ListID create the group only once; gs is not reloaded during
                            // this first pass.
                            ArrayList savedGroups = new ArrayList();
                            GroupCollection gs = BaseObjects.Lists.GetChilds();
                            for (int i = 0; i < ds.Tables["refrencePropsItems"].Rows.Count; i++)
                            {
                                Guid groupID;
                                Guid.TryParse(ds.Tables["refrencePropsItems"].Rows[i]["ListID"].ToString(), out groupID);
                                // A group is created only for a non-empty ListID that is neither
                                // among the existing children of BaseObjects.Lists nor already
                                // created here. An unparsable ID becomes Guid.Empty and is
                                // skipped.
                                if (groupID != Guid.Empty && gs.FindGroup(groupID) == null && !savedGroups.Contains(groupID))
                                {
                                    string groupName = ds.Tables["refrencePropsItems"].Rows[i]["ListName"].ToString();
                                    Group g = new Group
                                                  {
                                                      GroupName = groupName,
                                                      ParentGroupID = BaseObjects.Lists.GroupID,
                                                      InheritParentProperties = true,
                                                      Active = true,
                                                      Show = true,
                                                      UserCanEdit = true
                                                  };
                                    MethodReturn saveOp = g.Save();
                                    if (saveOp.WorkProperly)
                                    {
                                        // Replaces the generated ID with the file's ListID, so the
                                        // second pass can find the group by the file's GUID.
                                        Group.UpdateID(saveOp.InsertedRowID, groupID);
                                        savedGroups.Add(groupID);
                                    }
                                }
                            }
                            // The second pass runs after all groups exist, and it reloads the
                            // children for each row so that groups saved above are visible.
                            for (int i = 0; i < ds.Tables["refrencePropsItems"].Rows.Count; i++)
                            {
                                Guid groupID;
                                Guid.TryParse(ds.Tables["refrencePropsItems"].Rows[i]["ListID"].ToString(), out groupID);
                                if (groupID != Guid.Empty)
                                {
                                    gs = BaseObjects.Lists.GetChilds();
                                    Group group = gs.FindGroup(groupID);
                                    if (group != null)
                                    {
                                        Guid itemID;
                                        Guid.TryParse(ds.Tables["refrencePropsItems"].Rows[i]["ItemID"].ToString(), out itemID);
                                        // An item is added only when its group was found and the
                                        // item is not already among that group's goods.
                                        if (itemID != Guid.Empty && group.Goods.FindGood(itemID) == null)
                                        {
                                            string name = ds.Tables["refrencePropsItems"].Rows[i]["ItemName"].ToString();
                                            Good gd = new Good(false, false, false) { GroupID = group.GroupID, GoodName = name };
                                            gd.Save();
                                            MethodReturn err = gd.Save();
                                            // As with groups, the saved item takes the file's
                                            // ItemID.
                                            if (err.WorkProperly)
                                                Good.UpdateID(err.InsertedRowID, itemID);
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        // Each good is resolved in this order: by GoodID, then by the good-code
                        // column. If neither matches, a new good is created in the group named by
                        // its first Detail row.
                        for (int i = 0; i < ds.Tables["Goods"].Rows.Count; i++)
                        {
                            // Keeps Value below 100, so the addition cannot pass the bar's default
                            // maximum of 100.
                            if (progressBar1.Value + progressWidth < 100)
                            {
                                progressBar1.Value += (int)progressWidth;
                                Refresh();
                            }

                            #region " Goods save"
                            Guid goodID;
                            Guid.TryParse(ds.Tables["Goods"].Rows[i]["GoodID"].ToString(), out goodID);
                            if (goodID != Guid.Empty)
                            {
                                Good good = Good.Load(goodID);
                                bool goodFromCode = false;
                                if (good == null)
                                {
                                    // The code column's name is the good-code property ID as
                                    // lowercase GUID text; a miss leaves good null.
                                    Good.GetGoodsByCode(ds.Tables["Goods"].Rows[i][BaseObjects.GoodCodePropertyID.ToString().ToLower()].ToString(), false, ref good);
                                    goodFromCode = true;
                                }
                                if (good != null)
                                {
                                    // The local good has a different ID from the file's, so
                                    // matching Detail rows are rewritten to the local ID. The
                                    // detail import later loads goods by this column.
                                    if (goodFromCode)
                                    {
                                        DataRow[] rs = ds.Tables["Detail"].Select("GoodID = '" + goodID + "'");
                                        if (rs.Length > 0)
                                        {
                                            for (int j = 0; j < rs.Length; j++)
                                            {
                                                rs[j]["GoodID"] = good.GoodID;
                                            }
                                        }
                                    }
                                    // Copies GoodName and every column whose name parses as a GUID
                                    // of a property this good has; other columns are ignored.
                                    for (int j = 0; j < ds.Tables["Goods"].Columns.Count; j++)
                                    {
                                        if (ds.Tables["Goods"].Columns[j].ColumnName == "GoodName")
                                        {
                                            good.GoodName = ds.Tables["Goods"].Rows[i]["GoodName"].ToString();
                                        }
                                        else
                                        {
                                            Guid id;
                                            if (Guid.TryParse(ds.Tables["Goods"].Columns[j].ColumnName, out id) && good.Properties[id] != null)
                                            {
                                                good.Properties[id].Value = ds.Tables["Goods"].Rows[i][j];
                                            }
                                        }
                                    }
                                    good.Save();
                                }
                                else
                                {
                                    // A good with no Detail row, or whose first Detail row lacks a
                                    // parsable GoodGroupID, is not created.
                                    DataRow[] rs = ds.Tables["Detail"].Select("GoodID = '" + goodID + "'");
                                    if (rs.Length > 0)
                                    {
                                        Guid groupID;
                                        Guid.TryParse(rs[0]["GoodGroupID"].ToString(), out groupID);
                                        if (groupID != Guid.Empty)
                                        {
                                            // Group fallback order: the file's group ID, then the
                                            // first group with the row's GroupName, then
                                            // BaseObjects.GoodsGroup.
                                            Group group = Group.Load(groupID);
                                            if (group == null)
                                            {
                                                Group[] groups = Group.Load(rs[0]["GroupName"].ToString());
                                                if (groups != null && groups.Length > 0)
                                                    group = groups[0];
                                                else
                                                    group = BaseObjects.GoodsGroup;
                                            }
                                            Good newGood = group.NewGood(true, false, false);
                                            if (newGood != null)
                                            {
                                                for (int j = 0; j < ds.Tables["Goods"].Columns.Count; j++)
                                                {
                                                    if (ds.Tables["Goods"].Columns[j].ColumnName == "GoodName")
                                                    {
                                                        newGood.GoodName = ds.Tables["Goods"].Rows[i]["GoodName"].ToString();
                                                    }
                                                    else
                                                    {
                                                        Guid id;
                                                        if (Guid.TryParse(ds.Tables["Goods"].Columns[j].ColumnName, out id) && newGood.Properties[id] != null)
                                                        {
                                                            newGood.Properties[id].Value = ds.Tables["Goods"].Rows[i][j];
                                                            if (id == BaseObjects.GoodCodePropertyID)
                                                                newGood.GoodCode = ds.Tables["Goods"].Rows[i][j].ToString();
                                                        }
                                                    }
                                                }
                                                MethodReturn op = newGood.Save();
                                                // On success the new good takes the file's GoodID,
                                                // so Detail rows that still carry that ID load it
                                                // directly. On failure the message is shown and the
                                                // loop continues.
                                                if (op.WorkProperly)
                                                    Good.UpdateID(newGood.GoodID, goodID);
                                                else
                                                    MyMessageBox.Show(op.Message, "خطا", MyMessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }

                        // In goods-only mode the handler ends after the goods step with its own
                        // success message. It leaves the form open and does not add a Done table
                        // to the file.
                        if (!chkJustGood.Checked)
                        {
                            #region " save top rasid"
                            MethodReturn err = new MethodReturn();
                            // The header type follows the radio choice, and the header's
                            // InsertedRowID links every detail row below.
                            if (rdoGotoStore.Checked)
                                err = StoreEnterGoodHeaderDoc.Insert(storeID, "انتقال", false, Guid.Empty, ValvoToUtilityClass.GetServerDateTime());
                            else
                            {
                                DataTable dt = ds.Tables["Header"];
                                // Header totals come from the first Header row. A missing column
                                // leaves 0, and a present but unparsable value also ends as 0,
                                // because TryParse writes 0 on failure.
                                long totalPrice = 0; if (dt.Columns["TotalPrice"] != null) { long.TryParse(dt.Rows[0]["TotalPrice"].ToString(), out totalPrice); } //جمع کل
                                long discountPrice = 0; if (dt.Columns["TotalDiscount"] != null) { long.TryParse(dt.Rows[0]["TotalDiscount"].ToString(), out discountPrice); } //تخفیف
                                long taxPrice = 0; if (dt.Columns["TotalTax"] != null) { long.TryParse(dt.Rows[0]["TotalTax"].ToString(), out taxPrice); } //مالیات
                                Guid SharjHeaderDocID = Guid.Empty;
                                long tableRowsOrder = 0;
                                // The buy header uses the unknown supplier and marketer and the
                                // local time, while a store entry uses the server time.
                                err = BuyHeaderDocClass.Insert(1, BaseObjects.UnKnownSupplierID, BaseObjects.UnKnownMarketerID, totalPrice, discountPrice, taxPrice, 0, DateTime.Now, Guid.Empty, Guid.Empty, 0, 0, 0, 0, 0, "انتقال", Guid.Empty, true, ref SharjHeaderDocID, null, null, null, ref tableRowsOrder);
                            }
                            // If the header insert fails, no details are added and its message is
                            // shown instead.
                            if (err.WorkProperly)
                            {
                                DataTable dt = ds.Tables["Detail"];
                                // The detail loop fills the second half of the bar with the same
                                // kind of step as the goods loop; for example, 25 detail rows give
                                // 2 per row.
                                progressWidth = 50 / dt.Rows.Count;

                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    if (progressBar1.Value + progressWidth < 100)
                                    {
                                        progressBar1.Value += (int)progressWidth;
                                        Refresh();
                                    }
                                    Guid gGoodID;
                                    Guid.TryParse(dt.Rows[i]["GoodID"].ToString(), out gGoodID);
                                    // Loads the good by the row's GoodID first, then falls back to
                                    // the row's GoodCode.
                                    Good gGood = Good.Load(gGoodID);

                                    if (gGood == null)
                                        Good.GetGoodsByCode(dt.Rows[i]["GoodCode"].ToString(), false, ref gGood);

                                    if (gGood != null)
                                    {
                                        decimal gCount;
                                        decimal.TryParse(dt.Rows[i]["Count"].ToString(), out gCount);
                                        long unitprice;
                                        long.TryParse(dt.Rows[i]["UnitPrice"].ToString(), out unitprice);
                                        long manualDiscount = 0;
                                        if (dt.Columns["ManualDiscount"] != null) { long.TryParse(dt.Rows[i]["ManualDiscount"].ToString(), out manualDiscount); }
                                        long autoDiscount = 0;
                                        if (dt.Columns["AutoDiscount"] != null) { long.TryParse(dt.Rows[i]["AutoDiscount"].ToString(), out autoDiscount); }
                                        int taxToll = 0;
                                        if (dt.Columns["TaxAndToll"] != null) { int.TryParse(dt.Rows[i]["TaxAndToll"].ToString(), out taxToll); }
                                        // The default total is Count × UnitPrice truncated to
                                        // long, e.g. 2.5 × 1000 = 2500. A TotalPrice column, when
                                        // present, replaces it, and an unparsable value there
                                        // gives 0.
                                        long totalPrice = (long)(gCount * unitprice);
                                        if (dt.Columns["TotalPrice"] != null) { long.TryParse(dt.Rows[i]["TotalPrice"].ToString(), out totalPrice); } // قیمت کل
                                        MethodReturn err1 = new MethodReturn();
                                        if (rdoGotoStore.Checked)
                                            err1 = StoreEnterGoodDetailDoc.Insert(err.InsertedRowID, gGood.GroupID, gGood.GoodID, BaseObjects.UnKnownSupplierID, gCount, unitprice, storeID, false, "انتقال", gGood.GoodName, false, Guid.Empty);
                                        else
                                            err1 = BuyDetailDocClass.Insert(i, Guid.Empty, err.InsertedRowID, gGood.GroupID, gGood.GoodID, unitprice, gCount, manualDiscount + autoDiscount, taxToll, totalPrice, BaseObjects.UnKnownSupplierID, true, false, Guid.Empty, gGood.GoodName, 0, 0, false, Guid.Empty);
                                        // Row failures are reported one by one and do not stop the
                                        // loop or the final success message.
                                        if (!err1.WorkProperly)
                                            MyMessageBox.Show(err1.Message, "خطا", MyMessageBoxIcon.Error);
                                    }
                                    else
                                        MyMessageBox.Show("کالا یافت نشد" + Environment.NewLine + gGoodID, "خطا", MyMessageBoxIcon.Error);
                                }
                                #endregion

                                // Marks the file as imported by appending a one-row Done table and
                                // rewriting the file. Because the table is last, it is what the
                                // check near the start looks for. Write errors are ignored, so the
                                // import still reports success.
                                if (ds.Tables["Done"] == null)
                                {
                                    DataTable doneTable = new DataTable();
                                    doneTable.TableName = "Done";
                                    doneTable.Columns.Add("A");
                                    DataRow doneRow = doneTable.NewRow();
                                    doneRow["A"] = "a";
                                    doneTable.Rows.Add(doneRow);
                                    ds.Tables.Add(doneTable);
                                    try
                                    {
                                        ds.WriteXml(ofd.FileName);
                                    }
                                    catch
                                    {
                                        //Ignore
                                    }
                                }
                                progressBar1.Visible = false;
                                MyMessageBox.Show("عملیات انتقال با موفقیت انجام شد", "انتقال", MyMessageBoxIcon.Information);
                                // The form closes only after a full import reaches this point.
                                Close();
                            }
                            else
                                MyMessageBox.Show(err.Message, "خطا", MyMessageBoxIcon.Error);
                        }
                        else
                            MyMessageBox.Show("عملیات انتقال اطلاعات کالا با موفقیت انجام شد", "انتقال", MyMessageBoxIcon.Information);
                    }
                    else
                        MyMessageBox.Show("فایل انتخاب شده صحیح نمیباشد", "انتقال", MyMessageBoxIcon.Error);
                }
                // Also reached after a cancelled dialog, a rejected file or a goods-only import.
                progressBar1.Visible = false;
            }
            catch (Exception ex)
            {
                progressBar1.Visible = false;
                // Any exception aborts the rest of the import. Rows already saved stay saved,
                // because nothing here rolls them back.
                LogExceptions.LogThis("TransferBuyDocsEnter", "btnGetFile", ex, true);
            }
        }

        private void chkJustGood_CheckedChanged(object sender, EventArgs e)
        {
            // Goods-only mode needs no destination, so both radio buttons and the store list are
            // disabled.
            rdoGotoStore.Enabled = rdoGotoOrderBuy.Enabled = cmbStores.Enabled = !chkJustGood.Checked;
        }

        private void rdoGotoStore_CheckedChanged(object sender, EventArgs e)
        {
            // Only a store entry import uses the store list.
            cmbStores.Enabled = rdoGotoStore.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when disposing from code, then lets the base form
            // dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: rdoGotoStore starts checked and progressBar1 starts hidden, and the
        /// click, CheckedChanged and Load handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnGetFile = new Janus.Windows.EditControls.UIButton();
            this.progressBar1 = new ProgressBar();
            this.chkJustGood = new MyCheckedBoxUserControl();
            this.rdoGotoStore = new MyRadioButtonUserControl();
            this.rdoGotoOrderBuy = new MyRadioButtonUserControl();
            this.cmbStores = new MyComboBoxUserControl();
            this.label29 = new Label();
            this.SuspendLayout();
            // 
            // btnGetFile
            // 
            this.btnGetFile.Anchor = AnchorStyles.None;
            this.btnGetFile.Image = Resources.Down3;
            this.btnGetFile.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnGetFile.ImageSize = new Size(42, 42);
            this.btnGetFile.Location = new Point(106, 68);
            this.btnGetFile.Name = "btnGetFile";
            this.btnGetFile.Size = new Size(239, 81);
            this.btnGetFile.TabIndex = 1;
            this.btnGetFile.Text = "انتخاب فایل";
            this.btnGetFile.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnGetFile.Click += new EventHandler(this.btnGetFile_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(29, 191);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(393, 23);
            this.progressBar1.TabIndex = 2;
            this.progressBar1.Visible = false;
            // 
            // chkJustGood
            // 
            this.chkJustGood.AutoSize = true;
            this.chkJustGood.Location = new Point(168, 155);
            this.chkJustGood.Name = "chkJustGood";
            this.chkJustGood.Property = null;
            this.chkJustGood.Size = new Size(177, 17);
            this.chkJustGood.TabIndex = 3;
            this.chkJustGood.Text = "فقط اطلاعات کالا انتقال داده شود";
            this.chkJustGood.UseVisualStyleBackColor = true;
            this.chkJustGood.CheckedChanged += new EventHandler(this.chkJustGood_CheckedChanged);
            // 
            // rdoGotoStore
            // 
            this.rdoGotoStore.AutoSize = true;
            this.rdoGotoStore.Checked = true;
            this.rdoGotoStore.Location = new Point(275, 13);
            this.rdoGotoStore.Name = "rdoGotoStore";
            this.rdoGotoStore.Size = new Size(70, 17);
            this.rdoGotoStore.TabIndex = 4;
            this.rdoGotoStore.TabStop = true;
            this.rdoGotoStore.Text = "رسید انبار";
            this.rdoGotoStore.UseVisualStyleBackColor = true;
            this.rdoGotoStore.CheckedChanged += new EventHandler(this.rdoGotoStore_CheckedChanged);
            // 
            // rdoGotoOrderBuy
            // 
            this.rdoGotoOrderBuy.AutoSize = true;
            this.rdoGotoOrderBuy.Location = new Point(259, 45);
            this.rdoGotoOrderBuy.Name = "rdoGotoOrderBuy";
            this.rdoGotoOrderBuy.Size = new Size(86, 17);
            this.rdoGotoOrderBuy.TabIndex = 5;
            this.rdoGotoOrderBuy.Text = "سفارش خرید";
            this.rdoGotoOrderBuy.UseVisualStyleBackColor = true;
            // 
            // cmbStores
            // 
            this.cmbStores.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmbStores.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbStores.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbStores.FormattingEnabled = true;
            this.cmbStores.IsForce = true;
            this.cmbStores.Location = new Point(29, 11);
            this.cmbStores.Name = "cmbStores";
            this.cmbStores.Property = null;
            this.cmbStores.Size = new Size(201, 21);
            this.cmbStores.TabIndex = 243;
            // 
            // label29
            // 
            this.label29.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label29.AutoSize = true;
            this.label29.BackColor = Color.Transparent;
            this.label29.ForeColor = Color.Navy;
            this.label29.Location = new Point(236, 15);
            this.label29.Name = "label29";
            this.label29.Size = new Size(28, 13);
            this.label29.TabIndex = 244;
            this.label29.Text = "انبار:";
            // 
            // TransferGoodsEnterForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(450, 241);
            this.Controls.Add(this.cmbStores);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.rdoGotoOrderBuy);
            this.Controls.Add(this.rdoGotoStore);
            this.Controls.Add(this.chkJustGood);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnGetFile);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "TransferGoodsEnterForm";
            this.Text = "   انتقال کالا - ورود";
            this.Load += new EventHandler(this.TransferGoodsEnterForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
