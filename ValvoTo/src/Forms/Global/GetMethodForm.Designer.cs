using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.PosBank;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using Janus.Windows.GridEX;
using System;
using System.Data;
using System.Windows.Forms;


namespace ValvoTo.Forms.Global
{
    public partial class GetMethodForm : ForInheritForm
    {
        public enum CalledBy
        {
            Sale = 1,
            BuyReturn = 2
        }

        public enum ChequeFields
        {
            ChequeNumber = 1,
            Amount = 2
        }

        Classes.Cheque.GetChequeCollection _getCheques = new Classes.Cheque.GetChequeCollection();


        public Guid BranchID { get { return _branchID; } }
        public Guid ExtraBranchID { get { return _extraBranchID; } }
        public Guid CashID { get; set; }
        public long GetByCash { get { return (long)nebCash.Value; } }
        public long GetByCredit { get { return (long)nebCredit.Value; } }
        public long GetByCart { get { return (long)nebCart.Value; } }
        public long GetByExtraCart { get; set; }
        public long GetByDiscount { get { return (long)nebDiscountAccount.Value; } }
        public Classes.Cheque.GetChequeCollection GetCheques { get { return _getCheques; } }
        public bool PriceHasBeenSentToDevice { get; set; }
        public long GetByCheque
        {
            get
            {
                long totalAmount = 0;
                foreach (Janus.Windows.GridEX.GridEXRow row in gridEXCheque.GetRows())
                {
                    long a;
                    long.TryParse(row.Cells["Amount"].Value.ToString(), out a);
                    totalAmount += a;
                }

                return totalAmount;
            }
        }
        public string GetMethodText
        {
            get
            {
                string res = string.Empty;
                if (GetByCash > 0)
                    res += "مبلغ (" + GetByCash.ToString() + ") ریال نقدی، ";
                if (GetByCredit > 0)
                    res += "مبلغ (" + GetByCredit.ToString() + ") ریال اعتباری، ";
                if (GetByCart > 0)
                    res += "مبلغ (" + GetByCart.ToString() + ") ریال با کارت، ";
                if (GetByCheque > 0)
                    res += "مبلغ (" + GetByCheque.ToString() + ") ریال با چک، ";
                if (res.EndsWith("، "))
                    res = res.Substring(0, res.Length - 2);
                return res;
            }

        }

        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetMethodForm));
            Janus.Windows.GridEX.GridEXLayout gridEXCheque_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.pnlTotalAmount = new System.Windows.Forms.Panel();
            this.nebTotalAmount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlCredit = new System.Windows.Forms.Panel();
            this.lblCredit = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTotalCredit = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nebCredit = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlCash = new System.Windows.Forms.Panel();
            this.lblCash = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.nebCash = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlCart = new System.Windows.Forms.Panel();
            this.btnSendPriceToDevice = new Janus.Windows.EditControls.UIButton();
            this.btnAddBank = new Janus.Windows.EditControls.UIButton();
            this.lblBranch = new System.Windows.Forms.Label();
            this.lblBank = new System.Windows.Forms.Label();
            this.lblCart = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbAccountNumbers = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.cmbBanks = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.nebCart = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlCheque = new System.Windows.Forms.Panel();
            this.gridEXCheque = new Janus.Windows.GridEX.GridEX();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnRegCheque = new Janus.Windows.EditControls.UIButton();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.nebReminder = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label11 = new System.Windows.Forms.Label();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pnlDiscount = new System.Windows.Forms.Panel();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblDiscountState = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.lblDiscountAccount = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nebDiscountAccount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlPreGet = new System.Windows.Forms.Panel();
            this.nebPreGet = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCash = new Janus.Windows.EditControls.UIButton();
            this.btnCart = new Janus.Windows.EditControls.UIButton();
            this.btnCredit = new Janus.Windows.EditControls.UIButton();
            this.btnDiscount = new Janus.Windows.EditControls.UIButton();
            this.pnlTotalAmount.SuspendLayout();
            this.pnlCredit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlCash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlCart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlCheque.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXCheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.pnlDiscount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.pnlPreGet.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTotalAmount
            // 
            this.pnlTotalAmount.Controls.Add(this.nebTotalAmount);
            this.pnlTotalAmount.Controls.Add(this.label1);
            this.pnlTotalAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTotalAmount.Location = new System.Drawing.Point(0, 39);
            this.pnlTotalAmount.Name = "pnlTotalAmount";
            this.pnlTotalAmount.Size = new System.Drawing.Size(519, 39);
            this.pnlTotalAmount.TabIndex = 0;
            // 
            // nebTotalAmount
            // 
            this.nebTotalAmount.AllowDot = false;
            this.nebTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebTotalAmount.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebTotalAmount.IsForce = false;
            this.nebTotalAmount.IsNumber = false;
            this.nebTotalAmount.IsPhone = false;
            this.nebTotalAmount.Location = new System.Drawing.Point(180, 9);
            this.nebTotalAmount.MaxLength = 30;
            this.nebTotalAmount.Name = "nebTotalAmount";
            this.nebTotalAmount.Property = null;
            this.nebTotalAmount.RaiseEvent = true;
            this.nebTotalAmount.ReadOnly = true;
            this.nebTotalAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebTotalAmount.Size = new System.Drawing.Size(180, 27);
            this.nebTotalAmount.TabIndex = 0;
            this.nebTotalAmount.TabStop = false;
            this.nebTotalAmount.Text = "0";
            this.nebTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebTotalAmount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(365, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "مبلغ قابل دریافت:";
            // 
            // pnlCredit
            // 
            this.pnlCredit.Controls.Add(this.btnCredit);
            this.pnlCredit.Controls.Add(this.lblCredit);
            this.pnlCredit.Controls.Add(this.pictureBox1);
            this.pnlCredit.Controls.Add(this.lblTotalCredit);
            this.pnlCredit.Controls.Add(this.label6);
            this.pnlCredit.Controls.Add(this.nebCredit);
            this.pnlCredit.Controls.Add(this.label2);
            this.pnlCredit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCredit.Location = new System.Drawing.Point(0, 244);
            this.pnlCredit.Name = "pnlCredit";
            this.pnlCredit.Size = new System.Drawing.Size(519, 64);
            this.pnlCredit.TabIndex = 3;
            // 
            // lblCredit
            // 
            this.lblCredit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCredit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblCredit.Location = new System.Drawing.Point(5, 13);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Size = new System.Drawing.Size(169, 22);
            this.lblCredit.TabIndex = 220;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(519, 3);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 217;
            this.pictureBox1.TabStop = false;
            // 
            // lblTotalCredit
            // 
            this.lblTotalCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalCredit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblTotalCredit.Location = new System.Drawing.Point(180, 40);
            this.lblTotalCredit.Name = "lblTotalCredit";
            this.lblTotalCredit.Size = new System.Drawing.Size(180, 18);
            this.lblTotalCredit.TabIndex = 4;
            this.lblTotalCredit.Text = "0";
            this.lblTotalCredit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label6.Location = new System.Drawing.Point(365, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 17);
            this.label6.TabIndex = 3;
            this.label6.Text = "اعتبار:";
            // 
            // nebCredit
            // 
            this.nebCredit.AllowDot = false;
            this.nebCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCredit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebCredit.IsForce = false;
            this.nebCredit.IsNumber = false;
            this.nebCredit.IsPhone = false;
            this.nebCredit.Location = new System.Drawing.Point(180, 11);
            this.nebCredit.MaxLength = 30;
            this.nebCredit.Name = "nebCredit";
            this.nebCredit.Property = null;
            this.nebCredit.RaiseEvent = true;
            this.nebCredit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCredit.Size = new System.Drawing.Size(180, 27);
            this.nebCredit.TabIndex = 0;
            this.nebCredit.Text = "0";
            this.nebCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCredit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nebCredit.TextChanged += new System.EventHandler(this.nebCash_TextChanged);
            this.nebCredit.Enter += new System.EventHandler(this.nebCredit_Enter);
            this.nebCredit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebCredit_KeyDown);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(365, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "اعتباری:";
            // 
            // pnlCash
            // 
            this.pnlCash.Controls.Add(this.btnCash);
            this.pnlCash.Controls.Add(this.lblCash);
            this.pnlCash.Controls.Add(this.pictureBox2);
            this.pnlCash.Controls.Add(this.nebCash);
            this.pnlCash.Controls.Add(this.label3);
            this.pnlCash.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCash.Location = new System.Drawing.Point(0, 78);
            this.pnlCash.Name = "pnlCash";
            this.pnlCash.Size = new System.Drawing.Size(519, 39);
            this.pnlCash.TabIndex = 1;
            // 
            // lblCash
            // 
            this.lblCash.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCash.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblCash.Location = new System.Drawing.Point(5, 12);
            this.lblCash.Name = "lblCash";
            this.lblCash.Size = new System.Drawing.Size(169, 17);
            this.lblCash.TabIndex = 219;
            this.lblCash.Text = "0";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(519, 3);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 218;
            this.pictureBox2.TabStop = false;
            // 
            // nebCash
            // 
            this.nebCash.AllowDot = false;
            this.nebCash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCash.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebCash.IsForce = false;
            this.nebCash.IsNumber = false;
            this.nebCash.IsPhone = false;
            this.nebCash.Location = new System.Drawing.Point(180, 9);
            this.nebCash.MaxLength = 30;
            this.nebCash.Name = "nebCash";
            this.nebCash.Property = null;
            this.nebCash.RaiseEvent = true;
            this.nebCash.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCash.Size = new System.Drawing.Size(180, 27);
            this.nebCash.TabIndex = 0;
            this.nebCash.Text = "0";
            this.nebCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCash.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nebCash.TextChanged += new System.EventHandler(this.nebCash_TextChanged);
            this.nebCash.Enter += new System.EventHandler(this.nebCash_Enter);
            this.nebCash.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebCash_KeyDown);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(365, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "نقدی:";
            // 
            // pnlCart
            // 
            this.pnlCart.Controls.Add(this.btnCart);
            this.pnlCart.Controls.Add(this.btnSendPriceToDevice);
            this.pnlCart.Controls.Add(this.btnAddBank);
            this.pnlCart.Controls.Add(this.lblBranch);
            this.pnlCart.Controls.Add(this.lblBank);
            this.pnlCart.Controls.Add(this.lblCart);
            this.pnlCart.Controls.Add(this.pictureBox3);
            this.pnlCart.Controls.Add(this.label8);
            this.pnlCart.Controls.Add(this.label9);
            this.pnlCart.Controls.Add(this.cmbAccountNumbers);
            this.pnlCart.Controls.Add(this.cmbBanks);
            this.pnlCart.Controls.Add(this.nebCart);
            this.pnlCart.Controls.Add(this.label4);
            this.pnlCart.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCart.Location = new System.Drawing.Point(0, 117);
            this.pnlCart.Name = "pnlCart";
            this.pnlCart.Size = new System.Drawing.Size(519, 127);
            this.pnlCart.TabIndex = 2;
            // 
            // btnSendPriceToDevice
            // 
            this.btnSendPriceToDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendPriceToDevice.Enabled = false;
            this.btnSendPriceToDevice.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnSendPriceToDevice.ImageSize = new System.Drawing.Size(18, 18);
            this.btnSendPriceToDevice.Location = new System.Drawing.Point(91, 36);
            this.btnSendPriceToDevice.Name = "btnSendPriceToDevice";
            this.btnSendPriceToDevice.Size = new System.Drawing.Size(80, 58);
            this.btnSendPriceToDevice.TabIndex = 222;
            this.btnSendPriceToDevice.Text = "ارسال مبلغ به                            دستگاه (F1) ";
            this.btnSendPriceToDevice.ToolTipText = "کارت خوان دوم";
            this.btnSendPriceToDevice.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSendPriceToDevice.Click += new System.EventHandler(this.btnSendPriceToDevice_Click);
            // 
            // btnAddBank
            // 
            this.btnAddBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddBank.Enabled = false;
            this.btnAddBank.Image = global::ValvoTo.Properties.Resources.Add;
            this.btnAddBank.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnAddBank.ImageSize = new System.Drawing.Size(18, 18);
            this.btnAddBank.Location = new System.Drawing.Point(180, 97);
            this.btnAddBank.Name = "btnAddBank";
            this.btnAddBank.Size = new System.Drawing.Size(180, 26);
            this.btnAddBank.TabIndex = 3;
            this.btnAddBank.Text = "حساب: ---";
            this.btnAddBank.ToolTipText = "کارت خوان دوم";
            this.btnAddBank.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnAddBank.Click += new System.EventHandler(this.btnAddBank_Click);
            // 
            // lblBranch
            // 
            this.lblBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBranch.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblBranch.Location = new System.Drawing.Point(6, 71);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(82, 19);
            this.lblBranch.TabIndex = 220;
            // 
            // lblBank
            // 
            this.lblBank.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBank.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblBank.Location = new System.Drawing.Point(6, 41);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(82, 19);
            this.lblBank.TabIndex = 220;
            // 
            // lblCart
            // 
            this.lblCart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCart.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblCart.Location = new System.Drawing.Point(6, 11);
            this.lblCart.Name = "lblCart";
            this.lblCart.Size = new System.Drawing.Size(82, 19);
            this.lblCart.TabIndex = 220;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(519, 3);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 218;
            this.pictureBox3.TabStop = false;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label8.Location = new System.Drawing.Point(365, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 17);
            this.label8.TabIndex = 79;
            this.label8.Text = "شماره حساب:";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label9.Location = new System.Drawing.Point(365, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 17);
            this.label9.TabIndex = 78;
            this.label9.Text = "بانک:";
            // 
            // cmbAccountNumbers
            // 
            this.cmbAccountNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAccountNumbers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbAccountNumbers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAccountNumbers.Enabled = false;
            this.cmbAccountNumbers.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbAccountNumbers.FormattingEnabled = true;
            this.cmbAccountNumbers.IsForce = true;
            this.cmbAccountNumbers.Location = new System.Drawing.Point(180, 67);
            this.cmbAccountNumbers.Name = "cmbAccountNumbers";
            this.cmbAccountNumbers.Property = null;
            this.cmbAccountNumbers.Size = new System.Drawing.Size(180, 27);
            this.cmbAccountNumbers.TabIndex = 2;
            this.cmbAccountNumbers.SelectedIndexChanged += new System.EventHandler(this.cmbAccountNumbers_SelectedIndexChanged);
            this.cmbAccountNumbers.TextChanged += new System.EventHandler(this.cmbAccountNumbers_TextChanged);
            // 
            // cmbBanks
            // 
            this.cmbBanks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBanks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBanks.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBanks.Enabled = false;
            this.cmbBanks.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbBanks.FormattingEnabled = true;
            this.cmbBanks.IsForce = true;
            this.cmbBanks.Location = new System.Drawing.Point(180, 37);
            this.cmbBanks.Name = "cmbBanks";
            this.cmbBanks.Property = null;
            this.cmbBanks.Size = new System.Drawing.Size(180, 27);
            this.cmbBanks.TabIndex = 1;
            this.cmbBanks.SelectedIndexChanged += new System.EventHandler(this.cmbBanks_SelectedIndexChanged);
            this.cmbBanks.EnabledChanged += new System.EventHandler(this.cmbBanks_EnabledChanged);
            // 
            // nebCart
            // 
            this.nebCart.AllowDot = false;
            this.nebCart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCart.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebCart.IsForce = false;
            this.nebCart.IsNumber = false;
            this.nebCart.IsPhone = false;
            this.nebCart.Location = new System.Drawing.Point(180, 7);
            this.nebCart.MaxLength = 30;
            this.nebCart.Name = "nebCart";
            this.nebCart.Property = null;
            this.nebCart.RaiseEvent = true;
            this.nebCart.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCart.Size = new System.Drawing.Size(180, 27);
            this.nebCart.TabIndex = 0;
            this.nebCart.Text = "0";
            this.nebCart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCart.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nebCart.TextChanged += new System.EventHandler(this.nebCash_TextChanged);
            this.nebCart.Enter += new System.EventHandler(this.nebCart_Enter);
            this.nebCart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebCart_KeyDown);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new System.Drawing.Point(365, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "کارت:";
            // 
            // pnlCheque
            // 
            this.pnlCheque.Controls.Add(this.gridEXCheque);
            this.pnlCheque.Controls.Add(this.btnRegCheque);
            this.pnlCheque.Controls.Add(this.pictureBox4);
            this.pnlCheque.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCheque.Location = new System.Drawing.Point(0, 372);
            this.pnlCheque.Name = "pnlCheque";
            this.pnlCheque.Size = new System.Drawing.Size(519, 120);
            this.pnlCheque.TabIndex = 5;
            // 
            // gridEXCheque
            // 
            this.gridEXCheque.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXCheque.AlternatingColors = true;
            this.gridEXCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEXCheque.ColumnAutoResize = true;
            gridEXCheque_DesignTimeLayout.LayoutString = resources.GetString("gridEXCheque_DesignTimeLayout.LayoutString");
            this.gridEXCheque.DesignTimeLayout = gridEXCheque_DesignTimeLayout;
            this.gridEXCheque.Font = new System.Drawing.Font("Tahoma", 9F);
            this.gridEXCheque.GroupByBoxVisible = false;
            this.gridEXCheque.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridEXCheque.ImageList = this.imageList1;
            this.gridEXCheque.Location = new System.Drawing.Point(5, 6);
            this.gridEXCheque.Name = "gridEXCheque";
            this.gridEXCheque.Size = new System.Drawing.Size(509, 76);
            this.gridEXCheque.TabIndex = 220;
            this.gridEXCheque.TabStop = false;
            this.gridEXCheque.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEXCheque.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEXCheque_LinkClicked);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Delete.png");
            this.imageList1.Images.SetKeyName(1, "Edit.png");
            // 
            // btnRegCheque
            // 
            this.btnRegCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRegCheque.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnRegCheque.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRegCheque.HighlightActiveButton = false;
            this.btnRegCheque.Image = global::ValvoTo.Properties.Resources.New;
            this.btnRegCheque.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnRegCheque.Location = new System.Drawing.Point(180, 84);
            this.btnRegCheque.Name = "btnRegCheque";
            this.btnRegCheque.Size = new System.Drawing.Size(180, 33);
            this.btnRegCheque.TabIndex = 0;
            this.btnRegCheque.Text = "ثبت چک    (F9)";
            this.btnRegCheque.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnRegCheque.Click += new System.EventHandler(this.btnRegCheque_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(519, 3);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 218;
            this.pictureBox4.TabStop = false;
            // 
            // nebReminder
            // 
            this.nebReminder.AllowDot = false;
            this.nebReminder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebReminder.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebReminder.IsForce = false;
            this.nebReminder.IsNumber = false;
            this.nebReminder.IsPhone = false;
            this.nebReminder.Location = new System.Drawing.Point(180, 9);
            this.nebReminder.MaxLength = 30;
            this.nebReminder.Name = "nebReminder";
            this.nebReminder.Property = null;
            this.nebReminder.RaiseEvent = true;
            this.nebReminder.ReadOnly = true;
            this.nebReminder.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebReminder.Size = new System.Drawing.Size(180, 27);
            this.nebReminder.TabIndex = 0;
            this.nebReminder.Text = "0";
            this.nebReminder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebReminder.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label11.Location = new System.Drawing.Point(365, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 17);
            this.label11.TabIndex = 95;
            this.label11.Text = "مانده:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Cancel;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(169, 541);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(107, 35);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "انصراف (ESC)";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(282, 541);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(107, 35);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "تایید (F2)";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox5);
            this.panel1.Controls.Add(this.nebReminder);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 492);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(519, 41);
            this.panel1.TabIndex = 6;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(0, 0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(519, 3);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 218;
            this.pictureBox5.TabStop = false;
            // 
            // pnlDiscount
            // 
            this.pnlDiscount.Controls.Add(this.btnDiscount);
            this.pnlDiscount.Controls.Add(this.lblDiscount);
            this.pnlDiscount.Controls.Add(this.lblDiscountState);
            this.pnlDiscount.Controls.Add(this.pictureBox6);
            this.pnlDiscount.Controls.Add(this.lblDiscountAccount);
            this.pnlDiscount.Controls.Add(this.label7);
            this.pnlDiscount.Controls.Add(this.nebDiscountAccount);
            this.pnlDiscount.Controls.Add(this.label10);
            this.pnlDiscount.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDiscount.Location = new System.Drawing.Point(0, 308);
            this.pnlDiscount.Name = "pnlDiscount";
            this.pnlDiscount.Size = new System.Drawing.Size(519, 64);
            this.pnlDiscount.TabIndex = 4;
            // 
            // lblDiscount
            // 
            this.lblDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDiscount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblDiscount.Location = new System.Drawing.Point(5, 13);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(169, 22);
            this.lblDiscount.TabIndex = 220;
            // 
            // lblDiscountState
            // 
            this.lblDiscountState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDiscountState.Location = new System.Drawing.Point(66, 40);
            this.lblDiscountState.Name = "lblDiscountState";
            this.lblDiscountState.Size = new System.Drawing.Size(108, 13);
            this.lblDiscountState.TabIndex = 218;
            this.lblDiscountState.Text = "---";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(0, 0);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(519, 3);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 217;
            this.pictureBox6.TabStop = false;
            // 
            // lblDiscountAccount
            // 
            this.lblDiscountAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDiscountAccount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblDiscountAccount.Location = new System.Drawing.Point(180, 41);
            this.lblDiscountAccount.Name = "lblDiscountAccount";
            this.lblDiscountAccount.Size = new System.Drawing.Size(180, 18);
            this.lblDiscountAccount.TabIndex = 4;
            this.lblDiscountAccount.Text = "0";
            this.lblDiscountAccount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label7.Location = new System.Drawing.Point(365, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = "مانده:";
            // 
            // nebDiscountAccount
            // 
            this.nebDiscountAccount.AllowDot = false;
            this.nebDiscountAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebDiscountAccount.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebDiscountAccount.IsForce = false;
            this.nebDiscountAccount.IsNumber = false;
            this.nebDiscountAccount.IsPhone = false;
            this.nebDiscountAccount.Location = new System.Drawing.Point(180, 11);
            this.nebDiscountAccount.MaxLength = 30;
            this.nebDiscountAccount.Name = "nebDiscountAccount";
            this.nebDiscountAccount.Property = null;
            this.nebDiscountAccount.RaiseEvent = true;
            this.nebDiscountAccount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebDiscountAccount.Size = new System.Drawing.Size(180, 27);
            this.nebDiscountAccount.TabIndex = 0;
            this.nebDiscountAccount.Text = "0";
            this.nebDiscountAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebDiscountAccount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nebDiscountAccount.TextChanged += new System.EventHandler(this.nebCash_TextChanged);
            this.nebDiscountAccount.Enter += new System.EventHandler(this.nebDiscountAccount_Enter);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label10.Location = new System.Drawing.Point(365, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 17);
            this.label10.TabIndex = 1;
            this.label10.Text = "حساب تخفیفات:";
            // 
            // pnlPreGet
            // 
            this.pnlPreGet.Controls.Add(this.nebPreGet);
            this.pnlPreGet.Controls.Add(this.label5);
            this.pnlPreGet.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPreGet.Location = new System.Drawing.Point(0, 0);
            this.pnlPreGet.Name = "pnlPreGet";
            this.pnlPreGet.Size = new System.Drawing.Size(519, 39);
            this.pnlPreGet.TabIndex = 9;
            // 
            // nebPreGet
            // 
            this.nebPreGet.AllowDot = false;
            this.nebPreGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebPreGet.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.nebPreGet.IsForce = false;
            this.nebPreGet.IsNumber = false;
            this.nebPreGet.IsPhone = false;
            this.nebPreGet.Location = new System.Drawing.Point(180, 9);
            this.nebPreGet.MaxLength = 30;
            this.nebPreGet.Name = "nebPreGet";
            this.nebPreGet.Property = null;
            this.nebPreGet.RaiseEvent = true;
            this.nebPreGet.ReadOnly = true;
            this.nebPreGet.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebPreGet.Size = new System.Drawing.Size(180, 27);
            this.nebPreGet.TabIndex = 0;
            this.nebPreGet.TabStop = false;
            this.nebPreGet.Text = "0";
            this.nebPreGet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebPreGet.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label5.Location = new System.Drawing.Point(365, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "بیعانه:";
            // 
            // btnCash
            // 
            this.btnCash.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCash.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnCash.ImageSize = new System.Drawing.Size(18, 18);
            this.btnCash.Location = new System.Drawing.Point(468, 4);
            this.btnCash.Name = "btnCash";
            this.btnCash.Size = new System.Drawing.Size(48, 32);
            this.btnCash.TabIndex = 223;
            this.btnCash.Text = "F5";
            this.btnCash.ToolTipText = "کارت خوان دوم";
            this.btnCash.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCash.Click += new System.EventHandler(this.btnCash_Click);
            // 
            // btnCart
            // 
            this.btnCart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCart.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnCart.ImageSize = new System.Drawing.Size(18, 18);
            this.btnCart.Location = new System.Drawing.Point(468, 4);
            this.btnCart.Name = "btnCart";
            this.btnCart.Size = new System.Drawing.Size(48, 120);
            this.btnCart.TabIndex = 224;
            this.btnCart.Text = "F6";
            this.btnCart.ToolTipText = "کارت خوان دوم";
            this.btnCart.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCart.Click += new System.EventHandler(this.btnCart_Click);
            // 
            // btnCredit
            // 
            this.btnCredit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCredit.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnCredit.ImageSize = new System.Drawing.Size(18, 18);
            this.btnCredit.Location = new System.Drawing.Point(468, 5);
            this.btnCredit.Name = "btnCredit";
            this.btnCredit.Size = new System.Drawing.Size(48, 54);
            this.btnCredit.TabIndex = 225;
            this.btnCredit.Text = "F7";
            this.btnCredit.ToolTipText = "کارت خوان دوم";
            this.btnCredit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCredit.Click += new System.EventHandler(this.btnCredit_Click);
            // 
            // btnDiscount
            // 
            this.btnDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDiscount.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDiscount.ImageSize = new System.Drawing.Size(18, 18);
            this.btnDiscount.Location = new System.Drawing.Point(468, 5);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.Size = new System.Drawing.Size(48, 54);
            this.btnDiscount.TabIndex = 226;
            this.btnDiscount.Text = "F8";
            this.btnDiscount.ToolTipText = "کارت خوان دوم";
            this.btnDiscount.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDiscount.Click += new System.EventHandler(this.btnDiscount_Click);
            // 
            // GetMethodForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(519, 583);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pnlCheque);
            this.Controls.Add(this.pnlDiscount);
            this.Controls.Add(this.pnlCredit);
            this.Controls.Add(this.pnlCart);
            this.Controls.Add(this.pnlCash);
            this.Controls.Add(this.pnlTotalAmount);
            this.Controls.Add(this.pnlPreGet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetMethodForm";
            this.Text = "نحوه دریافت";
            this.Activated += new System.EventHandler(this.GetMethodForm_Activated);
            this.Load += new System.EventHandler(this.GetMethodForm_Load);
            this.pnlTotalAmount.ResumeLayout(false);
            this.pnlTotalAmount.PerformLayout();
            this.pnlCredit.ResumeLayout(false);
            this.pnlCredit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlCash.ResumeLayout(false);
            this.pnlCash.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlCart.ResumeLayout(false);
            this.pnlCart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlCheque.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.pnlDiscount.ResumeLayout(false);
            this.pnlDiscount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.pnlPreGet.ResumeLayout(false);
            this.pnlPreGet.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTotalAmount;
        private System.Windows.Forms.Panel pnlCredit;
        private System.Windows.Forms.Panel pnlCash;
        private System.Windows.Forms.Panel pnlCart;
        private System.Windows.Forms.Panel pnlCheque;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebTotalAmount;
        private System.Windows.Forms.Label label6;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebCredit;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebCash;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebCart;
        private System.Windows.Forms.Label lblTotalCredit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbAccountNumbers;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbBanks;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebReminder;
        private System.Windows.Forms.Label label11;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox5;
        private Janus.Windows.EditControls.UIButton btnRegCheque;
        private System.Windows.Forms.ImageList imageList1;
        private Janus.Windows.GridEX.GridEX gridEXCheque;
        private System.Windows.Forms.Panel pnlDiscount;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label lblDiscountAccount;
        private System.Windows.Forms.Label label7;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebDiscountAccount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblDiscountState;
        private System.Windows.Forms.Panel pnlPreGet;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebPreGet;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblCredit;
        private System.Windows.Forms.Label lblCash;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Label lblBank;
        private System.Windows.Forms.Label lblCart;
        private System.Windows.Forms.Label lblDiscount;
        private Janus.Windows.EditControls.UIButton btnAddBank;
        private Janus.Windows.EditControls.UIButton btnSendPriceToDevice;
        private Janus.Windows.EditControls.UIButton btnCredit;
        private Janus.Windows.EditControls.UIButton btnCash;
        private Janus.Windows.EditControls.UIButton btnCart;
        private Janus.Windows.EditControls.UIButton btnDiscount;
    }
}
