/*
 * Turns a text box into a search-as-you-type picker for several kinds of records (customers,
 * suppliers, personnel, couriers, outlays, revenue), chosen by ItemType. Each edit to the text
 * runs a search for that kind and binds the resulting DataTable to a drop-down list under the box,
 * resizing the whole control to fit. A record becomes selected in one of two ways: the user picks
 * it from the list (LoadItem), or presses Enter while the typed text matches exactly one row.
 * Either way this fills SelectedID and a looked-up code, then raises ItemSelected. The
 * _braiseEvents flag is shared by every handler and suppresses their logic while the code itself
 * rewrites txtItem or rebinds the list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Personnel;
using ValvoTo.Classes.DebtorCreditorNotic;
using ValvoTo.Classes.Courier;
using ValvoTo.Classes.Global;

namespace ValvoTo.UserControls.Global
{
    public class ListTextBoxUserControl : ForInheritUserControl
    {

        /// <summary>
        /// Designer container; it is disposed in Dispose only when not null.
        /// </summary>
        private IContainer components;
        private TextBox txtItem;
        private ListBox listBox1;
        public bool CheckActivity { get; set; }
        /// <summary>
        /// Defaults to None (0). With None, every switch below matches no case: typing never fills
        /// the list and Enter never selects anything.
        /// </summary>
        private ItemTypeEnum _itemType = new ItemTypeEnum();
        /// <summary>
        /// Picks which search and lookup routines the text box and list use. Customers, Suppliers
        /// and CS share CSClass; CS searches both customers and suppliers.
        /// </summary>
        public enum ItemTypeEnum { None = 0, CS = 1, Customers = 2, Suppliers = 3, Personnels = 4, Couriers = 5, AnotherSuppliers = 6, Outlays = 7, Revenue = 8 }
        public ItemTypeEnum ItemType
        {
            set { _itemType = value; }
            get { return _itemType; }
        }
        /// <summary>
        /// Raised by OnItemSelected with the chosen ID and its code.
        /// </summary>
        public event ItemSelectedEventHandler ItemSelected;
        /// <summary>
        /// Raised by OnTextChange after each user edit has been processed, including when the text
        /// is cleared.
        /// </summary>
        public event ItemTextChangeEventHandler TextChange;
        /// <summary>
        /// Raised with the list's visibility and this control's current size whenever the list is
        /// shown, hidden or resized, so a host can make room for it.
        /// </summary>
        public event ItemVisibleChangeEventHandler ItemVisibleChange;
        /// <summary>
        /// True only while ItemSelected subscribers are running inside OnItemSelected.
        /// </summary>
        public bool RaiseEvent { get; set; }


        /// <summary>
        /// Set to true when Enter finds more than one match. It is reset to false at the start of
        /// every handled key press.
        /// </summary>
        public bool FindMoreThanOne { get; set; }
        /// <summary>
        /// When true and a form is found, the list is moved onto the parent form and placed above
        /// the control rather than below it.
        /// </summary>
        public bool OpenUp { get; set; }


        /// <summary>
        /// Reentrancy guard. While false, TextChanged, KeyPress and SelectedIndexChanged do
        /// nothing, so code-driven text changes do not start new searches or clear SelectedID.
        /// </summary>
        private bool _braiseEvents = true;
        /// <summary>
        /// True while the mouse is over the list or the list has focus. txtItem_Leave reads it to
        /// decide whether to keep the list open.
        /// </summary>
        private bool _listBoxIsSelected;
        /// <summary>
        /// True while txtItem has focus. listBox1_Leave reads it so the list is not hidden when
        /// focus moves back to the text box.
        /// </summary>
        private bool _txtCodeIsSelected;
        /// <summary>
        /// Code of the selected record, passed with SelectedID to ItemSelected. It stays empty for
        /// Outlays and Revenue.
        /// </summary>
        private string _code;
        /// <summary>
        /// Guid.Empty means nothing is selected. Any user edit or key press resets it before a new
        /// search.
        /// </summary>
        public Guid SelectedID { get; set; }
        /// <summary>
        /// Passed through to the customer and CS searches.
        /// </summary>
        public bool SearchPersonel { get; set; }
        /// <summary>
        /// Passed through to CSClass.SearchCS only.
        /// </summary>
        public bool SearchAnotherSupplier { get; set; }
        /// <summary>
        /// Setting Text writes the box with events suppressed, so no search runs and the list stays
        /// as it is. A non-empty value keeps the current SelectedID; an empty value clears it.
        /// </summary>
        public override string Text
        {
            set
            {
                _braiseEvents = false;
                txtItem.Text = string.Empty;
                txtItem.AppendText(value);
                if (value == string.Empty)
                {
                    SelectedID = Guid.Empty;
                }
                _braiseEvents = true;
            }
            get
            {
                return txtItem.Text;
            }
        }
        /// <summary>
        /// Read-only view of whether the drop-down list is currently shown.
        /// </summary>
        public bool ItemListVisibility
        {
            get
            {
                return listBox1.Visible;
            }
        }
        /// <summary>
        /// Collapsed height of the control (text box only). The height reserved for the list is
        /// added to it when the list opens, and the control shrinks back to it when the list hides.
        /// </summary>
        private int _orginalH;

        /// <summary>
        /// The value 26 matches the designer height. Both the control and its list are brought to
        /// the front so the opened list can overlap sibling controls.
        /// </summary>
        public ListTextBoxUserControl()
        {
            InitializeComponent();
            _orginalH = 26;
            this.BringToFront();
            listBox1.BringToFront();
        }

        /// <summary>
        /// رویداد گرفتن فوکوس کنترل متن
        /// </summary>
        private void txtItem_Enter(object sender, EventArgs e)
        {
            // Records this box as the shared SelectedTextBox on ValvoToUtilityClass, then selects
            // all text so typing replaces it.
            ValvoToUtilityClass.SelectedTextBox = txtItem;
            _txtCodeIsSelected = true;
            txtItem.SelectAll();
        }

        /// <summary>
        /// رویداد گم کردن فوکوس کنترل متن
        /// </summary>
        private void txtItem_Leave(object sender, EventArgs e)
        {
            // If the user is moving to the list (mouse over it or about to focus it), the list
            // must stay open, otherwise a click on it would land on a hidden control.
            if (!_listBoxIsSelected)
            {
                listBox1.Visible = false;
            }
            else
            {
                listBox1.Visible = true;
            }
            _txtCodeIsSelected = false;
        }

        /// <summary>
        /// رویداد وارد کردن و کلید انتر
        /// </summary>
        private void txtItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Skipped while events are suppressed. KeyDown sets that state after a one-item Enter
            // selection, so the same Enter is not searched a second time here.
            if (!_braiseEvents) return;
            SelectedID = Guid.Empty;
            FindMoreThanOne = false;
            //اگر کلید اسكيپ زده شده بود
            if (e.KeyChar == 27)
            {
                listBox1.Visible = false;
            }
            // A fixed set of character codes is swallowed by marking the event handled, so these
            // characters never reach the text or the search.
            if (e.KeyChar == 37 || e.KeyChar == 47 || e.KeyChar == 92 || e.KeyChar == 63 || e.KeyChar == 1567)
            {
                e.Handled = true;
            }
            // Enter runs a direct search on the trimmed text. Exactly one row selects that record.
            // More than one row sets FindMoreThanOne and reopens the list. Zero rows changes
            // nothing except that SelectedID stays cleared.
            if (e.KeyChar == 13)
            {
                switch (_itemType)
                {

                    // When the customer search comes back null or empty, the supplier search is
                    // tried as a fallback. For example, a name that matches no customer but
                    // exactly one supplier still selects that supplier.
                    case ItemTypeEnum.CS:
                        var csTable = CSClass.SearchCustomers(txtItem.Text.Trim(), CheckActivity, SearchPersonel, true);
                        if (csTable == null || csTable.Rows.Count == 0)
                        {
                            csTable = CSClass.SearchSupplier(txtItem.Text.Trim(), CheckActivity);
                        }
                        if (csTable != null && csTable.Rows.Count == 1)
                        {
                            // Events are suppressed while the box is rewritten with the record's
                            // full name, so TextChanged does not search again and wipe the
                            // SelectedID just set.
                            _braiseEvents = false;
                            SelectedID = (Guid)csTable.Rows[0][CSClass.Fields.CSID.ToString()];
                            txtItem.Text = string.Empty;
                            txtItem.AppendText(csTable.Rows[0][CSClass.Fields.FullName.ToString()].ToString().Trim());
                            // The code is fetched separately by ID; the search table is used only
                            // for the ID and the name.
                            _code = CSClass.GetCSCode(SelectedID).ToString();
                            listBox1.Visible = false;
                            OnItemSelected();
                            _braiseEvents = true;
                        }
                        else if (csTable != null && csTable.Rows.Count > 1)
                        {
                            // Clearing and then restoring the text fires TextChanged twice while
                            // events are enabled. The clear hides the list, and the restore
                            // re-runs the search and shows all the matches for the user to choose
                            // from.
                            FindMoreThanOne = true;
                            var temp = txtItem.Text;
                            txtItem.Text = string.Empty;
                            txtItem.Text = temp;
                        }
                        break;
                    // Same steps as the CS case, but with no supplier fallback.
                    case ItemTypeEnum.Customers:
                        var customerTable = CSClass.SearchCustomers(txtItem.Text.Trim(), CheckActivity, SearchPersonel, true);
                        if (customerTable != null && customerTable.Rows.Count == 1)
                        {
                            _braiseEvents = false;
                            SelectedID = (Guid)customerTable.Rows[0][CSClass.Fields.CSID.ToString()];
                            txtItem.Text = string.Empty;
                            txtItem.AppendText(customerTable.Rows[0][CSClass.Fields.FullName.ToString()].ToString().Trim());
                            _code = CSClass.GetCSCode(SelectedID).ToString();
                            listBox1.Visible = false;
                            OnItemSelected();
                            _braiseEvents = true;
                        }
                        else if (customerTable != null && customerTable.Rows.Count > 1)
                        {
                            FindMoreThanOne = true;
                            var temp = txtItem.Text;
                            txtItem.Text = string.Empty;
                            txtItem.Text = temp;
                        }
                        break;
                    case ItemTypeEnum.Suppliers:
                        var supplierTable = CSClass.SearchSupplier(txtItem.Text.Trim(), CheckActivity);
                        if (supplierTable != null && supplierTable.Rows.Count == 1)
                        {
                            _braiseEvents = false;
                            SelectedID = (Guid)supplierTable.Rows[0][CSClass.Fields.CSID.ToString()];
                            txtItem.Text = string.Empty;
                            txtItem.AppendText(supplierTable.Rows[0][CSClass.Fields.FullName.ToString()].ToString().Trim());
                            _code = CSClass.GetCSCode(SelectedID).ToString();
                            listBox1.Visible = false;
                            OnItemSelected();
                            _braiseEvents = true;
                        }
                        else if (supplierTable != null && supplierTable.Rows.Count > 1)
                        {
                            FindMoreThanOne = true;
                            var temp = txtItem.Text;
                            txtItem.Text = string.Empty;
                            txtItem.Text = temp;
                        }
                        break;
                    // Personnel rows use PersonnelID and FullName columns, and the code comes from
                    // PersonnelClass.
                    case ItemTypeEnum.Personnels:
                        var personnel = PersonnelClass.SearchPersonnel(txtItem.Text.Trim(), CheckActivity);
                        if (personnel != null && personnel.Rows.Count == 1)
                        {
                            _braiseEvents = false;
                            SelectedID = (Guid)personnel.Rows[0][PersonnelClass.Fields.PersonnelID.ToString()];
                            txtItem.Text = string.Empty;
                            txtItem.AppendText(personnel.Rows[0][PersonnelClass.Fields.FullName.ToString()].ToString().Trim());
                            _code = PersonnelClass.GetPersonnelCode(SelectedID);
                            listBox1.Visible = false;
                            OnItemSelected();
                            _braiseEvents = true;
                        }
                        else if (personnel != null && personnel.Rows.Count > 1)
                        {
                            FindMoreThanOne = true;
                            var temp = txtItem.Text;
                            txtItem.Text = string.Empty;
                            txtItem.Text = temp;
                        }
                        break;
                    // Courier rows use CourierID and FullName columns, and the code comes from
                    // CourierClass.
                    case ItemTypeEnum.Couriers:
                        var courier = CourierClass.SearchCourier(txtItem.Text.Trim(), CheckActivity);
                        if (courier != null && courier.Rows.Count == 1)
                        {
                            _braiseEvents = false;
                            SelectedID = (Guid)courier.Rows[0][CourierClass.Fields.CourierID.ToString()];
                            txtItem.Text = string.Empty;
                            txtItem.AppendText(courier.Rows[0][CourierClass.Fields.FullName.ToString()].ToString().Trim());
                            _code = CourierClass.GetCourierCode(SelectedID);
                            listBox1.Visible = false;
                            OnItemSelected();
                            _braiseEvents = true;
                        }
                        else if (courier != null && courier.Rows.Count > 1)
                        {
                            FindMoreThanOne = true;
                            var temp = txtItem.Text;
                            txtItem.Text = string.Empty;
                            txtItem.Text = temp;
                        }
                        break;
                    // Other-supplier rows reuse the CSClass columns but take their code from
                    // GetAnotherSupplierCode.
                    case ItemTypeEnum.AnotherSuppliers:
                        var anotherSupplierTable = CSClass.SearchAnotherSupplier(txtItem.Text.Trim(), CheckActivity);
                        if (anotherSupplierTable != null && anotherSupplierTable.Rows.Count == 1)
                        {
                            _braiseEvents = false;
                            SelectedID = (Guid)anotherSupplierTable.Rows[0][CSClass.Fields.CSID.ToString()];
                            txtItem.Text = string.Empty;
                            txtItem.AppendText(anotherSupplierTable.Rows[0][CSClass.Fields.FullName.ToString()].ToString().Trim());
                            _code = CSClass.GetAnotherSupplierCode(SelectedID).ToString();
                            listBox1.Visible = false;
                            OnItemSelected();
                            _braiseEvents = true;
                        }
                        else if (anotherSupplierTable != null && anotherSupplierTable.Rows.Count > 1)
                        {
                            FindMoreThanOne = true;
                            var temp = txtItem.Text;
                            txtItem.Text = string.Empty;
                            txtItem.Text = temp;
                        }
                        break;
                    // Outlays and Revenue have no code lookup, so _code is set to empty before
                    // ItemSelected is raised.
                    case ItemTypeEnum.Outlays:
                        var outlay = OutlaysClass.SearchOutlay(txtItem.Text.Trim());
                        if (outlay != null && outlay.Rows.Count == 1)
                        {
                            _braiseEvents = false;
                            SelectedID = (Guid)outlay.Rows[0][OutlaysClass.Fields.ID.ToString()];
                            txtItem.Text = string.Empty;
                            txtItem.AppendText(outlay.Rows[0][OutlaysClass.Fields.OutlayName.ToString()].ToString().Trim());
                            _code = string.Empty;
                            listBox1.Visible = false;
                            OnItemSelected();
                            _braiseEvents = true;
                        }
                        else if (outlay != null && outlay.Rows.Count > 1)
                        {
                            FindMoreThanOne = true;
                            var temp = txtItem.Text;
                            txtItem.Text = string.Empty;
                            txtItem.Text = temp;
                        }
                        break;
                    case ItemTypeEnum.Revenue:
                        var revenue = RevenueClass.SearchRevenue(txtItem.Text.Trim());
                        if (revenue != null && revenue.Rows.Count == 1)
                        {
                            _braiseEvents = false;
                            SelectedID = (Guid)revenue.Rows[0][RevenueClass.Fields.ID.ToString()];
                            txtItem.Text = string.Empty;
                            txtItem.AppendText(revenue.Rows[0][RevenueClass.Fields.RevenueName.ToString()].ToString().Trim());
                            _code = string.Empty;
                            listBox1.Visible = false;
                            OnItemSelected();
                            _braiseEvents = true;
                        }
                        else if (revenue != null && revenue.Rows.Count > 1)
                        {
                            FindMoreThanOne = true;
                            var temp = txtItem.Text;
                            txtItem.Text = string.Empty;
                            txtItem.Text = temp;
                        }
                        break;
                }
            }
            // Forwards the key press to this control's own KeyPress subscribers, including keys
            // marked handled above.
            base.OnKeyPress(e);
        }

        /// <summary>
        /// رویداد پایین نگه داشتن كليد ها
        /// </summary>
        private void txtItem_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown runs before KeyPress. With a single item already listed, Enter takes that
            // item, and events stay suppressed until KeyUp, which makes txtItem_KeyPress return
            // early for this key.
            if (e.KeyCode == Keys.Enter && listBox1.Items.Count == 1)
            {
                listBox1.SelectedIndex = 0;
                LoadItem();
                _braiseEvents = false;
            }
            // Down arrow moves focus into the open list. The flag is set first so txtItem_Leave
            // keeps the list visible.
            if (e.KeyData == Keys.Down && listBox1.Visible)
            {
                _listBoxIsSelected = true;
                listBox1.Focus();
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// رویداد رها کردن كليد ها
        /// </summary>
        private void txtItem_KeyUp(object sender, KeyEventArgs e)
        {
            // Ends any suppression set during KeyDown, such as after a single-item Enter.
            _braiseEvents = true;
        }

        /// <summary>
        /// رویداد فشار کلید در لیست
        /// </summary>
        private void listBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In the list, Backspace clears the text and returns to the box. Escape only closes
            // the list. Enter commits the highlighted item.
            if (e.KeyChar == 8)
            {
                listBox1.Visible = false;
                txtItem.Text = string.Empty;
                txtItem.Focus();
            }
            if (e.KeyChar == 27)
            {
                listBox1.Visible = false;
                txtItem.Focus();
            }
            if (e.KeyChar == 13)
            {
                LoadItem();
            }
        }

        /// <summary>
        /// رویداد تغییر متن
        /// </summary>
        private void txtItem_TextChanged(object sender, EventArgs e)
        {
            // User edits only. Any change first drops the current selection, then rebuilds the
            // list from a fresh search.
            if (!_braiseEvents) return;
            SelectedID = Guid.Empty;
            _braiseEvents = false;
            // Unbinding first means a stale table is never shown when the new search returns null
            // or the type is None.
            listBox1.DataSource = null;
            // Empty text closes the list and reports the change without searching.
            if (txtItem.Text == string.Empty)
            {
                listBox1.Visible = false;
                _braiseEvents = true;
                OnTextChange();
                return;
            }
            _braiseEvents = false;
            // Replaces Arabic yeh and kaf with their Persian forms and removes apostrophes. It is
            // rewritten with events off so this rewrite does not recurse into this handler.
            var textWithOutArabicChar = txtItem.Text.Replace("ي", "ی").Replace("ك", "ک").Replace("'", "");
            txtItem.Text = string.Empty;
            txtItem.AppendText(textWithOutArabicChar);
            DataTable table = new DataTable();
            // Each case binds its table with that type's name column as the display text and its
            // ID column as SelectedValue. LoadItem relies on that value being a Guid.
            switch (_itemType)
            {
                case ItemTypeEnum.CS:
                    table = CSClass.SearchCS(txtItem.Text.Trim(), CheckActivity, SearchPersonel, SearchAnotherSupplier);
                    // Events stay off during binding because binding can raise
                    // SelectedIndexChanged, which would otherwise overwrite the typed text with
                    // the first row's name.
                    _braiseEvents = false;
                    listBox1.DataSource = table;
                    listBox1.DisplayMember = CSClass.Fields.FullName.ToString();
                    listBox1.ValueMember = CSClass.Fields.CSID.ToString();
                    _braiseEvents = true;
                    break;
                case ItemTypeEnum.Customers:
                    table = CSClass.SearchCustomers(txtItem.Text.Trim(), CheckActivity, SearchPersonel, true);
                    _braiseEvents = false;
                    listBox1.DataSource = table;
                    listBox1.DisplayMember = CSClass.Fields.FullName.ToString();
                    listBox1.ValueMember = CSClass.Fields.CSID.ToString();
                    _braiseEvents = true;
                    break;
                case ItemTypeEnum.Suppliers:
                    table = CSClass.SearchSupplier(txtItem.Text.Trim(), CheckActivity);
                    _braiseEvents = false;
                    listBox1.DataSource = table;
                    listBox1.DisplayMember = CSClass.Fields.FullName.ToString();
                    listBox1.ValueMember = CSClass.Fields.CSID.ToString();
                    _braiseEvents = true;
                    break;
                case ItemTypeEnum.AnotherSuppliers:
                    table = CSClass.SearchAnotherSupplier(txtItem.Text.Trim(), CheckActivity);
                    _braiseEvents = false;
                    listBox1.DataSource = table;
                    listBox1.DisplayMember = CSClass.Fields.FullName.ToString();
                    listBox1.ValueMember = CSClass.Fields.CSID.ToString();
                    _braiseEvents = true;
                    break;
                case ItemTypeEnum.Personnels:
                    table = PersonnelClass.SearchPersonnel(txtItem.Text.Trim(), CheckActivity);
                    _braiseEvents = false;
                    listBox1.DataSource = table;
                    listBox1.DisplayMember = PersonnelClass.Fields.FullName.ToString();
                    listBox1.ValueMember = PersonnelClass.Fields.PersonnelID.ToString();
                    _braiseEvents = true;
                    break;
                case ItemTypeEnum.Couriers:
                    table = CourierClass.SearchCourier(txtItem.Text.Trim(), CheckActivity);
                    _braiseEvents = false;
                    listBox1.DataSource = table;
                    listBox1.DisplayMember = CourierClass.Fields.FullName.ToString();
                    listBox1.ValueMember = CourierClass.Fields.CourierID.ToString();
                    _braiseEvents = true;
                    break;
                case ItemTypeEnum.Outlays:
                    table = OutlaysClass.SearchOutlay(txtItem.Text.Trim());
                    _braiseEvents = false;
                    listBox1.DataSource = table;
                    listBox1.DisplayMember = OutlaysClass.Fields.OutlayName.ToString();
                    listBox1.ValueMember = OutlaysClass.Fields.ID.ToString();
                    _braiseEvents = true;
                    break;
                case ItemTypeEnum.Revenue:
                    table = RevenueClass.SearchRevenue(txtItem.Text.Trim());
                    _braiseEvents = false;
                    listBox1.DataSource = table;
                    listBox1.DisplayMember = RevenueClass.Fields.RevenueName.ToString();
                    listBox1.ValueMember = RevenueClass.Fields.ID.ToString();
                    _braiseEvents = true;
                    break;
            }

            // Works out the list height from the row count: 15 pixels per row, clamped to
            // 100..300. A nonzero gap between the parent and its own parent replaces the row-based
            // height, and is still clamped.
            if (table != null && table.Rows.Count > 0)
            {
                var parentH = 0;
                if (Parent != null && Parent.Parent != null)
                {
                    parentH = Parent.Parent.Size.Height - Parent.Size.Height;
                }
                // Example: 4 rows gives 60, raised to 100; 30 rows gives 450, cut to 300.
                var height = 300;
                try
                {
                    height = table.Rows.Count * 15;
                }
                catch { }
                if (parentH != 0) height = parentH;
                if (height < 100) height = 100;
                if (height > 300) height = 300;
                // The control grows to hold the list (26 + 100 = 126 for the 4-row case). The list
                // is 15 pixels shorter than the reserved height.
                Size = new Size(Size.Width, _orginalH + height);
                BringToFront();
                listBox1.Size = new Size(txtItem.Size.Width, height - 15);
                listBox1.Visible = true;
                listBox1.BringToFront();
                // Opening upward moves the list onto the form itself at a fixed height of 200, so
                // it is no longer clipped by this control's bounds.
                if (OpenUp && ParentForm != null)
                {
                    listBox1.Dock = DockStyle.None;
                    listBox1.Size = new Size(txtItem.Size.Width, 200);
                    ParentForm.Controls.Add(listBox1);
                    var locationTemp = 0;
                    var tempBool = true;
                    var tempControl = Parent;
                    // Adds up the Y offsets of each ancestor from Parent upward, stopping at the
                    // first Form, to get the vertical position on the form. ParentForm being
                    // non-null is what ensures a Form is reached.
                    while (tempBool)
                    {
                        if (tempControl is Form)
                            tempBool = false;
                        else
                        {
                            locationTemp = locationTemp + tempControl.Location.Y;
                        }
                        tempControl = tempControl.Parent;
                    }

                    // The list sits 4 pixels right of Parent's X, with a fixed upward offset
                    // subtracted from the summed Y.
                    listBox1.Location = new Point(Parent.Location.X + 4, locationTemp - 174);
                    listBox1.BringToFront();
                }
            }
            else
            {
                // No matches (or a null table) closes the list and keeps focus in the text box.
                listBox1.Visible = false;
                txtItem.Focus();
            }
            _braiseEvents = true;
            OnTextChange();
        }

        /// <summary>
        /// رویداد گرفتن فوکوس لیست
        /// </summary>
        private void listBox1_Enter(object sender, EventArgs e)
        {
            // On focus the list's current text is copied into the box with events off, so no new
            // search runs.
            _listBoxIsSelected = true;
            if (_listBoxIsSelected && _braiseEvents)
            {
                _braiseEvents = false;
                txtItem.Text = string.Empty;
                if (listBox1.Text != string.Empty)
                    txtItem.AppendText(listBox1.Text);
                _braiseEvents = true;
            }
        }

        /// <summary>
        /// رویداد گم کردن فوکوس لیست
        /// </summary>
        private void listBox1_Leave(object sender, EventArgs e)
        {
            // The list is hidden only if focus did not go back to txtItem.
            _listBoxIsSelected = false;
            if (!_txtCodeIsSelected)
            {
                listBox1.Visible = false;
            }
        }

        /// <summary>
        /// Together with MouseMove, this tracks whether the pointer is over the list for
        /// txtItem_Leave.
        /// </summary>
        private void listBox1_MouseLeave(object sender, EventArgs e)
        {
            _listBoxIsSelected = false;
        }

        private void listBox1_MouseMove(object sender, MouseEventArgs e)
        {
            _listBoxIsSelected = true;
        }

        /// <summary>
        /// رویداد تغییر مرئی بودن لیست
        /// </summary>
        private void listBox1_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the list collapses the control back to its text-box height. Showing the list
            // does not resize here, because TextChanged has already sized it.
            if (!listBox1.Visible)
            {
                Size = new Size(Size.Width, _orginalH);
            }

            // Focus always returns to the text box and subscribers are told about the change,
            // whether the list was shown or hidden.
            txtItem.Focus();
            OnItemVisibleChange();
        }

        /// <summary>
        /// Hides Control.Focus, so that focusing this control puts the caret in txtItem. A call
        /// through a Control-typed reference still reaches the base method.
        /// </summary>
        public new void Focus()
        {
            txtItem.Focus();
        }

        /// <summary>
        /// Commits the highlighted list item. The selection, code and text are cleared first, so an
        /// invalid pick leaves nothing selected. The list is always closed and focus returned, and
        /// suppression is lifted at the end.
        /// </summary>
        public void LoadItem()
        {
            _braiseEvents = false;
            SelectedID = Guid.Empty;
            _code = string.Empty;
            txtItem.Text = string.Empty;
            // A pick counts only when an item is selected, its display text is not empty, and its
            // bound value is a Guid. Otherwise the box is left empty and ItemSelected is not
            // raised.
            if (listBox1.SelectedIndex != -1 && listBox1.GetItemText(listBox1.Items[listBox1.SelectedIndex]) != string.Empty &&
                listBox1.SelectedValue != null && listBox1.SelectedValue is Guid)
            {
                txtItem.AppendText(listBox1.GetItemText(listBox1.Items[listBox1.SelectedIndex]));
                SelectedID = (Guid)listBox1.SelectedValue;
                // Outlays, Revenue and None match no case here, so their _code stays empty.
                switch (_itemType)
                {
                    case ItemTypeEnum.CS:
                    case ItemTypeEnum.Customers:
                    case ItemTypeEnum.Suppliers:
                        _code = CSClass.GetCSCode(SelectedID).ToString();
                        break;
                    case ItemTypeEnum.AnotherSuppliers:
                        _code = CSClass.GetAnotherSupplierCode(SelectedID).ToString();
                        break;
                    case ItemTypeEnum.Personnels:
                        _code = PersonnelClass.GetPersonnelCode(SelectedID);
                        break;
                    case ItemTypeEnum.Couriers:
                        _code = CourierClass.GetCourierCode(SelectedID);
                        break;
                }
                OnItemSelected();
            }

            listBox1.Visible = false;
            txtItem.Focus();
            _braiseEvents = true;
        }

        /// <summary>
        /// Moving through the list with the arrow keys previews the item's name in the box without
        /// searching again or changing SelectedID.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_braiseEvents) return;
            _braiseEvents = false;
            txtItem.Text = string.Empty;
            txtItem.AppendText(listBox1.Text);
            _braiseEvents = true;
        }

        /// <summary>
        /// A mouse click commits the item under the selection immediately.
        /// </summary>
        private void listBox1_MouseClick(object sender, MouseEventArgs e)
        {
            LoadItem();
        }

        /// <summary>
        /// Resizing the list is reported the same way as showing or hiding it.
        /// </summary>
        private void listBox1_SizeChanged(object sender, EventArgs e)
        {
            OnItemVisibleChange();
        }

        /// <summary>
        /// Subscribers receive the current SelectedID and _code. Callers set both before calling
        /// this.
        /// </summary>
        public void OnItemSelected()
        {
            RaiseEvent = true;
            if (ItemSelected != null)
            {
                ItemSelected(SelectedID, _code);
            }
            RaiseEvent = false;
        }

        public void OnTextChange()
        {
            if (TextChange != null)
            {
                TextChange();
            }
        }

        /// <summary>
        /// Passes the list's visibility and this control's overall Size, which includes the space
        /// reserved for an open list.
        /// </summary>
        public void OnItemVisibleChange()
        {
            if (ItemVisibleChange != null)
            {
                ItemVisibleChange(listBox1.Visible, Size);
            }
        }

        /// <summary>
        /// Clicking the box selects all text, matching the behaviour on Enter.
        /// </summary>
        private void txtItem_Click(object sender, EventArgs e)
        {
            txtItem.SelectAll();
        }

        /// <summary>
        /// Disposes the designer components when disposing managed resources, then defers to the
        /// base class.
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
        /// Both children dock to the top: txtItem is 21 pixels high with the hidden list below it.
        /// The whole control starts 26 pixels high, matching _orginalH. Every handler above is
        /// wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtItem = new System.Windows.Forms.TextBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // txtItem
            // 
            this.txtItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtItem.Location = new System.Drawing.Point(0, 0);
            this.txtItem.MaxLength = 10000000;
            this.txtItem.Name = "txtItem";
            this.txtItem.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtItem.Size = new System.Drawing.Size(164, 21);
            this.txtItem.TabIndex = 3;
            this.txtItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtItem.Click += new System.EventHandler(this.txtItem_Click);
            this.txtItem.TextChanged += new System.EventHandler(this.txtItem_TextChanged);
            this.txtItem.Enter += new System.EventHandler(this.txtItem_Enter);
            this.txtItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItem_KeyDown);
            this.txtItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItem_KeyPress);
            this.txtItem.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtItem_KeyUp);
            this.txtItem.Leave += new System.EventHandler(this.txtItem_Leave);
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(0, 21);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(164, 4);
            this.listBox1.TabIndex = 4;
            this.listBox1.Visible = false;
            this.listBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseClick);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.SizeChanged += new System.EventHandler(this.listBox1_SizeChanged);
            this.listBox1.VisibleChanged += new System.EventHandler(this.listBox1_VisibleChanged);
            this.listBox1.Enter += new System.EventHandler(this.listBox1_Enter);
            this.listBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listBox1_KeyPress);
            this.listBox1.Leave += new System.EventHandler(this.listBox1_Leave);
            this.listBox1.MouseLeave += new System.EventHandler(this.listBox1_MouseLeave);
            this.listBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseMove);
            // 
            // ListTextBoxUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.txtItem);
            this.Name = "ListTextBoxUserControl";
            this.Size = new System.Drawing.Size(164, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
