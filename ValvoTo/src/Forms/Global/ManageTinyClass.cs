/*
 * Provides a small dialog that creates or renames one named record whose kind is chosen by
 * ClassesType: a list group, a list item held as a Good, a bank, a label design, a goods group, a
 * server name or an e-shop group. A constructor stores the kind, name and ID, then SetVariables
 * sets the caption label, the window title and which options are visible. Guid.Empty as the ID
 * means a new record and any other value means an edit. OK goes through btnOk_Click to one Save
 * method per kind; each checks the trimmed name, inserts or updates through the matching data
 * class, shows failures in a message box, and on success sets DialogResult to OK and closes.
 * Callers then read ClassID, ClassName and SavedObject.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Labeling;
using ValvoTo.Properties;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Global
{
    public partial class ManageTinyClass : ForInheritForm
    {
        /// <summary>
        /// Stays None when the Good constructor gets null; btnOk_Click has no None case, so OK then
        /// does nothing.
        /// </summary>
        private ClassesType _classType = ClassesType.None;
        public enum ClassesType
        {
            None,
            ListsGroup,
            ItemOfList,
            Bank,
            LabelingDesign,
            GoodGroup,
            ServerName,
            EShopGroup,
        }

        #region "    Properties    "

        /// <summary>
        /// Passes straight through to the base form; sealing it means no subclass can change how
        /// the titles written by SetVariables are stored.
        /// </summary>
        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Reads and writes the text box directly, so the value a caller gets after closing is
        /// whatever is in the box, trailing spaces included.
        /// </summary>
        public string ClassName
        {
            get { return txtClassName.Text; }
            set { txtClassName.Text = value; }
        }

        /// <summary>
        /// Guid.Empty selects the insert path in every Save method; after a successful insert the
        /// new row ID is written back here.
        /// </summary>
        public Guid ClassID { get; set; }

        public Good GoodObject { get; set; }

        /// <summary>
        /// Required only by SaveGoodGroup, which refuses to save while it is null.
        /// </summary>
        public Group ParentGroup { get; set; }

        /// <summary>
        /// Backed by the checkbox, which the Load handler always hides, so this can only change
        /// through code.
        /// </summary>
        public bool IsChattel
        {
            get { return chkIsChattel.Checked; }
            set { chkIsChattel.Checked = value; }
        }

        public bool IsSale
        {
            get { return chkIsSale.Checked; }
            set { chkIsSale.Checked = value; }
        }

        /// <summary>
        /// Set for a new list group, a saved list item and a saved goods group; SaveBank,
        /// SaveLabelinDesign and SaveGoodGroup first clear it, so it is null after any failure
        /// there.
        /// </summary>
        public object SavedObject { get; set; }
        #endregion

        public ManageTinyClass(ClassesType classType, string className, Guid classID)
        {
            // Controls must exist before ClassName writes to the text box and SetVariables changes
            // labels and radio buttons.
            InitializeComponent();
            _classType = classType;
            ClassName = className;
            ClassID = classID;
            SetVariables();
        }

        /// <summary>
        /// Opens the item-of-list editor for an existing Good, taking its name and ID.
        /// </summary>
        public ManageTinyClass(Good good)
        {
            InitializeComponent();
            if (good == null)
            {
                // Returns before any field is set, so _classType stays None and SetVariables is
                // not called.
                MyMessageBox.Show(MyStrings.Default.UserAndGoodGroupIsNull, "خطا", MyMessageBoxIcon.Error);
                Close();
                return;
            }

            GoodObject = good;
            ClassName = good.GoodName;
            _classType = ClassesType.ItemOfList;
            ClassID = good.GoodID;
            SetVariables();
        }

        /// <summary>
        /// The sale checkbox is shown only for label designs, and both checkboxes are locked once a
        /// record exists.
        /// </summary>
        private void ManageTinyClass_Load(object sender, EventArgs e)
        {
            chkIsChattel.Visible = false;
            chkIsSale.Visible = _classType == ClassesType.LabelingDesign;

            // For an existing record the boxes keep their incoming values, which SaveLabelinDesign
            // writes back unchanged.
            if (ClassID != Guid.Empty)
                chkIsChattel.Enabled =
                    chkIsSale.Enabled = false;
        }

        /// <summary>
        /// Each Save method closes the dialog only on success; on a warning or error the dialog
        /// stays open for a retry.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            switch (_classType)
            {
                case ClassesType.ListsGroup:
                    SaveListsGroup();
                    break;
                case ClassesType.ItemOfList:
                    SaveItemofList();
                    break;
                case ClassesType.Bank:
                    SaveBank();
                    break;
                case ClassesType.LabelingDesign:
                    SaveLabelinDesign();
                    break;
                case ClassesType.GoodGroup:
                    SaveGoodGroup();
                    break;
                case ClassesType.ServerName:
                    SaveServerName();
                    break;
                case ClassesType.EShopGroup:
                    SaveEShopGroup();
                    break;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Esc reaches this handler too, because the designer makes btnCancel the form's
            // CancelButton.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ManagePositionsForm_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so focus returns to the name box after a message box
            // closes.
            txtClassName.Focus();
        }

        /// <summary>
        /// Shared by both checkbox handlers; setting one box from the other handler raises the
        /// second handler, and this flag makes that nested call return at once.
        /// </summary>
        private bool _bRaiseEvent = true;

        private void chkIsSale_CheckedChanged(object sender, EventArgs e)
        {
            // Checking sale clears chattel, and unchecking sale leaves chattel as it is, so at
            // most one of the two can be checked.
            if (!_bRaiseEvent)
                return;
            _bRaiseEvent = false;

            if (chkIsSale.Checked)
                chkIsChattel.Checked = false;

            _bRaiseEvent = true;
        }

        /// <summary>
        /// Mirror of chkIsSale_CheckedChanged: checking chattel clears sale.
        /// </summary>
        private void chkIsChattel_CheckedChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvent)
                return;
            _bRaiseEvent = false;

            if (chkIsChattel.Checked)
                chkIsSale.Checked = false;

            _bRaiseEvent = true;
        }

        /// <summary>
        /// Must run after _classType, ClassID and the name are set, because it reads all three.
        /// </summary>
        private void SetVariables()
        {
            // Hidden by default; only ItemOfList shows the integer and decimal choice.
            rdoInt.Visible = rdoDecimal.Visible = false;

            switch (_classType)
            {
                case ClassesType.ListsGroup:
                    lblClassName.Text = "نام لیست:";
                    if (ClassID == Guid.Empty)
                        Text = "لیست جدید";
                    else
                        Text = "ویرایش لیست";
                    break;
                case ClassesType.ItemOfList:
                    rdoInt.Visible = rdoDecimal.Visible = true;
                    lblClassName.Text = "نام آیتم:";
                    if (ClassID == Guid.Empty)
                        Text = "آیتم جدید";
                    else
                    {
                        Text = "ویرایش آیتم";

                        // A trailing space on the stored name marks an integer item; for example a
                        // saved name of "Weight " selects rdoInt and "Weight" selects rdoDecimal.
                        // New items keep the designer default, rdoInt.
                        if (txtClassName.Text.EndsWith(" "))
                            rdoInt.Checked = true;
                        else
                            rdoDecimal.Checked = true;
                    }

                    break;
                case ClassesType.Bank:
                    lblClassName.Text = "بانک:";
                    if (ClassID == Guid.Empty)
                        Text = "بانک جدید";
                    else
                        Text = "ویرایش بانک";
                    break;
                case ClassesType.LabelingDesign:
                    lblClassName.Text = "نام طرح:";
                    if (ClassID == Guid.Empty)
                        Text = "طرح جدید";
                    else
                        Text = "ویرایش نام طرح";
                    break;
                case ClassesType.GoodGroup:
                    lblClassName.Text = "گروه:";
                    if (ClassID == Guid.Empty)
                        Text = "گروه جدید";
                    else
                        Text = "ویرایش نام گروه";
                    break;
                case ClassesType.ServerName:
                    lblClassName.Text = "نام سرور:";
                    if (ClassID == Guid.Empty)
                        Text = "سرور جدید";
                    else
                        Text = "ویرایش نام سرور";
                    break;
                case ClassesType.EShopGroup:
                    lblClassName.Text = "گروه:";
                    if (ClassID == Guid.Empty)
                        Text = "گروه جدید";
                    else
                        Text = "ویرایش نام گروه";
                    break;
            }
        }

        /// <summary>
        /// The new group goes under BaseObjects.Lists.GroupID; renaming keeps the same parent.
        /// </summary>
        private void SaveListsGroup()
        {
            if (txtClassName.Text.Trim() != string.Empty)
            {
                var writeResult = new MethodReturn();

                if (ClassID == Guid.Empty)
                {
                    var group = new Group
                    {
                        GroupName = txtClassName.Text,
                        ParentGroupID = BaseObjects.Lists.GroupID,
                        InheritParentProperties = true,
                        Active = true,
                        Show = true,
                        UserCanEdit = true
                    };
                    // Only this insert path fills SavedObject; an update leaves it as it was.
                    writeResult = group.Save();
                    if (writeResult.WorkProperly == false)
                    {
                        if (writeResult.Message.Trim() != string.Empty)
                            MyMessageBox.Show(writeResult.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا",
                                MyMessageBoxIcon.Error);
                    }
                    else
                    {
                        // The ID from the database is copied both to the form and to the group
                        // object before it is handed back through SavedObject.
                        ClassID = writeResult.InsertedRowID;
                        group.GroupID = writeResult.InsertedRowID;
                        SavedObject = group;
                    }
                }
                else
                {
                    writeResult = Group.Update(ClassID, txtClassName.Text, BaseObjects.Lists.GroupID, true, true, true, true, "0");
                    if (writeResult.WorkProperly == false)
                    {
                        if (writeResult.Message.Trim() != string.Empty)
                            MyMessageBox.Show(writeResult.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا",
                                MyMessageBoxIcon.Error);
                    }
                }

                // writeResult is the insert or the update result, whichever branch ran.
                if (writeResult.WorkProperly)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                MyMessageBox.Show("لطفا نام گروه را وارد نمایید", MyStrings.Default.ValuesIsNull,
                    MyMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Uses the same Save call for new and existing items; GoodObject.Save decides between
        /// insert and update.
        /// </summary>
        private void SaveItemofList()
        {
            if (txtClassName.Text.Trim() != string.Empty)
            {
                var writeResult = new MethodReturn();

                // The duplicate check runs only for new items whose Good has a group, and compares
                // the trimmed name within that group.
                if (ClassID == Guid.Empty)
                {
                    //بدین طریق جلوی تکرار آیتم در یک لیست گرفته میشود
                    if (GoodObject.Group != null)
                        if (Good.CheckItemExist(GoodObject.GroupID, txtClassName.Text.Trim()))
                        {
                            MyMessageBox.Show("این آیتم قبلا اضافه شده است", "هشدار", MyMessageBoxIcon.Warning);
                            return;
                        }
                }
                // Trimming first, then adding exactly one space for integers, encodes the type
                // chosen in the radio buttons; "Length  " with rdoInt is saved as "Length ", and
                // with rdoDecimal as "Length".
                GoodObject.GoodName = txtClassName.Text.Trim();
                if (rdoInt.Checked) GoodObject.GoodName = txtClassName.Text.Trim() + " ";
                writeResult = GoodObject.Save();
                if (writeResult.WorkProperly == false)
                {
                    if (writeResult.Message.Trim() != string.Empty)
                        MyMessageBox.Show(writeResult.Message, "خطا", MyMessageBoxIcon.Error);
                    else
                        MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxIcon.Error);
                }
                else
                {
                    // Assigned after every successful save, including edits, so ClassID and GoodID
                    // take the ID returned by the save.
                    ClassID = writeResult.InsertedRowID;
                    GoodObject.GoodID = writeResult.InsertedRowID;
                    SavedObject = GoodObject;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
                MyMessageBox.Show("", MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
        }

        /// <summary>
        /// SavedObject stays null here; a caller learns a new bank's ID only from ClassID.
        /// </summary>
        private void SaveBank()
        {
            SavedObject = null;

            if (txtClassName.Text.Trim() != string.Empty)
            {
                var writeResult = new MethodReturn();

                if (ClassID == Guid.Empty)
                {
                    // The untrimmed text is sent, so any leading or trailing spaces are stored as
                    // typed.
                    writeResult = BankClass.Insert(txtClassName.Text);
                    if (writeResult.WorkProperly == false)
                    {
                        if (writeResult.Message.Trim() != string.Empty)
                            MyMessageBox.Show(writeResult.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا",
                                MyMessageBoxIcon.Error);
                    }
                    else
                        ClassID = writeResult.InsertedRowID;
                }
                else
                {
                    writeResult = BankClass.Update(ClassID, txtClassName.Text);
                    if (writeResult.WorkProperly == false)
                    {
                        if (writeResult.Message.Trim() != string.Empty)
                            MyMessageBox.Show(writeResult.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا",
                                MyMessageBoxIcon.Error);
                    }
                }

                if (writeResult.WorkProperly)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                MyMessageBox.Show("لطفا نام بانک را وارد نمایید", MyStrings.Default.ValuesIsNull,
                    MyMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A new design is created with its chattel and sale flags; an existing one gets three
        /// separate updates for name, chattel flag and sale flag.
        /// </summary>
        private void SaveLabelinDesign()
        {
            SavedObject = null;

            if (txtClassName.Text.Trim() != string.Empty)
            {
                var writeResult = new MethodReturn();

                if (ClassID == Guid.Empty)
                {
                    writeResult = LabelDesignClass.Insert(txtClassName.Text, 5, 5, 1, string.Empty, 0, false, true,
                        chkIsChattel.Checked, chkIsSale.Checked);
                    if (writeResult.WorkProperly == false)
                    {
                        if (writeResult.Message.Trim() != string.Empty)
                            MyMessageBox.Show(writeResult.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا",
                                MyMessageBoxIcon.Error);
                    }
                    else
                        ClassID = writeResult.InsertedRowID;
                }
                else
                {
                    writeResult = LabelDesignClass.UpdateName(ClassID, txtClassName.Text);
                    if (writeResult.WorkProperly == false)
                    {
                        if (writeResult.Message.Trim() != string.Empty)
                            MyMessageBox.Show(writeResult.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا",
                                MyMessageBoxIcon.Error);
                    }

                    // The name update's result is overwritten here, so a failed rename still shows
                    // its message but does not stop these flag updates.
                    writeResult = LabelDesignClass.UpdateIsChattel(ClassID, chkIsChattel.Checked);
                    if (writeResult.WorkProperly == false)
                    {
                        if (writeResult.Message.Trim() != string.Empty)
                            MyMessageBox.Show(writeResult.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا",
                                MyMessageBoxIcon.Error);
                    }

                    writeResult = LabelDesignClass.UpdateIsSale(ClassID, chkIsSale.Checked);
                    if (writeResult.WorkProperly == false)
                    {
                        if (writeResult.Message.Trim() != string.Empty)
                            MyMessageBox.Show(writeResult.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا",
                                MyMessageBoxIcon.Error);
                    }
                }

                // For edits only the UpdateIsSale result decides whether the dialog closes.
                if (writeResult.WorkProperly)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                MyMessageBox.Show("لطفا نام طرح را وارد نمایید", MyStrings.Default.ValuesIsNull,
                    MyMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The parent check comes before the name check, so a missing parent is reported even when
        /// the name is empty.
        /// </summary>
        private void SaveGoodGroup()
        {
            if (ParentGroup == null)
            {
                MyMessageBox.Show("سرگروه نامشخص است", "سرگروه", MyMessageBoxIcon.Error);
                return;
            }
            SavedObject = null;

            if (txtClassName.Text.Trim() != string.Empty)
            {
                var writeResult = new MethodReturn();

                // A new group goes directly under ParentGroup.
                if (ClassID == Guid.Empty)
                {
                    // insert
                    writeResult = Group.Insert(txtClassName.Text, ParentGroup.GroupID, true, true, true, true, "0");
                    if (writeResult.WorkProperly == false)
                    {
                        if (writeResult.Message.Trim() != string.Empty)
                            MyMessageBox.Show(writeResult.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا",
                                MyMessageBoxIcon.Error);
                    }
                    else
                        ClassID = writeResult.InsertedRowID;
                }
                else
                {
                    // update
                    writeResult = Group.Update(ClassID, txtClassName.Text, ParentGroup.Parent.GroupID, true, true, true, true, "0");
                    if (writeResult.WorkProperly == false)
                    {
                        if (writeResult.Message.Trim() != string.Empty)
                            MyMessageBox.Show(writeResult.Message, "خطا", MyMessageBoxIcon.Error);
                        else
                            MyMessageBox.Show(MyStrings.Default.SaveStopUnknownReason, "خطا",
                                MyMessageBoxIcon.Error);
                    }
                }

                if (writeResult.WorkProperly)
                {
                    // The saved group is reloaded by writeResult.InsertedRowID and handed to the
                    // caller through SavedObject.
                    SavedObject = Group.Load(writeResult.InsertedRowID);
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                MyMessageBox.Show("لطفا نام گروه را وارد نمایید", MyStrings.Default.ValuesIsNull,
                    MyMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Nothing is written to storage; the caller reads the name from ClassName after OK.
        /// </summary>
        private void SaveServerName()
        {
            if (txtClassName.Text.Trim() != string.Empty)
            {
                // Assigning ClassName writes the same text back into the box, so spaces are kept
                // as typed.
                ClassName = txtClassName.Text;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
                MyMessageBox.Show("لطفا نام سرور را مشخص نمایید", "نام سرور", MyMessageBoxIcon.Warning);
        }

        /// <summary>
        /// Like SaveServerName it only returns the name to the caller, but only for an existing
        /// group: with Guid.Empty as ClassID, OK does nothing and shows no message.
        /// </summary>
        private void SaveEShopGroup()
        {
            if (ClassID != Guid.Empty)
            {
                if (txtClassName.Text.Trim() != string.Empty)
                {
                    ClassName = txtClassName.Text;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                    MyMessageBox.Show("لطفا نام گروه را مشخص نمایید", "نام گروه", MyMessageBoxIcon.Warning);
            }
        }
    }
}
