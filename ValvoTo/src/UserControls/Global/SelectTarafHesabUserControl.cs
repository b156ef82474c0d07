/*
 * Lets the user pick an account party. A combo chooses the kind: customer, supplier, personnel,
 * courier, and, when ShowAccounts is on, expense and revenue accounts. RefreshT2 then points the
 * caption, the search list and the numeric code box at that kind. A party is chosen either from
 * the list, which reaches listTextBox1_SelectedItem, or by typing a code and pressing Enter in
 * nebCode. Both paths store the result in SelectedItemID and raise SelectedIndexChange, while
 * LoadItem works the other way and sets the combo from a stored ID and type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.DebtorCreditorNotic;
using ValvoTo.Classes.Personnel;
using ValvoTo.Classes.Courier;
using ValvoTo.UserControls.Engin;

namespace ValvoTo.UserControls.Global
{
    public class SelectTarafHesabUserControl : ForInheritUserControl
    {
        bool _showAccounts;

        /// <summary>
        /// Setting it rebuilds the combo entries from scratch: two or four party kinds, depending
        /// on JustCS, then the two account kinds when true. Clearing the items drops the previous
        /// selection. The entry order must stay in step with the indices that RefreshT2 and
        /// LoadItem switch on.
        /// </summary>
        public bool ShowAccounts
        {
            get { return _showAccounts; }
            set
            {
                _showAccounts = value;
                cmbT1.Items.Clear();
                if (JustCS)
                {
                    cmbT1.Items.Add("مشتری");
                    cmbT1.Items.Add("تامین کننده");
                }
                else
                {
                    cmbT1.Items.Add("مشتری");
                    cmbT1.Items.Add("تامین کننده");
                    cmbT1.Items.Add("پرسنل");
                    cmbT1.Items.Add("پیک");
                }
                // Example: with JustCS and ShowAccounts both true there are four entries, and
                // indices 2 and 3 are the account kinds. With JustCS false they move to 4 and 5,
                // matching the two branches in RefreshT2.
                if (value)
                {
                    cmbT1.Items.Add("حسابهای هزینه");
                    cmbT1.Items.Add("حسابهای درامد");
                }
            }
        }

        bool _justCS;

        /// <summary>
        /// Builds the same list as ShowAccounts, so the two properties can be set in either order
        /// and the last setter still leaves a consistent list. When true, the personnel and courier
        /// entries are left out and the account kinds move up two slots.
        /// </summary>
        public bool JustCS
        {
            get { return _justCS; }
            set
            {
                cmbT1.Items.Clear();
                _justCS = value;
                if (value)
                {
                    cmbT1.Items.Add("مشتری");
                    cmbT1.Items.Add("تامین کننده");
                }
                else
                {
                    cmbT1.Items.Add("مشتری");
                    cmbT1.Items.Add("تامین کننده");
                    cmbT1.Items.Add("پرسنل");
                    cmbT1.Items.Add("پیک");
                }

                if (ShowAccounts)
                {
                    cmbT1.Items.Add("حسابهای هزینه");
                    cmbT1.Items.Add("حسابهای درامد");
                }
            }
        }

        /// <summary>
        /// The text shown in the search list, which may be typed by the user and not tied to
        /// SelectedItemID.
        /// </summary>
        public string ItemText
        {
            get { return listTextBoxUserControl1.Text; }
        }

        /// <summary>
        /// CS covers both customers and suppliers; nebCode_KeyDown tells them apart by trying the
        /// customer lookup first.
        /// </summary>
        public enum ItemTypeEnum
        {
            None,
            CS,
            Personnel,
            Courier,
            Outlays,
            Revenue
        }
        ItemTypeEnum _itemType;

        public ItemTypeEnum ItemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }

        /// <summary>
        /// Guid.Empty means nothing is selected; RefreshT2, Clear and an emptied search text all
        /// reset it to that.
        /// </summary>
        public Guid SelectedItemID { get; set; }

        public bool CheckActivity
        {
            get { return listTextBoxUserControl1.CheckActivity; }
            set { listTextBoxUserControl1.CheckActivity = value;}
        }

        /// <summary>
        /// Also raised when the selection is cleared to Guid.Empty, so handlers must check
        /// SelectedItemID.
        /// </summary>
        public event SelectedIndexChangeEventHandler SelectedIndexChange;

        public void OnSelectedIndexChange()
        {
            SelectedIndexChange?.Invoke();
        }

        /// <summary>
        /// Captures the design height that the list-visibility handler restores. It then selects
        /// the first entry, which runs RefreshT2 through the combo's change handler.
        /// </summary>
        private void SelectTarafHesabUserControl_Load(object sender, EventArgs e)
        {
            _orginalSize = Size;
            cmbT1.SelectedIndex = 0;
        }

        /// <summary>
        /// While false, listTextBox1_SelectedItem ignores notifications from the search list.
        /// </summary>
        private bool _bRaiseEvent = true;
        private Size _orginalSize;

        public SelectTarafHesabUserControl()
        {
            InitializeComponent();
            BringToFront();
        }

        private void cmbT1_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshT2();
        }

        /// <summary>
        /// Gives each combo index its ItemType, caption and list kind, with JustCS deciding which
        /// item layout the index refers to. The code box is disabled for the account kinds, because
        /// nebCode_KeyDown has no code lookup for them. Afterwards the code, the text and both
        /// selected IDs are cleared, so changing the kind drops any earlier choice. An index with
        /// no case, such as -1, leaves ItemType unchanged but still clears the selection.
        /// </summary>
        public void RefreshT2()
        {
            _bRaiseEvent = false;
            nebCode.Enabled = true;
            if (JustCS)
            {
                switch (cmbT1.SelectedIndex)
                {
                    case 0:
                        ItemType = ItemTypeEnum.CS;
                        lblTarafHesab.Text = "مشتری:";
                        listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.Customers;
                        break;
                    case 1:
                        ItemType = ItemTypeEnum.CS;
                        lblTarafHesab.Text = "تامین کننده:";
                        listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.Suppliers;
                        break;
                    case 2:
                        ItemType = ItemTypeEnum.Outlays;
                        lblTarafHesab.Text = "حسابهای هزینه:";
                        listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.Outlays;
                        nebCode.Enabled = false;
                        break;
                    case 3:
                        ItemType = ItemTypeEnum.Revenue;
                        lblTarafHesab.Text = "حسابهای درآمد:";
                        listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.Revenue;
                        nebCode.Enabled = false;
                        break;
                }
            }
            else
            {
                switch (cmbT1.SelectedIndex)
                {
                    case 0:
                        ItemType = ItemTypeEnum.CS;
                        lblTarafHesab.Text = "مشتری:";
                        listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.Customers;
                        break;
                    case 1:
                        ItemType = ItemTypeEnum.CS;
                        lblTarafHesab.Text = "تامین کننده:";
                        listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.Suppliers;
                        break;
                    case 2:
                        ItemType = ItemTypeEnum.Personnel;
                        lblTarafHesab.Text = "پرسنل:";
                        listTextBoxUserControl1.ItemType =
                            ListTextBoxUserControl.ItemTypeEnum.Personnels;
                        break;
                    case 3:
                        ItemType = ItemTypeEnum.Courier;
                        lblTarafHesab.Text = "پیک:";
                        listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.Couriers;
                        break;
                    case 4:
                        ItemType = ItemTypeEnum.Outlays;
                        lblTarafHesab.Text = "حسابهای هزینه:";
                        listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.Outlays;
                        nebCode.Enabled = false;
                        break;
                    case 5:
                        ItemType = ItemTypeEnum.Revenue;
                        lblTarafHesab.Text = "حسابهای درآمد:";
                        listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.Revenue;
                        nebCode.Enabled = false;
                        break;
                }
            }
            // Re-enabled before the clearing below, so that clearing is not shielded by the flag.
            _bRaiseEvent = true;

            nebCode.Value = 0;
            SelectedItemID = Guid.Empty;
            listTextBoxUserControl1.SelectedID = Guid.Empty;
            listTextBoxUserControl1.Text = string.Empty;
        }

        /// <summary>
        /// Ignores the id argument and reads SelectedID from the list instead; the code goes into
        /// nebCode so both inputs show the same party.
        /// </summary>
        private void listTextBox1_SelectedItem(Guid id, string code)
        {
            if (_bRaiseEvent)
            {
                SelectedItemID = listTextBoxUserControl1.SelectedID;
                nebCode.Text = code;
                OnSelectedIndexChange();
            }
        }

        /// <summary>
        /// On Enter, looks up the typed code for the current ItemType and shows the matching name.
        /// For CS the customer lookup runs first and the supplier lookup second, whichever combo
        /// entry is selected. For account kinds, or when nothing matches, id stays Guid.Empty. The
        /// selection is then cleared, SelectedIndexChange is still raised, and the list text is
        /// left unchanged.
        /// </summary>
        private void nebCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Guid id = Guid.Empty;
                switch (ItemType)
                {
                    case ItemTypeEnum.CS:
                        id = CSClass.GetCustomerID((long)nebCode.Value);
                        if (id == Guid.Empty)
                            id = CSClass.GetSupplierID((long)nebCode.Value);
                        if (id != Guid.Empty)
                            listTextBoxUserControl1.Text = CSClass.GetCSName(id);
                        break;
                    case ItemTypeEnum.Personnel:
                        id = PersonnelClass.GetPersonnelID((long)nebCode.Value);
                        if (id != Guid.Empty)
                            listTextBoxUserControl1.Text = PersonnelClass.GetPersonnelName(id, false);
                        break;
                    case ItemTypeEnum.Courier:
                        id = CourierClass.GetCourierID((long)nebCode.Value);
                        if (id != Guid.Empty)
                            listTextBoxUserControl1.Text = CourierClass.GetCourierName(id);
                        break;
                }
                listTextBoxUserControl1.SelectedID = id;
                SelectedItemID = id;
                OnSelectedIndexChange();
            }
        }

        /// <summary>
        /// The combo entry is selected first, because a change of index runs RefreshT2, which
        /// blanks the code and text. The name and code are therefore filled in afterwards.
        /// SelectedItemID is set last, since RefreshT2 resets it to Empty.
        /// </summary>
        public void LoadItem(Guid itemID, ItemTypeEnum itemType)
        {
            ItemType = itemType;
            switch (itemType)
            {
                case ItemTypeEnum.CS:
                    // An ID that is both customer and supplier ends on the supplier entry. One
                    // that is neither leaves the combo unchanged but still shows the name.
                    if (itemID != Guid.Empty)
                    {
                        if (CSClass.IsCustomer(itemID))
                        {
                            cmbT1.SelectedIndex = 0;
                            nebCode.Text = CSClass.GetCSCode(itemID).ToString();
                        }
                        if (CSClass.IsSupplier(itemID))
                        {
                            cmbT1.SelectedIndex = 1;
                            nebCode.Text = CSClass.GetCSCode(itemID).ToString();
                        }
                        listTextBoxUserControl1.Text = CSClass.GetCSName(itemID);
                    }
                    break;
                case ItemTypeEnum.Personnel:
                    cmbT1.SelectedIndex = 2;
                    if (itemID != Guid.Empty)
                    {
                        listTextBoxUserControl1.Text = PersonnelClass.GetPersonnelName(itemID, false);
                        nebCode.Text = PersonnelClass.GetPersonnelCode(itemID);
                    }
                    break;
                case ItemTypeEnum.Courier:
                    cmbT1.SelectedIndex = 3;
                    if (itemID != Guid.Empty)
                    {
                        listTextBoxUserControl1.Text = CourierClass.GetCourierName(itemID);
                        nebCode.Text = CourierClass.GetCourierCode(itemID);
                    }
                    break;
                // The account entries sit at 2 and 3 when JustCS is true and at 4 and 5 otherwise.
                // They have no code, so nebCode is emptied.
                case ItemTypeEnum.Outlays:
                    if (JustCS)
                    {
                        cmbT1.SelectedIndex = 2;
                    }
                    else
                    {
                        cmbT1.SelectedIndex = 4;
                    }
                    if (itemID != Guid.Empty)
                    {
                        listTextBoxUserControl1.Text = OutlaysClass.GetOutlayName(itemID);
                        nebCode.Text = string.Empty;
                    }
                    break;
                case ItemTypeEnum.Revenue:
                    if(JustCS)
                    {
                        cmbT1.SelectedIndex = 3;
                    }
                    else
                    {
                        cmbT1.SelectedIndex = 5;
                    }
                    if (itemID != Guid.Empty)
                    {
                        listTextBoxUserControl1.Text = RevenueClass.GetRevenueName(itemID);
                        nebCode.Text = string.Empty;
                    }
                    break;
            }
            SelectedItemID = itemID;
        }

        /// <summary>
        /// RefreshT2 is called directly, so the caption and list kind are restored even if the
        /// index was already 0 and no change event fires.
        /// </summary>
        internal void Clear()
        {
            listTextBoxUserControl1.Text = nebCode.Text = string.Empty;
            listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.None;
            ItemType = ItemTypeEnum.None;
            SelectedItemID = Guid.Empty;
            cmbT1.SelectedIndex = 0;
            RefreshT2();
        }
        
        /// <summary>
        /// Emptying the search text, even down to whitespace, drops the selection and notifies
        /// listeners.
        /// </summary>
        private void listTextBoxUserControl1_TextChange()
        {
            if (listTextBoxUserControl1.Text.Trim() == string.Empty)
            {
                nebCode.Text = string.Empty;
                SelectedItemID= Guid.Empty;
                OnSelectedIndexChange();
            }
        }

        /// <summary>
        /// Grows to the height the list reports while its items are shown, and returns to the
        /// height captured in Load when they hide; the width is kept.
        /// </summary>
        private void listTextBoxUserControl1_ItemVisibleChange(bool visible, Size size)
        {
            if (visible)
                Size = new Size(Size.Width, size.Height);
            else
                Size = new Size(Size.Width, _orginalSize.Height);
        }

        private IContainer components = null;
        private MyComboBoxUserControl cmbT1;
        private Label label1;
        private Panel panel1;
        private Label lblTarafHesab;
        private MyNumberEditBoxUserControl nebCode;
        private ListTextBoxUserControl listTextBoxUserControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four items added here are replaced whenever JustCS or ShowAccounts is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbT1 = new MyComboBoxUserControl();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.lblTarafHesab = new Label();
            this.nebCode = new MyNumberEditBoxUserControl();
            this.listTextBoxUserControl1 = new ListTextBoxUserControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbT1
            // 
            this.cmbT1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbT1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbT1.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbT1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbT1.FormattingEnabled = true;
            this.cmbT1.IsForce = false;
            this.cmbT1.Items.AddRange(new object[] {
            "مشتری",
            "تامین کننده",
            "پرسنل",
            "پیک"});
            this.cmbT1.Location = new Point(23, 0);
            this.cmbT1.Name = "cmbT1";
            this.cmbT1.Property = null;
            this.cmbT1.Size = new Size(238, 21);
            this.cmbT1.TabIndex = 0;
            this.cmbT1.SelectedIndexChanged += new EventHandler(this.cmbT1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.Location = new Point(2, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "طرف حساب:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTarafHesab);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Location = new Point(263, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(100, 57);
            this.panel1.TabIndex = 2;
            // 
            // lblTarafHesab
            // 
            this.lblTarafHesab.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTarafHesab.Location = new Point(2, 31);
            this.lblTarafHesab.Name = "lblTarafHesab";
            this.lblTarafHesab.Size = new Size(90, 13);
            this.lblTarafHesab.TabIndex = 2;
            this.lblTarafHesab.Text = "تامین کننده:";
            this.lblTarafHesab.TextAlign = ContentAlignment.MiddleRight;
            // 
            // nebCode
            // 
            this.nebCode.AllowDot = false;
            this.nebCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.nebCode.IsForce = false;
            this.nebCode.IsNumber = true;
            this.nebCode.IsPhone = false;
            this.nebCode.Location = new Point(182, 27);
            this.nebCode.MaxLength = 30;
            this.nebCode.Name = "nebCode";
            this.nebCode.Property = null;
            this.nebCode.RaiseEvent = true;
            this.nebCode.RightToLeft = RightToLeft.Yes;
            this.nebCode.Size = new Size(78, 21);
            this.nebCode.TabIndex = 4;
            this.nebCode.Text = "0";
            this.nebCode.TextAlign = HorizontalAlignment.Right;
            this.nebCode.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebCode.KeyDown += new KeyEventHandler(this.nebCode_KeyDown);
            // 
            // listTextBoxUserControl1
            // 
            this.listTextBoxUserControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.listTextBoxUserControl1.BackColor = Color.Transparent;
            this.listTextBoxUserControl1.CheckActivity = false;
            this.listTextBoxUserControl1.FindMoreThanOne = false;
            this.listTextBoxUserControl1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.listTextBoxUserControl1.ItemType = ListTextBoxUserControl.ItemTypeEnum.None;
            this.listTextBoxUserControl1.Location = new Point(23, 27);
            this.listTextBoxUserControl1.Name = "listTextBoxUserControl1";
            this.listTextBoxUserControl1.RaiseEvent = false;
            this.listTextBoxUserControl1.RightToLeft = RightToLeft.Yes;
            this.listTextBoxUserControl1.SearchAnotherSupplier = false;
            this.listTextBoxUserControl1.SearchPersonel = false;
            this.listTextBoxUserControl1.SelectedID = new Guid("00000000-0000-0000-0000-000000000000");
            this.listTextBoxUserControl1.Size = new Size(160, 26);
            this.listTextBoxUserControl1.TabIndex = 5;
            this.listTextBoxUserControl1.ItemSelected += new ItemSelectedEventHandler(this.listTextBox1_SelectedItem);
            this.listTextBoxUserControl1.TextChange += new ItemTextChangeEventHandler(this.listTextBoxUserControl1_TextChange);
            this.listTextBoxUserControl1.ItemVisibleChange += new ItemVisibleChangeEventHandler(this.listTextBoxUserControl1_ItemVisibleChange);
            // 
            // SelectTarafHesabUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.listTextBoxUserControl1);
            this.Controls.Add(this.nebCode);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmbT1);
            this.Name = "SelectTarafHesabUserControl";
            this.Size = new Size(363, 57);
            this.Load += new EventHandler(this.SelectTarafHesabUserControl_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
