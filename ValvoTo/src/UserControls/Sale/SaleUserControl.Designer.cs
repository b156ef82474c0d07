using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.UI.Dock;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;

namespace ValvoTo.UserControls.Sale
{
    partial class SaleUserControl
    {
        // The invoice in the middle, its totals below, and the good, customer, seller, courier and
        // frequent-goods panels in a group on the right.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolbar1 = new ToolbarUserControl();
            this.panel1 = new Panel();
            this.panel2 = new FlowLayoutPanel();
            this.goodTextBox = new GoodTextBoxUserControl();
            this.txtGoodCount = new MyNumberEditBoxUserControl();
            this.rdoSale = new MyRadioButtonUserControl();
            this.rdoOrder = new MyRadioButtonUserControl();
            this.btnEditLastInvoice0 = new UIButton();
            this.btnReturnLastInvoice0 = new UIButton();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.splitter1 = new Splitter();
            this.panel3 = new FlowLayoutPanel();
            this.nebTotalAmount = new MyNumberEditBoxUserControl();
            this.nebTotalDiscount = new MyNumberEditBoxUserControl();
            this.lblTax = new System.Windows.Forms.Label();
            this.nebTotalTax = new MyNumberEditBoxUserControl();
            this.lblDiscontType = new System.Windows.Forms.Label();
            this.nudInvoicePercentDiscount = new MyNumericUpDownUserControl();
            this.nudInvoiceRialDiscount = new MyNumericUpDownUserControl();
            this.nebDecrease = new MyNumberEditBoxUserControl();
            this.nebTotalPaybleAmount = new MyNumberEditBoxUserControl();
            this.nebGotMoney = new MyNumberEditBoxUserControl();
            this.nebReminder = new MyNumberEditBoxUserControl();
            this.nebBeforInvoiceAmount = new MyNumberEditBoxUserControl();
            this.nebTotalBuy = new MyNumberEditBoxUserControl();
            this.cmbSpecialMessage = new MyComboBoxUserControl();
            this.btnSaveMessage0 = new UIButton();
            this.btnDeleteMessage0 = new UIButton();
            this.cmbDescription = new MyComboBoxUserControl();
            this.btnSaveDescription0 = new UIButton();
            this.btnDeleteDescription0 = new UIButton();
            this.uiPanelManager1 = new UIPanelManager(this.components);
            this.uiPanel0 = new UIPanelGroup();
            this.pnlGoodInfo = new UIPanel();
            this.pnlGoodInfoContainer = new UIPanelInnerContainer();
            this.pnlInnerGoodInfo = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false };
            this.lblGoodName = new System.Windows.Forms.Label();
            this.lblGroup = new System.Windows.Forms.Label();
            this.cmbSalePrices = new MyComboBoxUserControl();
            this.btnSaveNewPrice = new MyJanusButtonUserControl();
            this.pcbImage = new MyPictureBoxUserControl();
            this.grxStoreCount = new Janus.Windows.GridEX.GridEX();
            this.pnlListTypeProps = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown };
            this.pnlGoodInfoChild = new FlowLayoutPanel();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblTotalCount = new System.Windows.Forms.Label();
            this.lblAVGBuyDependCount = new System.Windows.Forms.Label();
            this.lblAVGBuy = new System.Windows.Forms.Label();
            this.lblLastBuyPriceWithDiscount = new System.Windows.Forms.Label();
            this.lblLastBuyPriceWithOutDiscount = new System.Windows.Forms.Label();
            this.lblLastSaleToCS = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.tsmCopy = new ToolStripMenuItem();
            this.pnlCustomer = new UIPanel();
            this.pnlCustomerContainer = new UIPanelInnerContainer();
            this.nebCustomerCode = new MyNumberEditBoxUserControl();
            this.txtCustomers = new ListTextBoxUserControl();
            this.btnEditCustomer0 = new UIButton();
            this.btnClearCustomer0 = new UIButton();
            this.lblCustomerReminderAccount = new System.Windows.Forms.Label();
            this.lblCustomerReminderState = new System.Windows.Forms.Label();
            this.lblCustomerReminderAccountAndCheque = new System.Windows.Forms.Label();
            this.lblCustomerReminderStateAndCheque = new System.Windows.Forms.Label();
            this.lblTotalCredit = new System.Windows.Forms.Label();
            this.lblUsageCredit = new System.Windows.Forms.Label();
            this.lblReminderCredit = new System.Windows.Forms.Label();
            this.lblDiscountTable = new System.Windows.Forms.Label();
            this.lblCustomerTotalBuyLocal = new System.Windows.Forms.Label();
            this.lblCustomerTotalBuyClub = new System.Windows.Forms.Label();
            this.rtxtCustomerGroups = new RichTextBox();
            this.chkAddDiscountToAccount = new MyCheckedBoxUserControl();
            this.lblDiscountAccount = new System.Windows.Forms.Label();
            this.lblDiscountAccountState = new System.Windows.Forms.Label();
            this.btnShowMoeinDetail0 = new UIButton();
            this.btnShowSaleDocs0 = new UIButton();
            this.pnlSeller = new UIPanel();
            this.pnlSellerContainer = new UIPanelInnerContainer();
            this.pnlPersonnel = new FlowLayoutPanel();
            this.nebSellerCode = new MyNumberEditBoxUserControl();
            this.cmbSellers = new MyComboBoxUserControl();
            this.lblCommissionMode = new System.Windows.Forms.Label();
            this.lblsellerReminderAccount = new System.Windows.Forms.Label();
            this.lblsellerReminderState = new System.Windows.Forms.Label();
            this.lblSellerCommissionForThisInvoice = new System.Windows.Forms.Label();
            this.lblPersonel = new System.Windows.Forms.Label();
            this.pnlPersonelCommision = new Panel();
            this.grxPersonnelPercent = new Janus.Windows.GridEX.GridEX();
            this.pnlCourier = new UIPanel();
            this.pnlCourierContainer = new UIPanelInnerContainer();
            this.selectCourierUserControl1 = new SelectCourierUserControl();
            this.pnlMoreUsageGoods = new UIPanel();
            this.pnlMoreUsageGoodsContainer = new UIPanelInnerContainer();
            this.showMoreUsageGoodsUserControl1 = new ShowMoreUsageGoodsUserControl();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.Dock = DockStyle.Top;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonClick += this.toolbar1_NewButtonClick;
            this.toolbar1.EditButtonClick += this.toolbar1_EditButtonClick;
            this.toolbar1.DeleteButtonClick += this.toolbar1_DeleteButtonClick;
            this.toolbar1.SaveButtonClick += this.toolbar1_SaveButtonClick;
            this.toolbar1.SaveAndPrintButtonClick += this.toolbar1_SaveAndPrintButtonClick;
            this.toolbar1.RefreshButtonClick += this.toolbar1_RefreshButtonClick;
            this.toolbar1.PrintButtonClick += this.toolbar1_PrintButtonClick;
            this.toolbar1.SettingsButtonClick += this.toolbar1_SettingsButtonClick;
            this.toolbar1.HelpButtonClick += this.toolbar1_HelpButtonClick;
            this.toolbar1.ExitButtonClick += this.toolbar1_ExitButtonClick;
            this.toolbar1.ShowPanelButtonClick += this.toolbar1_ShowPanelButtonClick;
            // 
            // panel2: the goods entry line
            // 
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Height = 34;
            this.goodTextBox.Name = "goodTextBox";
            this.goodTextBox.Size = new Size(330, 25);
            this.goodTextBox.GoodSelected += this.goodTextBox_GoodSelected;
            this.goodTextBox.LSGGoodsSelected += this.goodTextBox_LSGGoodsSelected;
            this.goodTextBox.LSGOnlineGoodsSelected += this.goodTextBox_LSGOnlineGoodsSelected;
            this.goodTextBox.VistaOnlineGoodsSelected += this.goodTextBox_VistaOnlineGoodsSelected;
            this.goodTextBox.PosScaleGoodsSelected += this.goodTextBox_PosScaleGoodsSelected;
            this.goodTextBox.DibalOnlineGoodsSelected += this.goodTextBox_DibalOnlineGoodsSelected;
            this.goodTextBox.RadinOnlineGoodsSelected += this.goodTextBox_RadinOnlineGoodsSelected;
            this.goodTextBox.KeyPress += this.txtGoodCode_KeyPress;
            this.goodTextBox.KeyDown += this.txtGoodCode_KeyDown;
            this.panel2.Controls.Add(this.goodTextBox);
            this.txtGoodCount.ReadOnly = true;
            SaleLayout.Pair(this.panel2, "تعداد اقلام:", this.txtGoodCount);
            this.rdoSale.Text = "فروش";
            this.rdoSale.AutoSize = true;
            this.rdoSale.CheckedChanged += this.rdoSale_CheckedChanged;
            this.rdoOrder.Text = "سفارش";
            this.rdoOrder.AutoSize = true;
            this.btnEditLastInvoice0.Text = "ویرایش آخرین فاکتور";
            this.btnEditLastInvoice0.Size = new Size(130, 25);
            this.btnEditLastInvoice0.Click += this.btnEditLastInvoice_Click;
            this.btnReturnLastInvoice0.Text = "مرجوع آخرین فاکتور";
            this.btnReturnLastInvoice0.Size = new Size(130, 25);
            this.btnReturnLastInvoice0.Click += this.btnReturnLastInvoice_Click;
            this.panel2.Controls.AddRange(new Control[] { this.rdoSale, this.rdoOrder, this.btnEditLastInvoice0, this.btnReturnLastInvoice0 });
            // 
            // gridEX1: the invoice rows
            // 
            this.gridEX1.Dock = DockStyle.Fill;
            this.gridEX1.Name = "gridEX1";
            SaleLayout.AddColumns(this.gridEX1);
            this.gridEX1.SelectionChanged += this.gridEX1_SelectionChanged;
            this.gridEX1.CellUpdated += this.gridEX1_CellUpdated;
            this.gridEX1.RowCountChanged += this.gridEX1_RowCountChanged;
            this.gridEX1.KeyPress += this.gridEX1_KeyPress;
            this.gridEX1.KeyDown += this.gridEX1_KeyDown;
            this.gridEX1.SizeChanged += this.gridEX1_SizeChanged;
            this.splitter1.Dock = DockStyle.Bottom;
            this.splitter1.SplitterMoved += this.splitter1_SplitterMoved;
            // 
            // panel3: the totals, the special message and the description
            // 
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Height = 150;
            this.panel3.AutoScroll = true;
            this.nebTotalAmount.ReadOnly = this.nebTotalDiscount.ReadOnly = this.nebTotalTax.ReadOnly = this.nebTotalPaybleAmount.ReadOnly = true;
            this.nebBeforInvoiceAmount.ReadOnly = this.nebTotalBuy.ReadOnly = this.nebReminder.ReadOnly = true;
            this.nebTotalAmount.TextChanged += this.nebTotalAmount_TextChanged;
            SaleLayout.Pair(this.panel3, "جمع کل:", this.nebTotalAmount);
            SaleLayout.Pair(this.panel3, "جمع تخفیفات:", this.nebTotalDiscount);
            this.lblTax.AutoSize = true;
            this.lblTax.Text = "جمع مالیات و عوارض:";
            this.panel3.Controls.AddRange(new Control[] { this.lblTax, this.nebTotalTax });
            this.lblDiscontType.AutoSize = true;
            this.nudInvoicePercentDiscount.ValueChanged += this.nudInvoicePercentDiscount_ValueChanged;
            this.panel3.Controls.AddRange(new Control[] { this.lblDiscontType, this.nudInvoicePercentDiscount });
            this.nudInvoiceRialDiscount.Maximum = 100000000000M;
            this.nudInvoiceRialDiscount.Size = new Size(110, 21);
            this.nudInvoiceRialDiscount.ValueChanged += this.nudInvoiceRialDiscount_ValueChanged;
            this.nudInvoiceRialDiscount.KeyPress += this.nudInvoiceRialDiscount_KeyPress;
            this.nudInvoiceRialDiscount.Enter += this.nudInvoiceRialDiscount_Enter;
            this.nudInvoiceRialDiscount.Leave += this.nudInvoiceRialDiscount_Leave;
            SaleLayout.Pair(this.panel3, "تخفیف ریالی فاکتور:", this.nudInvoiceRialDiscount);
            this.nebDecrease.Leave += this.nebDecreaseAndDecreas_Leave;
            SaleLayout.Pair(this.panel3, "کسر و اضافه:", this.nebDecrease);
            SaleLayout.Pair(this.panel3, "مبلغ قابل پرداخت:", this.nebTotalPaybleAmount);
            this.nebGotMoney.KeyDown += this.nebGotMoney_KeyDown;
            this.nebGotMoney.TextChanged += this.nebGotMoney_TextChanged;
            SaleLayout.Pair(this.panel3, "دریافتی:", this.nebGotMoney);
            SaleLayout.Pair(this.panel3, "باقیمانده:", this.nebReminder);
            SaleLayout.Pair(this.panel3, "مبلغ فاکتور قبلی:", this.nebBeforInvoiceAmount);
            SaleLayout.Pair(this.panel3, "جمع خرید:", this.nebTotalBuy);
            this.cmbSpecialMessage.Size = new Size(200, 21);
            this.cmbSpecialMessage.TextChanged += this.cmbSpecialMessage_TextChanged;
            this.cmbSpecialMessage.SelectedIndexChanged += this.cmbSpecialMessage_SelectedIndexChanged;
            this.cmbSpecialMessage.KeyDown += this.cmbSpecialMessage_KeyDown;
            SaleLayout.Pair(this.panel3, "پیام ویژه:", this.cmbSpecialMessage);
            SaleLayout.AddButton(this.panel3, this.btnSaveMessage0, "ذخیره پیام", this.btnSaveMessage_Click);
            SaleLayout.AddButton(this.panel3, this.btnDeleteMessage0, "حذف پیام", this.btnDeleteMessage_Click);
            this.cmbDescription.Size = new Size(200, 21);
            this.cmbDescription.TextChanged += this.cmbDescription_TextChanged;
            this.cmbDescription.SelectedIndexChanged += this.cmbDescription_SelectedIndexChanged;
            this.cmbDescription.KeyDown += this.cmbDescription_KeyDown;
            SaleLayout.Pair(this.panel3, "توضیحات:", this.cmbDescription);
            SaleLayout.AddButton(this.panel3, this.btnSaveDescription0, "ذخیره توضیح", this.btnSaveDescription_Click);
            SaleLayout.AddButton(this.panel3, this.btnDeleteDescription0, "حذف توضیح", this.btnDeleteDescription_Click);
            // 
            // panel1: the middle part
            // 
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Controls.AddRange(new Control[] { this.gridEX1, this.splitter1, this.panel3, this.panel2 });
            // 
            // pnlGoodInfo
            // 
            this.pnlInnerGoodInfo.Dock = DockStyle.Fill;
            this.pnlInnerGoodInfo.AutoScroll = true;
            this.lblGoodName.AutoSize = true;
            this.lblGoodName.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.lblGroup.AutoSize = true;
            this.lblGroup.MouseHover += this.lblGroup_MouseHover;
            this.lblGroup.MouseLeave += this.lblGroup_MouseLeave;
            this.cmbSalePrices.SelectedIndexChanged += this.cmbSalePrices_SelectedIndexChanged;
            this.btnSaveNewPrice.Text = "ذخیره قیمت جدید";
            this.btnSaveNewPrice.Size = new Size(120, 25);
            this.btnSaveNewPrice.Click += this.btnSaveNewPrice_Click;
            this.pcbImage.Size = new Size(120, 90);
            this.pcbImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.grxStoreCount.Size = new Size(260, 90);
            this.grxStoreCount.CellValueChanged += this.grxStoreCount_CellValueChanged;
            this.pnlListTypeProps.AutoSize = true;
            this.pnlListTypeProps.Visible = false;
            this.pnlGoodInfoChild.AutoSize = true;
            this.tsmCopy.Text = "کپی";
            this.tsmCopy.Click += this.tsmCopy_Click;
            this.contextMenuStrip1.Items.Add(this.tsmCopy);
            this.lblCode.ContextMenuStrip = this.contextMenuStrip1;
            SaleLayout.Pair(this.pnlGoodInfoChild, "کد کالا:", this.lblCode, true);
            SaleLayout.Pair(this.pnlGoodInfoChild, "موجودی:", this.lblTotalCount, true);
            SaleLayout.Pair(this.pnlGoodInfoChild, "میانگین خرید در تعداد:", this.lblAVGBuyDependCount, true);
            SaleLayout.Pair(this.pnlGoodInfoChild, "میانگین خرید:", this.lblAVGBuy, true);
            SaleLayout.Pair(this.pnlGoodInfoChild, "آخرین خرید با تخفیف:", this.lblLastBuyPriceWithDiscount, true);
            SaleLayout.Pair(this.pnlGoodInfoChild, "آخرین خرید بدون تخفیف:", this.lblLastBuyPriceWithOutDiscount, true);
            SaleLayout.Pair(this.pnlGoodInfoChild, "آخرین فروش به مشتری:", this.lblLastSaleToCS, true);
            this.pnlInnerGoodInfo.Controls.AddRange(new Control[] { this.lblGoodName, this.lblGroup, this.cmbSalePrices, this.btnSaveNewPrice, this.pcbImage, this.grxStoreCount, this.pnlListTypeProps, this.pnlGoodInfoChild });
            AddPanel(this.pnlGoodInfo, this.pnlGoodInfoContainer, "pnlGoodInfo", "اطلاعات کالا", this.pnlInnerGoodInfo);
            // 
            // pnlCustomer
            // 
            var flpCustomer = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            this.txtCustomers.Size = new Size(200, 24);
            this.txtCustomers.ItemSelected += this.txtCustomer_SelectedItem;
            this.txtCustomers.TextChange += this.txtCustomers_TextChange;
            this.txtCustomers.KeyPress += this.txtCustomers_KeyPress;
            this.nebCustomerCode.KeyPress += this.nebCustomerCode_KeyPress;
            SaleLayout.Pair(flpCustomer, "کد مشتری:", this.nebCustomerCode, true);
            SaleLayout.Pair(flpCustomer, "مشتری:", this.txtCustomers, true);
            SaleLayout.AddButton(flpCustomer, this.btnEditCustomer0, "ویرایش مشتری", this.btnEditCustomer_Click);
            SaleLayout.AddButton(flpCustomer, this.btnClearCustomer0, "حذف مشتری", this.btnClearCustomer_Click);
            flpCustomer.SetFlowBreak(this.btnClearCustomer0, true);
            SaleLayout.Pair(flpCustomer, "مانده حساب:", this.lblCustomerReminderAccount);
            SaleLayout.Pair(flpCustomer, "", this.lblCustomerReminderState, true);
            SaleLayout.Pair(flpCustomer, "مانده با چک:", this.lblCustomerReminderAccountAndCheque);
            SaleLayout.Pair(flpCustomer, "", this.lblCustomerReminderStateAndCheque, true);
            SaleLayout.Pair(flpCustomer, "اعتبار کل:", this.lblTotalCredit, true);
            SaleLayout.Pair(flpCustomer, "اعتبار مصرف شده:", this.lblUsageCredit, true);
            SaleLayout.Pair(flpCustomer, "مانده اعتبار:", this.lblReminderCredit, true);
            SaleLayout.Pair(flpCustomer, "جدول تخفیف:", this.lblDiscountTable, true);
            SaleLayout.Pair(flpCustomer, "خرید از فروشگاه:", this.lblCustomerTotalBuyLocal, true);
            SaleLayout.Pair(flpCustomer, "خرید در باشگاه:", this.lblCustomerTotalBuyClub, true);
            this.rtxtCustomerGroups.Size = new Size(250, 50);
            this.rtxtCustomerGroups.ReadOnly = true;
            SaleLayout.Pair(flpCustomer, "گروه های مشتری:", this.rtxtCustomerGroups, true);
            this.chkAddDiscountToAccount.Text = "تخفیف به حساب تخفیفات مشتری";
            this.chkAddDiscountToAccount.AutoSize = true;
            this.chkAddDiscountToAccount.CheckedChanged += this.chkAddDiscountToAccount_CheckedChanged;
            this.chkAddDiscountToAccount.EnabledChanged += this.chkAddDiscountToAccount_EnabledChanged;
            flpCustomer.Controls.Add(this.chkAddDiscountToAccount);
            flpCustomer.SetFlowBreak(this.chkAddDiscountToAccount, true);
            SaleLayout.Pair(flpCustomer, "حساب تخفیفات:", this.lblDiscountAccount);
            SaleLayout.Pair(flpCustomer, "", this.lblDiscountAccountState, true);
            SaleLayout.AddButton(flpCustomer, this.btnShowMoeinDetail0, "گردش حساب", this.btnShowMoeinDetail_Click);
            SaleLayout.AddButton(flpCustomer, this.btnShowSaleDocs0, "فاکتورهای مشتری", this.btnShowSaleDocs_Click);
            AddPanel(this.pnlCustomer, this.pnlCustomerContainer, "pnlCustomer", "مشتری", flpCustomer);
            // 
            // pnlSeller
            // 
            this.pnlPersonnel.Dock = DockStyle.Top;
            this.pnlPersonnel.Height = 130;
            this.nebSellerCode.KeyDown += this.nebSellerCode_KeyDown;
            this.cmbSellers.SelectedIndexChanged += this.cmbSellers_SelectedIndexChanged;
            this.cmbSellers.TextChanged += this.cmbSellers_TextChanged;
            SaleLayout.Pair(this.pnlPersonnel, "کد فروشنده:", this.nebSellerCode, true);
            SaleLayout.Pair(this.pnlPersonnel, "فروشنده:", this.cmbSellers, true);
            SaleLayout.Pair(this.pnlPersonnel, "نحوه پورسانت:", this.lblCommissionMode, true);
            SaleLayout.Pair(this.pnlPersonnel, "مانده حساب:", this.lblsellerReminderAccount);
            SaleLayout.Pair(this.pnlPersonnel, "", this.lblsellerReminderState, true);
            SaleLayout.Pair(this.pnlPersonnel, "پورسانت این فاکتور:", this.lblSellerCommissionForThisInvoice, true);
            SaleLayout.Pair(this.pnlPersonnel, "", this.lblPersonel, true);
            this.grxPersonnelPercent.Dock = DockStyle.Fill;
            this.grxPersonnelPercent.CellUpdated += this.grxPersonnelPercent_CellUpdated;
            this.grxPersonnelPercent.CellValueChanged += this.grxPersonnelPercent_CellValueChanged;
            this.pnlPersonelCommision.Dock = DockStyle.Fill;
            this.pnlPersonelCommision.Controls.Add(this.grxPersonnelPercent);
            var pnlSellerInner = new Panel { Dock = DockStyle.Fill };
            pnlSellerInner.Controls.AddRange(new Control[] { this.pnlPersonelCommision, this.pnlPersonnel });
            AddPanel(this.pnlSeller, this.pnlSellerContainer, "pnlSeller", "فروشنده", pnlSellerInner);
            // 
            // pnlCourier, pnlMoreUsageGoods
            // 
            this.selectCourierUserControl1.Dock = DockStyle.Fill;
            AddPanel(this.pnlCourier, this.pnlCourierContainer, "pnlCourier", "پیک", this.selectCourierUserControl1);
            this.showMoreUsageGoodsUserControl1.Dock = DockStyle.Fill;
            this.showMoreUsageGoodsUserControl1.SelectedGood += this.showMoreUsageGoodsUserControl1_SelectedGood;
            AddPanel(this.pnlMoreUsageGoods, this.pnlMoreUsageGoodsContainer, "pnlMoreUsageGoods", "کالاهای پر مصرف", this.showMoreUsageGoodsUserControl1);
            // 
            // uiPanel0: the right-hand group
            // 
            this.uiPanel0.Name = "uiPanel0";
            this.uiPanel0.Dock = DockStyle.Right;
            this.uiPanel0.Width = 300;
            this.uiPanel0.Controls.AddRange(new Control[] { this.pnlMoreUsageGoods, this.pnlCourier, this.pnlSeller, this.pnlCustomer, this.pnlGoodInfo });
            this.uiPanel0.SizeChanged += this.uiPanel0_SizeChanged;
            this.uiPanelManager1.PanelActivated += this.uiPanelManager1_PanelActivated;
            this.uiPanelManager1.PanelClosedChanged += this.uiPanelManager1_PanelClosedChanged;
            this.timer1.Interval = 500;
            this.timer1.Tick += this.timer1_Tick;
            // 
            // SaleUserControl
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolbar1);
            this.uiPanelManager1.ContainerControl = this;
            this.uiPanelManager1.Panels.Add(this.uiPanel0);
            this.Name = "SaleUserControl";
            this.Size = new Size(1000, 600);
            this.Load += this.SaleUserControl_Load;
            this.ResumeLayout(false);
        }

        private static void AddPanel(UIPanel panel, UIPanelInnerContainer container, string name, string text, Control content)
        {
            panel.Name = name;
            panel.Text = text;
            container.Controls.Add(content);
            panel.InnerContainer = container;
        }
    }
}
