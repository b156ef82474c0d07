/*
 * Builds a list of goods in SelectedGoodsTable by letting the user pick them from a group tree,
 * from a grid of the chosen group's goods, or from a search box. In SelectGroupGood mode the table
 * is simply left for the caller to read after the dialog returns OK. In the other two modes,
 * loading fills the table from the current new-items or special-offer list through Advertises, and
 * OK sends the table's EShopID values back. Every addition goes through AddGood, which keeps IDs
 * unique, and RefreshGrid rebinds the selected-goods grid after each change. The Load handler
 * creates the table, so no add can happen before it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using EShopApp.Services;
using Janus.Data;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;

// ReSharper disable RedundantStringFormatCall

namespace ValvoTo.Forms.EShop
{
    public class SelectGroupGoods : Global.ForInheritForm
    {
        /// <summary>
        /// Built from the forKiosk flag; read and written only in the SelectNewItems and
        /// SelectSpecialOffers modes.
        /// </summary>
        private readonly Advertises _advertises;
        /// <summary>
        /// Fixed at construction; decides whether Load fetches an advertise list, whether AddGood
        /// rejects a zero e-shop id, and whether OK saves.
        /// </summary>
        private readonly FormType _formType;
        public enum FormType { SelectGroupGood, SelectNewItems, SelectSpecialOffers }

        /// <summary>
        /// Recreated on every Load with the columns ID, EShopID, GroupName, Code and Name, so
        /// anything assigned before Load is replaced.
        /// </summary>
        public DataTable SelectedGoodsTable { get; set; }
        
        public SelectGroupGoods(bool forKiosk, FormType formType)
        {
            InitializeComponent();
            _formType = formType;
            _advertises = new Advertises(forKiosk);
            // Lets several rows be highlighted in the selected-goods grid; the remove button still
            // works from the current row.
            gridEXSelectedGoods.MainGridEX.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            // Attached here rather than in InitializeComponent; choosing a node in the tree
            // refills the all-goods grid.
            showGoodGroupsUserControl1.MainTreeView.AfterSelect += showGoodGroupsUserControl1_AfterSelect;
        }

        private async void SelectGroupGoods_LoadAsync(object sender, EventArgs e)
        {
            showGoodGroupsUserControl1.DataSource = BaseObjects.GoodsGroup;
            //-------------------------
            SelectedGoodsTable = new DataTable();
            SelectedGoodsTable.Columns.Add("ID", typeof(Guid));
            SelectedGoodsTable.Columns.Add("EShopID", typeof(long));
            SelectedGoodsTable.Columns.Add("GroupName", typeof(string));
            SelectedGoodsTable.Columns.Add("Code", typeof(string));
            SelectedGoodsTable.Columns.Add("Name", typeof(string));

            // In SelectGroupGood mode the table starts empty and the grid is not bound until the
            // first good is added.
            if (_formType != FormType.SelectGroupGood)
            {
                List<AdvertisesModel> advertisesModels = null;
                if (_formType == FormType.SelectNewItems)
                {
                    advertisesModels = await _advertises.GetNewItemsAsync();
                }
                if (_formType == FormType.SelectSpecialOffers)
                {
                    advertisesModels = await _advertises.GetSpecialOfferAsync();
                }

                if (advertisesModels != null)
                {
                    foreach (var advertises in advertisesModels)
                    {
                        // Each advertise id is looked up as a good; ids for which Good.Load gives
                        // no Good are skipped without any message.
                        if (Good.Load(advertises.AdvertiseId) is Good good)
                        {
                            DataRow drNew = SelectedGoodsTable.NewRow();
                            drNew["ID"] = good.GoodID;
                            // EShopID holds the advertise id itself, so pressing OK without
                            // changes sends back the same ids that were loaded.
                            drNew["EShopID"] = advertises.AdvertiseId;
                            drNew["GroupName"] = good.Group.GroupName;
                            drNew["Code"] = good.GoodCode;
                            drNew["Name"] = good.GoodName;
                            SelectedGoodsTable.Rows.Add(drNew);
                        }
                    }
                }
                // Runs even when no list came back, binding an empty table so the columns still
                // get laid out.
                RefreshGrid();
            }
        }

        /// <summary>
        /// Search-box path: the group name comes from the good's own GroupID, not from the tree
        /// selection used by Add.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            string groupName = Group.GetGroupName(good.GroupID);
            AddGood(good.GoodID, good.EshopID, groupName, good.GoodCode, good.GoodName);
        }
        private void showGoodGroupsUserControl1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Does nothing while no group is selected, so the all-goods grid keeps its previous
            // contents.
            if (showGoodGroupsUserControl1.SelectedGroups != null && showGoodGroupsUserControl1.SelectedGroups.Count > 0)
            {
                // Reloads the goods of the selected groups before binding, so the grid reflects
                // their current goods.
                showGoodGroupsUserControl1.SelectedGroups.RefreshGoods();
                //-------------------------
                gridEXAllGoods.DataSource = showGoodGroupsUserControl1.SelectedGroups.Goods;
                // RetrieveStructure rebuilds the columns from the new data source, which is why
                // every column is hidden and then only code and name are shown again.
                gridEXAllGoods.RetrieveStructure();

                if (gridEXAllGoods.RootTable != null)
                {
                    foreach (GridEXColumn column in gridEXAllGoods.RootTable.Columns)
                    {
                        column.Visible = false;
                    }
                    //---
                    if (gridEXAllGoods.RootTable.Columns[Good.Fields.GoodCode.ToString()] != null)
                    {
                        gridEXAllGoods.RootTable.Columns[Good.Fields.GoodCode.ToString()].Caption = "بارکد";
                        gridEXAllGoods.RootTable.Columns[Good.Fields.GoodCode.ToString()].Visible = true;
                        gridEXAllGoods.RootTable.Columns[Good.Fields.GoodCode.ToString()].Position = 0;
                        gridEXAllGoods.RootTable.Columns[Good.Fields.GoodCode.ToString()].Width = 50;
                    }
                    //---
                    if (gridEXAllGoods.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
                    {
                        gridEXAllGoods.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption = "نام";
                        gridEXAllGoods.RootTable.Columns[Good.Fields.GoodName.ToString()].Visible = true;
                        gridEXAllGoods.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = 1;
                        gridEXAllGoods.RootTable.Columns[Good.Fields.GoodName.ToString()].Width = 900;
                    }
                    gridEXSelectedGoods.MainGridEX.ColumnAutoResize = true;
                }
            }
        }

        /// <summary>
        /// Walks every row from GetRows and passes only rows whose GoodID cell holds a Guid; goods
        /// already in the table are ignored by AddGood.
        /// </summary>
        private void btnAddAllGoods_Click(object sender, EventArgs e)
        {
            foreach (GridEXRow gridExRow in gridEXAllGoods.GetRows())
            {
                if (gridExRow.Cells[Good.Fields.GoodID.ToString()] != null)
                {
                    if (gridExRow.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
                    {
                        Add(gridExRow);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the grid's current row, with the same Guid check as adding all.
        /// </summary>
        private void btnAddGood_Click(object sender, EventArgs e)
        {
            if (gridEXAllGoods.CurrentRow != null)
            {
                if (gridEXAllGoods.CurrentRow.Cells[Good.Fields.GoodID.ToString()] != null)
                {
                    if (gridEXAllGoods.CurrentRow.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
                    {
                     
                        Add(gridEXAllGoods.CurrentRow);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes at most one row, the one whose ID matches the current row of the selected-goods
        /// grid, then rebinds the grid.
        /// </summary>
        private void btnRemoveGood_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridEXSelectedGoods.MainGridEX.CurrentRow != null)
                {
                    if (gridEXSelectedGoods.MainGridEX.CurrentRow.Cells["ID"] != null)
                    {
                        if (gridEXSelectedGoods.MainGridEX.CurrentRow.Cells["ID"].Value is Guid)
                        {
                            Guid goodId = (Guid)gridEXSelectedGoods.MainGridEX.CurrentRow.Cells["ID"].Value;

                            // Filters by comparing the ID column with the GUID's text; AddGood
                            // keeps IDs unique, so at most one row matches.
                            DataRow[] drs = SelectedGoodsTable.Select("ID = '" + goodId.ToString() + "'");
                            if (drs.Length > 0)
                            {
                                SelectedGoodsTable.Rows.Remove(drs[0]);
                            }
                            RefreshGrid();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Double-clicking a row takes the same path as pressing the add button.
        /// </summary>
        private void gridEXAllGoods_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            btnAddGood.PerformClick();
        }

        /// <summary>
        /// In the advertise modes, collects the EShopID of every table row in table order and saves
        /// it through the matching Advertises call; the confirmation appears only when that call
        /// returns true.
        /// </summary>
        private async void btnOk_ClickAsync(object sender, EventArgs e)
        {
            if (_formType != FormType.SelectGroupGood)
            {
                List<long> IDs = new List<long>();
                for (int i = 0; i < SelectedGoodsTable.Rows.Count; i++)
                {
                    // EShopID is stored as long, so its text always parses back; an empty table
                    // produces an empty list, which is still sent.
                    IDs.Add(long.Parse(SelectedGoodsTable.Rows[i]["EShopID"].ToString()));
                }

                if (_formType == FormType.SelectNewItems)
                {
                    if (await _advertises.SetNewItemsAsync(IDs))
                    {
                        MyMessageBox.Show("تغییرات ذخیره شد", "تازه ها", MyMessageBoxIcon.Information);
                    }
                }
                if (_formType == FormType.SelectSpecialOffers)
                {
                    if (await _advertises.SetSpecialOfferAsync(IDs))
                    {
                        MyMessageBox.Show("تغییرات ذخیره شد", "پیشنهاد ویژه", MyMessageBoxIcon.Information);
                    }
                }
            }

            // Set whether or not the save succeeded; for a dialog shown modally this closes it.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes with Cancel; SelectedGoodsTable keeps whatever rows it held.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Reads the good's id, code, name and e-shop id from the given row, and takes the group
        /// name from the first selected group in the tree, or an empty string when none is
        /// selected.
        /// </summary>
        private void Add(GridEXRow gridExRow)
        {
            if (gridEXAllGoods.CurrentRow != null)
            {
                if (gridEXAllGoods.CurrentRow.Cells[Good.Fields.GoodID.ToString()] != null)
                {
                    if (gridEXAllGoods.CurrentRow.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
                    {
                        Guid goodId = (Guid)gridExRow.Cells[Good.Fields.GoodID.ToString()].Value;
                        //---
                        string groupName = string.Empty;
                        if (showGoodGroupsUserControl1.SelectedGroups != null && showGoodGroupsUserControl1.SelectedGroups.Count > 0)
                        {
                            groupName = showGoodGroupsUserControl1.SelectedGroups[0].GroupName;
                        }
                        //---
                        string code = gridExRow.Cells[Good.Fields.GoodCode.ToString()].Value.ToString();
                        string name = gridExRow.Cells[Good.Fields.GoodName.ToString()].Value.ToString();
                        //---
                        long eshopId = long.Parse(gridExRow.Cells[Good.Fields.EshopID.ToString()].Value.ToString());

                        AddGood(goodId, eshopId, groupName, code, name);
                    }
                }
            }
        }

        /// <summary>
        /// Single insertion point for all three add paths, so the uniqueness and e-shop checks
        /// apply to the search box, the add button and add-all alike.
        /// </summary>
        private void AddGood(Guid id, long eshopID, string groupName, string code, string name)
        {
            if (_formType != FormType.SelectGroupGood)
            {
                // In the advertise modes a zero e-shop id shows an alert naming the good and
                // returns without adding it.
                if (eshopID == 0)
                {
                    MyMessageBox.Show("این کالا (" + name + ") جزء کالاهای انتخاب شده نمیباشد", "انتخاب کالا", MyMessageBoxIcon.Alert);
                    return;
                }
            }

            // Duplicate check by ID: for example, pressing add-all twice on the same group adds
            // nothing the second time.
            DataRow[] drs = SelectedGoodsTable.Select("ID = '" + id.ToString() + "'");
            if (drs.Length == 0)
            {
                DataRow drNew = SelectedGoodsTable.NewRow();
                drNew["ID"] = id;
                drNew["EShopID"] = eshopID;
                drNew["GroupName"] = groupName;
                drNew["Code"] = code;
                drNew["Name"] = name;
                SelectedGoodsTable.Rows.Add(drNew);
                // Rebinds only when a row was actually added.
                RefreshGrid();
            }
        }

        /// <summary>
        /// Copies the global date-time and printer settings onto the selected-goods grid, rebinds
        /// it to SelectedGoodsTable, then sets up the columns.
        /// </summary>
        private void RefreshGrid()
        {
            gridEXSelectedGoods.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            gridEXSelectedGoods.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            gridEXSelectedGoods.SetDataSource(SelectedGoodsTable, true);

            // The column setup runs only while LayoutIsSet is false; otherwise the grid's existing
            // column layout is left unchanged.
            if (!gridEXSelectedGoods.LayoutIsSet)
            {
                if (gridEXSelectedGoods.MainGridEX.RootTable != null)
                {
                    // Hides every column first so ID and EShopID stay out of view; only group,
                    // code and name are shown again, in that order.
                    foreach (GridEXColumn column in gridEXSelectedGoods.MainGridEX.RootTable.Columns)
                    {
                        column.Visible = false;
                    }

                    //---
                    if (gridEXSelectedGoods.MainGridEX.RootTable.Columns["GroupName"] != null)
                    {
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["GroupName"].Caption = "گروه";
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["GroupName"].Visible = true;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["GroupName"].Position = 0;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["GroupName"].Width = 200;
                    }
                    //---
                    if (gridEXSelectedGoods.MainGridEX.RootTable.Columns["Code"] != null)
                    {
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["Code"].Caption = "کد کالا";
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["Code"].Visible = true;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["Code"].Position = 1;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["Code"].Width = 500;
                    }
                    //---
                    if (gridEXSelectedGoods.MainGridEX.RootTable.Columns["Name"] != null)
                    {
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["Name"].Caption = "نام کالا";
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["Name"].Visible = true;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["Name"].Position = 2;
                        gridEXSelectedGoods.MainGridEX.RootTable.Columns["Name"].Width = 500;
                    }
                    //---
                    gridEXSelectedGoods.MainGridEX.ColumnAutoResize = true;
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's components container, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the group tree docked right beside a splitter, the search box on top,
        /// and a three-column table holding the all-goods grid, the add/remove buttons and the
        /// selected-goods grid; it also wires the button, double-click, search and Load events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectGroupGoods));
            this.showGoodGroupsUserControl1 = new ValvoTo.UserControls.Engin.GoodGroupsUserControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridEXAllGoods = new Janus.Windows.GridEX.GridEX();
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gridEXSelectedGoods = new ExtendedGridEX.GridEXView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnRemoveGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnAddGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnAddAllGoods = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXAllGoods)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // showGoodGroupsUserControl1
            // 
            this.showGoodGroupsUserControl1.AllowDragItems = true;
            this.showGoodGroupsUserControl1.AllowDrop = true;
            this.showGoodGroupsUserControl1.AllowSelectLeve = true;
            this.showGoodGroupsUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.showGoodGroupsUserControl1.DataSource = null;
            this.showGoodGroupsUserControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.showGoodGroupsUserControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.showGoodGroupsUserControl1.Location = new System.Drawing.Point(702, 0);
            this.showGoodGroupsUserControl1.Name = "showGoodGroupsUserControl1";
            this.showGoodGroupsUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.showGoodGroupsUserControl1.SelectChildsAfterChecked = true;
            this.showGoodGroupsUserControl1.SelectedGroup = null;
            this.showGoodGroupsUserControl1.SelectedGroups = null;
            this.showGoodGroupsUserControl1.SelectedNode = null;
            this.showGoodGroupsUserControl1.ShowAllGroups = false;
            this.showGoodGroupsUserControl1.ShowClasses = false;
            this.showGoodGroupsUserControl1.ShowExcelButton = false;
            this.showGoodGroupsUserControl1.Size = new System.Drawing.Size(253, 470);
            this.showGoodGroupsUserControl1.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Yellow;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(698, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 470);
            this.splitter1.TabIndex = 233;
            this.splitter1.TabStop = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Blue;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(293, 25);
            this.label2.TabIndex = 4;
            this.label2.Text = "کالاهای انتخاب شده";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Blue;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(293, 25);
            this.label1.TabIndex = 4;
            this.label1.Text = "کالاهای گروه ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gridEXAllGoods
            // 
            this.gridEXAllGoods.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXAllGoods.AlternatingColors = true;
            this.gridEXAllGoods.ColumnAutoResize = true;
            this.gridEXAllGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXAllGoods.FocusCellFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(196)))), ((int)(((byte)(232)))));
            this.gridEXAllGoods.GroupByBoxVisible = false;
            this.gridEXAllGoods.Location = new System.Drawing.Point(0, 25);
            this.gridEXAllGoods.Name = "gridEXAllGoods";
            this.gridEXAllGoods.Size = new System.Drawing.Size(293, 306);
            this.gridEXAllGoods.TabIndex = 0;
            this.gridEXAllGoods.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEXAllGoods.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridEXAllGoods_RowDoubleClick);
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.Count = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(12, 12);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.Price = ((long)(0));
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(665, 60);
            this.goodTextBoxUserControl1.TabIndex = 239;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 89);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(698, 337);
            this.tableLayoutPanel1.TabIndex = 237;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.panel2.Controls.Add(this.gridEXAllGoods);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(402, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(293, 331);
            this.panel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gridEXSelectedGoods);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(293, 331);
            this.panel3.TabIndex = 1;
            // 
            // gridEXSelectedGoods
            // 
            this.gridEXSelectedGoods.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXSelectedGoods.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXSelectedGoods.BackColor = System.Drawing.SystemColors.Window;
            this.gridEXSelectedGoods.ConvertDateTimeInShow = false;
            this.gridEXSelectedGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXSelectedGoods.FilterEditorVisible = false;
            this.gridEXSelectedGoods.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.gridEXSelectedGoods.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEXSelectedGoods.GroupByBoxVisible = true;
            this.gridEXSelectedGoods.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            this.gridEXSelectedGoods.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEXSelectedGoods.keyinfo = null;
            this.gridEXSelectedGoods.KeyLayoutGridex = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.gridEXSelectedGoods.LayoutIsSet = false;
            this.gridEXSelectedGoods.Location = new System.Drawing.Point(0, 25);
            this.gridEXSelectedGoods.Name = "gridEXSelectedGoods";
            this.gridEXSelectedGoods.PageFooterCenterText = "";
            this.gridEXSelectedGoods.PageHeaderCenterText = "";
            this.gridEXSelectedGoods.PageHeaderLeftText = "";
            this.gridEXSelectedGoods.PageHeaderRightText = "";
            this.gridEXSelectedGoods.PrintCount = ((short)(1));
            this.gridEXSelectedGoods.PrintDateTime = false;
            this.gridEXSelectedGoods.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("gridEXSelectedGoods.PrinterSetting")));
            this.gridEXSelectedGoods.PrintLogoLocation = new System.Drawing.Point(10, 10);
            this.gridEXSelectedGoods.PrintLogoPic = null;
            this.gridEXSelectedGoods.PrintLogoPicSize = new System.Drawing.Size(40, 40);
            this.gridEXSelectedGoods.PrintPageNumber = true;
            this.gridEXSelectedGoods.SetLayoutAuto = true;
            this.gridEXSelectedGoods.ShowBuiltInRowNumberChildColumn = true;
            this.gridEXSelectedGoods.ShowBuiltInRowNumberColumn = true;
            this.gridEXSelectedGoods.ShowTimeInDateTimeColumns = false;
            this.gridEXSelectedGoods.Size = new System.Drawing.Size(293, 306);
            this.gridEXSelectedGoods.TabIndex = 0;
            this.gridEXSelectedGoods.TagForm = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.gridEXSelectedGoods.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.panel4.Controls.Add(this.btnRemoveGood);
            this.panel4.Controls.Add(this.btnAddGood);
            this.panel4.Controls.Add(this.btnAddAllGoods);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(302, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(94, 331);
            this.panel4.TabIndex = 0;
            // 
            // btnRemoveGood
            // 
            this.btnRemoveGood.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRemoveGood.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnRemoveGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnRemoveGood.ImageSize = new System.Drawing.Size(26, 26);
            this.btnRemoveGood.Location = new System.Drawing.Point(7, 203);
            this.btnRemoveGood.Name = "btnRemoveGood";
            this.btnRemoveGood.Size = new System.Drawing.Size(80, 41);
            this.btnRemoveGood.TabIndex = 2;
            this.btnRemoveGood.ToolTipText = "حذف کالای انتخاب شده";
            this.btnRemoveGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnRemoveGood.Click += new System.EventHandler(this.btnRemoveGood_Click);
            // 
            // btnAddGood
            // 
            this.btnAddGood.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAddGood.Image = global::ValvoTo.Properties.Resources.PreviouseSmall;
            this.btnAddGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnAddGood.ImageSize = new System.Drawing.Size(50, 32);
            this.btnAddGood.Location = new System.Drawing.Point(7, 156);
            this.btnAddGood.Name = "btnAddGood";
            this.btnAddGood.Size = new System.Drawing.Size(80, 41);
            this.btnAddGood.TabIndex = 1;
            this.btnAddGood.ToolTipText = "اضافه کردن کالای انتخال شده";
            this.btnAddGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnAddGood.Click += new System.EventHandler(this.btnAddGood_Click);
            // 
            // btnAddAllGoods
            // 
            this.btnAddAllGoods.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAddAllGoods.Image = global::ValvoTo.Properties.Resources.AddRange;
            this.btnAddAllGoods.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnAddAllGoods.ImageSize = new System.Drawing.Size(40, 24);
            this.btnAddAllGoods.Location = new System.Drawing.Point(7, 109);
            this.btnAddAllGoods.Name = "btnAddAllGoods";
            this.btnAddAllGoods.Size = new System.Drawing.Size(80, 41);
            this.btnAddAllGoods.TabIndex = 0;
            this.btnAddAllGoods.ToolTipText = "اضافه کردن همه کالاها";
            this.btnAddAllGoods.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnAddAllGoods.Click += new System.EventHandler(this.btnAddAllGoods_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Exit;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(12, 432);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 241;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(113, 432);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 240;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnOk.Click += new System.EventHandler(this.btnOk_ClickAsync);
            // 
            // SelectGroupGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(955, 470);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.goodTextBoxUserControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.showGoodGroupsUserControl1);
            this.KeyPreview = true;
            this.Name = "SelectGroupGoods";
            this.Text = "انتخاب گروهی کالا";
            this.Load += new System.EventHandler(this.SelectGroupGoods_LoadAsync);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXAllGoods)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls created in InitializeComponent; the tree, both grids and the search box are the
        /// ones the handlers above read.
        /// </summary>
        private ValvoTo.UserControls.Engin.GoodGroupsUserControl showGoodGroupsUserControl1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.GridEX.GridEX gridEXAllGoods;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnAddAllGoods;
        private System.Windows.Forms.Panel panel4;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnRemoveGood;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnAddGood;
        private ExtendedGridEX.GridEXView gridEXSelectedGoods;
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
    }
}
