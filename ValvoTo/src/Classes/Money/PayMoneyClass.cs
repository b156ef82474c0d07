/*
 * Records cash payments to one of three kinds of counterparty (CS, courier or personnel) through
 * stored procedures, reads them back through one shared join query, and lays them out in a Janus
 * grid. Insert, Update and Delete share one shape: a permission check, a stored procedure call,
 * then reading the procedure's return value, where -1 means failure and the Error output holds the
 * message. After a successful Insert with insertMoein set, the class posts two ledger rows through
 * InsertMoein and may raise the CS credit. Read methods return null when select permission is
 * denied or an exception is caught, and SetGrid chooses its rows from a passed table,
 * GetAllPayMoney or PayMoneyDocs. The static _start and _end fields remember the last range given
 * to PayMoneyDocs and are shared by every caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.CS;

namespace ValvoTo.Classes.Money
{
    /// <summary>
    /// Static data-access and grid helper for the tblPayMoney table; it has no instance state, and
    /// all shared state is in the static fields below.
    /// </summary>
    public class PayMoneyClass
    {
        /// <summary>
        /// Class label passed to LogExceptions.LogThis, so logged exceptions can be traced to this
        /// class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.PayMoney.ToString();
        /// <summary>
        /// Section name passed to CheckUserPermission.CheckPermission by every permission check
        /// here except the one in PayMoneyDocs, which passes its own text.
        /// </summary>
        private const string _sectionName = "پرداخت نقدی";
        /// <summary>
        /// Start of the last range requested from PayMoneyDocs; the next call compares its start
        /// with this value to decide whether to query again.
        /// </summary>
        private static long _start = 0;
        /// <summary>
        /// End of the last range requested from PayMoneyDocs; the next call compares its end with
        /// this value in the same way as the start.
        /// </summary>
        private static long _end = 0;
        /// <summary>
        /// Table returned by PayMoneyDocs when the range is unchanged and force is false; a null
        /// value makes PayMoneyDocs query again.
        /// </summary>
        private static DataTable _dtGetMoneyDocs;

        #region Fields Enum

        /// <summary>
        /// Member names double as stored procedure parameter names and as DataTable column keys
        /// through ToString(), which yields the member name, so renaming a member changes the SQL
        /// parameter and the grid column it refers to.
        /// </summary>
        public enum Fields
        {
            PayMoneyID = 1,
            MoneyNumber = 2,
            CSID = 4,
            Amount = 5,
            SourceCash = 6,
            Date = 8,
            Description = 9,
            AccountYearID = 10,
            UserID = 11,
            CashDocID = 12,
            CourierID = 13,
            PersonnelID = 14
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds one payment through InsertPayMoney. On success it sets InsertedRowID and passes the
        /// new money number back through strDocNumber. When insertMoein is set and that number is
        /// above zero, it also posts ledger rows and may adjust the CS credit. A denied permission
        /// returns WorkProperly false with no message, and a caught exception returns its message.
        /// </summary>
        public static MethodReturn Insert(Guid csID ,
            Guid courierID,
            Guid PersonnelID,
            long amount,
            Guid sourceCash,
            DateTime date,
            string description,
            bool insertMoein,
            long buyPrice, ref string strDocNumber)
        {

            MethodReturn methodReturn = new MethodReturn();

            try
            {
                // The permission check runs before any connection is created, so a denied user
                // never reaches the database.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayMoney, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                // Each call builds its own connection and command, so nothing is shared between
                // calls apart from the static fields.
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand();
                command.Connection = connection;
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "[dbo].[InsertPayMoney]";

                command.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                command.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierID));
                command.Parameters.Add(new SqlParameter(Fields.PersonnelID.ToString(), PersonnelID));
                command.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                command.Parameters.Add(new SqlParameter(Fields.SourceCash.ToString(), sourceCash));
                command.Parameters.Add(new SqlParameter(Fields.Date.ToString(), date));
                command.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // Account year, user and cash document come from global state rather than from
                // parameters, so they must already be set before Insert is called.
                command.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));
                command.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));
                command.Parameters.Add(new SqlParameter(Fields.CashDocID.ToString(), Cash.CashDocClass.CurrentCashDocID));

                // PayMoneyID and MoneyNumber are output parameters that the procedure fills with
                // the new row's key and its sequential number.
                SqlParameter newID = command.Parameters.Add(Fields.PayMoneyID.ToString(), SqlDbType.UniqueIdentifier);
                newID.Direction = ParameterDirection.Output;
                SqlParameter moneyNumber = command.Parameters.Add(Fields.MoneyNumber.ToString(), SqlDbType.BigInt);
                moneyNumber.Direction = ParameterDirection.Output;
                SqlParameter error = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                error.Direction = ParameterDirection.Output;
                // Return value of the procedure; -1 is the failure signal tested below.
                SqlParameter spReturn = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturn.Direction = ParameterDirection.ReturnValue;

                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                command.ExecuteNonQuery();

                // If the return value does not parse, TryParse leaves val at 0, and that falls
                // through to the success branch.
                if (spReturn.Value != null)
                {
                    int val;
                    int.TryParse(spReturn.Value.ToString(), out val);

                    // Failure path: the procedure's Error output, if present, becomes the message
                    // shown to the caller.
                    if (val == -1)
                    {
                        if (error.Value != null)
                        {
                            methodReturn.Message = error.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // Success also requires a Guid in the output ID. A DBNull value is not
                        // null, but it is not a Guid either, so it lands in the failure branch.
                        if (newID.Value != null
                            && newID.Value is Guid)
                        {
                            methodReturn.InsertedRowID = (Guid)newID.Value;
                            methodReturn.WorkProperly = true;
                            // strDocNumber is set from the output value before that value is
                            // parsed, so the caller gets its text form.
                            strDocNumber = moneyNumber.Value.ToString();
                            long strMoneyNumber = 0;
                            if (moneyNumber.Value != null)
                            {
                                // If parsing fails, strMoneyNumber stays 0, which skips the ledger
                                // posting below.
                                long.TryParse(moneyNumber.Value.ToString(), out strMoneyNumber);
                            }

                            if (insertMoein && strMoneyNumber > 0)
                            {
                                // Each later check overwrites the earlier one, so if several IDs
                                // are non-empty Personnel wins over Courier, and Courier wins over
                                // CS. If all three are empty, dbTable stays None and tableID stays
                                // Guid.Empty.
                                Guid tableID = new Guid();
                                DBTables dbTable = DBTables.None;
                                if (csID != Guid.Empty)
                                {
                                    dbTable = DBTables.CS;
                                    tableID = csID;
                                }
                                if (courierID != Guid.Empty)
                                {
                                    dbTable = DBTables.Courier;
                                    tableID = courierID;
                                }
                                if (PersonnelID != Guid.Empty)
                                {
                                    dbTable = DBTables.Personnel;
                                    tableID = PersonnelID;
                                }

                                // Posts the counterparty and cash ledger rows, both tied to the
                                // new payment ID and described with its money number.
                                InsertMoein(dbTable, tableID, methodReturn.InsertedRowID, strMoneyNumber, amount, sourceCash);

                                // Only CS payments change the CS credit, and only the part of the
                                // payment that exceeds buyPrice counts.
                                if (dbTable == DBTables.CS)
                                {
                                    // Example: with amount 1000, buyPrice 0 adds 1000 and buyPrice
                                    // 600 adds 400, while buyPrice 1200 makes the difference
                                    // negative and no update is made.
                                    if (buyPrice == 0)
                                    {
                                        CSClass.UpdateOurCreditAfterPayoney(csID, amount);
                                    }
                                    else if (amount - buyPrice > 0)
                                    {
                                        CSClass.UpdateOurCreditAfterPayoney(csID, amount - buyPrice);
                                    }
                                }
                            }
                        }
                        else
                        {
                            methodReturn.WorkProperly = false;
                        }
                    }
                }

                // The connection is closed before the result is returned on the normal path.
                if (connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                }

                return methodReturn;
            }
            catch (Exception ex)
            {
                // Logs the exception under this class and the method name, then reports the
                // exception message as a failed result.
                LogExceptions.LogThis(_className, "Insert", ex, true);

                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Rewrites an existing payment through UpdatePayMoney, with the same parameters as Insert
        /// except that it sends no CashDocID and has no ID or number outputs. It posts no ledger
        /// rows and makes no credit adjustment.
        /// </summary>
        public static MethodReturn Update(Guid payMoneyID,Guid csID,Guid courierID,
            Guid PersonnelID,
            long amount,
            Guid sourceCash,
            DateTime date,
            string description)
        {

            MethodReturn methodReturn = new MethodReturn();

            try
            {
                // Update is gated by AllowUpdate; a denied user gets WorkProperly false with no
                // message.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayMoney, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand();
                command.Connection = connection;
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "[dbo].[UpdatePayMoney]";

                command.Parameters.Add(new SqlParameter(Fields.PayMoneyID.ToString(), payMoneyID));
                command.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                command.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierID));
                command.Parameters.Add(new SqlParameter(Fields.PersonnelID.ToString(), PersonnelID));
                command.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                command.Parameters.Add(new SqlParameter(Fields.SourceCash.ToString(), sourceCash));
                command.Parameters.Add(new SqlParameter(Fields.Date.ToString(), date));
                command.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // The account year and user are taken from global state at the moment of the
                // update, not from the stored row.
                command.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));
                command.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));

                SqlParameter error = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                error.Direction = ParameterDirection.Output;
                SqlParameter spReturn = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturn.Direction = ParameterDirection.ReturnValue;

                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                command.ExecuteNonQuery();

                // Return value handling matches Insert: -1 means failure with the Error output as
                // the message, and any other value, including an unparsable one read as 0, means
                // success.
                if (spReturn.Value != null)
                {
                    int val;
                    int.TryParse(spReturn.Value.ToString(), out val);

                    if (val == -1)
                    {
                        if (error.Value != null)
                        {
                            methodReturn.Message = error.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                       // The existing ID is echoed back in InsertedRowID, so callers can read the
                       // affected row the same way after an insert or an update.
                       methodReturn.InsertedRowID = payMoneyID;
                       methodReturn.WorkProperly = true;
                    }
                }

                if (connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                }

                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Update", ex, true);

                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Removes one payment through DeletePayMoney. When checkPermission is false, the
        /// AllowDelete check is skipped and the procedure runs for any user.
        /// </summary>
        public static MethodReturn Delete(Guid payMoneyID, bool checkPermission)
        {
            MethodReturn methodReturn = new MethodReturn();

            try
            {
                if (checkPermission && !CheckUserPermission.CheckPermission(ClassesNameEnum.PayMoney, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                // The literal parameter name "PayMoneyID" is the same text that
                // Fields.PayMoneyID.ToString() gives in Insert and Update.
                SqlCommand command = new SqlCommand()
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[DeletePayMoney]",
                    Parameters = { new SqlParameter("PayMoneyID", payMoneyID) }
                };

                SqlParameter spReturn = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturn.Direction = ParameterDirection.ReturnValue;
                SqlParameter error = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                error.Direction = ParameterDirection.Output;

                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                command.ExecuteNonQuery();

                // A return value of -1 marks failure and copies the Error output into the message;
                // any other value counts as success.
                if (spReturn.Value != null)
                {
                    int val;
                    int.TryParse(spReturn.Value.ToString(), out val);

                    if (val == -1)
                    {
                        if (error.Value != null)
                        {
                            methodReturn.Message = error.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        methodReturn.WorkProperly = true;
                    }
                }
                if (connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                }

                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Delete", ex, true);

                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Posts two mirrored ledger rows for one payment. The counterparty row carries the amount
        /// in the third argument, and the cash row for the source cash box carries it in the
        /// second, so the two entries balance. Both rows use DocTypes.PayMoneyDocID and the payment
        /// ID, which links them back to this payment.
        /// </summary>
        private static void InsertMoein(DBTables dbTable, Guid tableID, Guid moneyDocID, long moneyDocNumber, long amount, Guid cashID)
        {
            // The ledger description embeds the payment's money number, so each ledger row names
            // the payment it came from.
            string desc = "بابت (پرداخت نقدی) به شماره ثبت " + moneyDocNumber.ToString();

            Moein.MoeinClass.Insert(desc, 0, amount, (int)dbTable, tableID, (int)DocTypes.PayMoneyDocID, moneyDocID, 0, Guid.Empty, Guid.Empty, false);
            Moein.MoeinClass.Insert(desc, amount , 0, (int)DBTables.Cash, cashID, (int)DocTypes.PayMoneyDocID, moneyDocID, 0, Guid.Empty, Guid.Empty, false);
        }

        /// <summary>
        /// Reads every payment with its cash name, user name and a combined FullName, or returns
        /// null when select permission is denied or a query fails.
        /// </summary>
        public static DataTable GetAllPayMoney()
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayMoney, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                // FullName joins the CS, personnel and courier name parts, and ISNULL turns the
                // parts that did not match into empty text. Example: a CS row with Name "A" and
                // LName "B" gives "A B" followed by two spaces, the separators of the two
                // unmatched parties. Fill opens and closes the connection itself.
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT   dbo.tblPayMoney.*, dbo.tblCash.CashName, dbo.tblUsers.UserName, ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName , '')+ ISNULL(dbo.tblPersonnel.FName, '') + ' ' +  ISNULL(dbo.tblPersonnel.LName, '')+ ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') AS FullName FROM     dbo.tblPayMoney LEFT OUTER JOIN dbo.tblPersonnel ON dbo.tblPayMoney.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN dbo.tblCourier ON dbo.tblPayMoney.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN dbo.tblCS ON dbo.tblPayMoney.CSID = dbo.tblCS.CSID LEFT OUTER JOIN dbo.tblCash ON dbo.tblPayMoney.SourceCash = dbo.tblCash.CashID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblPayMoney.UserID = dbo.tblUsers.UserID" , connection);
                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllPayMoney", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Same query as the parameterless overload, with the where text appended after a space.
        /// The caller supplies the whole clause, including its keyword, such as "WHERE Amount &gt;
        /// 0".
        /// </summary>
        public static DataTable GetAllPayMoney(string where)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayMoney, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT   dbo.tblPayMoney.*, dbo.tblCash.CashName, dbo.tblUsers.UserName, ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName , '')+ ISNULL(dbo.tblPersonnel.FName, '') + ' ' +  ISNULL(dbo.tblPersonnel.LName, '')+ ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') AS FullName FROM     dbo.tblPayMoney LEFT OUTER JOIN dbo.tblPersonnel ON dbo.tblPayMoney.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN dbo.tblCourier ON dbo.tblPayMoney.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN dbo.tblCS ON dbo.tblPayMoney.CSID = dbo.tblCS.CSID LEFT OUTER JOIN dbo.tblCash ON dbo.tblPayMoney.SourceCash = dbo.tblCash.CashID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblPayMoney.UserID = dbo.tblUsers.UserID " + where, connection);
                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllPayMoney", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Reads payments for a start and end range through the PayMoneyDocsRange procedure. It
        /// checks select permission under its own section text rather than _sectionName.
        /// </summary>
        public static DataTable PayMoneyDocs(long start, long end, bool force)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayMoney, UserAllowsEnum.AllowSelect, "اسناد پرداخت نقدی"))
                {
                    return null;
                }

                // The query runs when _dtGetMoneyDocs is null, when the range differs from the
                // last one, or when force is set; otherwise the stored table is returned. The
                // non-short-circuit | evaluates every operand, but none of them has side effects.
                if (((_dtGetMoneyDocs == null) || _start != start || _end != end) | force)
                {
                    // The requested range is recorded before the query runs, so the next call
                    // compares against this range.
                    _start = start;
                    _end = end;
                    // Both numbers are passed to the procedure as quoted literals, built from
                    // long.ToString().
                    string Commandstr = "EXEC PayMoneyDocsRange @Start = '" + start.ToString() + "', @End = '" + end.ToString() + "'";

                    SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(Commandstr, connection);
                    DataTable dataTable = new DataTable();
                    dataAdapter.Fill(dataTable);

                    return dataTable;
                }
                else
                {
                    return _dtGetMoneyDocs;
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "PayMoneyDocs", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Reads one payment by its ID with the same joined columns as GetAllPayMoney. It returns
        /// an empty table if no row matches and null when permission is denied or the query fails.
        /// </summary>
        public static DataTable GetPayMoney(Guid payMoneyID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayMoney, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                // The Guid is written into the literal in its standard hyphenated string form.
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT   dbo.tblPayMoney.*, dbo.tblCash.CashName, dbo.tblUsers.UserName, ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName , '')+ ISNULL(dbo.tblPersonnel.FName, '') + ' ' +  ISNULL(dbo.tblPersonnel.LName, '')+ ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') AS FullName FROM     dbo.tblPayMoney LEFT OUTER JOIN dbo.tblPersonnel ON dbo.tblPayMoney.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN dbo.tblCourier ON dbo.tblPayMoney.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN dbo.tblCS ON dbo.tblPayMoney.CSID = dbo.tblCS.CSID LEFT OUTER JOIN dbo.tblCash ON dbo.tblPayMoney.SourceCash = dbo.tblCash.CashID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblPayMoney.UserID = dbo.tblUsers.UserID WHERE tblPayMoney.PayMoneyID = '" + payMoneyID + "'", connection);
                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetPayMoney", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the same result as GetAllPayMoney(string): the shared join query with the
        /// caller's clause appended.
        /// </summary>
        public static DataTable GetPayMoney(string where)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PayMoney, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT   dbo.tblPayMoney.*, dbo.tblCash.CashName, dbo.tblUsers.UserName, ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName , '')+ ISNULL(dbo.tblPersonnel.FName, '') + ' ' +  ISNULL(dbo.tblPersonnel.LName, '')+ ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') AS FullName FROM     dbo.tblPayMoney LEFT OUTER JOIN dbo.tblPersonnel ON dbo.tblPayMoney.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN dbo.tblCourier ON dbo.tblPayMoney.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN dbo.tblCS ON dbo.tblPayMoney.CSID = dbo.tblCS.CSID LEFT OUTER JOIN dbo.tblCash ON dbo.tblPayMoney.SourceCash = dbo.tblCash.CashID LEFT OUTER JOIN dbo.tblUsers ON dbo.tblPayMoney.UserID = dbo.tblUsers.UserID " + where, connection);
                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetPayMoney", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Lists the distinct values of one tblPayMoney column. It makes no permission check, and
        /// the enum name is used directly as a bracketed column name, so it must match a real
        /// column.
        /// </summary>
        public static DataTable GetDistinct(Fields field)
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT DISTINCT [" + field.ToString() + "] FROM tblPayMoney", connection);
                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetDistinct", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Counts every row in tblPayMoney without a permission check, and returns 0 when no row
        /// comes back, when the count does not parse, or when an exception is caught.
        /// </summary>
        public static long PayAllMoneyCount()
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter("SELECT COUNT(*) FROM tblPayMoney", connection);
                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    long cnt;
                    long.TryParse(dataTable.Rows[0][0].ToString(), out cnt);
                    return cnt;
                }

                return 0;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "PayAllMoneyCount", ex, true);
                return 0;
            }
        }

        #endregion

        #region Grid

        /// <summary>
        /// Fills the grid when the user may select payments; otherwise it hides the grid and shows
        /// the no-permission label. A passed table (useSentDT) takes priority over selectAll, and
        /// selectAll takes priority over the ranged PayMoneyDocs query.
        /// </summary>
        public static void SetGrid(ExtendedGridEX.ExtendedGridEXView extendedGridEXView1, System.Windows.Forms.Label lblNotPermissionForUsers, long start, long end, bool selectAll, bool forceRefresh, bool useSentDT, DataTable sentDT)
        {
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.PayMoney).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                extendedGridEXView1.Visible = true;

                // Display and printer settings are reapplied on every call, even when the column
                // layout below is skipped.
                extendedGridEXView1.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEXView1.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

                DataTable dt;
                if (useSentDT)
                {
                    dt = sentDT;
                }
                else
                {
                    if (selectAll)
                    {
                        dt = GetAllPayMoney();
                    }
                    else
                    {
                        // forceRefresh is passed through as PayMoneyDocs' force flag, so a refresh
                        // runs the query again even for the same range.
                        dt = PayMoneyDocs(start, end, forceRefresh);
                    }
                }
                // dt can be null here when the chosen read method was denied or failed.
                extendedGridEXView1.SetDataSource(dt, true);

                // Column layout is applied only when the view reports no layout set and a root
                // table exists, so a user's existing layout is not overwritten.
                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    // Every column is hidden first, and the known columns below are then shown one
                    // by one. Integer columns are right-aligned.
                    foreach (Janus.Windows.GridEX.GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        if (col.Type == typeof(long) || col.Type == typeof(int))
                        {
                            col.FormatMode = Janus.Windows.GridEX.FormatMode.Always;
                            col.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                            // MoneyNumber keeps its plain digits, so 1234 stays 1234, while other
                            // integer columns get thousands separators.
                            if (col.Key != Fields.MoneyNumber.ToString())
                            {
                                // With "#,#", 1500000 shows as 1,500,000 and a value of 0 shows as
                                // empty text.
                                col.FormatString = "{0:#,#}";
                            }
                        }
                        col.Visible = false;
                    }

                    // i counts only the columns actually found, so positions stay consecutive when
                    // some columns are missing from the table.
                    int i = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.MoneyNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.MoneyNumber.ToString()].Caption = "شماره ثبت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.MoneyNumber.ToString()].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.MoneyNumber.ToString()].Visible = true;
                        i++;
                    }
                    // CashName comes from the tblCash join and is looked up by the CashClass field
                    // name.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()].Caption = "صندوق";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()].Visible = true;
                        i++;
                    }
                    // Matches the FullName alias built in the join query, looked up by CSClass's
                    // field name.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.CS.CSClass.Fields.FullName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.CS.CSClass.Fields.FullName.ToString()].Caption = "طرف حساب";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.CS.CSClass.Fields.FullName.ToString()].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Classes.CS.CSClass.Fields.FullName.ToString()].Visible = true;
                        i++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Caption = "مبلغ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Visible = true;
                        i++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Caption = "تاریخ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Visible = true;
                        i++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Caption = "توضیحات";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible = true;
                        i++;
                    }
                    // UserName comes from the tblUsers join and is placed last among the visible
                    // columns.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Caption = "کاربر";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Position = i;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].Visible = true;
                        i++;
                    }

                    // Widths are sized to both data and header once, after the visible columns are
                    // chosen.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataAndHeader;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();

                    // Sorts by MoneyNumber and then fixes that column at width 90, which replaces
                    // its auto-sized width.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.MoneyNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.MoneyNumber.ToString()]);
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.MoneyNumber.ToString()].Width = 90;
                    }
                }
            }
            else
            {
                // Without select permission no data is loaded; only the label is shown.
                extendedGridEXView1.Visible = false;
                lblNotPermissionForUsers.Visible = true;
            }
        }

        #endregion
    }
}
