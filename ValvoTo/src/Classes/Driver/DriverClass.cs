/*
 * Manages driver records in the tblDriver table. Inserts and updates go through the InsertDriver
 * and UpdateDriver stored procedures, while delete, listing, lookups and search run SQL text built
 * from the Fields enum names. Insert, Update, Delete and GetAllDriver first ask
 * CheckUserPermission and stop with a failed MethodReturn or null when denied; the lookups,
 * GetVehicleType and SearchDriver query without a check. Each database method creates its own
 * SqlConnection from DataBaseClass.ConnectionString, so calls share no state and may come in any
 * order. SetGrid loads GetAllDriver(false) into an ExtendedGridEXView and lays out its columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ExtendedGridEX;
using Janus.Windows.GridEX;

namespace ValvoTo.Classes.Driver
{
    /// <summary>
    /// Holds only static members; its two fields are constants used by the permission checks and by
    /// exception logging.
    /// </summary>
    public class DriverClass
    {
        /// <summary>
        /// Section name passed as the third argument to every three-argument
        /// CheckUserPermission.CheckPermission call here; it never appears in SQL.
        /// </summary>
        private const string _sectionName = "رانندگان";
        /// <summary>
        /// Text of ClassesNameEnum.Driver, computed once and passed as the first argument to every
        /// LogExceptions.LogThis call in this class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.Driver.ToString();

        /// <summary>
        /// Member names double as tblDriver column names and stored-procedure parameter names,
        /// because every use goes through ToString() or string concatenation, which yield the name
        /// rather than the number. Renaming a member therefore changes the SQL. The numeric values
        /// are not read anywhere in this class.
        /// </summary>
        public enum Fields
        {
            ID = 1,
            Code = 2,
            FName = 3,
            LName = 4,
            Sex = 5,
            Birthday = 7,
            Phone = 8,
            CellPhone = 9,
            Address = 10,
            MelliCode = 11,
            StartWorkDate = 12,
            VehicleNumber = 13,
            VehicleType = 14,
            PersonImage = 16,
            IdentityImage = 17,
            /// <summary>
            /// UpdatePersonImage and UpdateIdentityImage appear here only as UpdateDriver parameter
            /// names.
            /// </summary>
            UpdatePersonImage = 18,
            UpdateIdentityImage = 19,
            /// <summary>
            /// FullName is built by the queries as FName, a space and LName, and is read back under
            /// this alias.
            /// </summary>
            FullName = 22,
            Active = 23,
        }

        #region Methods

        /// <summary>
        /// Adds a driver through [dbo].[InsertDriver] and reports the new row's Guid in
        /// InsertedRowID. The steps run in a fixed order: permission check, the two image
        /// conversions, then the procedure call. Any failing step returns at once, so no database
        /// work happens after a denied permission or a bad image path. This method does no
        /// validation of its own on code, names or dates.
        /// </summary>
        public static MethodReturn Insert(long code, string fName, string lName, string sex, DateTime birthday,
            string phone, string cellPhone, string address, string melliCode, DateTime startWorkDate, string vehicleNumber, string vehicleType, string personImagePath, string identityImagePath, bool active)
        {
            // ret is reassigned by each image conversion, so the object finally returned may be
            // the one GetImageString produced.
            var ret = new MethodReturn();
            try
            {
                // A denial returns WorkProperly false with no Message set by this method.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Driver, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    ret.WorkProperly = false;
                    return ret;
                }

                string personImageString = string.Empty;
                // GetImageString fills personImageString by ref, and its MethodReturn replaces
                // ret, so a failed conversion's message reaches the caller unchanged.
                ret = ValvoToUtilityClass.GetImageString(personImagePath, ref personImageString);
                if (!ret.WorkProperly)
                {
                    return ret;
                }

                string identityImageString = string.Empty;
                // Same conversion for the identity image; it runs only after the person image
                // succeeded.
                ret = ValvoToUtilityClass.GetImageString(identityImagePath, ref identityImageString);
                if (!ret.WorkProperly)
                {
                    return ret;
                }

                // The connection is created per call rather than shared, and it is opened only
                // just before execution.
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand
                {
                    Connection = sqlCon,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertDriver]"
                };
                // Parameter names come from Fields member names; for example, Fields.Code gives
                // "Code". These must line up with the procedure's parameter names.
                cmd.Parameters.Add(new SqlParameter(Fields.Code.ToString(), code));
                cmd.Parameters.Add(new SqlParameter(Fields.FName.ToString(), fName));
                cmd.Parameters.Add(new SqlParameter(Fields.LName.ToString(), lName));
                cmd.Parameters.Add(new SqlParameter(Fields.Sex.ToString(), sex));
                cmd.Parameters.Add(new SqlParameter(Fields.Birthday.ToString(), birthday));
                cmd.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                cmd.Parameters.Add(new SqlParameter(Fields.CellPhone.ToString(), cellPhone));
                cmd.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                cmd.Parameters.Add(new SqlParameter(Fields.MelliCode.ToString(), melliCode));
                cmd.Parameters.Add(new SqlParameter(Fields.StartWorkDate.ToString(), startWorkDate));
                cmd.Parameters.Add(new SqlParameter(Fields.VehicleNumber.ToString(), vehicleNumber));
                cmd.Parameters.Add(new SqlParameter(Fields.VehicleType.ToString(), vehicleType));
                // Both images are sent as the strings produced above, not as file paths.
                cmd.Parameters.Add(new SqlParameter(Fields.PersonImage.ToString(), personImageString));
                cmd.Parameters.Add(new SqlParameter(Fields.IdentityImage.ToString(), identityImageString));
                cmd.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));

                // Output parameter that receives the Guid of the inserted row; it is read only on
                // the success branch.
                SqlParameter param = cmd.Parameters.Add(Fields.ID.ToString(), SqlDbType.UniqueIdentifier);
                param.Direction = ParameterDirection.Output;

                // Output for the procedure's error text, up to 2000 characters; it is read only
                // when the return value is -1.
                SqlParameter parameter = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                parameter.Direction = ParameterDirection.Output;

                // Captures the procedure's RETURN value; -1 is the only value treated as failure.
                SqlParameter spReturn = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturn.Direction = ParameterDirection.ReturnValue;
                // The connection was just created and is therefore closed, so this check always
                // leads to Open.
                if (sqlCon.State != ConnectionState.Open)
                {
                    sqlCon.Open();
                }
                cmd.ExecuteNonQuery();
                // If no return value comes back, ret keeps the state left by the identity image
                // conversion.
                if (spReturn.Value != null)
                {
                    int spReturnValue;
                    // TryParse leaves 0 when the text does not parse, and 0 takes the success
                    // branch below.
                    int.TryParse(spReturn.Value.ToString(), out spReturnValue);
                    if (spReturnValue == -1)
                    {
                        // An output left unset arrives as DBNull rather than null, and its
                        // ToString() gives an empty Message.
                        if (parameter.Value != null)
                        {
                            ret.Message = parameter.Value.ToString();
                        }
                        ret.WorkProperly = false;
                    }
                    else
                    {
                        // The is-Guid test skips DBNull. InsertedRowID is then left unchanged
                        // while success is still reported.
                        if (param.Value != null && param.Value is Guid)
                        {
                            ret.InsertedRowID = (Guid)param.Value;
                        }
                        ret.WorkProperly = true;
                    }
                }
                if (sqlCon.State != ConnectionState.Closed)
                {
                    sqlCon.Close();
                }

                return ret;
            }
            catch (Exception ex)
            {
                // Exceptions are logged under the method name "Insert", and their message is
                // returned in Message.
                LogExceptions.LogThis(_className, "Insert", ex, true);
                ret.Message = ex.Message;
                ret.WorkProperly = false;
                return ret;
            }
        }

        /// <summary>
        /// Rewrites the driver identified by ID through [dbo].[UpdateDriver], using the same step
        /// order as Insert. Each image is converted only when its update flag is true; otherwise an
        /// empty string is sent. Both flags are passed as parameters alongside the image strings.
        /// </summary>
        public static MethodReturn Update(Guid ID, long code, string fName, string lName, string sex, DateTime birthday,
            string phone, string cellPhone, string address, string melliCode, DateTime startWorkDate, string VehicleNumber, string VehicleType, string personImagePath, string identityImagePath, bool updatePersonImage, bool updateIdentityImage, bool active)
        {
            var ret = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Driver, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    ret.WorkProperly = false;
                    return ret;
                }

                string personImageString = string.Empty;
                if (updatePersonImage)
                {
                    // The conversion runs, and can fail the update, only when the flag is set; the
                    // path is ignored otherwise.
                    ret = ValvoToUtilityClass.GetImageString(personImagePath, ref personImageString);
                }
                // When updatePersonImage is false, this tests the ret created by new
                // MethodReturn(), not a conversion result.
                if (!ret.WorkProperly)
                {
                    return ret;
                }

                string identityImageString = string.Empty;
                if (updateIdentityImage)
                {
                    ret = ValvoToUtilityClass.GetImageString(identityImagePath, ref identityImageString);
                }
                if (!ret.WorkProperly)
                {
                    return ret;
                }

                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                var cmd = new SqlCommand
                {
                    Connection = sqlCon,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateDriver]"
                };
                cmd.Parameters.Add(new SqlParameter(Fields.ID.ToString(), ID));
                cmd.Parameters.Add(new SqlParameter(Fields.Code.ToString(), code));
                cmd.Parameters.Add(new SqlParameter(Fields.FName.ToString(), fName));
                cmd.Parameters.Add(new SqlParameter(Fields.LName.ToString(), lName));
                cmd.Parameters.Add(new SqlParameter(Fields.Sex.ToString(), sex));
                cmd.Parameters.Add(new SqlParameter(Fields.Birthday.ToString(), birthday));
                cmd.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                cmd.Parameters.Add(new SqlParameter(Fields.CellPhone.ToString(), cellPhone));
                cmd.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                cmd.Parameters.Add(new SqlParameter(Fields.MelliCode.ToString(), melliCode));
                cmd.Parameters.Add(new SqlParameter(Fields.StartWorkDate.ToString(), startWorkDate));
                cmd.Parameters.Add(new SqlParameter(Fields.VehicleNumber.ToString(), VehicleNumber));
                cmd.Parameters.Add(new SqlParameter(Fields.VehicleType.ToString(), VehicleType));
                cmd.Parameters.Add(new SqlParameter(Fields.PersonImage.ToString(), personImageString));
                cmd.Parameters.Add(new SqlParameter(Fields.IdentityImage.ToString(), identityImageString));
                cmd.Parameters.Add(new SqlParameter(Fields.UpdatePersonImage.ToString(), updatePersonImage));
                cmd.Parameters.Add(new SqlParameter(Fields.UpdateIdentityImage.ToString(), updateIdentityImage));
                cmd.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));

                // Unlike Insert, there is no output ID parameter; the row key is the ID argument.
                SqlParameter parameter = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                parameter.Direction = ParameterDirection.Output;

                SqlParameter spReturn = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturn.Direction = ParameterDirection.ReturnValue;
                if (sqlCon.State != ConnectionState.Open)
                {
                    sqlCon.Open();
                }
                cmd.ExecuteNonQuery();
                if (spReturn.Value != null)
                {
                    int spReturnValue;
                    int.TryParse(spReturn.Value.ToString(), out spReturnValue);
                    if (spReturnValue == -1)
                    {
                        if (parameter.Value != null)
                        {
                            ret.Message = parameter.Value.ToString();
                        }
                        ret.WorkProperly = false;
                    }
                    else
                    {
                        // On success, InsertedRowID is set to the ID passed in, so callers can
                        // read the affected row the same way as after Insert.
                        ret.InsertedRowID = ID;
                        ret.WorkProperly = true;
                    }
                }
                if (sqlCon.State != ConnectionState.Closed)
                {
                    sqlCon.Close();
                }

                return ret;
            }
            catch (Exception ex)
            {
                // Logged under the method name "Update", with the exception message returned in
                // Message.
                LogExceptions.LogThis(_className, "Update", ex, true);
                ret.Message = ex.Message;
                ret.WorkProperly = false;
                return ret;
            }
        }

        /// <summary>
        /// Removes the tblDriver row whose ID matches, using a plain DELETE statement instead of a
        /// procedure. An ID that matches no row raises no error and returns the same ret as a real
        /// deletion.
        /// </summary>
        public static MethodReturn Delete(Guid ID)
        {
            var ret = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Driver, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    ret.WorkProperly = false;
                    return ret;
                }

                // The using block disposes the connection on both normal and exceptional exit.
                using (var sqlCon = new SqlConnection(DataBaseClass.ConnectionString))
                {
                    // Fields.ID supplies the column name, and the Guid is written in its
                    // hyphenated text form inside quotes, which SQL Server converts for the
                    // comparison.
                    var query = @"DELETE tblDriver WHERE [" + Fields.ID + "] = '" + ID + "'";
                    SqlCommand sqlCommand = new SqlCommand(query, sqlCon);

                    if (sqlCon.State != ConnectionState.Open)
                    {
                        sqlCon.Open();
                    }
                    sqlCommand.ExecuteNonQuery();
                    if (sqlCon.State != ConnectionState.Closed)
                    {
                        sqlCon.Close();
                    }
                }

                return ret;
            }
            catch (Exception exception)
            {
                // SQL Server's message for a delete blocked by a reference constraint begins with
                // this text. That case returns a fixed message to the user and is not logged. The
                // test compares message text, so a server reporting in another language takes the
                // generic path below.
                if (exception.Message.StartsWith("The DELETE statement conflicted"))
                {
                    ret.Message = @"اسنادی به نام این راننده وجود دارد و شما مجاز به حذف آن نیستید";
                    ret.WorkProperly = false;
                    return ret;
                }
                LogExceptions.LogThis(_className, "Delete", exception, true);
                ret.Message = exception.Message;
                ret.WorkProperly = false;
                return ret;
            }
        }

        /// <summary>
        /// Returns every tblDriver column plus a computed FullName. When checkActivity is true,
        /// only rows whose Active equals 'True' are kept. Null means either no AllowSelect
        /// permission or a failure, and callers cannot tell which from the result alone.
        /// </summary>
        public static DataTable GetAllDriver(bool checkActivity)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Driver, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                string query = string.Empty;
                if (checkActivity)
                {
                    // FullName is FName, one space, then LName. Under SQL Server's default
                    // concatenation setting, a NULL in either part makes it NULL.
                    query = @"SELECT *, [" + Fields.FName + @"] + ' ' + " + Fields.LName + @" AS " +
                            Fields.FullName + @" FROM tblDriver WHERE [" + Fields.Active + @"] = 'True'";
                }
                else
                {
                    query = @"SELECT *, [" + Fields.FName + @"] + ' ' + " + Fields.LName + @" AS " +
                            Fields.FullName + @" FROM tblDriver";
                }
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                // Fill opens a closed connection itself and closes it afterwards, so no explicit
                // Open is needed here.
                var sqlDataAdapter = new SqlDataAdapter(query, sqlCon);
                var dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetAllDriver", exception, true);
                return null;
            }
        }

        /// <summary>
        /// Lists each distinct VehicleType in tblDriver, one per row, with one NULL row if any
        /// driver has none. No permission check is made.
        /// </summary>
        public static DataTable GetVehicleType()
        {
            try
            {
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlDataAdapter = new SqlDataAdapter(@"SELECT DISTINCT [" + Fields.VehicleType + @"] FROM tblDriver", sqlCon);
                var dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetVehicleType", exception, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the largest Code in tblDriver; for example, codes 5, 12 and 7 give 12. An empty
        /// table, an unparsable value or any failure gives 0, so 0 is also the answer when no
        /// driver exists yet.
        /// </summary>
        public static long GetDriverLastCode()
        {
            try
            {
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlDataAdapter = new SqlDataAdapter(@"SELECT TOP 1 [" + Fields.Code + @"] FROM tblDriver ORDER BY [" + Fields.Code + @"] DESC", sqlCon);
                var dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    long customerCode;
                    // The value is read through its text, so a NULL Code (DBNull, text "") parses
                    // to 0.
                    long.TryParse(dataTable.Rows[0][Fields.Code.ToString()].ToString(), out customerCode);
                    return customerCode;
                }

                return 0;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetDriverLastCode", exception, true);
                return 0;
            }
        }

        /// <summary>
        /// Maps a driver Code to its ID. It returns Guid.Empty when no row matches, when the cell
        /// is not a Guid, or when the query fails. If several rows share a code, the first row
        /// returned is used.
        /// </summary>
        public static Guid GetDriverID(long code)
        {
            try
            {
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlDataAdapter = new SqlDataAdapter(@"SELECT [" + Fields.ID + @"] FROM tblDriver WHERE [" + Fields.Code + @"] = '" + code + @"'", sqlCon);
                var dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    if (dataTable.Rows[0][Fields.ID.ToString()] is Guid)
                    {
                        return (Guid)dataTable.Rows[0][Fields.ID.ToString()];
                    }
                }
                return Guid.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetDriverID", exception, true);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Returns "FName LName" for the given ID, so parts "A" and "B" give "A B". It returns an
        /// empty string when no row matches, when the query fails, or when the concatenation is
        /// NULL.
        /// </summary>
        public static string GetDriverName(Guid DriverID)
        {
            try
            {
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlDataAdapter =
                    new SqlDataAdapter(@"SELECT [" + Fields.FName + @"] + ' ' + [" + Fields.LName + @"] AS [" + Fields.FullName +
                                       @"] FROM tblDriver WHERE [" + Fields.ID + @"] = '" + DriverID + @"'", sqlCon);
                var dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    // A NULL cell comes back as DBNull, which passes this test and becomes an
                    // empty string through ToString().
                    if (dataTable.Rows[0][Fields.FullName.ToString()] != null)
                    {
                        return dataTable.Rows[0][Fields.FullName.ToString()].ToString();
                    }
                }
                return string.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetDriverName", exception, true);
                return string.Empty;
            }

        }
        /// <summary>
        /// Joins Phone and CellPhone with " - ", so 123 and 456 give "123 - 456". The result column
        /// has no name and is read by index 0. A NULL in either phone makes the whole value NULL,
        /// which comes back as an empty string.
        /// </summary>
        public static string GetDriverPhones(Guid DriverID)
        {
            try
            {
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlDataAdapter =
                    new SqlDataAdapter(@"SELECT [" + Fields.Phone + @"] + ' - ' + [" + Fields.CellPhone +
                                       @"] FROM tblDriver WHERE [" + Fields.ID + @"] = '" + DriverID + @"'", sqlCon);
                var dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0 && dataTable.Rows[0][0] != null)
                {
                    return dataTable.Rows[0][0].ToString();
                }
                return string.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetDriverPhones", exception, true);
                return string.Empty;
            }

        }
        /// <summary>
        /// Returns the Address of the driver with this ID, or an empty string when there is no such
        /// row or the query fails.
        /// </summary>
        public static string GetDriverAddress(Guid DriverID)
        {
            try
            {
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlDataAdapter =
                    new SqlDataAdapter(@"SELECT [" + Fields.Address + @"] FROM tblDriver WHERE [" + Fields.ID + @"] = '" + DriverID + @"'", sqlCon);
                var dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    if (dataTable.Rows[0][Fields.Address.ToString()] != null)
                    {
                        return dataTable.Rows[0][Fields.Address.ToString()].ToString();
                    }
                }
                return string.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetDriverAddress", exception, true);
                return string.Empty;
            }

        }

        /// <summary>
        /// Returns the driver's Code as text rather than a number, or an empty string when not
        /// found or on failure; GetDriverID does the reverse lookup.
        /// </summary>
        public static string GetDriverCode(Guid DriverID)
        {
            try
            {
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlDataAdapter =
                    new SqlDataAdapter(@"SELECT [" + Fields.Code + @"] FROM tblDriver WHERE [" + Fields.ID + @"] = '" + DriverID + @"'", sqlCon);
                var dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0 && dataTable.Rows[0][0] != null)
                {
                    return dataTable.Rows[0][0].ToString();
                }
                return string.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetDriverCode", exception, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Reports whether the driver with this ID is active. The cell's text is parsed, and a
        /// boolean cell gives "True" or "False". A NULL cell, a missing row or an error all give
        /// false.
        /// </summary>
        public static bool CheckActivity(Guid DriverID)
        {
            try
            {
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlDataAdapter =
                    new SqlDataAdapter(@"SELECT [" + Fields.Active + @"] FROM tblDriver WHERE [" + Fields.ID + @"] = '" + DriverID + @"'", sqlCon);
                var dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    bool active;
                    bool.TryParse(dataTable.Rows[0][Fields.Active.ToString()].ToString(), out active);
                    return active;
                }
                return false;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "CheckActivity", exception, true);
                return false;
            }
        }

        public static DataTable SearchDriver(string namephone)
        {
            try
            {
                long code;
                long.TryParse(namephone, out code);
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);
                var sqlDataAdapter = new SqlDataAdapter(
                    @"SELECT [" + Fields.ID + @"], [" + Fields.FName + @"] + ' ' + [" + Fields.LName + @"] AS [" + Fields.FullName + @"] FROM tblDriver WHERE ([" +
                    Fields.Code + @"] = N'" + code + @"' OR [" + Fields.FName + @"] + ' ' + [" + Fields.LName + @"] LIKE N'%' + @namephone + N'%' OR [" + Fields.FName + @"] LIKE N'%' + @namephone + N'%' OR [" + Fields.LName + @"] LIKE N'%' + @namephone + N'%' OR [" + Fields.Phone + @"] LIKE N'%' + @namephone + N'%' OR [" + Fields.CellPhone + @"] LIKE N'%' + @namephone + N'%' OR [" + Fields.MelliCode + @"] LIKE N'%' + @namephone + N'%')", sqlCon);
                // A null search text becomes an empty string, giving the pattern %%, which matches
                // every row where any searched column is non-NULL.
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@namephone", namephone ?? string.Empty);
                var dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception exception)
            {
                // Failures are logged under the name "SearchPersonnel", which is the name that
                // appears in logs for this method.
                LogExceptions.LogThis(_className, "SearchPersonnel", exception, true);
                return null;
            }
        }
        #endregion

        #region New - Grid
        /// <summary>
        /// Binds all drivers, active or not, to the grid. When no layout is set yet, it hides every
        /// column and then shows up to thirteen in a fixed order with Persian captions. Users
        /// without AllowSelect see the label instead of the grid. The method does nothing at design
        /// time.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEx, Label lblNotPermissionForUsers)
        {
            // Returning early in design mode keeps the designer from running permission checks and
            // database queries.
            if (ValvoToUtilityClass.DesighnMode)
            {
                return;
            }

            // This one-argument overload returns the permission set, and only AllowSelect is read
            // from it.
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.Driver).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                extendedGridEx.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEx.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                // GetAllDriver(false) includes inactive drivers, whose flag then shows in the
                // Active column.
                extendedGridEx.SetDataSource(DriverClass.GetAllDriver(false), true);
                // Column setup runs only while LayoutIsSet is false; otherwise the grid's existing
                // columns are left as they are.
                if (!extendedGridEx.LayoutIsSet)
                {
                    if (extendedGridEx.MainGridEX.RootTable != null)
                    {
                        foreach (GridEXColumn column in extendedGridEx.MainGridEX.RootTable.Columns)
                        {
                            // Integer columns are right-aligned. All but Code also get thousands
                            // grouping, so 1234567 shows as 1,234,567 and 0 shows as empty text,
                            // while Code keeps plain digits.
                            if (column.Type == typeof(long) || column.Type == typeof(int))
                            {
                                column.TextAlignment = TextAlignment.Far;
                                if (column.Key != DriverClass.Fields.Code.ToString())
                                {
                                    column.FormatMode = FormatMode.UseStringFormat;
                                    column.FormatString = "{0:#,#}";
                                }
                            }
                            // Every column is hidden first, so ID, FullName and any column not
                            // named below stay hidden.
                            column.Visible = false;
                        }
                        // index grows only when a column exists, so positions stay contiguous. If
                        // Sex were absent, FName would take position 1 instead of 2.
                        int index = 0;
                        if (extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Code.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Code.ToString()].Caption = @"کد راننده";
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Code.ToString()].Position = index;
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Code.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Sex.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Sex.ToString()].Caption = @"جنسیت";
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Sex.ToString()].Position = index;
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Sex.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.FName.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.FName.ToString()].Caption = @"نام";
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.FName.ToString()].Position = index;
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.FName.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.LName.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.LName.ToString()].Caption = @"نام خانوادگی";
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.LName.ToString()].Position = index;
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.LName.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Phone.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Phone.ToString()].Caption = @"تلفن";
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Phone.ToString()].Position = index;
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Phone.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.CellPhone.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.CellPhone.ToString()].Caption = @"تلفن همراه";
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.CellPhone.ToString()].Position = index;
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.CellPhone.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Birthday.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Birthday.ToString()].Caption = @"تاریخ  تولد";
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Birthday.ToString()].Position = index;
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Birthday.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.MelliCode.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.MelliCode.ToString()].Caption = @"کد ملی";
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.MelliCode.ToString()].Position = index;
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.MelliCode.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.StartWorkDate.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.StartWorkDate.ToString()].Caption = @"تاریخ شروع به کار";
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.StartWorkDate.ToString()].Position = index;
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.StartWorkDate.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.VehicleNumber.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.VehicleNumber.ToString()].Caption = @"پلاک خودرو";
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.VehicleNumber.ToString()].Position = index;
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.VehicleNumber.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.VehicleType.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.VehicleType.ToString()].Caption = @"نوع خودرو";
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.VehicleType.ToString()].Position = index;
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.VehicleType.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Address.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Address.ToString()].Caption = @"آدرس";
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Address.ToString()].Position = index;
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Address.ToString()].Visible = true;
                            index++;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Active.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Active.ToString()].Caption = @"فعال";
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Active.ToString()].Position = index;
                            extendedGridEx.MainGridEX.RootTable.Columns[DriverClass.Fields.Active.ToString()].Visible = true;
                            index++;
                        }
                    }
                }
                // Sizing columns to data width runs on every permitted call, whether or not the
                // layout was just built.
                extendedGridEx.MainGridEX.ColumnAutoResize = false;
                extendedGridEx.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWidth;
                extendedGridEx.MainGridEX.AutoSizeColumns();
            }
            else
            {
                // The grid is hidden rather than cleared, and no data is loaded on this path.
                lblNotPermissionForUsers.Visible = true;
                extendedGridEx.Visible = false;
            }
        }
        #endregion
    }
}
