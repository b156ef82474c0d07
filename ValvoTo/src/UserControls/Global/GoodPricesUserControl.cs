/*
 * Shows a Good's sale prices as one row per price property and either edits them or lets the user
 * pick one. In Set mode each row is a Panel holding a name label and a number box whose edits go
 * straight into Good.Properties. When SetByBuyPrice is on, the row also gets a 0–100 percent
 * spinner that prices the box from BuyPrice. In Get mode each row is a radio button tagged with
 * its Property, which SelectedPrice reads back. Spinner percents live in the shared
 * BuySettingClass.SalePercentOfBuy table, which RefreshControls creates when it is missing or
 * malformed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;
using System.ComponentModel;
using Janus.Windows.GridEX;
using Janus.Windows.EditControls;
using ValvoTo.Classes.Global;
using System.Data;
using ValvoTo.UserControls.Engin;
using ValvoTo.Properties;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Buy;

namespace ValvoTo.UserControls.Global
{
    public class GoodPricesUserControl : UserControl
    {
        /// <summary>
        /// Decides which rows RefreshControls builds and which branch SelectedPrice, SavePrice and
        /// ClearControls take.
        /// </summary>
        GoodPricesUserControlMode _goodPricesUIMode;

        Good _good;

        /// <summary>
        /// Base price for the percent markup; while it is zero, CalculateSalePriceByBuyPrice leaves
        /// every box untouched.
        /// </summary>
        long _buyPrice;

        private System.ComponentModel.IContainer components;
        private Janus.Windows.EditControls.UIGroupBox grpSalesPrices;
        private Panel pnlControls;

        public GoodPricesUserControlMode GoodPricesUIMode
        {
            get { return _goodPricesUIMode; }
            set { _goodPricesUIMode = value; }
        }

        public bool IsFill
        {
            // Only number boxes inside row Panels are checked, so Get mode, whose radio buttons
            // sit directly in pnlControls, always reports true, as does an empty list.
            get
            {
                foreach (Control item in pnlControls.Controls)
                {
                    if (item is Panel)
                    {
                        foreach (Control ctrl in item.Controls)
                        {
                            if (ctrl is MyNumberEditBoxUserControl)
                            {
                                MyNumberEditBoxUserControl ctrlT = (MyNumberEditBoxUserControl)ctrl;
                                if (!ctrlT.IsFill)
                                {
                                    // Focus goes to the first unfilled box in control order, so
                                    // the user lands on the field to fix.
                                    ctrlT.Focus();
                                    return false;
                                }
                            }
                        }
                    }
                }

                return true;
            }
        }

        public Good Good
        {
            get
            {
                return _good;
            }
            set
            {
                // Assigning Good rebuilds every row at once, so assigning null disposes the rows
                // and builds none.
                _good = value;
                RefreshControls();
            }
        }

        /// <summary>
        /// Read only while GetPanel builds rows; changing it later has no effect until the next
        /// RefreshControls.
        /// </summary>
        public bool SetByBuyPrice { get; set; } = false;
        public long BuyPrice
        {
            get
            {
                return this._buyPrice;
            }
            set
            {
                this._buyPrice = value;
                // Reprices rows already built, which is why it must follow Good in the
                // constructor.
                CalculateSalePriceByBuyPrice();
            }
        }

        public GoodPricesUserControl()
        {
            InitializeComponent();
        }

        public GoodPricesUserControl(GoodPricesUserControlMode goodPricesUserControlMode, bool setByBuyPrice, long buyPrice, Good good)
        {
            InitializeComponent();            
            // Order matters: the mode and SetByBuyPrice must be set before Good, because assigning
            // Good builds the rows from them, and BuyPrice after it, as it prices only built rows.
            SetByBuyPrice = setByBuyPrice;
            GoodPricesUIMode = goodPricesUserControlMode;
            Good = good;
            BuyPrice = buyPrice;
        }

        private void GoodPricesUserControl_Load(object sender, EventArgs e)
        {
            bool desigh = ValvoToUtilityClass.DesighnMode;
        }

        /// <summary>
        /// TextChanged handler for each number box; it needs Good to be non-null, because it
        /// indexes Good.Properties before checking the property.
        /// </summary>
        private void numericEditBox_ValueChanged(object sender, EventArgs e)
        {
            var numEdt = sender as MyNumberEditBoxUserControl;
            if (numEdt != null)
            {
                var prop = numEdt.Property;
                if (prop != null)
                {
                    if (Good.Properties[prop.PropertyID] != null)
                    {
                        // The value is stored as text; nothing is saved until SavePrice runs.
                        Good.Properties[prop.PropertyID].Value = numEdt.Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Handles a percent change by updating or inserting the row keyed by the property ID, then
        /// repricing. Any exception in the table update is ignored, and the repricing still runs.
        /// </summary>
        private void Nud_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable tblBuySalePercent = BuySettingClass.SalePercentOfBuy;
                NumericUpDown Nud = sender as NumericUpDown;
                Property prop = (Nud.Tag as MyNumberEditBoxUserControl).Property;
                // Matches on the Guid's string form, the same filter GetPanel uses to read the
                // percent back.
                DataRow[] rows = tblBuySalePercent.Select("PropID = '" + prop.PropertyID.ToString() + "'");
                if (rows.Length > 0)
                {
                    rows[0]["Value"] = Nud.Value;
                }
                else
                {
                    DataRow row = tblBuySalePercent.NewRow();
                    row["PropID"] = prop.PropertyID;
                    row["Value"] = Nud.Value;
                    tblBuySalePercent.Rows.Add(row);
                }
                // Assigns the table back so the setting holder receives the changed table rather
                // than relying on the reference alone.
                BuySettingClass.SalePercentOfBuy = tblBuySalePercent;
            }
            catch { }
            CalculateSalePriceByBuyPrice();
        }

        public void RefreshControls()
        {
            DataTable tblBuySalePercent = BuySettingClass.SalePercentOfBuy;
            // A table with fewer than two columns cannot hold PropID and Value, so it is replaced
            // by an empty typed one.
            if (tblBuySalePercent == null || tblBuySalePercent.Columns.Count < 2)
            {
                tblBuySalePercent = new DataTable();
                tblBuySalePercent.Columns.Add("PropID", typeof(Guid));
                tblBuySalePercent.Columns.Add("Value", typeof(int));
                BuySettingClass.SalePercentOfBuy = tblBuySalePercent;
            }
            //ویرایش و مشاهده
            for (int i = pnlControls.Controls.Count - 1; i >= 0; i--)
            {
                pnlControls.Controls[i].Dispose();
            }

            if (GoodPricesUIMode == GoodPricesUserControlMode.Set)
            {
                if (Good != null && Good.Group != null)
                {
                    foreach (Property item in PricePropertiesClass.GetAllPriceProperties())
                    {
                        // Only price properties the Good actually has get a row, so one missing
                        // from Good.Properties is skipped.
                        if (Good.Properties[item.PropertyID] != null)
                        {
                            Control pnl = GetPanel(Good.Properties[item.PropertyID]);
                            pnlControls.Controls.Add(pnl);
                            // BringToFront puts each new row at the front of the z-order. Top
                            // docking lays it out after the earlier rows, so rows follow the list
                            // order from top to bottom.
                            pnl.BringToFront();
                        }
                    }
                }
            }
            else if (GoodPricesUIMode == GoodPricesUserControlMode.Get)
            {
                //فروش
                if (Good != null && Good.Group != null)
                {
                    foreach (Property item in PricePropertiesClass.GetAllPriceProperties())
                    {
                        // Unlike Set mode, every price property gets a radio button, whether or
                        // not the Good has it.
                        pnlControls.Controls.Add(GetRadioButton(item));
                    }
                }

                if (Settings.Default.SalePricePropID != Guid.Empty)
                {
                    // Pre-checks the saved default price; if no radio carries that ID, nothing is
                    // checked.
                    SetRadioCheckedTrue(Settings.Default.SalePricePropID);
                }
            }
            // This pass and the next give every name label the width of the widest one so the
            // boxes line up. For example, label widths of 40 and 65 give each label a minimum
            // width of 65.
            int maxLblSize = 0;
            foreach (Control item in pnlControls.Controls)
            {
                if (item is Panel)
                {
                    foreach (Control ctrl in item.Controls)
                    {
                        if (ctrl is Label)
                        {
                            if (ctrl.Size.Width > maxLblSize)
                            {
                                maxLblSize = ctrl.Size.Width;
                            }
                        }
                    }
                }
            }

            foreach (Control item in pnlControls.Controls)
            {
                if (item is Panel)
                {
                    foreach (Control ctrl in item.Controls)
                    {
                        // The colon test picks out the property-name labels built in GetPanel.
                        if (ctrl is Label && ctrl.Text.IndexOf(":") != -1)
                        {
                            ctrl.MinimumSize = new System.Drawing.Size(maxLblSize, ctrl.Size.Height);
                        }
                    }
                }
            }
        }

        //فروش
        private RadioButton GetRadioButton(Property prop)
        {
            MyRadioButtonUserControl rdio = new MyRadioButtonUserControl();
            rdio.Dock = DockStyle.Top;
            // Naming the radio by its Guid string lets SetRadioCheckedTrue find it by key, and the
            // Tag holds the Property that SelectedPrice returns.
            rdio.Name = prop.PropertyID.ToString();
            rdio.Text = prop.PropertyName;
            rdio.Tag = prop;
            // Using the current child count as the tab index gives rows a tab order that follows
            // creation order.
            rdio.TabIndex = pnlControls.Controls.Count;

            return rdio;
        }

        private Panel GetPanel(Property prop)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Dock = DockStyle.Right;
            lbl.MinimumSize = new System.Drawing.Size(0, 20);
            lbl.Size = new System.Drawing.Size(32, 20);
            lbl.Text = prop.PropertyName + ":";
            lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            MyNumberEditBoxUserControl numEditBox = new MyNumberEditBoxUserControl(prop);
            numEditBox.Dock = DockStyle.Fill;
            numEditBox.Name = prop.PropertyID.ToString();
            numEditBox.Size = new System.Drawing.Size(84, 21);
            // The Tag keeps the value from build time so CalculateSalePriceByBuyPrice can restore
            // it when the percent is set to zero.
            numEditBox.Tag = prop.Value;
            if (prop.Value != null)
                numEditBox.Text = prop.Value.ToString();
            numEditBox.TextChanged += new EventHandler(numericEditBox_ValueChanged);

            NumericUpDown Nud = new NumericUpDown();

            if (SetByBuyPrice)
            {
                DataTable tblBuySalePercent = BuySettingClass.SalePercentOfBuy;
                int value = 0;
                if (tblBuySalePercent != null)
                {
                    DataRow[] rows = tblBuySalePercent.Select("PropID = '" + prop.PropertyID.ToString() + "'");
                    if (rows.Length > 0)
                    {
                        // Missing or unparsable percents default to 0, which leaves the box at its
                        // original value.
                        int.TryParse(rows[0]["Value"].ToString(), out value);
                    }
                }
                // The Tag links the spinner to its box; Nud_ValueChanged and the repricing reach
                // the box only through it.
                Nud.Tag = numEditBox;
                Nud.Minimum = 0;
                Nud.Maximum = 100;
                // The value is set before the handler is attached, so loading the stored percent
                // does not write back to the table or reprice.
                Nud.Value = value;
                Nud.Dock = DockStyle.Left;
                Nud.Size = new System.Drawing.Size(50, Nud.Size.Height);
                Nud.ValueChanged += new EventHandler(Nud_ValueChanged);
            }

            Label lblR = new Label();
            lblR.AutoSize = true;
            lblR.Dock = DockStyle.Left;
            lblR.MinimumSize = new System.Drawing.Size(0, 20);
            lblR.Size = new System.Drawing.Size(24, 20);
            lblR.Text = "ریال";
            lblR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            Panel pnl = new Panel();
            pnl.Controls.Add(lbl);
            pnl.Controls.Add(numEditBox);
            if (SetByBuyPrice)
            {
                pnl.Controls.Add(Nud);
            }
            pnl.Size = new System.Drawing.Size(this.pnlControls.Size.Width, 30);
            pnl.Dock = DockStyle.Top;
            pnl.TabIndex = pnlControls.Controls.Count;

            // The Fill-docked box is brought to the front so it is laid out last and takes the
            // space left beside the label and spinner.
            numEditBox.BringToFront();
            return pnl;
        }

        /// <summary>
        /// Returns the Property of the first checked radio; returns null in Set mode or when none
        /// is checked.
        /// </summary>
        public Property SelectedPrice()
        {
            if (GoodPricesUIMode == GoodPricesUserControlMode.Get)
            {
                foreach (var item in pnlControls.Controls)
                {
                    RadioButton rdiBtn = item as RadioButton;

                    if (rdiBtn != null && rdiBtn.Checked)
                    {
                        return rdiBtn.Tag as Property;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Saves each property of Good in turn and stops at the first failure, showing its message;
        /// properties saved before it stay saved. Returns false outside Set mode or when Good is
        /// null.
        /// </summary>
        public bool SavePrice()
        {
            if (GoodPricesUIMode == GoodPricesUserControlMode.Set && Good != null)
            {
                foreach (Property item in Good.Properties)
                {
                    var mr = item.SaveValue(false);
                    if (!mr.WorkProperly)
                    {
                        MyMessageBox.Show(mr.Message, "خطا در ذخیره قیمت فروش", MyMessageBoxIcon.Error);
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        public void ClearControls()
        {
            if (GoodPricesUIMode == GoodPricesUserControlMode.Get)
            {
                foreach (var item in pnlControls.Controls)
                {
                    RadioButton rdiBtn = item as RadioButton;

                    if (rdiBtn != null)
                    {
                        rdiBtn.Checked = false;
                    }
                }
            }
            else
            {
                foreach (Control item in pnlControls.Controls)
                {
                    if (item is Panel)
                    {
                        foreach (Control ctrl in item.Controls)
                        {
                            if (ctrl is Janus.Windows.GridEX.EditControls.NumericEditBox)
                            {
                                ctrl.Text = "0";
                            }
                        }
                    }
                }
            }
            // Assigning null to Good triggers RefreshControls, which disposes every row just
            // cleared and builds none.
            Good = null;
        }

        //فروش
        public void SetRadioCheckedTrue(Guid id)
        {
            // The Controls string indexer matches on Name, which GetRadioButton sets to the Guid
            // string, and yields null when no such child exists.
            RadioButton rdiBtn = pnlControls.Controls[id.ToString()] as RadioButton;

            if (rdiBtn != null)
            {
                rdiBtn.Checked = true;
            }
        }

        /// <summary>
        /// For each spinner above zero, its box becomes BuyPrice plus that percent, then is rounded
        /// to a multiple of BuySettingClass.Round by RoundType. For example, 10,000 at 15% gives
        /// 11,500; with Round 1,000 the remainder is 500, so Auto and Up give 12,000 and Down gives
        /// 11,000. A spinner at zero restores the box's build-time value, or 0.
        /// </summary>
        private void CalculateSalePriceByBuyPrice()
        {
            if (BuyPrice == 0)
            {
                return;
            }
            foreach (Control item in pnlControls.Controls)
            {
                if (item is Panel)
                {
                    foreach (Control ctrl in item.Controls)
                    {
                        if (ctrl is NumericUpDown)
                        {
                            NumericUpDown sa = ctrl as NumericUpDown;
                            if (sa != null)
                            {
                                MyNumberEditBoxUserControl txt = sa.Tag as MyNumberEditBoxUserControl;
                                if (txt != null && sa.Value > 0)
                                {
                                    // The cast to long drops any fraction, so 999 at 15% gives 149
                                    // rather than 149.85.
                                    txt.Value = (long)((decimal)BuyPrice * sa.Value / 100);
                                    txt.Value = BuyPrice + txt.Value;
                                    if (BuySettingClass.Round > 0)
                                    {
                                        decimal diff = 0;
                                        // Checks again for a zero Round so the modulus never
                                        // divides by zero; a zero value also skips rounding.
                                        if (txt.Value != 0 && BuySettingClass.Round != 0)
                                            diff = txt.Value % (decimal)(BuySettingClass.Round);
                                        if (BuySettingClass.RoundType != RoundTypeEnum.None && diff != 0)
                                        {
                                            if (BuySettingClass.RoundType == RoundTypeEnum.Auto)
                                            {
                                                // Halfway remainders round up; with a Round of
                                                // 1,000, a remainder of 500 moves the value up to
                                                // the next multiple.
                                                if (diff >= (BuySettingClass.Round / 2))
                                                {
                                                    txt.Value = txt.Value + (BuySettingClass.Round) - diff;
                                                }
                                                else
                                                {
                                                    txt.Value = txt.Value - diff;
                                                }
                                            }
                                            else if (BuySettingClass.RoundType == RoundTypeEnum.Up)
                                            {
                                                txt.Value = txt.Value + (BuySettingClass.Round) - diff;
                                            }
                                            else if (BuySettingClass.RoundType == RoundTypeEnum.Down)
                                            {
                                                txt.Value = txt.Value - diff;
                                            }
                                        }

                                    }
                                }
                                else
                                {
                                    decimal value = 0;
                                    if (txt.Tag != null)
                                    {
                                        // Tag holds the Property value from build time; if it is
                                        // null or not numeric, the box is reset to 0.
                                        decimal.TryParse(txt.Tag.ToString(), out value);
                                    }
                                    txt.Value = value;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer components container; child rows are disposed by the base control
        /// along with the panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlControls sits inside the group box and is anchored on all four sides, so the row list
        /// resizes and scrolls with the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpSalesPrices = new Janus.Windows.EditControls.UIGroupBox();
            this.pnlControls = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.grpSalesPrices)).BeginInit();
            this.grpSalesPrices.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSalesPrices
            // 
            this.grpSalesPrices.AutoScroll = true;
            this.grpSalesPrices.Controls.Add(this.pnlControls);
            this.grpSalesPrices.Dock = DockStyle.Fill;
            this.grpSalesPrices.Location = new System.Drawing.Point(0, 0);
            this.grpSalesPrices.Name = "grpSalesPrices";
            this.grpSalesPrices.Size = new System.Drawing.Size(250, 129);
            this.grpSalesPrices.TabIndex = 0;
            this.grpSalesPrices.Text = "قیمت های فروش";
            this.grpSalesPrices.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2010;
            // 
            // pnlControls
            // 
            this.pnlControls.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.pnlControls.AutoScroll = true;
            this.pnlControls.Location = new System.Drawing.Point(1, 17);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(246, 109);
            this.pnlControls.TabIndex = 0;
            // 
            // GoodPricesUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpSalesPrices);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "GoodPricesUserControl";
            this.RightToLeft = RightToLeft.Yes;
            this.Size = new System.Drawing.Size(250, 129);
            this.Load += new EventHandler(this.GoodPricesUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpSalesPrices)).EndInit();
            this.grpSalesPrices.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
