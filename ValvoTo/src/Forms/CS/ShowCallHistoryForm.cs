/*
 * Shows caller-ID call history in a grid, filtered by an optional date range and an optional
 * customer. Constructor hands out a single shared instance, and OnClosed clears it. On load both
 * dates are set to now and Show is clicked, so the grid opens on the checked filters. Pressing
 * Enter in the code box looks up the customer and fills the name box. btnShow_Click builds a WHERE
 * clause from the checked filters and passes it to CallerIDClass.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ExtendedGridEX;
using ValvoTo.Forms.Global;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Global;

namespace ValvoTo.Forms.CS
{
    public class ShowCallHistoryForm : ForInheritForm
    {
        #region Constructor
        /// <summary>
        /// Holds the one live instance; Constructor reuses it and OnClosed sets it back to null so
        /// the next request builds a new form.
        /// </summary>
        private static ShowCallHistoryForm _showCallHistoryFormInstance;
        public ShowCallHistoryForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns the existing form after activating it, or creates one; it does not call Show
        /// itself.
        /// </summary>
        public static ShowCallHistoryForm Constructor()
        {
            if (_showCallHistoryFormInstance == null)
            {
                _showCallHistoryFormInstance = new ShowCallHistoryForm();
            }
            else
            {
                _showCallHistoryFormInstance.Activate();
            }
            return _showCallHistoryFormInstance;
        }
        #endregion

        #region Method
        protected override void OnClosed(EventArgs e)
        {
            // Disposing and forgetting the shared instance keeps a later Constructor call from
            // returning a disposed form.
            if (_showCallHistoryFormInstance != null)
                _showCallHistoryFormInstance.Dispose(true);

            _showCallHistoryFormInstance = null;
            base.OnClosed(e);
        }
        #endregion

        private void ShowCallHistoryForm_Load(object sender, EventArgs e)
        {
            // With chkDate checked in the designer, the automatic first click covers today from
            // start to end of day.
            pccFrom.CurrentDate = pccTo.CurrentDate = DateTime.Now;
            btnShow.PerformClick();
        }

        private void nebCustomersCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter; only then is the typed code looked up.
            if (e.KeyChar == Convert.ToChar(13))
            {
                Guid customerID = CSClass.GetCustomerID((long)nebCustomersCode.Value);
                // Guid.Empty means no customer has that code, so only the name box is emptied.
                if (customerID != Guid.Empty)
                {
                    txtCustomers.ItemType = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Customers;
                    txtCustomers.SelectedID = customerID;
                    txtCustomers.Text = CSClass.GetCSName(customerID);
                    // Called directly so the code box text matches what a selection from the list
                    // would set.
                    txtCustomers_ItemSelected(customerID, nebCustomersCode.Text);
                }
                else
                    txtCustomers.Text = string.Empty;
            }
        }

        private void txtCustomers_ItemSelected(Guid id, string code)
        {
            nebCustomersCode.Text = code;
        }

        private void txtCustomers_TextChange()
        {
            // Clearing the name zeroes the code so the two boxes do not disagree.
            if (txtCustomers.Text.Trim() == string.Empty)
                nebCustomersCode.Value = 0;
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            pccFrom.Enabled = pccTo.Enabled = chkDate.Checked;
        }

        private void chkCustomer_CheckedChanged(object sender, EventArgs e)
        {
            nebCustomersCode.Enabled = txtCustomers.Enabled = chkCustomer.Checked;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            string where = string.Empty;
            // Each condition starts with " AND "; the from date is formatted at 0:0:0 and the to
            // date at 23:59:59, so a single chosen day covers its whole day.
            if (chkDate.Checked)
                where += " AND tblCallerIDHistory.[" + CallerIDClass.Fields.Date.ToString() + "] BETWEEN '" + pccFrom.CurrentDate.ToString("yyyy/MM/dd 0:0:0") + "' AND '" + pccTo.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ";
            // Nothing is added when the box is checked but no customer is selected.
            if (chkCustomer.Checked)
                if (txtCustomers.SelectedID != Guid.Empty)
                    where += " AND tblCS.CSID = '" + txtCustomers.SelectedID.ToString() + "'";
            // Substring(4) drops " AND" from the first condition, so " AND x AND y" becomes "
            // WHERE  x AND y".
            if (where != string.Empty)
                where = " WHERE " + where.Substring(4, where.Length - 4);
            else
            {
                // With no filter active the grid is emptied rather than querying the whole
                // history.
                extendedGridEXView1.MainGridEX.DataSource = null;
                return;
            }
            DataTable dt = CallerIDClass.GetCallerID(where);
            CallerIDClass.SetGrid(extendedGridEXView1,dt);
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkDate;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccTo;
        private ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo pccFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ValvoTo.UserControls.Global.ListTextBoxUserControl txtCustomers;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebCustomersCode;
        private ValvoTo.UserControls.Engin.MyCheckedBoxUserControl chkCustomer;
        private System.Windows.Forms.Label label15;
        private Janus.Windows.EditControls.UIButton btnShow;
        private ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;

        /// <summary>
        /// Disposes designer components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowCallHistoryForm));
            this.chkDate = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.pccTo = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.pccFrom = new ValvoTo.UserControls.Engin.PersianCalenderCombo.PersianCalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCustomers = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.nebCustomersCode = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.chkCustomer = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label15 = new System.Windows.Forms.Label();
            this.btnShow = new Janus.Windows.EditControls.UIButton();
            this.extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView();
            this.SuspendLayout();
            // 
            // chkDate
            // 
            this.chkDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkDate.AutoSize = true;
            this.chkDate.Checked = true;
            this.chkDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDate.Location = new System.Drawing.Point(70, 17);
            this.chkDate.Name = "chkDate";
            this.chkDate.Property = null;
            this.chkDate.Size = new System.Drawing.Size(130, 17);
            this.chkDate.TabIndex = 7;
            this.chkDate.Text = "تاریخ در نظر گرفته شود";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // pccTo
            // 
            this.pccTo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pccTo.CurrentDate = new System.DateTime(2012, 12, 20, 15, 32, 39, 0);
            this.pccTo.FormDayColor = System.Drawing.Color.Empty;
            this.pccTo.FormWeekColor = System.Drawing.Color.Empty;
            this.pccTo.Location = new System.Drawing.Point(206, 14);
            this.pccTo.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccTo.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccTo.Name = "pccTo";
            this.pccTo.Property = null;
            this.pccTo.Size = new System.Drawing.Size(183, 20);
            this.pccTo.TabIndex = 6;
            // 
            // pccFrom
            // 
            this.pccFrom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pccFrom.CurrentDate = new System.DateTime(2012, 12, 20, 15, 32, 39, 0);
            this.pccFrom.FormDayColor = System.Drawing.Color.Empty;
            this.pccFrom.FormWeekColor = System.Drawing.Color.Empty;
            this.pccFrom.Location = new System.Drawing.Point(473, 14);
            this.pccFrom.MaximumSize = new System.Drawing.Size(873, 20);
            this.pccFrom.MinimumSize = new System.Drawing.Size(130, 20);
            this.pccFrom.Name = "pccFrom";
            this.pccFrom.Property = null;
            this.pccFrom.Size = new System.Drawing.Size(183, 20);
            this.pccFrom.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(393, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "تا تاریخ:";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(660, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "از تاریخ:";
            // 
            // txtCustomers
            // 
            this.txtCustomers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtCustomers.BackColor = System.Drawing.Color.Transparent;
            this.txtCustomers.CheckActivity = false;
            this.txtCustomers.Enabled = false;
            this.txtCustomers.FindMoreThanOne = false;
            this.txtCustomers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtCustomers.ItemType = ValvoTo.UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Customers;
            this.txtCustomers.Location = new System.Drawing.Point(206, 50);
            this.txtCustomers.Name = "txtCustomers";
            this.txtCustomers.RaiseEvent = false;
            this.txtCustomers.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCustomers.SearchPersonel = true;
            this.txtCustomers.SelectedID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtCustomers.Size = new System.Drawing.Size(364, 26);
            this.txtCustomers.TabIndex = 293;
            this.txtCustomers.ItemSelected += new ValvoTo.UserControls.Global.ItemSelectedEventHandler(this.txtCustomers_ItemSelected);
            this.txtCustomers.TextChange += new ValvoTo.UserControls.Global.ItemTextChangeEventHandler(this.txtCustomers_TextChange);
            // 
            // nebCustomersCode
            // 
            this.nebCustomersCode.AllowDot = false;
            this.nebCustomersCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.nebCustomersCode.Enabled = false;
            this.nebCustomersCode.IsForce = false;
            this.nebCustomersCode.IsNumber = true;
            this.nebCustomersCode.IsPhone = false;
            this.nebCustomersCode.Location = new System.Drawing.Point(571, 50);
            this.nebCustomersCode.MaxLength = 28;
            this.nebCustomersCode.Name = "nebCustomersCode";
            this.nebCustomersCode.Property = null;
            this.nebCustomersCode.RaiseEvent = true;
            this.nebCustomersCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCustomersCode.Size = new System.Drawing.Size(85, 21);
            this.nebCustomersCode.TabIndex = 290;
            this.nebCustomersCode.Text = "0";
            this.nebCustomersCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCustomersCode.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nebCustomersCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nebCustomersCode_KeyPress);
            // 
            // chkCustomer
            // 
            this.chkCustomer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkCustomer.AutoSize = true;
            this.chkCustomer.Location = new System.Drawing.Point(54, 55);
            this.chkCustomer.Name = "chkCustomer";
            this.chkCustomer.Property = null;
            this.chkCustomer.Size = new System.Drawing.Size(146, 17);
            this.chkCustomer.TabIndex = 285;
            this.chkCustomer.Text = "مشتری در نظر گرفته شود";
            this.chkCustomer.UseVisualStyleBackColor = true;
            this.chkCustomer.CheckedChanged += new System.EventHandler(this.chkCustomer_CheckedChanged);
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(660, 50);
            this.label15.MinimumSize = new System.Drawing.Size(0, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 20);
            this.label15.TabIndex = 287;
            this.label15.Text = "مشترک:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnShow
            // 
            this.btnShow.Image = ValvoTo.Properties.Resources.Eye;
            this.btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnShow.ImageSize = new System.Drawing.Size(22, 12);
            this.btnShow.Location = new System.Drawing.Point(12, 93);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(101, 30);
            this.btnShow.TabIndex = 294;
            this.btnShow.Text = "نمایش";
            this.btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.extendedGridEXView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            this.extendedGridEXView1.FilterEditorVisible = false;
            this.extendedGridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.extendedGridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.extendedGridEXView1.GroupByBoxVisible = true;
            this.extendedGridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Never;
            this.extendedGridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.extendedGridEXView1.Location = new System.Drawing.Point(1, 128);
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
            this.extendedGridEXView1.Size = new System.Drawing.Size(730, 274);
            this.extendedGridEXView1.TabIndex = 295;
            this.extendedGridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // ShowCallHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(731, 403);
            this.Controls.Add(this.extendedGridEXView1);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.txtCustomers);
            this.Controls.Add(this.nebCustomersCode);
            this.Controls.Add(this.chkCustomer);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.pccTo);
            this.Controls.Add(this.pccFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ShowCallHistoryForm";
            this.Text = "تاریخچه تماس ها";
            this.Load += new System.EventHandler(this.ShowCallHistoryForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
