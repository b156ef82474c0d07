/*
 * Keeps a list of goods, each paired with a count and a gift amount: the user picks a good, enters
 * both numbers and saves them through GoodGiftListClass, then the grid is reloaded. Constructor
 * hands out one shared instance, and OnClosed clears it. Edit puts the current grid row's good
 * back into the picker through the same handler used when a good is chosen, so the stored numbers
 * fill the boxes again. RefetchGrid is the only path that rebinds data, and it sets up the visible
 * columns the first time a layout is needed.
 */
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.UserControls.Global;
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using System.Data;

namespace ValvoTo.Forms.Engin
{
    public class GiftListForm : ValvoTo.Forms.Global.ForInheritForm
    {
        public GiftListForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Shared by Constructor and OnClosed; it holds the open form, or null when none is open.
        /// </summary>
        private static GiftListForm _giftListFormInstance;
        /// <summary>
        /// Creates the form when none exists, or brings the existing one forward with Activate.
        /// Either way the caller gets the same instance and is responsible for showing it.
        /// </summary>
        public static GiftListForm Constructor()
        {
            if (_giftListFormInstance == null)
            {
                _giftListFormInstance = new GiftListForm();
            }
            else
            {
                _giftListFormInstance.Activate();
            }
            return _giftListFormInstance;
        }

        private void GiftListForm_Load(object sender, EventArgs e)
        {
            RefetchGrid();
        }

        private void toolbarUserControl1_EditButtonClick(object obj, EventArgs e)
        {
            // The column check and the Guid type test make sure the cast below cannot fail on an
            // unbound grid or an empty cell.
            if (gridEX1.CurrentRow != null && gridEX1.MainGridEX.RootTable.Columns["GoodID"] != null && gridEX1.CurrentRow.Cells["GoodID"].Value is Guid)
            {
                Good good = Good.Load((Guid)gridEX1.CurrentRow.Cells["GoodID"].Value);
                if (good != null)
                {
                    goodTextBoxUserControl1.SelectedGood = good;
                    goodTextBoxUserControl1.Text = good.GoodName;
                    // Calling the selection handler directly loads the stored count and gift for
                    // this GoodID into the numeric boxes, ready to be changed and saved with Ok.
                    goodTextBoxUserControl1_GoodSelected(good);
                }
            }
            // The toolbar returns to ToolbarMode.None even when no valid row was selected.
            toolbarUserControl1.Mode = ToolbarMode.None;
        }

        private void toolbarUserControl1_DeleteButtonClick(object obj, EventArgs e)
        {
            if (gridEX1.CurrentRow != null && gridEX1.MainGridEX.RootTable.Columns["GoodID"] != null && gridEX1.CurrentRow.Cells["GoodID"].Value is Guid)
            {
                if (MyMessageBox.Show("از حذف این کالا اطمینان دارید؟", "حذف کالا از لیست", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The entry is deleted by the good's ID, then the grid is rebound so the row
                    // disappears.
                    GoodGiftListClass.Delete((Guid)gridEX1.CurrentRow.Cells["GoodID"].Value);
                    RefetchGrid();
                }
            }
            toolbarUserControl1.Mode = ToolbarMode.None;
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // When no good is selected, a warning is shown and nothing is saved.
            if (goodTextBoxUserControl1.SelectedGood != null)
            {
                MethodReturn methodReturn = GoodGiftListClass.Save(goodTextBoxUserControl1.SelectedGood.GoodID, nudCount.Value, nudGift.Value);
                if (methodReturn.WorkProperly)
                {
                    // On success the picker is cleared, both boxes go back to 1 and focus returns
                    // to the picker for the next entry. On failure the inputs are kept so the user
                    // can correct them.
                    goodTextBoxUserControl1.SelectedGood = null;
                    goodTextBoxUserControl1.Text = string.Empty;
                    nudCount.Value = nudGift.Value = 1;

                    RefetchGrid();
                    goodTextBoxUserControl1.Focus();
                }
                else
                {
                    MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
                }
            }
            else
            {
                MyMessageBox.Show("لطفا کالا را انتخاب نمایید", "هشدار", MyMessageBoxIcon.Warning);
            }
        }
        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }

        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            // The boxes are reset first, so a null selection leaves both at 1.
            nudCount.Value = nudGift.Value = 1;
            if (good != null)
            {
                // Both values start at 0, so a good with no stored values also ends up at 1 after
                // the clamps below.
                decimal count = 0;
                decimal giftCount = 0;
                GoodGiftListClass.GetCountAndList(good.GoodID, ref count, ref giftCount);
                // Values below 1 are raised to 1, the Minimum the designer gives both boxes. For
                // example, a stored count of 0 and gift of 0.5 show as 1 and 1.
                if (count < 1)
                {
                    count = 1;
                }
                if (giftCount < 1)
                {
                    giftCount = 1;
                }
                nudCount.Value = count;
                nudGift.Value = giftCount;

                nudCount.Focus();
            }
        }

