using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;

namespace ValvoTo.UserControls.Sale
{
    partial class QuickSaleUserControl
    {
        // The invoice grid with the goods box above and the total and buttons below; the frequent
        // goods (panel 0) and the keypad (panel 1) dock beside it.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.panel2 = new FlowLayoutPanel();
            this.goodTextBox = new ValvoTo.UserControls.Global.GoodTextBoxUserControl();
            this.txtCustomers = new ValvoTo.UserControls.Global.ListTextBoxUserControl();
            this.txtGoodCount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.panel3 = new FlowLayoutPanel();
            this.nebTotalPaybleAmount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebBeforInvoiceAmount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebGotMoney = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.btnSave = new Button();
            this.btnSaveWitoutPrint = new Button();
            this.btnNew = new Button();
            this.btnDelete = new Button();
            this.btnPrintLastDoc = new Button();
            this.btnMoreUsageGood = new Button();
            this.btnKeyboard = new Button();
            this.btnLockScreen = new Button();
            this.btnFullScreen = new Button();
            this.btnNormalScreen = new Button();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiPanelManager1 = new UIPanelManager(this.components);
            this.uipnlButtons = new UIPanel();
            this.ButtonsContainer = new UIPanelInnerContainer();
            this.showMoreUsageGoodsUserControl1 = new ShowMoreUsageGoodsUserControl();
            this.uiPanelKeyboard = new UIPanel();
            this.uiPanelKeyboardContainer = new UIPanelInnerContainer();
            this.keyboardUserControl1 = new KeyboardUserControl();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            // 
            // panel2: goods, customer and item count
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
            this.txtCustomers.Size = new Size(200, 24);
            this.txtCustomers.ItemSelected += this.txtCustomer_SelectedItem;
            this.txtCustomers.KeyPress += this.txtCustomers_KeyPress;
            SaleLayout.Pair(this.panel2, "مشتری:", this.txtCustomers);
            this.txtGoodCount.ReadOnly = true;
            SaleLayout.Pair(this.panel2, "تعداد اقلام:", this.txtGoodCount);
            // 
            // gridEX1: the invoice rows, with a plus and a minus button a row
            // 
            this.gridEX1.Dock = DockStyle.Fill;
            this.gridEX1.Name = "gridEX1";
            SaleLayout.AddColumns(this.gridEX1);
            foreach (string key in new[] { "clmAddCount", "clmMinesCount" })
            {
                Janus.Windows.GridEX.GridEXColumn column = this.gridEX1.RootTable.Columns.Add(key);
                column.Caption = key == "clmAddCount" ? "+" : "-";
                column.Width = 30;
                column.ColumnType = Janus.Windows.GridEX.ColumnType.Button;
            }
            this.gridEX1.CellUpdated += this.gridEX1_CellUpdated;
            this.gridEX1.RowCountChanged += this.gridEX1_RowCountChanged;
            this.gridEX1.SelectionChanged += this.gridEX1_SelectionChanged;
            this.gridEX1.KeyPress += this.gridEX1_KeyPress;
            this.gridEX1.KeyDown += this.gridEX1_KeyDown;
            this.gridEX1.SizeChanged += this.gridEX1_SizeChanged;
            // 
            // panel3: the total and the buttons
            // 
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Height = 110;
            this.nebTotalPaybleAmount.ReadOnly = this.nebBeforInvoiceAmount.ReadOnly = true;
            this.nebTotalPaybleAmount.Font = new Font("Tahoma", 18F, FontStyle.Bold);
            this.nebTotalPaybleAmount.Size = new Size(220, 36);
            SaleLayout.Pair(this.panel3, "مبلغ قابل پرداخت:", this.nebTotalPaybleAmount);
            this.nebGotMoney.KeyDown += this.nebGotMoney_KeyDown;
            this.nebGotMoney.TextChanged += this.nebGotMoney_TextChanged;
            SaleLayout.Pair(this.panel3, "دریافتی:", this.nebGotMoney);
            SaleLayout.Pair(this.panel3, "فاکتور قبلی:", this.nebBeforInvoiceAmount, true);
            SaleLayout.AddButton(this.panel3, this.btnSave, "ذخیره و چاپ", this.btnSave_Click);
            SaleLayout.AddButton(this.panel3, this.btnSaveWitoutPrint, "ذخیره بدون چاپ", this.btnSaveWitoutPrint_Click);
            SaleLayout.AddButton(this.panel3, this.btnNew, "جدید", this.btnNew_Click);
            SaleLayout.AddButton(this.panel3, this.btnDelete, "حذف ردیف", this.btnDelete_Click);
            SaleLayout.AddButton(this.panel3, this.btnPrintLastDoc, "چاپ آخرین فاکتور", this.btnPrintLastDoc_Click);
            SaleLayout.AddButton(this.panel3, this.btnMoreUsageGood, "کالاهای پر مصرف", this.btnMoreUsageGood_Click);
            SaleLayout.AddButton(this.panel3, this.btnKeyboard, "صفحه کلید", this.btnKeyboard_Click);
            SaleLayout.AddButton(this.panel3, this.btnLockScreen, "قفل صفحه", this.btnLockScreen_Click);
            SaleLayout.AddButton(this.panel3, this.btnFullScreen, "تمام صفحه", this.btnFullScreen_Click);
            SaleLayout.AddButton(this.panel3, this.btnNormalScreen, "حالت عادی", this.btnNormalScreen_Click);
            this.btnNormalScreen.Visible = false;
            SaleLayout.AddButton(this.panel3, this.btnExit, "خروج", this.btnExit_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Controls.AddRange(new Control[] { this.gridEX1, this.panel3, this.panel2 });
            // 
            // uipnlButtons, uiPanelKeyboard
            // 
            this.uipnlButtons.Name = "uipnlButtons";
            this.uipnlButtons.Text = "کالاهای پر مصرف";
            this.uipnlButtons.Dock = DockStyle.Right;
            this.uipnlButtons.Width = 300;
            this.uipnlButtons.SizeChanged += this.uipnlButtons_SizeChanged;
            this.showMoreUsageGoodsUserControl1.Dock = DockStyle.Fill;
            this.showMoreUsageGoodsUserControl1.SelectedGood += this.showMoreUsageGoodsUserControl1_SelectedGood;
            this.ButtonsContainer.Controls.Add(this.showMoreUsageGoodsUserControl1);
            this.uipnlButtons.InnerContainer = this.ButtonsContainer;
            this.uiPanelKeyboard.Name = "uiPanelKeyboard";
            this.uiPanelKeyboard.Text = "صفحه کلید";
            this.uiPanelKeyboard.Dock = DockStyle.Left;
            this.uiPanelKeyboard.Width = 200;
            this.keyboardUserControl1.Dock = DockStyle.Top;
            this.keyboardUserControl1.Size = new Size(200, 250);
            this.keyboardUserControl1.SizeChanged += this.keyboardUserControl1_SizeChanged;
            this.uiPanelKeyboardContainer.Controls.Add(this.keyboardUserControl1);
            this.uiPanelKeyboard.InnerContainer = this.uiPanelKeyboardContainer;
            this.uiPanelManager1.PanelActivated += this.uiPanelManager1_PanelActivated;
            this.timer1.Interval = 500;
            this.timer1.Tick += this.timer1_Tick;
            // 
            // QuickSaleUserControl
            // 
            this.Controls.Add(this.panel1);
            this.uiPanelManager1.ContainerControl = this;
            this.uiPanelManager1.Panels.Add(this.uipnlButtons);
            this.uiPanelManager1.Panels.Add(this.uiPanelKeyboard);
            this.Name = "QuickSaleUserControl";
            this.Size = new Size(1000, 600);
            this.Load += this.SaleUserControl_Load;
            this.ResumeLayout(false);
        }
    }
}
