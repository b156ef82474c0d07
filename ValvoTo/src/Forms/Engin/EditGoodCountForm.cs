/*
 * Lets a user correct a good's stock in one warehouse by typing the counted quantity. Choosing a
 * good loads its average buy and sale prices and its book stock in the chosen warehouse, and every
 * change to the warehouse or the count updates the difference on screen. On confirm, the click
 * handler picks a permission by the direction of the change, checks the warehouse and good, and
 * asks for confirmation on zero or very large counts. It then inserts a header and one detail line
 * and clears the screen. A shared flag silences the warehouse and good-box handlers while code
 * binds the list or moves focus, and a static field keeps a single open instance until the form
 * closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.EnterGood;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;
using ValvoTo.Forms.Help;
using ValvoTo.UserControls.Global;
using ValvoTo.Properties;

namespace ValvoTo.Forms.Engin
{
    /// <summary>
    /// This screen sets a good's stock in one warehouse to a counted value. It posts the difference
    /// as a single stock-in or stock-out document.
    /// </summary>
    public class EditGoodCountForm : ForInheritForm
    {
        /// <summary>
        /// Shared suppression flag. While it is false, the warehouse index handler and the good-box
        /// Leave handler return without doing anything. Code sets it false only around steps that
        /// raise those events, and sets it back to true right afterwards.
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// Holds the single live form handed out by Constructor. OnClosed clears it.
        /// </summary>
        private static EditGoodCountForm _editGoodCountFormInstance;
        /// <summary>
        /// The good every lookup and post acts on. It is null until GoodSelected supplies one, and
        /// null again after a successful post, so both the warehouse handler and the OK handler
        /// check it first.
        /// </summary>
        private Good _selectedGood;
        private IContainer components;
        private ToolbarUserControl toolbar1;
        private GoodTextBoxUserControl goodTextBoxUserControl1;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebCurrentCount;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebRealCount;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebDisparity;
        private ValvoTo.UserControls.Engin.MyComboBoxUserControl cmbStores;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnCancel;
        private ValvoTo.UserControls.Engin.MyJanusButtonUserControl btnOk;
        private Label label5;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebAvrageBuyPrice;
        private Label label6;
        private ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl nebAvrageSalePrice;

        #region Constructors

        public EditGoodCountForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only one instance is kept open. A second call brings the existing window to the front
        /// instead of opening another.
        /// </summary>
        public static EditGoodCountForm Constructor()
        {
            // The first call only builds the form, and neither branch calls Show, so showing it is
            // up to the caller. Later calls just activate the existing window.
            if (_editGoodCountFormInstance == null)
                _editGoodCountFormInstance = new EditGoodCountForm();
            else
                _editGoodCountFormInstance.Activate();
            return _editGoodCountFormInstance;
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// هنگام بار گزاری فرم فراخوانی میشود
        /// </summary>
        private void EditGoodCountForm_Load(object sender, EventArgs e)
        {
            // Binding the warehouses on Load fills the combo before any good can be picked, so
            // GoodSelected always finds a list to read the selected warehouse from.
            RefreshStores();
        }

        /// <summary>
        /// Receives the good picked in the good box, or null when the choice is cleared.
        /// </summary>
        private void goodTextBoxUserControl1_GoodSelected(Good good)
        {
            _selectedGood = good;
            // The counted value goes back to 0 on every selection, including a cleared one, so a
            // count typed for one good is never carried over to the next.
            nebRealCount.Value = 0;
            if (_selectedGood != null)
            {
                // Both averages are cast to decimal for the number boxes. The buy average is
                // requested as of the current time.
                nebAvrageBuyPrice.Value = (decimal)EnterGoodClass.GetAvrageBuyPriceOfGood(_selectedGood.GoodID, false, DateTime.Now);
                nebAvrageSalePrice.Value = (decimal)EnterGoodClass.GetAvrageSalePriceOfGood(_selectedGood.GoodID);
                // نمایش موجودی کالای مورد نظر در انبار انتخاب شده
                if (cmbStores.SelectedValue != null && cmbStores.SelectedValue is Guid)
                    nebCurrentCount.Value = Good.GetStoreCount(_selectedGood.GoodID, (Guid)cmbStores.SelectedValue);
                else
                    nebCurrentCount.Value = 0;
                // Moving focus out of the good box raises its Leave event. The flag makes that
                // handler return early, so the good just selected is not loaded a second time.
                _bRaiseEvent = false;
                nebRealCount.Focus();
                _bRaiseEvent = true;
                // محاسبه اختلاف
                CalculateDisparity();
            }
            else
            {
                // With no good, only the price boxes are zeroed. The current count and the
                // difference keep whatever they showed before.
                nebAvrageBuyPrice.Value = 0;
                nebAvrageSalePrice.Value = 0;
            }
        }

        /// <summary>
        /// هنگام تغییر اندیس مثبت کمبو باکس انبارها فراخوانی میشود
        /// </summary>
        private void cmStores_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler casts SelectedValue to Guid, so it runs only once a good is chosen and
            // the flag is set.
            if (_selectedGood != null && _bRaiseEvent)
            {
                // Reloads the book stock for the newly chosen warehouse and updates the
                // difference. The counted value the user typed is kept.
                nebCurrentCount.Value = Good.GetStoreCount(_selectedGood.GoodID, (Guid)cmbStores.SelectedValue);
                CalculateDisparity();
            }
        }

        /// <summary>
        /// هنگام تغییر موجودی واقعی فراخوانی میشود
        /// </summary>
        private void nebRealCount_TextChanged(object sender, EventArgs e)
        {
            // Each change to the counted box's text recomputes the difference shown below it.
            CalculateDisparity();
        }

        /// <summary>
        /// هنگام کلیک کردن روی دکمه تایید فراخوانی میشود
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Permission is chosen before any validation. Equal counts fall to the
                // remove-permission check, so a user without it cannot even confirm an unchanged
                // count.
                if (nebCurrentCount.Value < nebRealCount.Value)
                {
                    // A false result from either permission check ends the click with nothing
                    // validated or posted.
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.EditGoodCountAdd, UserAllowsEnum.AllowUpdate, "ویرایش موجودی - افزودن", true))
                        return;
                }
                else
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.EditGoodCountRemove, UserAllowsEnum.AllowUpdate, "ویرایش موجودی - کاهش", true))
                        return;
                }

                // The type test also rejects null, so an empty or not yet bound warehouse list
                // stops here, before any of the Guid casts below.
                if (!(cmbStores.SelectedValue is Guid))
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("لطفا انبار را مشخص کنید", "انبار نامشخص", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    return;
                }
                // This check comes after the warehouse check, so when both are missing only the
                // warehouse message appears.
                if (_selectedGood == null)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show("لطفا کالا را مشخص کنید", "کالا نامشخص", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    return;
                }
                #region Messages

                // Both confirmations default to No, so pressing Enter cancels the post. This one
                // covers zeroing the stock. The next covers counts above 10000.
                if (nebRealCount.Value == 0)
                    if (MyMessageBoxNamespace.MyMessageBox.Show("موجودی کالا صفر خواهد شد، آیا ادامه میدهید؟",
                        "ویرایش موجودی", MyMessageBoxNamespace.MyMessageBoxButton.YesNo, MyMessageBoxNamespace.MyMessageBoxDefaultButton.Button2
                        , MyMessageBoxNamespace.MyMessageBoxIcon.Question, true) == DialogResult.No)
                        return;
                // The test is strictly greater than, so a count of exactly 10000 posts without
                // this prompt. The prompt repeats the box's RealText so the user can check the
                // figure.
                if (nebRealCount.Value > 10000
                    && MyMessageBoxNamespace.MyMessageBox.Show("آیا موجودی وارد شده صحیح میباشد؟" + Environment.NewLine
                    + nebRealCount.RealText, "ویرایش موجودی", MyMessageBoxNamespace.MyMessageBoxButton.YesNo
                    , MyMessageBoxNamespace.MyMessageBoxDefaultButton.Button2,
                    MyMessageBoxNamespace.MyMessageBoxIcon.Question, true) == DialogResult.No)
                    return;
                #endregion

                // Note the sign: this is current minus counted, the opposite of the on-screen
                // disparity. For example, with current 10 and counted 7 the result is 3, so 3
                // units are posted out, while the screen shows -3.
                decimal nDisparity = nebCurrentCount.Value - nebRealCount.Value;

                // A negative value means the counted stock exceeds the book stock. For example,
                // with current 4 and counted 10 the result is -6, and 6 units are posted in at the
                // average buy price. A zero difference posts nothing, but the form still resets
                // and reports success.
                if (nDisparity < 0)
                {

                    // The stock-in header is inserted first. Its InsertedRowID then ties the
                    // detail line to it.
                    MethodReturn methodReturn = StoreEnterGoodHeaderDoc.Insert((Guid)cmbStores.SelectedValue
                        , "ویرایش موجودی", false, Guid.Empty);
                    if (methodReturn.WorkProperly)
                    {
                        // The cast to long drops any fractional part of the average buy price. The
                        // quantity is made positive because the difference is negative on this
                        // path.
                        MethodReturn mrTemp = StoreEnterGoodDetailDoc.Insert(methodReturn.InsertedRowID, _selectedGood.GroupID, _selectedGood.GoodID
                            , BaseObjects.UnKnownSupplierID, Math.Abs(nDisparity), (long)nebAvrageBuyPrice.Value, (Guid)cmbStores.SelectedValue
                            , false, "ویرایش موجودی", _selectedGood.GoodName, false, Guid.Empty);
                        // A detail failure shows the returned message if there is one, otherwise a
                        // generic save-failure text. The header-failure branch below follows the
                        // same pattern.
                        if (!mrTemp.WorkProperly)
                        {
                            if (mrTemp.Message != string.Empty)
                                MyMessageBoxNamespace.MyMessageBox.Show(mrTemp.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                            else
                                MyMessageBoxNamespace.MyMessageBox.Show(MyStrings.Default.SaveDocStopUnknownReason
                                , "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                            // Returning here skips the reset at the end, so the fields stay filled
                            // for another try.
                            return;
                        }
                    }
                    else
                    {
                        if (methodReturn.Message != string.Empty)
                            MyMessageBoxNamespace.MyMessageBox.Show(methodReturn.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                        else
                            MyMessageBoxNamespace.MyMessageBox.Show(MyStrings.Default.SaveDocStopUnknownReason
                            , "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                        return;
                    }
                }
                else if (nDisparity > 0)//موجودی واقعی از حسابداری کمتر است


                {
                    // Stock-out path. Here the difference is already positive, so it is passed as
                    // the quantity directly, without Math.Abs.
                    MethodReturn mr = StoreExitGoodHeaderDoc.Insert((Guid)cmbStores.SelectedValue, "ویرایش موجودی", false, Guid.Empty);
                    if (mr.WorkProperly)
                    {
                        // The stock-out line is priced at the average sale price against the
                        // regular customer. The stock-in line uses the buy price and the unknown
                        // supplier instead.
                        MethodReturn mrTemp = StoreExitGoodDetailDocs.Insert(mr.InsertedRowID, _selectedGood.GroupID, _selectedGood.GoodID
                            , BaseObjects.RegularCustomerID, nDisparity, (long)nebAvrageSalePrice.Value, (Guid)cmbStores.SelectedValue, "ویرایش موجودی", _selectedGood.GoodName, false);
                        if (!mrTemp.WorkProperly)
                        {
                            if (mrTemp.Message != string.Empty)
                                MyMessageBoxNamespace.MyMessageBox.Show(mrTemp.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                            else
                                MyMessageBoxNamespace.MyMessageBox.Show(MyStrings.Default.SaveDocStopUnknownReason
                                , "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                // After a post, all fields and the selected good are cleared, so the next post
                // needs a fresh good selection.
                nebCurrentCount.Value = nebRealCount.Value = nebAvrageBuyPrice.Value = nebAvrageSalePrice.Value = 0;
                // The chained assignment sets all four boxes to 0. The difference box is cleared
                // on the next line.
                nebDisparity.Value = 0;
                _selectedGood = null;
                // Nulling the field and emptying the box text keep the stored state and the screen
                // in step.
                goodTextBoxUserControl1.Text = string.Empty;
                MyMessageBoxNamespace.MyMessageBox.Show("عملیات ویرایش موجودی با موفقیت انجام شد", "ویرایش موجودی", MyMessageBoxNamespace.MyMessageBoxIcon.Success);
                // Focus goes back to the good box for the next entry. When focus next leaves it,
                // the Leave handler loads whatever was typed.
                goodTextBoxUserControl1.Focus();
            }
            catch (Exception ex)
            {
                // Any exception during posting is logged here instead of being shown as a save
                // failure. A header document may already have been inserted by then.
                LogExceptions.LogThis("EditGoodCountForm", "btnOk", ex, true);
            }
        }

        /// <summary>
        /// هنگام کلیک کردن روی دکمه انصراف فراخوانی میشود
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing runs OnClosed, which releases the single instance.
            Close();
        }

        private void goodTextBoxUserControl1_Leave(object sender, EventArgs e)
        {
            // This skips LoadGood while focus is being moved by code, as in the good-selected
            // handler.
            if (!_bRaiseEvent)
                return;

            // This runs only with the flag set. It asks the good control to load the good matching
            // the typed text.
            goodTextBoxUserControl1.LoadGood();
        }

        #endregion

        #region Toolbar
        /// <summary>
        /// هنگام کلیک کردن روی دکمه راهنما فراخوانی میشود
        /// </summary>
        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Each click opens a new help window, and this form does not keep track of it.
            EditGoodCountHelpForm helpForm = new EditGoodCountHelpForm();
            helpForm.Show();
        }

        /// <summary>
        /// هنگام کلیک کردن روی دکمه بستن فراخوانی میشود
        /// </summary>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Private Methods

        private void RefreshStores()
        {
            // Setting DataSource raises SelectedIndexChanged. The flag keeps that handler from
            // querying stock while the list is being bound.
            _bRaiseEvent = false;
            // Until ValueMember is set, SelectedValue returns the whole bound item instead of a
            // Guid. The index handler's Guid cast would fail if it ran here, which is another
            // reason the flag is off during binding.
            cmbStores.DataSource = StoreClass.GetAllStores(false, true);
            // The display and value column names are taken from the Fields enum member names
            // through ToString.
            cmbStores.DisplayMember = StoreClass.Fields.StoreName.ToString();
            cmbStores.ValueMember = StoreClass.Fields.StoreID.ToString();
            _bRaiseEvent = true;
        }

        /// <summary>
        /// Called after any change to either count. It reads only the two count boxes.
        /// </summary>
        private void CalculateDisparity()
        {
            // The displayed difference is counted minus current. For example, counted 12 against
            // current 10 shows 2.
            nebDisparity.Value = nebRealCount.Value - nebCurrentCount.Value;
        }
        #endregion
        #region Dispose
        /// <summary>Raises the <see cref="E:System.Windows.Forms.Form.Closed" /> event.</summary>
        protected override void OnClosed(EventArgs e)
        {
            // The static instance is disposed and cleared on close, so the next Constructor call
            // builds a new form.
            if (_editGoodCountFormInstance != null)
                _editGoodCountFormInstance.Dispose(true);
            // Clearing the field after disposal lets the next Constructor call build a fresh form.
            // Dispose(true) runs the override below.
            _editGoodCountFormInstance = null;
            base.OnClosed(e);
        }
        #endregion

        #region ForDesigner
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditGoodCountForm));
            this.toolbar1 = new ToolbarUserControl();
            this.goodTextBoxUserControl1 = new GoodTextBoxUserControl();
            this.nebCurrentCount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebRealCount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.nebDisparity = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.cmbStores = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancel = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.btnOk = new ValvoTo.UserControls.Engin.MyJanusButtonUserControl();
            this.label5 = new Label();
            this.nebAvrageBuyPrice = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.label6 = new Label();
            this.nebAvrageSalePrice = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.AllowExit = false;
            this.toolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.toolbar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbar1.BackgroundImage")));
            this.toolbar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbar1.CancelButtonEnabled = false;
            this.toolbar1.CancelButtonVisible = false;
            this.toolbar1.DeleteButtonEnabled = true;
            this.toolbar1.DeleteButtonVisible = false;
            this.toolbar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar1.EditButtonEnabled = true;
            this.toolbar1.EditButtonVisible = false;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.Location = new System.Drawing.Point(0, 0);
            this.toolbar1.Mode = ToolbarMode.None;
            this.toolbar1.Name = "toolbar1";
            this.toolbar1.NewButtonEnabled = true;
            this.toolbar1.NewButtonVisible = false;
            this.toolbar1.PrintButtonVisible = false;
            this.toolbar1.PrintToolTipText = "چاپ";
            this.toolbar1.RaiseLoadEvent = true;
            this.toolbar1.RefreshButtonEnabled = true;
            this.toolbar1.RefreshButtonVisible = false;
            this.toolbar1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolbar1.SaveAndPrintButtonEnabled = false;
            this.toolbar1.SaveAndPrintButtonVisible = false;
            this.toolbar1.SaveButtonEnabled = true;
            this.toolbar1.SaveButtonVisible = false;
            this.toolbar1.SearchButtonVisible = false;
            this.toolbar1.SettingsButtonVisible = false;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(593, 37);
            this.toolbar1.TabIndex = 9;
            this.toolbar1.ExitButtonClick += new ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            // 
            // goodTextBoxUserControl1
            // 
            this.goodTextBoxUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.goodTextBoxUserControl1.BackColor = System.Drawing.Color.Transparent;
            this.goodTextBoxUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.goodTextBoxUserControl1.Location = new System.Drawing.Point(12, 65);
            this.goodTextBoxUserControl1.Name = "goodTextBoxUserControl1";
            this.goodTextBoxUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.goodTextBoxUserControl1.ShortName = false;
            this.goodTextBoxUserControl1.ShowGoodsList = true;
            this.goodTextBoxUserControl1.Size = new System.Drawing.Size(569, 75);
            this.goodTextBoxUserControl1.TabIndex = 0;
            this.goodTextBoxUserControl1.GoodSelected += new GoodSelectedEventHandler(this.goodTextBoxUserControl1_GoodSelected);
            this.goodTextBoxUserControl1.Leave += new EventHandler(this.goodTextBoxUserControl1_Leave);
            // 
            // nebCurrentCount
            // 
            this.nebCurrentCount.AllowDot = false;
            this.nebCurrentCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCurrentCount.IsForce = false;
            this.nebCurrentCount.IsNumber = false;
            this.nebCurrentCount.IsPhone = false;
            this.nebCurrentCount.Location = new System.Drawing.Point(317, 179);
            this.nebCurrentCount.MaxLength = 30;
            this.nebCurrentCount.Name = "nebCurrentCount";
            this.nebCurrentCount.Property = null;
            this.nebCurrentCount.RaiseEvent = true;
            this.nebCurrentCount.ReadOnly = true;
            this.nebCurrentCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCurrentCount.Size = new System.Drawing.Size(156, 21);
            this.nebCurrentCount.TabIndex = 2;
            this.nebCurrentCount.Text = "0";
            this.nebCurrentCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCurrentCount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // nebRealCount
            // 
            this.nebRealCount.AllowDot = true;
            this.nebRealCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebRealCount.IsForce = false;
            this.nebRealCount.IsNumber = true;
            this.nebRealCount.IsPhone = false;
            this.nebRealCount.Location = new System.Drawing.Point(317, 213);
            this.nebRealCount.MaxLength = 30;
            this.nebRealCount.Name = "nebRealCount";
            this.nebRealCount.Property = null;
            this.nebRealCount.RaiseEvent = true;
            this.nebRealCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebRealCount.Size = new System.Drawing.Size(156, 21);
            this.nebRealCount.TabIndex = 3;
            this.nebRealCount.Text = "0";
            this.nebRealCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebRealCount.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.nebRealCount.TextChanged += new EventHandler(this.nebRealCount_TextChanged);
            // 
            // nebDisparity
            // 
            this.nebDisparity.AllowDot = false;
            this.nebDisparity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebDisparity.IsForce = false;
            this.nebDisparity.IsNumber = false;
            this.nebDisparity.IsPhone = false;
            this.nebDisparity.Location = new System.Drawing.Point(317, 247);
            this.nebDisparity.MaxLength = 30;
            this.nebDisparity.Name = "nebDisparity";
            this.nebDisparity.Property = null;
            this.nebDisparity.RaiseEvent = true;
            this.nebDisparity.ReadOnly = true;
            this.nebDisparity.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebDisparity.Size = new System.Drawing.Size(156, 21);
            this.nebDisparity.TabIndex = 4;
            this.nebDisparity.Text = "0";
            this.nebDisparity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebDisparity.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // cmbStores
            // 
            this.cmbStores.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStores.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbStores.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStores.FormattingEnabled = true;
            this.cmbStores.IsForce = true;
            this.cmbStores.Location = new System.Drawing.Point(220, 145);
            this.cmbStores.Name = "cmbStores";
            this.cmbStores.Property = null;
            this.cmbStores.Size = new System.Drawing.Size(253, 21);
            this.cmbStores.TabIndex = 1;
            this.cmbStores.SelectedIndexChanged += new System.EventHandler(this.cmStores_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(478, 149);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "انبار:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(478, 183);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "موجودی فعلی:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(478, 217);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "موجودی واقعی:";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(478, 251);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "اختلاف:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::ValvoTo.Properties.Resources.Cancel;
            this.btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnCancel.ImageSize = new System.Drawing.Size(24, 24);
            this.btnCancel.Location = new System.Drawing.Point(198, 368);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnOk.Image = global::ValvoTo.Properties.Resources.OK;
            this.btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnOk.ImageSize = new System.Drawing.Size(24, 24);
            this.btnOk.Location = new System.Drawing.Point(299, 368);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "تایید";
            this.btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(478, 285);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "میانگین قیمت خرید:";
            // 
            // nebAvrageBuyPrice
            // 
            this.nebAvrageBuyPrice.AllowDot = false;
            this.nebAvrageBuyPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebAvrageBuyPrice.IsForce = false;
            this.nebAvrageBuyPrice.IsNumber = false;
            this.nebAvrageBuyPrice.IsPhone = false;
            this.nebAvrageBuyPrice.Location = new System.Drawing.Point(317, 281);
            this.nebAvrageBuyPrice.MaxLength = 30;
            this.nebAvrageBuyPrice.Name = "nebAvrageBuyPrice";
            this.nebAvrageBuyPrice.Property = null;
            this.nebAvrageBuyPrice.RaiseEvent = true;
            this.nebAvrageBuyPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebAvrageBuyPrice.Size = new System.Drawing.Size(156, 21);
            this.nebAvrageBuyPrice.TabIndex = 5;
            this.nebAvrageBuyPrice.Text = "0";
            this.nebAvrageBuyPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebAvrageBuyPrice.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(478, 319);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "میانگین قیمت فروش:";
            // 
            // nebAvrageSalePrice
            // 
            this.nebAvrageSalePrice.AllowDot = false;
            this.nebAvrageSalePrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.nebAvrageSalePrice.IsForce = false;
            this.nebAvrageSalePrice.IsNumber = false;
            this.nebAvrageSalePrice.IsPhone = false;
            this.nebAvrageSalePrice.Location = new System.Drawing.Point(317, 315);
            this.nebAvrageSalePrice.MaxLength = 30;
            this.nebAvrageSalePrice.Name = "nebAvrageSalePrice";
            this.nebAvrageSalePrice.Property = null;
            this.nebAvrageSalePrice.RaiseEvent = true;
            this.nebAvrageSalePrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebAvrageSalePrice.Size = new System.Drawing.Size(156, 21);
            this.nebAvrageSalePrice.TabIndex = 6;
            this.nebAvrageSalePrice.Text = "0";
            this.nebAvrageSalePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebAvrageSalePrice.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // EditGoodCountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 431);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nebAvrageSalePrice);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nebAvrageBuyPrice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbStores);
            this.Controls.Add(this.nebDisparity);
            this.Controls.Add(this.nebRealCount);
            this.Controls.Add(this.nebCurrentCount);
            this.Controls.Add(this.goodTextBoxUserControl1);
            this.Controls.Add(this.toolbar1);
            this.KeyPreview = true;
            this.Name = "EditGoodCountForm";
            this.Text = "ویرایش موجودی";
            this.Load += new System.EventHandler(this.EditGoodCountForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
}
