/*
 * Lets the user browse goods by group and create, edit, copy, delete and save them, together with
 * opening stock, unit conversions, an image, quick-list membership and label printing. Selecting a
 * node in the group tree calls RefreshGoods to fill the grid, and moving in the grid makes SetGood
 * reload _selectedGood from the database. Toolbar events drive a small state machine through
 * SetMode (New, Edit, then None, Cancel, Delete or Saved), which enables or clears the editor
 * panel and the tree. New builds NewGood from the selected group, can take values from _copyGood
 * or _sentCode, and records any generated code in _goodAutoCode; Save compares the code against
 * _goodAutoCode, saves the good, then adds first count and saves units in that order. _bRaiseEvent
 * is the shared flag that stops grid and tree handlers from running while the form reloads data
 * itself.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.Engin;
using ValvoTo.Classes.Goods;
using Janus.Windows.GridEX;
using ValvoTo.Properties;
using ValvoTo.UserControls.Global;
using ValvoTo.Classes.Labeling;
using Janus.Windows.EditControls;
using Janus.Data;
using ValvoTo.Classes.CS;
using MyMessageBoxNamespace;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Engin
{
    /// <summary>
    /// toolbar1, pnlControls, pnlTop, pnlBottom, splitter, lblWall and extendedGridEXView1 are used
    /// here but not declared in this class, so they come from BaseInfoForInheritForm.
    /// </summary>
    public class ManageGoodsForm : BaseInfoForInheritForm
    {
        /// <summary>
        /// Only Constructor() stores an instance here; forms built directly with one of the public
        /// constructors are never registered. OnClosed clears the field only when the closing form
        /// is the stored one.
        /// </summary>
        private static ManageGoodsForm _manageGoodsFormInstance = null;

        //اطلاعات کالای جاری
        private ValvoTo.Classes.Goods.Good _selectedGood = null;

        //برای جلوگیری از نمایش پیغام های مربوط به حالتی که گروهی انتخاب نشده
        private bool _showSelectGroupMessage = false;

        /// <summary>
        /// کدی که در حالت باز شدن فرم پنل کدهای آماده به آن استیت داده میشود
        /// </summary>
        private readonly string _sentCode;

        /// <summary>
        /// نشان می دهد که آیا این فرم برای اصلاح فرمول تولید مورد استفاده قرار گرفته است یا نه ؟
        /// </summary>
        private Boolean _BOMGood = false;
        /// <summary>
        /// کالایی که انتخاب شده برای کپی کردن
        /// </summary>
        private Good _copyGood = null;

        /// <summary>
        /// Set by CopyGood as the inverse of its autoCode argument. When true, the next New skips
        /// auto-code generation; the field is reset to false at the end of that New.
        /// </summary>
        private bool _copyGoodWitoutAutoCode;

        /// <summary>
        /// گروه انتخاب شده 
        /// </summary>
        private Group SelectedGroup
        {
            // Every read queries the tree control again and, when nothing is selected, shows a
            // warning as a side effect. Callers that read it more than once can therefore show the
            // warning more than once.
            get
            {
                // The tree's current single selection is the only source of the group.
                Group foundedGroup = showGoodGroups.SelectedGroup;
                if (foundedGroup != null)
                    return foundedGroup;
                else
                {
                    // _showSelectGroupMessage starts false and only becomes true after a
                    // RefreshGrid call returns, so no warning appears before the first grid load
                    // finishes.
                    if (_showSelectGroupMessage)
                        MyMessageBox.Show(MyStrings.Default.PleaseSelectUserOrGoodGroup, MyStrings.Default.UserAndGoodGroupIsNull, MyMessageBoxIcon.Warning);
                }
                // A null result tells callers to stop; toolbar1_NewButtonClick returns at once
                // when it gets null.
                return null;
            }
        }

        /// <summary>
        /// کالای جدید که تازه تولید شده
        /// </summary>
        private Good NewGood { get; set; }
        /// <summary>
        /// اطلاعات کالای تازه ذخیره شده
        /// </summary>
        public Good SavedGood { get; set; }

        /// <summary>
        /// Holds designer components such as contextMenuStrip1 so that Dispose can release them
        /// together.
        /// </summary>
        private IContainer components;
        private ValvoTo.UserControls.Engin.GoodGroupsUserControl showGoodGroups;
        private Splitter splitter1;

        /// <summary>
        /// Set to false while the tree or the grid is being reloaded by code. The tree AfterSelect
        /// handler and the grid selection-change handler return early while it is false, so one
        /// reload does not trigger a cascade of RefreshGoods and SetGood calls.
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// Defaults to true. Only the (goodCode, allowFirstCount) constructor can change it, and
        /// SetMode(New) uses it to decide whether opening stock may be typed.
        /// </summary>
        private bool _allowFirstCount = true;
        private Label lblGroupName;
        private Label label3;
        private MyTextBoxUserControl txtGoodName;
        private Label label2;
        private Panel panel1;
        /// <summary>
        /// Property editor for the good's dynamic properties. It is bound to NewGood.Properties in
        /// New and to _selectedGood.Properties in Edit, so whatever the user types goes straight
        /// into those objects.
        /// </summary>
        private PropertyViewControlUserControl pvc;
        private MyNumberEditBoxUserControl nebCount;
        private Label label4;
        /// <summary>
        /// Holds store, supplier and buy price. nebCount_TextChanged makes it visible only while
        /// the opening count is above zero.
        /// </summary>
        private Panel pnlDetails;
        private Label label8;
        private Label label7;
        private Label label6;
        private MyNumberEditBoxUserControl nebBuyPrice;
        private MyComboBoxUserControl cmbSupplier;
        private MyComboBoxUserControl cmbStore;
        private UIButton btnEditStores;
        private UIButton btnEditSuppliers;
        private Label lblMainUnitName;
        private Label label1;
        private Label label17;
        private OpenFileDialog openFileDialog1;
        private MyPictureBoxUserControl pcbImage;
        private Label label10;
        private UIButton btnDeleteImage;
        private UIButton btnSelectImage;
        private MyCheckedBoxUserControl chkAddToMoreUsageGoods;
        private MyCheckedBoxUserControl chkPrintLabel;
        private Panel panel2;
        private Panel panel3;
        private EXGRXWithNavigationUserControl exgrxWithNavigationUserControl1;
        private UIButton btnPrintTag1;
        private Label lblGoodTotalCount;
        private Label label5;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmCopy;
        private ToolStripMenuItem tsmCopyWithoutAutoCode;

        /// <summary>
        /// the constructor
        /// </summary>
        public ManageGoodsForm()
        {
            // InitializeComponent wires the toolbar, grid and control events that the designer
            // declared; the subscriptions below are added by hand.
            this.InitializeComponent();
            //مهم: چون فرم دیگر نیازی به این گرید  ندارد باید حتما عمل زیر را انجام داد
            this.extendedGridEXView1.Dispose();

            // Selecting a tree node reloads the grid for the selected groups, unless _bRaiseEvent
            // is false.
            showGoodGroups.MainTreeView.AfterSelect += new TreeViewEventHandler(showGoodGroupsUserControl1_AfterSelect);

            // Clicking directly on the inner grid reloads the current good and its image. Unlike
            // the selection-change handler, this handler does not check _bRaiseEvent.
            this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.MouseClick += new MouseEventHandler(MainGridEX_MouseClick);
        }

        /// <summary>
        /// Constructor for editing a production formula (BOM). Opening stock is disabled here and
        /// again in SetMode(New), DoEdit returns at once, and SetMode keeps the Edit button off.
        /// </summary>
        public ManageGoodsForm(Boolean BOMGood)
        {
            this.InitializeComponent();
            //مهم: چون فرم دیگر نیازی به این گرید  ندارد باید حتما عمل زیر را انجام داد
            this.extendedGridEXView1.Dispose();
            // Stored so that SetMode, DoEdit and the call to NewGood in New can read it later.
            _BOMGood = BOMGood;
            if (BOMGood)
                this.nebCount.Enabled = false;
            else
                this.nebCount.Enabled = true;
            showGoodGroups.MainTreeView.AfterSelect += new TreeViewEventHandler(showGoodGroupsUserControl1_AfterSelect);

            this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.MouseClick += new MouseEventHandler(MainGridEX_MouseClick);
        }

        /// <summary>
        /// فعال کردن امکان ارسال کالای جاری
        /// </summary>
        public ManageGoodsForm(string goodCode, bool allowFirstCount)
        {
            // Constructor used when a code is sent in from another form. The code is applied on
            // the next New, and allowFirstCount controls whether opening stock can be entered.
            this.InitializeComponent();
            // Read only by SetMode(New). Edit always disables the count whatever this value is.
            _allowFirstCount = allowFirstCount;
            // toolbar1_NewButtonClick reads this value. A nonzero numeric value becomes the good
            // code; any other text becomes the good name.
            this._sentCode = goodCode;
            // Label printing is hidden in this mode.
            this.toolbar1.PrintButtonVisible = false;
            //مهم: چون فرم دیگر نیازی به این گرید  ندارد باید حتما عمل زیر را انجام داد
            this.extendedGridEXView1.Dispose();

            showGoodGroups.MainTreeView.AfterSelect += new TreeViewEventHandler(showGoodGroupsUserControl1_AfterSelect);

            this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.MouseClick += new MouseEventHandler(MainGridEX_MouseClick);
        }

        /// <summary>
        /// Returns the shared instance and only brings it to the front if it already exists. It
        /// does not show a new form; the caller has to do that.
        /// </summary>
        public static ManageGoodsForm Constructor()
        {
            if (_manageGoodsFormInstance == null)
            {
                _manageGoodsFormInstance = new ManageGoodsForm();
            }
            else
            {
                // Activate is called only on a form that already exists; a new instance has not
                // been shown yet.
                _manageGoodsFormInstance.Activate();
            }
            return _manageGoodsFormInstance;
        }

        #region events

        /// <summary>
        /// اینیت کردن نوار ابزار
        /// </summary>
        private void ManageGoodsForm_Load(object sender, EventArgs e)
        {
            // The first load goes through the same path as the Refresh button, so the initial
            // state and a manual refresh behave identically.
            this.toolbar1.RaiseRefreshEvent();
        }

        /// <summary>
        /// بارگزاری مقدماتی اطلاعات
        /// </summary>
        private void toolbar1_RefreshButtonClick(object obj, EventArgs e)
        {
            // OnProcess is called with 10 between the loading stages and with 0 at the end.
            this.OnProcess(10);

            // GoodsGroup is cleared before the non-admin branch below reads BaseObjects.GoodsGroup
            // again.
            BaseObjects.GoodsGroup = null;


            // Called before the tree and grid reload, so the goods shown afterwards are read again
            // rather than taken from earlier cached state.
            Good.ResetCashGoods();

            // Suppressed so that the selection changes made while the tree refreshes do not each
            // call RefreshGoods; RefreshGoods runs once, explicitly, further down.
            this._bRaiseEvent = false;
            
            // Admins see the tree from BaseGoodsGroup; other users see BaseObjects.GoodsGroup.
            if (Classes.Global.ValvoToUtilityClass.CurrentUserIsAdmin)
                this.showGoodGroups.Refresh(BaseObjects.BaseGoodsGroup);
            else
                this.showGoodGroups.Refresh(BaseObjects.GoodsGroup);

            // Restored before RefreshGoods, which sets and resets the flag again on its own.
            this._bRaiseEvent = true;


            this.OnProcess(10);

            // Loads the grid for whatever groups the refreshed tree has selected.
            this.RefreshGoods();

            this.OnProcess(10);

            this.RefreshStores();

            this.OnProcess(10);

            this.RefreshSupplier();

            // Recomputed from the data source on every refresh, delete and save, rather than
            // tracked from the grid.
            this.lblGoodTotalCount.Text = Good.GetGoodTotalCount().ToString();

            this.OnProcess(10);
            // None clears and disables the editor, so any unsaved New or Edit is discarded here
            // without a prompt.
            this.SetMode(ToolbarMode.None);

            this.OnProcess(0);
        }

        /// <summary>
        /// ایجاد کردن یک کالای جدید
        /// </summary>
        private void toolbar1_NewButtonClick(object obj, EventArgs e)
        {
            // New is only allowed while the tree is shown at its first level.
            if (showGoodGroups.IsLevelOne == false)
            {

                MyMessageBox.Show("لطفا حالت نمایش را در حالت استاندارد (سطح اول) قرار دهید سپس گروه را انتخاب نمایید", "سرگروه", MyMessageBoxIcon.Error);
                return;
            }

            //اگر گروهی تعیین نشده باشد خطا االبته در معرفی کالا تصحیح میگردد 
            if (this.SelectedGroup != null)
                this.lblGroupName.Text = this.SelectedGroup.GroupName;
            else
            {
                // SelectedGroup has already shown its warning, if the flag allows one, by the time
                // this return runs.
                return;
            }

            // If a good is already being entered or edited, Yes saves it first, No goes on and
            // drops it, and Cancel stops the New.
            if (toolbar1.Mode == ToolbarMode.New || toolbar1.Mode == ToolbarMode.Edit)
            {
                // A save triggered here still goes through AllowSave, so it can fail validation
                // while New carries on.
                DialogResult result = MyMessageBox.Show("تغییرات ذخیره نشده اند آیا مایل به ذخیره تغییرات میباشید؟", "ذخیره کالا", MyMessageBoxButton.YesNoCancel, MyMessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                    return;
                else
                    if (result == DialogResult.Yes)
                    this.toolbar1.RaiseSaveEvent();
            }

            // Read again because a save above ends in SetMode(Saved) and RefreshGoods, which may
            // change the state of the tree.
            Group gr = this.SelectedGroup;
            if (gr != null)
            {
                // SetMode(New) clears the name, group label, count and image. Every value filled
                // below must therefore be set after this call, or it would be wiped.
                this.SetMode(ToolbarMode.New);
                // Set again because SetMode just reset the label to "---".
                this.lblGroupName.Text = gr.GroupName;

                // The group builds the new good with its own property set; _BOMGood is passed
                // through so a formula good is created when the form is in BOM mode.
                NewGood = this.SelectedGroup.NewGood(true, _BOMGood, false);
                
                long code;

                //در صورتی که کد کالا به صورت کد آماده وارد شده باشد باید به جای فیلد کد از این کد استفاده شود
                try
                {
                    //This is for copied good
                    if (_copyGood != null)
                    {
                        // Copying carries over the name, and every property of the new group that
                        // also has a non-empty value on the copied good.
                        NewGood.GoodName = _copyGood.GoodName;
                        this.txtGoodName.Text = _copyGood.GoodName;

                        foreach (Property property in NewGood.Properties)
                        {
                            // Properties missing from the copied good, or empty on it, keep the
                            // values from NewGood. Any exception while copying is swallowed, which
                            // can leave the copy partly applied.
                            if (_copyGood.Properties[property.PropertyID] != null && _copyGood.Properties[property.PropertyID] .Value != null && _copyGood.Properties[property.PropertyID].Value.ToString() != string.Empty)
                            {
                                property.Value = _copyGood.Properties[property.PropertyID].Value;
                            }
                        }
                        
                    }
                }
                catch (Exception)
                {
                }
                
                // TryParse leaves code at 0 when _sentCode is null, empty or not a long. For
                // example "12345" is used as the code, while "Steel bolt" or "0" is treated as a
                // name.
                long.TryParse(this._sentCode, out code);
                // A parsed code goes into the code property only if the new good's property set
                // has one.
                if (code != 0)
                {
                    if (NewGood.Properties != null && NewGood.Properties[BaseObjects.GoodCodePropertyID] != null)
                        NewGood.Properties[BaseObjects.GoodCodePropertyID].Value = _sentCode;
                }
                else
                {
                    // When copying, the copied name wins over a sent name.
                    if(_copyGood == null)
                        this.txtGoodName.Text = _sentCode;
                }

                //This one is too inportant
                //For Autocode system
                _goodAutoCode = string.Empty;


                // Auto-coding runs only when it is switched on in settings, when no numeric code
                // was sent in, and when the copy was not requested without auto code.
                if (
                    GoodCodingSettingsClass.AutoCode
                    && code == 0 && !_copyGoodWitoutAutoCode
                    )
                {
                    decimal autoCode = default(decimal);
                    //بر مبنای گروه
                    if (GoodCodingSettingsClass.WithGroup)
                    {
                        // The last code used comes either from the good's own group or from all
                        // goods, depending on the WithGroup setting.
                        autoCode = Good.GetLastCode(NewGood.Group);
                    }
                    //بدون گروه و در کل فروشگاه
                    else
                        autoCode = Good.GetLastCode(null);

                    // A result of 0 means no previous code exists, so numbering starts at
                    // StartCode. Otherwise the next number is used; for example, last 41 gives 42.
                    if (autoCode == 0)
                    {
                        autoCode = (decimal)GoodCodingSettingsClass.StartCode;
                    }
                    else
                        autoCode++;




                    // preCode collects the group path. GetGroupCode walks up from the good's group
                    // and prepends each code, so the root's code comes first.
                    string preCode = string.Empty;

                    // Example: parent code "12" and child code "5" give preCode "125", and with
                    // autoCode 42 the result is "12542".
                    if (GoodCodingSettingsClass.WithGroup)
                    {
                        this.GetGroupCode(NewGood.Group, ref preCode);
                        _goodAutoCode = preCode + autoCode;
                    }
                    // This is checked separately from WithGroup, so when WithoutGroup is true it
                    // replaces any prefixed value with the bare number. If neither flag is true,
                    // the code stays empty here.
                    if (GoodCodingSettingsClass.WithoutGroup)
                        _goodAutoCode = autoCode.ToString();


                    string autoCodeStr = _goodAutoCode;
                    long intAutoCode;
                    // A value that does not parse, such as an empty code, reaches
                    // CheckDouplicateAutoCodeAndFixIt as 0.
                    long.TryParse(_goodAutoCode, out intAutoCode);
                    // The duplicate check can return a different number. Its text becomes the
                    // authoritative _goodAutoCode that Save later compares against.
                    _goodAutoCode = Good.CheckDouplicateAutoCodeAndFixIt(intAutoCode, gr).ToString();

                    autoCodeStr = _goodAutoCode;


                    // With group prefixes, the auto-code property keeps only the number after the
                    // prefix: "12542" with prefix "125" gives "42".
                    if (GoodCodingSettingsClass.WithGroup)
                    {
                        try
                        {
                            // If the checked code is shorter than the prefix, Substring throws,
                            // the catch ignores it, and the full code is kept.
                            autoCodeStr = autoCodeStr.Substring(preCode.Length, autoCodeStr.Length - preCode.Length);
                        }
                        catch
                        {
                        }
                    }


                    // The code property gets the full code, including any prefix.
                    if (NewGood.Properties != null)
                        if (NewGood.Properties[BaseObjects.GoodCodePropertyID] != null)
                            NewGood.Properties[BaseObjects.GoodCodePropertyID].Value = _goodAutoCode;

                    // The auto-code property gets the number without the prefix, and Save clears
                    // it if the user changes the code.
                    if (NewGood.Properties != null)
                        if (NewGood.Properties[BaseObjects.GoodAutoCodePropertyID] != null)
                            NewGood.Properties[BaseObjects.GoodAutoCodePropertyID].Value = autoCodeStr;

                }
                //This one is not important
                //For user defindes system

                if (_copyGood == null)
                {
                    // Default values are applied only to goods that are not copies, so a copy
                    // keeps the source good's values.
                    ValvoTo.Classes.Goods.PropertyCollection defaultProperties = ValvoTo.Classes.Goods.Property.GetDefaultValues();
                    if (defaultProperties != null && defaultProperties.Count > 0)
                    {
                        // Code properties are skipped, so defaults never overwrite a code
                        // generated or sent in above.
                        ValvoTo.Classes.Goods.PropertyCollection codeProperties = ValvoTo.Classes.Goods.Property.GetCodesProperty();

                        foreach (Property p in NewGood.Properties)
                        {
                            // FindProperty returning null means p is not a code property; only
                            // then is a default, if one exists, copied in.
                            if (codeProperties.FindProperty(p.PropertyID) == null)
                                if (defaultProperties[p.PropertyID] != null)
                                    p.Value = defaultProperties[p.PropertyID].Value;
                        }
                    }
                }



                // pvc edits NewGood.Properties directly from now on.
                this.pvc.DataSource = NewGood.Properties;
                // When auto-coding is on, the code field stays editable only if the settings allow
                // users to change it.
                if (GoodCodingSettingsClass.AutoCode)
                    this.pvc.SetEnable(ValvoTo.Classes.Global.BaseObjects.GoodCodePropertyID, ValvoTo.Classes.Goods.GoodCodingSettingsClass.AllowUserChange);
                // Cleared so that Cancel and the image handlers act only on NewGood while a new
                // good is being entered.
                _selectedGood = null;

                //Nagzas copy kala with code
                _copyGood = null;

                // Both copy inputs are consumed, so the next New starts without copied values.
                _copyGoodWitoutAutoCode = false;
            }
        }

        /// <summary>
        /// Holds the code generated in New, or the stored auto-code property value that DoEdit
        /// loads. Save sets AutoCode only when the code property text equals this value and the
        /// value is not empty.
        /// </summary>
        string _goodAutoCode = string.Empty;

        /// <summary>
        /// لغو نمودن عملیات انجام شده
        /// </summary>
        private void toolbar1_CancelButtonClick(object obj, EventArgs e)
        {
            // pvc was bound to this Properties collection, so clearing it drops the edits from
            // _selectedGood before SetMode(Cancel) clears the editor.
            if (this._selectedGood != null) //for FID stock balance 
                this._selectedGood.Properties = null;

            // Cancel is handled like None, Delete and Saved in SetMode.
            this.SetMode(ToolbarMode.Cancel);
        }

        /// <summary>
        /// حذف یک کالا
        /// </summary>
        private void toolbar1_DeleteButtonClick(object obj, EventArgs e)
        {

            // The good is reloaded from the grid's current row, and a warning is shown if there is
            // none.
            this.SetGood(true);
            if (this._selectedGood != null)
            {
                if (MyMessageBox.Show(Classes.Global.ValvoToUtilityClass.GetDeleteMessage("کالا"), "حذف", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The grid and the groups are refreshed only if the delete reports success;
                    // otherwise the message it returned, or a generic one, is shown.
                    MethodReturn result = Good.Delete(_selectedGood.GoodID, false);
                    if (result.WorkProperly)
                    {
                        this.SetMode(ToolbarMode.Delete);
                        // Each selected group reloads its cached goods before the grid is rebuilt
                        // from them.
                        if (showGoodGroups.SelectedGroups != null)
                            foreach (Group gr in showGoodGroups.SelectedGroups)
                                gr.RefreshGoods();

                        this.RefreshGoods();
                    }
                    else
                        if (!string.IsNullOrEmpty(result.Message))
                        MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
                // Recomputed even when the user answered No, as long as a good was selected.
                this.lblGoodTotalCount.Text = Good.GetGoodTotalCount().ToString();
            }
        }


        /// <summary>
        /// امکان ویرایش اطلاعات کالای انتخاب شده
        /// </summary>
        private void toolbar1_EditButtonClick(object obj, EventArgs e)
        {
            // The same path as a double-click on a grid row.
            this.DoEdit(true);
            
        }

        /// <summary>
        /// ذخیره کردن اطلاعات کالای جدید که یا ویرایش میشود
        /// </summary>
        private void toolbar1_SaveButtonClick(object obj, EventArgs e)
        {

            // Cleared first so that a good from an earlier save is never saved again. SavedGood is
            // public so that a caller can read what was saved.
            this.SavedGood = null;
            //اتصال شی کالا
            if (this.toolbar1.Mode == ToolbarMode.New && NewGood != null)
                this.SavedGood = NewGood;

            // The good to save is chosen by toolbar mode: NewGood in New, _selectedGood in Edit.
            if (this.toolbar1.Mode == ToolbarMode.Edit && this._selectedGood != null)
                this.SavedGood = this._selectedGood;

            // Reached, for example, when Save is raised in None mode.
            if (this.SavedGood == null)
            {
                MyMessageBox.Show("کالایی برای ذخیره کردن یافت نشد!", "کالا خالی میباشد", MyMessageBoxIcon.Warning);
                return;
            }

            // AllowSave highlights every missing field before returning, so nothing is written
            // unless the whole form is valid.
            if (this.AllowSave(this.SavedGood))
            {

                MethodReturn result = new MethodReturn();
                result.WorkProperly = false;

                // The name comes from the textbox, while the code comes from the code property in
                // pvc.
                this.SavedGood.GoodName = this.txtGoodName.Text;

                // A missing code property or a null value gives an empty GoodCode.
                if (SavedGood.Properties[BaseObjects.GoodCodePropertyID] != null && SavedGood.Properties[BaseObjects.GoodCodePropertyID].Value != null)
                {
                    SavedGood.GoodCode = SavedGood.Properties[BaseObjects.GoodCodePropertyID].Value.ToString();
                }
                else
                {
                    SavedGood.GoodCode = string.Empty;
                }

                // AutoCode is true only if the code still equals the generated one. For example,
                // generated "12542" and then changed by the user to "99" gives false.
                this.SavedGood.AutoCode = false;
                if (GoodCodingSettingsClass.AutoCode
                    && SavedGood.Properties[BaseObjects.GoodCodePropertyID] != null
                    && SavedGood.Properties[BaseObjects.GoodCodePropertyID].Value != null
                    && SavedGood.Properties[BaseObjects.GoodCodePropertyID].Value.ToString() == _goodAutoCode
                    && _goodAutoCode != string.Empty
                    )
                {
                    this.SavedGood.AutoCode = true;
                }

                // A good whose code no longer matches the generated one loses its stored auto-code
                // number.
                if (!SavedGood.AutoCode && SavedGood.Properties != null)
                    if (SavedGood.Properties[BaseObjects.GoodAutoCodePropertyID] != null)
                        SavedGood.Properties[BaseObjects.GoodAutoCodePropertyID].Value = string.Empty;


                // When no main unit is chosen, the unit loaded from NumberClassID is used.
                if (SavedGood.Properties != null)
                    if (SavedGood.Properties[BaseObjects.GoodMainUnitPropertyID] != null)
                        if (SavedGood.Properties[BaseObjects.GoodMainUnitPropertyID].ObjectValue == null)
                            SavedGood.Properties[BaseObjects.GoodMainUnitPropertyID].Value = Good.Load(BaseObjects.NumberClassID);

                // Each row of this table is one unit conversion, written later by SaveUnits:
                // secondary unit property, number of main units, and price property.
                DataTable convertsTable = new DataTable();
                convertsTable.Columns.Add(Good.Fields.SecondaryUnitID.ToString(), typeof(Guid));
                convertsTable.Columns.Add(Good.Fields.MainUnitCount.ToString());
                convertsTable.Columns.Add(Good.Fields.PricePropID.ToString(), typeof(Guid));
                ValvoTo.Classes.Goods.PropertyCollection units = this.SavedGood.Units;

                ValvoTo.Classes.Goods.PropertyCollection mustSelectUnits = new ValvoTo.Classes.Goods.PropertyCollection();
                Property mainUnit = this.SavedGood.MainUnit;
                // Each unit property with a value is checked. A property that points to a
                // different unit than the main unit needs a ratio from the user. One that points
                // to the same unit through another property gets a ratio-1 row automatically.
                for (int i = 0; i < units.Count; i++)
                {
                    if (units[i].ObjectValue != null)
                        if (units[i].ObjectValue.GoodID != mainUnit.ObjectValue.GoodID)
                            mustSelectUnits.Add(units[i]);
                        else
                            if (units[i].PropertyID != mainUnit.PropertyID)//این کدها برای این است که اگر واحد فرعی  وجود داشته باشد یوزر مجبور به ذخیره کردن ان خواهد بود
                        {
                            // Only SecondaryUnitID and MainUnitCount are filled in these rows;
                            // PricePropID stays empty.
                            DataRow dr = convertsTable.NewRow();
                            dr[Good.Fields.SecondaryUnitID.ToString()] = units[i].PropertyID;
                            dr[Good.Fields.MainUnitCount.ToString()] = 1;
                            convertsTable.Rows.Add(dr);
                        }

                }
                // The dialog receives the table with the ratio-1 rows already filled in and
                // returns the completed table. Closing it without OK stops the save before
                // anything is written.
                if (mustSelectUnits.Count > 0)
                {
                    ConvertUnitForm frm = new ConvertUnitForm(this.SavedGood, mustSelectUnits, convertsTable);
                    frm.ShowDialog();
                    if (frm.IsOK)
                        convertsTable = frm.ConvertUnitsTable;
                    else
                    {
                        MyMessageBox.Show("لطفا مقادیر معادل را مشخص نمایید", "تعیین معادل واحدهای فرعی", MyMessageBoxIcon.Error);
                        frm.Dispose();
                        return;
                    }

                    frm.Dispose();
                }
                // The good is saved first because AddFirstCount and SaveUnits need it to exist.
                result = this.SavedGood.Save();
                if (result.WorkProperly)
                {
                    // Guid.Empty stands for a store or supplier that was not chosen; AllowSave
                    // only requires a store when the count is above zero.
                    Guid storeID = Guid.Empty;
                    Guid suplierID = Guid.Empty;
                    if (this.cmbStore.SelectedValue != null)
                        storeID = (Guid)cmbStore.SelectedValue;
                    if (this.cmbSupplier.SelectedValue != null)
                        suplierID = (Guid)this.cmbSupplier.SelectedValue;

                    // Called even when the count is 0. The price is cast to long, so any fraction
                    // is dropped, for example 1250.75 becomes 1250.
                    MethodReturn firstCountResult = Good.AddFirstCount(this.SavedGood, this.nebCount.Value, storeID, suplierID, (long)this.nebBuyPrice.Value);
                    if (firstCountResult.WorkProperly)
                    {
                        // Unit conversions are saved only after the first count succeeds.
                        this.SavedGood.SaveUnits(convertsTable);
                        if (showGoodGroups.SelectedGroups != null)
                            foreach (Group gr in showGoodGroups.SelectedGroups)
                                gr.RefreshGoods();
                        this.RefreshGoods();

                        try
                        {
                            // The grid row whose GoodID matches the inserted id is found and
                            // selected; any exception during the search is ignored.
                            for (int i = 0; i < this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RowCount; i++)
                            {
                                if ((Guid) this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.GetRow(i).Cells[Good.Fields.GoodID.ToString()].Value == result.InsertedRowID)
                                {
                                    this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MoveTo(i);
                                    break;
                                }
                            }
                        }
                        catch
                        {
                        }

                        // Quick-list membership follows the checkbox on every save, so an
                        // unchecked box removes the good from the list.
                        if (this.chkAddToMoreUsageGoods.Checked)
                            Classes.OtherTables.MoreUsageGoodsClass.Add(this.SavedGood, true);
                        else
                            Classes.OtherTables.MoreUsageGoodsClass.Delete(this.SavedGood.GoodID, true);


                        // The label is printed straight to the printer, drawing through a Graphics
                        // created from this form.
                        if (this.chkPrintLabel.Checked)
                        {
                            PrintLabelClass lbl = new PrintLabelClass();
                            lbl.PrintLabel(SavedGood, this.CreateGraphics(),false,false,0);
                        }
                        // Saved clears the editor and returns to browsing.
                        this.SetMode(ToolbarMode.Saved);
                    }
                    else
                    {
                        // If the first count fails, the error is shown, and in New mode the good
                        // that was just saved is deleted, so no new good is left without its stock
                        // entry. In Edit mode the saved changes remain.
                        if (!string.IsNullOrEmpty(firstCountResult.Message))
                            MyMessageBox.Show(firstCountResult.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                        //حذف کالا در صورت ثبت نشدن موجودی
                        if (toolbar1.Mode == ToolbarMode.New)
                            Good.Delete(this.SavedGood.GoodID, false);
                    }
                }
                else
                    if (!string.IsNullOrEmpty(result.Message))
                    MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                else
                    MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);

                // Recomputed after every save attempt that passed validation.
                this.lblGoodTotalCount.Text = Good.GetGoodTotalCount().ToString();
            }

        }

        /// <summary>
        /// نمایش فرم تنظیمات مربوط به کالا
        /// </summary>
        private void toolbar1_SettingsButtonClick(object obj, EventArgs e)
        {
            // A modal dialog that is disposed as soon as it closes.
            GoodSettingsForm frm = new GoodSettingsForm();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// امکان جست و جوی متنی در میان کالاها
        /// </summary>
        private void toolbar1_SearchButtonClick(object obj, EventArgs e)
        {
            try
            {
               
                    // The good chosen in quick search replaces the whole grid with a one-row
                    // table. It shows the GoodID, a Selected checkbox, the group path, the name,
                    // and one column per visible property keyed by its PropertyID.
                    QuicSearchGoodForm frm = new QuicSearchGoodForm();
                    frm.ShowDialog();

                    if (frm.SelectedGood != null)
                    {
                        // The column names mirror the grid's normal layout, so that SetGood can
                        // still read the GoodID column.
                        DataTable table = new DataTable();
                        table.Columns.Add(Good.Fields.GoodID.ToString(), typeof(Guid));
                        table.Columns.Add("Selected", typeof(bool));
                        table.Columns.Add("GroupName");
                        table.Columns.Add(Good.Fields.GoodName.ToString());
                        // Boolean properties get bool columns so that they show as checkboxes;
                        // every other type is stored as text.
                        foreach (Property property in frm.SelectedGood.Properties)
                        {
                            if (property.AllowShow)
                            {
                                if (property.PropertyType == PropertyTypeEnum.Boolean)
                                    table.Columns.Add(property.PropertyID.ToString(), typeof(bool));
                                else
                                    table.Columns.Add(property.PropertyID.ToString());
                            }
                        }
                        DataRow dataRow = table.NewRow();
                        dataRow[Good.Fields.GoodID.ToString()] = frm.SelectedGood.GoodID;
                        dataRow["Selected"] = false;
                        // Shows the group path built by Group.GetTree rather than just the group's
                        // name.
                        dataRow["GroupName"] = Group.GetTree(frm.SelectedGood.Group, true);
                        dataRow[Good.Fields.GoodName.ToString()] = frm.SelectedGood.GoodName;

                        foreach (Property property in frm.SelectedGood.Properties)
                        {
                            if (property.AllowShow)
                            {
                            // A reference property shows the referenced good's name; it is left
                            // empty when nothing is referenced.
                            if (property.PropertyType == PropertyTypeEnum.RefrenceToGroup)
                            {
                                if (property.ObjectValue != null)
                                    dataRow[property.PropertyID.ToString()] = property.ObjectValue.GoodName;
                            }
                            else
                                dataRow[property.PropertyID.ToString()] = property.Value;
                            }
                        }

                        table.Rows.Add(dataRow);

                        this.exgrxWithNavigationUserControl1.ExtendedGridEXView.SetDataSource(table, true);
                        this.exgrxWithNavigationUserControl1.ExtendedGridEXView.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                        this.exgrxWithNavigationUserControl1.ExtendedGridEXView.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                        // Column setup needs the RootTable that SetDataSource creates. The key
                        // columns are hidden or moved to positions 0 to 2.
                        if (this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable != null)
                        {
                            if (this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()] != null)
                                this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()].Visible = false;

                            if (this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable.Columns["Selected"] != null)
                            {
                                this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable.Columns["Selected"].Caption = "انتخاب";
                                this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable.Columns["Selected"].Position = 0;
                            }

                            if (this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable.Columns["GroupName"] != null)
                            {
                                this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable.Columns["GroupName"].Caption = "گروه";
                                this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable.Columns["GroupName"].Position = 1;
                            }

                            if (this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
                            {
                                this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                                this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = 2;
                            }

                            // Code properties are looked up here so that numeric code columns are
                            // left out of the thousands formatting.
                            ValvoTo.Classes.Goods.PropertyCollection codeProperty = Classes.Goods.CodePropertiesClass.GetAllCodeProperties();


                            // Every column except Selected is read-only for selection.
                            foreach (Janus.Windows.GridEX.GridEXColumn column in this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.RootTable.Columns)
                            {
                                // Only the Selected column stays selectable, so the user can tick
                                // it for the tag and label forms.
                                if (column.Key != "Selected")
                                    column.Selectable = false;

                                // Integer columns are right-aligned with a grouping format, for
                                // example 1234567 is shown as 1,234,567.
                                if (
                              column.Type == typeof(long)
                              || column.Type == typeof(int)
                              )
                                {
                                    // The caption still holds the PropertyID text at this point,
                                    // because the rename comes later in the same loop; that is why
                                    // it can be used to find a code property.
                                    if (codeProperty[column.Caption] == null)
                                    {
                                        column.FormatMode = FormatMode.UseIndicatorFormatString;
                                        column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                                        column.FormatString = "{0:#,#}";
                                    }
                                }
                                try
                                {
                                    // The caption holds a PropertyID for property columns. Other
                                    // columns such as GroupName do not parse as a Guid, so the
                                    // catch skips them.
                                    column.Caption = frm.SelectedGood.Properties[Guid.Parse(column.Caption)].PropertyName;
                                }
                                catch { }
                            }

                            // Automatic resizing to fit the grid width is turned off so that
                            // AutoSizeColumns can size each column to its content and header.
                            this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.ColumnAutoResize = false;
                            this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;

                            this.exgrxWithNavigationUserControl1.ExtendedGridEXView.MainGridEX.AutoSizeColumns();
                        }
                    }
                
            }
            catch (Exception exception)
            {
                // Errors are logged and do not reach the user as an exception.
                Classes.Global.LogExceptions.LogThis("ManageGoodForm", "Search", exception, true);
            }
            finally
            {
                // Runs even after a failed or empty search and clears any New or Edit in progress.
                this.SetMode(ToolbarMode.None);
            }
        }

        /// <summary>
        /// چاپ یک لیبل برای کالا
        /// </summary>
        private void toolbar1_PrintButtonClick(object obj, EventArgs e)
        {
            // Printing needs a current label design with a Guid ID in its first row; otherwise
            // only a warning is shown.
            DataTable designTable = ValvoTo.Classes.Labeling.LabelDesignClass.GetCurrentDesign(false, false);
            if (designTable == null ||
                designTable.Rows.Count == 0 ||
                !(designTable.Rows[0][LabelDesignClass.Fields.ID.ToString()] is Guid))
            {
                MyMessageBox.Show("طرح لیبل یافت نشد", "هشدار", MyMessageBoxIcon.Warning);
            }
            else
            {
                int width;
                // A width or height that does not parse becomes 0, which leads to the single-good
                // print branch.
                int.TryParse(designTable.Rows[0][LabelDesignClass.Fields.Width.ToString()].ToString(), out width);
                int height;
                int.TryParse(designTable.Rows[0][LabelDesignClass.Fields.Height.ToString()].ToString(), out height);

                // Only a design of exactly 31 by 17 opens GoodLabelForm with the goods selected in
                // the grid. Any other size prints the current good directly.
                if (width == 31 && height == 17)
                {
                    Forms.GoodTag.GoodLabelForm frm = new ValvoTo.Forms.GoodTag.GoodLabelForm(exgrxWithNavigationUserControl1.SelectedGoods);
                    frm.ShowDialog();
                }
                else
                {
                    // SetGood(true) shows a warning when no row is current, and nothing is
                    // printed.
                    this.SetGood(true);
                    if (this._selectedGood != null)
                    {
                        PrintLabelClass lbl = new PrintLabelClass();
                        lbl.PrintLabel(_selectedGood, this.CreateGraphics(),false,false,0);
                    }
                }
            }
            this.toolbar1.Mode = this.toolbar1.Mode;
        }

        /// <summary>
        /// Closing runs through ManageGoodsForm_FormClosing, which asks the toolbar whether exit is
        /// allowed.
        /// </summary>
        private void toolbar1_ExitButtonClick(object obj, EventArgs e)
        {
            this.Close();
        }

        #region PropertyValuaeChanged

        /// <summary>
        /// Runs when a value changes in pvc. Only a main-unit change with a chosen unit is handled.
        /// </summary>
        private void pvc_ProprtyValueChanged(Property property)
        {
            if (property.PropertyID == Classes.Global.BaseObjects.GoodMainUnitPropertyID && property.RefrenceValue != Guid.Empty)
            {
                // The unit's name is looked up in the units group by its reference id and shown in
                // lblMainUnitName.
                Good foundedgood = Classes.Global.BaseObjects.UnitsListGroup.Goods[property.RefrenceValue];
                if (foundedgood != null)
                    lblMainUnitName.Text = foundedgood.GoodName;
                // A unit whose name ends with a space turns off decimals in the count box; any
                // other unit, or a unit that is not found, allows them.
                if (foundedgood != null && foundedgood.GoodName.EndsWith(" "))
                    nebCount.AllowDot = false;
                else
                    nebCount.AllowDot = true;
            }

        }

        #endregion

        /// <summary>
        /// Shows the store, supplier and price panel only while the typed count is above zero.
        /// </summary>
        private void nebCount_TextChanged(object sender, EventArgs e)
        {
            // The handler is skipped while the count box has RaiseEvent turned off.
            if (this.nebCount.RaiseEvent == false)
                return;
            decimal currCount;
            // Text that does not parse counts as 0, so "" hides the panel and "2.5" shows it.
            decimal.TryParse(this.nebCount.Text, out currCount);
            if (currCount > 0)
            {
                if (!this.pnlDetails.Visible)
                    this.pnlDetails.Visible = true;
            }
            else
            {
                if (this.pnlDetails.Visible)
                    this.pnlDetails.Visible = false;
            }
        }

        /// <summary>
        /// A double-click follows the same path as the Edit button.
        /// </summary>
        private void extendedGridEXView1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            DoEdit(true);
        }

        /// <summary>
        /// انتخاب کالای جاری
        /// </summary>
        private void exgrxWithNavigationUserControl1_EXGRXWithNavigationControlSelectionChange(object sender, EventArgs e)
        {
            // Ignored while RefreshGoods or the tree refresh is reloading the grid.
            if (!_bRaiseEvent)
                return;
            // Any file path chosen earlier is cleared so that the picture box shows the selected
            // good's stored image.
            this.pcbImage.ImageLocation = string.Empty;

            this.SetGood(false);

            // The placeholder picture is shown when no good is selected or the good has no image.
            if (this._selectedGood != null && this._selectedGood.Image != null)
                this.pcbImage.Image = this._selectedGood.Image;
            else
                this.pcbImage.Image = Resources.CubeButton;
        }

        /// <summary>
        /// Does the same work as the selection-change handler, but for a click on the grid, and
        /// without checking _bRaiseEvent.
        /// </summary>
        private void MainGridEX_MouseClick(object sender, MouseEventArgs e)
        {
            this.pcbImage.ImageLocation = string.Empty;

            this.SetGood(false);

            if (this._selectedGood != null && this._selectedGood.Image != null)
                this.pcbImage.Image = this._selectedGood.Image;
            else
                this.pcbImage.Image = Resources.CubeButton;
        }

        /// <summary>
        /// نمایش کالاهای گروه انتخاب شده
        /// </summary>
        private void showGoodGroupsUserControl1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Ignored while the Refresh handler rebuilds the tree.
            if (!_bRaiseEvent)
                return;
            this.RefreshGoods();
        }

        /// <summary>
        /// Only the selected group's cached goods are reloaded; the grid itself is not rebuilt
        /// here.
        /// </summary>
        private void exgrxWithNavigationUserControl1_EXGRXWithNavigationControlGroupChanged(object sender, EventArgs e)
        {
            if (this.showGoodGroups.SelectedGroup != null)
                this.showGoodGroups.SelectedGroup.RefreshGoods();
        }

        /// <summary>
        /// Opens supplier management starting on the current supplier, and afterwards reselects
        /// whatever supplier the dialog returns.
        /// </summary>
        private void btnEditSuppliers_Click(object sender, EventArgs e)
        {
            CS.ManageSupplierForm frm = new Forms.CS.ManageSupplierForm();
            if (this.cmbSupplier.SelectedValue != null)
                if (this.cmbSupplier.SelectedValue is Guid)
                    frm.SentSupplierID = new Guid(this.cmbSupplier.SelectedValue.ToString());
            frm.ShowDialog();
            // The list is rebound before reselecting, because the new data source resets the
            // selection and may contain suppliers added in the dialog.
            this.RefreshSupplier();
            if (frm.SentSupplierID != Guid.Empty)
                this.cmbSupplier.SelectedValue = frm.SentSupplierID;
            frm.Dispose();
        }

        /// <summary>
        /// Does the same as the supplier button, for stores: starts on the current store, rebinds,
        /// then reselects the returned one.
        /// </summary>
        private void btnEditStores_Click(object sender, EventArgs e)
        {
            Store.ManageStoresForm frm = new Forms.Store.ManageStoresForm();
            if (this.cmbStore.SelectedValue != null)
                if (this.cmbStore.SelectedValue is Guid)
                    frm.SelectedStore = new Guid(this.cmbStore.SelectedValue.ToString());
            frm.ShowDialog();
            // Rebound first so that a store added in the dialog can be selected.
            this.RefreshStores();
            if (frm.SelectedStore != Guid.Empty)
                this.cmbStore.SelectedValue = frm.SelectedStore;
            frm.Dispose();
        }

        /// <summary>
        /// Loads a picture file, converts it to a string and flags the good being edited so that
        /// its next save stores the image.
        /// </summary>
        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            // Nothing happens if the dialog is cancelled, and nothing happens if the file's
            // extension fails the check.
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
                if (Classes.Global.ValvoToUtilityClass.CheckImageExtentionValidation(openFileDialog1.FileName, true))
                {
                    this.pcbImage.ImageLocation = openFileDialog1.FileName;
                    pcbImage.Image = null;
                    string imageString = string.Empty;
                    // imageString is filled through ref and stored only when the conversion
                    // reports success.
                    MethodReturn methodResult = Classes.Global.ValvoToUtilityClass.GetImageString(pcbImage.ImageLocation, ref imageString);
                    if (methodResult.WorkProperly)
                    {
                        // Only one of these two goods is usually set: SetMode(Edit) nulls NewGood,
                        // and New nulls _selectedGood.
                        if (_selectedGood != null)
                        {
                            _selectedGood.UpdateImage = true;
                            _selectedGood.ImageString = imageString;
                        }
                        if (NewGood != null)
                        {
                            NewGood.UpdateImage = true;
                            NewGood.ImageString = imageString;
                        }
                    }
                    else if (methodResult.Message != string.Empty)
                        MyMessageBox.Show(methodResult.Message, "خطا", MyMessageBoxIcon.Error);
                }
        }

        private void btnDeleteImage_Click(object sender, EventArgs e)
        {
            // Only _selectedGood is flagged, with its ImageString left unchanged here.
            pcbImage.Image = Resources.CubeButton;
            this.pcbImage.ImageLocation = string.Empty;
            if (_selectedGood != null)
                _selectedGood.UpdateImage = true;
        }

        private void btnPrintTag1_Click(object sender, EventArgs e)
        {
            // The goods selected in the grid are passed to the tag form.
            Forms.GoodTag.GoodTagForm frm = new Forms.GoodTag.GoodTagForm(exgrxWithNavigationUserControl1.SelectedGoods);
            frm.ShowDialog();
        }

        private void pnlControls_EnabledChanged(object sender, EventArgs e)
        {
            // The image buttons follow the editor panel, so images can only be changed in New or
            // Edit mode.
            this.btnDeleteImage.Enabled = this.btnSelectImage.Enabled = this.pnlControls.Enabled;
        }

        private void tsmCopy_Click(object sender, EventArgs e)
        {
            // Copy with an automatically generated code.
            this.CopyGood(true);
        }

        private void tsmCopyWithoutAutoCode_Click(object sender, EventArgs e)
        {
            // Copy that keeps the code carried over from the source good instead of generating
            // one.
            this.CopyGood(false);
        }

        private void toolbar1_HelpButtonClick(object obj, EventArgs e)
        {
            // Help opens without blocking the form.
            Help.GoodsHelpForm frm = new Forms.Help.GoodsHelpForm();
            frm.Show();
        }

        private void ManageGoodsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The toolbar's exit event may change AllowExit, for example after asking about
            // unsaved changes, so it is read again below.
            if (!this.toolbar1.AllowExit)
                this.toolbar1.RaiseExitEvent(e.CloseReason);
            // The close is cancelled while the toolbar still refuses exit.
            e.Cancel = !this.toolbar1.AllowExit;
        }

        #endregion

        #region "زیر برنامه"
        private void txtGoodName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus from the name field to the property editor.
            if (e.KeyData == Keys.Return)
                this.pvc.Focus();
        }


        /// <summary>
        /// تابعی که کد گروه مورد نظر را تشکیل میدهد
        /// </summary>
        /// <param name="group">گروهی که کد ان باید تشکیل شود</param>
        private void GetGroupCode(ValvoTo.Classes.Goods.Group group, ref string code)
        {
            // Builds the group prefix recursively. Each group's code is prepended unless it is
            // "-1", and the walk stops at the group whose parent is the base goods group. An
            // exception is logged and ends the walk with whatever prefix was built so far.
            try
            {
                // Prepending while walking upward leaves the root's code first: a child "5" under
                // a parent "12" gives "125".
                if (group.Code != "-1")
                    code = group.Code + code;

                // The group directly under the base group is the last one added; the base group's
                // own code is never included.
                if (group.ParentGroupID != ValvoTo.Classes.Global.BaseObjects.BaseGoodGroupID)
                {
                    GetGroupCode(group.Parent, ref code);
                }
            }
            catch (Exception exception)
            {
                Classes.Global.LogExceptions.LogThis("ManageGoodsForm", "GetGroupCode", exception, true);
            }
        }

        /// <summary>
        /// انتخاب کالای جاری برای عملیات
        /// </summary>
        /// <param name="showMessage">
        /// this flag nitify that shold show message or not
        /// true: show message
        /// false: falsh show messge
        /// </param>
        private void SetGood(bool showMessage)
        {
            // A good is loaded only when the grid has a current row with a GoodID column holding a
            // Guid. Every other case clears _selectedGood and can show a warning.
            if (this.exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow != null &&
                this.exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Table.Columns[Good.Fields.GoodID.ToString()] != null)
                if (this.exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[Good.Fields.GoodID.ToString()].Value is Guid)
                {
                    // The Guid is rebuilt from the cell's text, which gives the same id as the
                    // Guid already stored in the cell.
                    Guid goodID = new Guid(this.exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells[Good.Fields.GoodID.ToString()].Value.ToString());
                    // The good is loaded again from the data store on every call, so _selectedGood
                    // reflects what is saved rather than the grid's copy.
                    _selectedGood = Classes.Goods.Good.Load(goodID);
                    return;
                }

            // Silent callers such as the selection change pass false; toolbar actions pass true.
            if (showMessage)
                MyMessageBox.Show(MyStrings.Default.PleaseSelectGood, MyStrings.Default.GoodIsNull, MyMessageBoxIcon.Warning);
            _selectedGood = null;
        }
        /// <summary>
        ///  تابعی که چک میکند بتوان عملیات ذخیره را انجام داد یا نه
        /// </summary>
        /// <returns>نشان می دهد که آیا میتوان عملیات ذخیره صورت گیرد یانه؟</returns>
        private bool AllowSave(Good saveGood)
        {
            // All checks run before the result is returned, so every missing field is highlighted
            // at once. The production-good check is the exception: it returns false immediately
            // with its own message.
            bool allow = true;
            //بررسی اجبار نام کالا
            if (this.txtGoodName.IsForce == true)
            {
                // A name made only of spaces counts as empty.
                if (this.txtGoodName.Text.Trim() == string.Empty)
                {
                    this.txtGoodName.CheckForcing();
                    allow = false;
                }
            }

            //بررسی پنل کنترل های اطلاعات کالا
            if (this.pvc.IsFill() == false)
                allow = false;

            // A count that does not parse is treated as 0, which skips the store and price
            // requirements.
            decimal companyCount;
            decimal.TryParse(this.nebCount.Text, out companyCount);
            // Example: count 5 with no store chosen, or with a price of 0, blocks the save.
            if (companyCount > 0)
            {
                if (this.cmbStore.SelectedValue == null ||
                    !(this.cmbStore.SelectedValue is Guid))
                {
                    this.cmbStore.CheckForcing();
                    allow = false;
                }

                // Only an exact price of 0 is rejected.
                if (this.nebBuyPrice.Value == 0)
                {
                    this.nebBuyPrice.CheckForcing();
                    allow = false;
                }
            }

            //بررسی تعداد موجودی در کالاهای تولیدی
            if (saveGood != null && saveGood.Properties[BaseObjects.GoodNegativeCountPropertyID].Value != null
                && saveGood.IsBOM)
            {
                // The setting is read from text; anything other than a value bool.TryParse accepts
                // as true leaves negativeCount false.
                Boolean negativeCount;
                Boolean.TryParse(saveGood.Properties[BaseObjects.GoodNegativeCountPropertyID].Value.ToString(), out negativeCount);
                // Production goods cannot be set to allow negative stock; such a good is refused
                // before the general message.
                if (negativeCount)
                {
                    MyMessageBox.Show("ثبت موجودی منفی برای کالای تولیدی مقدور نمی باشد", "هشدار", MyMessageBoxIcon.Warning);
                    return false;
                }
            }

            // One summary warning is shown after the individual fields were highlighted.
            if (allow == false)
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
            return allow;

        }

        /// <summary>
        /// انجام عملیاتی لازم برای ویرایش کردن کالای جاری
        /// </summary>
        private void DoEdit(bool setMode)
        {
            //در صورتی که فرم برای اصلاح فرمول تولید مورد استفاده قرار گرفته باشد به هیچ عنوان نباید ویرایش به صورت عمومی فعال باشد
            if (this._BOMGood)
                return;

            // If a good is already being entered or edited, Yes saves it, No drops back to None
            // without clearing the editor, and Cancel leaves the mode as it is.
            if (toolbar1.Mode == ToolbarMode.New || toolbar1.Mode == ToolbarMode.Edit)
            {
                DialogResult result = MyMessageBox.Show(MyStrings.Default.SaveChange, "ذخیره تغییرات", MyMessageBoxButton.YesNoCancel, MyMessageBoxDefaultButton.Button1, MyMessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                    toolbar1.RaiseSaveEvent();
                // Assigning toolbar1.Mode directly skips SetMode, so the old values stay on screen
                // until the new good's values replace them below.
                if (result == DialogResult.No)
                    toolbar1.Mode = ToolbarMode.None;
            }
            // Checked again after the prompt: after Cancel, or a save that failed validation, the
            // mode is still New or Edit and nothing is loaded.
            if (toolbar1.Mode != ToolbarMode.New && toolbar1.Mode != ToolbarMode.Edit)
            {
                this.SetGood(true);
                if (this._selectedGood != null)
                {
                    // _goodAutoCode takes the stored auto-code number, and Save compares the code
                    // property against it.
                    if (_selectedGood.Properties[Classes.Global.BaseObjects.GoodAutoCodePropertyID] != null && _selectedGood.Properties[Classes.Global.BaseObjects.GoodAutoCodePropertyID].Value != null)
                            _goodAutoCode = _selectedGood.Properties[Classes.Global.BaseObjects.GoodAutoCodePropertyID].Value.ToString();
                    else
                        _goodAutoCode = string.Empty;

                    // A good without a group leaves the label as it was.
                    if (_selectedGood.Group != null)
                        lblGroupName.Text = _selectedGood.Group.GroupName;
                    txtGoodName.Text = this._selectedGood.GoodName;
                    try
                    {
                        // Looks up the good's id in the quick-list table with a quoted filter. The
                        // checkbox is only ticked when a match is found, and any error leaves it
                        // unchanged.
                        if (Classes.OtherTables.MoreUsageGoodsClass.GetTable().Select(Classes.OtherTables.MoreUsageGoodsClass.Fields.GoodID + " = '" + this._selectedGood.GoodID + "'").Length != 0)
                            this.chkAddToMoreUsageGoods.Checked = true;
                    }
                    catch
                    {
                    }


                    if (_selectedGood.Image != null)
                        pcbImage.Image = _selectedGood.Image;
                    else
                        pcbImage.Image = Resources.CubeButton;

                    // pvc edits _selectedGood's own property collection, which Save later writes
                    // and Cancel detaches.
                    this.pvc.DataSource = this._selectedGood.Properties;
                    // Both callers in this form pass true.
                    if (setMode)
                        this.SetMode(ToolbarMode.Edit);
                    // Applies the same rule on whether the code may be edited as in New.
                    if (GoodCodingSettingsClass.AutoCode)
                        this.pvc.SetEnable(BaseObjects.GoodCodePropertyID, GoodCodingSettingsClass.AllowUserChange);
                }
            }
        }

        /// <summary>
        /// نمایش کالاها
        /// </summary>
        private void RefreshGoods()
        {
            // Reloads the grid for the groups selected in the tree, with both event flags held off
            // during the load.
            try
            {
                this._bRaiseEvent = false;
                // Keeps SelectedGroup from showing its warning while the grid loads.
                this._showSelectGroupMessage = false;
                // All selected groups are passed in, so a selection of several groups shows their
                // goods together.
                this.exgrxWithNavigationUserControl1.RefreshGrid(ClassesNameEnum.Good, showGoodGroups.SelectedGroups, true);
                // Turned back on only if RefreshGrid returns; after an exception it stays off
                // until a later refresh succeeds.
                this._showSelectGroupMessage = true;
                this.pcbImage.Image = Resources.CubeButton;
            }
            catch (Exception exception)
            {
                Classes.Global.LogExceptions.LogThis("ManageGooods", "RefreshGoods", exception, true);
            }
            finally
            {
                // Restored in finally, so a failed load does not leave the grid and tree handlers
                // switched off.
                this._bRaiseEvent = true;
            }
        }

        /// <summary>
        /// نمایش انبارها
        /// </summary>
        private void RefreshStores()
        {
            // The store list is rebound from the data source each time, showing store names and
            // returning StoreID values.
            this.cmbStore.DataSource = ValvoTo.Classes.Store.StoreClass.GetAllStores(false, true);
            this.cmbStore.DisplayMember = ValvoTo.Classes.Store.StoreClass.Fields.StoreName.ToString();
            this.cmbStore.ValueMember = ValvoTo.Classes.Store.StoreClass.Fields.StoreID.ToString();
        }

        /// <summary>
        /// نمایش تامین کنندگان
        /// </summary>
        private void RefreshSupplier()
        {
            // Only suppliers are listed, showing full names and returning CSID values.
            this.cmbSupplier.DataSource = CSClass.GetAllJustSupplier(true);
            this.cmbSupplier.DisplayMember = CSClass.Fields.FullName.ToString();
            this.cmbSupplier.ValueMember = CSClass.Fields.CSID.ToString();
        }

        /// <summary>
        /// معین کردن حالت کاری فعلی
        /// </summary>
        /// <param name="toolbarMode">حالت جدید کاری</param>
        private void SetMode(ToolbarMode toolbarMode)
        {
            // Central switch for the toolbar mode and the enabled state of the controls. Every
            // mode except Edit also clears the editor's inputs.
            toolbar1.Mode = toolbarMode;
            // Left false only for Edit, because DoEdit fills the fields before calling
            // SetMode(Edit) and they must not be wiped.
            bool removeControls = false;
            switch (toolbarMode)
            {
                // New: the editor is enabled and the tree is locked, so the group cannot change
                // while a good is being entered.
                case ToolbarMode.New:
                    removeControls = true;
                    this.pnlControls.Enabled = true;
                    this.showGoodGroups.Enabled = false;
                    this.txtGoodName.Focus();
                    // Opening stock depends on _allowFirstCount, except in BOM mode where it is
                    // always disabled.
                    if (!_BOMGood)
                        this.nebCount.Enabled = this._allowFirstCount;
                    else
                        this.nebCount.Enabled = false;
                    exgrxWithNavigationUserControl1.Enabled = true;
                    break;
                // Edit: both the tree and the grid are locked so that the good being edited stays
                // current, and opening stock cannot be changed.
                case ToolbarMode.Edit:
                    this.showGoodGroups.Enabled = false;
                    this.pnlControls.Enabled = true;
                    NewGood = null;
                    this.txtGoodName.Focus();
                    // Opening stock is only entered for new goods; Save still calls AddFirstCount
                    // with whatever count the box holds.
                    this.nebCount.Enabled = false;
                    exgrxWithNavigationUserControl1.Enabled = false;
                    this.toolbar1.EditButtonEnabled = false;
                    
                    break;
                // Browse states: the editor is disabled and emptied, and the tree and grid are
                // usable again.
                case ToolbarMode.None:
                case ToolbarMode.Cancel:
                case ToolbarMode.Delete:
                case ToolbarMode.Saved:
                    removeControls = true;
                    this.pnlControls.Enabled = false;
                    this.showGoodGroups.Enabled = true;
                    NewGood = null;
                    this.toolbar1.EditButtonEnabled = true;
                    // Empties the property editor so that no good's fields stay on screen.
                    this.pvc.Clear();
                    exgrxWithNavigationUserControl1.Enabled = true;
                    exgrxWithNavigationUserControl1.ExtendedGridEXView.Focus();
                    break;
            }
            // For example, after a save the name box, count, price, store, supplier and image
            // return to their defaults.
            if (removeControls)
            {
                this.chkAddToMoreUsageGoods.Checked = false;
                this.txtGoodName.Text = string.Empty;
                this.NewGood = null;
                this.lblMainUnitName.Text = this.lblGroupName.Text = "---";

                this.nebBuyPrice.Text = "0";
                this.nebCount.Text = "0";
                this.cmbStore.SelectedIndex = -1;
                this.cmbSupplier.SelectedIndex = -1;
                this.pcbImage.Image = Resources.CubeButton;
                pcbImage.ImageLocation = string.Empty;
            }
            // In BOM mode the Edit button stays off, whatever the case above set.
            if (this._BOMGood)
                this.toolbar1.EditButtonEnabled = false;

        }

        /// <summary>
        /// Copy good
        /// </summary>
        /// <param name="autoCode">if true generate autocode</param>
        private void CopyGood(bool autoCode)
        {
            // Set on every call, including the branch below that does not start a New; it then
            // stays set until the next New reads and resets it.
            _copyGoodWitoutAutoCode = !autoCode;

            // For the admin user the current row's GoodID is put on the clipboard instead, and no
            // copy is made.
            if (Classes.Global.ValvoToUtilityClass.CurrentUserID == Classes.Global.BaseObjects.AdminUserID)
                Clipboard.SetText(this.exgrxWithNavigationUserControl1.ExtendedGridEXView.CurrentRow.Cells["GoodID"].Value.ToString());
            else
            {
                // Reloads the current good so that the copy uses the saved values.
                SetGood(true);
                if (this._selectedGood != null)
                {
                    // Raising New copies the good's values into NewGood; the New handler then
                    // clears _copyGood.
                    _copyGood = this._selectedGood;
                    toolbar1.RaiseNewEvent();
                }
            }
        }
        #endregion


        /// <summary>
        /// Once the shared instance closes, it is disposed and the static field is cleared, so the
        /// next Constructor() call builds a fresh form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // Forms that were not created through Constructor() do not touch the shared field.
            if (_manageGoodsFormInstance == this)
            {
                _manageGoodsFormInstance.Dispose(true);
                _manageGoodsFormInstance = null;
            }

            base.OnClosed(e);
        }

        /// <summary>
        /// Releases the designer components, such as the context menu, before the base form's
        /// resources.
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
        /// Builds the layout. The group tree docks on the right, the editor and image panels go in
        /// pnlTop, and the goods grid with the copy context menu goes in pnlBottom. It also wires
        /// the toolbar, grid, editor and button events; pnlDetails starts hidden until a count is
        /// entered.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageGoodsForm));
            this.showGoodGroups = new ValvoTo.UserControls.Engin.GoodGroupsUserControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.label2 = new System.Windows.Forms.Label();
            this.txtGoodName = new ValvoTo.UserControls.Engin.MyTextBoxUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pvc = new ValvoTo.UserControls.Engin.PropertyViewControlUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.nebCount = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnEditStores = new Janus.Windows.EditControls.UIButton();
            this.btnEditSuppliers = new Janus.Windows.EditControls.UIButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nebBuyPrice = new ValvoTo.UserControls.Engin.MyNumberEditBoxUserControl();
            this.cmbSupplier = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.cmbStore = new ValvoTo.UserControls.Engin.MyComboBoxUserControl();
            this.lblMainUnitName = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pcbImage = new ValvoTo.UserControls.Global.MyPictureBoxUserControl();
            this.label10 = new System.Windows.Forms.Label();
            this.btnDeleteImage = new Janus.Windows.EditControls.UIButton();
            this.btnSelectImage = new Janus.Windows.EditControls.UIButton();
            this.chkAddToMoreUsageGoods = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.chkPrintLabel = new ValvoTo.UserControls.Engin.MyCheckedBoxUserControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblGoodTotalCount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnPrintTag1 = new Janus.Windows.EditControls.UIButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.exgrxWithNavigationUserControl1 = new ValvoTo.UserControls.Global.EXGRXWithNavigationUserControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCopyWithoutAutoCode = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlControls.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar1
            // 
            this.toolbar1.CancelButtonVisible = true;
            this.toolbar1.DeleteButtonVisible = true;
            this.toolbar1.EditButtonVisible = true;
            this.toolbar1.ExitButtonVisible = true;
            this.toolbar1.FullScreenButtonVisible = true;
            this.toolbar1.HelpButtonVisible = true;
            this.toolbar1.NewButtonVisible = true;
            this.toolbar1.PrintButtonVisible = true;
            this.toolbar1.PrintToolTipText = "چاپ لیبل";
            this.toolbar1.RefreshButtonVisible = true;
            this.toolbar1.SaveButtonVisible = true;
            this.toolbar1.SearchButtonVisible = true;
            this.toolbar1.SettingsButtonVisible = true;
            this.toolbar1.ShortCutButtonVisible = true;
            this.toolbar1.Size = new System.Drawing.Size(672, 31);
            this.toolbar1.NewButtonClick += new ValvoTo.UserControls.Global.NewEventHandler(this.toolbar1_NewButtonClick);
            this.toolbar1.EditButtonClick += new ValvoTo.UserControls.Global.EditEventHandler(this.toolbar1_EditButtonClick);
            this.toolbar1.CancelButtonClick += new ValvoTo.UserControls.Global.CancelEventHandler(this.toolbar1_CancelButtonClick);
            this.toolbar1.DeleteButtonClick += new ValvoTo.UserControls.Global.DeleteEventHandler(this.toolbar1_DeleteButtonClick);
            this.toolbar1.SaveButtonClick += new ValvoTo.UserControls.Global.SaveEventHandler(this.toolbar1_SaveButtonClick);
            this.toolbar1.RefreshButtonClick += new ValvoTo.UserControls.Global.RefreshEventHandler(this.toolbar1_RefreshButtonClick);
            this.toolbar1.PrintButtonClick += new ValvoTo.UserControls.Global.PrintEventHandler(this.toolbar1_PrintButtonClick);
            this.toolbar1.ExitButtonClick += new ValvoTo.UserControls.Global.ExitEventHandler(this.toolbar1_ExitButtonClick);
            this.toolbar1.HelpButtonClick += new ValvoTo.UserControls.Global.HelpEventHandler(this.toolbar1_HelpButtonClick);
            this.toolbar1.SearchButtonClick += new ValvoTo.UserControls.Global.SearchEventHandler(this.toolbar1_SearchButtonClick);
            this.toolbar1.SettingsButtonClick += new ValvoTo.UserControls.Global.SettingsEventHandler(this.toolbar1_SettingsButtonClick);
            // 
            // extendedGridEXView1
            // 
            this.extendedGridEXView1.Dock = System.Windows.Forms.DockStyle.None;
            this.extendedGridEXView1.Location = new System.Drawing.Point(-35, 0);
            this.extendedGridEXView1.ShowCommandBar = true;
            this.extendedGridEXView1.Size = new System.Drawing.Size(10, 10);
            // 
            // pnlControls
            // 
            this.pnlControls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlControls.Controls.Add(this.pvc);
            this.pnlControls.Controls.Add(this.pnlDetails);
            this.pnlControls.Controls.Add(this.panel3);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Location = new System.Drawing.Point(135, 0);
            this.pnlControls.Size = new System.Drawing.Size(534, 320);
            this.pnlControls.EnabledChanged += new System.EventHandler(this.pnlControls_EnabledChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.exgrxWithNavigationUserControl1);
            this.pnlBottom.Location = new System.Drawing.Point(0, 354);
            this.pnlBottom.Size = new System.Drawing.Size(669, 138);
            this.pnlBottom.Controls.SetChildIndex(this.exgrxWithNavigationUserControl1, 0);
            this.pnlBottom.Controls.SetChildIndex(this.extendedGridEXView1, 0);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.panel2);
            this.pnlTop.Location = new System.Drawing.Point(0, 31);
            this.pnlTop.Size = new System.Drawing.Size(669, 320);
            this.pnlTop.Controls.SetChildIndex(this.lblWall, 0);
            this.pnlTop.Controls.SetChildIndex(this.panel2, 0);
            this.pnlTop.Controls.SetChildIndex(this.pnlControls, 0);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(0, 351);
            this.splitter.Size = new System.Drawing.Size(669, 3);
            // 
            // lblWall
            // 
            this.lblWall.Size = new System.Drawing.Size(605, 40);
            // 
            // showGoodGroups
            // 
            this.showGoodGroups.AllowDragItems = true;
            this.showGoodGroups.AllowDrop = true;
            this.showGoodGroups.AllowSelectLeve = true;
            this.showGoodGroups.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.showGoodGroups.DataSource = null;
            this.showGoodGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showGoodGroups.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.showGoodGroups.Location = new System.Drawing.Point(0, 0);
            this.showGoodGroups.Name = "showGoodGroups";
            this.showGoodGroups.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.showGoodGroups.SelectChildsAfterChecked = true;
            this.showGoodGroups.SelectedGroup = null;
            this.showGoodGroups.SelectedGroups = null;
            this.showGoodGroups.SelectedNode = null;
            this.showGoodGroups.ShowAllGroups = false;
            this.showGoodGroups.ShowClasses = false;
            this.showGoodGroups.ShowExcelButton = true;
            this.showGoodGroups.Size = new System.Drawing.Size(200, 492);
            this.showGoodGroups.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Silver;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(669, 31);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 461);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(487, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "نام کالا:";
            // 
            // txtGoodName
            // 
            this.txtGoodName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGoodName.ChangeFocusOnEnter = false;
            this.txtGoodName.IsEnglishBox = false;
            this.txtGoodName.IsForce = true;
            this.txtGoodName.Location = new System.Drawing.Point(329, 24);
            this.txtGoodName.Name = "txtGoodName";
            this.txtGoodName.Property = null;
            this.txtGoodName.Size = new System.Drawing.Size(155, 21);
            this.txtGoodName.TabIndex = 0;
            this.txtGoodName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGoodName_KeyDown);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(487, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "گروه:";
            // 
            // lblGroupName
            // 
            this.lblGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGroupName.Location = new System.Drawing.Point(140, 1);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(331, 13);
            this.lblGroupName.TabIndex = 5;
            this.lblGroupName.Text = "---";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.showGoodGroups);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(672, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 492);
            this.panel1.TabIndex = 3;
            // 
            // pvc
            // 
            this.pvc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.pvc.DataSource = null;
            this.pvc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pvc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.pvc.LabelNameWidth = 115;
            this.pvc.Location = new System.Drawing.Point(0, 194);
            this.pvc.Name = "pvc";
            this.pvc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pvc.ShowSettingsButton = true;
            this.pvc.Size = new System.Drawing.Size(534, 126);
            this.pvc.TabIndex = 2;
            this.pvc.ProprtyValueChanged += new ValvoTo.UserControls.Engin.PVCProprtyValueChangedEventHandler(this.pvc_ProprtyValueChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(426, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "موجودی ابتدای دوره:";
            // 
            // nebCount
            // 
            this.nebCount.AllowDot = true;
            this.nebCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebCount.IsForce = false;
            this.nebCount.IsNumber = false;
            this.nebCount.IsPhone = false;
            this.nebCount.Location = new System.Drawing.Point(329, 65);
            this.nebCount.MaxLength = 28;
            this.nebCount.Name = "nebCount";
            this.nebCount.Property = null;
            this.nebCount.RaiseEvent = true;
            this.nebCount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebCount.Size = new System.Drawing.Size(88, 21);
            this.nebCount.TabIndex = 3;
            this.nebCount.Text = "0";
            this.nebCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebCount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nebCount.TextChanged += new System.EventHandler(this.nebCount_TextChanged);
            // 
            // pnlDetails
            // 
            this.pnlDetails.Controls.Add(this.label1);
            this.pnlDetails.Controls.Add(this.label17);
            this.pnlDetails.Controls.Add(this.btnEditStores);
            this.pnlDetails.Controls.Add(this.btnEditSuppliers);
            this.pnlDetails.Controls.Add(this.label8);
            this.pnlDetails.Controls.Add(this.label7);
            this.pnlDetails.Controls.Add(this.label6);
            this.pnlDetails.Controls.Add(this.nebBuyPrice);
            this.pnlDetails.Controls.Add(this.cmbSupplier);
            this.pnlDetails.Controls.Add(this.cmbStore);
            this.pnlDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDetails.Location = new System.Drawing.Point(0, 92);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(534, 102);
            this.pnlDetails.TabIndex = 1;
            this.pnlDetails.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(320, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 198;
            this.label1.Text = "(بر مبنای واحد اصلی)";
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.Color.Navy;
            this.label17.Location = new System.Drawing.Point(291, 63);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 13);
            this.label17.TabIndex = 5;
            this.label17.Text = "ریال";
            // 
            // btnEditStores
            // 
            this.btnEditStores.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditStores.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.btnEditStores.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEditStores.HighlightActiveButton = false;
            this.btnEditStores.Image = global::ValvoTo.Properties.Resources.Edit;
            this.btnEditStores.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnEditStores.ImageSize = new System.Drawing.Size(20, 20);
            this.btnEditStores.Location = new System.Drawing.Point(294, 6);
            this.btnEditStores.Name = "btnEditStores";
            this.btnEditStores.Size = new System.Drawing.Size(22, 22);
            this.btnEditStores.TabIndex = 1;
            this.btnEditStores.ToolTipText = "ویرایش انبارها";
            this.btnEditStores.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnEditStores.Click += new System.EventHandler(this.btnEditStores_Click);
            // 
            // btnEditSuppliers
            // 
            this.btnEditSuppliers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditSuppliers.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.btnEditSuppliers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEditSuppliers.HighlightActiveButton = false;
            this.btnEditSuppliers.Image = global::ValvoTo.Properties.Resources.Edit;
            this.btnEditSuppliers.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnEditSuppliers.ImageSize = new System.Drawing.Size(20, 20);
            this.btnEditSuppliers.Location = new System.Drawing.Point(294, 33);
            this.btnEditSuppliers.Name = "btnEditSuppliers";
            this.btnEditSuppliers.Size = new System.Drawing.Size(22, 22);
            this.btnEditSuppliers.TabIndex = 3;
            this.btnEditSuppliers.ToolTipText = "ویرایش تامین کنندگان";
            this.btnEditSuppliers.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnEditSuppliers.Click += new System.EventHandler(this.btnEditSuppliers_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(419, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(109, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "قیمت خرید (هر واحد):";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(462, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "تامین کننده:";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(462, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "انبار:";
            // 
            // nebBuyPrice
            // 
            this.nebBuyPrice.AllowDot = false;
            this.nebBuyPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nebBuyPrice.IsForce = true;
            this.nebBuyPrice.IsNumber = false;
            this.nebBuyPrice.IsPhone = false;
            this.nebBuyPrice.Location = new System.Drawing.Point(328, 59);
            this.nebBuyPrice.MaxLength = 28;
            this.nebBuyPrice.Name = "nebBuyPrice";
            this.nebBuyPrice.Property = null;
            this.nebBuyPrice.RaiseEvent = true;
            this.nebBuyPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.nebBuyPrice.Size = new System.Drawing.Size(88, 21);
            this.nebBuyPrice.TabIndex = 4;
            this.nebBuyPrice.Text = "0";
            this.nebBuyPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nebBuyPrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // cmbSupplier
            // 
            this.cmbSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSupplier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSupplier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSupplier.FormattingEnabled = true;
            this.cmbSupplier.IsForce = false;
            this.cmbSupplier.Location = new System.Drawing.Point(328, 32);
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Property = null;
            this.cmbSupplier.Size = new System.Drawing.Size(128, 21);
            this.cmbSupplier.TabIndex = 2;
            // 
            // cmbStore
            // 
            this.cmbStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStore.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbStore.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStore.FormattingEnabled = true;
            this.cmbStore.IsForce = true;
            this.cmbStore.Location = new System.Drawing.Point(328, 5);
            this.cmbStore.Name = "cmbStore";
            this.cmbStore.Property = null;
            this.cmbStore.Size = new System.Drawing.Size(128, 21);
            this.cmbStore.TabIndex = 0;
            // 
            // lblMainUnitName
            // 
            this.lblMainUnitName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMainUnitName.Location = new System.Drawing.Point(175, 68);
            this.lblMainUnitName.Name = "lblMainUnitName";
            this.lblMainUnitName.Size = new System.Drawing.Size(142, 13);
            this.lblMainUnitName.TabIndex = 10;
            this.lblMainUnitName.Text = "---";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Image (*.jpg)(*.jpeg)(*.png)(*.gif) (*.bmp)|*.jpg; *.jpeg; *.png; *.gif; *.bmp";
            // 
            // pcbImage
            // 
            this.pcbImage.BackColor = System.Drawing.Color.Transparent;
            this.pcbImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbImage.Image = global::ValvoTo.Properties.Resources.CubeButton;
            this.pcbImage.Location = new System.Drawing.Point(10, 26);
            this.pcbImage.Name = "pcbImage";
            this.pcbImage.Size = new System.Drawing.Size(121, 101);
            this.pcbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbImage.TabIndex = 106;
            this.pcbImage.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(81, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(52, 13);
            this.label10.TabIndex = 105;
            this.label10.Text = "عکس کالا";
            // 
            // btnDeleteImage
            // 
            this.btnDeleteImage.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.btnDeleteImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDeleteImage.HighlightActiveButton = false;
            this.btnDeleteImage.Image = global::ValvoTo.Properties.Resources.Delete;
            this.btnDeleteImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDeleteImage.Location = new System.Drawing.Point(10, 133);
            this.btnDeleteImage.Name = "btnDeleteImage";
            this.btnDeleteImage.Size = new System.Drawing.Size(22, 22);
            this.btnDeleteImage.TabIndex = 1;
            this.btnDeleteImage.ToolTipText = "حذف عکس";
            this.btnDeleteImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnDeleteImage.Click += new System.EventHandler(this.btnDeleteImage_Click);
            // 
            // btnSelectImage
            // 
            this.btnSelectImage.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.btnSelectImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSelectImage.HighlightActiveButton = false;
            this.btnSelectImage.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectImage.Image")));
            this.btnSelectImage.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnSelectImage.Location = new System.Drawing.Point(38, 133);
            this.btnSelectImage.Name = "btnSelectImage";
            this.btnSelectImage.Size = new System.Drawing.Size(22, 22);
            this.btnSelectImage.TabIndex = 0;
            this.btnSelectImage.ToolTipText = "انتخات عکس";
            this.btnSelectImage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSelectImage.Click += new System.EventHandler(this.btnSelectImage_Click);
            // 
            // chkAddToMoreUsageGoods
            // 
            this.chkAddToMoreUsageGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAddToMoreUsageGoods.AutoSize = true;
            this.chkAddToMoreUsageGoods.Location = new System.Drawing.Point(119, 18);
            this.chkAddToMoreUsageGoods.Name = "chkAddToMoreUsageGoods";
            this.chkAddToMoreUsageGoods.Property = null;
            this.chkAddToMoreUsageGoods.Size = new System.Drawing.Size(198, 17);
            this.chkAddToMoreUsageGoods.TabIndex = 1;
            this.chkAddToMoreUsageGoods.Text = "به لیست انتخاب سریع کالا اضافه شود";
            this.chkAddToMoreUsageGoods.UseVisualStyleBackColor = true;
            // 
            // chkPrintLabel
            // 
            this.chkPrintLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPrintLabel.AutoSize = true;
            this.chkPrintLabel.Location = new System.Drawing.Point(175, 38);
            this.chkPrintLabel.Name = "chkPrintLabel";
            this.chkPrintLabel.Property = null;
            this.chkPrintLabel.Size = new System.Drawing.Size(142, 17);
            this.chkPrintLabel.TabIndex = 2;
            this.chkPrintLabel.Text = "چاپ لیبل بعد از ذخیره کالا";
            this.chkPrintLabel.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblGoodTotalCount);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.btnPrintTag1);
            this.panel2.Controls.Add(this.pcbImage);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.btnDeleteImage);
            this.panel2.Controls.Add(this.btnSelectImage);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(135, 320);
            this.panel2.TabIndex = 107;
            // 
            // lblGoodTotalCount
            // 
            this.lblGoodTotalCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGoodTotalCount.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblGoodTotalCount.Location = new System.Drawing.Point(6, 187);
            this.lblGoodTotalCount.Name = "lblGoodTotalCount";
            this.lblGoodTotalCount.Size = new System.Drawing.Size(121, 23);
            this.lblGoodTotalCount.TabIndex = 109;
            this.lblGoodTotalCount.Text = "0";
            this.lblGoodTotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(51, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 13);
            this.label5.TabIndex = 108;
            this.label5.Text = "تعداد کل کالاها:";
            // 
            // btnPrintTag1
            // 
            this.btnPrintTag1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnPrintTag1.Image = global::ValvoTo.Properties.Resources.Print;
            this.btnPrintTag1.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnPrintTag1.Location = new System.Drawing.Point(7, 281);
            this.btnPrintTag1.Name = "btnPrintTag1";
            this.btnPrintTag1.Size = new System.Drawing.Size(119, 33);
            this.btnPrintTag1.TabIndex = 107;
            this.btnPrintTag1.Text = "چاپ تگ";
            this.btnPrintTag1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnPrintTag1.Click += new System.EventHandler(this.btnPrintTag1_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkPrintLabel);
            this.panel3.Controls.Add(this.chkAddToMoreUsageGoods);
            this.panel3.Controls.Add(this.lblMainUnitName);
            this.panel3.Controls.Add(this.nebCount);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.lblGroupName);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.txtGoodName);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(534, 92);
            this.panel3.TabIndex = 0;
            // 
            // exgrxWithNavigationUserControl1
            // 
            this.exgrxWithNavigationUserControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.exgrxWithNavigationUserControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.exgrxWithNavigationUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exgrxWithNavigationUserControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.exgrxWithNavigationUserControl1.Location = new System.Drawing.Point(0, 0);
            this.exgrxWithNavigationUserControl1.Name = "exgrxWithNavigationUserControl1";
            this.exgrxWithNavigationUserControl1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.exgrxWithNavigationUserControl1.Size = new System.Drawing.Size(669, 138);
            this.exgrxWithNavigationUserControl1.TabIndex = 1;
            this.exgrxWithNavigationUserControl1.EXGRXWithNavigationRowDoublClick += new ValvoTo.UserControls.Global.EXGRXWithNavigationControlRowDoubleClickEventHandler(this.extendedGridEXView1_RowDoubleClick);
            this.exgrxWithNavigationUserControl1.EXGRXWithNavigationControlSelectionChange += new ValvoTo.UserControls.Global.EXGRXWithNavigationControlSelectionChangeEventHandler(this.exgrxWithNavigationUserControl1_EXGRXWithNavigationControlSelectionChange);
            this.exgrxWithNavigationUserControl1.EXGRXWithNavigationControlGroupChanged += new ValvoTo.UserControls.Global.EXGRXWithNavigationControlGroupChangedEventHandler(this.exgrxWithNavigationUserControl1_EXGRXWithNavigationControlGroupChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCopy,
            this.tsmCopyWithoutAutoCode});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.contextMenuStrip1.Size = new System.Drawing.Size(200, 70);
            // 
            // tsmCopy
            // 
            this.tsmCopy.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tsmCopy.Name = "tsmCopy";
            this.tsmCopy.Size = new System.Drawing.Size(199, 22);
            this.tsmCopy.Text = "کپی";
            this.tsmCopy.Click += new System.EventHandler(this.tsmCopy_Click);
            // 
            // tsmCopyWithoutAutoCode
            // 
            this.tsmCopyWithoutAutoCode.Name = "tsmCopyWithoutAutoCode";
            this.tsmCopyWithoutAutoCode.Size = new System.Drawing.Size(199, 22);
            this.tsmCopyWithoutAutoCode.Text = "کپی بدون تولید کد خودکار";
            this.tsmCopyWithoutAutoCode.Click += new System.EventHandler(this.tsmCopyWithoutAutoCode_Click);
            // 
            // ManageGoodsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 492);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "ManageGoodsForm";
            this.Text = "مدیریت کالاها";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManageGoodsForm_FormClosing);
            this.Load += new System.EventHandler(this.ManageGoodsForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.toolbar1, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.splitter, 0);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.pnlControls.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
