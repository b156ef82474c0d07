/*
 * Reads credit balances, cheque totals, opening account figures and last purchase data for
 * customer and supplier rows of tblCS, and runs the customer, supplier and another-supplier search
 * queries. Each method builds its own SqlConnection from DataBaseClass.ConnectionString. It either
 * calls a stored procedure and reads its output parameters, or runs a text query through
 * SqlDataAdapter. Results reach the caller through ref parameters or a return value. On an
 * exception each method logs through LogExceptions.LogThis and returns 0 or null, or leaves the
 * ref values as they were. The search methods match namephone as a substring through the
 * @NamePhone parameter, and also match it against a code column when it parses as a positive
 * number.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Cheque;

namespace ValvoTo.Classes.CS
{
    public partial class CSClass
    {
        /// <summary>
        /// Fills the ref values only when the procedure's return code is not -1; on -1 it shows the
        /// procedure's Error text in a message box and the ref values keep whatever the caller
        /// passed in.
        /// </summary>
        public static void GetLastSupplierANDBuyUnitPrice(Guid goodID, bool withDiscount, bool justUnitPrice, ref Guid lastSupplier, ref long lastUnitPrice, ref long lastDiscount)
        {
            try
            {
                // An empty good ID returns before any database work, so all three ref values stay
                // as the caller set them.
                if (goodID == Guid.Empty) return;

                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                var cmdStoredProcedure = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetLastSupplierANDBuyUnitPrice]"
                };

                #region Parameter

                // The parameter name comes from the enum member's ToString, so renaming that
                // member changes the name sent to the procedure.
                cmdStoredProcedure.Parameters.Add(new SqlParameter(Goods.Good.Fields.GoodID.ToString(), goodID));
                cmdStoredProcedure.Parameters.Add(new SqlParameter("WithDiscount", withDiscount));
                cmdStoredProcedure.Parameters.Add(new SqlParameter("JustUnitPrice", justUnitPrice));

                var spLastSupplierID = cmdStoredProcedure.Parameters.Add("LastSupplierID", SqlDbType.UniqueIdentifier);
                spLastSupplierID.Direction = ParameterDirection.Output;

                var spLastBuyUnitPrice = cmdStoredProcedure.Parameters.Add("LastBuyUnitPrice", SqlDbType.BigInt);
                spLastBuyUnitPrice.Direction = ParameterDirection.Output;

                var spLastDiscount = cmdStoredProcedure.Parameters.Add("LastDiscount", SqlDbType.BigInt);
                spLastDiscount.Direction = ParameterDirection.Output;

                // A variable-length output parameter needs an explicit size for ADO.NET to accept
                // it, so the error text is limited to 2000 characters.
                var spError = cmdStoredProcedure.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                spError.Direction = ParameterDirection.Output;

                // With ReturnValue direction this parameter receives the procedure's RETURN value
                // rather than any column.
                var spReturnValue = cmdStoredProcedure.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturnValue.Direction = ParameterDirection.ReturnValue;

                #endregion

                // The connection was created a few lines above and is still closed here, so this
                // opens it for ExecuteNonQuery.
                if (sqlConnection.State != ConnectionState.Open) sqlConnection.Open();

                cmdStoredProcedure.ExecuteNonQuery();

                if (spReturnValue.Value != null)
                {
                    // If the return value does not parse, resultCode is 0 and the branch below
                    // treats the call as a success.
                    int.TryParse(spReturnValue.Value.ToString(), out var resultCode);

                    if (resultCode == -1)
                    {
                        if (spError.Value != null)
                            MyMessageBoxNamespace.MyMessageBox.Show(spError.Value.ToString(), "خطا",
                                MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    }
                    else
                    {
                        // A NULL supplier comes back as DBNull, which fails the Guid pattern, so
                        // lastSupplier is left unchanged in that case.
                        if (spLastSupplierID.Value is Guid guid) lastSupplier = guid;
                        // DBNull is not null, so the check passes. Its ToString is empty, TryParse
                        // fails, and the out argument sets the ref value to 0. The same applies to
                        // the discount on the next line.
                        if (spLastBuyUnitPrice.Value != null) long.TryParse(spLastBuyUnitPrice.Value.ToString(), out lastUnitPrice);
                        if (spLastDiscount.Value != null) long.TryParse(spLastDiscount.Value.ToString(), out lastDiscount);
                    }
                }

                if (sqlConnection.State != ConnectionState.Closed) sqlConnection.Close();
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetLastSupplierANDBuyUnitPrice", exception, true);
            }
        }

        /// <summary>
        /// Reads the first tblCS row whose CSID matches and copies its three stored credit columns
        /// into the ref values; when no row matches, all three stay as passed in.
        /// </summary>
        public static void GetCustomerCredit(Guid customerID, ref long totalCredit, ref long usageCredit, ref long reminderCredit)
        {
            try
            {
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                #region Select

                var selectString = "SELECT * FROM tblCS WHERE [" + Fields.CSID + "] = '" + customerID + "'";

                var sqlDataAdapter = new SqlDataAdapter(selectString, sqlConnection);

                #endregion

                var dataTable = new DataTable();

                // Fill opens the closed connection itself and closes it again afterwards, so no
                // explicit Open or Close is needed here.
                sqlDataAdapter.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    // A NULL column turns into an empty string, so TryParse fails and the ref
                    // value becomes 0 rather than keeping its old value.
                    long.TryParse(dataTable.Rows[0][Fields.TotalCredit.ToString()].ToString(), out totalCredit);
                    long.TryParse(dataTable.Rows[0][Fields.UsageCredit.ToString()].ToString(), out usageCredit);
                    long.TryParse(dataTable.Rows[0][Fields.ReminderCredit.ToString()].ToString(), out reminderCredit);
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetCustomerLastCode", exception, true);
            }
        }

        /// <summary>
        /// Unlike GetCustomerCredit, the remaining credit is computed here rather than read from a
        /// column.
        /// </summary>
        public static void GetSupplierCredit(Guid supplierID, ref long ourCredit, ref long ourUsageCredit, ref long reminderCredit)
        {
            try
            {
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                #region Select

                var selectString = "SELECT * FROM tblCS WHERE [" + Fields.CSID + "] = '" + supplierID + "'";

                var sqlDataAdapter = new SqlDataAdapter(selectString, sqlConnection);

                #endregion

                var dataTable = new DataTable();

                sqlDataAdapter.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    long.TryParse(dataTable.Rows[0][Fields.OurCredit.ToString()].ToString(), out ourCredit);
                    long.TryParse(dataTable.Rows[0][Fields.OurUsageCredit.ToString()].ToString(), out ourUsageCredit);

                    // For example, ourCredit 500000 and ourUsageCredit 120000 give 380000. Usage
                    // above the credit gives a negative result, and nothing clamps it.
                    reminderCredit = ourCredit - ourUsageCredit;
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetSupplierCredit", exception, true);
            }
        }

        /// <summary>
        /// Returns the Amount output of GetChequeAmountOfCS for one CS. A NULL amount, a missing
        /// value and an exception all come back as 0, so the caller cannot tell them apart.
        /// </summary>
        public static long Get_GetChequeAmount(Guid csID)
        {
            try
            {
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                var cmdStoredProcedure = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetChequeAmountOfCS]"
                };

                #region Parameter

                cmdStoredProcedure.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));

                var spAmount = cmdStoredProcedure.Parameters.Add("Amount", SqlDbType.BigInt);
                spAmount.Direction = ParameterDirection.Output;

                #endregion

                if (sqlConnection.State != ConnectionState.Open) sqlConnection.Open();

                cmdStoredProcedure.ExecuteNonQuery();

                if (spAmount.Value != null)
                {
                    // DBNull fails TryParse, so amount is 0. The connection is closed before
                    // either return path leaves the method.
                    long.TryParse(spAmount.Value.ToString(), out var amount);
                    if (sqlConnection.State != ConnectionState.Closed) sqlConnection.Close();
                    return amount;
                }

                if (sqlConnection.State != ConnectionState.Closed) sqlConnection.Close();

                return 0;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "Get_GetChequeAmount", exception, true);
                return 0;
            }
        }

        /// <summary>
        /// Adds two sums for one CS: cheques in tblPayCheque issued to it, and received cheques in
        /// tblGetCheque passed on to it through PayToCSID. Both leave out rows whose State equals
        /// ChequeUtilityClass.VosolShodeh.
        /// </summary>
        public static long Get_PayChequeAmount(Guid csID)
        {
            try
            {
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                #region Select

                // The State filter compares against the value of ChequeUtilityClass.VosolShodeh;
                // changing that value changes which cheques count.
                var selectString = "SELECT SUM(Amount) FROM tblPayCheque WHERE [" + Fields.CSID + "] = '" + csID + "' AND State <> '" + ChequeUtilityClass.VosolShodeh + "'";
                var sqlDataAdapter = new SqlDataAdapter(selectString, sqlConnection);

                var selectString2 = "SELECT SUM(Amount) FROM tblGetCheque WHERE [" + GetChequeClass.Fields.PayToCSID + "] = '" + csID + "' AND State <> '" + ChequeUtilityClass.VosolShodeh + "'";
                var sqlDataAdapter2= new SqlDataAdapter(selectString2, sqlConnection);

                #endregion

                var dataTable = new DataTable();
                // Both adapters share one connection, and each Fill opens and closes it in turn.
                sqlDataAdapter.Fill(dataTable);
                var dataTable2 = new DataTable();
                sqlDataAdapter2.Fill(dataTable2);

                long amount1 = 0;
                // SUM over no matching rows still returns one row holding NULL. TryParse fails on
                // it and sets the amount to 0, so an empty table adds nothing.
                if (dataTable.Rows.Count > 0) long.TryParse(dataTable.Rows[0][0].ToString(), out amount1);

                long amount2 = 0;
                if (dataTable2.Rows.Count > 0) long.TryParse(dataTable2.Rows[0][0].ToString(), out amount2);

                // For example, 2000000 from pay cheques plus 500000 from passed-on received
                // cheques returns 2500000.
                return amount1 + amount2;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "Get_PayChequeAmount", exception, true);
                return 0;
            }
        }

        /// <summary>
        /// Calls GetCSFirstAccount and reports a single opening balance together with its side: the
        /// returned amount is always positive unless state is None.
        /// </summary>
        public static long GetFirstAccount(Guid csID, ref MoeinState state, ref Guid moeinID)
        {
            try
            {
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                var cmdStoredProcedure = new SqlCommand
                {
                    CommandTimeout = 999999999,
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetCSFirstAccount]",
                    Parameters =
                    {
                        new SqlParameter("CSID", csID),
                    }
                };

                var spMoeinID = cmdStoredProcedure.Parameters.Add("MoeinID", SqlDbType.UniqueIdentifier);      
                spMoeinID.Direction = ParameterDirection.Output;

                var spDebtor = cmdStoredProcedure.Parameters.Add("Debtor", SqlDbType.BigInt);
                spDebtor.Direction = ParameterDirection.Output;

                var spCreditor = cmdStoredProcedure.Parameters.Add("Creditor", SqlDbType.BigInt);
                spCreditor.Direction = ParameterDirection.Output;

                if (sqlConnection.State != ConnectionState.Open) sqlConnection.Open();

                cmdStoredProcedure.ExecuteNonQuery();

                // MoeinID is copied only when the procedure returned a real Guid; a NULL output
                // leaves the caller's value as it was.
                if (spMoeinID.Value is Guid) moeinID = (Guid)spMoeinID.Value;

                // The debtor side is checked first, so if both outputs are positive the debtor
                // amount wins and the creditor value is ignored.
                if (spDebtor.Value != null)
                {
                    long.TryParse(spDebtor.Value.ToString(), out var debtor);

                    // Zero or negative debtor values fall through to the creditor check instead of
                    // being returned.
                    if (debtor > 0)
                    {
                        state = MoeinState.Debtor;

                        if (sqlConnection.State != ConnectionState.Closed) sqlConnection.Close();
                        return debtor;
                    }
                }

                if (spCreditor.Value != null)
                {
                    long.TryParse(spCreditor.Value.ToString(), out var creditor);

                    // For example, Debtor 0 and Creditor 750000 set state to Creditor and return
                    // 750000.
                    if (creditor > 0)
                    {
                        state = MoeinState.Creditor;

                        if (sqlConnection.State != ConnectionState.Closed) sqlConnection.Close();
                        return creditor;
                    }
                }

                if (sqlConnection.State != ConnectionState.Closed) sqlConnection.Close();

                // With neither side positive the result is state None and 0, and the connection
                // has already been closed on this path.
                state = MoeinState.None;

                return 0;
            }
            catch (Exception exception)
            {
                // On an exception, state keeps the caller's value and 0 is returned.
                LogExceptions.LogThis(_className, "GetFirstAccount", exception, true);
                return 0;
            }
        }

        /// <summary>
        /// Builds one of three customer queries. The nameAndPhone query is assigned last and
        /// replaces the others; it applies searchPersonel as they do.
        /// </summary>
        public static DataTable SearchCustomers(string namephone, bool checkActivity, bool searchPersonel, bool nameAndPhone)
        {
            try
            {
                // Text that is not a whole number leaves code at 0, which skips the code clause,
                // so the search then uses only the LIKE matches.
                long.TryParse(namephone, out var code);

                var activeString = string.Empty;

                if (checkActivity) activeString = @" AND Active = 'True'";

                var customerCodeString = string.Empty;

                // Digits with leading zeros such as "00123" parse to 123. The clause then compares
                // CSCode with '123' and with CustomerPreCode followed by 123.
                if (code > 0)
                {
                    customerCodeString = @" [" + Fields.CSCode + "] = '" + code + "' OR [" + Fields.CSCode + "] = '" +
                                         GlobalSettingsClass.CustomerPreCode + code + "' OR ";
                }

                // This query includes personnel. The four fixed BaseObjects IDs are excluded from
                // every result. CL1 to CL3 join each CP column with its CPLN column, and ISNULL
                // turns a missing part into an empty string.
                var selectString =
                "SELECT [" + Fields.CSID + "], [" + Fields.Name + "] + ' ' + [" + Fields.LName + "] AS [" + Fields.FullName + "], ISNULL(CP1, '')+' ' +ISNULL(CPLN1, '') AS CL1, ISNULL(CP2, '')+' '+ISNULL(CPLN2, '') AS CL2, ISNULL(CP3, '')+' '+ISNULL(CPLN3, '') AS CL3, CP1, CP2, CP3, CPLN1, CPLN2, CPLN3 FROM tblCS WHERE (" + customerCodeString + " [" + Fields.Name +
                "] + ' ' + [" + Fields.LName + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.Name + "] LIKE N'%' + @NamePhone +" +
                " N'%' OR [" + Fields.LName + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.Phone1 + "] LIKE N'%' + @NamePhone +" +
                " N'%' OR [" + Fields.Phone2 + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.CellPhone + "] LIKE N'%' + @NamePhone +" +
                " N'%') AND ([" + Fields.IsCustomer + "] = 'True' AND " + Fields.CSID + " <> '" +
                BaseObjects.RegularCustomerID + "' AND CSID <> '" + BaseObjects.KioskCustomerID +
                "' AND " + Fields.CSID + " <> '" + BaseObjects.UnKnownSupplierID + "'" +
                activeString + ")";

                // Same columns and matches as above, plus a filter that keeps only rows with
                // IsPersonel False.
                if (!searchPersonel)
                {
                    selectString =
                    "SELECT [" + Fields.CSID + "], [" + Fields.Name + "] + ' ' + [" + Fields.LName + "] AS [" + Fields.FullName + "], ISNULL(CP1, '')+' ' +ISNULL(CPLN1, '') AS CL1, ISNULL(CP2, '')+' '+ISNULL(CPLN2, '') AS CL2, ISNULL(CP3, '')+' '+ISNULL(CPLN3, '') AS CL3, CP1, CP2, CP3, CPLN1, CPLN2, CPLN3 FROM tblCS WHERE (" + customerCodeString + " [" + Fields.Name +
                    "] + ' ' + [" + Fields.LName + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.Name + "] LIKE N'%' + @NamePhone +" +
                    " N'%' OR [" + Fields.LName + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.Phone1 + "] LIKE N'%' + @NamePhone +" +
                    " N'%' OR [" + Fields.Phone2 + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.CellPhone + "] LIKE N'%' + @NamePhone +" +
                    " N'%') AND ([" + Fields.IsCustomer + "] = 'True' AND " + Fields.CSID + " <> '" +
                    BaseObjects.RegularCustomerID + "' AND CSID <> '" +
                    BaseObjects.KioskCustomerID + "' AND " + Fields.CSID + " <> '" +
                    BaseObjects.UnKnownSupplierID + "' AND [" + Fields.IsPersonel + "] = 'False'" + activeString + ")";
                }

                if (nameAndPhone)
                {
                    // Adds the cell phone to the displayed full name. As above, personnel are left
                    // out unless searchPersonel is set.
                    selectString =
                    "SELECT [" + Fields.CSID + "], [" + Fields.Name + "] + ' ' + [" + Fields.LName + "] + ' - ' + [" + Fields.CellPhone + "] AS [" + Fields.FullName + "], ISNULL(CP1, '')+' ' +ISNULL(CPLN1, '') AS CL1, ISNULL(CP2, '')+' '+ISNULL(CPLN2, '') AS CL2, ISNULL(CP3, '')+' '+ISNULL(CPLN3, '') AS CL3, CP1, CP2, CP3, CPLN1, CPLN2, CPLN3 FROM tblCS WHERE (" + customerCodeString + " [" + Fields.Name +
                    "] + ' ' + [" + Fields.LName + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.Name + "] LIKE N'%' + @NamePhone +" +
                    " N'%' OR [" + Fields.LName + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.Phone1 + "] LIKE N'%' + @NamePhone +" +
                    " N'%' OR [" + Fields.Phone2 + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.CellPhone + "] LIKE N'%' + @NamePhone +" +
                    " N'%') AND ([" + Fields.IsCustomer + "] = 'True' AND " + Fields.CSID + " <> '" +
                    BaseObjects.RegularCustomerID + "' AND CSID <> '" +
                    BaseObjects.KioskCustomerID + "' AND " +
                    Fields.CSID + " <> '" + BaseObjects.UnKnownSupplierID + "'" + (searchPersonel ? string.Empty : " AND [" + Fields.IsPersonel + "] = 'False'") + activeString + ")";
                }

                // The search text is passed as a parameter rather than pasted into the SQL, so
                // quotes in it stay literal inside each LIKE pattern.
                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlDataAdapter = new SqlDataAdapter(selectString, sqlConnection);
                // A null or empty search text makes every LIKE pattern '%%', which matches every
                // row whose compared column is not NULL.
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@NamePhone", namephone ?? string.Empty);

                var dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "SearchCustomers", exception, true);
                // Callers receive null rather than an empty table on an exception and must check
                // for it.
                return null;
            }
        }

        /// <summary>
        /// Searches rows with IsSupplier True using the same text and code matching as
        /// SearchCustomers, including CustomerPreCode. It returns only CSID and FullName and
        /// applies no personnel filter.
        /// </summary>
        public static DataTable SearchSupplier(string namephone, bool checkActivity)
        {
            try
            {
                long.TryParse(namephone, out var code);

                var customerCodeString = string.Empty;

                if (code > 0)
                {
                    customerCodeString = @" [" + Fields.CSCode + "] = '" + code + "' OR [" + Fields.CSCode + "] = '" +
                                        GlobalSettingsClass.CustomerPreCode + code + "' OR ";
                }

                var activeString = string.Empty;

                // checkActivity only adds the Active filter; without it, inactive suppliers are
                // returned as well.
                if (checkActivity) activeString = @" AND Active = 'True'";

                var selectString = "SELECT [" + Fields.CSID + "], [" + Fields.Name + "] + ' ' + [" + Fields.LName + "] AS [" + Fields.FullName + "] FROM tblCS WHERE (" +
                               customerCodeString + " [" + Fields.Name +
                                "] + ' ' + [" + Fields.LName + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.Name + "] LIKE N'%' + @NamePhone +" +
                                " N'%' OR [" + Fields.LName + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.Phone1 + "] LIKE N'%' + @NamePhone +" +
                                " N'%' OR [" + Fields.Phone2 + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.CellPhone + "] LIKE N'%' + @NamePhone +" +
                                " N'%') AND ([" + Fields.IsSupplier + "] = 'True' AND " + Fields.CSID + " <> '" +
                                BaseObjects.RegularCustomerID + "' AND CSID <> '" + BaseObjects.KioskCustomerID +
                                "' AND " + Fields.CSID + " <> '" + BaseObjects.UnKnownSupplierID + "' " +
                                activeString + ")";

                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlDataAdapter = new SqlDataAdapter(selectString, sqlConnection);
                // As in SearchCustomers, null search text becomes empty, so every supplier with a
                // non-NULL name or phone matches.
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@NamePhone", namephone ?? string.Empty);

                var dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "SearchSupplier", exception, true);
                return null;
            }
        }

        /// <summary>
        /// Searches rows with IsAnotherSupplier True, matching the number against
        /// AnotherSupplierCode instead of CSCode and with no CustomerPreCode form.
        /// </summary>
        public static DataTable SearchAnotherSupplier(string namephone, bool checkActivity)
        {
            try
            {
                long.TryParse(namephone, out var code);

                var activeString = string.Empty;

                if (checkActivity) activeString = @" AND Active = 'True'";

                // The code comparison is always included. Text that does not parse leaves code at
                // 0, so rows whose AnotherSupplierCode is '0' also match any non-numeric search.
                var selectString =
                    "SELECT [" + Fields.CSID + "], [" + Fields.Name + "] + ' ' + [" + Fields.LName + "] AS [" + Fields.FullName + "] FROM tblCS WHERE ([" + Fields.AnotherSupplierCode + "] = '" + code +
                    "' OR [" + Fields.Name + "] + ' ' + [" + Fields.LName + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.Name +
                    "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.LName + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.Phone1 +
                    "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.Phone2 + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.CellPhone +
                    "] LIKE N'%' + @NamePhone + N'%') AND ([" + Fields.IsAnotherSupplier + "] = 'True' AND " + Fields.CSID + " <> '" +
                    BaseObjects.RegularCustomerID + "' AND CSID <> '" + BaseObjects.KioskCustomerID +
                    "' AND " + Fields.CSID + " <> '" + BaseObjects.UnKnownSupplierID + "' " + activeString + ")";

                var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                var sqlDataAdapter = new SqlDataAdapter(selectString, sqlConnection);
                // The same @NamePhone parameter feeds every LIKE clause in the query above.
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@NamePhone", namephone ?? string.Empty);

                var dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "SearchAnotherSupplier", exception, true);
                // Returns null on an exception, the same as the other two search methods.
                return null;
            }
        }
    }
}
