/*
 * Sends this store's data to a central SQL Server database and reads shared data back, using
 * ADO.NET commands that each build their own connection from
 * DataBaseClass.ConnectionStringToCenterServer. Writes mostly go through stored procedures whose
 * parameter names are the nested enums' member names, and a procedure return value of -1 marks
 * failure. Sale and sale return documents are read through the Sale classes, then written header
 * first and rows after. SyncDiscountTables ties the parts together: it finds account rows the
 * center lacks, sends their linked documents, then the account rows, then removes center return
 * documents that no longer exist locally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MyMessageBoxNamespace;

namespace ValvoTo.Classes.Global
{
    /// <summary>
    /// All members are static. The only shared state is the two cached setting flags and the pair
    /// of fields that hand a customer id to the background total-sale thread.
    /// </summary>
    public class CenterServerClass
    {
        /// <summary>
        /// The code uses member names, not numeric values. ToString turns each name into a stored
        /// procedure parameter name, so HeaderID is sent as the parameter "HeaderID", and renaming
        /// a member changes what InsertSaleHeader receives.
        /// </summary>
        public enum SaleHeaderFields
        {
            HeaderID = 1,
            SequenceDocNumber,
            CustomerID,
            Date,
            Description,
            GetByDiscount,
            Payble,
            StoreID
        }

        /// <summary>
        /// These are the InsertSaleDetail parameter names. GoodCode and GoodName are read from the
        /// detail rows under the Goods.Good field names, so the detail table from GetDocWithDetails
        /// must carry those columns.
        /// </summary>
        public enum SaleDetailFields
        {
            DetailID = 1,
            HeaderID,
            CustomerID,
            GoodID,
            GoodCode,
            GoodName,
            UnitPrice,
            Count
        }

        /// <summary>
        /// These are the InsertSaleReturnHeader parameter names, and some also serve as column
        /// names in SQL text. SaleReturnHID is the key column queried in InsertSaleReturnDoc, and
        /// StoreID filters the rows in SyncDeletedSaleReturnDoc.
        /// </summary>
        public enum SaleReturnHeaderFields
        {
            SaleReturnHID = 1,
            SaleReturnDocNumber,
            SaleHeaderID,
            Date,
            TotalAmount,
            Description,
            CustomerID,
            ReturnByDiscount,
            StoreID
        }

        /// <summary>
        /// These are the InsertSaleReturnDetail parameter names, filled column for column from the
        /// rows of the return document's detail table.
        /// </summary>
        public enum SaleReturnDetailFields
        {
            SaleReturnDID = 1,
            HeaderID,
            SaleDetailID,
            GoodID,
            Count,
            Amount
        }

        /// <summary>
        /// These are the SaveStoreInfo parameter names and the tblStoresInfo column names.
        /// GetStoreInfo concatenates StoreFields.StoreID straight into SQL, which relies on the
        /// enum's ToString giving the bare member name.
        /// </summary>
        public enum StoreFields
        {
            StoreID = 1,
            StoreName,
            CustomerPreCode,
            StoreAddress
        }

        /// <summary>
        /// These are the InsertStoresMoein parameter names. InsertStoreAccount takes StoreID from
        /// GlobalSettingsClass instead of from a caller argument, and it sends no Date parameter.
        /// </summary>
        public enum StoreAccountFields
        {
            MoeinID = 1,
            StoreID,
            Debtor,
            Creditor,
            MoeinDescription,
            SaleHeaderID,
            Date,
            SaleReturnHeaderID
        }

        /// <summary>
        /// These are the InsertCustomersMoein parameter names. As in the store variant, StoreID
        /// comes from the current settings, not from the caller.
        /// </summary>
        public enum CustomerAccountFields
        {
            MoeinID = 1,
            CustomerID,
            Debtor,
            Creditor,
            MoeinDescription,
            SaleHeaderID,
            Date,
            StoreID,
            SaleReturnHeaderID
        }

        /// <summary>
        /// These are the InsertCustomerSaleDetail parameter names. StoreID is again filled from
        /// GlobalSettingsClass.StoreID.
        /// </summary>
        public enum CustomerSaleDetailFields
        {
            MoeinID = 1,
            CustomerID,
            GoodName,
            GoodCode,
            StoreID
        }

        /// <summary>
        /// This class name is passed to LogExceptions.LogThis so that log entries can be grouped by
        /// this class.
        /// </summary>
        private static readonly string _className = "CenterServerClass";
        /// <summary>
        /// Cache for the GroupCustomerInCenterServer setting. Null means the setting has not been
        /// read yet, and once a value is set it is kept for the life of the process.
        /// </summary>
        private static bool? _groupCustomerInCenterServer = null;

        /// <summary>
        /// Cache for CSAutoGroupBySale, filled and kept the same way as the flag above.
        /// </summary>
        private static bool? _csAutoGroupBySale = null;

        /// <summary>
        /// Reads the GroupCustomerInCenterServer column of tblGlobalSettings once and caches it.
        /// Both connection checks run on every get, before the cache is consulted. So even a cached
        /// true reads as false while the center link is off in settings or the server is
        /// unreachable, and that false is not cached.
        /// </summary>
        public static bool GroupCustomerInCenterServer
        {
            get
            {
                if (!GlobalSettingsClass.IsConnectToCenterServer)
                    return false;

                if (!DataBaseClass.CheckConnectionToCenterServer(GlobalSettingsClass.CenterServerAddress,
                    GlobalSettingsClass.CenterServerPass, false))
                    return false;

                // Only the first get that passes both checks reaches the database.
                if (!_groupCustomerInCenterServer.HasValue)
                {        
                    var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);
                    var cmd = new SqlCommand("SELECT GroupCustomerInCenterServer FROM tblGlobalSettings", connection);
                    if (connection.State != ConnectionState.Open)
                        connection.Open();
                    // ExecuteScalar returns the first column of the first row, so with several
                    // settings rows only the first one counts. With no rows it returns null, and
                    // the cache stays empty until the fallback below.
                    var obj = cmd.ExecuteScalar();
                    if (obj != null)
                    {
                        bool tempBool;
                        // A bit column comes back as a bool whose ToString is "True" or "False",
                        // which TryParse accepts. A DBNull gives an empty string, so TryParse
                        // fails, tempBool is false, and false is cached.
                        bool.TryParse(obj.ToString(), out tempBool);
                        _groupCustomerInCenterServer = tempBool;
                    }
                    if (connection.State != ConnectionState.Closed)
                        connection.Close();
                }

                // This covers the no-row case. False is cached so the query is not repeated on
                // later gets.
                if (!_groupCustomerInCenterServer.HasValue)
                    _groupCustomerInCenterServer = false;
                return _groupCustomerInCenterServer.Value;
            }
        }

        /// <summary>
        /// Same pattern as GroupCustomerInCenterServer, applied to the CSAutoGroupBySale column. It
        /// checks the connection on every get, queries only once, caches the parsed value, and
        /// falls back to a cached false when tblGlobalSettings has no row.
        /// </summary>
        public static bool CSAutoGroupBySale
        {
            get
            {
                if (!GlobalSettingsClass.IsConnectToCenterServer)
                    return false;

                if (!DataBaseClass.CheckConnectionToCenterServer(GlobalSettingsClass.CenterServerAddress,
                    GlobalSettingsClass.CenterServerPass, false))
                    return false;

                if (!_csAutoGroupBySale.HasValue)
                {
                    var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);
                    var cmd = new SqlCommand("SELECT CSAutoGroupBySale FROM tblGlobalSettings", connection);
                    if (connection.State != ConnectionState.Open)
                        connection.Open();
                    var obj = cmd.ExecuteScalar();
                    if (obj != null)
                    {
                        bool tempBool;
                        bool.TryParse(obj.ToString(), out tempBool);
                        _csAutoGroupBySale = tempBool;
                    }
                    if (connection.State != ConnectionState.Closed)
                        connection.Close();
                }

                if (!_csAutoGroupBySale.HasValue)
                    _csAutoGroupBySale = false;
                return _csAutoGroupBySale.Value;
            }
        }

        /// <summary>
        /// Sends this store's name, pre-code and address to SaveStoreInfo. When the center link is
        /// off in settings, nothing is sent and the MethodReturn is returned as constructed. A
        /// return value of -1 means failure, and the Error output text becomes the message. Any
        /// other value counts as success, including one that fails to parse and so reads as 0.
        /// Exceptions are logged and turned into a failed result carrying the exception message.
        /// </summary>
        public static MethodReturn SaveStoreInfo(Guid storeID, string storeName, long csPreCode, string storeAddress)
        {
            var result = new MethodReturn();
            if (!GlobalSettingsClass.IsConnectToCenterServer)
                return result;
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var cmd = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[SaveStoreInfo]"
                };

                cmd.Parameters.Add(new SqlParameter(StoreFields.StoreID.ToString(), storeID));
                cmd.Parameters.Add(new SqlParameter(StoreFields.StoreName.ToString(), storeName));
                cmd.Parameters.Add(new SqlParameter(StoreFields.CustomerPreCode.ToString(), csPreCode));
                cmd.Parameters.Add(new SqlParameter(StoreFields.StoreAddress.ToString(), storeAddress));

                // This output parameter holds up to 2000 characters. The procedure writes its
                // error text here, and the code reads it only when the return value is -1.
                var error = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                error.Direction = ParameterDirection.Output;

                // Receives the procedure's RETURN value, which ADO.NET fills once ExecuteNonQuery
                // has finished.
                var returnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                cmd.ExecuteNonQuery();

                // If the return value is null, WorkProperly keeps whatever the MethodReturn
                // constructor gave it.
                if (returnValue.Value != null)
                {
                    int tempInt;
                    int.TryParse(returnValue.Value.ToString(), out tempInt);
                    if (tempInt == -1)
                    {
                        if (error.Value != null)
                            result.Message = error.Value.ToString();
                        result.WorkProperly = false;
                    }
                    else
                        result.WorkProperly = true;
                }

                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                return result;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "SaveStoreInfo", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Looks up a store id by exact name in tblStoresInfo, with the name bound as a parameter.
        /// A null name is sent as an empty string. When several stores share the name, the first
        /// row returned wins. Guid.Empty comes back when nothing matches, when the column is not a
        /// Guid, or on any exception, so callers must treat Guid.Empty as not found.
        /// </summary>
        public static Guid GetStoreID(string storeName)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var adr = new SqlDataAdapter("SELECT [" + StoreFields.StoreID.ToString()
                    + "] FROM tblStoresInfo WHERE [" + StoreFields.StoreName.ToString() + "] = @StoreName", connection);
                adr.SelectCommand.Parameters.AddWithValue("@StoreName", storeName ?? string.Empty);

                var dataTable = new DataTable();
                // Fill opens a closed connection itself and closes it again afterwards, so this
                // method needs no explicit Open or Close.
                adr.Fill(dataTable);

                // Checking the type as well as the row count means a DBNull id yields Guid.Empty
                // instead of a cast exception.
                if ((dataTable.Rows.Count > 0) && (dataTable.Rows[0][0] is Guid))
                    return (Guid)dataTable.Rows[0][0];
                return Guid.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetStoreID", ex, true);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Returns every column of the tblStoresInfo row with the given id. The Guid is written
        /// into the SQL text in its default dashed form, inside quotes. An unknown id gives an
        /// empty table, while an exception gives null after logging, so callers must handle both.
        /// </summary>
        public static DataTable GetStoreInfo(Guid storeID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var adr = new SqlDataAdapter("SELECT * FROM tblStoresInfo WHERE ["
                    + StoreFields.StoreID + "] = '" + storeID + "'", connection);

                var dataTable = new DataTable();
                adr.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetStoreInfo", ex, true);
                return null;
            }
        }
        
        /// <summary>
        /// Writes one account row for the current store through InsertStoresMoein, linking it to a
        /// sale header and/or a sale return header. SyncDiscountTables passes Guid.Empty for
        /// whichever link is absent. Only WorkProperly is set from the return value (-1 means
        /// failure), and the Error output is not read.
        /// </summary>
        public static MethodReturn InsertStoreAccount(Guid moeinID, long debtore, long creditor, string MoeinDescription
            , Guid saleHeaderID, Guid saleReturnHeaderID)
        {
            var result = new MethodReturn();
            if (!GlobalSettingsClass.IsConnectToCenterServer)
                return result;
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var cmd = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertStoresMoein]"
                };

                cmd.Parameters.Add(new SqlParameter(StoreAccountFields.MoeinID.ToString(), moeinID));
                cmd.Parameters.Add(new SqlParameter(StoreAccountFields.StoreID.ToString(), GlobalSettingsClass.StoreID));
                cmd.Parameters.Add(new SqlParameter(StoreAccountFields.Debtor.ToString(), debtore));
                cmd.Parameters.Add(new SqlParameter(StoreAccountFields.Creditor.ToString(), creditor));
                cmd.Parameters.Add(new SqlParameter(StoreAccountFields.MoeinDescription.ToString(), MoeinDescription));
                cmd.Parameters.Add(new SqlParameter(StoreAccountFields.SaleHeaderID.ToString(), saleHeaderID));
                cmd.Parameters.Add(new SqlParameter(StoreAccountFields.SaleReturnHeaderID.ToString(), saleReturnHeaderID));

                var error = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                error.Direction = ParameterDirection.Output;

                var returnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                cmd.ExecuteNonQuery();

                if (returnValue.Value != null)
                {
                    int tempInt;
                    int.TryParse(returnValue.Value.ToString(), out tempInt);
                    if (tempInt == -1)
                        result.WorkProperly = false;
                    else
                        result.WorkProperly = true;
                }

                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                return result;
            }
            catch (Exception ex)
            {
                // Connection failures are recognised by text in the exception message. A message
                // containing "A network-related" or "Timeout" shows a warning box and returns
                // failure with no log entry and no message. Anything else is logged and its
                // message is returned. The match is case sensitive, so differently cased text
                // falls through to the logging branch.
                if (ex.Message.IndexOf("A network-related") != -1 || ex.Message.IndexOf("Timeout") != -1)
                {
                    // InsertCustomerAccount shows the same warning text and caption for the same
                    // two message patterns.
                    MyMessageBox.Show("ارتباط با سرور مرکزی برقرار نشد", "ثبت حساب", MyMessageBoxIcon.Warning);
                    result.WorkProperly = false;
                    return result;
                }
                LogExceptions.LogThis(_className, "InsertStoreAccount", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Sends one customer record to InsertCustomers, adding the current store's id, with
        /// parameter names taken from CS.CSClass.Fields. birthDay is passed as a string while
        /// memberDate is a DateTime. When the center link is off, the MethodReturn comes back
        /// unchanged. A return of -1 gives failure with the Error output text, and any other return
        /// value gives success.
        /// </summary>
        public static MethodReturn SaveCustomers(Guid csid, long csCode, string type, string name, string lName, string phone1, string phone2,
            string cellPhone, string fax, string eMail, string birthDay, string sex, string melliCode, string address,
            DateTime memberDate, string description, string cp1, string cp2, string cp3, string cpln1, string cpln2, string cpln3,
            bool allowClubEdit)
        {
            var result = new MethodReturn();
            if (!GlobalSettingsClass.IsConnectToCenterServer)
                return result;
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var cmd = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertCustomers]"
                };

                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.CSID.ToString(), csid));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.CSCode.ToString(), csCode));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.Type.ToString(), type));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.Name.ToString(), name));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.LName.ToString(), lName));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.Phone1.ToString(), phone1));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.Phone2.ToString(), phone2));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.CellPhone.ToString(), cellPhone));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.Fax.ToString(), fax));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.EMail.ToString(), eMail));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.Birthday.ToString(), birthDay));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.Sex.ToString(), sex));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.MelliCode.ToString(), melliCode));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.Address.ToString(), address));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.MemberDate.ToString(), memberDate));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.Description.ToString(), description));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.CP1.ToString(), cp1));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.CP2.ToString(), cp2));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.CP3.ToString(), cp3));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.CPLN1.ToString(), cpln1));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.CPLN2.ToString(), cpln2));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.CPLN3.ToString(), cpln3));
                // The StoreID parameter name comes from GlobalSettingsClass.GlobalSettingsFields,
                // not from CS.CSClass.Fields, so the two enums must agree on the spelling the
                // procedure expects.
                cmd.Parameters.Add(new SqlParameter(GlobalSettingsClass.GlobalSettingsFields.StoreID.ToString(), GlobalSettingsClass.StoreID));
                cmd.Parameters.Add(new SqlParameter(CS.CSClass.Fields.AllowClubEdit.ToString(), allowClubEdit));

                var error = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                error.Direction = ParameterDirection.Output;

                var returnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                cmd.ExecuteNonQuery();

                if (returnValue.Value != null)
                {
                    int tempInt;
                    int.TryParse(returnValue.Value.ToString(), out tempInt);
                    if (tempInt == -1)
                    {
                        result.WorkProperly = false;
                        if (error.Value != null)
                            result.Message = error.Value.ToString();
                    }
                    else
                        result.WorkProperly = true;
                }

                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                return result;
            }
            catch (Exception ex)
            {
                // The log entry is named after the stored procedure, InsertCustomers, not after
                // this method.
                LogExceptions.LogThis(_className, "InsertCustomers", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Removes the tblCustomers row with this CSID from the center. It does not check the
        /// IsConnectToCenterServer setting and returns nothing, and any exception is only logged.
        /// Callers therefore cannot tell whether a row was deleted, and an id with no row is not an
        /// error.
        /// </summary>
        public static void DeleteCustomer(Guid customerID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var cmd = new SqlCommand("DELETE tblCustomers WHERE CSID = '" + customerID.ToString() + "'", connection);

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                cmd.ExecuteNonQuery();

                if (connection.State != ConnectionState.Closed)
                    connection.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "DeleteCustomer", ex, true);
            }
        }

        /// <summary>
        /// Returns all center customers from every store, or null after logging when the query
        /// fails.
        /// </summary>
        public static DataTable GetAllCustomers()
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var adr = new SqlDataAdapter("SELECT * FROM tblCustomers", connection);
                var dataTable = new DataTable();
                adr.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllCustomers", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the center row for one CSID, an empty table when the id is absent, or null on
        /// error.
        /// </summary>
        public static DataTable GetCustomer(Guid csID)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var adr = new SqlDataAdapter("SELECT * FROM tblCustomers WHERE ["
                    + CS.CSClass.Fields.CSID + "] = '" + csID + "'", connection);
                var dataTable = new DataTable();
                adr.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCustomer", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the center customers whose StoreID differs from GlobalSettingsClass.StoreID.
        /// Rows with a NULL StoreID match neither this query nor GetAllCustomersOfThisStore,
        /// because SQL comparisons with NULL are never true. Errors are logged under the name
        /// GetAllCustomers.
        /// </summary>
        public static DataTable GetAllCustomersOfAnotherStors()
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var adr = new SqlDataAdapter("SELECT * FROM tblCustomers WHERE [" + CS.CSClass.Fields.StoreID + "]" + " <> '" + GlobalSettingsClass.StoreID + "'", connection);
                var dataTable = new DataTable();
                adr.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllCustomers", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the center customers registered under GlobalSettingsClass.StoreID. Together with
        /// GetAllCustomersOfAnotherStors it splits the non-NULL StoreID rows of tblCustomers into
        /// two disjoint sets.
        /// </summary>
        public static DataTable GetAllCustomersOfThisStore()
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var adr = new SqlDataAdapter("SELECT * FROM tblCustomers WHERE [" + CS.CSClass.Fields.StoreID + "]" + " = '" + GlobalSettingsClass.StoreID + "'", connection);
                var dataTable = new DataTable();
                adr.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllCustomersOfThisStore", ex, true);
                return null;
            }
        }
        
        /// <summary>
        /// Writes one customer account row through InsertCustomersMoein, tagged with the current
        /// store. Success and failure follow the same rules as InsertStoreAccount, including the
        /// warning box on network or timeout messages. From SyncDiscountTables, debtor and creditor
        /// arrive already parsed (0 if unparsable), and the header ids are Guid.Empty unless
        /// tblConMoeinConsAndDocs links a document.
        /// </summary>
        public static MethodReturn InsertCustomerAccount(Guid moeinID, Guid customerID,
            long debtore, long creditor, string MoeinDescription, Guid saleHeaderID, Guid saleReturnHeaderID)
        {
            var result = new MethodReturn();
            if (!GlobalSettingsClass.IsConnectToCenterServer)
                return result;
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var cmd = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertCustomersMoein]"
                };

                cmd.Parameters.Add(new SqlParameter(CustomerAccountFields.MoeinID.ToString(), moeinID));
                cmd.Parameters.Add(new SqlParameter(CustomerAccountFields.CustomerID.ToString(), customerID));
                cmd.Parameters.Add(new SqlParameter(CustomerAccountFields.Debtor.ToString(), debtore));
                cmd.Parameters.Add(new SqlParameter(CustomerAccountFields.Creditor.ToString(), creditor));
                cmd.Parameters.Add(new SqlParameter(CustomerAccountFields.MoeinDescription.ToString(), MoeinDescription));
                cmd.Parameters.Add(new SqlParameter(CustomerAccountFields.SaleHeaderID.ToString(), saleHeaderID));
                cmd.Parameters.Add(new SqlParameter(CustomerAccountFields.SaleReturnHeaderID.ToString(), saleReturnHeaderID));
                cmd.Parameters.Add(new SqlParameter(CustomerAccountFields.StoreID.ToString(), GlobalSettingsClass.StoreID ));

                var error = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                error.Direction = ParameterDirection.Output;

                var returnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                cmd.ExecuteNonQuery();

                if (returnValue.Value != null)
                {
                    int tempInt;
                    int.TryParse(returnValue.Value.ToString(), out tempInt);
                    if (tempInt == -1)
                        result.WorkProperly = false;
                    else
                        result.WorkProperly = true;
                }

                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                return result;
            }
            catch (Exception ex)
            {
                if (ex.Message.IndexOf("A network-related") != -1 || ex.Message.IndexOf("Timeout") != -1)
                {
                    MyMessageBox.Show("ارتباط با سرور مرکزی برقرار نشد", "ثبت حساب", MyMessageBoxIcon.Warning);
                    result.WorkProperly = false;
                    return result;
                }
                LogExceptions.LogThis(_className, "InsertCustomerAccount", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Records a good name and code against a customer and an account row via
        /// InsertCustomerSaleDetail. This procedure call declares no Error output, so a -1 return
        /// yields failure with an empty message.
        /// </summary>
        public static MethodReturn InsertCustomerSaleDetail(Guid moeinID, Guid customerID, string goodName , string goodCode)
        {
            var result = new MethodReturn();
            if (!GlobalSettingsClass.IsConnectToCenterServer)
                return result;
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var cmd = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertCustomerSaleDetail]"
                };

                cmd.Parameters.Add(new SqlParameter(CustomerSaleDetailFields.MoeinID.ToString(), moeinID));
                cmd.Parameters.Add(new SqlParameter(CustomerSaleDetailFields.CustomerID.ToString(), customerID));
                cmd.Parameters.Add(new SqlParameter(CustomerSaleDetailFields.GoodName.ToString(), goodName));
                cmd.Parameters.Add(new SqlParameter(CustomerSaleDetailFields.GoodCode.ToString(), goodCode));
                cmd.Parameters.Add(new SqlParameter(CustomerSaleDetailFields.StoreID.ToString(), GlobalSettingsClass.StoreID));

                var returnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                cmd.ExecuteNonQuery();

                if (returnValue.Value != null)
                {
                    int tempInt;
                    int.TryParse(returnValue.Value.ToString(), out tempInt);
                    if (tempInt == -1)
                        result.WorkProperly = false;
                    else
                        result.WorkProperly = true;
                }

                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                return result;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "InsertCustomerSaleDetail", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Asks GetCustomerDiscountAccount for a customer's balance and passes it back through the
        /// ref arguments. The balance goes into discountReminder, and its sign picks one of three
        /// fixed labels. A -1 return throws, and the exception is caught and logged, leaving both
        /// ref arguments as the caller passed them. If Result comes back as DBNull, TryParse on its
        /// empty text fails and sets discountReminder to 0, so the zero label is chosen.
        /// </summary>
        public static void GetCustomerDiscountAccount(Guid customerID, ref long discountReminder, ref string discountAccountState)
        {
            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var cmd = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetCustomerDiscountAccount]",
                    Parameters = { new SqlParameter("CustomerID", customerID) }
                };

                // Declared BigInt so that balances beyond the int range, such as 3,000,000,000,
                // still fit the long they are parsed into.
                var result = cmd.Parameters.Add("Result", SqlDbType.BigInt);
                result.Direction = ParameterDirection.Output;

                var returnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                cmd.ExecuteNonQuery();

                if (returnValue.Value != null)
                {
                    int tempInt;
                    int.TryParse(returnValue.Value.ToString(), out tempInt);

                    // The only report of this -1 return is the thrown exception, which reaches the
                    // log through the catch block below.
                    if (tempInt == -1)
                        throw new Exception("Wrong Encrypt!");

                    if (result.Value != null)
                        long.TryParse(result.Value.ToString(), out discountReminder);
                }

                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                // Three separate ifs, but their conditions exclude each other, so exactly one
                // label is set. A Result of -1500 picks the first, 0 the second, and 2500 the
                // third.
                if (discountReminder < 0)
                    discountAccountState = "بستانکار";
                if (discountReminder == 0)
                    discountAccountState = "تسویه";
                if (discountReminder > 0)
                    discountAccountState = "بدهکار";
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCustomerDiscountAccount", ex, true);
            }
        }

        /// <summary>
        /// Uploads the total sale of every row returned by CS.CSClass.GetAllCS(false). It checks
        /// the center connection once before loading the rows and once after. It then calls
        /// DoInsertCSTotalSale on the calling thread with checkConnection false, so no check is
        /// made per row. Rows whose CSID is not a Guid are skipped. Exceptions are logged with
        /// false as the last argument, unlike most methods here.
        /// </summary>
        public static void InsertAllCSTotalSale()
        {
            try
            {
                if (!DataBaseClass.CheckConnectionToCenterServer())
                    return;

                var dataTable = CS.CSClass.GetAllCS(false);

                if ((dataTable == null) || !DataBaseClass.CheckConnectionToCenterServer(false))
                    return;

                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    if (dataTable.Rows[i][CS.CSClass.Fields.CSID.ToString()] is Guid)
                        DoInsertCSTotalSale((Guid)dataTable.Rows[i][CS.CSClass.Fields.CSID.ToString()], false);
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "InsertAllCSTotalSale", ex, false);
            }
        }

        /// <summary>
        /// Shared with the background thread. InsertCSTotalSale(Guid, bool) stores the id here, and
        /// the parameterless overload reads it when its thread runs.
        /// </summary>
        private static Guid _csIDForInsertTotalBuy = Guid.Empty;
        /// <summary>
        /// Together with the stored id, this counter decides whether a repeat call for the same id
        /// starts a thread or resets instead.
        /// </summary>
        private static int _insertCSTotalSaleCount = 0;

        /// <summary>
        /// Starts a background upload of a customer's total sale unless the previous call was for
        /// the same id and already started one. Trace for id X: the first call sees count 0 below
        /// 1, so count becomes 1 and a thread starts. A second call for X sees the same id and
        /// count 1, so count resets to 0 and nothing starts. A third call for X starts a thread
        /// again. A call for a different id always starts a thread and adds one to the count.
        /// </summary>
        public static void InsertCSTotalSale(Guid csid, bool useThread)
        {
            if ((_csIDForInsertTotalBuy != csid) || (_insertCSTotalSaleCount < 1))
            {
                _insertCSTotalSaleCount++;
                _csIDForInsertTotalBuy = csid;

                // The thread runs the parameterless overload, which reads _csIDForInsertTotalBuy
                // when it runs, not when the thread is created.
                var thread = new System.Threading.Thread(InsertCSTotalSale);
                // A newly created thread is always Unstarted, so this check always passes.
                if (thread.ThreadState == System.Threading.ThreadState.Unstarted)
                    thread.Start();
            }
            else
                _insertCSTotalSaleCount = 0;
        }

        /// <summary>
        /// Thread entry point. It passes true so that the background thread checks the center
        /// connection itself before doing any work.
        /// </summary>
        private static void InsertCSTotalSale()
        {
            DoInsertCSTotalSale(_csIDForInsertTotalBuy, true);
        }

        /// <summary>
        /// Gets the customer's total sale from Sale.SaleHeaderDocClass.GetTotalSaleOfCustomer and
        /// sends it to InsertCustomerTotalSale, together with this store and the selected account
        /// year. A total of zero or less sends nothing, so the center keeps whatever it already
        /// had. Passing checkConnection false skips the reachability check, for callers that have
        /// just made it. No return value is read, and failures are only logged.
        /// </summary>
        public static void DoInsertCSTotalSale(Guid csid, bool checkConnection)
        {
            try
            {
                if (checkConnection && !DataBaseClass.CheckConnectionToCenterServer(false))
                    return;

                var totalSale = Sale.SaleHeaderDocClass.GetTotalSaleOfCustomer(csid);
                if (totalSale > 0)
                {
                    var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                    var cmd = new SqlCommand();
                    cmd.Connection = connection;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "[dbo].[InsertCustomerTotalSale]";
                    cmd.Parameters.Add(new SqlParameter("CSID", csid));
                    cmd.Parameters.Add(new SqlParameter("StoreID", GlobalSettingsClass.StoreID));
                    // The account year is read from OtherTables.AccountYearClass at the moment of
                    // the call.
                    cmd.Parameters.Add(new SqlParameter("AccountYearID", OtherTables.AccountYearClass.SelectedAccountYear));
                    cmd.Parameters.Add(new SqlParameter("TotalSale", totalSale));


                    if (connection.State != ConnectionState.Open)
                        connection.Open();

                    cmd.ExecuteNonQuery();

                    if (connection.State != ConnectionState.Closed)
                        connection.Close();
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "InsertCSTotalSale", ex, true);
            }
        }

        /// <summary>
        /// Sets LastSaleAmount on the center customer row for this CSID. The number is written into
        /// the SQL text as a quoted string, so 125000 becomes '125000' and SQL Server converts it
        /// to the column type. Nothing happens when the center is unreachable, and an id with no
        /// row updates nothing without raising an error.
        /// </summary>
        public static void InsertLastSaleAmount(Guid csid, long anount)
        {
            try
            {
                if (!DataBaseClass.CheckConnectionToCenterServer(false))
                    return;

                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var adr = new SqlCommand("UPDATE " +
                    "tblCustomers SET LastSaleAmount = '" + anount.ToString()
                    + "' WHERE CSID = '" + csid.ToString() + "'",
               connection);

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                adr.ExecuteNonQuery();

                if (connection.State != ConnectionState.Closed)
                    connection.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "InsertLastSaleAmount", ex, true);
            }
        }

        /// <summary>
        /// Returns the sum of TotalSale over the tblCSTotalSale rows for this CSID, with no store
        /// or account-year filter. It returns 0 when the center is unreachable or on error. Log
        /// entries use the name GetCSTotalSaleLocal.
        /// </summary>
        public static long GetCSTotalSale(Guid csid)
        {
            try
            {
                if (!DataBaseClass.CheckConnectionToCenterServer(false))
                    return 0;

                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var cmd = new SqlCommand("SELECT " +
                    "SUM(TotalSale) FROM tblCSTotalSale WHERE CSID = '" + csid.ToString() + "'",
               connection);

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                // With no matching rows, SUM yields NULL, so ExecuteScalar returns DBNull, not
                // null. TryParse on its empty text fails, so 0 is returned through the first
                // branch. Rows of 40000 and 60000 give 100000.
                var result = cmd.ExecuteScalar();

                if (result != null)
                {
                    long tempLong;
                    long.TryParse(result.ToString(), out tempLong);
                    if (connection.State != ConnectionState.Closed)
                        connection.Close();
                    return tempLong;
                }

                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                return 0;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCSTotalSaleLocal", ex, true);
                return 0;
            }
        }

        /// <summary>
        /// Copies one sale document to the center. If the header id is already there, only the
        /// detail rows are replaced, through SyncSaleDetailDocs, and success is reported without
        /// rewriting the header. Otherwise the document is loaded through
        /// Sale.SaleHeaderDocClass.GetDocWithDetails. It is refused when it lacks a header or any
        /// detail row, or when its customer is one of the two BaseObjects ids. If accepted, it is
        /// written header first, then one InsertSaleDetail call per row, all on one open
        /// connection.
        /// </summary>
        public static MethodReturn InsertSaleDoc(Guid headerID, bool updateDetails)
        {
            var result = new MethodReturn();
            try
            {
                // When center syncing is off in settings, nothing is sent and the MethodReturn is
                // returned as constructed.
                if (!GlobalSettingsClass.IsConnectToCenterServer)
                    return result;

                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                // Existence test on the center copy. Any count above zero takes the detail-only
                // path.
                var countObj = new SqlCommand("SELECT COUNT(*) FROM tblSaleHeader WHERE HeaderID = '" + headerID.ToString() + "'"
                    , connection).ExecuteScalar();

                if (countObj != null)
                {
                    int count;
                    int.TryParse(countObj.ToString(), out count);
                    if (count > 0)
                    {
                        // Closed here because SyncSaleDetailDocs opens a connection of its own.
                        if (connection.State != ConnectionState.Closed)
                            connection.Close();
                        SyncSaleDetailDocs(headerID);
                        result.WorkProperly = true;
                        return result;
                    }
                }

                // Table 0 must hold the header and table 1 the detail rows. A document with an
                // empty detail table counts as incomplete and is refused.
                var dataSet = Sale.SaleHeaderDocClass.GetDocWithDetails(headerID);
                if ((dataSet == null) || (dataSet.Tables.Count < 2) || (dataSet.Tables[0].Rows.Count == 0)
                    || (dataSet.Tables[1].Rows.Count == 0))
                {
                    result.WorkProperly = false;
                    return result;
                }

                var headerTable = dataSet.Tables[0];
                var detailTable = dataSet.Tables[1];

                // Sales to BaseObjects.RegularCustomerID or KioskCustomerID are not sent. The cast
                // throws if CustomerID is DBNull, which ends in the catch block as a failed
                // result.
                if ((((Guid)headerTable.Rows[0][Sale.SaleHeaderDocClass.Fields.CustomerID.ToString()] == BaseObjects.RegularCustomerID) ||
                    ((Guid)headerTable.Rows[0][Sale.SaleHeaderDocClass.Fields.CustomerID.ToString()] == BaseObjects.KioskCustomerID)))
                {
                    result.WorkProperly = false;
                    return result;
                }

                // StoreID is filled from the current settings, so the center header is tagged with
                // this store.
                var cmd = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertSaleHeader]",
                    Parameters =
                    {
                        new SqlParameter(CenterServerClass.SaleHeaderFields.HeaderID.ToString(), headerTable.Rows[0][Sale.SaleHeaderDocClass.Fields.HeaderID.ToString()]),
                        new SqlParameter(CenterServerClass.SaleHeaderFields.SequenceDocNumber.ToString(), headerTable.Rows[0][Sale.SaleHeaderDocClass.Fields.SequenceDocNumber.ToString()]),
                        new SqlParameter(CenterServerClass.SaleHeaderFields.CustomerID.ToString(), headerTable.Rows[0][Sale.SaleHeaderDocClass.Fields.CustomerID.ToString()]),
                        new SqlParameter(CenterServerClass.SaleHeaderFields.Date.ToString(), headerTable.Rows[0][Sale.SaleHeaderDocClass.Fields.Date.ToString()]), 
                        new SqlParameter(CenterServerClass.SaleHeaderFields.Description.ToString(), headerTable.Rows[0][Sale.SaleHeaderDocClass.Fields.Description.ToString()]),
                        new SqlParameter(CenterServerClass.SaleHeaderFields.GetByDiscount.ToString(), headerTable.Rows[0][Sale.SaleHeaderDocClass.Fields.GetByDiscount.ToString()]),
                        new SqlParameter(CenterServerClass.SaleHeaderFields.Payble.ToString(), headerTable.Rows[0][Sale.SaleHeaderDocClass.Fields.Payble.ToString()]),
                        new SqlParameter(CenterServerClass.SaleHeaderFields.StoreID.ToString(), GlobalSettingsClass.StoreID),
                    }
                };

                // Each statement takes effect on its own. If a detail insert throws, the header
                // already written stays at the center. The next call for this id then finds it and
                // rebuilds the detail rows through SyncSaleDetailDocs.
                cmd.ExecuteNonQuery();

                // One InsertSaleDetail call per row, in the order the table holds them, reusing
                // the header's open connection.
                for (int i = 0; i < detailTable.Rows.Count; i++)
                {
                    var cmdDetails = new SqlCommand
                    {
                        Connection = connection,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "[dbo].[InsertSaleDetail]",
                        Parameters =
                        {
                            new SqlParameter(CenterServerClass.SaleDetailFields.DetailID.ToString(), detailTable.Rows[i][Sale.SaleDetailDocClass.Fields.DetailID.ToString()]),
                            new SqlParameter(CenterServerClass.SaleDetailFields.HeaderID.ToString(), detailTable.Rows[i][Sale.SaleDetailDocClass.Fields.HeaderDocID.ToString()]),
                            new SqlParameter(CenterServerClass.SaleDetailFields.GoodID.ToString(), detailTable.Rows[i][Sale.SaleDetailDocClass.Fields.GoodID.ToString()]),
                            new SqlParameter(CenterServerClass.SaleDetailFields.GoodCode.ToString(), detailTable.Rows[i][Goods.Good.Fields.GoodCode.ToString()]),
                            new SqlParameter(CenterServerClass.SaleDetailFields.GoodName.ToString(), detailTable.Rows[i][Goods.Good.Fields.GoodName.ToString()]),
                            new SqlParameter(CenterServerClass.SaleDetailFields.UnitPrice.ToString(), detailTable.Rows[i][Sale.SaleDetailDocClass.Fields.UnitPrice.ToString()]),
                            new SqlParameter(CenterServerClass.SaleDetailFields.Count.ToString(), detailTable.Rows[i][Sale.SaleDetailDocClass.Fields.Count.ToString()]),
                        }
                    };

                    cmdDetails.ExecuteNonQuery();
                }

                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                result.WorkProperly = true;
                return result;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "InsertSaleDoc", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Makes the center detail rows of a sale match the ones from GetDocWithDetails. It deletes
        /// every tblSaleDetail row for the header, then inserts each row through InsertSaleDetail.
        /// If the document is missing or has no detail rows, it returns before deleting anything,
        /// so the center keeps its rows. Errors are only logged, so InsertSaleDoc still reports
        /// success after a failed sync.
        /// </summary>
        private static void SyncSaleDetailDocs(Guid headerId)
        {
            try
            {
                var dataSet = Sale.SaleHeaderDocClass.GetDocWithDetails(headerId);
                if ((dataSet == null) || (dataSet.Tables.Count < 2) || (dataSet.Tables[0].Rows.Count == 0) || (dataSet.Tables[1].Rows.Count == 0))
                {
                    return;
                }

                var detailTable = dataSet.Tables[1];
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                // Deleting first means that detail rows removed from the document also disappear
                // from the center copy.
                var clearDetailsCommand = new SqlCommand($"DELETE tblSaleDetail WHERE [HeaderID] = '{headerId}'", connection);
                // Opened without a state check because the connection was created just above and
                // is still closed.
                connection.Open();
                clearDetailsCommand.ExecuteNonQuery();

                for (int i = 0; i < detailTable.Rows.Count; i++)
                {
                    var cmdDetails = new SqlCommand
                    {
                        Connection = connection,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "[dbo].[InsertSaleDetail]",
                        Parameters =
                        {
                            new SqlParameter(CenterServerClass.SaleDetailFields.DetailID.ToString(), detailTable.Rows[i][Sale.SaleDetailDocClass.Fields.DetailID.ToString()]),
                            new SqlParameter(CenterServerClass.SaleDetailFields.HeaderID.ToString(), detailTable.Rows[i][Sale.SaleDetailDocClass.Fields.HeaderDocID.ToString()]),
                            new SqlParameter(CenterServerClass.SaleDetailFields.GoodID.ToString(), detailTable.Rows[i][Sale.SaleDetailDocClass.Fields.GoodID.ToString()]),
                            new SqlParameter(CenterServerClass.SaleDetailFields.GoodCode.ToString(), detailTable.Rows[i][Goods.Good.Fields.GoodCode.ToString()]),
                            new SqlParameter(CenterServerClass.SaleDetailFields.GoodName.ToString(), detailTable.Rows[i][Goods.Good.Fields.GoodName.ToString()]),
                            new SqlParameter(CenterServerClass.SaleDetailFields.UnitPrice.ToString(), detailTable.Rows[i][Sale.SaleDetailDocClass.Fields.UnitPrice.ToString()]),
                            new SqlParameter(CenterServerClass.SaleDetailFields.Count.ToString(), detailTable.Rows[i][Sale.SaleDetailDocClass.Fields.Count.ToString()]),
                        }
                    };

                    cmdDetails.ExecuteNonQuery();
                }

                connection.Close();
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "SyncSaleDetailDocs", exception, true);
            }
        }

        /// <summary>
        /// Copies one sale return document to the center through InsertSaleReturnHeader and
        /// InsertSaleReturnDetail. An id already in tblSaleReturnHeader counts as success, and
        /// nothing is sent again, not even the detail rows. A document without a header or without
        /// any detail row gives failure. There is no customer filter here, unlike InsertSaleDoc.
        /// </summary>
        public static MethodReturn InsertSaleReturnDoc(Guid headerID)
        {
            var result = new MethodReturn();
            try
            {
                if (!GlobalSettingsClass.IsConnectToCenterServer)
                    return result;
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                // The column name comes from SaleReturnHeaderFields.SaleReturnHID, so the enum
                // member must match the center column.
                var countObj = new SqlCommand("SELECT COUNT(*) FROM tblSaleReturnHeader WHERE [" + CenterServerClass.SaleReturnHeaderFields.SaleReturnHID + "] = '" + headerID.ToString() + "'"
                    , connection).ExecuteScalar();

                if (countObj != null)
                {
                    int count;
                    int.TryParse(countObj.ToString(), out count);
                    if (count > 0)
                    {
                        if (connection.State != ConnectionState.Closed)
                            connection.Close();
                        result.WorkProperly = true;
                        return result;
                    }
                }

                // Loaded through Sale.SaleReturnHeaderClass. Table 0 is the return header and
                // table 1 holds its rows.
                var dataSet = Sale.SaleReturnHeaderClass.GetDocWithDetails(headerID);
                if ((dataSet == null) || (dataSet.Tables.Count < 2) || (dataSet.Tables[0].Rows.Count == 0)
                    || (dataSet.Tables[1].Rows.Count == 0))
                {
                    if (connection.State != ConnectionState.Closed)
                        connection.Close();
                    result.WorkProperly = false;
                    return result;
                }

                var headerTable = dataSet.Tables[0];
                var detailTable = dataSet.Tables[1];

                // The header's CSID column feeds the CustomerID parameter. The other values map
                // between fields with identical names, and StoreID comes from settings.
                var cmd = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertSaleReturnHeader]",
                    Parameters =
                    {
                        new SqlParameter(SaleReturnHeaderFields.SaleReturnHID.ToString(), headerTable.Rows[0][Sale.SaleReturnHeaderClass.Fields.SaleReturnHID.ToString()]),
                        new SqlParameter(SaleReturnHeaderFields.SaleReturnDocNumber.ToString(), headerTable.Rows[0][Sale.SaleReturnHeaderClass.Fields.SaleReturnDocNumber.ToString()]),
                        new SqlParameter(SaleReturnHeaderFields.SaleHeaderID.ToString(), headerTable.Rows[0][Sale.SaleReturnHeaderClass.Fields.SaleHeaderID.ToString()]),
                        new SqlParameter(SaleReturnHeaderFields.Date.ToString(), headerTable.Rows[0][Sale.SaleReturnHeaderClass.Fields.Date.ToString()]),
                        new SqlParameter(SaleReturnHeaderFields.TotalAmount.ToString(), headerTable.Rows[0][Sale.SaleReturnHeaderClass.Fields.TotalAmount.ToString()]),
                        new SqlParameter(SaleReturnHeaderFields.Description.ToString(), headerTable.Rows[0][Sale.SaleReturnHeaderClass.Fields.Description.ToString()]),
                        new SqlParameter(SaleReturnHeaderFields.CustomerID.ToString(), headerTable.Rows[0][Sale.SaleReturnHeaderClass.Fields.CSID.ToString()]),
                        new SqlParameter(SaleReturnHeaderFields.ReturnByDiscount.ToString(), headerTable.Rows[0][Sale.SaleReturnHeaderClass.Fields.ReturnByDiscount.ToString()]),
                        new SqlParameter(SaleReturnHeaderFields.StoreID.ToString(), GlobalSettingsClass.StoreID),
                    }
                };

                // Header first, then each row on the same connection, with each statement taking
                // effect on its own.
                cmd.ExecuteNonQuery();

                for (int i = 0; i < detailTable.Rows.Count; i++)
                {
                    var cmdDetails = new SqlCommand
                    {
                        Connection = connection,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "[dbo].[InsertSaleReturnDetail]",
                        Parameters =
                        {
                            new SqlParameter(SaleReturnDetailFields.SaleReturnDID.ToString(), detailTable.Rows[i][Sale.SaleReturnDetailClass.Fields.SaleReturnDID.ToString()]),
                            new SqlParameter(SaleReturnDetailFields.HeaderID.ToString(), detailTable.Rows[i][Sale.SaleReturnDetailClass.Fields.HeaderID.ToString()]),
                            new SqlParameter(SaleReturnDetailFields.SaleDetailID.ToString(), detailTable.Rows[i][Sale.SaleReturnDetailClass.Fields.SaleDetailID.ToString()]),
                            new SqlParameter(SaleReturnDetailFields.GoodID.ToString(), detailTable.Rows[i][Sale.SaleReturnDetailClass.Fields.GoodID.ToString()]),
                            new SqlParameter(SaleReturnDetailFields.Count.ToString(), detailTable.Rows[i][Sale.SaleReturnDetailClass.Fields.Count.ToString()]),
                            new SqlParameter(SaleReturnDetailFields.Amount.ToString(), detailTable.Rows[i][Sale.SaleReturnDetailClass.Fields.Amount.ToString()]),
                        }
                    };

                    cmdDetails.ExecuteNonQuery();
                }

                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                result.WorkProperly = true;
                return result;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "InsertSaleReturnDoc", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Removes one sale return document and everything tied to it from the center, in this
        /// order: store account rows, customer account rows, detail rows, then the header. Rows
        /// that refer to the header by SaleReturnHeaderID or HeaderID are therefore deleted before
        /// it. Nothing happens when syncing is off or the server is unreachable. Errors are only
        /// logged, and a failing delete stops the ones after it.
        /// </summary>
        public static void DeleteSaleReturnDoc(Guid headerID)
        {
            try
            {
                if (!GlobalSettingsClass.IsConnectToCenterServer)
                    return;

                if (!DataBaseClass.CheckConnectionToCenterServer(false))
                    return;

                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                var storesMoein = new SqlCommand("DELETE tblStoresMoein WHERE SaleReturnHeaderID = '"
                    + headerID.ToString() + "'", connection);

                var adr = new SqlCommand("DELETE tblCustomersMoein WHERE SaleReturnHeaderID = '"
                    + headerID.ToString() + "'", connection);

                var adrDetail = new SqlCommand("DELETE tblSaleReturnDetail WHERE HeaderID = '"
                    + headerID.ToString() + "'", connection);

                var adrHeader = new SqlCommand("DELETE tblSaleReturnHeader WHERE SaleReturnHID = '"
                    + headerID.ToString() + "'", connection);

                storesMoein.ExecuteNonQuery();
                adr.ExecuteNonQuery();
                adrDetail.ExecuteNonQuery();
                adrHeader.ExecuteNonQuery();

                if (connection.State != ConnectionState.Closed)
                    connection.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "DeleteSaleReturnDoc", ex, true);
            }
        }

        /// <summary>
        /// Removes from the center every sale return document of this store that no longer exists
        /// locally. It loads this store's return headers from the center. For each SaleReturnHID it
        /// counts matching rows in tblSaleReturnHeaderDocs on the DataBaseClass.ConnectionString
        /// database. A count of zero triggers the same four deletes as DeleteSaleReturnDoc. It
        /// checks only reachability, not IsConnectToCenterServer.
        /// </summary>
        public static void SyncDeletedSaleReturnDoc()
        {
            try
            {
                if (!DataBaseClass.CheckConnectionToCenterServer(false))
                    return;

                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                var adr = new SqlDataAdapter("SELECT * FROM tblSaleReturnHeader WHERE [" + CenterServerClass.SaleReturnHeaderFields.StoreID.ToString()
                    + "]" + " = '" + GlobalSettingsClass.StoreID.ToString() + "'", connection);
                var dataTable = new DataTable();

                // The center headers are read into memory first, so the deletes in the loop do not
                // affect the rows being walked.
                adr.Fill(dataTable);

                var localConnection = new SqlConnection(DataBaseClass.ConnectionString);

                if (localConnection.State != ConnectionState.Open)
                    localConnection.Open();

                if (connection.State != ConnectionState.Open)
                    connection.Open();

                for (var i = 0; i < dataTable.Rows.Count; i++)
                {
                    // The cast needs SaleReturnHID to be non-NULL. A NULL throws and ends the
                    // whole pass in the catch block.
                    var saleReturnHID = (Guid)dataTable.Rows[i]["SaleReturnHID"];
                    var countObj = new SqlCommand("SELECT COUNT(*) FROM tblSaleReturnHeaderDocs WHERE SaleReturnHID = '"
                        + saleReturnHID.ToString() + "'", localConnection).ExecuteScalar();
                    if (countObj != null)
                    {
                        int count;
                        int.TryParse(countObj.ToString(), out count);
                        // Only a count of zero deletes. A null result from the local count leaves
                        // the center document in place.
                        if (count == 0)
                        {
                            var storesMoein = new SqlCommand("DELETE tblStoresMoein WHERE SaleReturnHeaderID = '"
                                + saleReturnHID.ToString() + "'", connection);

                            var adr1 = new SqlCommand("DELETE tblCustomersMoein WHERE SaleReturnHeaderID = '"
                                + saleReturnHID.ToString() + "'", connection);

                            var adrDetail = new SqlCommand("DELETE tblSaleReturnDetail WHERE HeaderID = '"
                                + saleReturnHID.ToString() + "'", connection);

                            var adrHeader = new SqlCommand("DELETE tblSaleReturnHeader WHERE SaleReturnHID = '"
                                + saleReturnHID.ToString() + "'", connection);

                            storesMoein.ExecuteNonQuery();
                            adr1.ExecuteNonQuery();
                            adrDetail.ExecuteNonQuery();
                            adrHeader.ExecuteNonQuery();
                        }
                    }
                }

                if (connection.State != ConnectionState.Closed)
                    connection.Close();

                if (localConnection.State != ConnectionState.Closed)
                    localConnection.Close();
            }
            catch (Exception ex)
            {
                // Logged under the name DeleteSaleReturnDoc.
                LogExceptions.LogThis(_className, "DeleteSaleReturnDoc", ex, true);
            }
        }

        /// <summary>
        /// Sends discount account rows that the center lacks. For customers, it joins local
        /// tblMoein with tblConMoeinAndCSDiscounts and reads all center tblCustomersMoein rows. For
        /// each MoeinID missing at the center it sends the linked sale and sale return documents,
        /// then the account row through InsertCustomerAccount. Store rows from
        /// tblConMoeinAndStoreDiscount follow the same steps against tblStoresMoein and
        /// InsertStoreAccount. Finally, SyncDeletedSaleReturnDoc runs. Each Insert call still
        /// checks IsConnectToCenterServer and sends nothing when the link is off.
        /// </summary>
        public static void SyncDiscountTables()
        {
            try
            {
                if (!DataBaseClass.CheckConnectionToCenterServer(false))
                    return;

                var localConnection = new SqlConnection(DataBaseClass.ConnectionString);
                var connection = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);

                // Each result row is one account row plus the CSID it belongs to. A MoeinID linked
                // to several CSIDs appears once per link.
                var adr = new SqlDataAdapter("SELECT     dbo.tblMoein.*, dbo.tblConMoeinAndCSDiscounts.CSID FROM         dbo.tblConMoeinAndCSDiscounts INNER JOIN dbo.tblMoein ON dbo.tblConMoeinAndCSDiscounts.MoeinID = dbo.tblMoein.MoeinID",
                    localConnection);
                var dataTable = new DataTable();
                adr.Fill(dataTable);

                // Every center customer account row is loaded once and used as the lookup for the
                // loop. Rows inserted during the loop are not added to this table, so a repeated
                // MoeinID in the local result is sent once per occurrence.
                var adrCenter = new SqlDataAdapter("SELECT * FROM tblCustomersMoein", connection);
                var dataTableCenter = new DataTable();
                adrCenter.Fill(dataTableCenter);

                for (var i = 0; i < dataTable.Rows.Count; i++)
                {
                    // An empty match array means the center has no row with this MoeinID, so this
                    // account row needs sending.
                    if (dataTableCenter.Select("MoeinID = '" + dataTable.Rows[i]["MoeinID"]?.ToString() + "'").Length == 0)
                    {
                        // Finds the document links of this account row. Only the first link row is
                        // used below.
                        var adrMoeinConsLocal = new SqlDataAdapter("SELECT * FROM tblConMoeinConsAndDocs WHERE ConID IN "
                          + "(SELECT ConID FROM tblConMoeinAndCSDiscounts WHERE MoeinID = '" + (Guid)dataTable.Rows[i]["MoeinID"] + "')", localConnection);
                        var dataTableMoeinConsLocal = new DataTable();
                        adrMoeinConsLocal.Fill(dataTableMoeinConsLocal);

                        var saleHeaderID = Guid.Empty;
                        var saleReturnHeaderID = Guid.Empty;

                        // Documents are sent before the account row so that InsertCustomerAccount
                        // can name them. A DBNull or Guid.Empty link leaves the matching id as
                        // Guid.Empty. The account row is sent whatever InsertSaleDoc or
                        // InsertSaleReturnDoc return, including when a sale to the regular
                        // customer is refused.
                        if (dataTableMoeinConsLocal.Rows.Count > 0)
                        {
                            if ((dataTableMoeinConsLocal.Rows[0]["SaleDocID"]) is Guid && ((Guid)dataTableMoeinConsLocal.Rows[0]["SaleDocID"]) != Guid.Empty)
                            {
                                saleHeaderID = (Guid)dataTableMoeinConsLocal.Rows[0]["SaleDocID"];
                                InsertSaleDoc(saleHeaderID, true);
                            }
                            if ((dataTableMoeinConsLocal.Rows[0]["SaleReturnDocID"]) is Guid && ((Guid)dataTableMoeinConsLocal.Rows[0]["SaleReturnDocID"]) != Guid.Empty)
                            {
                                saleReturnHeaderID = (Guid)dataTableMoeinConsLocal.Rows[0]["SaleReturnDocID"];
                                InsertSaleReturnDoc(saleReturnHeaderID);
                            }
                        }

                        long debtor;
                        long creditor;
                        // TryParse yields 0 when the column is DBNull or not numeric, so that side
                        // is sent as 0.
                        long.TryParse(dataTable.Rows[i]["Debtor"].ToString(), out debtor);
                        long.TryParse(dataTable.Rows[i]["Creditor"].ToString(), out creditor);

                        InsertCustomerAccount((Guid)dataTable.Rows[i]["MoeinID"], (Guid)dataTable.Rows[i]["CSID"], debtor, creditor, dataTable.Rows[i]["Description"].ToString(), saleHeaderID, saleReturnHeaderID);
                    }
                }

                // Same steps for store accounts: local tblMoein rows whose MoeinID appears in
                // tblConMoeinAndStoreDiscount, compared against all center tblStoresMoein rows.
                var adrStore = new SqlDataAdapter("SELECT * FROM tblMoein WHERE MoeinID IN (SELECT MoeinID FROM tblConMoeinAndStoreDiscount)"
                    , localConnection);
                var dataTableStore = new DataTable();
                adrStore.Fill(dataTableStore);

                var adrStoreCenter = new SqlDataAdapter("SELECT * FROM tblStoresMoein", connection);
                var dataTableStoreCenter = new DataTable();
                adrStoreCenter.Fill(dataTableStoreCenter);

                for (int i = 0; i < dataTableStore.Rows.Count; i++)
                {
                    if (dataTableStoreCenter.Select("MoeinID = '" + dataTableStore.Rows[i]["MoeinID"]?.ToString() + "'").Length == 0)
                    {
                        var adrMoeinConsLocal = new SqlDataAdapter("SELECT * FROM tblConMoeinConsAndDocs WHERE ConID IN "
                          + "(SELECT ConID FROM tblConMoeinAndStoreDiscount WHERE MoeinID = '" + (Guid)dataTableStore.Rows[i]["MoeinID"] + "')", localConnection);
                        var dataTableMoeinConsLocal = new DataTable();
                        adrMoeinConsLocal.Fill(dataTableMoeinConsLocal);

                        var saleHeaderID = Guid.Empty;
                        var saleReturnHeaderID = Guid.Empty;

                        if (dataTableMoeinConsLocal.Rows.Count > 0)
                        {
                            if ((dataTableMoeinConsLocal.Rows[0]["SaleDocID"]) is Guid && ((Guid)dataTableMoeinConsLocal.Rows[0]["SaleDocID"]) != Guid.Empty)
                            {
                                saleHeaderID = (Guid)dataTableMoeinConsLocal.Rows[0]["SaleDocID"];
                                // Same order as in the customer loop: linked documents first, then
                                // the account row.
                                InsertSaleDoc(saleHeaderID, true);
                            }
                            if ((dataTableMoeinConsLocal.Rows[0]["SaleReturnDocID"]) is Guid && ((Guid)dataTableMoeinConsLocal.Rows[0]["SaleReturnDocID"]) != Guid.Empty)
                            {
                                saleReturnHeaderID = (Guid)dataTableMoeinConsLocal.Rows[0]["SaleReturnDocID"];
                                InsertSaleReturnDoc(saleReturnHeaderID);
                            }
                        }
                        long debtor;
                        long creditor;
                        long.TryParse(dataTableStore.Rows[i]["Debtor"].ToString(), out debtor);
                        long.TryParse(dataTableStore.Rows[i]["Creditor"].ToString(), out creditor);
                        // The Description column feeds the MoeinDescription parameter. A DBNull
                        // description is sent as an empty string, because DBNull's ToString is
                        // empty.
                        InsertStoreAccount((Guid)dataTableStore.Rows[i]["MoeinID"], debtor, creditor, dataTableStore.Rows[i]["Description"].ToString(), saleHeaderID, saleReturnHeaderID);
                    }
                }

                // Runs last. It logs its own errors, so they do not reach this catch block.
                SyncDeletedSaleReturnDoc();
            }
            catch (Exception ex)
            {
                // Logged with false as the last argument, as in InsertAllCSTotalSale.
                LogExceptions.LogThis(_className, "SyncDiscountTables", ex, false);
            }
        }
    }
}
