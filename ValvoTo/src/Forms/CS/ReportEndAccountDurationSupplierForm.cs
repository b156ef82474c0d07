/*
 * Shows one supplier's end-of-period account for the selected account year. A supplier is chosen
 * by code or from the list box, and a stored procedure returns a totals table and a detail table.
 * The totals fill read-only number boxes, and Calculator derives the invoice discount, net
 * turnover and payable balance from them and the percent control. The loaded DataSet stays in
 * _dsDetail, so the three detail buttons can open a dialog over its second table without querying
 * again. Printing copies the shown figures into a Crystal report inside its InitReport handler.
 * Constructor reuses one instance held in a static field, and OnClosed clears that field.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.OtherTables;
using ShortCuts;
using ValvoTo.Classes.Sale;
using CrystalDecisions.CrystalReports.Engine;

namespace ValvoTo.Forms.CS
{
    public class ReportEndAccountDurationSupplierForm : Global.ForInheritForm
    {
        /// <summary>
        /// Shared by every caller of Constructor. It is null while no instance made through
        /// Constructor is open.
        /// </summary>
        static private ReportEndAccountDurationSupplierForm _endAccountDurationSupplierForm = null;
        /// <summary>
        /// Guard read only by Calculator. ClearAllBox sets it to false while it zeroes boxes and
        /// back to true afterwards.
        /// </summary>
        bool _bRaiseEvent = true;
        /// <summary>
        /// Guid.Empty until a supplier is picked. The load returns early while it is empty, and the
        /// print handler looks up the supplier name from it.
        /// </summary>
        private Guid _supplierID;
        /// <summary>
        /// Replaced with a new DataSet on each load before Fill runs, so a failed query leaves an
        /// empty set and ShowDetail opens nothing. It is null before the first load.
        /// </summary>
        private DataSet _dsDetail;

        /// <summary>
        /// Direct construction bypasses the static instance. Callers that want the single reused
        /// form go through Constructor.
        /// </summary>
        public ReportEndAccountDurationSupplierForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps a single open instance. A second call brings the existing form to the front
        /// instead of creating another.
        /// </summary>
        public static ReportEndAccountDurationSupplierForm Constructor()
        {
            if (_endAccountDurationSupplierForm == null)
            {
                _endAccountDurationSupplierForm = new ReportEndAccountDurationSupplierForm();
            }
            else
            {
                _endAccountDurationSupplierForm.Activate();
            }
            return _endAccountDurationSupplierForm;
        }

        private void ReportEndAccountDurationSupplierForm_Load(object sender, EventArgs e)
        {
            // Overrides the designer's Bottom | Left anchor so the button stays next to the
            // supplier box when the form resizes.
            btnShow.Anchor = AnchorStyles.Left | AnchorStyles.Top;
        }

        private void nebSupplierCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Looks up the supplier only when Enter is pressed.
            if (e.KeyChar == (char)13)
            {
                // The decimal code is cast to long. Customers are tried first and suppliers only
                // when no customer matches, so a code found in both resolves to the customer.
                Guid customerID = CSClass.GetCustomerID((long)nebSupplierCode.Value);
                if (customerID == Guid.Empty) customerID = CSClass.GetSupplierID((long)nebSupplierCode.Value);
                if (customerID != Guid.Empty)
                {
                    // The list box is set to supplier mode even when the ID came from the customer
                    // lookup.
                    txtSupplier.ItemType = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Suppliers;
                    txtSupplier.SelectedID = customerID;
                    txtSupplier.Text = CSClass.GetCSName(customerID);
                    // Calls the ItemSelected handler directly, so pressing Enter and picking from
                    // the list follow the same path: store the ID, then load.
                    txtSupplier_ItemSelected(customerID, nebSupplierCode.Text);
                }
                else
                {
                    // An unknown code clears only the displayed name. The previous _supplierID is
                    // kept.
                    txtSupplier.Text = string.Empty;
                }
            }
        }

        private void txtSupplier_ItemSelected(Guid id, string code)
        {
            // Writes the code back into the code box. On the Enter path this is the text already
            // there.
            nebSupplierCode.Text = code;
            // The ID must be stored before the click, because btnShow_Click reads _supplierID.
            _supplierID = id;
            btnShow.PerformClick();
        }

        /// <summary>
        /// Always clears the totals first, so an unselected supplier or a failed load leaves zeros
        /// and no stale figures.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                ClearAllBox();
                if (_supplierID == Guid.Empty)
                    return;
                // Neither connection nor command is opened here. SqlDataAdapter.Fill opens a
                // closed connection itself and closes it again when done.
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // All parameters are sent as strings, including the FIFO flag as "True".
                SqlCommand cmd = new SqlCommand("EXEC EndAccountDurationOfSupplier @SupplierID = @SupplierID, @AccountYearID = @AccountYearID, @FIFO = @FIFO", cn);
                cmd.Parameters.AddWithValue("@SupplierID", _supplierID.ToString());
                // The account year is read from the global selection at load time. Changing it
                // elsewhere affects only the next load, not the figures already shown.
                cmd.Parameters.AddWithValue("@AccountYearID", AccountYearClass.SelectedAccountYear.ToString());
                cmd.Parameters.AddWithValue("@FIFO", true.ToString());
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                _dsDetail = new DataSet();

                // Fill adds one DataTable per result set, in the order the procedure returns them.
                da.Fill(_dsDetail);

                // Table 0 holds the one-row totals and table 1 the detail rows that ShowDetail
                // uses. With fewer than two tables the boxes stay at zero.
                if (_dsDetail.Tables.Count > 1)
                {
                    if (_dsDetail.Tables[0].Rows.Count > 0)
                    {
                        // Each column is turned into text with ToString, so a DBNull value reaches
                        // the box as an empty string.
                        nebSumBuyRial.Text = _dsDetail.Tables[0].Rows[0]["SumBuyRial"].ToString();
                        nebSumBuyCount.Text = _dsDetail.Tables[0].Rows[0]["SumBuyCount"].ToString();
                        nebSumReturnBuyRial.Text = _dsDetail.Tables[0].Rows[0]["SumReturnBuyRial"].ToString();
                        nebSumReturnBuyCount.Text = _dsDetail.Tables[0].Rows[0]["SumReturnBuyCount"].ToString();
                        nebExistGoodRial.Text = _dsDetail.Tables[0].Rows[0]["ExistGoodRial"].ToString();
                        nebExistGoodCount.Text = _dsDetail.Tables[0].Rows[0]["ExistGoodCount"].ToString();
                        nebSumSaleRial.Text = _dsDetail.Tables[0].Rows[0]["SumSaleRial"].ToString();
                        nebSumSaleCount.Text = _dsDetail.Tables[0].Rows[0]["SumSaleCount"].ToString();
                        nebSumPayRial.Text = _dsDetail.Tables[0].Rows[0]["SumPayRial"].ToString();

                        // Runs after every total is filled, because the derived boxes read the
                        // buy, return, sales and payment values.
                        Calculator();
                    }
                }
            }
            catch (Exception exp)
            {
                // Logging is the only failure handling. Boxes filled before the failure keep their
                // new values, and the rest stay at the zeros ClearAllBox wrote.
                LogExceptions.LogThis("ReportEndAccountDurationSupplier", "Show", exp, true);
            }
        }

        private void nudPercent_ValueChanged(object sender, EventArgs e)
        {
            // Runs on every percent change, including before any load, when every input is zero
            // and so every result is zero.
            Calculator();
        }

        private void btnShowDetailTotalBuy_Click(object sender, EventArgs e)
        {
            // The part key goes unchanged to the detail form. The caption repeats the label text
            // of the matching row on this form.
            ShowDetail("TotalBuy", "کل اجناس دریافتی (مجموع فاکتورها)");
        }

        private void btnShowDetailTotalBuyReturn_Click(object sender, EventArgs e)
        {
            ShowDetail("TotalBuyReturn", "مجموع فاکتورهای مرجوعی");
        }

        private void btnShowDetailTotalSale_Click(object sender, EventArgs e)
        {
            ShowDetail("TotalSale", "جمع قیمت فروش رفته");
        }

        /// <summary>
        /// All three detail buttons pass the same table 1. Only the part key and the caption
        /// differ. Nothing opens when no load has run or the table is empty.
        /// </summary>
        private void ShowDetail(string part, string caption)
        {
            if (_dsDetail != null && _dsDetail.Tables.Count > 1)
            {
                DataTable dtDetail = _dsDetail.Tables[1];
                if (dtDetail != null && dtDetail.Rows.Count > 0)
                {
                    // ShowDialog is modal, so this form waits until the detail dialog closes.
                    Global.ReporteADSShowDetailForm showDetail = new Global.ReporteADSShowDetailForm(dtDetail, part, caption, true);
                    showDetail.ShowDialog();
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A new report object is built on each click, and the InitReport handler disposes it
            // after printing.
            CrystalReports.EndAccountSupplier endAccount = new CrystalReports.EndAccountSupplier();
            // The handler must be attached before Load so that it fills the report fields and does
            // the printing.
            endAccount.InitReport += endAccountSupplier_InitReport;
            endAccount.Load();
        }

        private void endAccountSupplier_InitReport(object sender, EventArgs e)
        {
            try
            {
                // The direct cast throws for any other sender type, and the catch below logs that.
                // The null check covers only a null sender.
                CrystalReports.EndAccountSupplier endAccount = (CrystalReports.EndAccountSupplier)sender;

                if (endAccount != null)
                {
                    // The date comes from the server clock, not the local one, and is converted by
                    // reference into a Persian calendar string for the txtDate field.
                    DateTime time = ValvoToUtilityClass.GetServerDateTime();
                    string strTime = string.Empty;
                    UserControls.Engin.PersianCalenderCombo.ConvertDate.ConvertDominiDateToPersianDate(ref strTime, time);

                    ((TextObject)endAccount.ReportDefinition.ReportObjects["txtDate"]).Text = strTime;
                    ((TextObject)endAccount.ReportDefinition.ReportObjects["SaleRoom"]).Text = SalesroomInfoClass.Name;

                    ((TextObject)endAccount.ReportDefinition.ReportObjects["SupplierName"]).Text = CSClass.GetCSName(_supplierID);

                    ((TextObject)endAccount.ReportDefinition.ReportObjects["SumBuyRial"]).Text = nebSumBuyRial.RealText;
                    ((TextObject)endAccount.ReportDefinition.ReportObjects["SumBuyCount"]).Text = nebSumBuyCount.RealText;
                    ((TextObject)endAccount.ReportDefinition.ReportObjects["SumReturnBuyRial"]).Text = nebSumReturnBuyRial.RealText;
                    ((TextObject)endAccount.ReportDefinition.ReportObjects["SumReturnBuyCount"]).Text = nebSumReturnBuyCount.RealText;
                    ((TextObject)endAccount.ReportDefinition.ReportObjects["ExistGoodRial"]).Text = nebExistGoodRial.RealText;
                    ((TextObject)endAccount.ReportDefinition.ReportObjects["ExistGoodCount"]).Text = nebExistGoodCount.RealText;
                    ((TextObject)endAccount.ReportDefinition.ReportObjects["SumSaleRial"]).Text = nebSumSaleRial.RealText;
                    ((TextObject)endAccount.ReportDefinition.ReportObjects["SumSaleCount"]).Text = nebSumSaleCount.RealText;
                    ((TextObject)endAccount.ReportDefinition.ReportObjects["SumPayRial"]).Text = nebSumPayRial.RealText;
                    ((TextObject)endAccount.ReportDefinition.ReportObjects["Percent"]).Text = " %" + nudPercent.Text.Replace(".0", string.Empty);
                    ((TextObject)endAccount.ReportDefinition.ReportObjects["PercentRial"]).Text = nebPercentRial.RealText;
                    ((TextObject)endAccount.ReportDefinition.ReportObjects["KarkardeKhales"]).Text = nebKarkardeKhales.RealText;
                    ((TextObject)endAccount.ReportDefinition.ReportObjects["SumPayRial"]).Text = nebSumPayRial.RealText;
                    ((TextObject)endAccount.ReportDefinition.ReportObjects["Remind"]).Text = nebRemind.RealText;

                    // Printer priority is the global selected printer, then the sale printer. If
                    // both are empty, the report keeps its own printer.
                    if (!String.IsNullOrEmpty(GlobalSettingsClass.SelectedPrinter))
                        endAccount.PrintOptions.PrinterName = GlobalSettingsClass.SelectedPrinter;
                    else if (!String.IsNullOrEmpty(SaleSettingsClass.Printer))
                        endAccount.PrintOptions.PrinterName = SaleSettingsClass.Printer;

                    // Zero margins are applied after the printer is chosen and before printing.
                    endAccount.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(0, 0, 0, 0));
                    // Prints one collated copy over the page range 0 to 10000, then releases the
                    // report.
                    endAccount.PrintToPrinter(1, true, 0, 10000);
                    endAccount.Dispose();
                }
            }
            catch (Exception exp)
            {
                // A failure while filling fields or printing is logged, and the report is then not
                // disposed here.
                LogExceptions.LogThis("ReportEndAccountDurationSupplier", "InitReport", exp, true);
            }
        }

        private void toolbarUserControl1_ExitButtonClick(object obj, EventArgs e)
        {
            // Closing raises OnClosed, which clears the static instance.
            Close();
        }

        /// <summary>
        /// Resets only the number boxes that sit directly on the form. The supplier code box is
        /// skipped so the typed code survives a reload. The percent box is a different control
        /// type, so the chosen percent is kept.
        /// </summary>
        private void ClearAllBox()
        {
            _bRaiseEvent = false;
            // Loops over direct children of the form only, which holds every number box in this
            // layout.
            foreach (Control c in Controls)
            {
                if (c is UserControls.Engin.MyNumberEditBoxUserControl && c.Name != "nebSupplierCode")
                {
                    c.Text = "0";
                }
            }

            // Must be true again before btnShow_Click calls Calculator, or Calculator would return
            // without writing anything.
            _bRaiseEvent = true;
        }

        /// <summary>
        /// Recomputes the derived boxes from the loaded totals and the percent. Invoice discount =
        /// (buy - return) * percent / 100. Net turnover = sales - discount, and the payable balance
        /// = net turnover - payments. Example: buy 1,000,000, return 200,000, 5% gives 40,000;
        /// sales 900,000 gives 860,000; payments 500,000 leaves 360,000.
        /// </summary>
        private void Calculator()
        {
            try
            {
                // ClearAllBox sets this flag to false, so a recalculation during clearing writes
                // nothing.
                if (!_bRaiseEvent)
                    return;

                // Starts at zero, which is the discount whenever the checks below are not met.
                decimal percentRial = new decimal();
                // The discount stays zero unless the percent is positive and at least one of buy
                // or return is positive.
                if (nudPercent.Value > 0)
                {
                    if (nebSumBuyRial.Value > 0 || nebSumReturnBuyRial.Value > 0)
                    {
                        // A return larger than the buy gives a negative discount. Example: buy
                        // 100,000, return 300,000, 5% gives (100,000 - 300,000) * 5 / 100 =
                        // -10,000.
                        percentRial = ((nebSumBuyRial.Value - nebSumReturnBuyRial.Value) * nudPercent.Value) / 100;
                    }
                }

                nebPercentRial.Value = percentRial;
                decimal karkardeKhales = nebSumSaleRial.Value - percentRial;
                nebKarkardeKhales.Value = karkardeKhales;
                // The balance goes negative when payments exceed net turnover, for example 400,000
                // - 500,000 = -100,000.
                nebRemind.Value = karkardeKhales - nebSumPayRial.Value;
            }
            catch (Exception exp)
            {
                // After an exception, boxes written before the failure keep their new values.
                LogExceptions.LogThis("ReportEndAccountDurationSupplier", "Calculator", exp, true);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Clearing the static reference lets the next Constructor call create a fresh form
            // after this one closes.
            if (_endAccountDurationSupplierForm != null)
            {
                // Dispose(true) goes through the override below, which releases components and
                // then base resources.
                _endAccountDurationSupplierForm.Dispose(true);
            }
            _endAccountDurationSupplierForm = null;

            // The base call runs last, after the static reference is already null.
            base.OnClosed(e);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container. Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Passing false skips components and calls only the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the handlers: supplier code KeyPress, list
        /// ItemSelected, Click on the show, print and detail buttons, percent ValueChanged, toolbar
        /// exit and form Load. The form designer rewrites this method, so hand edits here may be
        /// lost.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportEndAccountDurationSupplierForm));
            toolbarUserControl1 = new UserControls.Global.ToolbarUserControl();
            txtSupplier = new UserControls.Global.ListTextBoxUserControl();
            label1 = new Label();
            nebSupplierCode = new UserControls.Engin.MyNumberEditBoxUserControl();
            btnShow = new UserControls.Engin.MyJanusButtonUserControl();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            btnPrint = new UserControls.Engin.MyJanusButtonUserControl();
            nebSumBuyRial = new UserControls.Engin.MyNumberEditBoxUserControl();
            nebSumBuyCount = new UserControls.Engin.MyNumberEditBoxUserControl();
            nebSumReturnBuyRial = new UserControls.Engin.MyNumberEditBoxUserControl();
            nebExistGoodCount = new UserControls.Engin.MyNumberEditBoxUserControl();
            nebExistGoodRial = new UserControls.Engin.MyNumberEditBoxUserControl();
            nebSumReturnBuyCount = new UserControls.Engin.MyNumberEditBoxUserControl();
            nebKarkardeKhales = new UserControls.Engin.MyNumberEditBoxUserControl();
            nebSumSaleRial = new UserControls.Engin.MyNumberEditBoxUserControl();
            nebRemind = new UserControls.Engin.MyNumberEditBoxUserControl();
            nebSumPayRial = new UserControls.Engin.MyNumberEditBoxUserControl();
            nebPercentRial = new UserControls.Engin.MyNumberEditBoxUserControl();
            nebSumSaleCount = new UserControls.Engin.MyNumberEditBoxUserControl();
            label13 = new Label();
            nudPercent = new UserControls.Global.MyNumericUpDownUserControl();
            label16 = new Label();
            btnShowDetailTotalSale = new UserControls.Engin.MyJanusButtonUserControl();
            btnShowDetailTotalBuy = new UserControls.Engin.MyJanusButtonUserControl();
            btnShowDetailTotalBuyReturn = new UserControls.Engin.MyJanusButtonUserControl();
            ((System.ComponentModel.ISupportInitialize)nudPercent).BeginInit();
            SuspendLayout();
            // 
            // toolbarUserControl1
            // 
            toolbarUserControl1.AllowExit = false;
            toolbarUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)((byte)213)), ((int)((byte)228)), ((int)((byte)242)));
            toolbarUserControl1.BackgroundImage = (System.Drawing.Image)resources.GetObject("toolbarUserControl1.BackgroundImage");
            toolbarUserControl1.BackgroundImageLayout = ImageLayout.Stretch;
            toolbarUserControl1.CancelButtonEnabled = false;
            toolbarUserControl1.CancelButtonVisible = false;
            toolbarUserControl1.DeleteButtonEnabled = true;
            toolbarUserControl1.DeleteButtonVisible = false;
            toolbarUserControl1.Dock = DockStyle.Top;
            toolbarUserControl1.EditButtonEnabled = true;
            toolbarUserControl1.EditButtonVisible = false;
            toolbarUserControl1.ExitButtonVisible = true;
            toolbarUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            toolbarUserControl1.FullScreenButtonVisible = true;
            toolbarUserControl1.HelpButtonVisible = true;
            toolbarUserControl1.Location = new System.Drawing.Point(0, 0);
            toolbarUserControl1.Mode = ToolbarMode.None;
            toolbarUserControl1.Name = "toolbarUserControl1";
            toolbarUserControl1.NewButtonEnabled = false;
            toolbarUserControl1.NewButtonVisible = false;
            toolbarUserControl1.PrintButtonVisible = false;
            toolbarUserControl1.PrintToolTipText = "چاپ";
            toolbarUserControl1.RaiseLoadEvent = true;
            toolbarUserControl1.RefreshButtonEnabled = true;
            toolbarUserControl1.RefreshButtonVisible = false;
            toolbarUserControl1.RightToLeft = RightToLeft.Yes;
            toolbarUserControl1.SaveAndPrintButtonEnabled = false;
            toolbarUserControl1.SaveAndPrintButtonVisible = false;
            toolbarUserControl1.SaveButtonEnabled = false;
            toolbarUserControl1.SaveButtonVisible = false;
            toolbarUserControl1.SearchButtonVisible = false;
            toolbarUserControl1.SettingsButtonVisible = false;
            toolbarUserControl1.ShortCutButtonVisible = true;
            toolbarUserControl1.ShowPanelButtonVisible = false;
            toolbarUserControl1.Size = new System.Drawing.Size(890, 37);
            toolbarUserControl1.TabIndex = 0;
            toolbarUserControl1.ExitButtonClick += toolbarUserControl1_ExitButtonClick;
            // 
            // txtSupplier
            // 
            txtSupplier.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtSupplier.BackColor = System.Drawing.Color.Transparent;
            txtSupplier.CheckActivity = false;
            txtSupplier.FindMoreThanOne = false;
            txtSupplier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            txtSupplier.ItemType = UserControls.Global.ListTextBoxUserControl.ItemTypeEnum.Suppliers;
            txtSupplier.Location = new System.Drawing.Point(116, 66);
            txtSupplier.Name = "txtSupplier";
            txtSupplier.RaiseEvent = false;
            txtSupplier.RightToLeft = RightToLeft.Yes;
            txtSupplier.SearchAnotherSupplier = false;
            txtSupplier.SearchPersonel = false;
            txtSupplier.SelectedID = new Guid("00000000-0000-0000-0000-000000000000");
            txtSupplier.Size = new System.Drawing.Size(529, 26);
            txtSupplier.TabIndex = 2;
            txtSupplier.ItemSelected += txtSupplier_ItemSelected;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(790, 70);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(67, 13);
            label1.TabIndex = 5;
            label1.Text = "طرف حساب:";
            // 
            // nebSupplierCode
            // 
            nebSupplierCode.AllowDot = false;
            nebSupplierCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            nebSupplierCode.IsForce = false;
            nebSupplierCode.IsNumber = true;
            nebSupplierCode.IsPhone = false;
            nebSupplierCode.Location = new System.Drawing.Point(645, 66);
            nebSupplierCode.MaxLength = 28;
            nebSupplierCode.Name = "nebSupplierCode";
            nebSupplierCode.Property = null;
            nebSupplierCode.RaiseEvent = true;
            nebSupplierCode.RightToLeft = RightToLeft.Yes;
            nebSupplierCode.Size = new System.Drawing.Size(141, 21);
            nebSupplierCode.TabIndex = 1;
            nebSupplierCode.Text = "0";
            nebSupplierCode.TextAlign = HorizontalAlignment.Right;
            nebSupplierCode.Value = new decimal(new int[] { 0, 0, 0, 0 });
            nebSupplierCode.KeyPress += nebSupplierCode_KeyPress;
            // 
            // btnShow
            // 
            btnShow.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnShow.Image = Properties.Resources.Eye;
            btnShow.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            btnShow.ImageSize = new System.Drawing.Size(22, 12);
            btnShow.Location = new System.Drawing.Point(9, 61);
            btnShow.Name = "btnShow";
            btnShow.Size = new System.Drawing.Size(101, 30);
            btnShow.TabIndex = 3;
            btnShow.Text = "نمایش";
            btnShow.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            btnShow.Click += btnShow_Click;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top;
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label2.Location = new System.Drawing.Point(586, 105);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(225, 17);
            label2.TabIndex = 300;
            label2.Text = "کل اجناس دریافتی (مجموع فاکتورها):";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top;
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label3.Location = new System.Drawing.Point(586, 139);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(103, 17);
            label3.TabIndex = 301;
            label3.Text = "جمع تعداد خرید:";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top;
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label4.Location = new System.Drawing.Point(586, 173);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(169, 17);
            label4.TabIndex = 302;
            label4.Text = "مجموع فاکتورهای مرجوعی:";
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top;
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label5.Location = new System.Drawing.Point(586, 207);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(112, 17);
            label5.TabIndex = 303;
            label5.Text = "جمع تعداد مرجوع:";
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Top;
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label6.Location = new System.Drawing.Point(586, 241);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(147, 17);
            label6.TabIndex = 304;
            label6.Text = "موجودی جنس آخر دوره:";
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Top;
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label7.Location = new System.Drawing.Point(586, 275);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(144, 17);
            label7.TabIndex = 305;
            label7.Text = "تعداد موجودی آخر دوره:";
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Top;
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label8.Location = new System.Drawing.Point(586, 309);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(143, 17);
            label8.TabIndex = 306;
            label8.Text = "جمع قیمت فروش رفته:";
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Top;
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label9.Location = new System.Drawing.Point(586, 377);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(117, 17);
            label9.TabIndex = 307;
            label9.Text = "درصد پشت فاکتور:";
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Top;
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label10.Location = new System.Drawing.Point(586, 411);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(86, 17);
            label10.TabIndex = 308;
            label10.Text = "کارکرد خالص:";
            // 
            // label11
            // 
            label11.Anchor = AnchorStyles.Top;
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label11.Location = new System.Drawing.Point(586, 445);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(103, 17);
            label11.TabIndex = 309;
            label11.Text = "مجموع پرداختها:";
            // 
            // label12
            // 
            label12.Anchor = AnchorStyles.Top;
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label12.Location = new System.Drawing.Point(589, 479);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(117, 17);
            label12.TabIndex = 310;
            label12.Text = "مانده قابل پرداخت:";
            // 
            // btnPrint
            // 
            btnPrint.Anchor = AnchorStyles.Top;
            btnPrint.Image = Properties.Resources.Print;
            btnPrint.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            btnPrint.ImageSize = new System.Drawing.Size(22, 22);
            btnPrint.Location = new System.Drawing.Point(368, 508);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(189, 30);
            btnPrint.TabIndex = 17;
            btnPrint.Text = "چاپ";
            btnPrint.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            btnPrint.Click += btnPrint_Click;
            // 
            // nebSumBuyRial
            // 
            nebSumBuyRial.AllowDot = false;
            nebSumBuyRial.Anchor = AnchorStyles.Top;
            nebSumBuyRial.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            nebSumBuyRial.IsForce = false;
            nebSumBuyRial.IsNumber = false;
            nebSumBuyRial.IsPhone = false;
            nebSumBuyRial.Location = new System.Drawing.Point(348, 101);
            nebSumBuyRial.MaxLength = 30;
            nebSumBuyRial.Name = "nebSumBuyRial";
            nebSumBuyRial.Property = null;
            nebSumBuyRial.RaiseEvent = true;
            nebSumBuyRial.ReadOnly = true;
            nebSumBuyRial.RightToLeft = RightToLeft.Yes;
            nebSumBuyRial.Size = new System.Drawing.Size(232, 24);
            nebSumBuyRial.TabIndex = 4;
            nebSumBuyRial.TabStop = false;
            nebSumBuyRial.Text = "0";
            nebSumBuyRial.TextAlign = HorizontalAlignment.Center;
            nebSumBuyRial.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebSumBuyCount
            // 
            nebSumBuyCount.AllowDot = false;
            nebSumBuyCount.Anchor = AnchorStyles.Top;
            nebSumBuyCount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            nebSumBuyCount.IsForce = false;
            nebSumBuyCount.IsNumber = false;
            nebSumBuyCount.IsPhone = false;
            nebSumBuyCount.Location = new System.Drawing.Point(348, 135);
            nebSumBuyCount.MaxLength = 30;
            nebSumBuyCount.Name = "nebSumBuyCount";
            nebSumBuyCount.Property = null;
            nebSumBuyCount.RaiseEvent = true;
            nebSumBuyCount.ReadOnly = true;
            nebSumBuyCount.RightToLeft = RightToLeft.Yes;
            nebSumBuyCount.Size = new System.Drawing.Size(232, 24);
            nebSumBuyCount.TabIndex = 5;
            nebSumBuyCount.TabStop = false;
            nebSumBuyCount.Text = "0";
            nebSumBuyCount.TextAlign = HorizontalAlignment.Center;
            nebSumBuyCount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebSumReturnBuyRial
            // 
            nebSumReturnBuyRial.AllowDot = false;
            nebSumReturnBuyRial.Anchor = AnchorStyles.Top;
            nebSumReturnBuyRial.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            nebSumReturnBuyRial.IsForce = false;
            nebSumReturnBuyRial.IsNumber = false;
            nebSumReturnBuyRial.IsPhone = false;
            nebSumReturnBuyRial.Location = new System.Drawing.Point(348, 169);
            nebSumReturnBuyRial.MaxLength = 30;
            nebSumReturnBuyRial.Name = "nebSumReturnBuyRial";
            nebSumReturnBuyRial.Property = null;
            nebSumReturnBuyRial.RaiseEvent = true;
            nebSumReturnBuyRial.ReadOnly = true;
            nebSumReturnBuyRial.RightToLeft = RightToLeft.Yes;
            nebSumReturnBuyRial.Size = new System.Drawing.Size(232, 24);
            nebSumReturnBuyRial.TabIndex = 6;
            nebSumReturnBuyRial.TabStop = false;
            nebSumReturnBuyRial.Text = "0";
            nebSumReturnBuyRial.TextAlign = HorizontalAlignment.Center;
            nebSumReturnBuyRial.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebExistGoodCount
            // 
            nebExistGoodCount.AllowDot = false;
            nebExistGoodCount.Anchor = AnchorStyles.Top;
            nebExistGoodCount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            nebExistGoodCount.IsForce = false;
            nebExistGoodCount.IsNumber = false;
            nebExistGoodCount.IsPhone = false;
            nebExistGoodCount.Location = new System.Drawing.Point(348, 271);
            nebExistGoodCount.MaxLength = 30;
            nebExistGoodCount.Name = "nebExistGoodCount";
            nebExistGoodCount.Property = null;
            nebExistGoodCount.RaiseEvent = true;
            nebExistGoodCount.ReadOnly = true;
            nebExistGoodCount.RightToLeft = RightToLeft.Yes;
            nebExistGoodCount.Size = new System.Drawing.Size(232, 24);
            nebExistGoodCount.TabIndex = 9;
            nebExistGoodCount.TabStop = false;
            nebExistGoodCount.Text = "0";
            nebExistGoodCount.TextAlign = HorizontalAlignment.Center;
            nebExistGoodCount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebExistGoodRial
            // 
            nebExistGoodRial.AllowDot = false;
            nebExistGoodRial.Anchor = AnchorStyles.Top;
            nebExistGoodRial.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            nebExistGoodRial.IsForce = false;
            nebExistGoodRial.IsNumber = false;
            nebExistGoodRial.IsPhone = false;
            nebExistGoodRial.Location = new System.Drawing.Point(348, 237);
            nebExistGoodRial.MaxLength = 30;
            nebExistGoodRial.Name = "nebExistGoodRial";
            nebExistGoodRial.Property = null;
            nebExistGoodRial.RaiseEvent = true;
            nebExistGoodRial.ReadOnly = true;
            nebExistGoodRial.RightToLeft = RightToLeft.Yes;
            nebExistGoodRial.Size = new System.Drawing.Size(232, 24);
            nebExistGoodRial.TabIndex = 8;
            nebExistGoodRial.TabStop = false;
            nebExistGoodRial.Text = "0";
            nebExistGoodRial.TextAlign = HorizontalAlignment.Center;
            nebExistGoodRial.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebSumReturnBuyCount
            // 
            nebSumReturnBuyCount.AllowDot = false;
            nebSumReturnBuyCount.Anchor = AnchorStyles.Top;
            nebSumReturnBuyCount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            nebSumReturnBuyCount.IsForce = false;
            nebSumReturnBuyCount.IsNumber = false;
            nebSumReturnBuyCount.IsPhone = false;
            nebSumReturnBuyCount.Location = new System.Drawing.Point(348, 203);
            nebSumReturnBuyCount.MaxLength = 30;
            nebSumReturnBuyCount.Name = "nebSumReturnBuyCount";
            nebSumReturnBuyCount.Property = null;
            nebSumReturnBuyCount.RaiseEvent = true;
            nebSumReturnBuyCount.ReadOnly = true;
            nebSumReturnBuyCount.RightToLeft = RightToLeft.Yes;
            nebSumReturnBuyCount.Size = new System.Drawing.Size(232, 24);
            nebSumReturnBuyCount.TabIndex = 7;
            nebSumReturnBuyCount.TabStop = false;
            nebSumReturnBuyCount.Text = "0";
            nebSumReturnBuyCount.TextAlign = HorizontalAlignment.Center;
            nebSumReturnBuyCount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebKarkardeKhales
            // 
            nebKarkardeKhales.AllowDot = false;
            nebKarkardeKhales.Anchor = AnchorStyles.Top;
            nebKarkardeKhales.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            nebKarkardeKhales.IsForce = false;
            nebKarkardeKhales.IsNumber = false;
            nebKarkardeKhales.IsPhone = false;
            nebKarkardeKhales.Location = new System.Drawing.Point(348, 407);
            nebKarkardeKhales.MaxLength = 30;
            nebKarkardeKhales.Name = "nebKarkardeKhales";
            nebKarkardeKhales.Property = null;
            nebKarkardeKhales.RaiseEvent = true;
            nebKarkardeKhales.ReadOnly = true;
            nebKarkardeKhales.RightToLeft = RightToLeft.Yes;
            nebKarkardeKhales.Size = new System.Drawing.Size(232, 24);
            nebKarkardeKhales.TabIndex = 14;
            nebKarkardeKhales.TabStop = false;
            nebKarkardeKhales.Text = "0";
            nebKarkardeKhales.TextAlign = HorizontalAlignment.Center;
            nebKarkardeKhales.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebSumSaleRial
            // 
            nebSumSaleRial.AllowDot = false;
            nebSumSaleRial.Anchor = AnchorStyles.Top;
            nebSumSaleRial.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            nebSumSaleRial.IsForce = false;
            nebSumSaleRial.IsNumber = false;
            nebSumSaleRial.IsPhone = false;
            nebSumSaleRial.Location = new System.Drawing.Point(348, 305);
            nebSumSaleRial.MaxLength = 30;
            nebSumSaleRial.Name = "nebSumSaleRial";
            nebSumSaleRial.Property = null;
            nebSumSaleRial.RaiseEvent = true;
            nebSumSaleRial.ReadOnly = true;
            nebSumSaleRial.RightToLeft = RightToLeft.Yes;
            nebSumSaleRial.Size = new System.Drawing.Size(232, 24);
            nebSumSaleRial.TabIndex = 10;
            nebSumSaleRial.TabStop = false;
            nebSumSaleRial.Text = "0";
            nebSumSaleRial.TextAlign = HorizontalAlignment.Center;
            nebSumSaleRial.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebRemind
            // 
            nebRemind.AllowDot = false;
            nebRemind.Anchor = AnchorStyles.Top;
            nebRemind.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            nebRemind.IsForce = false;
            nebRemind.IsNumber = false;
            nebRemind.IsPhone = false;
            nebRemind.Location = new System.Drawing.Point(348, 475);
            nebRemind.MaxLength = 30;
            nebRemind.Name = "nebRemind";
            nebRemind.Property = null;
            nebRemind.RaiseEvent = true;
            nebRemind.ReadOnly = true;
            nebRemind.RightToLeft = RightToLeft.Yes;
            nebRemind.Size = new System.Drawing.Size(232, 24);
            nebRemind.TabIndex = 16;
            nebRemind.TabStop = false;
            nebRemind.Text = "0";
            nebRemind.TextAlign = HorizontalAlignment.Center;
            nebRemind.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebSumPayRial
            // 
            nebSumPayRial.AllowDot = false;
            nebSumPayRial.Anchor = AnchorStyles.Top;
            nebSumPayRial.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            nebSumPayRial.IsForce = false;
            nebSumPayRial.IsNumber = false;
            nebSumPayRial.IsPhone = false;
            nebSumPayRial.Location = new System.Drawing.Point(348, 441);
            nebSumPayRial.MaxLength = 30;
            nebSumPayRial.Name = "nebSumPayRial";
            nebSumPayRial.Property = null;
            nebSumPayRial.RaiseEvent = true;
            nebSumPayRial.ReadOnly = true;
            nebSumPayRial.RightToLeft = RightToLeft.Yes;
            nebSumPayRial.Size = new System.Drawing.Size(232, 24);
            nebSumPayRial.TabIndex = 15;
            nebSumPayRial.TabStop = false;
            nebSumPayRial.Text = "0";
            nebSumPayRial.TextAlign = HorizontalAlignment.Center;
            nebSumPayRial.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebPercentRial
            // 
            nebPercentRial.AllowDot = false;
            nebPercentRial.Anchor = AnchorStyles.Top;
            nebPercentRial.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            nebPercentRial.IsForce = false;
            nebPercentRial.IsNumber = false;
            nebPercentRial.IsPhone = false;
            nebPercentRial.Location = new System.Drawing.Point(172, 373);
            nebPercentRial.MaxLength = 30;
            nebPercentRial.Name = "nebPercentRial";
            nebPercentRial.Property = null;
            nebPercentRial.RaiseEvent = true;
            nebPercentRial.ReadOnly = true;
            nebPercentRial.RightToLeft = RightToLeft.Yes;
            nebPercentRial.Size = new System.Drawing.Size(170, 24);
            nebPercentRial.TabIndex = 13;
            nebPercentRial.TabStop = false;
            nebPercentRial.Text = "0";
            nebPercentRial.TextAlign = HorizontalAlignment.Center;
            nebPercentRial.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebSumSaleCount
            // 
            nebSumSaleCount.AllowDot = false;
            nebSumSaleCount.Anchor = AnchorStyles.Top;
            nebSumSaleCount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            nebSumSaleCount.IsForce = false;
            nebSumSaleCount.IsNumber = false;
            nebSumSaleCount.IsPhone = false;
            nebSumSaleCount.Location = new System.Drawing.Point(348, 339);
            nebSumSaleCount.MaxLength = 30;
            nebSumSaleCount.Name = "nebSumSaleCount";
            nebSumSaleCount.Property = null;
            nebSumSaleCount.RaiseEvent = true;
            nebSumSaleCount.ReadOnly = true;
            nebSumSaleCount.RightToLeft = RightToLeft.Yes;
            nebSumSaleCount.Size = new System.Drawing.Size(232, 24);
            nebSumSaleCount.TabIndex = 11;
            nebSumSaleCount.TabStop = false;
            nebSumSaleCount.Text = "0";
            nebSumSaleCount.TextAlign = HorizontalAlignment.Center;
            nebSumSaleCount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label13
            // 
            label13.Anchor = AnchorStyles.Top;
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label13.Location = new System.Drawing.Point(586, 343);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(139, 17);
            label13.TabIndex = 312;
            label13.Text = "جمع تعداد فروش رفته:";
            // 
            // nudPercent
            // 
            nudPercent.Anchor = AnchorStyles.Top;
            nudPercent.DecimalPlaces = 1;
            nudPercent.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            nudPercent.Location = new System.Drawing.Point(348, 373);
            nudPercent.Name = "nudPercent";
            nudPercent.Size = new System.Drawing.Size(232, 24);
            nudPercent.TabIndex = 12;
            nudPercent.TextAlign = HorizontalAlignment.Center;
            nudPercent.ThousandsSeparator = true;
            nudPercent.ValueChanged += nudPercent_ValueChanged;
            // 
            // label16
            // 
            label16.Anchor = AnchorStyles.Top;
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label16.Location = new System.Drawing.Point(84, 412);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(258, 13);
            label16.TabIndex = 315;
            label16.Text = "خرید - مرجوعی - موجودی آخر دوره - درصد پشت فاکتور";
            // 
            // btnShowDetailTotalSale
            // 
            btnShowDetailTotalSale.Anchor = AnchorStyles.Top;
            btnShowDetailTotalSale.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            btnShowDetailTotalSale.ImageSize = new System.Drawing.Size(22, 12);
            btnShowDetailTotalSale.Location = new System.Drawing.Point(241, 305);
            btnShowDetailTotalSale.Name = "btnShowDetailTotalSale";
            btnShowDetailTotalSale.Size = new System.Drawing.Size(101, 24);
            btnShowDetailTotalSale.TabIndex = 318;
            btnShowDetailTotalSale.Text = "نمایش جزئیات";
            btnShowDetailTotalSale.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            btnShowDetailTotalSale.Click += btnShowDetailTotalSale_Click;
            // 
            // btnShowDetailTotalBuy
            // 
            btnShowDetailTotalBuy.Anchor = AnchorStyles.Top;
            btnShowDetailTotalBuy.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            btnShowDetailTotalBuy.ImageSize = new System.Drawing.Size(22, 12);
            btnShowDetailTotalBuy.Location = new System.Drawing.Point(241, 101);
            btnShowDetailTotalBuy.Name = "btnShowDetailTotalBuy";
            btnShowDetailTotalBuy.Size = new System.Drawing.Size(101, 24);
            btnShowDetailTotalBuy.TabIndex = 319;
            btnShowDetailTotalBuy.Text = "نمایش جزئیات";
            btnShowDetailTotalBuy.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            btnShowDetailTotalBuy.Click += btnShowDetailTotalBuy_Click;
            // 
            // btnShowDetailTotalBuyReturn
            // 
            btnShowDetailTotalBuyReturn.Anchor = AnchorStyles.Top;
            btnShowDetailTotalBuyReturn.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Right;
            btnShowDetailTotalBuyReturn.ImageSize = new System.Drawing.Size(22, 12);
            btnShowDetailTotalBuyReturn.Location = new System.Drawing.Point(241, 169);
            btnShowDetailTotalBuyReturn.Name = "btnShowDetailTotalBuyReturn";
            btnShowDetailTotalBuyReturn.Size = new System.Drawing.Size(101, 24);
            btnShowDetailTotalBuyReturn.TabIndex = 320;
            btnShowDetailTotalBuyReturn.Text = "نمایش جزئیات";
            btnShowDetailTotalBuyReturn.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            btnShowDetailTotalBuyReturn.Click += btnShowDetailTotalBuyReturn_Click;
            // 
            // ReportEndAccountDurationSupplierForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(890, 589);
            Controls.Add(btnShowDetailTotalBuyReturn);
            Controls.Add(btnShowDetailTotalBuy);
            Controls.Add(btnShowDetailTotalSale);
            Controls.Add(label16);
            Controls.Add(nudPercent);
            Controls.Add(nebSumSaleCount);
            Controls.Add(label13);
            Controls.Add(nebPercentRial);
            Controls.Add(nebRemind);
            Controls.Add(nebSumPayRial);
            Controls.Add(nebKarkardeKhales);
            Controls.Add(nebSumSaleRial);
            Controls.Add(nebExistGoodCount);
            Controls.Add(nebExistGoodRial);
            Controls.Add(nebSumReturnBuyCount);
            Controls.Add(nebSumReturnBuyRial);
            Controls.Add(nebSumBuyCount);
            Controls.Add(nebSumBuyRial);
            Controls.Add(btnPrint);
            Controls.Add(label12);
            Controls.Add(label11);
            Controls.Add(label10);
            Controls.Add(label9);
            Controls.Add(label8);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(btnShow);
            Controls.Add(txtSupplier);
            Controls.Add(label1);
            Controls.Add(nebSupplierCode);
            Controls.Add(toolbarUserControl1);
            KeyPreview = true;
            Name = "ReportEndAccountDurationSupplierForm";
            Text = "صورت حساب پایان دوره تامین کننده";
            Load += ReportEndAccountDurationSupplierForm_Load;
            ((System.ComponentModel.ISupportInitialize)nudPercent).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private UserControls.Global.ToolbarUserControl toolbarUserControl1;
        private UserControls.Global.ListTextBoxUserControl txtSupplier;
        private Label label1;
        /// <summary>
        /// Read through Value as a long for lookups. ClearAllBox skips it by name, so renaming it
        /// would make ClearAllBox zero the code too.
        /// </summary>
        private UserControls.Engin.MyNumberEditBoxUserControl nebSupplierCode;
        private UserControls.Engin.MyJanusButtonUserControl btnShow;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private UserControls.Engin.MyJanusButtonUserControl btnPrint;
        /// <summary>
        /// Read-only total boxes. btnShow_Click writes their Text, Calculator reads their Value,
        /// and the print handler reads their RealText.
        /// </summary>
        private UserControls.Engin.MyNumberEditBoxUserControl nebSumBuyRial;
        private UserControls.Engin.MyNumberEditBoxUserControl nebSumBuyCount;
        private UserControls.Engin.MyNumberEditBoxUserControl nebSumReturnBuyRial;
        private UserControls.Engin.MyNumberEditBoxUserControl nebExistGoodCount;
        private UserControls.Engin.MyNumberEditBoxUserControl nebExistGoodRial;
        private UserControls.Engin.MyNumberEditBoxUserControl nebSumReturnBuyCount;
        /// <summary>
        /// Derived boxes written only by Calculator: net turnover here, discount in nebPercentRial
        /// and balance in nebRemind.
        /// </summary>
        private UserControls.Engin.MyNumberEditBoxUserControl nebKarkardeKhales;
        private UserControls.Engin.MyNumberEditBoxUserControl nebSumSaleRial;
        private UserControls.Engin.MyNumberEditBoxUserControl nebRemind;
        private UserControls.Engin.MyNumberEditBoxUserControl nebSumPayRial;
        private UserControls.Engin.MyNumberEditBoxUserControl nebPercentRial;
        private UserControls.Engin.MyNumberEditBoxUserControl nebSumSaleCount;
        private Label label13;
        /// <summary>
        /// Percent input with one decimal place. The print handler removes ".0" from its Text, so
        /// "12.0" prints as " %12" and "12.5" prints unchanged.
        /// </summary>
        private UserControls.Global.MyNumericUpDownUserControl nudPercent;
        private Label label16;
        /// <summary>
        /// Detail buttons that each call ShowDetail with their own part key and caption over the
        /// same detail table.
        /// </summary>
        private UserControls.Engin.MyJanusButtonUserControl btnShowDetailTotalSale;
        private UserControls.Engin.MyJanusButtonUserControl btnShowDetailTotalBuy;
        private UserControls.Engin.MyJanusButtonUserControl btnShowDetailTotalBuyReturn;
    }
}