        private void nudGift_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the gift box submits the entry the same way the Ok button does.
            if (e.KeyChar == ((Char)Keys.Enter))
            {
                btnOk.PerformClick();
            }
        }

        private void gridEX1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                // Only record rows open the editor. The dialog is shown modally and disposed after
                // it closes.
                if (gridEX1.CurrentRow != null && gridEX1.CurrentRow.RowType == RowType.Record && gridEX1.CurrentRow.Table.Columns["GoodID"] != null)
                {
                    UpdateGoodForm updateForm = new UpdateGoodForm(Good.Load((Guid)gridEX1.CurrentRow.Cells["GoodID"].Value), false);
                    updateForm.ShowDialog();
                    updateForm.Dispose();
                }
            }
            catch { }
        }
        private void RefetchGrid()
        {
            DataTable data = GoodGiftListClass.GetList();
            // The table is passed by ref, so after this call data may refer to the table the
            // helper produced.
            ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref data);
            gridEX1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;

            gridEX1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

            gridEX1.SetDataSource(data, true);
            // Columns are set up only when the grid has no layout yet and the root table exists.
            // All columns are hidden, then each known column that is present is captioned, shown
            // and placed at the next position. For example, if GroupName is missing, GoodName gets
            // position 0 and GoodGift position 3.
            if (!gridEX1.LayoutIsSet && gridEX1.MainGridEX.RootTable != null)
            {
                foreach (GridEXColumn item in gridEX1.MainGridEX.RootTable.Columns)
                {
                    item.Visible = false;
                }
                int positionCounter = 0;
                if (gridEX1.MainGridEX.RootTable.Columns["GroupName"] != null)
                {
                    gridEX1.MainGridEX.RootTable.Columns["GroupName"].Caption = "گروه کالا";
                    gridEX1.MainGridEX.RootTable.Columns["GroupName"].Position = positionCounter;
                    gridEX1.MainGridEX.RootTable.Columns["GroupName"].Visible = true;
                    positionCounter++;
                }
                if (gridEX1.MainGridEX.RootTable.Columns["GoodName"] != null)
                {
                    gridEX1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                    gridEX1.MainGridEX.RootTable.Columns["GoodName"].Position = positionCounter;
                    gridEX1.MainGridEX.RootTable.Columns["GoodName"].Visible = true;
                    positionCounter++;
                }
                if (gridEX1.MainGridEX.RootTable.Columns["GoodCode"] != null)
                {
                    gridEX1.MainGridEX.RootTable.Columns["GoodCode"].Caption = "کد کالا";
                    gridEX1.MainGridEX.RootTable.Columns["GoodCode"].Position = positionCounter;
                    gridEX1.MainGridEX.RootTable.Columns["GoodCode"].Visible = true;
                    positionCounter++;
                }
                // The count and gift column names come from the names of GoodGiftListClass.Fields
                // members.
                if (gridEX1.MainGridEX.RootTable.Columns[GoodGiftListClass.Fields.GoodCount.ToString()] != null)
                {
                    gridEX1.MainGridEX.RootTable.Columns[GoodGiftListClass.Fields.GoodCount.ToString()].Caption = "تعداد";
                    gridEX1.MainGridEX.RootTable.Columns[GoodGiftListClass.Fields.GoodCount.ToString()].Position = positionCounter;
                    gridEX1.MainGridEX.RootTable.Columns[GoodGiftListClass.Fields.GoodCount.ToString()].Visible = true;
                    positionCounter++;
                }
                if (gridEX1.MainGridEX.RootTable.Columns[GoodGiftListClass.Fields.GoodGift.ToString()] != null)
                {
                    gridEX1.MainGridEX.RootTable.Columns[GoodGiftListClass.Fields.GoodGift.ToString()].Caption = "هدیه";
                    gridEX1.MainGridEX.RootTable.Columns[GoodGiftListClass.Fields.GoodGift.ToString()].Position = positionCounter;
                    gridEX1.MainGridEX.RootTable.Columns[GoodGiftListClass.Fields.GoodGift.ToString()].Visible = true;
                    positionCounter++;
                }
            }

        }
        /// <summary>
        /// Disposing the instance and clearing the static field makes the next Constructor call
        /// build a fresh form instead of returning a disposed one.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_giftListFormInstance != null)
            {
                _giftListFormInstance.Dispose(true);
            }

            _giftListFormInstance = null;
            base.OnClosed(e);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when one was created, then lets the base form release
        /// the rest.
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
        /// Builds the controls and wires their events: toolbar Edit, Delete and Exit, the Ok click,
        /// Enter in the gift box, grid double-click, good selection and form Load. Both numeric
        /// boxes allow one decimal place and have a minimum of 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GiftListForm));
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.toolbarUserControl1 = new ValvoTo.UserControls.Global.ToolbarUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.nudGift = new ValvoTo.UserControls.Global.MyNumericUpDownUserControl();
            this.nudCount = new ValvoTo.UserControls.Global.MyNumericUpDownUserControl();
            this.gridEX1 = new ExtendedGridEX.ExtendedGridEXView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
            this.SuspendLayout();
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.Count = new decimal(new int[] { 1, 0, 0, 0 });
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(20, 6);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(743, 60);
            this.goodTextBoxUserControl1.TabIndex = 0;
            this.goodTextBoxUserControl1.GoodSelected += new ValvoTo.UserControls.Global.GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(329, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(361, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "هر                                عدد                                عدد رایگان";
            // 
            // toolbarUserControl1
            // 
            this.toolbarUserControl1.AllowExit = false;
            this.toolbarUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbarUserControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbarUserControl1.BackgroundImage")));
            this.toolbarUserControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbarUserControl1.CancelButtonEnabled = false;
            this.toolbarUserControl1.CancelButtonVisible = false;
            this.toolbarUserControl1.DeleteButtonEnabled = true;
            this.toolbarUserControl1.DeleteButtonVisible = true;
            this.toolbarUserControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbarUserControl1.EditButtonEnabled = true;
            this.toolbarUserControl1.EditButtonVisible = true;
            this.toolbarUserControl1.ExitButtonVisible = true;
            this.toolbarUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbarUserControl1.FullScreenButtonVisible = true;
            this.toolbarUserControl1.HelpButtonVisible = false;
            this.toolbarUserControl1.Location = new System.Drawing.Point(0, 0);
            this.toolbarUserControl1.Mode = ToolbarMode.None;
            this.toolbarUserControl1.Name = "toolbarUserControl1";
            this.toolbarUserControl1.NewButtonEnabled = true;
            this.toolbarUserControl1.NewButtonVisible = false;
            this.toolbarUserControl1.PrintButtonVisible = false;
            this.toolbarUserControl1.PrintToolTipText = "چاپ";
            this.toolbarUserControl1.RaiseLoadEvent = true;
            this.toolbarUserControl1.RefreshButtonEnabled = true;
            this.toolbarUserControl1.RefreshButtonVisible = false;
            this.toolbarUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbarUserControl1.SaveAndPrintButtonEnabled = true;
            this.toolbarUserControl1.SaveAndPrintButtonVisible = false;
            this.toolbarUserControl1.SaveButtonEnabled = true;
            this.toolbarUserControl1.SaveButtonVisible = false;
            this.toolbarUserControl1.SearchButtonVisible = false;
            this.toolbarUserControl1.SettingsButtonVisible = false;
            this.toolbarUserControl1.ShortCutButtonVisible = true;
            this.toolbarUserControl1.ShowPanelButtonVisible = false;
            this.toolbarUserControl1.Size = new System.Drawing.Size(775, 37);
            this.toolbarUserControl1.TabIndex = 256;
            this.toolbarUserControl1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbarUserControl1_EditButtonClick);
            this.toolbarUserControl1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbarUserControl1_DeleteButtonClick);
            this.toolbarUserControl1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbarUserControl1_ExitButtonClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.nudGift);
            this.panel1.Controls.Add(this.nudCount);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.goodTextBoxUserControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(775, 114);
            this.panel1.TabIndex = 257;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(217, 73);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // nudGift
            // 
            this.nudGift.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudGift.DecimalPlaces = 1;
            this.nudGift.Location = new System.Drawing.Point(400, 81);
            this.nudGift.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.nudGift.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudGift.Name = "nudGift";
            this.nudGift.Size = new System.Drawing.Size(114, 21);
            this.nudGift.TabIndex = 2;
            this.nudGift.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudGift.ThousandsSeparator = true;
            this.nudGift.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudGift.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudGift_KeyPress);
            // 
            // nudCount
            // 
            this.nudCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudCount.DecimalPlaces = 1;
            this.nudCount.Location = new System.Drawing.Point(549, 81);
            this.nudCount.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.nudCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudCount.Name = "nudCount";
            this.nudCount.Size = new System.Drawing.Size(114, 21);
            this.nudCount.TabIndex = 1;
            this.nudCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudCount.ThousandsSeparator = true;
            this.nudCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // gridEX1
            // 
            this.gridEX1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.BackColor = System.Drawing.SystemColors.Window;
            this.gridEX1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.gridEX1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.gridEX1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.gridEX1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.gridEX1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.gridEX1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.gridEX1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.gridEX1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.gridEX1.ConvertDateTimeInShow = true;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.FilterEditorVisible = false;
            this.gridEX1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.gridEX1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEX1.GroupByBoxVisible = true;
            this.gridEX1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            this.gridEX1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.Location = new System.Drawing.Point(0, 151);
            this.gridEX1.Name = "extendedGridEXView1";
            this.gridEX1.PageFooterCenterText = "";
            this.gridEX1.PageHeaderCenterText = "";
            this.gridEX1.PageHeaderLeftText = "";
            this.gridEX1.PageHeaderRightText = "";
            this.gridEX1.PrintCount = ((short)(1));
            this.gridEX1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.gridEX1.PrintPageNumber = true;
            this.gridEX1.SetLayoutAuto = true;
            this.gridEX1.ShowBuiltInRowNumberChildColumn = true;
            this.gridEX1.ShowBuiltInRowNumberColumn = true;
            this.gridEX1.ShowCommandBar = true;
            this.gridEX1.ShowTimeInDateTimeColumns = false;
            this.gridEX1.Size = new System.Drawing.Size(775, 304);
            this.gridEX1.TabIndex = 0;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.RowDoubleClick += new ExtendedGridEX.RowDoubleClickEventHandler(this.gridEX1_RowDoubleClick);
            // 
            // GiftListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 455);
            this.Controls.Add(this.gridEX1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbarUserControl1);
            this.KeyPreview = true;
            this.Name = "GiftListForm";
            this.Text = "لیست هدیه";
            this.Load += new System.EventHandler(this.GiftListForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Assigned in InitializeComponent. The picker raises GoodSelected, which fills nudCount
        /// and nudGift.
        /// </summary>
        private ValvoTo.UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Global.ToolbarUserControl toolbarUserControl1;
        private System.Windows.Forms.Panel panel1;
        private ValvoTo.UserControls.Global.MyNumericUpDownUserControl nudGift;
        private ValvoTo.UserControls.Global.MyNumericUpDownUserControl nudCount;
        private ExtendedGridEX.ExtendedGridEXView gridEX1;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
    }
}
