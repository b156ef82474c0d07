/*
 * Filters serial-number records of goods and shows them in a grid, with links that open the
 * related sale or sale-return document. Four checkboxes each enable one filter input, and the Show
 * button builds a SQL WHERE fragment from the checked inputs that have values. It passes that
 * fragment to GoodSerialClass.GoodSerialReport, binds the returned table, and then hides every
 * column except a fixed list, which it captions and orders. Clicking a link cell reads a hidden
 * header ID from the current row and opens MoeinShowRelationDocsForm modally for that document.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Moein;

namespace ValvoTo.Forms.Engin
{
    public class GoodSerialReportForm : ForInheritForm
    {
        private System.ComponentModel.IContainer components;
        private UserControls.Global.ListTextBoxUserControl txtSupplier;
        private System.Windows.Forms.Label label100;
        private UserControls.Global.GoodTextBoxUserControl goodTextBoxUserControl1;
        private UserControls.Engin.MyTextBoxUserControl txtGuarantee;
        /// <summary>
        /// Report grid; btnShow_Click rebinds and relays out its columns on each click, and
        /// MainGridEX_LinkClicked reads the current row's cells.
        /// </summary>
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;
        private UserControls.Engin.MyTextBoxUserControl txtGoodSerial;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private UserControls.Engin.MyCheckedBoxUserControl chkGood;
        private UserControls.Engin.MyCheckedBoxUserControl chkSupplier;
        private UserControls.Engin.MyCheckedBoxUserControl chkGoodSerial;
        private UserControls.Engin.MyCheckedBoxUserControl chkGuaranteeSerial;
        private Janus.Windows.EditControls.UIButton btnShow;

        public GoodSerialReportForm()
        {
            InitializeComponent();
            // The subscription has to come after InitializeComponent, because the grid is created
            // there.
            extendedGridEXView1.MainGridEX.LinkClicked += MainGridEX_LinkClicked;


        }

        /// <summary>
        /// The four CheckedChanged handlers only enable or disable an input. btnShow_Click checks
        /// the checkbox again itself, so a disabled input that still holds a value is ignored.
        /// </summary>
        private void chkGood_CheckedChanged(object sender, EventArgs e)
        {
            goodTextBoxUserControl1.Enabled = chkGood.Checked;
        }

        private void chkSupplier_CheckedChanged(object sender, EventArgs e)
        {
            txtSupplier.Enabled = chkSupplier.Checked;
        }

        private void chkGoodSerial_CheckedChanged(object sender, EventArgs e)
        {
            txtGoodSerial.Enabled = chkGoodSerial.Checked;
        }

        private void chkGuaranteeSerial_CheckedChanged(object sender, EventArgs e)
        {
            txtGuarantee.Enabled = chkGuaranteeSerial.Checked;
        }

        /// <summary>
        /// Each checked filter with a value appends "column = 'value' AND ", so all active filters
        /// are combined with AND.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            string where = string.Empty;

            // The good filter also needs a selected good, and the supplier filter needs a
            // non-empty Guid. A checked box with no value adds nothing.
            if (chkGood.Checked && goodTextBoxUserControl1.SelectedGood != null)
            {
                where += " dbo.tblGoodSerial.GoodID = '" + goodTextBoxUserControl1.SelectedGood.GoodID.ToString() + "' AND ";
            }

            if (chkSupplier.Checked && txtSupplier.SelectedID != Guid.Empty)
            {
                where += " dbo.tblGoodSerial.SupplierID = '" + txtSupplier.SelectedID.ToString() + "' AND ";
            }

            if (chkGoodSerial.Checked && txtGoodSerial.Text != String.Empty)
            {
                where += " dbo.tblGoodSerial.GoodSerial = '" + txtGoodSerial.Text.Replace("'", "''") + "' AND ";
            }

            if (chkGuaranteeSerial.Checked && txtGuarantee.Text != String.Empty)
            {
                where += " dbo.tblGoodSerial.GuaranteeSerial = '" + txtGuarantee.Text.Replace("'", "''") + "' AND ";
            }

            // If no filter applies, the grid is cleared, and the report call below still runs with
            // an empty string.
            if (where == String.Empty)
            {
                extendedGridEXView1.MainGridEX.DataSource = null;
            }
            else
            {
                where = where.Substring(0, where.Length - 4);
            }

            var tbl = GoodSerialClass.GoodSerialReport(where);

            extendedGridEXView1.SetDataSource(tbl, true);
            // The global date/time and printer settings are applied again after every bind.
            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;

            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

            // RootTable can be null when the bound data produced no layout. In that case the
            // column setup and auto-sizing are skipped.
            if (extendedGridEXView1.MainGridEX.RootTable != null)
            {

                // Every column starts hidden, so only the ones named below are shown, including no
                // ID columns.
                foreach (Janus.Windows.GridEX.GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
                {
                    col.Visible = false;
                }

                // position advances only when a column exists, so missing columns leave no gap. If
                // GoodName is absent, GoodSerial takes position 1.
                int position = 0;
                if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Caption = "کد کالا";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodCode"].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Caption = "نام کالا";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GoodName"].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[GoodSerialClass.Fields.GoodSerial.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[GoodSerialClass.Fields.GoodSerial.ToString()].Caption = "سریال کالا";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[GoodSerialClass.Fields.GoodSerial.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[GoodSerialClass.Fields.GoodSerial.ToString()].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[GoodSerialClass.Fields.GuaranteeSerial.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[GoodSerialClass.Fields.GuaranteeSerial.ToString()].Caption = "سریال گارانتی";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[GoodSerialClass.Fields.GuaranteeSerial.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[GoodSerialClass.Fields.GuaranteeSerial.ToString()].Visible = true;
                    position++;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[GoodSerialClass.Fields.InsertDate.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[GoodSerialClass.Fields.InsertDate.ToString()].Caption = "تاریخ ثبت";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[GoodSerialClass.Fields.InsertDate.ToString()].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[GoodSerialClass.Fields.InsertDate.ToString()].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Caption = "کاربر ثبت کننده";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["UserName"].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns["CSFullName"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["CSFullName"].Caption = "تامین کننده";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["CSFullName"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["CSFullName"].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns["ShowSale"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["ShowSale"].Caption = "نمایش فاکتور فروش";
                    // Link cells raise LinkClicked, which MainGridEX_LinkClicked handles using the
                    // row's SaleHeaderID.
                    extendedGridEXView1.MainGridEX.RootTable.Columns["ShowSale"].ColumnType = Janus.Windows.GridEX.ColumnType.Link;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["ShowSale"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["ShowSale"].Visible = true;
                    position++;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns["ShowReturnSale"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["ShowReturnSale"].Caption = "نمایش فاکتور مرجوعی";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["ShowReturnSale"].ColumnType = Janus.Windows.GridEX.ColumnType.Link;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["ShowReturnSale"].Position = position;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["ShowReturnSale"].Visible = true;
                    position++;
                }

                // Sizing runs after the captions and visibility are set, so widths follow the data
                // of the visible columns.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;

                extendedGridEXView1.MainGridEX.AutoSizeColumns();
            }
        }

        /// <summary>
        /// Both branches test the clicked column's key, read the matching header ID from the
        /// current row (not from e), and act only when the value is a non-empty Guid. A DBNull cell
        /// fails the "is Guid" test, so nothing opens.
        /// </summary>
        private void MainGridEX_LinkClicked(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            if (e.Column.Key == "ShowSale")
            {
                if (extendedGridEXView1.CurrentRow.Cells["SaleHeaderID"].Value is Guid)
                {
                    Guid saleID = (Guid)extendedGridEXView1.CurrentRow.Cells["SaleHeaderID"].Value;

                    if (saleID != Guid.Empty)
                    {
                        // MoeinShowRelationDocsForm takes a list of TBL entries. Here it holds one
                        // entry pairing the ID with the SaleDocID field kind.
                        System.Collections.ArrayList list = new System.Collections.ArrayList();

                        TBL tbl = new TBL(saleID, MoeinShowDetailsForm.ConFields.SaleDocID);
                        list.Add(tbl);

                        var frm = new MoeinShowRelationDocsForm(list);
                        // ShowDialog blocks until the document form closes, and the form is
                        // disposed right after.
                        frm.ShowDialog();

                        frm.Dispose();
                    }
                }
            }

            if (e.Column.Key == "ShowReturnSale")
            {
                if (extendedGridEXView1.CurrentRow.Cells["SaleReturnHeaderID"].Value is Guid)
                {
                    Guid id = (Guid)extendedGridEXView1.CurrentRow.Cells["SaleReturnHeaderID"].Value;

                    if (id != Guid.Empty)
                    {
                        System.Collections.ArrayList list = new System.Collections.ArrayList();

                        // Same as the sale branch, except the ID is tagged with SaleReturnDocID.
                        TBL tbl = new TBL(id, MoeinShowDetailsForm.ConFields.SaleReturnDocID);
                        list.Add(tbl);

                        var frm = new MoeinShowRelationDocsForm(list);
                        frm.ShowDialog();

                        frm.Dispose();
                    }
                }
            }

        }
        /// <summary>
        /// Releases the designer component container, if there is one, before the base form
        /// disposes its controls.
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
        /// Creates and lays out the controls. The supplier, good-serial and guarantee inputs start
        /// disabled with their checkboxes unchecked, while chkGood starts checked and the good
        /// picker enabled, matching the state the CheckedChanged handlers keep.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodSerialReportForm));
            this.txtSupplier = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.label100 = new System.Windows.Forms.Label();
            this.goodTextBoxUserControl1 = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.txtGuarantee = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.txtGoodSerial = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkGood = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkSupplier = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkGoodSerial = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkGuaranteeSerial = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.btnShow = new Janus.Windows.EditControls.UIButton();
            this.SuspendLayout();
            // 
            // txtSupplier
            // 
            this.txtSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSupplier.BackColor = System.Drawing.Color.Transparent;
            this.txtSupplier.CheckActivity = true;
            this.txtSupplier.Enabled = false;
            this.txtSupplier.FindMoreThanOne = false;
            this.txtSupplier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtSupplier.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Suppliers;
            this.txtSupplier.Location = new System.Drawing.Point(391, 86);
            this.txtSupplier.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.RaiseEvent = false;
            this.txtSupplier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSupplier.SearchAnotherSupplier = false;
            this.txtSupplier.SearchPersonel = false;
            this.txtSupplier.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtSupplier.Size = new System.Drawing.Size(410, 27);
            this.txtSupplier.TabIndex = 295;
            // 
            // label100
            // 
            this.label100.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label100.AutoSize = true;
            this.label100.BackColor = System.Drawing.Color.Transparent;
            this.label100.ForeColor = System.Drawing.Color.Black;
            this.label100.Location = new System.Drawing.Point(806, 86);
            this.label100.MinimumSize = new System.Drawing.Size(0, 16);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(62, 16);
            this.label100.TabIndex = 294;
            this.label100.Text = "تامین کننده:";
            this.label100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.EnabledSearchButton = true;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.IsSaleForm = false;
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(391, 11);
            this.goodTextBoxUserControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.SearchChattelsGood = false;
            this.goodTextBoxUserControl1.SelectedGood = null;
            this.goodTextBoxUserControl1.ShortName = true;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(489, 61);
            this.goodTextBoxUserControl1.TabIndex = 293;
            // 
            // txtGuarantee
            // 
            this.txtGuarantee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGuarantee.ChangeFocusOnEnter = true;
            this.txtGuarantee.Enabled = false;
            this.txtGuarantee.IsEnglishBox = false;
            this.txtGuarantee.IsForce = true;
            this.txtGuarantee.Location = new System.Drawing.Point(391, 143);
            this.txtGuarantee.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtGuarantee.Name = "txtGuarantee";
            this.txtGuarantee.Property = null;
            this.txtGuarantee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtGuarantee.Size = new System.Drawing.Size(411, 21);
            this.txtGuarantee.TabIndex = 290;
            this.txtGuarantee.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.extendedGridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.extendedGridEXView1.CommandCustomizeViewCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandExpandCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFieldChooserCommandVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandFilterEditorCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandGroupByBoxCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.CommandPrintGroupingVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.extendedGridEXView1.CommandPrintPreviewCommandVisible = Janus.Windows.UI.InheritableBoolean.True;
            this.extendedGridEXView1.ConvertDateTimeInShow = true;
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = false;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Automatic;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(2, 170);
            this.extendedGridEXView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.extendedGridEXView1.Name = "extendedGridEXView1";
            this.extendedGridEXView1.PageFooterCenterText = "";
            this.extendedGridEXView1.PageHeaderCenterText = "";
            this.extendedGridEXView1.PageHeaderLeftText = "";
            this.extendedGridEXView1.PageHeaderRightText = "";
            this.extendedGridEXView1.PrintCount = ((short)(1));
            this.extendedGridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("extendedGridEXView1.PrinterSetting")));
            this.extendedGridEXView1.PrintPageNumber = true;
            this.extendedGridEXView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.extendedGridEXView1.SetLayoutAuto = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberChildColumn = true;
            this.extendedGridEXView1.ShowBuiltInRowNumberColumn = true;
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.ShowTimeInDateTimeColumns = false;
            this.extendedGridEXView1.Size = new System.Drawing.Size(888, 279);
            this.extendedGridEXView1.TabIndex = 292;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // txtGoodSerial
            // 
            this.txtGoodSerial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGoodSerial.ChangeFocusOnEnter = true;
            this.txtGoodSerial.Enabled = false;
            this.txtGoodSerial.IsEnglishBox = false;
            this.txtGoodSerial.IsForce = true;
            this.txtGoodSerial.Location = new System.Drawing.Point(391, 117);
            this.txtGoodSerial.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtGoodSerial.Name = "txtGoodSerial";
            this.txtGoodSerial.Property = null;
            this.txtGoodSerial.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtGoodSerial.Size = new System.Drawing.Size(411, 21);
            this.txtGoodSerial.TabIndex = 288;
            this.txtGoodSerial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(806, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 291;
            this.label3.Text = "سریال گارانتی:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(806, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 289;
            this.label1.Text = "سریال کالا:";
            // 
            // chkGood
            // 
            this.chkGood.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGood.AutoSize = true;
            this.chkGood.Checked = true;
            this.chkGood.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGood.Location = new System.Drawing.Point(262, 18);
            this.chkGood.Name = "chkGood";
            this.chkGood.Property = null;
            this.chkGood.Size = new System.Drawing.Size(124, 17);
            this.chkGood.TabIndex = 296;
            this.chkGood.Text = "کالا در نظر گرفته شود";
            this.chkGood.UseVisualStyleBackColor = true;
            this.chkGood.CheckedChanged += new System.EventHandler(this.chkGood_CheckedChanged);
            // 
            // chkSupplier
            // 
            this.chkSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSupplier.AutoSize = true;
            this.chkSupplier.Location = new System.Drawing.Point(226, 90);
            this.chkSupplier.Name = "chkSupplier";
            this.chkSupplier.Property = null;
            this.chkSupplier.Size = new System.Drawing.Size(160, 17);
            this.chkSupplier.TabIndex = 297;
            this.chkSupplier.Text = "تامین کننده در نظر گرفته شود";
            this.chkSupplier.UseVisualStyleBackColor = true;
            this.chkSupplier.CheckedChanged += new System.EventHandler(this.chkSupplier_CheckedChanged);
            // 
            // chkGoodSerial
            // 
            this.chkGoodSerial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGoodSerial.AutoSize = true;
            this.chkGoodSerial.Location = new System.Drawing.Point(230, 119);
            this.chkGoodSerial.Name = "chkGoodSerial";
            this.chkGoodSerial.Property = null;
            this.chkGoodSerial.Size = new System.Drawing.Size(156, 17);
            this.chkGoodSerial.TabIndex = 298;
            this.chkGoodSerial.Text = "سریال کالا در نظر گرفته شود";
            this.chkGoodSerial.UseVisualStyleBackColor = true;
            this.chkGoodSerial.CheckedChanged += new System.EventHandler(this.chkGoodSerial_CheckedChanged);
            // 
            // chkGuaranteeSerial
            // 
            this.chkGuaranteeSerial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGuaranteeSerial.AutoSize = true;
            this.chkGuaranteeSerial.Location = new System.Drawing.Point(212, 145);
            this.chkGuaranteeSerial.Name = "chkGuaranteeSerial";
            this.chkGuaranteeSerial.Property = null;
            this.chkGuaranteeSerial.Size = new System.Drawing.Size(174, 17);
            this.chkGuaranteeSerial.TabIndex = 299;
            this.chkGuaranteeSerial.Text = "سریال گارانتی در نظر گرفته شود";
            this.chkGuaranteeSerial.UseVisualStyleBackColor = true;
            this.chkGuaranteeSerial.CheckedChanged += new System.EventHandler(this.chkGuaranteeSerial_CheckedChanged);
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShow.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnShow.HighlightActiveButton = false;
            this.btnShow.Image = global::ValvoTo.Properties.Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            this.btnShow.ImageSize = new System.Drawing.Size(25, 14);
            this.btnShow.Location = new System.Drawing.Point(84, 136);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(106, 27);
            this.btnShow.TabIndex = 300;
            this.btnShow.Text = "نماایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // GoodSerialReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 451);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.chkGuaranteeSerial);
            this.Controls.Add(this.chkGoodSerial);
            this.Controls.Add(this.chkSupplier);
            this.Controls.Add(this.chkGood);
            this.Controls.Add(this.txtSupplier);
            this.Controls.Add(this.label100);
            this.Controls.Add(this.goodTextBoxUserControl1);
            this.Controls.Add(this.txtGuarantee);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.txtGoodSerial);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "GoodSerialReportForm";
            this.Text = "گزارش سریال کالا";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
