/*
 * Searches and maintains customer/supplier rows in tblCS, adjusts their credit counters, and fills
 * a Janus grid with customer data. Each database method builds its own SqlConnection from
 * DataBaseClass.ConnectionString and runs either a command assembled from Fields names or a stored
 * procedure. Every database method catches any exception, passes it to LogExceptions.LogThis under
 * _className, and returns a fallback: null from SearchCS, false from CheckActivity, and nothing
 * from the credit updates. SetGridCustomer checks the Customers select permission, picks its data
 * table from one of three sources, binds it, and on a first layout hides every column before
 * showing a fixed, ordered set with captions. It then auto-sizes the columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ExtendedGridEX;
using Janus.Windows.GridEX;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.CS
{
    public partial class CSClass
    {
        /// <summary>
        /// Returns the rows of tblCS whose code equals the numeric value of namephone, or whose
        /// full name, first name, last name or any of three phone columns contain namephone. Rows
        /// with the three fixed IDs in BaseObjects are always excluded. The two search flags pick
        /// one of four query texts: personnel rows are dropped when searchPersonel is false, and
        /// rows flagged as another supplier are dropped when searchAnotherSupplier is false.
        /// Besides CSID and FullName, the result carries CL1–CL3, each built from a CP column and
        /// its CPLN column, plus those raw columns. Returns null if anything throws.
        /// </summary>
        public static DataTable SearchCS(string namephone, bool checkActivity, bool searchPersonel, bool searchAnotherSupplier)
        {
            try
            {
                // TryParse leaves x at 0 when namephone is null or is not a whole number. For
                // example, "0912abc" gives 0, while "00123" gives 123.
                long x;
                long.TryParse(namephone, out x);

                // The code match compares against the parsed number rather than the typed text, so
                // leading zeros are lost: "00123" is matched against code '123'.
                string codeText = x + "";
                string searchbyPhone = " [" + Fields.CSCode.ToString() + "] = '" + codeText + "' OR ";
                // A value of 0, from text such as "0" or from unparseable text, drops the
                // exact-code clause entirely, and the search then relies only on the LIKE
                // conditions.
                if (x == 0)
                    searchbyPhone = string.Empty;

                // activityS is appended inside the closing group of the WHERE clause, so it
                // narrows every one of the four variants the same way.
                string activityS = string.Empty;
                if (checkActivity)
                    activityS = " AND Active = 'True'";

                // This text is kept only when both searchPersonel and searchAnotherSupplier are
                // true. It then filters on neither flag column.
                string cmd = "SELECT [" + Fields.CSID.ToString() + "], [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() + "], " +
             "ISNULL(CP1, '')+' ' +ISNULL(CPLN1, '') AS CL1, ISNULL(CP2, '')+' '+ISNULL(CPLN2, '') AS CL2, ISNULL(CP3, '')+' '+ISNULL(CPLN3, '') AS CL3, CP1, CP2," +
             " CP3, CPLN1, CPLN2, CPLN3 FROM "
                             +"tblCS WHERE (" +
                             searchbyPhone + " [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] LIKE N'%' + @namephone + " +
                             "N'%' OR [" + Fields.Name.ToString() + "] LIKE N'%' + @namephone + N'%' OR [" + Fields.LName.ToString() + "] LIKE N'%' + @namephone + " +
                             "N'%' OR [" + Fields.Phone1.ToString() + "] LIKE N'%' + @namephone + N'%' OR [" + Fields.Phone2.ToString() + "] LIKE N'%' + @namephone + " +
                             "N'%' OR [" + Fields.CellPhone.ToString() + "] LIKE N'%' + @namephone + " +
                             "N'%') AND (" + Fields.CSID.ToString() + " <> '" + BaseObjects.RegularCustomerID.ToString() + "' AND CSID <> '" +
                             BaseObjects.KioskCustomerID + "' AND " + Fields.CSID.ToString() + " <> '" + BaseObjects.UnKnownSupplierID + "' " + activityS + ")";

                // Each later block replaces cmd as a whole rather than appending to it, so the
                // order of the three ifs matters. When both flags are false, this assignment and
                // the next are overwritten by the last block.
                if (!searchPersonel)
                {
                    cmd = "SELECT [" + Fields.CSID.ToString() + "], [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" +
                          Fields.FullName.ToString() + "], " +
                          "ISNULL(CP1, '')+' ' +ISNULL(CPLN1, '') AS CL1, ISNULL(CP2, '')+' '+ISNULL(CPLN2, '') AS CL2, ISNULL(CP3, '')+' '+ISNULL(CPLN3, '') AS CL3, CP1, CP2," +
                          " CP3, CPLN1, CPLN2, CPLN3 FROM "
                          +"tblCS WHERE (" +
                          searchbyPhone + " [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] LIKE N'%' + @namephone + " +
                          "N'%' OR [" + Fields.Name.ToString() + "] LIKE N'%' + @namephone + N'%' OR [" + Fields.LName.ToString() + "] LIKE N'%' + @namephone + " +
                          "N'%' OR [" + Fields.Phone1.ToString() + "] LIKE N'%' + @namephone + N'%' OR [" + Fields.Phone2.ToString() + "] LIKE N'%' + @namephone + " +
                          "N'%' OR [" + Fields.CellPhone.ToString() + "] LIKE N'%' + @namephone + " +
                          "N'%') AND (" + Fields.CSID.ToString() + " <> '" + BaseObjects.RegularCustomerID.ToString() + "' AND CSID <> '" +
                          BaseObjects.KioskCustomerID + "' AND [" + Fields.IsPersonel.ToString() + "] = 'False' AND " +
                          Fields.CSID.ToString() + " <> '" + BaseObjects.UnKnownSupplierID + "' " + activityS + ")";
                }

                // This variant survives only when searchPersonel is true and searchAnotherSupplier
                // is false. It differs from the base text only by the IsAnotherSupplier = 'False'
                // condition.
                if (!searchAnotherSupplier)
                {
                    cmd = "SELECT [" + Fields.CSID.ToString() + "], [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" +
                          Fields.FullName.ToString() + "], " +
                          "ISNULL(CP1, '')+' ' +ISNULL(CPLN1, '') AS CL1, ISNULL(CP2, '')+' '+ISNULL(CPLN2, '') AS CL2, ISNULL(CP3, '')+' '+ISNULL(CPLN3, '') AS CL3, CP1, CP2," +
                          " CP3, CPLN1, CPLN2, CPLN3 FROM "
                          + "tblCS WHERE (" +
                          searchbyPhone + " [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] LIKE N'%' + @namephone + " +
                          "N'%' OR [" + Fields.Name.ToString() + "] LIKE N'%' + @namephone + N'%' OR [" + Fields.LName.ToString() + "] LIKE N'%' + @namephone + " +
                          "N'%' OR [" + Fields.Phone1.ToString() + "] LIKE N'%' + @namephone + N'%' OR [" + Fields.Phone2.ToString() + "] LIKE N'%' + @namephone + " +
                          "N'%' OR [" + Fields.CellPhone.ToString() + "] LIKE N'%' + @namephone + " +
                          "N'%') AND (" + Fields.CSID.ToString() + " <> '" + BaseObjects.RegularCustomerID.ToString() + "' AND CSID <> '" +
                          BaseObjects.KioskCustomerID + "' AND [" + Fields.IsAnotherSupplier.ToString() + "] = 'False' AND " +
                          Fields.CSID.ToString() + " <> '" + BaseObjects.UnKnownSupplierID + "' " + activityS + ")";
                }

                // This variant keeps both flag conditions, IsPersonel = 'False' and
                // IsAnotherSupplier = 'False'. It is the text that runs when neither kind of row
                // should appear.
                if (!searchPersonel && !searchAnotherSupplier)
                {
                    cmd = "SELECT [" + Fields.CSID.ToString() + "], [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" +
                          Fields.FullName.ToString() + "], " +
                          "ISNULL(CP1, '')+' ' +ISNULL(CPLN1, '') AS CL1, ISNULL(CP2, '')+' '+ISNULL(CPLN2, '') AS CL2, ISNULL(CP3, '')+' '+ISNULL(CPLN3, '') AS CL3, CP1, CP2," +
                          " CP3, CPLN1, CPLN2, CPLN3 FROM "
                          + "tblCS WHERE (" +
                          searchbyPhone + " [" + Fields.Name.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] LIKE N'%' + @namephone + " +
                          "N'%' OR [" + Fields.Name.ToString() + "] LIKE N'%' + @namephone + N'%' OR [" + Fields.LName.ToString() + "] LIKE N'%' + @namephone + " +
                          "N'%' OR [" + Fields.Phone1.ToString() + "] LIKE N'%' + @namephone + N'%' OR [" + Fields.Phone2.ToString() + "] LIKE N'%' + @namephone + " +
                          "N'%' OR [" + Fields.CellPhone.ToString() + "] LIKE N'%' + @namephone + " +
                          "N'%') AND (" + Fields.CSID.ToString() + " <> '" + BaseObjects.RegularCustomerID.ToString() + "' AND CSID <> '" +
                          BaseObjects.KioskCustomerID + "' AND [" + Fields.IsPersonel.ToString() + "] = 'False' AND [" + Fields.IsAnotherSupplier.ToString() + "] = 'False' AND " +
                          Fields.CSID.ToString() + " <> '" + BaseObjects.UnKnownSupplierID + "' " + activityS + ")";
                }

                // The connection is never opened here. SqlDataAdapter.Fill opens a closed
                // connection for the query and closes it again when it finishes.
                SqlConnection sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sqlDA = new SqlDataAdapter(cmd, sqlCon);
                // The text reaches the LIKE conditions only through this parameter. A null is sent
                // as an empty string, which makes each pattern '%%'. That pattern matches any
                // non-null value, so an empty search returns every row that passes the exclusion
                // and flag filters.
                sqlDA.SelectCommand.Parameters.AddWithValue("@namephone", namephone ?? string.Empty);
                DataTable dtSearch = new DataTable();
                sqlDA.Fill(dtSearch);
                return dtSearch;
            }
            catch (Exception ex)
            {
                // The exception is logged, and callers get null instead of an empty table. They
                // must check for null before using the result.
                LogExceptions.LogThis(_className, "SearchCS", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Reads the Active column of the row with the given CSID and returns its value. The result
        /// is false when there is no such row, when the value does not parse as a boolean, or when
        /// the query throws.
        /// </summary>
        public static bool CheckActivity(Guid csID)
        {
            try
            {
                SqlConnection sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter sqlDA = new SqlDataAdapter("SELECT [" + Fields.Active.ToString() + "] FROM "
                                                          + "tblCS WHERE [" + Fields.CSID.ToString() + "] = '" + csID + "'", sqlCon);
                DataTable dtActivity = new DataTable();
                sqlDA.Fill(dtActivity);
                if (dtActivity.Rows.Count > 0)
                {
                    bool active;
                    // ToString on the cell gives "True" or "False" for a boolean column, and
                    // TryParse accepts either case. A DBNull becomes an empty string, which fails
                    // to parse and leaves active false.
                    bool.TryParse(dtActivity.Rows[0][Fields.Active.ToString()].ToString(), out active);
                    return active;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "CheckActivity", ex, true);
                return false;
            }
        }

        /// <summary>
        /// Records credit used by a customer through the UsedCredit stored procedure. How the
        /// amount changes the row is decided inside the procedure.
        /// </summary>
        public static void UsedCreditCustomer(Guid customerID, long amount)
        {
            try
            {
                SqlConnection sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmdUpdate = new SqlCommand
                {
                    Connection = sqlCon,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UsedCredit]"
                };
                // The parameter names come from Fields.CSID and Fields.UsageCredit, so renaming
                // those enum members also changes the names the procedure must accept.
                cmdUpdate.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), customerID));
                cmdUpdate.Parameters.Add(new SqlParameter(Fields.UsageCredit.ToString(), amount));
                // Opens the connection only if it is not already open, and closes it after a
                // successful call. If ExecuteNonQuery throws, control jumps to the catch before
                // the close.
                if (sqlCon.State != ConnectionState.Open)
                    sqlCon.Open();
                cmdUpdate.ExecuteNonQuery();
                if (sqlCon.State != ConnectionState.Closed)
                    sqlCon.Close();
            }
            catch (Exception ex)
            {
                // Failures are only logged. The caller gets no return value or exception and
                // cannot tell whether the credit was recorded.
                LogExceptions.LogThis(_className, "UsedCreditCustomer", ex, true);
            }
        }

        /// <summary>
        /// Passes a customer ID and an amount to the UpdateCustomerCreditAfterGetoney stored
        /// procedure. The procedure name is spelled exactly as it must exist in the database.
        /// </summary>
        public static void UpdateCustomerCreditAfterGetMoney(Guid customerID, long amount)
        {
            try
            {
                SqlConnection sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmdUpdate = new SqlCommand();
                // CommandTimeout is counted in seconds and replaces the SqlCommand default of 30.
                // With this value the call effectively waits for the procedure to finish.
                cmdUpdate.CommandTimeout = 999999999;
                cmdUpdate.Connection = sqlCon;
                cmdUpdate.CommandType = CommandType.StoredProcedure;
                cmdUpdate.CommandText = "[dbo].[UpdateCustomerCreditAfterGetoney]";
                // These parameter names are literal strings rather than Fields values, so they
                // must match the procedure's own parameter names.
                cmdUpdate.Parameters.Add(new SqlParameter("CustomerID", customerID));
                cmdUpdate.Parameters.Add(new SqlParameter("Amount", amount));
                if (sqlCon.State != ConnectionState.Open)
                    sqlCon.Open();
                // Same open-if-needed, execute, close-if-needed sequence as the other credit
                // updates. Errors are logged and swallowed by the catch.
                cmdUpdate.ExecuteNonQuery();
                if (sqlCon.State != ConnectionState.Closed)
                    sqlCon.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "UpdateCustomerCreditAfterGetoney", ex, true);
            }
        }

        /// <summary>
        /// Adds amount to OurUsageCredit on the tblCS row whose CSID equals supplierID. The
        /// addition happens inside a single UPDATE statement, so the new value is computed from the
        /// stored one and not from a value read earlier. For example, a stored 1000 with amount 250
        /// becomes 1250, and amount -250 renders as "+ -250" and gives 750.
        /// </summary>
        public static void UsedCreditSupplier(Guid supplierID, long amount)
        {
            try
            {
                SqlConnection sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                // The amount and the ID are formatted straight into the statement text instead of
                // being passed as parameters. If no row has that CSID, the UPDATE changes nothing
                // and raises no error.
                SqlCommand cmdUpdate = new SqlCommand("UPDATE "
                                                + "[dbo].[tblCS] SET [" + Fields.OurUsageCredit.ToString()
                                                + "] = [" + Fields.OurUsageCredit.ToString() + "] + "
                                                + amount + " WHERE [CSID] = '" + supplierID + "'", sqlCon);
                if (sqlCon.State != ConnectionState.Open)
                    sqlCon.Open();
                cmdUpdate.ExecuteNonQuery();
                if (sqlCon.State != ConnectionState.Closed)
                    sqlCon.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "UsedCreditCustomer", ex, true);
            }
        }

        /// <summary>
        /// Passes a supplier ID and an amount to the UpdateOurCreditAfterPayoney stored procedure.
        /// It follows the same call pattern and error handling as
        /// UpdateCustomerCreditAfterGetMoney.
        /// </summary>
        public static void UpdateOurCreditAfterPayoney(Guid supplierID, long amount)
        {
            try
            {
                SqlConnection sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmdUpdate = new SqlCommand();
                // The same effectively unlimited timeout, in seconds, as the customer-side
                // procedure call.
                cmdUpdate.CommandTimeout = 999999999;
                cmdUpdate.Connection = sqlCon;
                cmdUpdate.CommandType = CommandType.StoredProcedure;
                cmdUpdate.CommandText = "[dbo].[UpdateOurCreditAfterPayoney]";
                cmdUpdate.Parameters.Add(new SqlParameter("SupplierID", supplierID));
                cmdUpdate.Parameters.Add(new SqlParameter("Amount", amount));
                if (sqlCon.State != ConnectionState.Open)
                    sqlCon.Open();
                // The connection is closed only when execution succeeds. The catch logs the error
                // and returns normally.
                cmdUpdate.ExecuteNonQuery();
                if (sqlCon.State != ConnectionState.Closed)
                    sqlCon.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "UpdateOurCreditAfterPayoney", ex, true);
            }
        }

        /// <summary>
        /// Loads customer data into the extended grid and arranges its columns. start, end and
        /// forceRefresh are only forwarded to GetAllJustCustomers, and only when neither useSentDT
        /// nor selectAll is set. When the user lacks select permission on Customers, the grid is
        /// hidden and the label is shown instead.
        /// </summary>
        public static void SetGridCustomer(ExtendedGridEXView extendedGridEx, Label lblNotPermissionForCustomers, long start, long end, bool selectAll, bool forceRefresh, bool useSentDT, DataTable sentDT)
        {
            // Returns before touching the grid when ValvoToUtilityClass reports design mode, so
            // none of the settings, queries or permission checks run in that mode.
            if (ValvoToUtilityClass.DesighnMode) return;

            // The global display and printer settings are copied onto the view on every call,
            // before the permission check.
            extendedGridEx.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
            extendedGridEx.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;

            if (CheckUserPermission.CheckPermission(ClassesNameEnum.Customers).AllowSelect)
            {
                // useSentDT takes priority over selectAll. For example, useSentDT = true with
                // selectAll = true still binds sentDT, and no customer query runs at all.
                DataTable dataTable =
                    useSentDT 
                    ? sentDT 
                    : (
                        selectAll 
                        ? GetAllJustCustomers(true)
                        : GetAllJustCustomers(start, end, forceRefresh));

                // Hides the label on the permitted path. Grid visibility is not set here, so a
                // grid hidden by an earlier denied call stays hidden.
                lblNotPermissionForCustomers.Visible = false;
                // Clears the current binding and calls RetrieveStructure before the new table is
                // bound through the extended view's SetDataSource.
                extendedGridEx.MainGridEX.DataSource = null;
                extendedGridEx.MainGridEX.RetrieveStructure(true);

                extendedGridEx.SetDataSource(dataTable, true);

                // The column arrangement runs only while the view reports no layout set and a root
                // table exists. Otherwise whatever layout the view already has is kept, and only
                // the auto-size step below applies.
                if (!extendedGridEx.LayoutIsSet && extendedGridEx.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn column in extendedGridEx.MainGridEX.RootTable.Columns)
                    {
                        // Int64 and Int32 columns are right-aligned. All of them except the code
                        // column get the "{0:#,#}" format, so 1234567 shows as 1,234,567, and 0
                        // shows as an empty cell because "#,#" prints no digit for zero.
                        if (column.Type == typeof(Int64) || column.Type == typeof(Int32))
                        {
                            column.TextAlignment = TextAlignment.Far;
                            if (column.Key != Fields.CSCode.ToString())
                            {
                                column.FormatMode = FormatMode.UseIfAvailable;
                                column.FormatString = "{0:#,#}";
                            }
                        }
                        
                        // Every column is hidden first. Only the ones named below are made visible
                        // again, so a new column in the source table stays hidden until a block is
                        // added for it.
                        column.Visible = false;
                    }

                    // pos increases only when a column exists, which keeps positions contiguous.
                    // If "Select" is absent, for example, the code column takes position 0.
                    int pos = 0;

                    // The "Select" column exists only when the bound table supplies it. When
                    // present, it is placed first.
                    if (extendedGridEx.MainGridEX.RootTable.Columns["Select"] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns["Select"].Caption = "انتخاب";
                        extendedGridEx.MainGridEX.RootTable.Columns["Select"].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns["Select"].Visible = true;
                        pos++;
                    }

                    // The code column follows "Select". It is also the one integer column excluded
                    // from thousands grouping above, so its digits show ungrouped.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.CSCode.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CSCode.ToString()].Caption = "کد اشتراک";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CSCode.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CSCode.ToString()].Visible = true;
                        pos++;
                    }
                    
                    // Type and then the name columns come next. Each block repeats the same
                    // pattern: skip when the column is missing, otherwise set caption, position
                    // and visibility.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Type.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Type.ToString()].Caption = "نوع";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Type.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Type.ToString()].Visible = true;
                        pos++;
                    }

                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Name.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Name.ToString()].Caption = "نام شخص/شرکت/فروشگاه";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Name.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Name.ToString()].Visible = true;
                        pos++;
                    }
                    
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Caption = "نام خانوادگی/طرف کاری";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Visible = true;
                        pos++;
                    }
                    
                    // The three phone columns follow in a fixed order: Phone1, Phone2, then
                    // CellPhone.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone1.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone1.ToString()].Caption = "تلفن 1";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone1.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone1.ToString()].Visible = true;
                        pos++;
                    }
                    
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone2.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone2.ToString()].Caption = "تلفن 2";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone2.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone2.ToString()].Visible = true;
                        pos++;
                    }
                    
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Caption = "تلفن همراه";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Visible = true;
                        pos++;
                    }
                    
                    // Fax and email come after the phones. The order of these blocks is the
                    // left-to-right order the user sees.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Fax.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Fax.ToString()].Caption = "فکس";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Fax.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Fax.ToString()].Visible = true;
                        pos++;
                    }
                    
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.EMail.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.EMail.ToString()].Caption = "پست الکترونیکی";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.EMail.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.EMail.ToString()].Visible = true;
                        pos++;
                    }
                    
                    // Birthday and the two identification codes come next. MelliCode and
                    // EconomyCode are used here as they stand.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()].Caption = "تاریخ  تولد - تاسیس";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()].Visible = true;
                        pos++;
                    }
                    
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Caption = "کد ملی";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Visible = true;
                        pos++;
                    }
                    
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.EconomyCode.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.EconomyCode.ToString()].Caption = "کد اقتصادی";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.EconomyCode.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.EconomyCode.ToString()].Visible = true;
                        pos++;
                    }

                    // Sex is placed just before the credit figures.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Caption = "جنسیت";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Visible = true;
                        pos++;
                    }

                    // The three credit columns sit together. If they are integer columns, they
                    // also carry the "#,#" formatting applied earlier.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.TotalCredit.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.TotalCredit.ToString()].Caption = "اعتبار";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.TotalCredit.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.TotalCredit.ToString()].Visible = true;
                        pos++;
                    }

                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.UsageCredit.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.UsageCredit.ToString()].Caption = "اعتبار استفاده شده";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.UsageCredit.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.UsageCredit.ToString()].Visible = true;
                        pos++;
                    }

                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.ReminderCredit.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.ReminderCredit.ToString()].Caption = "اعتبار باقی مانده";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.ReminderCredit.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.ReminderCredit.ToString()].Visible = true;
                        pos++;
                    }

                    // MemberDate and Address follow the credit columns.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.MemberDate.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MemberDate.ToString()].Caption = "تاریخ عضویت";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MemberDate.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MemberDate.ToString()].Visible = true;
                        pos++;
                    }

                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Caption = "آدرس";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Visible = true;
                        pos++;
                    }
                    
                    // CL1–CL3 match the computed contact columns that SearchCS returns. A table
                    // supplied through sentDT with that shape shows them here, and a table without
                    // them simply skips these blocks.
                    if (extendedGridEx.MainGridEX.RootTable.Columns["CL1"] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns["CL1"].Caption = "تلفن همراه 1";
                        extendedGridEx.MainGridEX.RootTable.Columns["CL1"].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns["CL1"].Visible = true;
                        pos++;
                    }
                    
                    if (extendedGridEx.MainGridEX.RootTable.Columns["CL2"] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns["CL2"].Caption = "تلفن همراه 2";
                        extendedGridEx.MainGridEX.RootTable.Columns["CL2"].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns["CL2"].Visible = true;
                        pos++;
                    }
                    
                    if (extendedGridEx.MainGridEX.RootTable.Columns["CL3"] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns["CL3"].Caption = "تلفن همراه 3";
                        extendedGridEx.MainGridEX.RootTable.Columns["CL3"].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns["CL3"].Visible = true;
                        pos++;
                    }

                    // CanCredit and Description follow the contact columns.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.CanCredit.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CanCredit.ToString()].Caption = "امکان خرید نسیه";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CanCredit.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CanCredit.ToString()].Visible = true;
                        pos++;
                    }
                    
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Description.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Caption = "توضیحات";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Description.ToString()].Visible = true;
                        pos++;
                    }
                    
                    // IsSupplier and Active close the general list. AllowClubEdit, when shown,
                    // comes after them.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.IsSupplier.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.IsSupplier.ToString()].Caption = "تامین کننده";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.IsSupplier.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.IsSupplier.ToString()].Visible = true;
                        pos++;
                    }

                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Caption = "فعال";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Position = pos;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Visible = true;
                        pos++;
                    }

                    #region Customer Club
                    // AllowClubEdit is shown only when the application is connected to the center
                    // server. Otherwise it stays hidden by the loop above.
                    if (GlobalSettingsClass.IsConnectToCenterServer)
                    {
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.AllowClubEdit.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.AllowClubEdit.ToString()].Caption =
                                "اعضای کلوپ اجازه ویرایش دارند";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.AllowClubEdit.ToString()].Position = pos;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.AllowClubEdit.ToString()].Visible = true;
                            pos++;
                        }
                    }
                    #endregion
                }

                // Auto-sizing runs on every permitted call, including calls that keep an existing
                // layout. Each column is sized to its displayed cells and header.
                extendedGridEx.MainGridEX.ColumnAutoResize = false;
                extendedGridEx.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                extendedGridEx.MainGridEX.AutoSizeColumns();
            }
            else
            {
                // On the denied path the label is shown and the whole grid hidden, and no data is
                // loaded or bound.
                lblNotPermissionForCustomers.Visible = true;
                extendedGridEx.Visible = false;
            }
        }
    }
}
