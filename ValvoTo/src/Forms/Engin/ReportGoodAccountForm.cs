/*
 * Computes the total stock value of goods at buy price and at a chosen sale price, optionally
 * limited to one store and to selected goods groups, and keeps at most one open window through a
 * static instance. On load, the sale-price and store combo boxes are bound to their lists, and two
 * checkboxes switch the store combo and the group button on or off. The show handler checks
 * permission, validates the selections and builds a group filter from the chosen groups. It then
 * passes the store id, filter and price id to Good.GetGoodAccount and shows the two returned
 * totals in read-only boxes. Constructor reuses the static instance, and OnClosed clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin;

using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Store;

namespace ValvoTo.Forms.Engin
{
    public class ReportGoodAccountForm : ForInheritForm
    {

        /// <summary>
        /// Holds the open form so Constructor can reuse it; OnClosed resets it to null so the next
        /// call builds a fresh form.
        /// </summary>
        private static ReportGoodAccountForm _reportGoodAccountFormInstance;
        /// <summary>
        /// Groups from the last dialog that returned OK with at least one group; stays null until
        /// then, and is not cleared when the group checkbox is unchecked.
        /// </summary>
        private GroupCollection _selectedGroup;

        private System.ComponentModel.IContainer components;
        private MyJanusButtonUserControl _btnShow;
        private MyJanusButtonUserControl _btnSelectGood;
        private MyCheckedBoxUserControl _chkGoodGroup;
        private MyNumberEditBoxUserControl _nebBuy;
        private MyNumberEditBoxUserControl _nebSale;
        private Label label1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label _lblGoodGroup;
        private Label label6;
        private MyComboBoxUserControl _cmbSalePrices;
        private MyComboBoxUserControl _cmbStores;
        private Label label29;
        private MyCheckedBoxUserControl _chkStore;
        private Label label7;

        public ReportGoodAccountForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// When an instance already exists, it is only activated and returned, not shown again; the
        /// caller decides whether to call Show on a new one.
        /// </summary>
        public static ReportGoodAccountForm Constructor()
        {
            if (_reportGoodAccountFormInstance == null)
            {
                _reportGoodAccountFormInstance = new ReportGoodAccountForm();
            }
            else
            {
                _reportGoodAccountFormInstance.Activate();
            }
            return _reportGoodAccountFormInstance;
        }


        private void ReportGoodAccountForm_Load(object sender, EventArgs e)
        {
            PropertyCollection priceProp = PricePropertiesClass.GetAllPriceProperties();
            // The combo is bound, and its first price preselected, only when the collection is
            // non-null and non-empty; otherwise SelectedValue stays unset and btnShow_Click stops
            // with a warning.
            if (priceProp != null && priceProp.Count > 0)
            {
                _cmbSalePrices.DataSource = priceProp;
                _cmbSalePrices.DisplayMember = ValvoTo.Classes.Goods.Property.PropertyFields.PropertyName.ToString();
                _cmbSalePrices.ValueMember = ValvoTo.Classes.Goods.Property.PropertyFields.PropertyID.ToString();
                if (_cmbSalePrices.Items.Count > 0)
                {
                    _cmbSalePrices.SelectedIndex = 0;
                }
            }

            _cmbStores.DataSource = StoreClass.GetAllStores(false, true);
            _cmbStores.DisplayMember = StoreClass.Fields.StoreName.ToString();
            _cmbStores.ValueMember = StoreClass.Fields.StoreID.ToString();
        }

        private void btnSelectGood_Click(object sender, EventArgs e)
        {
            SelectGroupForm sgForm = new SelectGroupForm(true);

            // Cancelling or choosing nothing keeps the previous selection and label text
            // unchanged.
            if (sgForm.ShowDialog() == DialogResult.OK && sgForm.SelectedGroups != null && sgForm.SelectedGroups.Count > 0)
            {
                _selectedGroup = sgForm.SelectedGroups;
                // The label shows only the first group's name, even when several groups are
                // selected.
                _lblGoodGroup.Text = _selectedGroup[0].GroupName;
            }
        }

        private void chkGoodGroup_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking only disables the button; btnShow_Click ignores _selectedGroup while the
            // box is unchecked.
            _btnSelectGood.Enabled = _chkGoodGroup.Checked;
        }

        private void chkStore_CheckedChanged(object sender, EventArgs e)
        {
            _cmbStores.Enabled = _chkStore.Checked;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {

            try
            {
                // Permission is checked before any input validation, and the handler returns
                // without computing when it fails.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GoodAccountReport, UserAllowsEnum.AllowSelect, "گزارش موجودی ریالی کالا", true))
                {
                    return;
                }

                if (_chkStore.Checked)
                {
                    if (_cmbStores.SelectedValue == null || !(_cmbStores.SelectedValue is Guid))
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show("لطفا انبار را مشخص نمایید", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                        return;
                    }
                }

                Guid salePriceId;
                if (_cmbSalePrices.SelectedValue != null && _cmbSalePrices.SelectedValue is Guid)
                {
                    salePriceId = (Guid)_cmbSalePrices.SelectedValue;
                }
                else
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("لطفا قیمت فروش را مشخص نمایید", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                    return;
                }

                // Stays Guid.Empty when the store box is unchecked, so GetGoodAccount receives the
                // empty Guid in place of a store id.
                Guid storeId = Guid.Empty;
                if (_chkStore.Checked && _cmbStores.SelectedValue is Guid)
                {
                    storeId = (Guid)_cmbStores.SelectedValue;
                }

                //گروه کالا در نظر گرفته شود
                string groupWhereStr = string.Empty;
                if (_chkGoodGroup.Checked)
                {
                    if (_selectedGroup != null && _selectedGroup.Count > 0)
                    {
                        // A lone selection that is the very BaseObjects.GoodsGroup object leaves
                        // groupWhereStr empty, so no group filter is passed.
                        if (!(_selectedGroup.Count == 1 && ReferenceEquals(_selectedGroup[0], BaseObjects.GoodsGroup)))
                        {
                            ValvoToUtilityClass.GetGroupsWhere(_selectedGroup, "TBL.", ref groupWhereStr);
                            // The clause is built on a GroupID column with the "TBL." prefix, then
                            // renamed to the goods table's GoodGroupID column.
                            groupWhereStr = groupWhereStr.Replace("GroupID", "GoodGroupID");
                            // Strips a leading " OR" joiner: " OR TBL.GoodGroupID = x OR
                            // TBL.GoodGroupID = y" becomes " TBL.GoodGroupID = x OR
                            // TBL.GoodGroupID = y", three characters shorter with its leading
                            // space kept.
                            if (groupWhereStr.StartsWith(" OR"))
                                groupWhereStr = groupWhereStr.Substring(3, groupWhereStr.Length - 3);
                        }
                    }
                    else
                    {
                        MyMessageBoxNamespace.MyMessageBox.Show("لطفا گروه کالا را مشخص نمایید", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                        return;
                    }
                }

                // Both totals start at zero and are filled by reference; if the call throws, the
                // boxes keep their previous values because the assignments below are skipped.
                long buyAmount = 0, saleAmount = 0;
                ValvoToUtilityClass.ShowProgressBarForm("لطفا صبر کنید...");
                Good.GetGoodAccount(storeId, groupWhereStr, salePriceId, ref buyAmount, ref saleAmount);
                ValvoToUtilityClass.CloseProgressBarForm();

                _nebBuy.Value = buyAmount;
                _nebSale.Value = saleAmount;
            }
            catch (Exception loadExc)
            {
                // Errors are logged under the name "ShowResult"; the finally block closes the
                // progress form on both the success and failure paths.
                LogExceptions.LogThis("ReportGoodAccountForm", "ShowResult", loadExc, true);
            }
            finally
            {
                ValvoToUtilityClass.CloseProgressBarForm();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Clearing the static reference before base.OnClosed lets Constructor create a new
            // form after this one closes.
            _reportGoodAccountFormInstance = null;
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Window Form Designer generated code

        /// <summary>
        ///    Required method for Designer support - do not modify the 
        ///    contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnShow = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this._btnSelectGood = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this._chkGoodGroup = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this._nebBuy = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this._nebSale = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._lblGoodGroup = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._cmbSalePrices = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this._cmbStores = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label29 = new System.Windows.Forms.Label();
            this._chkStore = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _btnShow
            // 
            this._btnShow.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._btnShow.Image = global::ValvoTo.Properties.Resources.Eye;
            this._btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this._btnShow.ImageSize = new System.Drawing.Size(22, 12);
            this._btnShow.Location = new System.Drawing.Point(241, 170);
            this._btnShow.Name = "btnShow";
            this._btnShow.Size = new System.Drawing.Size(135, 39);
            this._btnShow.TabIndex = 8;
            this._btnShow.Text = "نمایش";
            this._btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // _btnSelectGood
            // 
            this._btnSelectGood.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._btnSelectGood.Enabled = false;
            this._btnSelectGood.Image = global::ValvoTo.Properties.Resources.Hand;
            this._btnSelectGood.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this._btnSelectGood.ImageSize = new System.Drawing.Size(22, 22);
            this._btnSelectGood.Location = new System.Drawing.Point(191, 63);
            this._btnSelectGood.Name = "btnSelectGood";
            this._btnSelectGood.Size = new System.Drawing.Size(231, 30);
            this._btnSelectGood.TabIndex = 4;
            this._btnSelectGood.Text = "گروه کالا";
            this._btnSelectGood.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._btnSelectGood.Click += new System.EventHandler(this.btnSelectGood_Click);
            // 
            // _chkGoodGroup
            // 
            this._chkGoodGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._chkGoodGroup.AutoSize = true;
            this._chkGoodGroup.Location = new System.Drawing.Point(38, 70);
            this._chkGoodGroup.Name = "chkGoodGroup";
            this._chkGoodGroup.Property = null;
            this._chkGoodGroup.Size = new System.Drawing.Size(147, 17);
            this._chkGoodGroup.TabIndex = 5;
            this._chkGoodGroup.Text = "گروه کالا در نظر گرفته شود";
            this._chkGoodGroup.UseVisualStyleBackColor = true;
            this._chkGoodGroup.CheckedChanged += new System.EventHandler(this.chkGoodGroup_CheckedChanged);
            // 
            // _nebBuy
            // 
            this._nebBuy.AllowDot = false;
            this._nebBuy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._nebBuy.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this._nebBuy.IsForce = false;
            this._nebBuy.IsNumber = false;
            this._nebBuy.IsPhone = false;
            this._nebBuy.Location = new System.Drawing.Point(191, 227);
            this._nebBuy.MaxLength = 30;
            this._nebBuy.Name = "nebBuy";
            this._nebBuy.Property = null;
            this._nebBuy.RaiseEvent = true;
            this._nebBuy.ReadOnly = true;
            this._nebBuy.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._nebBuy.Size = new System.Drawing.Size(231, 27);
            this._nebBuy.TabIndex = 9;
            this._nebBuy.TabStop = false;
            this._nebBuy.Text = "0";
            this._nebBuy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._nebBuy.Value = new decimal(new int[] {
        0,
        0,
        0,
        0});
            // 
            // _nebSale
            // 
            this._nebSale.AllowDot = false;
            this._nebSale.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._nebSale.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this._nebSale.IsForce = false;
            this._nebSale.IsNumber = false;
            this._nebSale.IsPhone = false;
            this._nebSale.Location = new System.Drawing.Point(191, 302);
            this._nebSale.MaxLength = 30;
            this._nebSale.Name = "nebSale";
            this._nebSale.Property = null;
            this._nebSale.RaiseEvent = true;
            this._nebSale.ReadOnly = true;
            this._nebSale.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._nebSale.Size = new System.Drawing.Size(231, 27);
            this._nebSale.TabIndex = 10;
            this._nebSale.TabStop = false;
            this._nebSale.Text = "0";
            this._nebSale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._nebSale.Value = new decimal(new int[] {
        0,
        0,
        0,
        0});
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(429, 231);
            this.label1.MinimumSize = new System.Drawing.Size(0, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 20);
            this.label1.TabIndex = 122;
            this.label1.Text = "موجودی ریالی (قیمت خرید):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(429, 306);
            this.label3.MinimumSize = new System.Drawing.Size(0, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 20);
            this.label3.TabIndex = 123;
            this.label3.Text = "موجودی ریالی (قیمت فروش):";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(161, 231);
            this.label4.MinimumSize = new System.Drawing.Size(0, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 20);
            this.label4.TabIndex = 124;
            this.label4.Text = "ریال";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(161, 306);
            this.label5.MinimumSize = new System.Drawing.Size(0, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 20);
            this.label5.TabIndex = 125;
            this.label5.Text = "ریال";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblGoodGroup
            // 
            this._lblGoodGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lblGoodGroup.BackColor = System.Drawing.Color.Transparent;
            this._lblGoodGroup.ForeColor = System.Drawing.Color.Black;
            this._lblGoodGroup.Location = new System.Drawing.Point(12, 97);
            this._lblGoodGroup.MinimumSize = new System.Drawing.Size(0, 20);
            this._lblGoodGroup.Name = "lblGoodGroup";
            this._lblGoodGroup.Size = new System.Drawing.Size(583, 20);
            this._lblGoodGroup.TabIndex = 126;
            this._lblGoodGroup.Text = "---";
            this._lblGoodGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(428, 131);
            this.label6.MinimumSize = new System.Drawing.Size(0, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 127;
            this.label6.Text = "قیمت فروش:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _cmbSalePrices
            // 
            this._cmbSalePrices.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._cmbSalePrices.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this._cmbSalePrices.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._cmbSalePrices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbSalePrices.FormattingEnabled = true;
            this._cmbSalePrices.IsForce = true;
            this._cmbSalePrices.Location = new System.Drawing.Point(191, 132);
            this._cmbSalePrices.Name = "cmbSalePrices";
            this._cmbSalePrices.Property = null;
            this._cmbSalePrices.Size = new System.Drawing.Size(231, 21);
            this._cmbSalePrices.TabIndex = 7;
            // 
            // _cmbStores
            // 
            this._cmbStores.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._cmbStores.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this._cmbStores.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this._cmbStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbStores.Enabled = false;
            this._cmbStores.FormattingEnabled = true;
            this._cmbStores.IsForce = true;
            this._cmbStores.Location = new System.Drawing.Point(191, 24);
            this._cmbStores.Name = "cmbStores";
            this._cmbStores.Property = null;
            this._cmbStores.Size = new System.Drawing.Size(231, 21);
            this._cmbStores.TabIndex = 2;
            // 
            // label29
            // 
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.ForeColor = System.Drawing.Color.Navy;
            this.label29.Location = new System.Drawing.Point(428, 28);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(28, 13);
            this.label29.TabIndex = 244;
            this.label29.Text = "انبار:";
            // 
            // _chkStore
            // 
            this._chkStore.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._chkStore.AutoSize = true;
            this._chkStore.Location = new System.Drawing.Point(59, 27);
            this._chkStore.Name = "chkStore";
            this._chkStore.Property = null;
            this._chkStore.Size = new System.Drawing.Size(126, 17);
            this._chkStore.TabIndex = 3;
            this._chkStore.Text = "انبار در نظر گرفته شود";
            this._chkStore.UseVisualStyleBackColor = true;
            this._chkStore.CheckedChanged += new System.EventHandler(this.chkStore_CheckedChanged);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(38, 257);
            this.label7.MinimumSize = new System.Drawing.Size(0, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(383, 26);
            this.label7.TabIndex = 245;
            this.label7.Text = "موجودی کالا * مبلغ میانگین\r\nدر صورتی که میانگین خرید وجود نداشته باشد از ویژگی قیمت خرید استفاده می" +
    "شود";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ReportGoodAccountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 351);
            this.Controls.Add(this.label7);
            this.Controls.Add(this._chkStore);
            this.Controls.Add(this._cmbStores);
            this.Controls.Add(this.label29);
            this.Controls.Add(this._cmbSalePrices);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._lblGoodGroup);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._nebSale);
            this.Controls.Add(this._nebBuy);
            this.Controls.Add(this._chkGoodGroup);
            this.Controls.Add(this._btnSelectGood);
            this.Controls.Add(this._btnShow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportGoodAccountForm";
            this.Text = "موجودی ریالی کالا";
            this.Load += new System.EventHandler(this.ReportGoodAccountForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
