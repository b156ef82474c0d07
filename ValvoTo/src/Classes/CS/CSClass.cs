/*
 * Stores and changes customer and supplier records, here called CS records, in the local SQL
 * Server database, and reports each outcome through a MethodReturn instead of throwing. Insert and
 * Update first check the user's permission for each role flag that is set. They can then run
 * CheckDuplicate and put the configured customer prefix in front of the code, call a stored
 * procedure, and read its return value and error output parameter. A successful customer write can
 * then be sent on to the central server. The remaining methods run single parameterised statements
 * on their own short-lived connections, and most failures are logged under _className and turned
 * into a failed result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.CS
{
    public partial class CSClass
    {
        #region Definitions

        /// <summary>
        /// Passed as the class label in every LogExceptions.LogThis call below, so logged errors
        /// from these methods are grouped under this name.
        /// </summary>
        private const string _className = "CS";

        private const string _sectionName = "طرف حسابها";

        private static long _start, _end;

        #endregion

        #region Methods

        /// <summary>
        /// Inserts a new record through the InsertCustomer stored procedure and puts the new row's
        /// ID in InsertedRowID. When addPreCode is set, it also runs the duplicate check and
        /// prefixes the code. It may also send the record to the central server. The caller
        /// supplies csid, but the ID that is reported back is the one the procedure returns in its
        /// CSID output parameter.
        /// </summary>
        public static MethodReturn Insert(Guid csid, long csCode, string type, string name, string lName, string phone1, string phone2, string cellPhone,
            string fax, string eMail, string birthDay, string sex, string melliCode, string address, DateTime memberDate, string description,
            long totalCredit, long usageCredit, bool isCustomer, bool isSupplier, bool isPersonel, bool active, long ourCredit, long ourUsageCredit,
            string cp1, string cp2, string cp3, string cpln1, string cpln2, string cpln3, Guid storeID, bool addPreCode, bool allowClubEdit, bool canCredit,
            Boolean isCart, decimal cartDiscount, string regNumber, string postalCode, string economyCode)
        {
            MethodReturn mr = new MethodReturn();

            try
            {
                #region CheckPermission

                // A record flagged as both customer and supplier must pass both permission checks.
                // A record with neither flag set skips the permission checks entirely.
                if (isCustomer)
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Customers, UserAllowsEnum.AllowInsert, "مشتریان"))
                    {
                        mr.WorkProperly = false;
                        return mr;
                    }
                }

                if (isSupplier)
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowInsert, "تامین کنندگان"))
                    {
                        mr.WorkProperly = false;
                        return mr;
                    }
                }

                #endregion
                
                // Duplicate detection and the code prefix only happen when addPreCode is true.
                // Without it, the code is stored exactly as passed.
                if (addPreCode)
                {
                    // Guid.Empty tells CheckDuplicate that there is no existing row to exclude, so
                    // any matching non-personnel row counts as a duplicate.
                    MethodReturn mr0 = CheckDuplicate(Guid.Empty, name, lName, phone1, phone2, cellPhone);
                    // CheckDuplicate returns null if its own query throws. In that case this
                    // property access throws, and the outer catch logs the exception and returns a
                    // failure.
                    if (!mr0.WorkProperly)
                    {
                        mr = mr0;
                        return mr;
                    }

                    // The prefix is joined as text, not added as a number. For example,
                    // CustomerPreCode 12 and csCode 345 give "12" + "345" = 12345. If the joined
                    // digits do not fit in a long, Convert.ToInt64 throws and the insert fails
                    // through the catch block.
                    if (GlobalSettingsClass.IsConnectToCenterServer & isCustomer) 
                        if (GlobalSettingsClass.CustomerPreCode > 0)
                            csCode = Convert.ToInt64(GlobalSettingsClass.CustomerPreCode.ToString() + csCode);
                }

                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                // The caller's ID is sent under the literal name CustomerID. Below, a separate
                // output parameter named after Fields.CSID receives the ID the procedure actually
                // used.
                SqlCommand comm = new SqlCommand
                {
                    Connection = conn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertCustomer]",
                    Parameters = { new SqlParameter("CustomerID", csid) }
                };
                comm.Parameters.Add(new SqlParameter(Fields.CSCode.ToString(), csCode));
                comm.Parameters.Add(new SqlParameter(Fields.Type.ToString(), type));
                comm.Parameters.Add(new SqlParameter(Fields.Name.ToString(), name));
                comm.Parameters.Add(new SqlParameter(Fields.LName.ToString(), lName));
                comm.Parameters.Add(new SqlParameter(Fields.Phone1.ToString(), phone1));
                comm.Parameters.Add(new SqlParameter(Fields.Phone2.ToString(), phone2));
                comm.Parameters.Add(new SqlParameter(Fields.CellPhone.ToString(), cellPhone));
                comm.Parameters.Add(new SqlParameter(Fields.Fax.ToString(), fax));
                comm.Parameters.Add(new SqlParameter(Fields.EMail.ToString(), eMail));
                comm.Parameters.Add(new SqlParameter(Fields.Birthday.ToString(), birthDay));
                comm.Parameters.Add(new SqlParameter(Fields.Sex.ToString(), sex));
                comm.Parameters.Add(new SqlParameter(Fields.MelliCode.ToString(), melliCode));
                comm.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                comm.Parameters.Add(new SqlParameter(Fields.MemberDate.ToString(), memberDate));
                comm.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                comm.Parameters.Add(new SqlParameter(Fields.TotalCredit.ToString(), totalCredit));
                comm.Parameters.Add(new SqlParameter(Fields.UsageCredit.ToString(), usageCredit));
                comm.Parameters.Add(new SqlParameter(Fields.IsCustomer.ToString(), isCustomer));
                comm.Parameters.Add(new SqlParameter(Fields.IsSupplier.ToString(), isSupplier));
                comm.Parameters.Add(new SqlParameter(Fields.IsPersonel.ToString(), isPersonel));
                // New records are always written as not belonging to another supplier, with the
                // code "0".
                comm.Parameters.Add(new SqlParameter(Fields.IsAnotherSupplier.ToString(), false));
                comm.Parameters.Add(new SqlParameter(Fields.AnotherSupplierCode.ToString(), "0"));
                comm.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));
                comm.Parameters.Add(new SqlParameter(Fields.OurCredit.ToString(), ourCredit));
                comm.Parameters.Add(new SqlParameter(Fields.OurUsageCredit.ToString(), ourUsageCredit));
                comm.Parameters.Add(new SqlParameter(Fields.CP1.ToString(), cp1));
                comm.Parameters.Add(new SqlParameter(Fields.CP2.ToString(), cp2));
                comm.Parameters.Add(new SqlParameter(Fields.CP3.ToString(), cp3));
                comm.Parameters.Add(new SqlParameter(Fields.CPLN1.ToString(), cpln1));
                comm.Parameters.Add(new SqlParameter(Fields.CPLN2.ToString(), cpln2));
                comm.Parameters.Add(new SqlParameter(Fields.CPLN3.ToString(), cpln3));
                comm.Parameters.Add(new SqlParameter(Fields.StoreID.ToString(), storeID));
                comm.Parameters.Add(new SqlParameter(Fields.AllowClubEdit.ToString(), allowClubEdit));
                comm.Parameters.Add(new SqlParameter(Fields.CanCredit.ToString(), canCredit));
                comm.Parameters.Add(new SqlParameter(Fields.IsCart.ToString(), isCart));
                comm.Parameters.Add(new SqlParameter(Fields.CartDiscount.ToString(), cartDiscount));
                comm.Parameters.Add(new SqlParameter(Fields.RegNumber.ToString(), regNumber));
                comm.Parameters.Add(new SqlParameter(Fields.PostalCode.ToString(), postalCode));
                comm.Parameters.Add(new SqlParameter(Fields.EconomyCode.ToString(), economyCode));

                // This is a UniqueIdentifier output, and it is read back after execution as the
                // inserted row's ID.
                SqlParameter parameter = comm.Parameters.Add(CSClass.Fields.CSID.ToString(), SqlDbType.UniqueIdentifier);
                parameter.Direction = ParameterDirection.Output;

                // Holds up to 2000 characters of error text. That text is only copied into the
                // result when the procedure returns -1.
                SqlParameter outputParameter = comm.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                outputParameter.Direction = ParameterDirection.Output;

                SqlParameter returnParameter = comm.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnParameter.Direction = ParameterDirection.ReturnValue;

                if (conn.State != ConnectionState.Open) conn.Open();
                comm.ExecuteNonQuery();

                // Only -1 counts as failure. Any other value counts as success, including a value
                // that does not parse, because TryParse then leaves rv at 0.
                if (returnParameter.Value != null)
                {
                    int rv;
                    int.TryParse(returnParameter.Value.ToString(), out rv);
                    if (rv == -1)
                    {
                        if (outputParameter.Value != null)
                            mr.Message = outputParameter.Value.ToString();
                        mr.WorkProperly = false;
                    }
                    else
                    {
                        // InsertedRowID is only set when the output really holds a Guid. A DBNull
                        // output leaves the result's default value in place.
                        if (parameter.Value is Guid)
                            mr.InsertedRowID = (Guid)parameter.Value;

                        mr.WorkProperly = true;
                    }
                }

                // The connection is closed here on the normal path, before any call to the central
                // server.
                if (conn.State != ConnectionState.Closed) conn.Close();

                //UploadData
                if (GlobalSettingsClass.IsConnectToCenterServer & isCustomer & addPreCode)
                {
                    // The upload needs a successful local insert and a reachable central server.
                    // It sends the prefixed csCode, so both databases hold the same code.
                    if (mr.WorkProperly && DataBaseClass.CheckConnectionToCenterServer(false))
                    {
                        UploadCSInCenterServer(mr.InsertedRowID, csCode, type, name, lName, phone1, phone2, cellPhone, fax, eMail, birthDay, sex, melliCode, address, memberDate, description, cp1, cp2, cp3, cpln1, cpln2, cpln3, allowClubEdit);
                    }
                }

                return mr;
            }
            catch (Exception ex)
            {
                // Any exception, such as a prefix overflow or a SQL error, is logged and its
                // message returned, so callers get a failed MethodReturn rather than an exception.
                LogExceptions.LogThis(_className, "Insert", ex, true);
                mr.Message = ex.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }

        /// <summary>
        /// Updates an existing record through the UpdateCustomer stored procedure. It follows the
        /// same steps as Insert, but it has no store or cart-flag argument, and the editCode flag
        /// controls both the duplicate check and the EditCSCode procedure parameter.
        /// </summary>
        public static MethodReturn Update(Guid csID, long csCode, string type, string name, string lName, string phone1, string phone2, string cellPhone,
            string fax, string eMail, string birthDay, string sex, string melliCode, string address, DateTime memberDate, string description,
            long totalCredit, long usageCredit, bool isCustomer, bool isSupplier, bool isPersonel, bool active, long ourCredit, long ourUsageCredit,
            string cp1, string cp2, string cp3, string cpln1, string cpln2, string cpln3, bool addPreCode, bool allowClubEdit, bool editCode, bool canCredit,
            decimal cartDiscount, string regNumber, string postalCode, string economyCode)
        {
            MethodReturn mr = new MethodReturn();

            try
            {
                #region CheckPermission

                if (isCustomer)
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Customers, UserAllowsEnum.AllowUpdate, "مشتریان"))
                    {
                        mr.WorkProperly = false;
                        return mr;
                    }
                }

                if (isSupplier)
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowUpdate, "تامین کنندگان"))
                    {
                        mr.WorkProperly = false;
                        return mr;
                    }
                }

                #endregion

                // The duplicate check and prefix run only when the code itself is being edited and
                // addPreCode is set. A plain field update keeps csCode exactly as passed.
                if (addPreCode & editCode)
                {
                    // Passing the record's own csID makes CheckDuplicate leave this row out.
                    // Without that, the unchanged record would always match itself and be reported
                    // as a duplicate.
                    MethodReturn mr0 = CheckDuplicate(csID, name, lName, phone1, phone2, cellPhone);
                    if (!mr0.WorkProperly)
                    {
                        mr = mr0;
                        return mr;
                    }

                    // The code is prefixed by joining text, as in Insert. For example,
                    // CustomerPreCode 7 and csCode 1024 give 71024.
                    if (GlobalSettingsClass.IsConnectToCenterServer & isCustomer)
                        if (GlobalSettingsClass.CustomerPreCode > 0)
                            csCode = Convert.ToInt64(GlobalSettingsClass.CustomerPreCode.ToString() + csCode);
                }

                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand comm = new SqlCommand
                {
                    Connection = conn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateCustomer]",
                };
                comm.Parameters.Add(new SqlParameter(Fields.CSID.ToString(), csID));
                comm.Parameters.Add(new SqlParameter(Fields.CSCode.ToString(), csCode));
                comm.Parameters.Add(new SqlParameter(Fields.Type.ToString(), type));
                comm.Parameters.Add(new SqlParameter(Fields.Name.ToString(), name));
                comm.Parameters.Add(new SqlParameter(Fields.LName.ToString(), lName));
                comm.Parameters.Add(new SqlParameter(Fields.Phone1.ToString(), phone1));
                comm.Parameters.Add(new SqlParameter(Fields.Phone2.ToString(), phone2));
                comm.Parameters.Add(new SqlParameter(Fields.CellPhone.ToString(), cellPhone));
                comm.Parameters.Add(new SqlParameter(Fields.Fax.ToString(), fax));
                comm.Parameters.Add(new SqlParameter(Fields.EMail.ToString(), eMail));
                comm.Parameters.Add(new SqlParameter(Fields.Birthday.ToString(), birthDay));
                comm.Parameters.Add(new SqlParameter(Fields.Sex.ToString(), sex));
                comm.Parameters.Add(new SqlParameter(Fields.MelliCode.ToString(), melliCode));
                comm.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                comm.Parameters.Add(new SqlParameter(Fields.MemberDate.ToString(), memberDate));
                comm.Parameters.Add(new SqlParameter(Fields.Description.ToString(), description));
                comm.Parameters.Add(new SqlParameter(Fields.TotalCredit.ToString(), totalCredit));
                comm.Parameters.Add(new SqlParameter(Fields.UsageCredit.ToString(), usageCredit));
                comm.Parameters.Add(new SqlParameter(Fields.IsCustomer.ToString(), isCustomer));
                comm.Parameters.Add(new SqlParameter(Fields.IsSupplier.ToString(), isSupplier));
                comm.Parameters.Add(new SqlParameter(Fields.IsAnotherSupplier.ToString(), false));
                comm.Parameters.Add(new SqlParameter(Fields.AnotherSupplierCode.ToString(), "0"));
                comm.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));
                comm.Parameters.Add(new SqlParameter(Fields.OurCredit.ToString(), ourCredit));
                comm.Parameters.Add(new SqlParameter(Fields.OurUsageCredit.ToString(), ourUsageCredit));
                comm.Parameters.Add(new SqlParameter(Fields.CP1.ToString(), cp1));
                comm.Parameters.Add(new SqlParameter(Fields.CP2.ToString(), cp2));
                comm.Parameters.Add(new SqlParameter(Fields.CP3.ToString(), cp3));
                comm.Parameters.Add(new SqlParameter(Fields.CPLN1.ToString(), cpln1));
                comm.Parameters.Add(new SqlParameter(Fields.CPLN2.ToString(), cpln2));
                comm.Parameters.Add(new SqlParameter(Fields.CPLN3.ToString(), cpln3));
                comm.Parameters.Add(new SqlParameter(Fields.AllowClubEdit.ToString(), allowClubEdit));
                // Passes editCode to the procedure under a literal name that is not taken from the
                // Fields enum.
                comm.Parameters.Add(new SqlParameter("EditCSCode", editCode));
                comm.Parameters.Add(new SqlParameter(Fields.IsPersonel.ToString(), isPersonel));
                comm.Parameters.Add(new SqlParameter(Fields.CanCredit.ToString(), canCredit));
                comm.Parameters.Add(new SqlParameter(Fields.CartDiscount.ToString(), cartDiscount));
                comm.Parameters.Add(new SqlParameter(Fields.RegNumber.ToString(), regNumber));
                comm.Parameters.Add(new SqlParameter(Fields.PostalCode.ToString(), postalCode));
                comm.Parameters.Add(new SqlParameter(Fields.EconomyCode.ToString(), economyCode));

                SqlParameter outputParameter = comm.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                outputParameter.Direction = ParameterDirection.Output;

                SqlParameter returnParameter = comm.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnParameter.Direction = ParameterDirection.ReturnValue;

                if (conn.State != ConnectionState.Open) conn.Open();
                comm.ExecuteNonQuery();

                if (returnParameter.Value != null)
                {
                    int rv;
                    int.TryParse(returnParameter.Value.ToString(), out rv);
                    // As in Insert, only a return value of -1 is treated as failure, and the error
                    // output text becomes the message.
                    if (rv == -1)
                    {
                        if (outputParameter.Value != null)
                            mr.Message = outputParameter.Value.ToString();
                        mr.WorkProperly = false;
                    }
                    else
                    {
                        // The procedure has no ID output here, so the caller's csID is reported
                        // back. The upload below then uses that same ID.
                        mr.InsertedRowID = csID;
                        mr.WorkProperly = true;
                    }
                }

                if (conn.State != ConnectionState.Closed) conn.Close();

                //UploadData
                if (GlobalSettingsClass.IsConnectToCenterServer & isCustomer & addPreCode)
                {
                    // Unlike Insert, this step does not call CheckConnectionToCenterServer before
                    // uploading. It only requires that the local update succeeded.
                    if (mr.WorkProperly)
                    {
                        UploadCSInCenterServer(mr.InsertedRowID, csCode, type, name, lName, phone1, phone2, cellPhone, fax, eMail, birthDay, sex, melliCode, address, memberDate, description, cp1, cp2, cp3, cpln1, cpln2, cpln3, allowClubEdit);
                    }
                }

                return mr;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Update", ex, true);
                mr.Message = ex.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }

        /// <summary>
        /// Sets the StoreID column on a single row, selected by its CSID. The statement affects
        /// every row with that CSID, and a CSID with no row leaves the table unchanged without
        /// raising an error.
        /// </summary>
        public static MethodReturn UpdateStoreID(Guid csID, Guid storeID)
        {
            MethodReturn mr = new MethodReturn();

            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                // The column names come from the Fields enum and are inserted into the SQL text.
                // The values are passed as parameters.
                SqlCommand comm = new SqlCommand("UPDATE tblCS SET [" + Fields.StoreID + "] = @StoreID WHERE [" + Fields.CSID + "] = @CSID", conn);
                comm.Parameters.AddWithValue("@StoreID", storeID);
                comm.Parameters.AddWithValue("@CSID", csID);

                if (conn.State != ConnectionState.Open) conn.Open();
                comm.ExecuteNonQuery();
                if (conn.State != ConnectionState.Closed) conn.Close();

                // On success, the result is returned as newly created, with no property set by
                // this method.
                return mr;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "UpdateStoreID", ex, true);
                mr.Message = ex.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }

        /// <summary>
        /// Counts non-personnel rows whose first name, last name and all three phone numbers match
        /// exactly. When csID is not empty, the row with that ID is left out, so an update does not
        /// match itself. It returns a failure result with a message when at least one match exists,
        /// and null if the query throws.
        /// </summary>
        private static MethodReturn CheckDuplicate(Guid csID, string fName, string lName, string phone1, string phone2, string cellPhone)
        {
            try
            {
                MethodReturn mr = new MethodReturn();

                #region CreateScript

                string script;
                // The two scripts differ only in the CSID exclusion. The @CSID parameter is added
                // further down under the same condition, so the SQL text and its parameters stay
                // in step.
                if (csID != Guid.Empty)
                    script = "SELECT COUNT(*) FROM tblCS WHERE [" + Fields.Name + "] = @FName AND [" + Fields.LName + "] = @LName AND [" + Fields.Phone1 + "] = @Phone1 AND [" + Fields.Phone2 + "] = @Phone2 AND [" + Fields.CellPhone + "] = @CellPhone AND [" + Fields.CSID + "] <> @CSID AND [" + Fields.IsPersonel + "] = 'False'";
                else
                    script = "SELECT COUNT(*) FROM tblCS WHERE [" + Fields.Name + "] = @FName AND [" + Fields.LName + "] = @LName AND [" + Fields.Phone1 + "] = @Phone1 AND [" + Fields.Phone2 + "] = @Phone2 AND [" + Fields.CellPhone + "] = @CellPhone AND [" + Fields.IsPersonel + "] = 'False'";

                #endregion

                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter adapt = new SqlDataAdapter(script, conn);
                // A null argument is compared as an empty string. It therefore matches rows that
                // store '' and does not match rows that store NULL.
                adapt.SelectCommand.Parameters.AddWithValue("@FName", fName ?? string.Empty);
                adapt.SelectCommand.Parameters.AddWithValue("@LName", lName ?? string.Empty);
                adapt.SelectCommand.Parameters.AddWithValue("@Phone1", phone1 ?? string.Empty);
                adapt.SelectCommand.Parameters.AddWithValue("@Phone2", phone2 ?? string.Empty);
                adapt.SelectCommand.Parameters.AddWithValue("@CellPhone", cellPhone ?? string.Empty);
                if (csID != Guid.Empty)
                    adapt.SelectCommand.Parameters.AddWithValue("@CSID", csID);

                DataTable dTable = new DataTable();
                adapt.Fill(dTable);

                // COUNT(*) always yields one row, and its first cell holds the count. If the text
                // does not parse, count becomes 0 and no duplicate is reported.
                if (dTable.Rows.Count > 0)
                {
                    int count;
                    int.TryParse(dTable.Rows[0][0].ToString(), out count);
                    if (count > 0)
                    {
                        // The message is a fixed text followed by the first and last name, so the
                        // user can see which record was repeated.
                        mr.Message = "این طرف حساب قبلا ثبت شده است: " + fName + " " + lName;
                        mr.WorkProperly = false;
                        return mr;
                    }
                }

                return mr;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "CheckDuplicate", ex, true);
                // Callers read WorkProperly on this result, so returning null makes a failed check
                // throw in the caller.
                return null;
            }
        }

        /// <summary>
        /// Deletes one record after checking the delete permission for each role the stored record
        /// has. If the central server is configured and reachable, the record is then deleted there
        /// as well. When other documents still reference the record, the database refuses the
        /// delete, and this is reported as a warning rather than logged.
        /// </summary>
        public static MethodReturn Delete(Guid csID, bool showExceptionMessage)
        {
            MethodReturn mr = new MethodReturn();
            

            try
            {
                #region CheckPermission

                // The roles come from IsCustomer and IsSupplier, called with the record's ID,
                // because Delete has no role flags of its own.
                if (IsCustomer(csID))
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Customers, UserAllowsEnum.AllowDelete, "مشتریان"))
                    {
                        mr.WorkProperly = false;
                        return mr;
                    }
                }

                if (IsSupplier(csID))
                {
                    if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowDelete, "تامین کنندگان"))
                    {
                        mr.WorkProperly = false;
                        return mr;
                    }
                }

                #endregion

                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand comm = new SqlCommand("DELETE tblCS WHERE [" + Fields.CSID + "] = @CSID", conn);
                comm.Parameters.AddWithValue("@CSID", csID);

                if (conn.State != ConnectionState.Open) conn.Open();
                comm.ExecuteNonQuery();
                if (conn.State != ConnectionState.Closed) conn.Close();

                // The central server delete is only reached when the local delete did not throw. A
                // record still in use locally is therefore not removed centrally either.
                if (GlobalSettingsClass.IsConnectToCenterServer)
                {
                    if (DataBaseClass.CheckConnectionToCenterServer(false))
                    {
                        CenterServerClass.DeleteCustomer(csID);
                    }
                }

                return mr;
            }
            catch (Exception ex)
            {
                // SQL Server begins a foreign key violation on DELETE with this text. Checking the
                // start of the message separates records that are still referenced from other
                // errors.
                if (ex.Message.StartsWith("The DELETE statement conflicted"))
                {
                    mr.Message = "اسنادی به نام این طرف حساب وجود دارد و شما مجاز به حذف آن نیستید";
                    mr.WorkProperly = false;

                    // The warning box is only shown when the caller asks for it, so batch deletes
                    // can collect the message without interrupting the user.
                    if (showExceptionMessage)
                        MyMessageBox.Show(mr.Message, "هشدار", MyMessageBoxIcon.Warning);
                    return mr;
                }
                else
                {
                    LogExceptions.LogThis(_className, "Delete", ex, true);
                    mr.Message = ex.Message;
                    mr.WorkProperly = false;
                    return mr;
                }
            }
        }

        /// <summary>
        /// Writes the given account ID into the FirstAccountMoeinID column of one record. It
        /// returns nothing, so a failure is only logged and the caller never learns of it.
        /// </summary>
        public static void InsertFirstAccountMoeinID(Guid csID, Guid moeinID)
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand comm = new SqlCommand("UPDATE tblCS SET [" + Fields.FirstAccountMoeinID + "] = @MoeinID WHERE [" + Fields.CSID + "] = @CSID", conn);
                comm.Parameters.AddWithValue("@MoeinID", moeinID);
                comm.Parameters.AddWithValue("@CSID", csID);

                if (conn.State != ConnectionState.Open) conn.Open();
                comm.ExecuteNonQuery();
                if (conn.State != ConnectionState.Closed) conn.Close();
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "InsertFirstAccountMoeinID", ex, true);
            }
        }

        /// <summary>
        /// Runs the ReturnOurCredit procedure for one record with the given amount. The regular
        /// customer and kiosk customer are skipped and get back an unchanged result.
        /// </summary>
        public static MethodReturn ReturnOurCredit(Guid customerID, long amount)
        {
            MethodReturn mr = new MethodReturn();

            try
            {
                // These two shared IDs return straight away without touching the database, so
                // sales made under them never change any credit balance.
                if (customerID == BaseObjects.RegularCustomerID || customerID == BaseObjects.KioskCustomerID) return mr;

                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                // The EXEC text maps the procedure's @CSID and @Amount parameters to the command's
                // own @CustomerID and @CreditAmount values.
                SqlCommand comm = new SqlCommand("EXEC ReturnOurCredit @CSID = @CustomerID, @Amount = @CreditAmount", conn);
                comm.Parameters.AddWithValue("@CustomerID", customerID);
                comm.Parameters.AddWithValue("@CreditAmount", amount);

                if (conn.State != ConnectionState.Open) conn.Open();
                comm.ExecuteNonQuery();
                if (conn.State != ConnectionState.Closed) conn.Close();

                return mr;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "ReturnOurCredit", ex, true);
                mr.Message = ex.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }

        /// <summary>
        /// Does the same job as ReturnOurCredit, but calls the ReturnCustomerCredit procedure. The
        /// regular and kiosk customer IDs are skipped in the same way.
        /// </summary>
        public static MethodReturn ReturnCustomerCredit(Guid customerID, long amount)
        {
            MethodReturn mr = new MethodReturn();

            try
            {
                if (customerID == BaseObjects.RegularCustomerID || customerID == BaseObjects.KioskCustomerID) return mr;

                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand comm = new SqlCommand("EXEC ReturnCustomerCredit @CSID = @CustomerID, @Amount = @CreditAmount", conn);
                comm.Parameters.AddWithValue("@CustomerID", customerID);
                comm.Parameters.AddWithValue("@CreditAmount", amount);

                if (conn.State != ConnectionState.Open) conn.Open();
                comm.ExecuteNonQuery();
                if (conn.State != ConnectionState.Closed) conn.Close();

                return mr;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "ReturnCustomerCredit", ex, true);
                mr.Message = ex.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }

        /// <summary>
        /// Calls the four-argument overload, passing checkActivity through and false for each of
        /// its other three options.
        /// </summary>
        public static DataTable GetAllJustCustomers(bool checkActivity)
        {
            return GetAllJustCustomers(checkActivity, false, false, false);
        }

        private static DataTable _dtAllJustCustomers;

        #endregion
    }
}
