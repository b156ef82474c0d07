/*
 * Keeps customer records in the local database and on the center server in step, and mirrors
 * customer-group memberships from the server's tblConCustomerGroup table.
 * SyncWithCenterServerUpdate runs three passes in a fixed order. First it uploads this store's
 * local customers whose compared fields differ from the server copy. Then it overwrites local
 * copies of other stores' customers with the server's values where they differ. Last it fills in
 * missing StoreID values, first from the server and then with this store's own ID.
 * UploadCSInCenterServer is the upload step of the first pass, and SyncCustomerGroup and
 * SyncGroupCustomers replace the local memberships of one customer or one group with the server's
 * rows.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValvoTo.Classes.CS
{
    public partial class CSClass
    {
        /// <summary>
        /// The member names double as column names: each is turned into text with ToString() to
        /// index DataTable rows. StoreID is also spliced into the SQL for tblCS. A renamed member
        /// must therefore still match those columns, while the numeric values are never used.
        /// </summary>
        public enum Fields
        {
            CSID,
            CSCode,
            Type,
            Name,
            LName,
            Phone1,
            Phone2,
            CellPhone,
            Fax,
            EMail,
            Birthday,
            Sex,
            Address,
            MemberDate,
            Description,
            TotalCredit,
            UsageCredit,
            ReminderCredit,
            FullName,
            IsSupplier,
            IsCustomer,
            MelliCode,
            Active,
            OurCredit,
            OurUsageCredit,
            OurReminderCredit,
            FirstAccountMoeinID,
            IsAnotherSupplier,
            AnotherSupplierCode,
            CP1,
            CP2,
            CP3,
            CPLN1,
            CPLN2,
            CPLN3,
            StoreID,
            AllowClubEdit,
            IsPersonel,
            CanCredit,
            IsCart,
            CartDiscount,
            RegNumber,
            PostalCode,
            EconomyCode,
        }

        /// <summary>
        /// Two-way customer sync between this store and the center server, run as three passes that
        /// share one try block. Any exception, or a null table from either side, stops the
        /// remaining passes.
        /// </summary>
        public static void SyncWithCenterServerUpdate()
        {
            // The setting check and the live connection check both gate the whole sync; failing
            // either returns silently with nothing changed.
            if (!GlobalSettingsClass.IsConnectToCenterServer)
                return;

            if (!DataBaseClass.CheckConnectionToCenterServer(GlobalSettingsClass.CenterServerAddress,
                    GlobalSettingsClass.CenterServerPass))
                return;
            try
            {
                // Local customers owned by this store are the source of truth in the first pass;
                // the server copy is only read to detect differences.
                var localData = GetAllJustCustomersOfThisStore();

                var serverData = CenterServerClass.GetAllCustomersOfThisStore();

                // A null table on either side ends the method here, so the other-stores pass and
                // the StoreID pass are skipped as well.
                if (localData == null || serverData == null)
                    return;

                for (var i = 0; i < localData.Rows.Count; i++)
                {
                    // Looks up the server copy by CSID with a DataTable filter expression built
                    // from the local row's CSID text; at most the first match is used below.
                    var rowOnServer = serverData.Select("CSID = '" + localData.Rows[i][Fields.CSID.ToString()] + "'");

                    var isChanged = false;

                    // When the server has no row with this CSID, isChanged stays false, so this
                    // loop does not upload that customer.
                    if (rowOnServer.Length > 0)
                    {
                        // The chain stops at the first differing field and compares text forms, so
                        // DBNull and an empty string count as equal. Example: Name and LName equal
                        // but CellPhone different sets isChanged, and the whole row is uploaded.
                        // Type, Birthday, Description and MemberDate are not compared, but they
                        // are still sent whenever another field differs.
                        if (rowOnServer[0][Fields.CSCode.ToString()].ToString() != localData.Rows[i][Fields.CSCode.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.Name.ToString()].ToString() != localData.Rows[i][Fields.Name.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.LName.ToString()].ToString() != localData.Rows[i][Fields.LName.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.Address.ToString()].ToString() != localData.Rows[i][Fields.Address.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.CP1.ToString()].ToString() != localData.Rows[i][Fields.CP1.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.CP2.ToString()].ToString() != localData.Rows[i][Fields.CP2.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.CP3.ToString()].ToString() != localData.Rows[i][Fields.CP3.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.CPLN1.ToString()].ToString() != localData.Rows[i][Fields.CPLN1.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.CPLN2.ToString()].ToString() != localData.Rows[i][Fields.CPLN2.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.CPLN3.ToString()].ToString() != localData.Rows[i][Fields.CPLN3.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.CellPhone.ToString()].ToString() != localData.Rows[i][Fields.CellPhone.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.EMail.ToString()].ToString() != localData.Rows[i][Fields.EMail.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.Fax.ToString()].ToString() != localData.Rows[i][Fields.Fax.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.MelliCode.ToString()].ToString() != localData.Rows[i][Fields.MelliCode.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.Phone1.ToString()].ToString() != localData.Rows[i][Fields.Phone1.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.Phone2.ToString()].ToString() != localData.Rows[i][Fields.Phone2.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.Sex.ToString()].ToString() != localData.Rows[i][Fields.Sex.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.AllowClubEdit.ToString()].ToString() != localData.Rows[i][Fields.AllowClubEdit.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                    }

                    if (isChanged)
                    {
                        // Failed parses leave the defaults: DateTime.MinValue for the member date,
                        // 0 for the code and false for AllowClubEdit. The upload then proceeds
                        // with those values.
                        DateTime.TryParse(localData.Rows[i][Fields.MemberDate.ToString()].ToString(), out var memberDate);
                        long.TryParse(localData.Rows[i][Fields.CSCode.ToString()].ToString(), out var csCode);
                        bool.TryParse(localData.Rows[i][Fields.AllowClubEdit.ToString()].ToString(), out var allowClubEdit);
                        // The CSID cell must hold a Guid. Any other value throws
                        // InvalidCastException, which the outer catch logs, ending the sync.
                        var result = UploadCSInCenterServer((Guid)localData.Rows[i][Fields.CSID.ToString()],
                            csCode,
                            localData.Rows[i][Fields.Type.ToString()].ToString(),
                            localData.Rows[i][Fields.Name.ToString()].ToString(),
                            localData.Rows[i][Fields.LName.ToString()].ToString(),
                            localData.Rows[i][Fields.Phone1.ToString()].ToString() ,
                            localData.Rows[i][Fields.Phone2.ToString()].ToString() ,
                            localData.Rows[i][Fields.CellPhone.ToString()].ToString(),
                            localData.Rows[i][Fields.Fax.ToString()].ToString(),
                            localData.Rows[i][Fields.EMail.ToString()].ToString(),
                            localData.Rows[i][Fields.Birthday.ToString()].ToString(),
                            localData.Rows[i][Fields.Sex.ToString()].ToString(),
                            localData.Rows[i][Fields.MelliCode.ToString()].ToString(),
                            localData.Rows[i][Fields.Address.ToString()].ToString(),
                            memberDate,
                            localData.Rows[i][Fields.Description.ToString()].ToString(),
                            localData.Rows[i][Fields.CP1.ToString()].ToString(),
                            localData.Rows[i][Fields.CP2.ToString()].ToString(),
                            localData.Rows[i][Fields.CP3.ToString()].ToString(),
                            localData.Rows[i][Fields.CPLN1.ToString()].ToString(),
                            localData.Rows[i][Fields.CPLN2.ToString()].ToString(),
                            localData.Rows[i][Fields.CPLN3.ToString()].ToString(),
                            allowClubEdit);
                        // A failed upload is reported and the loop moves on to the next customer
                        // rather than stopping.
                        if (!result.WorkProperly)
                        {
                            MyMessageBoxNamespace.MyMessageBox.Show(result.Message, "خطا",
                                MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        }
                    }
                }

                // Second pass, in the opposite direction: customers of other stores are owned by
                // the server, so local copies are updated from it.
                localData = GetAllJustCustomersOfAnotherStores();
                serverData = CenterServerClass.GetAllCustomersOfAnotherStors();

                if (localData == null || serverData == null)
                    return;

                // Iterates server rows; here rowOnServer actually holds the matching local row
                // found by CSID.
                for (var i = 0; i < serverData.Rows.Count; i++)
                {
                    var rowOnServer = localData.Select("CSID = '" + serverData.Rows[i][Fields.CSID.ToString()] + "'");

                    var isChanged = false;

                    // A server customer with no local copy is not inserted by this loop, only
                    // existing local rows are updated.
                    if (rowOnServer.Length > 0)
                    {
                        // Same field list and first-difference rule as the first pass, with the
                        // two sides swapped.
                        if (rowOnServer[0][Fields.CSCode.ToString()].ToString() != serverData.Rows[i][Fields.CSCode.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.Name.ToString()].ToString() != serverData.Rows[i][Fields.Name.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.LName.ToString()].ToString() != serverData.Rows[i][Fields.LName.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.Address.ToString()].ToString() != serverData.Rows[i][Fields.Address.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.CP1.ToString()].ToString() != serverData.Rows[i][Fields.CP1.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.CP2.ToString()].ToString() != serverData.Rows[i][Fields.CP2.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.CP3.ToString()].ToString() != serverData.Rows[i][Fields.CP3.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.CPLN1.ToString()].ToString() != serverData.Rows[i][Fields.CPLN1.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.CPLN2.ToString()].ToString() != serverData.Rows[i][Fields.CPLN2.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.CPLN3.ToString()].ToString() != serverData.Rows[i][Fields.CPLN3.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.CellPhone.ToString()].ToString() != serverData.Rows[i][Fields.CellPhone.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.EMail.ToString()].ToString() != serverData.Rows[i][Fields.EMail.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.Fax.ToString()].ToString() != serverData.Rows[i][Fields.Fax.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.MelliCode.ToString()].ToString() != serverData.Rows[i][Fields.MelliCode.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.Phone1.ToString()].ToString() != serverData.Rows[i][Fields.Phone1.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.Phone2.ToString()].ToString() != serverData.Rows[i][Fields.Phone2.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.Sex.ToString()].ToString() != serverData.Rows[i][Fields.Sex.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                        else if (rowOnServer[0][Fields.AllowClubEdit.ToString()].ToString() != serverData.Rows[i][Fields.AllowClubEdit.ToString()].ToString())
                        {
                            isChanged = true;
                        }
                    }
                    if (isChanged)
                    {
                        // Same default-on-failure parsing as in the upload pass, but reading the
                        // server's values.
                        DateTime.TryParse(serverData.Rows[i][Fields.MemberDate.ToString()].ToString(), out var memberDate);
                        long.TryParse(serverData.Rows[i][Fields.CSCode.ToString()].ToString(), out var csCode);
                        bool.TryParse(serverData.Rows[i][Fields.AllowClubEdit.ToString()].ToString(), out var allowClubEdit);
                        // The credits, the supplier, active and credit flags and the cart discount
                        // are not the server's: they are read from the local row (rowOnServer holds
                        // it in this loop) and passed back as they are. RegNumber, PostalCode and
                        // EconomyCode come from the server here, although they are not part of the
                        // change check.
                        long.TryParse(rowOnServer[0][Fields.TotalCredit.ToString()].ToString(), out var totalCredit);
                        long.TryParse(rowOnServer[0][Fields.UsageCredit.ToString()].ToString(), out var usageCredit);
                        bool.TryParse(rowOnServer[0][Fields.IsSupplier.ToString()].ToString(), out var isSupplier);
                        bool.TryParse(rowOnServer[0][Fields.Active.ToString()].ToString(), out var active);
                        long.TryParse(rowOnServer[0][Fields.OurCredit.ToString()].ToString(), out var ourCredit);
                        long.TryParse(rowOnServer[0][Fields.OurUsageCredit.ToString()].ToString(), out var ourUsageCredit);
                        bool.TryParse(rowOnServer[0][Fields.CanCredit.ToString()].ToString(), out var canCredit);
                        decimal.TryParse(rowOnServer[0][Fields.CartDiscount.ToString()].ToString(), out var cartDiscount);
                        // Writes the server's identity and contact fields into the local row under
                        // the server's CSID. The literal true and false arguments are passed
                        // unchanged for every row, whatever either side holds.
                        var result = Update((Guid)serverData.Rows[i][Fields.CSID.ToString()],
                            csCode,
                            serverData.Rows[i][Fields.Type.ToString()].ToString(),
                            serverData.Rows[i][Fields.Name.ToString()].ToString(),
                            serverData.Rows[i][Fields.LName.ToString()].ToString(),
                            serverData.Rows[i][Fields.Phone1.ToString()].ToString(),
                            serverData.Rows[i][Fields.Phone2.ToString()].ToString(),
                            serverData.Rows[i][Fields.CellPhone.ToString()].ToString(),
                            serverData.Rows[i][Fields.Fax.ToString()].ToString(),
                            serverData.Rows[i][Fields.EMail.ToString()].ToString(),
                            serverData.Rows[i][Fields.Birthday.ToString()].ToString(),
                            serverData.Rows[i][Fields.Sex.ToString()].ToString(),
                            serverData.Rows[i][Fields.MelliCode.ToString()].ToString(),
                            serverData.Rows[i][Fields.Address.ToString()].ToString(),
                            memberDate,
                            serverData.Rows[i][Fields.Description.ToString()].ToString(), totalCredit,
                            usageCredit,
                            true, isSupplier, false, active, ourCredit, ourUsageCredit,
                            serverData.Rows[i][Fields.CP1.ToString()].ToString(),
                            serverData.Rows[i][Fields.CP2.ToString()].ToString(),
                            serverData.Rows[i][Fields.CP3.ToString()].ToString(),
                            serverData.Rows[i][Fields.CPLN1.ToString()].ToString(),
                            serverData.Rows[i][Fields.CPLN2.ToString()].ToString(),
                            serverData.Rows[i][Fields.CPLN3.ToString()].ToString(),
                            false, allowClubEdit, true, canCredit, cartDiscount,
                            serverData.Rows[i][Fields.RegNumber.ToString()].ToString(),
                            serverData.Rows[i][Fields.PostalCode.ToString()].ToString(),
                            serverData.Rows[i][Fields.EconomyCode.ToString()].ToString());
                        // Update failures are shown to the user and the loop continues with the
                        // next server row.
                        if (!result.WorkProperly)
                        {
                            MyMessageBoxNamespace.MyMessageBox.Show(result.Message, "خطا",
                                MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                        }
                    }
                }

                // Third pass over the other-stores snapshot fetched before the updates above,
                // looking for local rows that have no StoreID yet.
                for (var i = 0; i < localData.Rows.Count; i++)
                {
                    // DataRow cells hold DBNull rather than null, and DBNull turns into an empty
                    // string, so a row with no store falls through to the server lookup.
                    if (localData.Rows[i][Fields.StoreID.ToString()] != null)
                        if (localData.Rows[i][Fields.StoreID.ToString()].ToString() != string.Empty)
                            continue;
                    // Asks the server for this one customer to learn which store it belongs to.
                    var dt = CenterServerClass.GetCustomer((Guid)localData.Rows[i][Fields.CSID.ToString()]);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // The type test skips a DBNull or non-Guid StoreID on the server, leaving
                        // the local value empty for the statement below.
                        if (dt.Rows[0][Fields.StoreID.ToString()] is Guid)
                        {
                            UpdateStoreID((Guid)localData.Rows[i][Fields.CSID.ToString()],
                                (Guid)dt.Rows[0][Fields.StoreID.ToString()]);
                        }
                    }
                }

                // Runs after the per-row pass, so it only claims tblCS rows still NULL. These are
                // rows the server could not place, plus any other NULL rows in the table, and all
                // of them get this store's ID. Example: a customer whose server StoreID is a Guid
                // already got it above, while one whose server StoreID is DBNull is set to this
                // store here.
                var con = new SqlConnection(DataBaseClass.ConnectionString);
                var com = new SqlCommand("UPDATE tblCS SET [" + Fields.StoreID.ToString() + "] = @StoreID WHERE [" + Fields.StoreID + "] IS NULL", con);
                // The store Guid is bound as its string form and relies on SQL Server converting
                // it to the column's type.
                com.Parameters.AddWithValue("@StoreID", GlobalSettingsClass.StoreID.ToString());
                if (con.State != ConnectionState.Open)
                    con.Open();
                com.ExecuteNonQuery();
                if (con.State != ConnectionState.Closed)
                    con.Close();
            }
            catch (Exception exception)
            {
                // Errors are only logged here, with no message box, and whatever passes already
                // ran keep their changes.
                LogExceptions.LogThis(_className, "SyncWithCenterServerUpdate", exception);
            }
        }

        /// <summary>
        /// Sends one customer's identity and contact fields to the center server and returns the
        /// server call's MethodReturn, or a failed one if that call throws. No credit or store
        /// fields are included in the upload.
        /// </summary>
        public static MethodReturn UploadCSInCenterServer(Guid csID, long csCode, string type, string name, string lName,
            string phone1, string phone2, string cellPhone, string fax, string eMail, string birthday, string sex,
            string melliCode, string address, DateTime memberDate, string description,
            string cp1, string cp2, string cp3, string cpLN1, string cpLN2, string cpLN3, bool allowClubEdit)
        {
            var returnValue = new MethodReturn();
            try
            {
                // The server call's result replaces the fresh MethodReturn, so WorkProperly and
                // Message come straight from CenterServerClass.SaveCustomers.
                returnValue = CenterServerClass.SaveCustomers(csID, csCode, type, name, lName, phone1, phone2,
                    cellPhone, fax, eMail, birthday, sex, melliCode, address, memberDate, description,
                    cp1, cp2, cp3, cpLN1, cpLN2, cpLN3, allowClubEdit);
                // A failure is shown to the user here as well as returned, so callers receive the
                // same message in the result.
                if (!returnValue.WorkProperly)
                    MyMessageBoxNamespace.MyMessageBox.Show(returnValue.Message, "خطا",
                        MyMessageBoxNamespace.MyMessageBoxIcon.Error);

                return returnValue;
            }
            catch (Exception exception)
            {
                // An exception is turned into a failed result carrying the exception text, so
                // callers see a MethodReturn and never the exception.
                LogExceptions.LogThis(_className, "UploadCSInCenterServer", exception);
                returnValue.WorkProperly = false;
                returnValue.Message = exception.Message;
                return returnValue;
            }
        }

        /// <summary>
        /// Replaces the local group memberships of one customer with the rows the center server
        /// holds for that customer.
        /// </summary>
        public static void SyncCustomerGroup(Guid customerID)
        {
            try
            {
                if (!GlobalSettingsClass.IsConnectToCenterServer)
                    return;
                if (!DataBaseClass.CheckConnectionToCenterServer(GlobalSettingsClass.CenterServerAddress,
                        GlobalSettingsClass.CenterServerPass))
                    return;
                // Besides the setting and connection checks, the server's
                // GroupCustomerInCenterServer flag must be on, or local memberships are left as
                // they are.
                if (CenterServerClass.GroupCustomerInCenterServer == false)
                    return;
                {
                    // The progress form is shown only after all three gates pass; the finally
                    // below closes it on every exit, including the early returns.
                    ValvoToUtilityClass.ShowProgressBarForm("بارگذاری گروه مشتری از سرور مرکزی، لطفا صبر کنید...");
                    // The query goes to the center server's database, not the local one.
                    // SqlDataAdapter.Fill opens and closes the closed connection by itself.
                    SqlConnection con = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);
                    System.Data.DataTable dt;
                    SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblConCustomerGroup WHERE CustomerID = @CustomerID", con);
                    da.SelectCommand.Parameters.AddWithValue("@CustomerID", customerID);
                    dt = new System.Data.DataTable();
                    da.Fill(dt);
                    // Both branches delete first, so a server with no rows for this customer
                    // leaves the customer in no local group.
                    if (dt.Rows.Count == 0)
                        ConCustomerGroupsClass.Delete(customerID);
                    else
                    {
                        ConCustomerGroupsClass.Delete(customerID);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Each server row adds one local membership; the CustomerGroupID cell
                            // must hold a Guid or the cast throws into the catch, leaving only the
                            // rows inserted so far.
                            ConCustomerGroupsClass.Insert((Guid)dt.Rows[i]["CustomerGroupID"], customerID);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogExceptions.LogThis(_className, "SyncCustomerGroup", e);
            }
            finally
            {
                // Runs after the early returns too, so closing the progress form must tolerate a
                // form that was never shown.
                ValvoToUtilityClass.CloseProgressBarForm();
            }
        }

        /// <summary>
        /// Mirror of SyncCustomerGroup keyed by group: replaces the local members of one group with
        /// the server's members for that group.
        /// </summary>
        public static void SyncGroupCustomers(Guid groupID)
        {
            try
            {
                if (!GlobalSettingsClass.IsConnectToCenterServer)
                    return;
                if (!DataBaseClass.CheckConnectionToCenterServer(GlobalSettingsClass.CenterServerAddress,
                        GlobalSettingsClass.CenterServerPass))
                    return;
                // Uses the same three gates as SyncCustomerGroup, so group syncing is
                // all-or-nothing per the server flag.
                if (CenterServerClass.GroupCustomerInCenterServer == false)
                    return;
                {
                    ValvoToUtilityClass.ShowProgressBarForm("به روز رسانی مشتریان عضو گروه، لطفا صبر کنید...");
                    // Reads from the center server's database; Fill manages opening and closing of
                    // this connection.
                    SqlConnection con = new SqlConnection(DataBaseClass.ConnectionStringToCenterServer);
                    System.Data.DataTable dt;
                    SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblConCustomerGroup WHERE CustomerGroupID = @CustomerGroupID", con);
                    da.SelectCommand.Parameters.AddWithValue("@CustomerGroupID", groupID);
                    dt = new System.Data.DataTable();
                    da.Fill(dt);
                    // An empty server result leaves the group with no local members.
                    if (dt.Rows.Count == 0)
                        ConCustomerGroupsClass.DeleteAllCustomerOfGroup(groupID);
                    else
                    {
                        // When the server has rows the group's local memberships are deleted
                        // first, so the group ends up with exactly the server's set.
                        ConCustomerGroupsClass.DeleteAllCustomerOfGroup(groupID);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // The CustomerID cell is cast to Guid. A bad value throws into the
                            // catch after the old members were already deleted, so the group keeps
                            // only the members inserted so far.
                            ConCustomerGroupsClass.Insert(groupID, (Guid)dt.Rows[i]["CustomerID"]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and not shown, and the finally still closes the progress
                // form.
                LogExceptions.LogThis(_className, "SyncCustomerGroup", e);
            }
            finally
            {
                ValvoToUtilityClass.CloseProgressBarForm();
            }
        }
    }
}
