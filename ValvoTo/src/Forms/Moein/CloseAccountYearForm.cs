/*
 * Closes a financial year by restoring a blank backup under a new database name and filling it
 * from the current year with cross-database INSERT ... SELECT statements. btnOk_Click runs the
 * whole close in a fixed order: reference tables first, then opening balances and stock, then
 * documents dated after the chosen end date, then accounting entries with their links and linked
 * documents, and last the optional deletions. The helpers share oldDBName, newDBName and the
 * global AccountYearClass.DBName, and several of them switch that global before opening a
 * connection. GetTableNames supplies every column list, and ShowDescription reports each step in
 * the read-only box.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using System.Data;
using ValvoTo.Classes.OtherTables;
using System.Data.SqlClient;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Money;
using ValvoTo.Classes.Cheque;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.Buy;
using ValvoTo.Classes.Sale;
using ValvoTo.Classes.Bank_Branch_Cheque;
using ValvoTo.Classes.Order;
using ValvoTo.Classes.TransferMoneyDoc;
using ValvoTo.Classes.Outlay;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Personnel;
using ValvoTo.Classes.Courier;
using ValvoTo.Classes.Users;
using ValvoTo.Classes.Moein;
using ValvoTo.Classes.Chattels;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Moein
{
    public partial class CloseAccountYearForm : ForInheritForm
    {
        #region Variables
        /// <summary>
        /// Set only at the end of a completed btnOk_Click, after the success message.
        /// btnCancel_Click turns it into DialogResult.OK, so the caller can tell a finished close
        /// from one that was abandoned.
        /// </summary>
        private bool _isOK = false;
        /// <summary>
        /// Both names are set only after the restore succeeds. Every cross-database statement
        /// builds three-part names from them, such as "ValvoTo14023.dbo.tblGoods".
        /// </summary>
        private string oldDBName = string.Empty;
        private string newDBName = string.Empty;
        #endregion
        #region Method
        public CloseAccountYearForm()
        {
            InitializeComponent();
        }
        #region Load And Close Forms
        private void CloseAccountYearForm_Load(object sender, EventArgs e)
        {
            // Defaults the end date to the current moment. The time part matters little to most
            // filters below, because they format only the date and append a literal 23:59:59.
            pccEndDate.CurrentDate = DateTime.Now;
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Clears the progress log so this run's messages start on an empty box.
            txtDescription.Text = string.Empty;
            this.ShowDescription("چک کردن نام سال مالی...");
           // Year and number are joined as text. Year 1402 with number 3 gives "14023", and the
           // database is named "ValvoTo14023". The year box is limited to four digits (1390 to
           // 1450) and the number to 1 to 99, so two different pairs cannot give the same name.
           string dbName = nudAccountYear.Text + nudNumber.Text;
            // Stops before any work if an account-year row already names this database. For
            // example, year 1402 with number 3 is rejected when a row has DBName ValvoTo14023.
            // Only the account-year list is checked; the server is not asked whether such a
            // database exists.
            if (AccountYearClass.GetAllAccountYear().Select("DBName = '" + "ValvoTo" + dbName + "'").Length != 0)
            {
                MyMessageBox.Show("این سال مالی قبلا ساخته شده است، نام بانک تکراری میباشد", "خطا", MyMessageBoxIcon.Error); return;
            }
            // Stays empty unless one of the branches below finds a backup path. An empty value
            // ends the run at the check after the branches, and no database is touched.
            string blankdbAddress = string.Empty;
            if (MyMessageBox.Show(@"با ادامه این عملیات کلیه اسناد حذف شده و تنها اطلاعات پایه و مانده حسابها به سال مالی جدید انتقال پیدا میکنند آیا ادامه میدهید؟", "بستن سال مالی", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question) == DialogResult.Yes)
            {
                // There are three ways to find the blank backup: a fixed location when
                // CheckBlankDBAddress returns true, the program folder or a file the user picks
                // when ISServer is true, and otherwise none.
                if (DataBaseClass.CheckBlankDBAddress())
                {
                    // The fixed location is used as it stands; this branch makes no File.Exists
                    // check.
                    blankdbAddress = @"D:\TorriVex\ValvoTo\BlankDB.bak";
                }
                else if (DataBaseClass.ISServer())
                {
                    // On the server branch the program folder is tried first, and the user is
                    // asked only when BlankDB.bak is absent there.
                    if (!System.IO.File.Exists(Application.StartupPath + @"\BlankDB.bak"))
                    {
                        MyMessageBox.Show("فایل (BlankDB.bak) یافت نشد، لطفا آدرس فایل را نسبت به سرور مشخص نمایید", "بستن سال مالی", MyMessageBoxButton.OK, MyMessageBoxIcon.Warning);
                        OpenFileDialog fileDialog = new OpenFileDialog();
                        // If the dialog is closed without OK, blankdbAddress stays empty and the
                        // run stops quietly at the check below.
                        if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            blankdbAddress = fileDialog.FileName;
                        }
                    }
                    else
                    {
                        blankdbAddress = Application.StartupPath + @"\BlankDB.bak";
                    }
                }
                else
                {
                    // When neither branch applies, only a message is shown. Its result is not
                    // read, so blankdbAddress stays empty whichever button is pressed, and the
                    // close goes no further.
                    MyMessageBox.Show("فایل BlankDB.bak یافت نشد" + Environment.NewLine + "لطفا از وجود داشتن فایل BlankDB.bak در سرور در آدرس:" + Environment.NewLine + @"D:\TorriVex\ValvoTo" + Environment.NewLine + @"اطمینان حاصل نمایید و یا عملیات را بر روی سرور انجام دهید", "بستن سال مالی", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Question);
                }
                if (blankdbAddress != string.Empty)
                {
                    this.ShowDescription("ساختن بانک اطلاعاتی...");
                    // Restores the blank backup as a new database named ValvoTo plus dbName. When
                    // Restore returns false, nothing else happens and this method shows no message
                    // of its own.
                    if (DataBaseClass.Restore(blankdbAddress, "ValvoTo" + dbName, false, false, false))
                    {
                        // Captures the active year's database name before anything switches
                        // AccountYearClass.DBName. Every later statement names the source year
                        // through this field.
                        oldDBName = AccountYearClass.DBName;
                        newDBName = "ValvoTo" + dbName;
                     // Registers the new year. Its start is the chosen end date and its end is one
                     // calendar year later through AddYears(1), so a start on a leap day ends on
                     // the 28th of the same month a year later. The title is the Persian label
                     // followed by dbName, for example "... 14023".
                     MethodReturn insertAccountYear =  AccountYearClass.Insert("سال مالی " + dbName, pccEndDate.CurrentDate, pccEndDate.CurrentDate.AddYears(1), true, newDBName, true);
                     if (!insertAccountYear.WorkProperly)
                     {
                         // A failed insert shows its message and returns. The database restored
                         // just above stays on the server, and oldDBName and newDBName stay set.
                         MyMessageBox.Show(insertAccountYear.Message, "خطا", MyMessageBoxIcon.Error);
                         return;
                     }
                        // Points the global selector back at the old year before the copy steps
                        // begin. The helpers that need a connection switch it themselves
                        // afterwards.
                        AccountYearClass.DBName = oldDBName;
                        //انتقال سالمهای مالی به دیتابیس جدید
                        this.AccountYears();
                        //انتقال اطلاعات فروشگاه به دیتابیس جدید
                        this.TransferData("tblSalesroomInfo", string.Empty, true, true, "PrintInInvoice", "اطلاعات فروشگاه");
                        //انتقال گروههای کاربری به دیتابیس جدید
                        this.TransferData("tblUserGroups", UserGroupsClass.Fields.UserGroupID.ToString(), true, string.Empty, "گروه بندی کاربران");
                        //انتقال کاربران به دیتابیس جدید
                        this.TransferData("tblUsers", UsersClass.Fields.UserID.ToString(), true, string.Empty, "کاربران");
                        //رمز و نام کاربری بصورت نرمال شوند
                        this.UpdateTable("tblUsers", UsersClass.Fields.UserName.ToString(), UsersClass.Fields.UserID.ToString());
                        // UpdateTable writes UserName and UserPass from each old row onto the new
                        // row with the same UserID. Rows that TransferData just copied get the
                        // same values again. Rows the blank database already held under an
                        // existing UserID were skipped by TransferData, so these calls are what
                        // bring the old values onto them.
                        this.UpdateTable("tblUsers", UsersClass.Fields.UserPass.ToString(), UsersClass.Fields.UserID.ToString());
                        //انتقال ارتباط کاربران با گروهها به دیتابیس جدید
                        this.TransferData("tblConUserGroups", ConUserGroupsClass.Fields.UserGroupID.ToString(), true, string.Empty, string.Empty);
                        //انتقال مجوز گروههای کاربری به دیتابیس جدید
                        this.TransferData("tblPermissions", Permissions.Fields.UserGroupID.ToString(), true, string.Empty, "سطح دسترسی کاربران");
                        //انتقال گروه بندی کالا ها به دیتابیس جدید
                        this.TransferData("tblGroups", Group.Fields.GroupID.ToString(), true, string.Empty, "گروه بندی کالاها");
                        //انتقال ویژگی ها به دیتابیس جدید
                        this.TransferData("tblProperties", Property.PropertyFields.PropertyID.ToString(), true, string.Empty, "ویژگی ها");
                        // Properties use the same pattern. Each of these twelve calls reads the
                        // whole old tblProperties table and issues one UPDATE per row, so 50
                        // properties give 600 UPDATE statements in all.
                        this.UpdateTable("tblProperties", Property.PropertyFields.AllowEdit.ToString(), Property.PropertyFields.PropertyID.ToString());
                        this.UpdateTable("tblProperties", Property.PropertyFields.AllowDelete.ToString(), Property.PropertyFields.PropertyID.ToString());
                        this.UpdateTable("tblProperties", Property.PropertyFields.AllowShow.ToString(), Property.PropertyFields.PropertyID.ToString());
                        this.UpdateTable("tblProperties", Property.PropertyFields.IsForce.ToString(), Property.PropertyFields.PropertyID.ToString());
                        this.UpdateTable("tblProperties", Property.PropertyFields.IsUniqueInDB.ToString(), Property.PropertyFields.PropertyID.ToString());
                        this.UpdateTable("tblProperties", Property.PropertyFields.IsUniqueInGroup.ToString(), Property.PropertyFields.PropertyID.ToString());
                        this.UpdateTable("tblProperties", Property.PropertyFields.PropertyName.ToString(), Property.PropertyFields.PropertyID.ToString());
                        this.UpdateTable("tblProperties", Property.PropertyFields.PropertyType.ToString(), Property.PropertyFields.PropertyID.ToString());
                        this.UpdateTable("tblProperties", Property.PropertyFields.RefrenceToGroupID.ToString(), Property.PropertyFields.PropertyID.ToString());
                        this.UpdateTable("tblProperties", Property.PropertyFields.Row.ToString(), Property.PropertyFields.PropertyID.ToString());
                        this.UpdateTable("tblProperties", Property.PropertyFields.GroupID.ToString(), Property.PropertyFields.PropertyID.ToString());
                        this.UpdateTable("tblProperties", Property.PropertyFields.MultiValue.ToString(), Property.PropertyFields.PropertyID.ToString());
                        //ارتباط با نوع گیمت
                        this.TransferData("tblPriceProperties", Property.PropertyFields.PropertyID.ToString(), true, string.Empty, string.Empty);
                        //انتقال کالاها به دیتابیس جدید
                        this.TransferData("tblGoods", Good.Fields.GoodID.ToString(), true, string.Empty, "کالاها");
                        // This statement is unqualified, so it runs on the database that
                        // AccountYearClass.DBName selects at this moment. The last UpdateTable
                        // call above left that set to the new year, so every carried good starts
                        // with a BuyAverage of 0.
                        DataBaseClass.RunAnScript("UPDATE tblGoods SET BuyAverage = 0");
                        //انتقال مقدار ویژگی ها به دیتابیس جدید
                        this.TransferData("tblInstanceValues", string.Empty, true, string.Empty, "مقدار ویژگی ها");
                        //انتقال بارکدهای کدگزاری شده
                        this.TransferData("tblUniqueGoodByProps", Property.PropertyFields.PropertyID.ToString(), true, string.Empty, string.Empty);
                        //انتقال آخرین بارکد ویژگی های بارکدگزاری شده
                        this.TransferData("tblCodeProperties", Property.PropertyFields.PropertyID.ToString(), true, string.Empty, string.Empty);
                        //انتقال واحدهای تبدیل
                        this.TransferData("tblConvertUnit", string.Empty, true, string.Empty, string.Empty);
                        //انتقال کالاهای تولیدی
                        this.TransferData("tblBOM", string.Empty, true, string.Empty, "کالاهای تولیدی");
                        //انتقال کد گزاری خودکار کالاها
                        this.TransferData("tblGoodCodingSettings", string.Empty, true, string.Empty, "تنظیمات کد خودکار کالا");
                        //انتقال صندوق ها
                        this.TransferData("tblCash", CashClass.Fields.CashID.ToString(), true, CashClass.Fields.FirstAccountMoeinID.ToString(), "صندوق ها");
                        // CashName and Active are refreshed by CashID in the same way. tblCash was
                        // copied without FirstAccountMoeinID, and CashAccounts fills that column
                        // in later.
                        this.UpdateTable("tblCash", CashClass.Fields.CashName.ToString(), CashClass.Fields.CashID.ToString());
                        this.UpdateTable("tblCash", CashClass.Fields.Active.ToString(), CashClass.Fields.CashID.ToString());
                        //انتقال انبار ها
                        this.TransferData("tblStores", StoreClass.Fields.StoreID.ToString(), true, string.Empty, "انبار");
                        // Six store fields are refreshed by StoreID. This covers stores the blank
                        // database may already have held, which the keyed copy above skipped.
                        this.UpdateTable("tblStores", StoreClass.Fields.StoreName.ToString(), StoreClass.Fields.StoreID.ToString());
                        this.UpdateTable("tblStores", StoreClass.Fields.Active.ToString(), StoreClass.Fields.StoreID.ToString());
                        this.UpdateTable("tblStores", StoreClass.Fields.Address.ToString(), StoreClass.Fields.StoreID.ToString());
                        this.UpdateTable("tblStores", StoreClass.Fields.Description.ToString(), StoreClass.Fields.StoreID.ToString());
                        this.UpdateTable("tblStores", StoreClass.Fields.Fax.ToString(), StoreClass.Fields.StoreID.ToString());
                        this.UpdateTable("tblStores", StoreClass.Fields.Phone.ToString(), StoreClass.Fields.StoreID.ToString());
                        //انتقال ارتباط صندوها انبارها
                        this.TransferData("tblCashStore", string.Empty, true, string.Empty, "ارتباط صندوق ها و انبار ها");
                        // This copy is keyed on CashID, so any usage row whose CashID already
                        // appears in the new table is skipped, not merged.
                        this.TransferData("tblCashsUsage", CashClass.Fields.CashID.ToString(), true, string.Empty, string.Empty);
                        //انتقال بانک ها
                        this.TransferData("tblBank", BankClass.Fields.BankID.ToString(), true, string.Empty, "بانک ها");
                        //انتققال شعبات
                        this.TransferData("tblBankBranch", BranchClass.Fields.BranchID.ToString(), true, BranchClass.Fields.FirstAccountMoeinID.ToString(), "شعبات");
                        //انتقال طرف حسابها
                        this.TransferData("tblCS", CSClass.Fields.CSID.ToString(), true, CSClass.Fields.FirstAccountMoeinID.ToString(), "طرف حسابها");
                        //انتقال گروههای مشتری
                        this.TransferData("tblCustomerGroups", CustomerGroupsClass.Fields.CustomerGroupID.ToString(), false, true, string.Empty, "گروه بندی مشتریان");
                        //انتقال ارتباط طرف حساب ها با گروه ان
                        this.TransferData("tblConCustomerGroup", string.Empty, true,  string.Empty, string.Empty);
                        //انتقال تخفیفات گروههای مشتریان
                        this.TransferData("tblCustomerGroupDiscountInSaleDoc", string.Empty, true, string.Empty, string.Empty);
                        //انتقال کالاهای واگذار شده به تامیین کنندگان
                        this.TransferData("tblRefrenceGoodToSupplier", string.Empty, true, true, string.Empty, "کالاهای مربوط به تامین کنندگان");
                        //انتقال بازاریاب ها
                        this.TransferData("tblMarketers", MarketerClass.Fields.MarketerID.ToString(), true, string.Empty, "بازاریاب ها");
                        //انتقال گروههای تشتریان برای تخفیف روز تولد
                        this.TransferData("tblDiscountOfBirthdayCG", string.Empty, true, string.Empty, "جدول تخفیفات");
                        //انتقال گروههای کالا برای تخفیف روز تولد
                        this.TransferData("tblDiscountOfBirthdayGG", string.Empty, true, string.Empty, string.Empty);
                        //انتقال گروههای مشتریان برای تخفیف در محدوده تاریخ
                        this.TransferData("tblDiscountOfDateRangeCG", string.Empty, true, string.Empty, string.Empty);
                        //انتقال گروههای کالا برای تخفیف  در محدوده تاریخ
                        this.TransferData("tblDiscountOfDateRangeGG", string.Empty, true, string.Empty, string.Empty);
                        //انتقال کالاها برای تخفیف  در محدوده تاریخ
                        this.TransferData("tblDiscountOfDateRangeS", string.Empty, true, string.Empty, string.Empty);
                        //انتقال گروههای مشتریان برای تخفیف روز تولد مشتری
                        this.TransferData("tblDiscountOfMemberDateCG", string.Empty, true, string.Empty, string.Empty);
                        //انتقال گروههای کالا برای تخفیف روز تولد مشتری
                        this.TransferData("tblDiscountOfMemberDateGG", string.Empty, true, string.Empty, string.Empty);
                        //انتقال کالاها برای تخفیف روز تولد مشتری
                        this.TransferData("tblDiscountOfMemberDateS", string.Empty, true, string.Empty, string.Empty);
                        //انتقال پیک ها
                        this.TransferData("tblCourier", string.Empty, true, string.Empty, "پیک");
                        //انتقال پرسنل
                        this.TransferData("tblPersonnel", string.Empty, true, string.Empty, "پرسنل");
                        //انتقال گروههای فروشندگان
                        this.TransferData("tblPersonnelGoodGroups", string.Empty, true, string.Empty, "گروه های مربوط به فروشندگان");
                        //انتقال کالاهای مربوط به پرسنل
                        this.TransferData("tblPersonnelGood", string.Empty, true, string.Empty, "کالاهای مربوط به فروشندگان");
                        //انتقال رانندگان
                        this.TransferData("tblDriver", string.Empty, true, string.Empty, "رانندگان");
                        //انتقال مامورین پخش
                        this.TransferData("tblReceiptOfficial", string.Empty, true, string.Empty, "مامور پخش");
                        //انتقال مامورین وصول
                        this.TransferData("tblDistributionOfficial", string.Empty, true, string.Empty, "مامور وصول");
                        #region MessageSettings
                        //انتقال تنظیمات کلی
                        this.TransferData("tblGlobalSettings", string.Empty, true, true, string.Empty, "تنظیمات کلی");
                        //انتقال تنظیمات پیام کوتاه
                        this.TransferData("tblSMSSettings", string.Empty, true, true, string.Empty, "تنظیمات پیام کوتاه");
                        //انتقال تنظیمات فاکتور فروش
                        this.TransferData("tblSaleSettings", string.Empty, true, true, string.Empty, "تنظیمات فاکتور فروش");
                        //انتقال طراحی لیبل ها
                        this.TransferData("tblLabelDesign", string.Empty, true, string.Empty, "تنظیمات چاپ لیبل");
                        // With an empty Persian name, TransferData copies without a log line. The
                        // label-design step just above has already logged this group.
                        this.TransferData("tblLabelingProps", string.Empty, true, string.Empty, string.Empty);
                        #endregion
                        //انتقال پرینترهای جانبی
                        this.TransferData("tblLateralPrintersHeader", string.Empty, true, string.Empty, "چاپگرهای جانبی");
                        // The detail table is copied right after its header table with no key
                        // filter, so every old detail row is appended.
                        this.TransferData("tblLateralPrintersDetail", string.Empty, true, string.Empty, string.Empty);
                        //انتقال حساب های درامد
                        this.TransferData("tblRevenue", string.Empty, true, string.Empty, "حساب درامدها");
                        //انتقال حساب های هزینه
                        this.TransferData("tblOutlays", string.Empty, true, string.Empty, "حساب هزینه ها");
                        //انتقال پیام های خاص
                        this.TransferData("tblSpecialMessage", string.Empty, true, true, string.Empty, "پیام های خاص");
                        //انتقال تنظیمات پیام های مدیریتی
                        this.TransferData("tblSpecialSMSSent", string.Empty, true, true, string.Empty, "تنظیمات پیام های مدیریتی");
                        // These two use the six-argument form with remove set. The new tables are
                        // emptied first and then receive every old row.
                        this.TransferData("tblSendSpecialSMSSettings", string.Empty, true, true, string.Empty, string.Empty);
                        this.TransferData("tblSMSMessage", string.Empty, true, true, string.Empty, string.Empty);
                        //انتقال توضیحات فروش
                        this.TransferData("tblSaleDescription", string.Empty, true, true, string.Empty, "توضیحات فاکتور فروش");
                        //انتقل کالاهای اموال و اسناد اموال
                        this.TransferData("tblChattelsGoodGroups", ChattelsGoodClass.Fields.GroupID.ToString(), true, string.Empty, "گروه بندی اموال");
                        // DocNumber is left out of both column lists, so copied documents get
                        // whatever the new table gives an unlisted column. IDs already present in
                        // the new table are skipped.
                        this.TransferData("tblChattelsDoc", ChattelsDocClass.Fields.ID.ToString(), true, ChattelsDocClass.Fields.DocNumber.ToString(), "اسناد اموال");
                        
                        #region OtherTables
                        // These copies have no key filter and no delete, so each one appends the
                        // whole old table to whatever the blank database holds. Both barcode
                        // tables log under the same caption.
                        this.TransferData("tblBarcodeScanerIDCarts", string.Empty, true, string.Empty, "کارتهای فروش");
                        this.TransferData("tblBarcodeScanerChars", string.Empty, true, string.Empty, "کارتهای فروش");
                        this.TransferData("tblGoodGiftList", string.Empty, true, string.Empty, "کالاهای هدیه");
                        this.TransferData("tblGoodPriceList", string.Empty, true, string.Empty, "فرمول های قیمت");
                        this.TransferData("tblGoodSerial", string.Empty, true, string.Empty, "سریال کالاها");
                        // tblPLUGoodsList is appended here. Further down it is emptied and copied
                        // again with remove set, so it ends up holding the old rows once.
                        this.TransferData("tblPLUGoodsList", string.Empty, true, string.Empty, "کالاهای ترازو");                        
                        this.TransferData("tblWebSelectedProp", string.Empty, true, string.Empty, "ویژگی های نمایشی - وب");
                        this.TransferData("tblWebSelectedPropSearch", string.Empty, true, string.Empty, "ویژگی های فیلتر - وب");
                        #endregion
                        //انتقال تراز ها
                        this.TransferData("tblCashLSGIPs", string.Empty, true, "ID", "ترازوی LSG");
                        // The remove flag deletes what the earlier copy added, so this list ends
                        // up with exactly the old rows.
                        this.TransferData("tblPLUGoodsList", string.Empty, true, true, string.Empty, "ترازوی LSG کالاها");
                        // The scale IP tables leave out their ID column, so the new rows get
                        // whatever the new table gives an unlisted ID.
                        this.TransferData("tblCashDibalIPs", string.Empty, true, "ID", "ترازوی دیبال");
                        this.TransferData("tblDibalPLUGoodsList", string.Empty, true, string.Empty, "ترازوی دیبال کالاها");
                        this.TransferData("tblCashRadinIPs", string.Empty, true, "ID", "ترازوی رادین");
                        this.TransferData("tblRadinPLUGoodsList", string.Empty, true, string.Empty, "ترازوی رادین کالاها");                        
                        #region Messages
                        // Messages move only when dated after the end of the end day. Received
                        // messages are filtered on SendDate and sent ones on Date.
                        this.ShowDescription("انتقال پیام های دریافت شده...");
                        this.SMSInbox();
                        this.ShowDescription("انتقال پیام های ارسال شده...");
                        this.SMSLog();
                        #endregion
                        this.ShowDescription("انتقال یادداشت ها...");
                        // Notes and their user links follow the same end-of-day cutoff.
                        this.UserNotes();
                        // Stock moves only when the "do not move stock" box is unchecked.
                        // GoodCount also copies the later store, buy, sale and return documents,
                        // so skipping it leaves those out, apart from any that MoeinDocs brings in
                        // later through accounting links.
                        if (!chkGoodCount.Checked)
                        {
                            this.ShowDescription("انتقال موجودی کالاها...");
                            this.GoodCount();
                        }
                        this.ShowDescription("انتقال مانده حساب طرف حسابها...");
                        // Opening balances are written as new entries in the new year, dated on
                        // the end date, before the later documents and entries are copied.
                        this.CSAccounts();
                        this.ShowDescription("انتقال چک های دریافتی...");
                        // Cheques are filtered by their last operation code, not by date, and
                        // their history follows them.
                        this.GetPayCheque();
                        this.ShowDescription("انتقال اسناد نقدی...");
                        // Cash documents and money receipts and payments dated after the end of
                        // the end day are copied.
                        this.GetPayAndCashDocsMoney();
                        this.ShowDescription("انتقال اسناد حواله...");
                        this.GetPayOrder();
                        this.ShowDescription("انتقال موجودی بانک ها...");
                        // Bank branches and, next, cash boxes get opening entries from their
                        // old-year balances.
                        this.BranchAccounts();
                        this.ShowDescription("انتقال موجودی صندوق ها...");
                        this.CashAccounts();
                        this.ShowDescription("انتقال آگهی های بدهکار و بستانکار...");
                        // Notice headers dated after the end date are copied together with their
                        // detail lines.
                        this.CreditorDebtorNoticeAccounts();
                        this.ShowDescription("انتقال اسناد هزینه...");
                        this.OutlayDocs();
                        this.ShowDescription("انتقال اسناد انتقال وجه...");
                        this.TransferMoneyDoc();
                        this.ShowDescription("انتقال مانده حساب پیک...");
                        // Couriers with a non-zero balance get an opening entry. The ID of that
                        // entry is not stored anywhere here.
                        this.CourierAccount();
                        this.ShowDescription("انتقال اسناد فروش پیک...");
                        // CourierDocs runs before MoeinDocs, so it finds only sale headers that
                        // GoodCount has already copied. Headers that MoeinDocs adds later get no
                        // courier rows from this step.
                        this.CourierDocs();
                        this.ShowDescription("انتقال مانده حساب پرسنل...");
                        this.PersonnelAccount();
                        this.ShowDescription("انتقال اسناد فروش پرسنل...");
                        // The personnel sale and return links depend on header and detail rows
                        // already in the new year, so they see only what GoodCount copied.
                        this.PersonnelSaleDoc();
                        this.ShowDescription("انتقال اسناد مرجوعی پرسنل...");
                        this.PersonnelReturnSaleDoc();
                        this.ShowDescription("انتقال یادآوری ها...");
                        // Reminders and their user links are copied by the same date cutoff.
                        this.UserRemembers();
                        this.ShowDescription("انتقال اسناد معین و ارتباطات...");
                        // Accounting entries dated after the end date are copied, then every link
                        // table, and through the links any documents not copied yet.
                        this.MoeinDocs();
                        // Runs the UpdateReturnDocID procedure after all return documents have
                        // been copied. The old database name is quoted into the call as its only
                        // argument.
                        DataBaseClass.RunAnScript("EXEC UpdateReturnDocID @OldAccountYear = '" + oldDBName + "'");
                        // The optional clean-ups run last, after every transfer, so the stock and
                        // balances they test include all copied data.
                        if (chkGoods.Checked)
                        {
                            this.RemoveGoods();
                        }
                        // Accounts with a zero balance are removed only when this option is
                        // checked.
                        if (chkCS.Checked)
                        {
                            this.RemoveCSs();
                        }
                        // Each call deletes rows whose Active is 'False' from an unqualified table
                        // name. The target is the database that AccountYearClass.DBName selects at
                        // that moment, and the balance methods above leave it set to the new year.
                        if (chkDeleteInActiveObjects.Checked)
                        {
                            this.RemoveInActiveObjects("tblUsers");
                            this.RemoveInActiveObjects("tblCash");
                            this.RemoveInActiveObjects("tblBankBranch");
                            this.RemoveInActiveObjects("tblCS");
                            this.RemoveInActiveObjects("tblPersonnel");
                            this.RemoveInActiveObjects("tblCourier");
                            this.RemoveInActiveObjects("tblDriver");
                            this.RemoveInActiveObjects("tblReceiptOfficial");
                            this.RemoveInActiveObjects("tblDistributionOfficial");
                            this.RemoveInActiveObjects("tblStores");                            
                        }
                        // Turns the trailing "..." of the last step into ".", the same marking
                        // ShowDescription applies to earlier steps.
                        txtDescription.Text = txtDescription.Text.Replace("...",".");
                        // Marks a year as active again through AccountYearClass, using whatever
                        // SelectedAccountYear holds now.
                        AccountYearClass.SetActiveAccountYear(AccountYearClass.SelectedAccountYear);
                        MyMessageBox.Show("سال مالی جدید با موفقیت باز شد، برنامه دوباره راه اندازی خواهد شد", "سال مالی", MyMessageBoxIcon.Information);
                        // Locks the form after success so the close cannot run a second time. The
                        // exit button stays enabled and now returns DialogResult.OK.
                        _isOK = true;                        
                        btnOk.Enabled = false;
                        panel1.Enabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// Copies the accounting entries dated after the end date, then walks every link table so
        /// each copied entry arrives with its link rows and the documents those links point to. Any
        /// exception is logged and the rest of the method is skipped.
        /// </summary>
        private void MoeinDocs()
        {
            try
            {
                string tblNames = this.GetTableNames("tblMoein", MoeinClass.Fields.MoeinDocNumber.ToString());
                // MoeinDocNumber is not in the column lists. For an end date at 13:01 on some day,
                // the filter text is that day at 23:59:59, so every entry of that day stays in the
                // old year and only later ones move.
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblMoein " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM   " + oldDBName + ".dbo.tblMoein WHERE Date > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "'");
                // Every insert in InsertConMoeinAndConDocs skips IDs already present, so these
                // calls can share documents without doubling them. All of them depend on the
                // tblMoein rows copied just above.
                this.InsertConMoeinAndConDocs("tblConMoeinAndBankBranch");
                this.InsertConMoeinAndConDocs("tblConMoeinAndBankBranchVosol");
                this.InsertConMoeinAndConDocs("tblConMoeinAndCash");
                this.InsertConMoeinAndConDocs("tblConMoeinAndChattel");
                this.InsertConMoeinAndConDocs("tblConMoeinAndCourier");
                this.InsertConMoeinAndConDocs("tblConMoeinAndCS");
                this.InsertConMoeinAndConDocs("tblConMoeinAndCSDiscounts");
                this.InsertConMoeinAndConDocs("tblConMoeinAndCSEntezami");
                this.InsertConMoeinAndConDocs("tblConMoeinAndCSPreGet");
                this.InsertConMoeinAndConDocs("tblConMoeinAndCSPrePay");
                this.InsertConMoeinAndConDocs("tblConMoeinAndGetDocs");
                this.InsertConMoeinAndConDocs("tblConMoeinAndOutlay");
                this.InsertConMoeinAndConDocs("tblConMoeinAndOutlays");
                this.InsertConMoeinAndConDocs("tblConMoeinAndPayDocs");
                this.InsertConMoeinAndConDocs("tblConMoeinAndPersonnel");
                this.InsertConMoeinAndConDocs("tblConMoeinAndRevenue");
                // That makes seventeen link tables in all, each put through the same copy and
                // document recovery.
                this.InsertConMoeinAndConDocs("tblConMoeinAndStoreDiscount");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "MoeinDocs", Ex);
            }
        }
        /// <summary>
        /// Handles one link table. It copies the link rows whose MoeinID is now in the new
        /// tblMoein, then, for each document column of tblConMoeinConsAndDocs, pulls the documents
        /// those links name, and last copies the tblConMoeinConsAndDocs rows themselves. Every
        /// insert has a NOT IN guard, so running it for many link tables adds no duplicate rows.
        /// </summary>
        private void InsertConMoeinAndConDocs(string conTableName)
        {
            try
            {
                string tblNames;
                // CSDiscounts entries are chosen by link, not by date. Every tblMoein row named in
                // the old link table and not yet in the new tblMoein is brought over, whatever its
                // date, before the link rows are matched.
                if (conTableName == "tblConMoeinAndCSDiscounts")
                {
                    tblNames = this.GetTableNames("tblMoein", "MoeinDocNumber");
                    DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblMoein" + tblNames.Replace("*", "")
                        + " SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblMoein WHERE MoeinID IN (SELECT MoeinID FROM " + oldDBName + ".dbo.tblConMoeinAndCSDiscounts)"
                        + " AND MoeinID NOT IN (SELECT MoeinID FROM " + newDBName + ".dbo.tblMoein)");
                }
                // Link rows are kept only for entries that reached the new tblMoein. The NOT IN
                // test is on MoeinID alone, so once a MoeinID is in the new link table, no further
                // old rows with that MoeinID are added.
                tblNames = this.GetTableNames(conTableName, string.Empty);
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo." + conTableName + tblNames.Replace("*", "")
                        + " SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo." + conTableName + " WHERE MoeinID IN (SELECT MoeinID FROM " + newDBName + ".dbo.tblMoein)" +
                        " AND MoeinID NOT IN (SELECT MoeinID FROM " + newDBName + ".dbo." + conTableName + ")");
                // aryList receives every column of tblConMoeinConsAndDocs except ConID. The string
                // that GetTableNames returns is not used here.
                ArrayList aryList = new ArrayList();
                // Each matched case below assigns ignorFields before use, so a value left from an
                // earlier column never reaches InsertRelationDocs.
                string[] ignorFields = new string[] { };
                this.GetTableNames("tblConMoeinConsAndDocs", "ConID", ref aryList);
                // Each column name is mapped to a document table, its key column and the number
                // columns not to copy. For example, SaleDocID maps to tblSaleHeaderDocs keyed by
                // HeaderID, without SequenceDocNumber.
                for (int i = 0; i < aryList.Count; i++)
                {
                    string docTableName = string.Empty;
                    string docIDName = string.Empty;
                    string conDocIDName = aryList[i].ToString();
                    // A column with no case here, such as the store detail ID columns that are
                    // also left out at the end, leaves docTableName empty and is passed over.
                    switch (conDocIDName)
                    {
                        case "BuyDocID":
                            {
                                docTableName = "tblBuyHeaderDocs";
                                docIDName = "HeaderID";
                                ignorFields = new string[] { "SequenceDocNumber" };
                                break;
                            }
                        case "SaleDocID":
                            {
                                docTableName = "tblSaleHeaderDocs";
                                docIDName = "HeaderID";
                                ignorFields = new string[] { "SequenceDocNumber" };
                                break;
                            }
                        case "OutlayDocID":
                            {
                                docTableName = "tblOutlayDocs";
                                docIDName = "OutlayDocID";
                                ignorFields = new string[] { "OutlayDocNumber" };
                                break;
                            }
                        case "PayChequeDocID":
                            {
                                docTableName = "tblPayCheque";
                                docIDName = "PayChequeID";
                                ignorFields = new string[] { "ChequeDocNumber" };
                                break;
                            }
                        case "GetChequeDocID":
                            {
                                docTableName = "tblGetCheque";
                                docIDName = "GetChequeID";
                                ignorFields = new string[] { "ChequeDocNumber" };
                                break;
                            }
                        case "PayOrderDocID":
                            {
                                docTableName = "tblPayOrder";
                                docIDName = "PayOrderID";
                                ignorFields = new string[] { "OrderNumber" };
                                break;
                            }
                        case "GetOrderDocID":
                            {
                                docTableName = "tblGetOrder";
                                docIDName = "GetOrderID";
                                ignorFields = new string[] { "OrderNumber" };
                                break;
                            }
                        case "PayMoneyDocID":
                            {
                                docTableName = "tblPayMoney";
                                docIDName = "PayMoneyID";
                                ignorFields = new string[] { "MoneyNumber" };
                                break;
                            }
                        case "GetMoneyDocID":
                            {
                                docTableName = "tblGetMoney";
                                docIDName = "GetMoneyID";
                                ignorFields = new string[] { "MoneyNumber" };
                                break;
                            }
                        case "TransferDocID":
                            {
                                docTableName = "tblTransferMoneyDoc";
                                docIDName = "TransferMoneyDocID";
                                ignorFields = new string[] { "TransferMoneyDocNumber" };
                                break;
                            }
                        case "CloseCashDocID":
                            {
                                docTableName = "tblCashDocs";
                                docIDName = "CashDocID"; 
                                ignorFields = new string[] { "CashDocNumber" };
                                break;
                            }
                        case "PayToCourierDocID":
                            {
                                docTableName = "tblPayToCourier";
                                docIDName = "PayID"; 
                                ignorFields = new string[] { "DocNumber" };
                                break;
                            }
                        case "BuyReturnDocID":
                            {
                                docTableName = "tblBuyReturnHeaderDocs";
                                docIDName = "BuyReturnHID";
                                // Return headers also leave out the link to their original buy or
                                // sale header, so that column is not copied.
                                ignorFields = new string[] { "BuyReturnDocNumber", "BuyHeaderID" };
                                break;
                            }
                        case "SaleReturnDocID":
                            {
                                docTableName = "tblSaleReturnHeaderDocs";
                                docIDName = "SaleReturnHID";
                                ignorFields = new string[] { "SaleReturnDocNumber", "SaleHeaderID" };
                                break;
                            }
                        case "CreditorNoticeHeader":
                            {
                                docTableName = "tblCreditorNoticeHeader";
                                docIDName = "ID";
                                // Notices copy all columns, and their detail lines follow inside
                                // InsertRelationDocs.
                                ignorFields = new string[] { };
                                break;
                            }
                        case "DebtorNoticeHeader":
                            {
                                docTableName = "tblDebtorNoticeHeader";
                                docIDName = "ID";
                                ignorFields = new string[] { };
                                break;
                            }
                        case "TransferAccountDocID":
                            {
                                docTableName = "tblTransferAccountDoc";
                                docIDName = "ID"; 
                                ignorFields = new string[] { "DocNumber" };
                                break;
                            }
                        case "PayToPersonnelDocID":
                            {
                                docTableName = "tblPayToPersonnel";
                                docIDName = "PayID"; 
                                ignorFields = new string[] { "DocNumber" };
                                break;
                            }
                        case "ChattelDocID":
                            {
                                docTableName = "tblChattelsDoc";
                                docIDName = "ID"; 
                                ignorFields = new string[] { "DocNumber" };
                                break;
                            }

                    }
                    // Only a matched column sets both names, so this test is what skips the
                    // unmatched ones.
                    if (docTableName != string.Empty && docIDName != string.Empty && conDocIDName != string.Empty && conTableName != string.Empty)
                    {
                        this.InsertRelationDocs(docTableName, docIDName, conDocIDName, conTableName, ignorFields);
                    }
                }
                // The three store detail ID columns are left out of the final copy, so copied link
                // rows get whatever the new table gives those unlisted columns.
                ignorFields = new string[] { "StoreEnterDetailDocID", "StoreExitDetailDocID", "StoreWastDetailDocID" };
                // This runs after the document loop, so InsertRelationDocs has already read the
                // old link rows to find documents. Link rows are copied only for ConIDs named in
                // the new link table and not yet present.
                tblNames = this.GetTableNames("tblConMoeinConsAndDocs", ignorFields);
                //با این فرمان و فرمانهای بالا تمام ارتباطات سند انبار و تمام اسناد هزینه و rtmکالا ببازیافت میشوند
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblConMoeinConsAndDocs " + tblNames.Replace("*", "")
                + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblConMoeinConsAndDocs WHERE ConID IN (SELECT ConID FROM " + newDBName + ".dbo." + conTableName + ")"
                + " AND ConID NOT IN (SELECT ConID FROM " + newDBName + ".dbo.tblConMoeinConsAndDocs)", false);
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis("CloseAccountYearForm", "InsertConMoeinAndConDocs", Ex);
            }
        }
        /// <summary>
        /// لیست فاکتورهای خرید
        /// </summary>
        /// <param name="docTableName">نام جدول فاکتور خرید</param>
        /// <param name="docIDName">فیللد شماره فاکتور فروش خرید</param>
        /// <param name="conDocIDName">BuyDocID فیلد شماره فاکتور فروش خرید در جدول ارتباطی</param>
        /// <param name="conTableName">جدول ارتباطی</param>
        /// <param name="ignorfield">فیلدهایی که باید نادیده گرفته شوند</param>
        private void InsertRelationDocs(string docTableName, string docIDName, string conDocIDName, string conTableName, string[] ignorfield)
        {
            try
            {
                // A document is copied when an old link row whose ConID is in the new link table
                // names it in conDocIDName, that value is not NULL, and its ID is not yet in the
                // new document table. Example: a link with SaleDocID S pulls header S into
                // tblSaleHeaderDocs unless S is already there.
                string tblNames = this.GetTableNames(docTableName, ignorfield);
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo." + docTableName + " " + tblNames.Replace("*", "")
                + " SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo." + docTableName +
                " WHERE " + docIDName + " IN " +
                " (SELECT [" + conDocIDName + "] " +
                " FROM " + oldDBName + ".dbo.tblConMoeinConsAndDocs " +
                " WHERE ConID IN (SELECT ConID FROM " + newDBName + ".dbo." + conTableName + ") " +
                " AND " + oldDBName + ".dbo.tblConMoeinConsAndDocs." + conDocIDName + " IS NOT NULL " +
                " AND " + oldDBName + ".dbo.tblConMoeinConsAndDocs." + conDocIDName + " NOT IN " +
                " (SELECT " + docIDName + " FROM " + newDBName + ".dbo." + docTableName + "))");
                #region خرید های داشته باشند اسناد جزییات فاکتور فروش و فروشBuyHeaderDocsClass اگر سند رسید کالا به فرم  
                // Detail rows are taken for every header now in the new table, not only the
                // headers just copied, and a NOT IN on the detail key keeps repeated calls from
                // doubling them.
                if (docTableName == "tblBuyHeaderDocs")
                {
                    // Buy details leave out StoreEnterDetailID, and sale details below leave out
                    // StoreExitDetailID, so copied lines get whatever the new table gives that
                    // unlisted column.
                    tblNames = this.GetTableNames("tblBuyDetailDocs", "StoreEnterDetailID");
                    DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblBuyDetailDocs " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblBuyDetailDocs" +
                    " WHERE HeaderDocID IN" +
                    "(SELECT HeaderID FROM " + newDBName + ".dbo.tblBuyHeaderDocs)" +
                " AND " + oldDBName + ".dbo.tblBuyDetailDocs.DetailID NOT IN (SELECT DetailID FROM " + newDBName + ".dbo.tblBuyDetailDocs)");
                }
                if (docTableName == "tblBuyReturnHeaderDocs")
                {
                    // Buy return details leave out BuyDetailDocID, and sale return details leave
                    // out SaleDetailID, matching their headers, which also leave out the original
                    // header link.
                    tblNames = this.GetTableNames("tblBuyReturnDetailDocs", "BuyDetailDocID");
                    DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblBuyReturnDetailDocs " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblBuyReturnDetailDocs" +
                    " WHERE HeaderID IN" +
                    "(SELECT BuyReturnHID FROM " + newDBName + ".dbo.tblBuyReturnHeaderDocs)" +
                    " AND " + oldDBName + ".dbo.tblBuyReturnDetailDocs.BuyReturnDID NOT IN (SELECT BuyReturnDID FROM " + newDBName + ".dbo.tblBuyReturnDetailDocs)");
                }
                if (docTableName == "tblSaleHeaderDocs")
                {
                    tblNames = this.GetTableNames("tblSaleDetailDocs", "StoreExitDetailID");
                    DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblSaleDetailDocs " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblSaleDetailDocs" +
                    " WHERE HeaderDocID IN" +
                    "(SELECT HeaderID FROM " + newDBName + ".dbo.tblSaleHeaderDocs)" +
                " AND " + oldDBName + ".dbo.tblSaleDetailDocs.DetailID NOT IN (SELECT DetailID FROM " + newDBName + ".dbo.tblSaleDetailDocs)");
                }
                if (docTableName == "tblSaleReturnHeaderDocs")
                {
                    tblNames = this.GetTableNames("tblSaleReturnDetailDocs", "SaleDetailID");
                    DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblSaleReturnDetailDocs " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblSaleReturnDetailDocs" +
                    " WHERE HeaderID IN" +
                    "(SELECT SaleReturnHID FROM " + newDBName + ".dbo.tblSaleReturnHeaderDocs)" +
                    " AND " + oldDBName + ".dbo.tblSaleReturnDetailDocs.SaleReturnDID NOT IN (SELECT SaleReturnDID FROM " + newDBName + ".dbo.tblSaleReturnDetailDocs)");
                }
                if (docTableName == "tblCreditorNoticeHeader")
                {
                    // Notice details copy every column and are keyed by their own ID.
                    tblNames = this.GetTableNames("tblCreditorNoticeDetail", string.Empty);
                    DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblCreditorNoticeDetail " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblCreditorNoticeDetail" +
                    " WHERE HeaderID IN" +
                    "(SELECT ID FROM " + newDBName + ".dbo.tblCreditorNoticeHeader)" +
                    " AND " + oldDBName + ".dbo.tblCreditorNoticeDetail.ID NOT IN (SELECT ID FROM " + newDBName + ".dbo.tblCreditorNoticeDetail)");
                }
                if (docTableName == "tblDebtorNoticeHeader")
                {
                    tblNames = this.GetTableNames("tblDebtorNoticeDetail", string.Empty);
                    DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblDebtorNoticeDetail " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblDebtorNoticeDetail" +
                    " WHERE HeaderID IN" +
                    "(SELECT ID FROM " + newDBName + ".dbo.tblDebtorNoticeHeader)" +
                    " AND " + oldDBName + ".dbo.tblDebtorNoticeDetail.ID NOT IN (SELECT ID FROM " + newDBName + ".dbo.tblDebtorNoticeDetail)");
                }
                #endregion
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis("CloseAccountYearForm", "InsertRelationDocs", Ex);
            }
        }
        /// <summary>
        /// Rewrites one column of the new table from the old one, matching rows by idField. The old
        /// table is read through a connection built while DBName names the old year, and the
        /// updates go through a second connection built after switching to the new year.
        /// AccountYearClass.DBName is left set to the new year.
        /// </summary>
        private void UpdateTable(string tbl, string updateField, string idField)
        {
            try
            {
                AccountYearClass.DBName = oldDBName;
                SqlConnection oldDb = new SqlConnection(DataBaseClass.ConnectionString);
                // Reads the entire old table with SELECT *, although only updateField and idField
                // are used.
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM " + tbl, oldDb);
                DataTable dtOld = new DataTable();
                da.Fill(dtOld);
                AccountYearClass.DBName = newDBName;
                SqlConnection newDb = new SqlConnection(DataBaseClass.ConnectionString);
                newDb.Open();
                for (int i = 0; i < dtOld.Rows.Count; i++)
                {
                    // Issues one parameterised UPDATE per old row. For example, 200 users mean 200
                    // round trips for each field passed in.
                    SqlCommand cmd = new SqlCommand("UPDATE " + tbl + " SET [" + updateField + "] = @value WHERE [" + idField + "] = @id", newDb);
                    // Both values are passed as strings. DBNull.ToString() is empty, so a NULL old
                    // value is written as an empty string, and a bit value becomes True or False,
                    // which SQL Server converts.
                    cmd.Parameters.AddWithValue("@value", dtOld.Rows[i][updateField].ToString());
                    cmd.Parameters.AddWithValue("@id", dtOld.Rows[i][idField].ToString());
                    // A failing row is skipped silently and the loop goes on. An old row with no
                    // matching ID in the new table updates nothing.
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch { }
                }
                newDb.Close();
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis("CloseAccountYearForm", "UpdateTable", Ex);
            }
        }
        #region TransferData
        private void TransferData(string tbl, string field, bool withTableNames, string ignoreField, string tablePersianName)
        {
            // This overload copies without emptying the target first.
            TransferData(tbl, field, false, withTableNames, ignoreField, tablePersianName);
        }
        /// <summary>
        /// انتقال جداول
        /// </summary>
        private void TransferData(string tbl, string field, bool remove, bool withTableNames, string ignoreField, string tablePersianName)        
        {
            try
            {
                // With an empty Persian name, the table is copied without a log line, which keeps
                // the follow-up tables out of the progress box.
                if (tablePersianName != string.Empty)
                {
                    this.ShowDescription("انتقال " + tablePersianName + "...");
                }
                // With remove set, the target is emptied first, so whatever the blank backup put
                // there is replaced by the old rows.
                if (remove)
                {
                    //سطرها حذف میشوند compress  پاک کردن مخزن
                    DataBaseClass.RunAnScript("DELETE " + newDBName + ".dbo." + tbl);
                }
                // tblNames stays "*" when withTableNames is false. The insert list then becomes
                // empty and the select list becomes *, so both tables must have the same columns
                // in the same order.
                string tblNames = "*";
                if (withTableNames)
                {
                    // With column names, ignoreField is left out of both lists. For example,
                    // tblSalesroomInfo is copied without PrintInInvoice, and tblCash without
                    // FirstAccountMoeinID.
                    tblNames = this.GetTableNames(tbl, ignoreField);
                }                
                // With a key column, rows whose key already exists in the new table are skipped,
                // so rows the blank database preloaded keep their own values until UpdateTable
                // overwrites chosen fields.
                if (field != string.Empty)
                {
                    DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo." + tbl + " " + tblNames.Replace("*", "") + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo." + tbl + " WHERE " + oldDBName + ".dbo." + tbl + "." + field + " NOT IN (SELECT " + field + " FROM " + newDBName + ".dbo." + tbl + ")");
                }
                else
                {
                    // Without a key, every old row is appended, so copying the same table twice
                    // without remove gives each row twice.
                    DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo." + tbl + " " + tblNames.Replace("*", "") + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo." + tbl);
                }
            }
            catch (Exception Ex)
            { 
            LogExceptions.LogThis(this.Name, "AccountYears", Ex);
            }
        }
        #endregion
        /// <summary>
        /// The three shorter overloads wrap a single ignored name in an array and either discard or
        /// return the column list.
        /// </summary>
        private string GetTableNames(string tbl, string ignoreField)
        {
            ArrayList arrayList = new ArrayList();
            return this.GetTableNames(tbl, new string[] { ignoreField }, ref arrayList);
        }
        private string GetTableNames(string tbl, string[] ignoreField)
        {
            ArrayList arrayList = new ArrayList();
            return this.GetTableNames(tbl, ignoreField, ref arrayList);
        }
        /// <summary>
        /// The column list comes back through the ref argument, which the main overload replaces
        /// with a new ArrayList.
        /// </summary>
        private string GetTableNames(string tbl, string ignoreField, ref ArrayList arrayList)
        {            
            return this.GetTableNames(tbl, new string[] { ignoreField }, ref arrayList);
        }
        /// <summary>
        /// Reads the column names of tbl from sys.columns and builds a string such as "([A], [B])",
        /// leaving out any name in ignoreField. Callers remove "*" for the insert list, which
        /// changes nothing here, and remove the parentheses for the select list, so one string
        /// serves both halves of INSERT ... SELECT.
        /// </summary>
        private string GetTableNames(string tbl, string[] ignoreField, ref ArrayList arraylist)
        {
            try
            { 
                arraylist = new ArrayList();
                SqlConnection db = new SqlConnection(DataBaseClass.ConnectionString);
                // object_id resolves the name in the database that the connection string selects,
                // and the same list is then used for both the old and the new table.
                SqlDataAdapter da = new SqlDataAdapter("select [name] from sys.columns where object_id = object_id(@tbl) ", db);
                da.SelectCommand.Parameters.AddWithValue("@tbl", tbl);
                DataTable dt = new DataTable();
                da.Fill(dt);
                string tblNames = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The comparison is exact and case-sensitive. An ignored name of string.Empty
                    // matches no column, so every column is kept.
                    bool includeColumn = true;
                    for (int k = 0; k < ignoreField.Length; k++)
                    {
                        if (dt.Rows[i][0].ToString() == ignoreField[k])
                        {
                            includeColumn = false;
                            break;
                        }
                    }
                    if (includeColumn)
                    {
                        arraylist.Add(dt.Rows[i][0]);
                        // Example: the columns HeaderID, Date and SequenceDocNumber, with
                        // SequenceDocNumber ignored, give "[HeaderID], [Date], " before trimming.
                        tblNames += "[" + dt.Rows[i][0] + "], ";
                    }
                }
                // Drops the trailing comma and space, giving "([HeaderID], [Date])". When no
                // column is left or the table is not found, the string is empty, Substring throws,
                // and the catch returns string.Empty after logging.
                tblNames = tblNames.Substring(0, tblNames.Length - 2);
                tblNames = "(" + tblNames + ")";
                return tblNames;
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis("CloseAccountForm", "GetTableNames", Ex);
                return string.Empty;
            }
        }
        /// <summary>
        /// In the new year, deletes goods flagged IsGood whose total count is zero, and logs how
        /// many of those deletes succeeded.
        /// </summary>
        private void RemoveGoods()
        {
            try
            {
                this.ShowDescription("حذف کالاهایی که موجودی ندارند...");
                // Switching first means the connection below is built for the new year.
                AccountYearClass.DBName = newDBName;
                SqlConnection db = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblGoods WHERE [" + Good.Fields.IsGood.ToString() + "] = 'True'", db);
                DataTable dt = new DataTable();
                da.Fill(dt);
                int count = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Guid goodID = new Guid(dt.Rows[i][Good.Fields.GoodID.ToString()].ToString());
                    // A good is deleted only when its total count is exactly 0. A positive or a
                    // negative count keeps it.
                    if(Good.GetGoodTotalCount(goodID) == 0)
                    {
                        if (Good.Delete(goodID, false, false).WorkProperly)
                        {
                            // Only deletes that report WorkProperly are counted, so the logged
                            // number can be lower than the number of goods with a zero count.
                            count++;
                        }
                    }
                }
                this.ShowDescription("(" + count.ToString() + ") کالا که موجودی نداشتند پاک شد");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "RemoveGoods", Ex);
            }
        }
        /// <summary>
        /// In the new year, deletes accounts whose balance is zero over the range from one day
        /// before the first entry date to the end date, and logs how many of those deletes
        /// succeeded.
        /// </summary>
        private void RemoveCSs()
        {
            try
            {
                this.ShowDescription("حذف طرف حسابهایی که مانده حساب ندارند...");
                AccountYearClass.DBName = newDBName;
                DataTable cssDT = ValvoTo.Classes.CS.CSClass.GetAllCS(true);
                if (cssDT != null)
                {
                    #region تنظیم تاریخ اول دوره
                    DateTime startDate = MoeinClass.GetFirstDate();
                    // The start is one day before GetFirstDate, the same offset the balance
                    // methods use.
                    startDate = startDate.AddDays(-1);
                    #endregion
                    int count = 0;
                    for (int i = 0; i < cssDT.Rows.Count; i++)
                    {
                        Guid csID = new Guid(cssDT.Rows[i][ValvoTo.Classes.CS.CSClass.Fields.CSID.ToString()].ToString());
                        long amount = 0;
                        string resultText = string.Empty;
                        MoeinClass.GetReminderAccountByDate(DBTables.CS, csID, startDate, pccEndDate.CurrentDate, true, ref amount, ref resultText);
                        // Only an exact balance of 0 leads to a delete attempt. Any debit or
                        // credit remainder keeps the account.
                        if (amount == 0)
                        {
                            if (CSClass.Delete(csID,  false).WorkProperly)
                            {
                                count ++;
                            }
                        }
                    }
                    this.ShowDescription("(" + count.ToString() + ") طرف حساب که مانده حساب نداشتند پاک شد");
                }
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "RemoveCSs", Ex);
            }
        }
        private void RemoveInActiveObjects(string tbl)
        {
            //سطرها حذف میشوند compress  پاک کردن مخزن
            DataBaseClass.RunAnScript("DELETE " + tbl + " WHERE Active = 'False'",false);
        }
        /// <summary>
        /// Leaves each year's tblAccountYear holding the union of both tables' rows by
        /// AccountYearID. SELECT * with no column list requires both tables to have the same
        /// columns in the same order.
        /// </summary>
        private void AccountYears()
        {
            try
            {
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblAccountYear SELECT * FROM " + oldDBName + ".dbo.tblAccountYear" +
                    " WHERE " + oldDBName + ".dbo.tblAccountYear.AccountYearID" +
                    " NOT IN (SELECT AccountYearID FROM " +
                    newDBName + ".dbo.tblAccountYear)");
                // The reverse copy lets the old database know of any year that exists only in the
                // new one.
                DataBaseClass.RunAnScript("INSERT INTO " + oldDBName + ".dbo.tblAccountYear SELECT * FROM " + newDBName + ".dbo.tblAccountYear" +
                   " WHERE " + newDBName + ".dbo.tblAccountYear.AccountYearID" +
                   " NOT IN (SELECT AccountYearID FROM " + oldDBName + ".dbo.tblAccountYear)");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "AccountYears", Ex);
            }
        }
        /// <summary>
        /// Carries cheques into the new year: received and paid cheques whose LastOperation is none
        /// of the listed codes, received cheques with code 10 whose due date is later than ten days
        /// before the end date, and the history of those cheques.
        /// </summary>
        private void GetPayCheque()
        {
            try
            {
                //چک های برگشتی در سال مالی قبل را منتقل نمیکنیم
                string tblNames = this.GetTableNames("tblGetCheque", GetChequeClass.Fields.ChequeDocNumber.ToString());
                // ChequeDocNumber is not copied. There is no date filter here, so the operation
                // code alone decides, and an open cheque from any earlier date is carried.
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblGetCheque " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblGetCheque WHERE " +
                    "LastOperation <> '8'" +
                    " AND LastOperation <> '11'" +
                    " AND LastOperation <> '12'" +
                    " AND LastOperation <> '13'" +
                    " AND LastOperation <> '18'" +
                    " AND LastOperation <> '10'  ORDER BY DateSodor");
                // Example: an end date at 13:01 gives a cutoff of ten days earlier at 13:01. This
                // format keeps HH:mm:ss, unlike the end-of-day filters elsewhere.
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblGetCheque " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") +
                    " FROM " + oldDBName + ".dbo.tblGetCheque WHERE " +
                    "LastOperation = '10'" +
                    " AND DateSarresid > '" + pccEndDate.CurrentDate.AddDays(-10).ToString("yyyy/MM/dd HH:mm:ss") + "'");
                // Paid cheques use the same code filter but have no second pass for code 10.
                tblNames = this.GetTableNames("tblPayCheque", PayChequeClass.Fields.ChequeDocNumber.ToString());
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblPayCheque " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblPayCheque WHERE " +
                    "LastOperation <> '8'" +
                    " AND LastOperation <> '11'" +
                    " AND LastOperation <> '12'" +
                    " AND LastOperation <> '13'" +
                    " AND LastOperation <> '18'" +
                    " AND LastOperation <> '10' ORDER BY DateSodor");
                // The new history table is emptied first, so only the rows copied below remain.
                DataBaseClass.RunAnScript("DELETE " + newDBName + ".dbo.tblChequeHistory");
                tblNames = this.GetTableNames("tblChequeHistory", string.Empty);
                // Received cheque history follows the cheques now in the new tblGetCheque.
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblChequeHistory " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblChequeHistory WHERE " +
                    "ChequeID IN (SELECT GetChequeID FROM " + newDBName + ".dbo.tblGetCheque)");
                // Paid cheque history is selected by the IDs in the old tblPayCheque.
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblChequeHistory " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblChequeHistory WHERE " +
                    "ChequeID IN (SELECT PayChequeID FROM " + oldDBName + ".dbo.tblPayCheque)");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "GetPayCheque", Ex);
            }
        }
        /// <summary>
        /// Moves cash documents and money receipts and payments dated after the end of the end day.
        /// Cash documents go first, chosen through the later-dated money rows that reference them,
        /// and the NOT IN on the second insert stops a cash document shared by a receipt and a
        /// payment from being copied twice.
        /// </summary>
        private void GetPayAndCashDocsMoney()
        {
            try
            {
                string tblNames = this.GetTableNames("tblCashDocs", "CashDocNumber");
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblCashDocs " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblCashDocs WHERE CashDocID IN " +
                    "(SELECT CashDocID FROM " + oldDBName + ".dbo.tblGetMoney WHERE [Date] > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "')");
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblCashDocs " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblCashDocs WHERE CashDocID IN " +
                    "(SELECT CashDocID FROM " + oldDBName + ".dbo.tblPayMoney WHERE [Date] > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "') AND CashDocID NOT IN (SELECT CashDocID FROM " + newDBName + ".dbo.tblCashDocs)");
                // MoneyNumber is left out, and the rows are fed in date order.
                tblNames = this.GetTableNames("tblGetMoney", GetMoneyClass.Fields.MoneyNumber.ToString());
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblGetMoney " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblGetMoney WHERE [Date] > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]");
                tblNames = this.GetTableNames("tblPayMoney", PayMoneyClass.Fields.MoneyNumber.ToString());
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblPayMoney " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblPayMoney WHERE [Date] > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "GetPayAndCashDocsMoney", Ex);
            }
        }
        private void GetPayOrder()
        {
            try
            {
                // Received and paid orders dated after the end of the end day move without
                // OrderNumber, in date order.
                string tblNames = this.GetTableNames("tblGetOrder", GetOrderClass.Fields.OrderNumber.ToString());
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblGetOrder " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblGetOrder WHERE [Date] > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]");
                tblNames = this.GetTableNames("tblPayOrder", PayOrderClass.Fields.OrderNumber.ToString());
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblPayOrder " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblPayOrder WHERE [Date] > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "GetPayOrder", Ex);
            }
        }
        /// <summary>
        /// Writes an opening entry in the new year for each bank branch with a non-zero old-year
        /// balance up to the end date, and records that entry as the branch's FirstAccountMoeinID.
        /// </summary>
        private void BranchAccounts()
        {
            try
            {
                // The branch list is read before any switch, from whichever year
                // AccountYearClass.DBName names when the method starts.
                DataTable branchsDT = ValvoTo.Classes.Bank_Branch_Cheque.BranchClass.GetAllBranchs(true);
                if (branchsDT != null)
                {
                    #region تنظیم تاریخ اول دوره
                    AccountYearClass.DBName = oldDBName;
                    // GetFirstDate is read from the old year, and the start is one day before it.
                    DateTime startDate = MoeinClass.GetFirstDate();
                    startDate = startDate.AddDays(-1);
                    AccountYearClass.DBName = newDBName;
                    #endregion
                    for (int i = 0; i < branchsDT.Rows.Count; i++)
                    {
                        Guid branchID = new Guid(branchsDT.Rows[i][ValvoTo.Classes.Bank_Branch_Cheque.BranchClass.Fields.BranchID.ToString()].ToString());
                        long amount = 0;
                        string resultText = string.Empty;
                        // The global is switched to the old year only for the balance query and
                        // then straight back, because the insert below must land in the new year.
                        AccountYearClass.DBName = oldDBName;
                        MoeinClass.GetReminderAccountByDate(DBTables.BankBranch, branchID, startDate, pccEndDate.CurrentDate, true, ref amount, ref resultText);
                        AccountYearClass.DBName = newDBName;
                        if (amount != 0)
                        {
                            MethodReturn insertMoeinResult = new MethodReturn();
                            // Example: a balance of -500 becomes Insert(..., 500, 0, ...), and a
                            // balance of 300 becomes Insert(..., 0, 300, ...). The entry is dated
                            // on the end date and titled as an opening balance.
                            if (amount < 0)
                            {
                                insertMoeinResult = MoeinClass.Insert(pccEndDate.CurrentDate, "مانده حساب اول دوره", Math.Abs(amount), 0,
                                    (int)DBTables.BankBranch, branchID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty);
                            }
                            if (amount > 0)
                            {
                                insertMoeinResult = MoeinClass.Insert(pccEndDate.CurrentDate, "مانده حساب اول دوره", 0, amount,
                                    (int)DBTables.BankBranch, branchID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty);
                            }
                            // The new entry ID is stored only when the insert worked and returned
                            // an ID. tblBankBranch was copied without FirstAccountMoeinID, so this
                            // is where the column gets its value.
                            if (insertMoeinResult.WorkProperly && insertMoeinResult.InsertedRowID != Guid.Empty)
                            {
                                ValvoTo.Classes.Bank_Branch_Cheque.BranchClass.InsertFirstAccountMoeinID(branchID, insertMoeinResult.InsertedRowID);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "BranchAccounts", Ex);
            }
        }
        /// <summary>
        /// Follows the same steps as BranchAccounts for cash boxes. GetAllCash(false, true)
        /// supplies the list, and the entry ID is stored through
        /// CashClass.InsertFirstAccountMoeinID.
        /// </summary>
        private void CashAccounts()
        {
            try
            {
                DataTable CashsDT = ValvoTo.Classes.Cash.CashClass.GetAllCash(false, true);
                if (CashsDT != null)
                {
                    #region تنظیم تاریخ اول دوره
                    AccountYearClass.DBName = oldDBName;
                    DateTime startDate = MoeinClass.GetFirstDate();
                    startDate = startDate.AddDays(-1);
                    AccountYearClass.DBName = newDBName;
                    #endregion
                    for (int i = 0; i < CashsDT.Rows.Count; i++)
                    {
                        Guid branchID = new Guid(CashsDT.Rows[i][ValvoTo.Classes.Cash.CashClass.Fields.CashID.ToString()].ToString());
                        long amount = 0;
                        string resultText = string.Empty;
                        AccountYearClass.DBName = oldDBName;
                        MoeinClass.GetReminderAccountByDate(DBTables.Cash, branchID, startDate, pccEndDate.CurrentDate, true, ref amount, ref resultText);
                        AccountYearClass.DBName = newDBName;
                        if (amount != 0)
                        {
                            MethodReturn insertMoeinResult = new MethodReturn();
                            if (amount < 0)
                            {
                                insertMoeinResult = MoeinClass.Insert(pccEndDate.CurrentDate, "مانده حساب اول دوره", Math.Abs(amount), 0,
                                    (int)DBTables.Cash, branchID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty);
                            }
                            if (amount > 0)
                            {
                                insertMoeinResult = MoeinClass.Insert(pccEndDate.CurrentDate, "مانده حساب اول دوره", 0, amount,
                                    (int)DBTables.Cash, branchID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty);
                            }
                            if (insertMoeinResult.WorkProperly && insertMoeinResult.InsertedRowID != Guid.Empty)
                            {
                                ValvoTo.Classes.Cash.CashClass.InsertFirstAccountMoeinID(branchID, insertMoeinResult.InsertedRowID);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "CashAccounts", Ex);
            }
        }
        /// <summary>
        /// Follows the same steps for accounts, with a trailing false passed to MoeinClass.Insert.
        /// The stored ID replaces the FirstAccountMoeinID that the tblCS copy left out.
        /// </summary>
        private void CSAccounts()
        {
            try
            {
                DataTable cssDT = ValvoTo.Classes.CS.CSClass.GetAllCS(true);
                if (cssDT != null)
                {
                    #region تنظیم تاریخ اول دوره
                    AccountYearClass.DBName = oldDBName;
                    DateTime startDate = MoeinClass.GetFirstDate();
                    startDate = startDate.AddDays(-1);
                    AccountYearClass.DBName = newDBName;
                    #endregion
                    for (int i = 0; i < cssDT.Rows.Count; i++)
                    {
                        Guid csID = new Guid(cssDT.Rows[i][ValvoTo.Classes.CS.CSClass.Fields.CSID.ToString()].ToString());
                        long amount = 0;
                        string resultText = string.Empty;
                        AccountYearClass.DBName = oldDBName;
                        MoeinClass.GetReminderAccountByDate(DBTables.CS, csID, startDate, pccEndDate.CurrentDate, true, ref amount, ref resultText);
                        AccountYearClass.DBName = newDBName;
                        if (amount != 0)
                        {
                            MethodReturn insertMoeinResult = new MethodReturn();
                            if (amount < 0)
                            {
                                insertMoeinResult = MoeinClass.Insert(pccEndDate.CurrentDate, "مانده حساب اول دوره", Math.Abs(amount), 0,
                                    (int)DBTables.CS, csID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty,false);
                            }
                            if (amount > 0)
                            {
                                insertMoeinResult = MoeinClass.Insert(pccEndDate.CurrentDate, "مانده حساب اول دوره", 0, amount,
                                    (int)DBTables.CS, csID, 0, Guid.Empty,0,Guid.Empty, Guid.Empty, false);
                            }
                            if (insertMoeinResult.WorkProperly && insertMoeinResult.InsertedRowID != Guid.Empty)
                            {
                                ValvoTo.Classes.CS.CSClass.InsertFirstAccountMoeinID(csID, insertMoeinResult.InsertedRowID);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "CSAccounts", Ex);
            }
        }
        /// <summary>
        /// Copies creditor and debtor notice headers dated after the end of the end day, and the
        /// detail rows of those headers.
        /// </summary>
        private void CreditorDebtorNoticeAccounts()
        {
            try
            {
                string tblNames = this.GetTableNames("tblCreditorNoticeHeader", string.Empty);
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblCreditorNoticeHeader " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblCreditorNoticeHeader"
                    + " WHERE [Date] >  '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]");
                tblNames = this.GetTableNames("tblCreditorNoticeDetail", string.Empty);
                // Every column gets the table prefix because the join brings in a second table
                // with an ID column. Both the insert list and the select list carry the prefix.
                tblNames = tblNames.Replace("[", "tblCreditorNoticeDetail.[");
                // Details are chosen through the join by their header's date, not by any date of
                // their own.
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblCreditorNoticeDetail " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "")
                    + " FROM   " + oldDBName + ".dbo.tblCreditorNoticeDetail"
                    + " INNER JOIN " + oldDBName + ".dbo.tblCreditorNoticeHeader ON " + oldDBName + ".dbo.tblCreditorNoticeDetail.HeaderID" + " = " + oldDBName + ".dbo.tblCreditorNoticeHeader.ID"
                    + " WHERE " + oldDBName + ".dbo.tblCreditorNoticeHeader.Date > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "'");
                tblNames = this.GetTableNames("tblDebtorNoticeHeader", string.Empty);
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblDebtorNoticeHeader " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblDebtorNoticeHeader"
                    + " WHERE [Date] >  '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]");
                tblNames = this.GetTableNames("tblDebtorNoticeDetail", string.Empty);
                tblNames = tblNames.Replace("[", "tblDebtorNoticeDetail.[");
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblDebtorNoticeDetail " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "")
                    + " FROM   " + oldDBName + ".dbo.tblDebtorNoticeDetail"
                    + " INNER JOIN " + oldDBName + ".dbo.tblDebtorNoticeHeader ON " + oldDBName + ".dbo.tblDebtorNoticeDetail.HeaderID" + " = " + oldDBName + ".dbo.tblDebtorNoticeHeader.ID"
                    + " WHERE " + oldDBName + ".dbo.tblDebtorNoticeHeader.Date > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "'");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "CreditorNoticeAccounts", Ex);
            }
        }
        private void OutlayDocs()
        {
            try
            {
                // Expense documents dated after the end of the end day move without
                // OutlayDocNumber, in date order.
                string tblNames = this.GetTableNames("tblOutlayDocs", OutlayDocClass.Fields.OutlayDocNumber.ToString());
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblOutlayDocs " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblOutlayDocs"
                    + " WHERE [Date] >  '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "OutlayDocs", Ex);
            }
        }
        private void TransferMoneyDoc()
        {
            try
            {
                // Transfer documents dated after the end of the end day move without
                // TransferMoneyDocNumber, in date order.
                string tblNames = this.GetTableNames("tblTransferMoneyDoc", TransferMoneyDocClass.Fields.TransferMoneyDocNumber.ToString());
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblTransferMoneyDoc " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblTransferMoneyDoc"
                    + " WHERE [Date] >  '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "TransferMoneyDoc", Ex);
            }
        }
        /// <summary>
        /// Works like BranchAccounts for couriers, except that the entry ID is not stored. A failed
        /// insert shows its message and the loop goes on.
        /// </summary>
        private void CourierAccount()
        {
            try
            {
                DataTable dt = CourierClass.GetAllCourier(true);
                if (dt != null)
                {
                    AccountYearClass.DBName = oldDBName;
                    DateTime fromDate = MoeinClass.GetFirstDate();
                    AccountYearClass.DBName = newDBName;
                    // The one-day offset is applied after switching back, but the date itself was
                    // read from the old year.
                    fromDate = fromDate.AddDays(-1);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Guid courierID = new Guid(dt.Rows[i][CourierClass.Fields.CourierID.ToString()].ToString());
                        long amount = 0;
                        string reslutText = string.Empty;
                        AccountYearClass.DBName = oldDBName;
                        MoeinClass.GetReminderAccountByDate(DBTables.Courier, courierID, fromDate, pccEndDate.CurrentDate, true, ref amount, ref reslutText);
                        AccountYearClass.DBName = newDBName;
                        if (amount != 0)
                        {
                            MethodReturn insertMoeinResult = new MethodReturn();
                            if (amount < 0)
                            {
                                insertMoeinResult = MoeinClass.Insert(pccEndDate.CurrentDate, "مانده حساب اول دوره", Math.Abs(amount), 0,
                                    (int)DBTables.Courier, courierID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty);
                            }
                            if (amount > 0)
                            {
                                insertMoeinResult = MoeinClass.Insert(pccEndDate.CurrentDate, "مانده حساب اول دوره", 0, amount,
                                    (int)DBTables.Courier, courierID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty);
                            }
                            if (!insertMoeinResult.WorkProperly)
                            {
                                MyMessageBox.Show(insertMoeinResult.Message, "خطا", MyMessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "CourierAccount", Ex);
            }
        }
        /// <summary>
        /// Follows the courier steps for personnel. GetAllPersonnel(true, false) supplies the list,
        /// and failures show a message without stopping the loop.
        /// </summary>
        private void PersonnelAccount()
        {
            try
            {
                DataTable dt = PersonnelClass.GetAllPersonnel(true, false);
                if (dt != null)
                {
                    AccountYearClass.DBName = oldDBName;
                    DateTime fromDate = MoeinClass.GetFirstDate();
                    AccountYearClass.DBName = newDBName;
                    fromDate = fromDate.AddDays(-1);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Guid personnelID = new Guid(dt.Rows[i][PersonnelClass.Fields.PersonnelID.ToString()].ToString());
                        long amount = 0;
                        string reslutText = string.Empty;
                        AccountYearClass.DBName = oldDBName;
                        MoeinClass.GetReminderAccountByDate(DBTables.Personnel, personnelID, fromDate, pccEndDate.CurrentDate, true, ref amount, ref reslutText);
                        AccountYearClass.DBName = newDBName;
                        if (amount != 0)
                        {
                            MethodReturn insertMoeinResult = new MethodReturn();
                            if (amount < 0)
                            {
                                insertMoeinResult = MoeinClass.Insert(pccEndDate.CurrentDate, "مانده حساب اول دوره", Math.Abs(amount), 0,
                                    (int)DBTables.Personnel, personnelID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty);
                            }
                            if (amount > 0)
                            {
                                insertMoeinResult = MoeinClass.Insert(pccEndDate.CurrentDate, "مانده حساب اول دوره", 0, amount,
                                    (int)DBTables.Personnel, personnelID, 0, Guid.Empty, 0, Guid.Empty, Guid.Empty);
                            }
                            if (!insertMoeinResult.WorkProperly)
                            {
                                MyMessageBox.Show(insertMoeinResult.Message, "خطا", MyMessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "PersonnelAccount", Ex);
            }
        }
        private void PayToCourier()
        {
            try
            {
                string tblNames = this.GetTableNames("tblPayToCourier", PayToCourierDocClass.Fields.DocNumber.ToString());
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblPayToCourier " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblPayToCourier"
                    + " WHERE [Date] >  '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "PayToCourier", Ex);
            }
        }
        /// <summary>
        /// Copies courier rows whose sale header is already in the new year.
        /// </summary>
        private void CourierDocs()
        {
            try
            {
                string tblNames = this.GetTableNames("tblCourierDocs", string.Empty);
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblCourierDocs " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblCourierDocs WHERE SaleHeaderDocID " +
                    " IN (SELECT HeaderID FROM " + newDBName + ".dbo.tblSaleHeaderDocs)");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "CourierDocs", Ex);
            }
        }
        private void PayToPersonnel()
        {
            try
            {
                string tblNames = this.GetTableNames("tblPayToPersonnel", PayToPersonnelDocClass.Fields.DocNumber.ToString());
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblPayToPersonnel " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblPayToPersonnel"
                    + " WHERE [Date] >  '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "PayToPersonnel", Ex);
            }
        }
        /// <summary>
        /// A row moves only when both its sale header and its sale detail line are already in the
        /// new year.
        /// </summary>
        private void PersonnelSaleDoc()
        {
            try
            {
                string tblNames = this.GetTableNames("tblPersonnelSaleDoc", string.Empty);
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblPersonnelSaleDoc " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblPersonnelSaleDoc WHERE SaleDocHeaderID " +
                    " IN (SELECT HeaderID FROM " + newDBName + ".dbo.tblSaleHeaderDocs)" +
                    " AND [SaleDocDetailID] IN (SELECT DetailID FROM " + newDBName + ".dbo.tblSaleDetailDocs)");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "PersonnelSaleDoc", Ex);
            }
        }
        /// <summary>
        /// A row moves only when both its return header and its return detail line are already in
        /// the new year.
        /// </summary>
        private void PersonnelReturnSaleDoc()
        {
            try
            {
                string tblNames = this.GetTableNames("tblPersonnelReturnSaleDoc", string.Empty);
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblPersonnelReturnSaleDoc " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblPersonnelReturnSaleDoc WHERE RSaleDocHeaderID " +
                    " IN (SELECT SaleReturnHID FROM " + newDBName + ".dbo.tblSaleReturnHeaderDocs)" +
                    " AND [RSaleDocDetailID] IN (SELECT SaleReturnDID FROM " + newDBName + ".dbo.tblSaleReturnDetailDocs)");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "PersonnelReturnSaleDoc", Ex);
            }
        }
        /// <summary>
        /// Copies reminders dated after the end of the end day, then their user links through a
        /// join on the old reminder date.
        /// </summary>
        private void UserRemembers()
        {
            try
            {
                string tblNames = this.GetTableNames("tblRemembers", string.Empty);
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblRemembers " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblRemembers"
                    + " WHERE [Date] >  '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]");
                tblNames = this.GetTableNames("tblConRememberAndUser", string.Empty);
                // The prefix keeps column names unambiguous, because the select runs over a join
                // of two tables.
                tblNames = tblNames.Replace("[", "tblConRememberAndUser.[");
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblConRememberAndUser " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "")
                    + " FROM   " + oldDBName + ".dbo.tblConRememberAndUser"
                    + " INNER JOIN " + oldDBName + ".dbo.tblRemembers ON " + oldDBName + ".dbo.tblConRememberAndUser.RememberID = " + oldDBName + ".dbo.tblRemembers.ID"
                    + " WHERE " + oldDBName + ".dbo.tblRemembers.Date > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "'");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "PayToCourier", Ex);
            }
        }
        private void UserNotes()
        {
            try
            {
                string tblNames = this.GetTableNames("tblNotes", string.Empty);
                // The insert list is used as returned, without the Replace, which changes nothing
                // because the list never contains "*".
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblNotes " + tblNames 
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblNotes"
                    + " WHERE [Date] > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]");
                tblNames = this.GetTableNames("tblConNoteAndUser", string.Empty);
                tblNames = tblNames.Replace("[", "tblConNoteAndUser.[");
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblConNoteAndUser " + tblNames.Replace("*", "")
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "")
                    + " FROM   " + oldDBName + ".dbo.tblConNoteAndUser"
                    + " INNER JOIN " + oldDBName + ".dbo.tblNotes ON " + oldDBName + ".dbo.tblConNoteAndUser.NoteID = " + oldDBName + ".dbo.tblNotes.ID"
                    + " WHERE " + oldDBName + ".dbo.tblNotes.Date > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "'");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "UserNotes", Ex);
            }
        }
        private void SMSInbox()
        {
            try
            {
                string tblNames = this.GetTableNames("tblSMSInbox", string.Empty);
                // Received messages are chosen by SendDate and fed in that order.
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblSMSInbox " + tblNames
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblSMSInbox"
                    + " WHERE [SendDate] > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [SendDate]");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "SMSInbox", Ex);
            }
        }
        private void SMSLog()
        {
            try
            {
                string tblNames = this.GetTableNames("tblSMSLog", string.Empty);
                // Sent messages are chosen by Date and fed in that order.
                DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblSMSLog " + tblNames
                    + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblSMSLog"
                    + " WHERE [Date] > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]");
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis(this.Name, "SMSInbox", Ex);
            }
        }
        /// <summary>
        /// Carries stock into the new year, then copies the later store, buy, sale and return
        /// documents. For each old-year good it reads the remainder up to the end date, sets a buy
        /// price on the new-year good, and writes an entering line for a positive remainder or an
        /// exiting line for a negative one, under two headers created once. AccountYearClass.DBName
        /// is switched around each call so reports read the old year and inserts land in the new
        /// one.
        /// </summary>
        private void GoodCount()
        {
            try
            {
                AccountYearClass.DBName = oldDBName;
                // This connection is built while the old year is selected, and the fallback price
                // query reuses it, so that query reads the old year whatever the global says at
                // the time.
                SqlConnection db = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblGoods WHERE [" + Good.Fields.IsGood.ToString() + "] = 'True'", db);
                DataTable targetGoodsDt = new DataTable();
                da.Fill(targetGoodsDt);
                AccountYearClass.DBName = newDBName;
                // One enter header, dated on the end date, and one exit header hold every opening
                // line. The exit header gets no date argument.
                MethodReturn destinationHeaderResult = StoreEnterGoodHeaderDoc.Insert(BaseObjects.SaleStoreID
                     , "ابتدای دوره بعد از بسته شدن سال مالی", false, Guid.Empty,pccEndDate.CurrentDate);
                MethodReturn targetHeaderResult = StoreExitGoodHeaderDoc.Insert(BaseObjects.SaleStoreID, "ابتدای دوره بعد از بسته شدن سال مالی",
                    false, Guid.Empty);
                DataTable reportTable;
                // Reports and price lookups in the loop read the old year.
                AccountYearClass.DBName = oldDBName;
                // If either header failed, no line is written and no document is copied. The
                // message shown is the enter header's.
                if (destinationHeaderResult.WorkProperly && targetHeaderResult.WorkProperly)
                {
                    for (int Index = 0; Index < targetGoodsDt.Rows.Count; Index++)
                    {

                        // Rows whose GoodID is not a Guid, or is Guid.Empty, are passed over.
                        if(targetGoodsDt.Rows[Index][Good.Fields.GoodID.ToString()] is Guid)
                        {
                        if ( (Guid)targetGoodsDt.Rows[Index][Good.Fields.GoodID.ToString()] != Guid.Empty)
                        {
                            Guid goodID = (Guid)targetGoodsDt.Rows[Index][Good.Fields.GoodID.ToString()];
                            // The working report runs up to the end date, and only its first row's
                            // RemainderCount and ExitPrice are used.
                            reportTable = Good.GoodWorkingReport(goodID, string.Empty, Guid.Empty, null, pccEndDate.CurrentDate, true, false);
                            if (reportTable != null && reportTable.Rows.Count > 0)
                            {
                                decimal remainderCount;
                                // A value that does not parse leaves remainderCount at 0, which
                                // writes no line.
                                decimal.TryParse(reportTable.Rows[0]["RemainderCount"].ToString(), out remainderCount);
                                #region Getting BuyUnitPrice
                                long buyUnitPrice = 0;
                                Guid firstSupplier = Guid.Empty;
                                long lastPrice = 0;
                                // The first choice of price comes from the last-supplier lookup.
                                // Only a result of 0 falls back to the query below.
                                CSClass.GetLastSupplierANDBuyUnitPrice(goodID, true, true, ref firstSupplier, ref buyUnitPrice, ref lastPrice);
                                if (buyUnitPrice == 0)
                                {
                                    DataTable buyUnitPriceTable = new DataTable();
                                    // Takes the single newest positive BuyUnitPrice from store
                                    // entries dated before the end of the end day.
                                    SqlDataAdapter sda = new SqlDataAdapter("SELECT  TOP 1 dbo.tblStoreEnterGoodDetailDocs.BuyUnitPrice FROM    dbo.tblStoreEnterGoodDetailDocs INNER JOIN dbo.tblStoreEnterGoodHeaderDocs ON dbo.tblStoreEnterGoodDetailDocs.HeaderDocID = dbo.tblStoreEnterGoodHeaderDocs.HeaderID " +
                                                                            "WHERE dbo.tblStoreEnterGoodDetailDocs.GoodID = '" + goodID.ToString() + "' AND dbo.tblStoreEnterGoodDetailDocs.BuyUnitPrice > 0" +
                                                                            " AND dbo.tblStoreEnterGoodHeaderDocs.EnterDate < ' " + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY dbo.tblStoreEnterGoodHeaderDocs.EnterDate DESC", db);
                                    buyUnitPriceTable = new DataTable();
                                    sda.Fill(buyUnitPriceTable);
                                    if (buyUnitPriceTable.Rows.Count > 0)
                                    {
                                        long.TryParse(buyUnitPriceTable.Rows[0][0].ToString(), out buyUnitPrice);
                                    }
                                }
                                AccountYearClass.DBName = newDBName;
                                try
                                {
                                    // The price property is saved on the new-year good only when a
                                    // price was found. Any failure here is ignored, and the stock
                                    // transfer goes on.
                                    if (buyUnitPrice > 0)
                                    {
                                        ValvoTo.Classes.Goods.Good goodObject = ValvoTo.Classes.Goods.Good.Load(goodID);
                                        goodObject.Properties[BaseObjects.GoodBuyUnitPricePropertyID].Value = buyUnitPrice;
                                        goodObject.Save();
                                    }
                                }
                                catch { }
                                AccountYearClass.DBName = oldDBName;
                                #endregion
                                // Example: a remainder of 12 gives an entering line of 12 at
                                // buyUnitPrice, from the unknown supplier into the sale store. A
                                // remainder of -3 gives an exiting line of 3 to the regular
                                // customer. A remainder of 0 gives neither.
                                if (remainderCount > 0)
                                {
                                    AccountYearClass.DBName = newDBName;
                                    MethodReturn destinationDetailResult = StoreEnterGoodDetailDoc.Insert(destinationHeaderResult.InsertedRowID,
                                       (Guid)targetGoodsDt.Rows[Index][Good.Fields.GroupID.ToString()],
                                       goodID, BaseObjects.UnKnownSupplierID,
                                        remainderCount, buyUnitPrice, BaseObjects.SaleStoreID,
                                        true, "ابتدای دوره بعد از بسته شدن سال مالی", targetGoodsDt.Rows[Index][Good.Fields.GoodName.ToString()].ToString(), false, Guid.Empty);
                                    AccountYearClass.DBName = oldDBName;
                                    if (!destinationDetailResult.WorkProperly)
                                    {
                                        MyMessageBox.Show(destinationDetailResult.Message, "خطا"
                                            , MyMessageBoxIcon.Error);
                                    }
                                }
                                if (remainderCount < 0)
                                {
                                    int buyUnitPeiceAfterStatictis = 0;
                                    // ExitPrice is parsed as an int, so a value with a fractional
                                    // part, or one beyond int range, fails to parse and the line
                                    // is priced 0.
                                    int.TryParse(reportTable.Rows[0]["ExitPrice"].ToString(), out buyUnitPeiceAfterStatictis);
                                    AccountYearClass.DBName = newDBName;
                                    MethodReturn exitDetailResult = StoreExitGoodDetailDocs.Insert(targetHeaderResult.InsertedRowID,
                                       (Guid)targetGoodsDt.Rows[Index][Good.Fields.GroupID.ToString()],
                                       goodID, BaseObjects.RegularCustomerID,
                                        Math.Abs(remainderCount), buyUnitPeiceAfterStatictis, BaseObjects.SaleStoreID,
                                        "ابتدای دوره بعد از بسته شدن سال مالی", targetGoodsDt.Rows[Index][Good.Fields.GoodName.ToString()].ToString(),
                                        false);
                                    AccountYearClass.DBName = oldDBName;
                                    if (!exitDetailResult.WorkProperly)
                                    {
                                        MyMessageBox.Show(exitDetailResult.Message, "خطا"
                                            , MyMessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
                    }
                    #region Transfer Docs
                    // The document copies below run once, after the loop. Enter headers leave out
                    // SequenceDocNumber and StockTackingID and skip IDs already in the new table.
                    string tblNames = this.GetTableNames("tblStoreEnterGoodHeaderDocs", new string[] { StoreEnterGoodHeaderDoc.Fields.SequenceDocNumber.ToString(), StoreEnterGoodHeaderDoc.Fields.StockTackingID.ToString() });
                    string cmdStoreEnterHeader = "INSERT INTO " + newDBName + ".dbo.tblStoreEnterGoodHeaderDocs " + tblNames
                        + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblStoreEnterGoodHeaderDocs"
                        + " WHERE EnterDate > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' AND HeaderID NOT IN (SELECT HeaderID FROM " + newDBName + ".dbo.tblStoreEnterGoodHeaderDocs)";
                    tblNames = this.GetTableNames("tblStoreEnterGoodDetailDocs", string.Empty);
                    // Details are taken for every enter header now in the new year, including the
                    // opening header, whose ID no old detail carries.
                    string cmdStoreEnterDetail = "INSERT INTO " + newDBName + ".dbo.tblStoreEnterGoodDetailDocs " + tblNames
                        + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblStoreEnterGoodDetailDocs"
                        + " WHERE HeaderDocID IN (SELECT HeaderID FROM " + newDBName + ".dbo.tblStoreEnterGoodHeaderDocs)";
                    tblNames = this.GetTableNames("tblBuyHeaderDocs", BuyHeaderDocClass.Fields.SequenceDocNumber.ToString());
                    string cmdBuyHeader = "INSERT INTO " + newDBName + ".dbo.tblBuyHeaderDocs " + tblNames
                        + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblBuyHeaderDocs"
                        + " WHERE AutoDate > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [AutoDate]";
                    tblNames = this.GetTableNames("tblBuyDetailDocs", "StoreEnterDetailID");
                    string cmdBuyDetail = "INSERT INTO " + newDBName + ".dbo.tblBuyDetailDocs " + tblNames
                        + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblBuyDetailDocs"
                        + " WHERE HeaderDocID IN (SELECT HeaderID FROM " + newDBName + ".dbo.tblBuyHeaderDocs)";
                    // Enter headers run before their details, and buy headers before buy details,
                    // because each detail query reads the header IDs already in the new year.
                    DataBaseClass.RunAnScript(cmdStoreEnterHeader);
                    DataBaseClass.RunAnScript(cmdStoreEnterDetail);
                    DataBaseClass.RunAnScript(cmdBuyHeader);
                    DataBaseClass.RunAnScript(cmdBuyDetail);
                    tblNames = this.GetTableNames("tblStoreExitGoodHeaderDocs", new string[] { StoreExitGoodHeaderDoc.Fields.SequenceDocNumber.ToString(), StoreExitGoodHeaderDoc.Fields.StockTackingID.ToString() });
                    string cmdStoreExitHeader = "INSERT INTO " + newDBName + ".dbo.tblStoreExitGoodHeaderDocs " + tblNames
                        + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblStoreExitGoodHeaderDocs"
                        + " WHERE ExitDate > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY ExitDate";
                    tblNames = this.GetTableNames("tblStoreExitGoodDetailDocs", string.Empty);
                    string cmdStoreExitDetail = "INSERT INTO " + newDBName + ".dbo.tblStoreExitGoodDetailDocs " + tblNames
                        + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblStoreExitGoodDetailDocs"
                        + " WHERE HeaderDocID IN (SELECT HeaderID FROM " + newDBName + ".dbo.tblStoreExitGoodHeaderDocs)";
                    tblNames = this.GetTableNames("tblSaleHeaderDocs", SaleHeaderDocClass.Fields.SequenceDocNumber.ToString());
                    string cmdSaleHeader = "INSERT INTO " + newDBName + ".dbo.tblSaleHeaderDocs " + tblNames
                        + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblSaleHeaderDocs"
                        + " WHERE [Date] > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]";
                    tblNames = this.GetTableNames("tblSaleDetailDocs", "StoreExitDetailID");
                    string cmdSaleDetail = "INSERT INTO " + newDBName + ".dbo.tblSaleDetailDocs " + tblNames
                        + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblSaleDetailDocs"
                        + " WHERE HeaderDocID IN (SELECT HeaderID FROM " + newDBName + ".dbo.tblSaleHeaderDocs)";
                    // Buy return headers leave out their document number and their link to the
                    // original buy header.
                    tblNames = this.GetTableNames("tblBuyReturnHeaderDocs", new string[] { BuyReturnHeaderClass.Fields.BuyReturnDocNumber.ToString(), BuyReturnHeaderClass.Fields.BuyHeaderID.ToString() });
                    string cmdBuyReturnHeader = "INSERT INTO " + newDBName + ".dbo.tblBuyReturnHeaderDocs " + tblNames
                        + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblBuyReturnHeaderDocs"
                        + " WHERE [Date] > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]";
                    tblNames = this.GetTableNames("tblBuyReturnDetailDocs", string.Empty);
                    // A buy return line is copied only when the buy line it refers to is in the
                    // new year as well.
                    string cmdBuyReturnDetail = "INSERT INTO " + newDBName + ".dbo.tblBuyReturnDetailDocs " + tblNames
                        + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblBuyReturnDetailDocs"
                        + " WHERE HeaderID IN (SELECT BuyReturnHID FROM " + newDBName + ".dbo.tblBuyReturnHeaderDocs)" +
                        " AND [BuyDetailDocID] IN (SELECT DetailID FROM " + newDBName + ".dbo.tblBuyDetailDocs)";
                    tblNames = this.GetTableNames("tblSaleReturnHeaderDocs", new string[] { SaleReturnHeaderClass.Fields.SaleReturnDocNumber.ToString(), SaleReturnHeaderClass.Fields.SaleHeaderID.ToString() });
                    string cmdSaleReturnHeader = "INSERT INTO " + newDBName + ".dbo.tblSaleReturnHeaderDocs " + tblNames
                        + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblSaleReturnHeaderDocs"
                        + " WHERE [Date] > '" + pccEndDate.CurrentDate.ToString("yyyy/MM/dd 23:59:59") + "' ORDER BY [Date]";
                    // A sale return line is copied only when its sale line is in the new year, and
                    // SaleDetailID is left out of the copied columns.
                    tblNames = this.GetTableNames("tblSaleReturnDetailDocs", SaleReturnDetailClass.Fields.SaleDetailID.ToString());
                    string cmdSaleReturnDetail = "INSERT INTO " + newDBName + ".dbo.tblSaleReturnDetailDocs " + tblNames
                        + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblSaleReturnDetailDocs"
                        + " WHERE HeaderID IN (SELECT SaleReturnHID FROM " + newDBName + ".dbo.tblSaleReturnHeaderDocs)" +
                        " AND [SaleDetailID] IN (SELECT DetailID FROM " + newDBName + ".dbo.tblSaleDetailDocs)";

                    // The order is exit, sale, then the two return pairs, because each return
                    // detail query tests against the buy and sale details copied before it.
                    DataBaseClass.RunAnScript(cmdStoreExitHeader);
                    DataBaseClass.RunAnScript(cmdStoreExitDetail);
                    DataBaseClass.RunAnScript(cmdSaleHeader);
                    DataBaseClass.RunAnScript(cmdSaleDetail);
                    DataBaseClass.RunAnScript(cmdBuyReturnHeader);
                    DataBaseClass.RunAnScript(cmdBuyReturnDetail);
                    DataBaseClass.RunAnScript(cmdSaleReturnHeader);
                    DataBaseClass.RunAnScript(cmdSaleReturnDetail);
                    // The positions table is replaced whole: it is emptied and then filled with
                    // every old row.
                    DataBaseClass.RunAnScript("DELETE " + newDBName + ".dbo.tblGoodPosition");
                    tblNames = this.GetTableNames("tblGoodPosition", string.Empty);
                    DataBaseClass.RunAnScript("INSERT INTO " + newDBName + ".dbo.tblGoodPosition " + tblNames
                        + "SELECT " + tblNames.Replace("(", "").Replace(")", "") + " FROM " + oldDBName + ".dbo.tblGoodPosition");
                    #endregion
                }
                else
                {
                    MyMessageBox.Show(destinationHeaderResult.Message, "خطا"
                                                , MyMessageBoxIcon.Error);
                }
            }
            catch (Exception Ex)
            {
                LogExceptions.LogThis("CloseAccountYearForm", "GoodCount", Ex);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Returns OK after a finished close and Cancel otherwise. btnCancel is also the form's
            // CancelButton, so pressing Esc comes through here too.
            if (_isOK)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            this.Close();
        }
        #endregion
        #region Show Description
        private void ShowDescription(string text)
        {
            // Turns every "..." already in the log into ".", then appends the new line, so only
            // the latest step looks unfinished. Example: "A..." followed by
            // ShowDescription("B...") gives "A." and "B..." on two lines.
            txtDescription.Text = txtDescription.Text.Replace("...", ".");
            txtDescription.AppendText(text + Environment.NewLine);
            txtDescription.ScrollToCaret();
            // Repaints at once, because the whole close runs inside the click handler without
            // returning to the message loop.
            Refresh();
        }
        #endregion

        private void pccEndDate_DateChanged(object sender, EventArgs e)
        {
           
        }

        private void chkGoods_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the two goods options apart: choosing to delete zero-stock goods clears "do
            // not move stock". The other box's handler then runs, but it does nothing for an
            // unchecked box.
            if(chkGoods.Checked)
            {
                chkGoodCount.Checked = false;
            }
        }

        private void chkGoodCount_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the two goods options apart in the other direction: choosing not to move stock
            // clears the option to delete zero-stock goods.
            if (chkGoodCount.Checked)
            {
                chkGoods.Checked = false;
            }
        }
        #endregion
    }
}
