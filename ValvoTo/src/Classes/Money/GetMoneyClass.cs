/*
 * Records cash receipts against a customer, courier or personnel row in tblGetMoney through stored
 * procedures, and reads them back for display. Insert, Update and Delete check the current user's
 * rights for the section, then open their own SqlConnection and send parameters named after the
 * Fields enum. After the call they read an int return value, where -1 means failure and the text
 * comes back in the Error output parameter. Insert also passes the new receipt to
 * MoeinClass.Insert and may adjust customer credit. The read methods share one left-joined SELECT,
 * and SetGrid binds one of its results to a Janus grid and arranges the visible columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Money
{
    public class GetMoneyClass
    {
        /// <summary>
        /// Section text passed to every CheckPermission call here except the one in GetMoneyDocs,
        /// which passes its own literal.
        /// </summary>
        private const string _sectionName = "دریافت نقدی";

        /// <summary>
        /// The member names are what the code relies on: ToString() turns them into stored
        /// procedure parameter names, SELECT column names and grid column keys, so renaming a
        /// member changes the name sent to SQL Server.
        /// </summary>
        public enum Fields
        {
            GetMoneyID = 1, MoneyNumber = 2, CSID = 4, Amount = 5, DestinationCash = 7, Date = 8, Description = 9,
            AccountYearID = 10, UserID = 11, CashDocID = 12, CourierID = 13,PersonnelID = 14
        }

        /// <summary>
        /// Class name passed to LogExceptions.LogThis together with the method name, so logged
        /// errors can be traced to this class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.GetMoney.ToString();


        /// <summary>
        /// Inserts a receipt and, on success, puts the stored procedure's MoneyNumber output in
        /// strDocNumber and the new GetMoneyID in result.InsertedRowID. When insertMoein is true
        /// and the number is positive, it also passes the receipt to InsertMoein. For a customer it
        /// then updates credit by amount, or by amount minus salePrice when salePrice is non-zero.
        /// </summary>
        public static Global.MethodReturn Insert(Guid csID, Guid courierID,Guid personnelID, long amount, Guid destinationCash, DateTime date, string description, bool insertMoein, long salePrice,
            ref string strDocNumber)
        {
            Global.MethodReturn result = new Global.MethodReturn();
            try
            {
                // A refused permission returns WorkProperly = false with no Message and does not
                // touch the database.
                if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.GetMoney, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }
                SqlConnection cn = new SqlConnection(Global.DataBaseClass.ConnectionString);

                SqlCommand cmd = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertGetMoney]"
                };
                cmd.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                cmd.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierID));
                cmd.Parameters.Add(new SqlParameter(Fields.PersonnelID.ToString(), personnelID));
                cmd.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                cmd.Parameters.Add(new SqlParameter(Fields.DestinationCash.ToString(), destinationCash));
                cmd.Parameters.Add(new SqlParameter(Fields.Date.ToString(), date));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                // AccountYearID, UserID and CashDocID come from static application state, not from
                // the arguments, so the selected account year, the logged-in user and the current
                // cash document must be set before calling.
                cmd.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));
                cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), Global.ValvoToUtilityClass.CurrentUserID));
                cmd.Parameters.Add(new SqlParameter(Fields.CashDocID.ToString(), Cash.CashDocClass.CurrentCashDocID));


                // Receives the new row's GetMoneyID; the procedure fills it on success.
                SqlParameter outUsersID = cmd.Parameters.Add(Fields.GetMoneyID.ToString(), SqlDbType.UniqueIdentifier);
                outUsersID.Direction = ParameterDirection.Output;
                // Receives the registration number assigned by the procedure; it is copied into
                // strDocNumber and parsed again for the InsertMoein description.
                SqlParameter outMoneyNumber = cmd.Parameters.Add(Fields.MoneyNumber.ToString(), SqlDbType.BigInt);
                outMoneyNumber.Direction = ParameterDirection.Output;
                SqlParameter outError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                outError.Direction = ParameterDirection.Output;
                // Direction ReturnValue makes ADO.NET fill this parameter from the procedure's
                // RETURN statement; only -1 is treated as failure below.
                SqlParameter returnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                cmd.ExecuteNonQuery();
                if (returnValue.Value != null)
                {
                    int returnValueInt;
                    // A value that does not parse leaves returnValueInt at 0, which takes the
                    // success branch.
                    int.TryParse(returnValue.Value.ToString(), out returnValueInt);
                    if (returnValueInt == -1)
                    {
                        if (outError.Value != null)
                            result.Message = outError.Value.ToString();

                        result.WorkProperly = false;
                    }
                    else
                    {
                        // Success also needs a Guid in the output parameter: a DBNull value fails
                        // the `is Guid` test and the result is marked failed even though the
                        // procedure returned something other than -1.
                        if (outUsersID.Value != null && outUsersID.Value is Guid)
                        {
                            // If MoneyNumber came back as DBNull, ToString() yields an empty
                            // string here, docNumber below stays 0, and the InsertMoein step is
                            // skipped.
                            strDocNumber = outMoneyNumber.Value.ToString();
                            result.InsertedRowID = (Guid)outUsersID.Value;
                            result.WorkProperly = true;

                            if (insertMoein)
                            {
                                long docNumber = 0;
                                if (outMoneyNumber.Value != null)
                                    long.TryParse(outMoneyNumber.Value.ToString(), out docNumber);
                                if (docNumber > 0)
                                {
                                    Guid tableID = new Guid();
                                    DBTables dbTable = DBTables.None;
                                    // The counterparty is picked in the order CS, Courier,
                                    // Personnel, and each later non-empty id overwrites the
                                    // earlier choice. Example: csID and courierID both set with
                                    // personnelID empty gives DBTables.Courier and courierID. If
                                    // all three are empty, DBTables.None and an empty Guid are
                                    // passed on.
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
                                    if (personnelID != Guid.Empty)
                                    {
                                        dbTable = DBTables.Personnel;
                                        tableID = personnelID;
                                    }
                                    InsertMoein(dbTable, tableID, result.InsertedRowID, docNumber, amount);
                                    // Credit is only adjusted when the chosen party is a customer,
                                    // so a customer id combined with a courier or personnel id
                                    // skips this block.
                                    if (dbTable == DBTables.CS)
                                    {
                                        // salePrice of 0 credits the whole amount. Otherwise only
                                        // the excess is credited: amount 500 with salePrice 300
                                        // credits 200, while amount 300 with salePrice 500 credits
                                        // nothing.
                                        if (salePrice == 0)
                                            CS.CSClass.UpdateCustomerCreditAfterGetMoney(csID, amount);
                                        else
                                        {
                                            if (amount - salePrice > 0)
                                                CS.CSClass.UpdateCustomerCreditAfterGetMoney(csID, amount - salePrice);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            result.WorkProperly = false;
                        }
                    }
                }
                // On the normal path the connection is closed before returning; the catch block
                // below does not close it.
                if (cn.State != ConnectionState.Closed)
                    cn.Close();

                return result;
            }
            catch (Exception ex)
            {
                // Any exception, including SQL errors raised during ExecuteNonQuery, is logged and
                // turned into WorkProperly = false with the exception text as Message.
                Global.LogExceptions.LogThis(_className, "Insert", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Rewrites an existing receipt's fields through UpdateGetMoney. It does not send
        /// CashDocID, and it does not call InsertMoein or change customer credit. On success
        /// result.InsertedRowID echoes the getMoneyID that was passed in.
        /// </summary>
        public static Global.MethodReturn Update(Guid getMoneyID, Guid csID, Guid courierID, Guid personnelID,long amount, Guid destinationCash, DateTime date, string description)
        {
            Global.MethodReturn result = new Global.MethodReturn();
            try
            {
                if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.GetMoney, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }
                SqlConnection cn = new SqlConnection(Global.DataBaseClass.ConnectionString);

                SqlCommand cmd = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateGetMoney]"
                };
                cmd.Parameters.Add(new SqlParameter(Fields.GetMoneyID.ToString(), getMoneyID));
                cmd.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                cmd.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierID));
                cmd.Parameters.Add(new SqlParameter(Fields.PersonnelID.ToString(), personnelID));
                cmd.Parameters.Add(new SqlParameter(Fields.Amount.ToString(), amount));
                cmd.Parameters.Add(new SqlParameter(Fields.DestinationCash.ToString(), destinationCash));
                cmd.Parameters.Add(new SqlParameter(Fields.Date.ToString(), date));
                cmd.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                cmd.Parameters.Add(new SqlParameter(Fields.AccountYearID.ToString(), OtherTables.AccountYearClass.SelectedAccountYear));
                // Stamps the row with the current user and selected account year at update time,
                // so the stored values reflect the editor rather than the original creator.
                cmd.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), Global.ValvoToUtilityClass.CurrentUserID));


                SqlParameter outError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                outError.Direction = ParameterDirection.Output;
                SqlParameter returnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                cmd.ExecuteNonQuery();
                if (returnValue.Value != null)
                {
                    int retVal;
                    // As in Insert, an unparseable return value becomes 0 and counts as success;
                    // only -1 reports failure.
                    int.TryParse(returnValue.Value.ToString(), out retVal);
                    if (retVal == -1)
                    {
                        if (outError.Value != null)
                            result.Message = outError.Value.ToString();

                        result.WorkProperly = false;
                    }
                    else
                    {
                        result.InsertedRowID = getMoneyID;
                        result.WorkProperly = true;

                    }
                }
                if (cn.State != ConnectionState.Closed)
                    cn.Close();

                return result;
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "Update", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Deletes one receipt through DeleteGetMoney. Passing checkPermission = false skips the
        /// user-rights check so other code can delete as part of a larger operation.
        /// </summary>
        public static Global.MethodReturn Delete(Guid getMoneyID, bool checkPermission)
        {
            Global.MethodReturn result = new Global.MethodReturn();
            try
            {
                if (checkPermission)
                {
                    if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.GetMoney, UserAllowsEnum.AllowDelete, _sectionName))
                    {
                        result.WorkProperly = false;
                        return result;
                    }
                }
                SqlConnection cn = new SqlConnection(Global.DataBaseClass.ConnectionString);

                SqlCommand cmd = new SqlCommand("[dbo].[DeleteGetMoney]");
                cmd.Connection = cn;
                cmd.CommandType = CommandType.StoredProcedure;
                // The parameter name is a literal here but matches Fields.GetMoneyID.ToString().
                cmd.Parameters.Add(new SqlParameter("GetMoneyID", getMoneyID));
                SqlParameter returnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;

                SqlParameter outError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                outError.Direction = ParameterDirection.Output;

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                cmd.ExecuteNonQuery();
                // If the return parameter has no value, WorkProperly is left at whatever
                // MethodReturn's constructor set.
                if (returnValue.Value != null)
                {
                    int returnValueInt;
                    int.TryParse(returnValue.Value.ToString(), out returnValueInt);
                    if (returnValueInt == -1)
                    {
                        if (outError.Value != null)
                            result.Message = outError.Value.ToString();

                        result.WorkProperly = false;
                    }
                    else
                    {
                        result.WorkProperly = true;
                    }
                }
                if (cn.State != ConnectionState.Closed)
                    cn.Close();

                return result;

            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "Delete", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Reassigns the customer of a receipt through UpdateCSGetMoney. There is no permission
        /// check and no return-value or Error check, so WorkProperly is true whenever
        /// ExecuteNonQuery does not throw.
        /// </summary>
        public static Global.MethodReturn UpdateCS(Guid csID, Guid getMoneyDocID)
        {
            Global.MethodReturn result = new Global.MethodReturn();
            try
            {
                SqlConnection cn = new SqlConnection(Global.DataBaseClass.ConnectionString);

                SqlCommand cmd = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateCSGetMoney]"
                };
                cmd.Parameters.Add(new SqlParameter(Fields.GetMoneyID.ToString(), getMoneyDocID));
                cmd.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                cmd.ExecuteNonQuery();
                if (cn.State != ConnectionState.Closed)
                    cn.Close();

                result.WorkProperly = true;
                return result;
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "UpdateCS", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Builds a description from a literal prefix plus the registration number and passes
        /// amount in the first numeric slot and 0 in the second. The DBTables value goes in as an
        /// int with the party id, and the receipt is tagged with DocTypes.GetMoneyDocID and its id.
        /// Example: number 42 gives the prefix followed by "42".
        /// </summary>
        private static void InsertMoein(DBTables dbTable, Guid tableID, Guid moneyDocID, long moneyDocNumber, long amount)
        {
            Moein.MoeinClass.Insert("بابت (دریافت نقدی) به شماره ثبت " + moneyDocNumber.ToString(), amount, 0, (int)dbTable,
                tableID, (int)DocTypes.GetMoneyDocID, moneyDocID, 0, Guid.Empty, Guid.Empty, true);
        }

        /// <summary>
        /// Returns every receipt with the cash name, user name and a FullName column, or null when
        /// the user lacks select rights or the query fails.
        /// </summary>
        public static DataTable GetAllGetMoney()
        {
            try
            {
                if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.GetMoney, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                 SqlConnection cn = new SqlConnection(Global.DataBaseClass.ConnectionString);

                // FullName joins the CS, personnel and courier names, each as first + ' ' + last
                // with NULLs turned into ''. The ' ' literals are always added, so a customer "X"
                // "Y" with no personnel or courier match yields "X Y" followed by two trailing
                // spaces. The LEFT OUTER JOINs keep receipts whose party, cash or user row is
                // missing.
                string query = @"SELECT    dbo.tblGetMoney.*, dbo.tblCash.CashName, dbo.tblUsers.UserName, 
ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') + ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '')+ ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') AS FullName
FROM      dbo.tblGetMoney LEFT OUTER JOIN
                dbo.tblCourier ON dbo.tblGetMoney.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN
                dbo.tblPersonnel ON dbo.tblGetMoney.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN
                dbo.tblCS ON dbo.tblGetMoney.CSID = dbo.tblCS.CSID LEFT OUTER JOIN
                dbo.tblCash ON dbo.tblGetMoney.DestinationCash = dbo.tblCash.CashID LEFT OUTER JOIN
                dbo.tblUsers ON dbo.tblGetMoney.UserID = dbo.tblUsers.UserID";
                SqlDataAdapter da = new SqlDataAdapter(query, cn);

                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "GetAllGetMoney", ex, true);

                return null;
            }
        }
        /// <summary>
        /// Same SELECT as the parameterless overload with `where` appended after the last join and
        /// a space. The caller must supply the whole clause including its keyword, for example
        /// "WHERE Amount &gt; 0"; an empty string returns all rows.
        /// </summary>
        public static DataTable GetAllGetMoney(string where)
        {
            try
            {
                if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.GetMoney, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                 SqlConnection cn = new SqlConnection(Global.DataBaseClass.ConnectionString);

                SqlDataAdapter da = new SqlDataAdapter(@"SELECT    dbo.tblGetMoney.*, dbo.tblCash.CashName, dbo.tblUsers.UserName, 
ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') + ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '')+ ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') AS FullName
FROM      dbo.tblGetMoney LEFT OUTER JOIN
                dbo.tblCourier ON dbo.tblGetMoney.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN
                dbo.tblPersonnel ON dbo.tblGetMoney.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN
                dbo.tblCS ON dbo.tblGetMoney.CSID = dbo.tblCS.CSID LEFT OUTER JOIN
                dbo.tblCash ON dbo.tblGetMoney.DestinationCash = dbo.tblCash.CashID LEFT OUTER JOIN
                dbo.tblUsers ON dbo.tblGetMoney.UserID = dbo.tblUsers.UserID " + where, cn);

                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "GetAllGetMoney", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Fetches a single receipt by id using the shared SELECT. The result has no rows when the
        /// id does not exist, and null is returned on a permission refusal or error.
        /// </summary>
        public static DataTable GetGetMoney(Guid getMoneyID)
        {
            try
            {
                if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.GetMoney, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                 SqlConnection cn = new SqlConnection(Global.DataBaseClass.ConnectionString);

                SqlDataAdapter da = new SqlDataAdapter(@"SELECT    dbo.tblGetMoney.*, dbo.tblCash.CashName, dbo.tblUsers.UserName, 
ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') + ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '')+ ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') AS FullName
FROM      dbo.tblGetMoney LEFT OUTER JOIN
                dbo.tblCourier ON dbo.tblGetMoney.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN
                dbo.tblPersonnel ON dbo.tblGetMoney.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN
                dbo.tblCS ON dbo.tblGetMoney.CSID = dbo.tblCS.CSID LEFT OUTER JOIN
                dbo.tblCash ON dbo.tblGetMoney.DestinationCash = dbo.tblCash.CashID LEFT OUTER JOIN
                dbo.tblUsers ON dbo.tblGetMoney.UserID = dbo.tblUsers.UserID 
WHERE     tblGetMoney.GetMoneyID = '" + getMoneyID.ToString() + "'", cn);
                // Raises the command timeout far above the SqlCommand default of 30 seconds so a
                // slow lookup is not cut off.
                da.SelectCommand.CommandTimeout = 999999999;

                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "GetGetMoney", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Same SELECT and filtering behaviour as GetAllGetMoney(string): `where` is appended
        /// verbatim after the joins and must carry its own keyword.
        /// </summary>
        public static DataTable GetGetMoney(string where)
        {
            try
            {
                if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.GetMoney, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                 SqlConnection cn = new SqlConnection(Global.DataBaseClass.ConnectionString);

                SqlDataAdapter da = new SqlDataAdapter(@"SELECT    dbo.tblGetMoney.*, dbo.tblCash.CashName, dbo.tblUsers.UserName, 
ISNULL(dbo.tblCS.[Name], '') + ' ' + ISNULL(dbo.tblCS.LName, '') + ISNULL(dbo.tblPersonnel.FName, '') + ' ' + ISNULL(dbo.tblPersonnel.LName, '')+ ISNULL(dbo.tblCourier.FName, '') + ' ' + ISNULL(dbo.tblCourier.LName, '') AS FullName
FROM      dbo.tblGetMoney LEFT OUTER JOIN
                dbo.tblCourier ON dbo.tblGetMoney.CourierID = dbo.tblCourier.CourierID LEFT OUTER JOIN
                dbo.tblPersonnel ON dbo.tblGetMoney.PersonnelID = dbo.tblPersonnel.PersonnelID LEFT OUTER JOIN
                dbo.tblCS ON dbo.tblGetMoney.CSID = dbo.tblCS.CSID LEFT OUTER JOIN
                dbo.tblCash ON dbo.tblGetMoney.DestinationCash = dbo.tblCash.CashID LEFT OUTER JOIN
                dbo.tblUsers ON dbo.tblGetMoney.UserID = dbo.tblUsers.UserID " + where, cn);

                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "GetGetMoney", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the distinct values of one column of tblGetMoney. The enum member's name is used
        /// as the column name inside brackets, so it must match a real column. No permission check
        /// is made.
        /// </summary>
        public static DataTable GetDistinct(Fields field)
        {
            try
            {
                 SqlConnection cn = new SqlConnection(Global.DataBaseClass.ConnectionString);

                SqlDataAdapter da = new SqlDataAdapter("SELECT DISTINCT [" + field.ToString() + "] FROM tblGetMoney", cn);

                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "GetDistinct", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Looks up the cash document id stored on a receipt. It returns Guid.Empty when no row
        /// matches, and also when the cell is DBNull, because the Guid cast then throws and the
        /// catch returns Guid.Empty.
        /// </summary>
        public static Guid GetCashDocID(Guid getMoneyID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(Global.DataBaseClass.ConnectionString);

                SqlDataAdapter da = new SqlDataAdapter("SELECT [" + Fields.CashDocID.ToString() + "] FROM tblGetMoney WHERE [" + Fields.GetMoneyID.ToString() + "] = '" + getMoneyID.ToString() + "'", cn);
                DataTable dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                    return (Guid)dt.Rows[0][0];

                return Guid.Empty;
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "GetCashDocID", ex, true);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Counts all rows in tblGetMoney. It returns 0 on an empty table, an unparseable value or
        /// any exception, so a 0 does not separate "no rows" from "query failed".
        /// </summary>
        public static long GetAllMoneyCount()
        {
            try
            {
                 SqlConnection cn = new SqlConnection(Global.DataBaseClass.ConnectionString);

                SqlDataAdapter da = new SqlDataAdapter("SELECT COUNT(*) FROM tblGetMoney", cn);
                DataTable dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    long returned;
                    long.TryParse(dt.Rows[0][0].ToString(), out returned);
                    return returned;
                }

                return 0;
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "GetAllMoneyCount", ex, true);
                return 0;
            }
        }

        /// <summary>
        /// Moves a receipt to another cash box through UpdateCashGetMoney. Exceptions are only
        /// logged, so the caller gets no indication of failure.
        /// </summary>
        public static void ChangeCash(Guid getMoneyDocID, Guid destinationCashID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(Global.DataBaseClass.ConnectionString);

                SqlCommand cmd = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateCashGetMoney]"
                };
                cmd.Parameters.Add(new SqlParameter(Fields.GetMoneyID.ToString(), getMoneyDocID));
                // The literal parameter name equals Fields.DestinationCash.ToString().
                cmd.Parameters.Add(new SqlParameter("DestinationCash", destinationCashID));

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                cmd.ExecuteNonQuery();
                if (cn.State != ConnectionState.Closed)
                    cn.Close();


            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "ChangeCash", ex, true);
            }
        }

        /// <summary>
        /// _start and _end hold the range of the last query in GetMoneyDocs and are compared on the
        /// next call together with _dtGetMoneyDocs.
        /// </summary>
        private static long _start;
        private static long _end;
        private static DataTable _dtGetMoneyDocs;
        /// <summary>
        /// Returns receipts in the [start, end] range from the GetMoneyDocsRange procedure, or null
        /// on a permission refusal or error. A new query runs when the cached table is null, the
        /// range differs from the last one, or force is true; otherwise the cached _dtGetMoneyDocs
        /// is returned.
        /// </summary>
        public static DataTable GetMoneyDocs(long start, long end, bool force)
        {
            try
            {
                if (!Global.CheckUserPermission.CheckPermission(ClassesNameEnum.GetMoney, UserAllowsEnum.AllowSelect, "اسناد دریافت نقدی"))
                {
                    return null;
                }
                if (_dtGetMoneyDocs == null || _start != start || _end != end || force)
                {
                    // The range is recorded before the query runs, so a failed query still updates
                    // _start and _end.
                    _start = start;
                    _end = end;

                    // The numbers are inserted as quoted strings, so SQL Server converts them to
                    // the procedure's parameter types. Example: start 1 and end 100 produce EXEC
                    // GetMoneyDocsRange @Start = '1', @End = '100'.
                    string query = "EXEC GetMoneyDocsRange @Start = '" + start.ToString() + "', @End = '" + end.ToString() + "'";
                     SqlConnection cn = new SqlConnection(Global.DataBaseClass.ConnectionString);
                    SqlDataAdapter da = new SqlDataAdapter(query, cn);
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                return _dtGetMoneyDocs;
            }
            catch (Exception ex)
            {
                Global.LogExceptions.LogThis(_className, "GetMoneyDocs", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Fills the grid and lays out its columns, or hides it and shows the label when the user
        /// lacks select rights. The data source is chosen in this order: sentDT when useSentDT is
        /// true, otherwise all receipts when selectAll is true, otherwise the start..end range
        /// through GetMoneyDocs. forceRefresh only matters for the range case.
        /// </summary>
        public static void SetGrid(ExtendedGridEX.ExtendedGridEXView extendedGridEXView1, System.Windows.Forms.Label lblNotPermissionForUsers, long start, long end, bool selectAll, bool forceRefresh, bool useSentDT, DataTable sentDT)
        {
            // This uses the CheckPermission overload that returns a rights object and reads
            // AllowSelect from it, so no section name is passed here.
            if (Global.CheckUserPermission.CheckPermission(ClassesNameEnum.GetMoney).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                extendedGridEXView1.Visible = true;

                extendedGridEXView1.ShowTimeInDateTimeColumns = Global.GlobalSettingsClass.ShowDateAndTime;

                extendedGridEXView1.PrinterSetting.PrinterName = Global.GlobalSettingsClass.SelectedPrinter;

                DataTable dt;
                if (useSentDT)
                    dt = sentDT;
                else
                {
                    if (selectAll)
                        dt = GetAllGetMoney();
                    else
                    {

                        dt = GetMoneyDocs(start, end, forceRefresh);
                    }
                }
                // The second argument's meaning lies in SetDataSource; a null dt from a failed
                // query is passed on unchanged.
                extendedGridEXView1.SetDataSource(dt, true);

                // The column layout is applied only while the view reports no saved layout and the
                // root table exists, so a layout the user saved is not overwritten on refresh.
                if (!extendedGridEXView1.LayoutIsSet && extendedGridEXView1.MainGridEX.RootTable != null)
                {
                    foreach (Janus.Windows.GridEX.GridEXColumn col in extendedGridEXView1.MainGridEX.RootTable.Columns)
                    {
                        // Integer columns are right-aligned with thousands grouping, for example
                        // 1234567 shows as "1,234,567". The "#,#" format shows 0 as an empty cell.
                        // MoneyNumber is left unformatted so registration numbers show without
                        // separators.
                        if (col.Type == typeof(long) || col.Type == typeof(int))
                        {
                            col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIfAttached;
                            col.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                            if (col.Key != Fields.MoneyNumber.ToString())
                                col.FormatString = "{0:#,#}";
                        }
                        // Every column is hidden first; only the columns named below are made
                        // visible again.
                        col.Visible = false;
                    }

                    // position increases only for columns that exist, so visible columns stay
                    // contiguous. Example: if CashName is missing, Date takes position 3 instead
                    // of 4.
                    int position = 0;
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.MoneyNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.MoneyNumber.ToString()]
                            .Caption = "شماره ثبت";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.MoneyNumber.ToString()].Position =
                            position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.MoneyNumber.ToString()].Visible = true;
                        position++;
                    }
                    // FullName is the alias built in the shared SELECT; its key comes from
                    // CSClass.Fields, so that enum member must spell FullName exactly.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()] !=
                        null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()].
                            Caption = "طرف حساب";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()].
                            Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[CS.CSClass.Fields.FullName.ToString()].Visible
                            = true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Caption = "مبلغ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Position =
                            position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Amount.ToString()].Visible = true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()] !=
                        null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()].
                            Caption = "صندوق";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()].
                            Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Cash.CashClass.Fields.CashName.ToString()].
                            Visible = true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Caption = "تاریخ";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Date.ToString()].Visible = true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()]
                            .Caption = "توضیحات";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position =
                            position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible =
                            true;
                        position++;
                    }
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()]
                            .Caption = "کاربر";
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].
                            Position = position;
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Users.UsersClass.Fields.UserName.ToString()].
                            Visible = true;
                        position++;
                    }
                    // Columns are sized to their data once here instead of stretching to the grid
                    // width.
                    extendedGridEXView1.MainGridEX.ColumnAutoResize = false;
                    extendedGridEXView1.MainGridEX.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
                    extendedGridEXView1.MainGridEX.AutoSizeColumns();

                    // The grid is sorted on MoneyNumber, and its width is set to 90 after
                    // AutoSizeColumns so the auto-size pass does not override it.
                    if (extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.MoneyNumber.ToString()] != null)
                    {
                        extendedGridEXView1.MainGridEX.RootTable.SortKeys.Add(
                            extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.MoneyNumber.ToString()]);
                        extendedGridEXView1.MainGridEX.RootTable.Columns[Fields.MoneyNumber.ToString()].Width = 90;
                    }
                    // Refresh applies the sort, visibility and width changes made above.
                    extendedGridEXView1.MainGridEX.Refresh();

                }
            }
            else
            {
                // Without select rights the grid is hidden and its current data source is left as
                // it is.
                extendedGridEXView1.Visible = false;
                lblNotPermissionForUsers.Visible = true;
            }
        }
    }
}
