/*
 * A single-instance form that builds a goods-transfer XML file from documents the user picks. Each
 * selection button opens a modal picker and merges the picked IDs into _list. It then reloads _ds
 * with the matching documents and shows them in the grid. The OK button takes the loaded set and
 * adds prices, goods, lists and average buy prices to it, then saves it to a user-chosen XML path.
 * A selection must come before OK, because _ds has no tables until one succeeds. The selection
 * handlers and OK share _list, _ds and _getLastBuyPrice.
 */
using System;
using System.Collections;
using System.Data;
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.EnterGood;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Store;
using ValvoTo.Forms.Buy;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Sale;
using ValvoTo.UserControls.Engin;
using ExtendedGridEX;
using Janus.Windows.EditControls;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Store
{
    /// <summary>
    /// Callers get the form through Constructor rather than new, so at most one instance is tracked
    /// in the static field at a time.
    /// </summary>
    public class TransferGoodsExitForm : ForInheritForm
    {
        #region Variables & Constructor

        /// <summary>
        /// Holds the single open instance. Constructor reuses and activates it, and OnClosed clears
        /// it so that the next call builds a new form.
        /// </summary>
        private static TransferGoodsExitForm _transferBuyDocsExitInstance;
        /// <summary>
        /// Holds the selected document IDs across every selection click and all three document
        /// kinds. It is never cleared, so each filter is rebuilt from every ID picked so far.
        /// </summary>
        private ArrayList _list = new ArrayList();
        /// <summary>
        /// Each selection click replaces this set. btnOk_Click renames its tables and adds extra
        /// tables to it, so a second OK works on the already-extended set; that is why each added
        /// table is removed before it is added again.
        /// </summary>
        private DataSet _ds = new DataSet();
        /// <summary>
        /// Reset to false on every OK click and set only when the detail table lacks UnitPrice. On
        /// a second OK over the same set the column already exists, so last buy prices are not
        /// looked up again.
        /// </summary>
        private bool _getLastBuyPrice;

        public TransferGoodsExitForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the form on the first call and only activates it on later ones. It never shows
        /// the form, so the caller must still call Show or ShowDialog on the returned instance.
        /// </summary>
        public static TransferGoodsExitForm Constructor()
        {
            if (_transferBuyDocsExitInstance == null)
            {
                _transferBuyDocsExitInstance = new TransferGoodsExitForm();
            }
            else
            {
                _transferBuyDocsExitInstance.Activate();
            }
            return _transferBuyDocsExitInstance;
        }

        #endregion
        #region Component
        MyJanusButtonUserControl btnSelectBuyDoc;
        MyJanusButtonUserControl btnOk;
        MyJanusButtonUserControl btnExit;
        private ExtendedGridEXView extendedGridEXView1;
        private System.Windows.Forms.Panel panel1;
        MyJanusButtonUserControl btnSelectSaleDoc;
        MyJanusButtonUserControl btnSelectStoreToStore;
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. btnSelectBuyDoc is set to Visible = false, so only the sale and
        /// store-to-store selection buttons appear. Every button has DialogResult Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferGoodsExitForm));
            this.btnSelectBuyDoc = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnExit = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSelectSaleDoc = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnSelectStoreToStore = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelectBuyDoc
            // 
            this.btnSelectBuyDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectBuyDoc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSelectBuyDoc.Image = global::ValvoTo.Properties.Resources.Hand;
            this.btnSelectBuyDoc.ImageHorizontalAlignment = ((Janus.Windows.EditControls.ImageHorizontalAlignment)(((Janus.Windows.EditControls.ImageHorizontalAlignment.Left)
                        | Janus.Windows.EditControls.ImageHorizontalAlignment.Near)));
            this.btnSelectBuyDoc.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSelectBuyDoc.Location = new System.Drawing.Point(12, 11);
            this.btnSelectBuyDoc.Name = "btnSelectBuyDoc";
            this.btnSelectBuyDoc.Size = new System.Drawing.Size(132, 30);
            this.btnSelectBuyDoc.TabIndex = 10;
            this.btnSelectBuyDoc.Text = "انتخاب فاکتور خرید";
            this.btnSelectBuyDoc.Visible = false;
            this.btnSelectBuyDoc.VisualStyle = Janus.Windows.UI.VisualStyle.TabLight;
            this.btnSelectBuyDoc.Click += new System.EventHandler(this.btnSelectDoc_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = ((Janus.Windows.EditControls.ImageHorizontalAlignment)(((Janus.Windows.EditControls.ImageHorizontalAlignment.Left)
                        | Janus.Windows.EditControls.ImageHorizontalAlignment.Near)));
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(343, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(132, 30);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.TabLight;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnExit.ImageHorizontalAlignment = ((Janus.Windows.EditControls.ImageHorizontalAlignment)(((Janus.Windows.EditControls.ImageHorizontalAlignment.Left)
                        | Janus.Windows.EditControls.ImageHorizontalAlignment.Near)));
            this.btnExit.ImageSize = new System.Drawing.Size(24, 24);
            this.btnExit.Location = new System.Drawing.Point(205, 11);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(132, 30);
            this.btnExit.TabIndex = 12;
            this.btnExit.Text = "خروج";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.TabLight;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Never;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(0, 52);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(763, 338);
            this.extendedGridEXView1.TabIndex = 8;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSelectStoreToStore);
            this.panel1.Controls.Add(this.btnSelectSaleDoc);
            this.panel1.Controls.Add(this.btnSelectBuyDoc);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(763, 52);
            this.panel1.TabIndex = 13;
            // 
            // btnSelectSaleDoc
            // 
            this.btnSelectSaleDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectSaleDoc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSelectSaleDoc.Image = global::ValvoTo.Properties.Resources.Hand;
            this.btnSelectSaleDoc.ImageHorizontalAlignment = ((Janus.Windows.EditControls.ImageHorizontalAlignment)(((Janus.Windows.EditControls.ImageHorizontalAlignment.Left)
                        | Janus.Windows.EditControls.ImageHorizontalAlignment.Near)));
            this.btnSelectSaleDoc.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSelectSaleDoc.Location = new System.Drawing.Point(619, 11);
            this.btnSelectSaleDoc.Name = "btnSelectSaleDoc";
            this.btnSelectSaleDoc.Size = new System.Drawing.Size(132, 30);
            this.btnSelectSaleDoc.TabIndex = 13;
            this.btnSelectSaleDoc.Text = "انتخاب کالا از فاکتور فروش";
            this.btnSelectSaleDoc.VisualStyle = Janus.Windows.UI.VisualStyle.TabLight;
            this.btnSelectSaleDoc.Click += new System.EventHandler(this.btnSelectSaleDoc_Click);
            // 
            // btnSelectStoreToStore
            // 
            this.btnSelectStoreToStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectStoreToStore.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSelectStoreToStore.Image = global::ValvoTo.Properties.Resources.Hand;
            this.btnSelectStoreToStore.ImageHorizontalAlignment = ((Janus.Windows.EditControls.ImageHorizontalAlignment)(((Janus.Windows.EditControls.ImageHorizontalAlignment.Left)
                        | Janus.Windows.EditControls.ImageHorizontalAlignment.Near)));
            this.btnSelectStoreToStore.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSelectStoreToStore.Location = new System.Drawing.Point(481, 11);
            this.btnSelectStoreToStore.Name = "btnSelectStoreToStore";
            this.btnSelectStoreToStore.Size = new System.Drawing.Size(132, 30);
            this.btnSelectStoreToStore.TabIndex = 14;
            this.btnSelectStoreToStore.Text = "انتخاب کالا از سند انبار به انبار";
            this.btnSelectStoreToStore.VisualStyle = Janus.Windows.UI.VisualStyle.TabLight;
            this.btnSelectStoreToStore.Click += new System.EventHandler(this.btnSelectStoreToStore_Click);
            // 
            // TransferGoodsExitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 390);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.panel1);
            this.Name = "TransferGoodsExitForm";
            this.Text = "انتقال کالا - خروج";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Events

        /// <summary>
        /// Opens the buy-document picker modally and maximized, and waits until it closes before
        /// reading SelectedIDs.
        /// </summary>
        private void btnSelectDoc_Click(object sender, EventArgs e)
        {
            ShowBuyForm showBuyForm = new ShowBuyForm(false, true, true);
            showBuyForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            showBuyForm.ShowDialog();
            
            // A null or empty selection, such as a cancelled picker, leaves _list, _ds and the
            // grid unchanged.
            if (showBuyForm.SelectedIDs != null && showBuyForm.SelectedIDs.Count > 0)
            {
                for (int i = 0; i < showBuyForm.SelectedIDs.Count; i++)
                {
                    // ArrayList.IndexOf compares with Equals, so an ID already picked by an
                    // earlier click of any button is not added twice.
                    if (_list.IndexOf(showBuyForm.SelectedIDs[i]) == -1)
                    {
                        _list.Add(showBuyForm.SelectedIDs[i]);
                    }
                }
                // For IDs A and B this builds " [HeaderID] = ''A'' OR  [HeaderID] = ''B'' OR "
                // before trimming.
                string s = string.Empty;
                for (int i = 0; i < _list.Count; i++)
                {
                    s = s + " [" + BuyHeaderDocClass.Fields.HeaderID.ToString() + "] = ''" + _list[i]?.ToString() + "'' OR ";
                }
                // The preceding loop always leaves at least one ID in _list, so the string is
                // never empty here. Each pass appends " [HeaderID] = ''id'' OR ", and dropping the
                // last 5 characters removes the trailing " OR " plus one quote character.
                s = " WHERE " + s.Substring(0, s.Length - 5);
                // Replaces the whole data set, so only the documents from the latest selection are
                // shown and exported.
                _ds = BuyHeaderDocClass.GetBuyDocs(s, Guid.Empty);
                BuyHeaderDocClass.SetGrid(extendedGridEXView1, null, _ds, false, false, false);
            }
        }
        /// <summary>
        /// Works like the buy selection, but opens the sale-document picker and loads sale
        /// documents into _ds.
        /// </summary>
        private void btnSelectSaleDoc_Click(object sender, EventArgs e)
        {
            ShowSaleForm showSaleForm = new ShowSaleForm(false, true, true,Guid.Empty,true);
            showSaleForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            showSaleForm.ShowDialog();

            if (showSaleForm.SelectedIDs != null && showSaleForm.SelectedIDs.Count > 0)
            {
                for (int i = 0; i < showSaleForm.SelectedIDs.Count; i++)
                {
                    if (_list.IndexOf(showSaleForm.SelectedIDs[i]) == -1)
                    {
                        _list.Add(showSaleForm.SelectedIDs[i]);
                    }
                }
                string s = string.Empty;
                for (int i = 0; i < _list.Count; i++)
                {
                    // The column name here comes from BuyHeaderDocClass.Fields.HeaderID, and the
                    // loop includes every ID in _list, including those picked from other document
                    // kinds.
                    s = s + " [" + BuyHeaderDocClass.Fields.HeaderID.ToString() + "] = ''" + _list[i]?.ToString() + "'' OR ";
                }
                s = " WHERE " + s.Substring(0, s.Length - 5);
                _ds = SaleHeaderDocClass.GetSaleDocs(s, Guid.Empty);
                // Rebinds the grid to the sale set, replacing whatever buy or store-to-store
                // documents were shown before.
                SaleHeaderDocClass.SetGrid(extendedGridEXView1, null, _ds, false, false, false, false);
            }
        }
        /// <summary>
        /// Works like the other selection handlers, but picks from the store-to-store report and
        /// filters on StoreToStoreHeaderDoc.Fields.HeaderID.
        /// </summary>
        private void btnSelectStoreToStore_Click(object sender, EventArgs e)
        {
            StoreToStoreReportForm storeToStoreReportForm = new StoreToStoreReportForm(true);
            storeToStoreReportForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            storeToStoreReportForm.ShowDialog();

            if (storeToStoreReportForm.SelectedIDs != null && storeToStoreReportForm.SelectedIDs.Count > 0)
            {
                for (int i = 0; i < storeToStoreReportForm.SelectedIDs.Count; i++)
                {
                    if (_list.IndexOf(storeToStoreReportForm.SelectedIDs[i]) == -1)
                    {
                        _list.Add(storeToStoreReportForm.SelectedIDs[i]);
                    }
                }
                string s = string.Empty;
                for (int i = 0; i < _list.Count; i++)
                {
                    s = s + " [" + StoreToStoreHeaderDoc.Fields.HeaderID.ToString() + "] = ''" + _list[i]?.ToString() + "'' OR ";
                }
                s = " WHERE " + s.Substring(0, s.Length - 5);
                _ds = StoreToStoreHeaderDoc.GetDocs(s,false);
                StoreToStoreHeaderDoc.SetGrid(extendedGridEXView1, _ds,false);
            }
        }

        /// <summary>
        /// Shows a progress form first, and every exit path closes it: the no-data warning, the
        /// no-goods branch, the step before the save dialog, and the catch block.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                ValvoToUtilityClass.ShowProgressBarForm("لطفا صبر کنید...");
                // _ds starts as an empty DataSet, so before any successful selection Tables.Count
                // is 0 and the warning is shown.
                if (_ds != null && _ds.Tables.Count > 0)
                {
                    // Assumes the loaded set holds the header table at index 0 and the detail
                    // table at index 1. The later lookups use the names given here.
                    _ds.Tables[0].TableName = "Header";
                    _ds.Tables[1].TableName = "Detail";
                    _getLastBuyPrice = false;
                    // Only added when the source documents carry no price column. The flag then
                    // fills the column from the last buy price for every detail row with a Guid
                    // GoodID.
                    if (_ds.Tables[1].Columns["UnitPrice"] == null)
                    {
                        _ds.Tables[1].Columns.Add("UnitPrice");
                        _getLastBuyPrice = true;
                    }
                    // Collects the distinct goods found on the detail rows. Its count later
                    // decides whether a file is written.
                    GoodCollection goodCollection = new GoodCollection();
                    for (int i = 0; i < _ds.Tables[1].Rows.Count; i++)
                    {
                        // Rows whose GoodID is not a Guid, such as DBNull, get neither a good nor
                        // a price.
                        if (_ds.Tables[1].Rows[i]["GoodID"] is Guid)
                        {
                            Guid goodId = (Guid)_ds.Tables[1].Rows[i]["GoodID"];
                            // The collection keeps each good once, even when it appears on several
                            // detail rows, and skips Guid.Empty.
                            if (goodId != Guid.Empty && goodCollection.FindGood(goodId) == null)
                            {
                                Good good = Good.Load(goodId);
                                if (good != null)
                                {
                                    goodCollection.Add(good);
                                }
                            }
                            // Runs for every Guid GoodID row, including Guid.Empty. Of the three
                            // ref results, only unitPrice is kept. The supplier and total price
                            // are discarded.
                            if (_getLastBuyPrice)
                            {
                                Guid supplier=Guid.Empty;
                                long unitPrice = 0;
                                long totalPrice = 0;
                                CSClass.GetLastSupplierANDBuyUnitPrice(goodId,false,true,ref supplier,ref unitPrice,ref totalPrice);
                                _ds.Tables[1].Rows[i]["UnitPrice"] = unitPrice;
                            }

                        }
                    }

                    // Holds one row per list-and-good pair, so a good that belongs to two lists
                    // appears twice with different ListID values.
                    DataTable refrencePropsItemstable=new DataTable();
                    refrencePropsItemstable.Columns.Add("ListID",typeof(Guid));
                    refrencePropsItemstable.Columns.Add("ListName", typeof(string));
                    refrencePropsItemstable.Columns.Add("ItemID", typeof(Guid));
                    refrencePropsItemstable.Columns.Add("ItemName", typeof(string));

                    // Takes every good of every list, not only the goods on the selected
                    // documents.
                    foreach (Group list in BaseObjects.Lists.GetChilds())
                    {
                        foreach (Good good in list.Goods)
                        {
                            DataRow newRow=refrencePropsItemstable.NewRow();
                            newRow["ListID"] = list.GroupID;
                            newRow["ListName"] = list.GroupName;
                            newRow["ItemID"] = good.GoodID;
                            newRow["ItemName"] = good.GoodName;
                            refrencePropsItemstable.Rows.Add(newRow);
                        }
                    }
                    refrencePropsItemstable.TableName = "refrencePropsItems";
                    // DataTableCollection.Add throws on a duplicate table name, so the table from
                    // an earlier OK click is removed first.
                    if (_ds.Tables["refrencePropsItems"] != null)
                    {
                        _ds.Tables.Remove("refrencePropsItems");
                    }
                    _ds.Tables.Add(refrencePropsItemstable);
                    
                    // When no good could be loaded, no file is offered for saving.
                    if (goodCollection.Count > 0)
                    {
                        // The goods table replaces any "Goods" table left by an earlier OK click,
                        // for the same duplicate-name reason as the lists table.
                        DataTable goodsDt = goodCollection.GetSource(true,true);
                        goodsDt.TableName = "Goods";
                        if (_ds.Tables["Goods"] != null)
                        {
                            _ds.Tables.Remove("Goods");
                        }
                        _ds.Tables.Add(goodsDt);

                        // Columns.Add with only a name creates a string column, so UnitPrice and
                        // AVGBuy values are stored as text in the set and the file.
                        DataTable detailDt = _ds.Tables["Detail"];
                        if (detailDt.Columns["AVGBuy"] == null)
                        {
                            detailDt.Columns.Add("AVGBuy");
                        }
                        for (int i = 0; i < detailDt.Rows.Count; i++)
                        {
                            Guid goodId;
                            // A GoodID that does not parse leaves goodId as Guid.Empty, and the
                            // average is then looked up for that value.
                            Guid.TryParse(detailDt.Rows[i]["GoodID"].ToString(), out goodId);
                            // The average is computed as of the moment OK is pressed, for every
                            // detail row. This includes rows whose GoodID was skipped in the
                            // earlier loop.
                            detailDt.Rows[i]["AVGBuy"] = EnterGoodClass.GetAvrageBuyPriceOfGood(goodId, false, DateTime.Now);
                        }
                        // Closed before the save dialog opens so that the progress form does not
                        // sit over it.
                        ValvoToUtilityClass.CloseProgressBarForm();
                        System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
                        // If the user cancels the dialog, nothing is written and no message is
                        // shown, but the added tables stay in _ds.
                        if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            var path = fileDialog.FileName;
                            // The check is case-sensitive, so "goods.XML" is saved as
                            // "goods.XML.xml".
                            if (!path.EndsWith(".xml"))
                            {
                                path += ".xml";
                            }
                            // DataSet.WriteXml with only a path writes the data without an inline
                            // schema, so the file records no column types.
                            _ds.WriteXml(path);
                            MyMessageBox.Show("عملیات ساخت فایل انتقال با موفقیت انجام شد", "انتقال", MyMessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // No goods could be loaded, so the form closes the progress bar silently,
                        // without a file or a message.
                        ValvoToUtilityClass.CloseProgressBarForm();
                    }
                }
                else
                {
                    ValvoToUtilityClass.CloseProgressBarForm();
                    MyMessageBox.Show("فاکتوری جهت انتقال انتخاب نشده است", "هشدار", MyMessageBoxIcon.Warning);
                }

            }
            catch (Exception exception)
            {
                ValvoToUtilityClass.CloseProgressBarForm();
                // The exception is logged rather than rethrown, so the form stays open after a
                // failed export.
                LogExceptions.LogThis("TransferBuyDocExit", "btnOK", exception,true);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Runs after any close, whether through btnExit or the window frame. It disposes the
        /// tracked instance before the base handler runs.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_transferBuyDocsExitInstance != null)
            {
                _transferBuyDocsExitInstance.Dispose(true);
            }
            _transferBuyDocsExitInstance?.Dispose();
            // Clearing the field lets Constructor create a fresh form after this one closes.
            _transferBuyDocsExitInstance = null;
            base.OnClosed(e);
        }

        #endregion

      
    }
}
