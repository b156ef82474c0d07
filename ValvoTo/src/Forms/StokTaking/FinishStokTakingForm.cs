/*
 * Closes a stocktaking session. After the user confirms, it backs up the database and marks the
 * stocktaking finished. It then posts a store-entry document for shortage rows and a store-exit
 * document for surplus rows of the count table given to the constructor. GetDetail turns each row
 * into a signed difference between its Count column and the level column picked by the
 * constructor's level. EnterGood posts the negative differences at their absolute value, and
 * ExitGood posts the positive ones. Stored EnterDoc/ExitDoc flags are read first so that a side
 * already posted is not posted again, and the form only sets DocIsClose and closes once both sides
 * are registered or skipped.
 */
using System;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Store;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.StokTaking;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.StokTaking
{
    public partial class FinishStokTakingForm : ForInheritForm
    {
        #region Fields

        /// <summary>
        /// Each row is read by column name through StokTakingLevelClass.Fields: GoodID, Count,
        /// Level1 to Level3, BuyAvrage and SaleAvrage.
        /// </summary>
        private readonly System.Data.DataTable _dtCount;
        private readonly Guid _stokID;
        private readonly Guid _storeID;
        /// <summary>
        /// Chooses which level column GetDetail subtracts from Count. Level0 and Level1 both use
        /// the Level1 column.
        /// </summary>
        private readonly StokTakingLevelClass.Level _level;
        /// <summary>
        /// Reset to false at the start of each Finish attempt and set true only when both the entry
        /// and exit sides end up registered.
        /// </summary>
        private bool _docIsClose;

        #endregion

        #region Properties

        /// <summary>
        /// Lets the caller learn, after the form closes, whether the stocktaking was fully closed.
        /// It stays false after Cancel, after the constructor's validation closes the form, or
        /// after a partial finish.
        /// </summary>
        public bool DocIsClose
        {
            get { return _docIsClose; }
        }

        #endregion

        #region Constructor

        public FinishStokTakingForm(Guid stokID , Guid storeID , StokTakingLevelClass.Level level , System.Data.DataTable dt)
        {
            InitializeComponent();
            this._dtCount = dt;
            this._stokID = stokID;
            this._storeID = storeID;
            this._level = level;
            // Validation runs after the fields are assigned. An empty stocktaking or store ID, a
            // null table or a table with no rows shows an error and calls Close from inside the
            // constructor.
            if (stokID == Guid.Empty || this._storeID == Guid.Empty || dt == null || dt.Rows.Count == 0)
            {
                MyMessageBoxNamespace.MyMessageBox.Show("اطلاعات صحیح نمیباشند", "خطا",
                                                         MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                this.Close();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs the whole closing sequence: confirm, back up, finish the stocktaking, post or skip
        /// each side, record a summary in the Action field, and close only when both sides are
        /// done.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            try
            {
                if (MyMessageBoxNamespace.MyMessageBox.Show("آیا از بستن سند انبار گردانی اطمینان دارید؟", "ثبت سند پایان انبار گردانی",
                                                         MyMessageBoxNamespace.MyMessageBoxButton.YesNo
                                                         ,MyMessageBoxNamespace.MyMessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    return;
                // The extra confirmation appears only when zero-level rows will be posted. With
                // this box cleared, a row with level 0 and Count 12 gets a difference of 12, so
                // ExitGood removes 12 units.
                if (!this.chkDoNothingForZero.Checked)
                {
                    if (MyMessageBoxNamespace.MyMessageBox.Show("در صورتی که مقدار موجودی کالایی را وارد نکرده باشید موجودی آن صفر میشود، آیا ادامه میدهید؟", "ثبت سند پایان انبار گردانی",
                                                         MyMessageBoxNamespace.MyMessageBoxButton.YesNo
                                                         ,MyMessageBoxNamespace.MyMessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        return;   
                }

                // The finally block closes this progress form on every path, including the early
                // returns.
                ValvoToUtilityClass.ShowProgressBarForm("لطفا صبر کنید...");
                //backup
                DataBaseClass.GetAutoBackup2(true);
                this._docIsClose = false;
                // Collects the summary stored in the Action field. It is still empty when passed
                // to FinishStokTaking.
                string temp = string.Empty;

                //close doc
                if (!StokTakingClass.FinishStokTaking(this._stokID , temp))
                {
                    ValvoToUtilityClass.CloseProgressBarForm();
                    MyMessageBoxNamespace.MyMessageBox.Show("ثبت سند پایان عملیات انبار گردانی با خطا متوقف شد",
                                                             "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    return;
                }

                // Reads flags left by an earlier Finish attempt, using only the first row. A side
                // already marked registered is treated as done. A missing or unparsable value
                // leaves the flag false, because Boolean.TryParse outputs false on failure.
                var dtRegDocs = StokTakingClass.GetRegisteredDocs(this._stokID);
                var enterDocIsRegistered = false;
                var exitDocIsRegistered = false;
                if (dtRegDocs != null && dtRegDocs.Rows.Count > 0)
                {
                    Boolean.TryParse(dtRegDocs.Rows[0][StokTakingClass.Fields.EnterDoc.ToString()].ToString(), out enterDocIsRegistered);
                    Boolean.TryParse(dtRegDocs.Rows[0][StokTakingClass.Fields.ExitDoc.ToString()].ToString(), out exitDocIsRegistered);
                }

                //enter in store
                if (this.rdoDoNothingForLess.Checked)
                {
                    // Choosing no action for shortages counts as registered so the close can
                    // proceed. This line assigns temp rather than appending, so no separator
                    // precedes it.
                    temp = "برای کالاهای کسری در انبار: هیج عملیاتی انجام نشد";
                    enterDocIsRegistered = true;
                }
                else
                {
                    // If the entry document was registered earlier, nothing is appended and the
                    // flag stays true.
                    if (!enterDocIsRegistered)
                    {
                        if (this.EnterGood())
                        {
                            enterDocIsRegistered = true;
                            temp += " | ";
                            temp += "برای کالاهای کسری در انبار: سند ورود به انبار ثبت شد";
                            // Stores the flag under the same EnterDoc field name that is read from
                            // GetRegisteredDocs above.
                            StokTakingClass.Update(this._stokID, StokTakingClass.Fields.EnterDoc, "True");  
                        }
                        else
                        {
                            //redo final all
                            StokTakingClass.OpenStokTakingDocAgain(this._stokID);
                            // After a failed entry posting the stocktaking is reopened and
                            // enterDocIsRegistered stays false, so the form will not close. The
                            // exit step below still runs.
                            MyMessageBoxNamespace.MyMessageBox.Show("ثبت سند ورود به انبار با خطا متوقف شد", "خطا",
                                                                     MyMessageBoxNamespace.MyMessageBoxIcon.Error);        
                        }
                    }
                }

                //exit from store
                if (this.rdoDoNothingFoMore.Checked || this.chkAppendCount.Checked)
                {
                    // Append mode skips the exit document too. In that mode GetDetail makes
                    // EnterGood add each counted level to the stock instead of balancing
                    // surpluses.
                    exitDocIsRegistered = true;
                    temp += " | ";
                    temp += "برای کالاهای مازاد در انبار: هیج عملیاتی انجام نشد";
                }
                else
                {
                    // If rdoExitDoc is checked but the exit document was already registered, the
                    // flag stays true and no summary text is added.
                    if (this.rdoExitDoc.Checked && !exitDocIsRegistered)
                    {
                        if (this.ExitGood())
                        {
                            exitDocIsRegistered = true;
                            temp += " | ";
                            temp += "برای کالاهای مازاد در انبار: سند خروج از انبار ثبت شد";
                            // Stores the flag under the ExitDoc field name read from
                            // GetRegisteredDocs above.
                            StokTakingClass.Update(this._stokID, StokTakingClass.Fields.ExitDoc, "True");
                        }
                        else
                        {
                            //redo final all
                            StokTakingClass.OpenStokTakingDocAgain(this._stokID);
                            // A failure appends only the separator, so temp can end with " | ".
                            temp += " | ";
                            MyMessageBoxNamespace.MyMessageBox.Show("ثبت سند خروج از انبار با خطا متوقف شد", "خطا",
                                                                     MyMessageBoxNamespace.MyMessageBoxIcon.Error);        
                        }
                    }   
                }

                // Removes only a leading separator. For example, if the entry side was registered
                // earlier and the exit side is skipped, " | text" becomes "text".
                if (temp.StartsWith(" | "))
                    temp = temp.Substring(3, temp.Length - 3);

                // The summary is written whether or not the stocktaking ends up closed.
                StokTakingClass.Update(this._stokID, StokTakingClass.Fields.Action, temp);

                // If either side is unfinished, the form stays open with DocIsClose false so the
                // user can press Finish again.
                if (enterDocIsRegistered && exitDocIsRegistered)
                {
                    this._docIsClose = true;
                    // Level data is deleted only once both sides are done. A failed delete is
                    // reported, but DocIsClose stays true and the form still closes.
                    var result = StokTakingLevelClass.Delete(this._stokID);
                    if(!result.WorkProperly)
                        MyMessageBoxNamespace.MyMessageBox.Show(result.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        
                    
                    MyMessageBoxNamespace.MyMessageBox.Show("عملیات انبار گردانی به پایان رسید", "انبار گردانی",
                                                             MyMessageBoxNamespace.MyMessageBoxIcon.Information);
                    this.Close();  
                }
            }
            finally
            {
                ValvoToUtilityClass.CloseProgressBarForm();
            }
        }

        /// <summary>
        /// Builds one store-entry document from every row whose GetDetail difference is negative.
        /// The header is created only on the first such row, so with no shortages nothing is
        /// inserted and the method returns true. It stops at the first failure, shows the message
        /// (or a generic one if the message is empty) and returns false. Exceptions are logged and
        /// also give false.
        /// </summary>
        private bool EnterGood()
        {
            try
            {
                bool enterDocIsSaved = false;
                MethodReturn result = new MethodReturn();
                 
                for (int i = 0; i < this._dtCount.Rows.Count; i++)
                {
                    Guid GoodID = Guid.Empty;
                    decimal count = 0;
                    this.GetDetail(this._dtCount.Rows[i], out GoodID, out count , true);

                    // A negative difference is a shortage. For example, Count 20 with level 25
                    // gives -5, which is posted as 5 units.
                    if (count < 0)
                    {
                        // The header is inserted only once. Its result is reused for every later
                        // detail row.
                        if (!enterDocIsSaved)
                        {
                            result = StoreEnterGoodHeaderDoc.Insert(this._storeID, "انبار گردانی", true, this._stokID);
                            enterDocIsSaved = true;
                        }

                        // If the header insert failed, the first shortage row reports that failure
                        // and returns false.
                        if (result.WorkProperly)
                        {
                            Good gd = Good.Load(GoodID);
                            long buyPrice;
                            // A blank or non-integer BuyAvrage leaves buyPrice at 0, since
                            // long.TryParse outputs 0 on failure.
                            long.TryParse(this._dtCount.Rows[i][StokTakingLevelClass.Fields.BuyAvrage.ToString()].ToString(),
                                          out buyPrice);
                            
                            MethodReturn result2 = StoreEnterGoodDetailDoc.Insert(result.InsertedRowID, gd.GroupID, GoodID,
                                                                                  BaseObjects.UnKnownSupplierID,
                                                                                  Math.Abs(count), buyPrice,
                                                                                  this._storeID, false, "انبار گردانی",
                                                                                  gd.GoodName, true , Guid.Empty);
                            if (!result2.WorkProperly)
                            {
                                if (result2.Message != string.Empty)
                                    MyMessageBoxNamespace.MyMessageBox.Show(result2.Message, "خطا",
                                                                            MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                                else
                                {
                                    MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveDocStopUnknownReason, "خطا",
                                                                            MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                                }

                                return false;
                            }
                        }
                        else
                        {
                            if (result.Message != string.Empty)
                                MyMessageBoxNamespace.MyMessageBox.Show(result.Message, "خطا",
                                                                        MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                            else
                            {
                                MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveDocStopUnknownReason, "خطا",
                                                                        MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                            }

                            return false;
                        }
                         
                    }
                }

                
                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("FinishStokTakingForm" , "EnterGood" , ex , false);
                return false;
            }
        }

        /// <summary>
        /// Mirrors EnterGood for surpluses. Rows with a positive difference go into one store-exit
        /// document at their SaleAvrage price under the regular customer. The header is created
        /// lazily, the method stops at the first failure, and exceptions are logged and return
        /// false.
        /// </summary>
        private bool ExitGood()
        {
            try
            {
                // In append mode no exit document is built at all.
                if (this.chkAppendCount.Checked)
                    return true;

                bool enterDocIsSaved = false;
                MethodReturn result = new MethodReturn();

                for (int i = 0; i < this._dtCount.Rows.Count; i++)
                {
                    Guid GoodID = Guid.Empty;
                    decimal count = 0;
                    this.GetDetail(this._dtCount.Rows[i], out GoodID, out count , false);

                    // A positive difference is a surplus. For example, Count 8 with level 3 gives
                    // 5, and the count is posted as is.
                    if (count > 0)
                    {
                        if (!enterDocIsSaved)
                        {
                            // Despite its name, the flag here tracks the exit header. It ensures
                            // only one header is inserted.
                            result = StoreExitGoodHeaderDoc.Insert(this._storeID, "انبار گردانی", true,
                                                                   this._stokID);
                            enterDocIsSaved = true;
                        }

                        if (result.WorkProperly)
                        {
                            Good gd = Good.Load(GoodID);
                            long salePrice;
                            // A blank or non-integer SaleAvrage posts a price of 0.
                            long.TryParse(this._dtCount.Rows[i][StokTakingLevelClass.Fields.SaleAvrage.ToString()].ToString(),
                                          out salePrice);

                            MethodReturn result2 = StoreExitGoodDetailDocs.Insert(result.InsertedRowID, gd.GroupID,
                                                                                  GoodID,
                                                                                  BaseObjects.RegularCustomerID, count,
                                                                                  salePrice, this._storeID,
                                                                                  "انبار گردانی", gd.GoodName, true);
                            if (!result2.WorkProperly)
                            {
                                if (result2.Message != string.Empty)
                                    MyMessageBoxNamespace.MyMessageBox.Show(result2.Message, "خطا",
                                                                            MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                                else
                                {
                                    MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveDocStopUnknownReason, "خطا",
                                                                            MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                                }

                                return false;
                            }
                        }
                        else
                        {
                            if (result.Message != string.Empty)
                                MyMessageBoxNamespace.MyMessageBox.Show(result.Message, "خطا",
                                                                        MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                            else
                            {
                                MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveDocStopUnknownReason, "خطا",
                                                                        MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                            }

                            return false;
                        }

                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("FinishStokTakingForm", "ExitGood", ex, false);
                return false;
            }
        }

        /// <summary>
        /// Produces the good ID and the signed difference for one row. Both callers skip a zero
        /// difference: negative values feed the entry document and positive values feed the exit
        /// document.
        /// </summary>
        private void GetDetail(System.Data.DataRow dr , out Guid goodID , out decimal count , bool callByEnter)
        {
            // This is a direct cast. A non-Guid value throws, and the caller's catch logs it and
            // fails the posting.
            goodID = (Guid) dr[StokTakingLevelClass.Fields.GoodID.ToString()];
            var strCount = dr[StokTakingLevelClass.Fields.Count.ToString()].ToString();
            decimal cnt;
            // An unparsable Count becomes 0.
            decimal.TryParse(strCount, out cnt);
            var level = 0M;
            // Any level value not listed here leaves level at 0.
            switch (this._level)
            {
                case StokTakingLevelClass.Level.Level0:
                case StokTakingLevelClass.Level.Level1:
                    decimal.TryParse(dr[StokTakingLevelClass.Fields.Level1.ToString()].ToString(), out level);
                    break;
                case StokTakingLevelClass.Level.Level2:
                    decimal.TryParse(dr[StokTakingLevelClass.Fields.Level2.ToString()].ToString(), out level);
                    break;
                case StokTakingLevelClass.Level.Level3:
                    decimal.TryParse(dr[StokTakingLevelClass.Fields.Level3.ToString()].ToString(), out level);
                    break;
            }

            // A checked zero option forces a difference of 0 for rows whose level is 0, so neither
            // document includes them.
            if (this.chkDoNothingForZero.Checked && level == 0)
            {
                count = 0;
            }
            else
            {
                // Gives the same value as cnt - level would with level 0. For example, Count -3
                // yields -3, which becomes an entry of 3 units.
                if (level == 0 && cnt <= 0)
                    count = cnt;
                else
                {
                    // The append override below applies only when EnterGood is the caller and
                    // level is positive. The entry quantity then becomes the level itself,
                    // whatever Count holds.
                    count = cnt - level;//if (count < 0)cnt[-99] - l1[-5] = -94 = جنس کسری است
                                        //if (count == 0)cnt[0] - l1[0] = 0 = موجودی درست است، جنس ما به ازاء خارجی ندارد = ما به ازاء خارجی تازه این موجودی را بما اضافه می کند
                                        //if (count > 0)cnt[100] - l1[50] = 50 = جنس مازاد است
                    //در انبار گردانی مانده در انبار با دفتر کنترل میشود
                    //در درج اسناد انبار گردانی موجودی های کسری وارد میشوند
                    if (callByEnter && this.chkAppendCount.Checked && level > 0)
                        count = level * -1;//-1*50 = -50 لذا در بستن سند ورود به انبار موجودی 50 عدد به موجودی قبلی انبار اضافه میشود
                }

            }
            
        
        }

        /// <summary>
        /// Closes without touching the stocktaking, so DocIsClose stays false.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close(); 
        }

        #endregion

        /// <summary>
        /// Append mode disables the zero option and both groups and forces an entry document with
        /// no exit document. Disabling does not clear chkDoNothingForZero.Checked, so its last
        /// value still controls GetDetail's zero-level skip. Unchecking re-enables the controls but
        /// leaves the radio choices as they were forced.
        /// </summary>
        private void chkAppendCount_CheckedChanged(object sender, EventArgs e)
        {
            this.chkDoNothingForZero.Enabled = this.grpEnter.Enabled = this.grpExit.Enabled = !this.chkAppendCount.Checked;
            if (this.chkAppendCount.Checked)
            { 
                this.rdoEnterDoc.Checked = true;
                this.rdoDoNothingForLess.Checked = false;
                this.rdoExitDoc.Checked = false;
                this.rdoDoNothingFoMore.Checked = true;
            }
        }
    }
}
