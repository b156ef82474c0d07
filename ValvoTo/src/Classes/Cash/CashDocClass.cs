/*
 * Tracks the cash balance of cash-box documents in tblCashDocs and reads them back for the UI. A
 * document counts as open while its CloseDate is NULL or empty. The static CurrentCashDocID names
 * the document that the parameterless overloads and GetOpenDateOfOpenCash act on, and
 * CloseCurrentDocAndOpenNewDoc replaces it with the ID that the stored procedure returns. Each
 * write opens its own SqlConnection, runs one statement and then calls OnCashAmountChanged, which
 * re-reads the open balance of CashClass.SelectedCash for the SMS check and raises
 * CashAmountChanged. Failures are logged and turned into fallback return values (null, 0,
 * Guid.Empty, DateTime.Now or a failed MethodReturn) instead of being thrown.
 */
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValvoTo.Classes.Cash
{
    public class CashDocClass
    {
        #region Member
        /// <summary>
        /// Section caption passed to every permission check in this class, in GetClosedDocs and
        /// SetGrid.
        /// </summary>
        private const string _sectionName = "اسناد صندوق";
        /// <summary>
        /// Class name written into every LogExceptions entry so that logged failures can be traced
        /// to this class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.CashDoc.ToString();

        /// <summary>
        /// Member names double as SQL column names and stored-procedure parameter names through
        /// ToString(), so renaming a member silently changes the generated SQL.
        /// </summary>
        public enum Fields
        {
            CashDocID = 1,
            CashID,
            OpenDate,
            CloseDate,
            Amount,
            OpenedUserID,
            CatcherCashUserID,
            GiverUserID,
            CatcherAmountUserID,
            DeliverAmount
        }
        #endregion

        #region Event
        /// <summary>
        /// Raised by OnCashAmountChanged after every successful write and after a document switch.
        /// Subscribers get no arguments and must re-query the balance themselves.
        /// </summary>
        public static event CashAmountChangedEventHandler CashAmountChanged;
        #endregion

        #region Properties
        /// <summary>
        /// Shared state for the whole application. The parameterless Increase/DecreaseAmount
        /// overloads, GetOpenDateOfOpenCash and CloseCurrentDocAndOpenNewDoc all target this ID.
        /// Only CloseCurrentDocAndOpenNewDoc assigns it here, but the setter is public.
        /// </summary>
        public static Guid CurrentCashDocID { get; set; }

        public static long CurrentCashAmount
        {
            // Runs a database query on every read instead of caching. The result follows
            // CashClass.SelectedCash, not CurrentCashDocID, so the two can describe different
            // documents if they are not kept in step.
            get { return GetAcountOfOpenCash(CashClass.SelectedCash); }
        }
        #endregion

        #region Methods

        #region IncreaseAmount
        /// وقتی استفاده می شود که بحث فاکتور نباشد
        /// مثلا وقتی یک سند جدید باز می شه مبلغی به صندوق اضافه می شود
        public static void IncreaseAmount(long amount)
        {
            try
            {
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The addition happens inside SQL (Amount = Amount + @Amount), not as a
                // read-modify-write in C#. For example, a stored 1000 plus amount 250 becomes
                // 1250. If no row matches, nothing changes, but the event still fires.
                SqlCommand dbCommand = new SqlCommand("UPDATE tblCashDocs SET [" + Fields.Amount.ToString() + "] = [" + Fields.Amount.ToString() + "] + @Amount WHERE [" + Fields.CashDocID.ToString() + "] = @CashDocID", dbConnection);
                dbCommand.Parameters.AddWithValue("@Amount", amount);
                dbCommand.Parameters.AddWithValue("@CashDocID", CurrentCashDocID);
                if (dbConnection.State != ConnectionState.Open) dbConnection.Open();
                dbCommand.ExecuteNonQuery();
                if (dbConnection.State == ConnectionState.Open) dbConnection.Close();

                // Reached only when the update did not throw. If an exception occurs, listeners
                // and the SMS check are skipped.
                OnCashAmountChanged();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "IncreaseAmount", ex);
            }
        }

        // نسبت به سند مورد نظر افزایش می یابد
        public static void IncreaseAmount(Guid cashDocID, long amount)
        {
            try
            {
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Same relative update as the overload above, but aimed at an explicit document
                // instead of CurrentCashDocID, so it can adjust documents other than the current
                // one.
                SqlCommand dbCommand = new SqlCommand("UPDATE tblCashDocs SET [" + Fields.Amount.ToString() + "] = [" + Fields.Amount.ToString() + "] + @Amount WHERE [" + Fields.CashDocID.ToString() + "] = @CashDocID", dbConnection);
                dbCommand.Parameters.AddWithValue("@Amount", amount);
                dbCommand.Parameters.AddWithValue("@CashDocID", cashDocID);
                if (dbConnection.State != ConnectionState.Open) dbConnection.Open();
                dbCommand.ExecuteNonQuery();
                if (dbConnection.State == ConnectionState.Open) dbConnection.Close();

                OnCashAmountChanged();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "IncreaseAmount", ex);
            }
        }
        #endregion

        #region DecreaseAmount
        //وقتی استفاده می شود که بحث فاکتور نباشد
        public static void DecreaseAmount(long amount)
        {
            try
            {
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Subtracts inside SQL with no lower bound, so the stored amount can go negative.
                // For example, 100 minus 300 leaves -200.
                SqlCommand dbCommand = new SqlCommand("UPDATE tblCashDocs SET [" + Fields.Amount.ToString() + "] = [" + Fields.Amount.ToString() + "] - @Amount WHERE [" + Fields.CashDocID.ToString() + "] = @CashDocID", dbConnection);
                dbCommand.Parameters.AddWithValue("@Amount", amount);
                dbCommand.Parameters.AddWithValue("@CashDocID", CurrentCashDocID);
                if (dbConnection.State != ConnectionState.Open) dbConnection.Open();
                dbCommand.ExecuteNonQuery();
                if (dbConnection.State == ConnectionState.Open) dbConnection.Close();

                OnCashAmountChanged();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "DecreaseAmount1", ex);
            }
        }

        /// <summary>
        /// The parameter order (long, Guid) is all that separates this overload from
        /// DecreaseAmount(Guid, long) below. Both run the same SQL, but they log under different
        /// method tags.
        /// </summary>
        public static void DecreaseAmount(long amount, Guid cashDocID)
        {
            try
            {
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand dbCommand = new SqlCommand("UPDATE tblCashDocs SET [" + Fields.Amount.ToString() + "] = [" + Fields.Amount.ToString() + "] - @Amount WHERE [" + Fields.CashDocID.ToString() + "] = @CashDocID", dbConnection);
                dbCommand.Parameters.AddWithValue("@Amount", amount);
                dbCommand.Parameters.AddWithValue("@CashDocID", cashDocID);
                if (dbConnection.State != ConnectionState.Open) dbConnection.Open();
                dbCommand.ExecuteNonQuery();
                if (dbConnection.State == ConnectionState.Open) dbConnection.Close();

                OnCashAmountChanged();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "DecreaseAmount1", ex);
            }
        }
        #endregion

        #region SetCashAmount
        public static void SetCashAmount(long amount , Guid cashID)
        {
            try
            {
                // Resolves the open document of the given cash box first. If none is open,
                // Guid.Empty is used as the target ID.
                Guid cashDocID = GetOpenCashDocID(cashID);
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Unlike Increase/DecreaseAmount, this overwrites Amount with an absolute value
                // instead of adjusting it.
                SqlCommand dbCommand = new SqlCommand("UPDATE tblCashDocs SET [" + Fields.Amount.ToString() + "] = @Amount WHERE [" + Fields.CashDocID.ToString() + "] = @CashDocID", dbConnection);
                dbCommand.Parameters.AddWithValue("@Amount", amount);
                dbCommand.Parameters.AddWithValue("@CashDocID", cashDocID);
                if (dbConnection.State != ConnectionState.Open) dbConnection.Open();
                dbCommand.ExecuteNonQuery();
                if (dbConnection.State == ConnectionState.Open) dbConnection.Close();

                // Listeners are notified even when the lookup found no open document.
                OnCashAmountChanged();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "SetCashAmount", ex);
            }
        }
        #endregion

        #region DecreaseAmount
        // نسبت به سند مورد نظر کم می شود
        public static void DecreaseAmount(Guid cashDocID, long amount)
        {
            try
            {
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Same relative subtraction as DecreaseAmount(long, Guid). It is kept as a
                // separate overload with swapped parameters and its own log tag.
                SqlCommand dbCommand = new SqlCommand("UPDATE tblCashDocs SET [" + Fields.Amount.ToString() + "] = [" + Fields.Amount.ToString() + "] - @Amount WHERE [" + Fields.CashDocID.ToString() + "] = @CashDocID", dbConnection);
                dbCommand.Parameters.AddWithValue("@Amount", amount);
                dbCommand.Parameters.AddWithValue("@CashDocID", cashDocID);
                if (dbConnection.State != ConnectionState.Open) dbConnection.Open();
                dbCommand.ExecuteNonQuery();
                if (dbConnection.State == ConnectionState.Open) dbConnection.Close();

                OnCashAmountChanged();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "DecreaseAmount2", ex);
            }
        }
        #endregion

        #region GetCashDoc
        /// <summary>
        /// اطلاعات سند صندوق را باز می گرداند
        /// </summary>
        public static DataTable GetCashDoc(Guid docID)
        {
            try
            {
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Joins tblUsers four times under different aliases to resolve the opening,
                // cash-receiving, giving and amount-receiving users to names. LEFT joins keep the
                // document row even when a user ID has no match, leaving that name NULL. SetGrid
                // looks for these alias names (OpenUser, GiverUser, CatcherCashUser,
                // CatcherAmountUser).
                SqlDataAdapter dbAdapter = new SqlDataAdapter("SELECT dbo.tblCashDocs.*, dbo.tblCash.CashName, dbo.tblUsers.UserName AS OpenUser, tblUsers_1.UserName AS CatcherCashUser, tblUsers_2.UserName AS GiverUser, tblUsers_3.UserName AS CatcherAmountUser FROM dbo.tblCashDocs LEFT OUTER JOIN dbo.tblCash ON dbo.tblCashDocs.CashID = dbo.tblCash.CashID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblCashDocs.OpenedUserID = dbo.tblUsers.UserID LEFT OUTER JOIN dbo.tblUsers AS tblUsers_1 ON dbo.tblCashDocs.CatcherCashUserID = tblUsers_1.UserID LEFT OUTER JOIN dbo.tblUsers AS tblUsers_2 ON dbo.tblCashDocs.GiverUserID = tblUsers_2.UserID LEFT OUTER JOIN dbo.tblUsers AS tblUsers_3 ON dbo.tblCashDocs.CatcherAmountUserID = tblUsers_3.UserID" + " WHERE [" + Fields.CashDocID.ToString() + "] = @CashDocID", dbConnection);
                dbAdapter.SelectCommand.Parameters.AddWithValue("@CashDocID", docID);
                DataTable dt = new DataTable();
                dbAdapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCashDoc", ex);
                // Callers get null on failure but an empty table when the ID simply does not
                // exist, so they must check both.
                return null;
            }
        }
        #endregion

        #region GetOpenCashDocID
        public static Guid GetOpenCashDocID(Guid cashID)
        {
            try
            {
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // An open document is one whose CloseDate is NULL or an empty string.
                SqlDataAdapter dbAdapter = new SqlDataAdapter("SELECT [CashDocID] FROM tblCashDocs WHERE ([CloseDate] IS NULL OR [CloseDate] = '') AND [" + Fields.CashID.ToString() + "] = @CashID", dbConnection);
                dbAdapter.SelectCommand.Parameters.AddWithValue("@CashID", cashID);
                DataTable dt = new DataTable();
                dbAdapter.Fill(dt);
                // Only the first row is used if several open documents exist. The type check also
                // rejects a DBNull value, in which case Guid.Empty is returned.
                if (dt.Rows.Count > 0 && dt.Rows[0][0] is Guid)
                {
                    return (Guid)dt.Rows[0][0];
                }
                else
                {
                    return Guid.Empty;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCashDoc", ex);
                return Guid.Empty;
            }
        }
        #endregion

        #region GetOpenCashs
        public static DataTable GetOpenCashs()
        {
            try
            {
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // IN returns each cash box once, however many open documents it has.
                SqlDataAdapter dbAdapter = new SqlDataAdapter("SELECT * FROM tblCash WHERE CashID IN (SELECT [CashID] FROM tblCashDocs WHERE [CloseDate] IS NULL OR [CloseDate] = '')", dbConnection);
                DataTable dt = new DataTable();
                dbAdapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetOpenCashs", ex);
                return null;
            }
        }
        #endregion

        #region GetAcountOfOpenCash
        // برمیگرداند cashID مبلغ آن صندوق که باز است و در حال حاضر جاری است یعنی پولی از آن برداشت شده  را گزارش به شماره 
        // یعنی همان مبلغ صندوق فعلی
        public static long GetAcountOfOpenCash(Guid cashID)
        {
            try
            {
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Uses the same open-document test as GetOpenCashDocID. If several open rows
                // exist, only the first is read.
                SqlDataAdapter dbAdapter = new SqlDataAdapter("SELECT [" + Fields.Amount.ToString() + "] FROM tblCashDocs WHERE [" + Fields.CashID.ToString() + "] = @CashID AND ([" + Fields.CloseDate.ToString() + "] IS NULL OR [" + Fields.CloseDate.ToString() + "] = '')", dbConnection);
                dbAdapter.SelectCommand.Parameters.AddWithValue("@CashID", cashID);
                DataTable dt = new DataTable();
                dbAdapter.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    long amount;
                    // A NULL Amount becomes an empty string, TryParse fails and amount stays 0. So
                    // 0 means no open document, a NULL amount, or a query error, and callers
                    // cannot tell these apart.
                    long.TryParse(dt.Rows[0][Fields.Amount.ToString()].ToString(), out amount);
                    return amount;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAcountOfOpenCash", ex);
                return 0;
            }
        }
        #endregion

        #region GetOpenDateOfOpenCash
        public static DateTime GetOpenDateOfOpenCash()
        {
            try
            {
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Reads by CurrentCashDocID, not by cash box, so the result is only as current as
                // that static ID.
                SqlDataAdapter dbAdapter = new SqlDataAdapter("SELECT [" + Fields.OpenDate.ToString() + "] FROM tblCashDocs WHERE [" + Fields.CashDocID.ToString() + "] = @CashDocID", dbConnection);
                dbAdapter.SelectCommand.Parameters.AddWithValue("@CashDocID", CurrentCashDocID);
                DataTable dt = new DataTable();
                dbAdapter.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    DateTime date;
                    // When the stored value cannot be parsed, TryParse leaves date at
                    // DateTime.MinValue rather than falling back to now.
                    DateTime.TryParse(dt.Rows[0][Fields.OpenDate.ToString()].ToString(), out date);
                    return date;
                }
                else
                {
                    // A missing document is reported as the current time, so callers cannot tell
                    // it apart from a document opened right now.
                    return DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetOpenDateOfOpenCash", ex);
                return DateTime.Now;
            }
        }
        #endregion

        #region CloseCurrentDocAndOpenNewDoc
        public static MethodReturn CloseCurrentDocAndOpenNewDoc(Guid catcherCashUserID, Guid catcherAmountUserID, long deliverAmount)
        {
            // Builds one result object that every branch below, including the catch, fills in and
            // returns.
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The stored procedure does the close and the open. This method only passes the
                // values in and interprets the outputs.
                SqlCommand dbCommand = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = dbConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[CloseCashDocAndOpenNewDoc]"
                };
                // Parameter names come from the Fields enum and must match the procedure's
                // parameter names exactly.
                dbCommand.Parameters.Add(new SqlParameter(Fields.OpenedUserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                dbCommand.Parameters.Add(new SqlParameter(Fields.CashDocID.ToString(), CurrentCashDocID));
                // The current user is passed both as opener of the new document and as giver of
                // the old one.
                dbCommand.Parameters.Add(new SqlParameter(Fields.GiverUserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                dbCommand.Parameters.Add(new SqlParameter(Fields.CatcherCashUserID.ToString(), catcherCashUserID));
                dbCommand.Parameters.Add(new SqlParameter(Fields.CatcherAmountUserID.ToString(), catcherAmountUserID));
                dbCommand.Parameters.Add(new SqlParameter(Fields.DeliverAmount.ToString(), deliverAmount));
                // Receives the ID of the newly opened document. Its value is checked below before
                // being trusted.
                SqlParameter newItemParam = dbCommand.Parameters.Add("NewCashDocID", SqlDbType.UniqueIdentifier);
                newItemParam.Direction = ParameterDirection.Output;
                // Holds the procedure's error text, up to 2000 characters, when it reports
                // failure.
                SqlParameter errMsgParam = dbCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                errMsgParam.Direction = ParameterDirection.Output;
                // The procedure's RETURN value. -1 is treated as failure; any other value falls
                // through to the new-ID check.
                SqlParameter returnValue = dbCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;
                if (dbConnection.State != ConnectionState.Open) dbConnection.Open();
                dbCommand.ExecuteNonQuery();
                // If this value is null, none of the branches below runs and methodReturn is
                // returned as it was constructed.
                if (returnValue.Value != null)
                {
                    int returnedValue;
                    int.TryParse(returnValue.Value.ToString(), out returnedValue);
                    // On failure, WorkProperly is set to false, the procedure's message is copied
                    // when present, and CurrentCashDocID stays unchanged.
                    if (returnedValue == -1) // با خطا مواجه شده
                    {
                        if (errMsgParam.Value != null)
                        {
                            methodReturn.Message = errMsgParam.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else if (newItemParam.Value != null && newItemParam.Value is Guid)
                    {
                        // Success path: the new document ID is reported back to the caller before
                        // any further work.
                        methodReturn.InsertedRowID = (Guid)newItemParam.Value;

                        // ثبت سند مالی
                        if (deliverAmount > 0)
                        {
                            string today = "";
                            ConvertDate.ConvertDominiDateToPersianDate(ref today, DateTime.Now);
                            // The ledger entry is posted against the closing document. It must run
                            // before CurrentCashDocID is reassigned below, otherwise it would
                            // reference the new document. The description is a fixed prefix plus
                            // today's Persian date.
                            Moein.MoeinClass.Insert("بابت تحویل صندوق در تاریخ " + today, deliverAmount, 0, (int)DBTables.Cash, CashClass.SelectedCash, (int)DocTypes.CloseCashDocID, CurrentCashDocID);
                        }

                        // Switching the shared ID here makes every later parameterless call target
                        // the new document, and the event lets listeners refresh.
                        CurrentCashDocID = (Guid)newItemParam.Value;
                        OnCashAmountChanged();
                    }
                    else
                    {
                        // The procedure reported no error, but no usable new ID came back, so the
                        // call is treated as failed with a fixed message.
                        methodReturn.WorkProperly = false;
                        methodReturn.Message = "باز کردن سند جدید با خطا متوقف شد";
                    }
                }
                // The connection is closed only on paths that reach this line.
                if (dbConnection.State == ConnectionState.Open) dbConnection.Close();

                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Update", ex);
                // The exception text is handed to the caller as the failure message.
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }
        #endregion

        #region GetClosedDocs
        public static DataTable GetClosedDocs(DateTime from, DateTime to, Guid cashID)
        {
            try
            {
                // Without select permission on the cash-doc section, returns null before touching
                // the database, the same result as an error.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CashDoc, UserAllowsEnum.AllowSelect, _sectionName)) return null;
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Same joined shape as GetCashDoc, filtered to one cash box and to documents whose
                // CloseDate lies in the range.
                SqlDataAdapter dbAdapter = new SqlDataAdapter("SELECT dbo.tblCashDocs.*, dbo.tblCash.CashName, dbo.tblUsers.UserName AS OpenUser, tblUsers_1.UserName AS CatcherCashUser, tblUsers_2.UserName AS GiverUser, tblUsers_3.UserName AS CatcherAmountUser FROM dbo.tblCashDocs LEFT OUTER JOIN dbo.tblCash ON dbo.tblCashDocs.CashID = dbo.tblCash.CashID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblCashDocs.OpenedUserID = dbo.tblUsers.UserID LEFT OUTER JOIN dbo.tblUsers AS tblUsers_1 ON dbo.tblCashDocs.CatcherCashUserID = tblUsers_1.UserID LEFT OUTER JOIN dbo.tblUsers AS tblUsers_2 ON dbo.tblCashDocs.GiverUserID = tblUsers_2.UserID LEFT OUTER JOIN dbo.tblUsers AS tblUsers_3 ON dbo.tblCashDocs.CatcherAmountUserID = tblUsers_3.UserID" + " WHERE dbo.tblCashDocs.CashID = @CashID AND dbo.tblCashDocs.CloseDate BETWEEN @FromDate AND @ToDate", dbConnection);
                dbAdapter.SelectCommand.Parameters.AddWithValue("@CashID", cashID);
                // The range is widened to whole days. For example, from = 5 Jan and to = 7 Jan
                // become "yyyy/MM/dd 00:00:00" of the 5th through "yyyy/MM/dd 23:59:59" of the
                // 7th, both passed as strings.
                dbAdapter.SelectCommand.Parameters.AddWithValue("@FromDate", from.ToString("yyyy/MM/dd 00:00:00"));
                dbAdapter.SelectCommand.Parameters.AddWithValue("@ToDate", to.ToString("yyyy/MM/dd 23:59:59"));
                DataTable dt = new DataTable();
                dbAdapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetClosedDocs", ex);
                return null;
            }
        }
        #endregion

        #region OnCashAmountChanged
        /// <summary>
        /// Central notification step called by every write method.
        /// </summary>
        public static void OnCashAmountChanged()
        {
            // The SMS check is skipped while SendSpecialSMSSettingsClass.Stop is set. Reading
            // CurrentCashAmount here costs one more database query per change.
            if (!Classes.SMS.SendSpecialSMSSettingsClass.Stop)
            {
                Classes.SMS.SpecialSMSSentClass.CheckCash(CurrentCashAmount);
            }

            // The null check avoids invoking an event that has no subscribers.
            if (CashAmountChanged != null)
            {
                CashAmountChanged.Invoke();
            }
        }
        #endregion

        #region GetLastDelveryDate
        /// <summary>
        /// Returns a ready-made label text, not a date: a fixed prefix plus the Persian date of the
        /// latest close, a dash placeholder when the cash box has never been closed, or an empty
        /// string on error.
        /// </summary>
        public static string GetLastDelveryDate(Guid cashID)
        {
            try
            {
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Takes the newest close date of this cash box, skipping open documents (NULL or
                // empty CloseDate).
                SqlDataAdapter dbAdapter = new SqlDataAdapter("SELECT TOP 1 [" + Fields.CloseDate.ToString() + "] FROM tblCashDocs WHERE [" + Fields.CloseDate.ToString() + "] IS NOT NULL AND [" + Fields.CloseDate.ToString() + "] <> '' AND [" +
                    Fields.CashID.ToString() + "] = @CashID ORDER BY [" + Fields.CloseDate.ToString() + "] DESC", dbConnection);
                dbAdapter.SelectCommand.Parameters.AddWithValue("@CashID", cashID);
                DataTable dt = new DataTable();
                dbAdapter.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    DateTime date;
                    // If parsing fails, date stays DateTime.MinValue and that value is converted
                    // and shown.
                    DateTime.TryParse(dt.Rows[0][0].ToString(), out date);
                    string shamsi = string.Empty;
                    ConvertDate.ConvertDominiDateToPersianDate(ref shamsi, date);
                    return "آخرین تاریخ تحویل: " + shamsi;
                }
                else
                {
                    return "آخرین تاریخ تحویل: ---";
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetOpenCashs", ex);
                return string.Empty;
            }
        }
        #endregion

        #region CashDocIsClosed
        public static bool CashDocIsClosed(Guid cashDocID)
        {
            try
            {
                // An empty ID is reported as not closed without querying the database.
                if (cashDocID == Guid.Empty) return false;
                SqlConnection dbConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dbAdapter = new SqlDataAdapter("SELECT [" + Fields.CloseDate.ToString() + "] FROM tblCashDocs WHERE [" + Fields.CashDocID.ToString() + "] = @CashDocID", dbConnection);
                dbAdapter.SelectCommand.Parameters.AddWithValue("@CashDocID", cashDocID);
                DataTable dt = new DataTable();
                dbAdapter.Fill(dt);
                // Only an existing row with an empty or NULL CloseDate counts as open. A missing
                // row and a query error (below) both count as closed.
                if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() == string.Empty)
                {
                    return false;
                }
                else { return true; }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "CashDocIsClosed", ex);
                return true;
            }
        }
        #endregion

        #region SetGrid
        /// <summary>
        /// این متد لیست اسناد صندوق را جهت نمایش بر روی گرید اجرا می کند
        /// </summary>
        public static void SetGrid(ExtendedGridEX.ExtendedGridEXView extendedGridEXView1, Label lblNotPermissionForUsers, DataTable dt)
        {
            // Without permission, the grid is hidden and the label is shown instead. The extra
            // false argument is the only difference from the check in GetClosedDocs.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CashDoc, UserAllowsEnum.AllowSelect, _sectionName, false))
            {
                lblNotPermissionForUsers.Visible = true;
                extendedGridEXView1.Visible = false;
                return;
            }
            lblNotPermissionForUsers.Visible = false;
            extendedGridEXView1.Visible = true;

            // Display settings and data are applied on every call, but the column layout below is
            // built only once.
            extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
            extendedGridEXView1.SetDataSource(dt, true);

            // LayoutIsSet guards against rebuilding the layout after a saved or earlier layout
            // exists. A null RootTable means no columns were generated.
            if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
            {
                // Each column is hidden first, and only the known columns below are made visible
                // again.
                foreach (Janus.Windows.GridEX.GridEXColumn column in extendedGridEXView1.MainGridEX.RootTable.Columns)
                {
                    // Integer columns are right-aligned and given a thousands-grouping format, so
                    // 1234567 appears as 1,234,567.
                    if (column.Type == typeof(long) || column.Type == typeof(int))
                    {
                        column.FormatMode = Janus.Windows.GridEX.FormatMode.Custom;
                        column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        column.FormatString = "{0:#,#}";
                    }
                    column.Visible = false;
                }

                // Each column that exists takes the next position. If CloseDate is missing, Amount
                // moves up to position 1 instead of leaving a gap.
                int position = 0;
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OpenDate.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OpenDate.ToString()].Caption = "تاریخ باز شدن";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OpenDate.ToString()].Position = position; position++;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OpenDate.ToString()].Visible = true;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.CloseDate.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.CloseDate.ToString()].Caption = "تاریخ بسته شدن";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.CloseDate.ToString()].Position = position; position++;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.CloseDate.ToString()].Visible = true;
                }
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Caption = "مبلغ";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Position = position; position++;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Visible = true;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns["OpenUser"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["OpenUser"].Caption = "کاربر باز کننده صندوق";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["OpenUser"].Position = position; position++;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["OpenUser"].Visible = true;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns["GiverUser"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GiverUser"].Caption = "کاربر تحویل دهنده";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GiverUser"].Position = position; position++;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["GiverUser"].Visible = true;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns["CatcherCashUser"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["CatcherCashUser"].Caption = "کاربر تحویل گیرنده صندوق";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["CatcherCashUser"].Position = position; position++;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["CatcherCashUser"].Visible = true;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns["CatcherAmountUser"] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns["CatcherAmountUser"].Caption = "کاربر تحویل گیرنده وجه";
                    extendedGridEXView1.MainGridEX.RootTable.Columns["CatcherAmountUser"].Position = position; position++;
                    extendedGridEXView1.MainGridEX.RootTable.Columns["CatcherAmountUser"].Visible = true;
                }

                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DeliverAmount.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DeliverAmount.ToString()].Caption = "مبلغ تحویل داده شده";
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DeliverAmount.ToString()].Position = position; position++;
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.DeliverAmount.ToString()].Visible = true;
                }

                // Columns are sized to their data once, after visibility and order are fixed.
                extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
                extendedGridEXView1.MainGridEX.AutoSizeColumns();

                // The fixed width of 100 is set after auto-sizing so that it overrides the
                // computed width. The open date also becomes the default sort key.
                if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OpenDate.ToString()] != null)
                {
                    extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OpenDate.ToString()]);
                    extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.OpenDate.ToString()].Width = 100;
                }

            }
        }
        #endregion
        #endregion
    }
}
