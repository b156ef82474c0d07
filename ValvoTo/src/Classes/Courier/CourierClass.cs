/*
 * Reads and writes courier records in tblCourier and sets up a grid that lists them. Insert and
 * Update check the current user's permission, turn the two image paths into strings through the
 * utility class, and call stored procedures whose RETURN code and error output are copied into a
 * MethodReturn. Delete and the lookups run SQL built from Fields member names, with values passed
 * as parameters. Each data method creates its own connection from DataBaseClass.ConnectionString
 * and catches its exceptions, falling back to a failed result, null, zero, an empty string,
 * Guid.Empty or unchanged ref values. SetGrid binds GetAllCourier(false) to a grid and, when no
 * layout is set yet, captions and orders a fixed set of columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Courier
{
    /// <summary>
    /// Has only static members and no instance state, so calls do not depend on each other except
    /// through the database.
    /// </summary>
    public class CourierClass
    {
        /// <summary>
        /// Label given to LogExceptions.LogThis so that log entries name this class. It is taken
        /// from the enum member, so it follows any change to ClassesNameEnum.Courier.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.Courier.ToString();
        /// <summary>
        /// Section label passed to each CheckPermission call that takes one. It never appears in
        /// SQL.
        /// </summary>
        private const string _sectionName = "پیک";
        /// <summary>
        /// Member names are used as written, through ToString or string concatenation, as
        /// stored-procedure parameter names, tblCourier column names and result aliases. Renaming a
        /// member therefore changes the SQL that is sent. In this class FullName is only a computed
        /// alias, and UpdatePersonImage and UpdateIdentityImage appear only as UpdateCourier
        /// parameters.
        /// </summary>
        public enum Fields
        {
            CourierID,
            CourierCode,
            FName,
            LName,
            Sex,
            Marriage,
            Birthday,
            Phone,
            CellPhone,
            Address,
            MelliCode,
            StartWorkDate,
            TotalCredit,
            UsageCredit,
            ReminderCredit,
            PersonImage,
            IdentityImage,
            UpdatePersonImage, UpdateIdentityImage,
            PayByPercent, PayByRial,
            FullName, Active
        }

        #region Methods
        #region Insert
        /// <summary>
        /// Adds a courier through [dbo].[InsertCourier]. The call counts as successful unless the
        /// procedure's RETURN code is exactly -1; on success InsertedRowID holds the Guid the
        /// procedure writes to its CourierID output. A denied permission or a failed image
        /// conversion returns before any connection is created.
        /// </summary>
        public static MethodReturn Insert(long courierCode, string fName, string lName, string sex, string marriage,
            DateTime birthday, string phone, string cellPhone, string address, string melliCode, DateTime startWorkDate,
            long totalCredit, string personImagePath, string identityImagePath, int payByPercent, long payByRial, bool active)
        {
            // This object is replaced by each GetImageString result below. On the success path,
            // the MethodReturn from the second image conversion is the one that gets the id and
            // the success flag.
            MethodReturn result = new MethodReturn();
            try
            {
                #region check permission
                // A denied permission returns WorkProperly false; no Message is set here.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Courier, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }
                #endregion

                string personImage = string.Empty;
                // GetImageString writes the converted image into personImage through ref. Its own
                // MethodReturn decides whether to go on, and a failure is handed back as it is,
                // message included.
                result = ValvoToUtilityClass.GetImageString(personImagePath, ref personImage);
                if (!result.WorkProperly)
                {
                    return result;
                }

                string identityImage = string.Empty;
                // Runs only after the person image converted without failure, so a bad person
                // image stops the method before the identity image is read.
                result = ValvoToUtilityClass.GetImageString(identityImagePath, ref identityImage);
                if (!result.WorkProperly)
                {
                    return result;
                }

                // The connection is created for this call only and is opened just before the
                // procedure runs.
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertCourier]"
                };

                // Parameter names come from Fields; for example Fields.FName gives "FName". They
                // must match the procedure's parameter list by name.
                command.Parameters.Add(new SqlParameter(Fields.CourierCode.ToString(), courierCode));
                command.Parameters.Add(new SqlParameter(Fields.FName.ToString(), fName));
                command.Parameters.Add(new SqlParameter(Fields.LName.ToString(), lName));
                command.Parameters.Add(new SqlParameter(Fields.Sex.ToString(), sex));
                command.Parameters.Add(new SqlParameter(Fields.Marriage.ToString(), marriage));
                command.Parameters.Add(new SqlParameter(Fields.Birthday.ToString(), birthday));
                command.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                command.Parameters.Add(new SqlParameter(Fields.CellPhone.ToString(), cellPhone));
                command.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                command.Parameters.Add(new SqlParameter(Fields.MelliCode.ToString(), melliCode));
                command.Parameters.Add(new SqlParameter(Fields.StartWorkDate.ToString(), startWorkDate));
                command.Parameters.Add(new SqlParameter(Fields.TotalCredit.ToString(), totalCredit));
                command.Parameters.Add(new SqlParameter(Fields.PersonImage.ToString(), personImage));
                command.Parameters.Add(new SqlParameter(Fields.IdentityImage.ToString(), identityImage));
                command.Parameters.Add(new SqlParameter(Fields.PayByPercent.ToString(), payByPercent));
                command.Parameters.Add(new SqlParameter(Fields.PayByRial.ToString(), payByRial));
                command.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));
                // CourierID is output only, because the procedure supplies the new key. No id is
                // sent in.
                SqlParameter idValue = command.Parameters.Add(Fields.CourierID.ToString(), SqlDbType.UniqueIdentifier);
                idValue.Direction = ParameterDirection.Output;

                // Error text from the procedure, up to 2000 characters. It is read only when the
                // RETURN code is -1.
                SqlParameter errorValue = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                errorValue.Direction = ParameterDirection.Output;

                // Receives the procedure's RETURN code, which alone decides success below.
                SqlParameter returnValue = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                command.ExecuteNonQuery();

                // A RETURN code that comes back as DBNull is not null, so it enters this block.
                // Its empty text does not parse, and the call is treated as success.
                if (returnValue.Value != null)
                {
                    int returnValueTemp;
                    // When the text does not parse, returnValueTemp stays 0. Any value other than
                    // -1, such as 0, 1 or an unparsable one, takes the success branch.
                    int.TryParse(returnValue.Value.ToString(), out returnValueTemp);

                    // -1 is the failure signal. The error output becomes the Message only when it
                    // is not null.
                    if (returnValueTemp == -1)
                    {
                        if (errorValue.Value != null)
                        {
                            result.Message = errorValue.Value.ToString();
                        }
                        result.WorkProperly = false;
                    }
                    else
                    {
                        // Checking the type guards against a DBNull output. In that case
                        // InsertedRowID keeps its default while WorkProperly is still set to true.
                        if (idValue.Value != null && idValue.Value is Guid)
                        {
                            result.InsertedRowID = (Guid)idValue.Value;
                        }
                        result.WorkProperly = true;
                    }
                }

                if (cn.State != ConnectionState.Closed)
                    cn.Close();

                return result;
            }
            catch (Exception ex)
            {
                // Exceptions are logged under "Insert", and their text is returned in Message.
                // This includes SqlExceptions raised by errors inside the procedure.
                LogExceptions.LogThis(_className, "Insert", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }
        #endregion

        #region Update
        /// <summary>
        /// Same flow as Insert but against [dbo].[UpdateCourier]. The row is picked by courierID,
        /// and that id is copied back into InsertedRowID on success. The two flags choose whether
        /// each image path is converted; when a flag is false, an empty string is sent for that
        /// image and the flag itself goes to the procedure as well.
        /// </summary>
        public static MethodReturn Update(Guid courierID, long courierCode, string fName, string lName, string sex,
            string marriage, DateTime birthday, string phone, string cellPhone, string address, string melliCode,
            DateTime startWorkDate, long totalCredit, string personImagePath, string identityImagePath,
            bool updatePersonImage, bool updateIdentityImage, int payByPercent, long payByRial, bool active)
        {
            MethodReturn result = new MethodReturn();
            try
            {
                #region check permission
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Courier, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }
                #endregion

                string personImage = string.Empty;
                // When the flag is false, GetImageString is skipped. result is then still the
                // MethodReturn created above, so the check that follows reads that object's
                // initial WorkProperly value.
                if (updatePersonImage)
                {
                    result = ValvoToUtilityClass.GetImageString(personImagePath, ref personImage);
                }
                if (!result.WorkProperly)
                {
                    return result;
                }

                string identityImage = string.Empty;
                // Handled like the person image. A failed conversion returns before the database
                // is touched.
                if (updateIdentityImage)
                {
                    result = ValvoToUtilityClass.GetImageString(identityImagePath, ref identityImage);
                }
                if (!result.WorkProperly)
                {
                    return result;
                }

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand command = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateCourier]"
                };

                // The key is an input here. Unlike Insert, there is no CourierID output parameter.
                command.Parameters.Add(new SqlParameter(Fields.CourierID.ToString(), courierID));
                command.Parameters.Add(new SqlParameter(Fields.CourierCode.ToString(), courierCode)); 
                command.Parameters.Add(new SqlParameter(Fields.FName.ToString(), fName));
                command.Parameters.Add(new SqlParameter(Fields.LName.ToString(), lName));
                command.Parameters.Add(new SqlParameter(Fields.Sex.ToString(), sex));
                command.Parameters.Add(new SqlParameter(Fields.Marriage.ToString(), marriage));
                command.Parameters.Add(new SqlParameter(Fields.Birthday.ToString(), birthday));
                command.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                command.Parameters.Add(new SqlParameter(Fields.CellPhone.ToString(), cellPhone));
                command.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                command.Parameters.Add(new SqlParameter(Fields.MelliCode.ToString(), melliCode));
                command.Parameters.Add(new SqlParameter(Fields.StartWorkDate.ToString(), startWorkDate));
                command.Parameters.Add(new SqlParameter(Fields.TotalCredit.ToString(), totalCredit));
                command.Parameters.Add(new SqlParameter(Fields.PersonImage.ToString(), personImage));
                command.Parameters.Add(new SqlParameter(Fields.IdentityImage.ToString(), identityImage));
                // These flags let the procedure tell a new image apart from the empty string sent
                // when no new image was chosen.
                command.Parameters.Add(new SqlParameter(Fields.UpdatePersonImage.ToString(), updatePersonImage));
                command.Parameters.Add(new SqlParameter(Fields.UpdateIdentityImage.ToString(), updateIdentityImage));
                command.Parameters.Add(new SqlParameter(Fields.PayByPercent.ToString(), payByPercent));
                command.Parameters.Add(new SqlParameter(Fields.PayByRial.ToString(), payByRial));
                command.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));


                SqlParameter errorValue = command.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                errorValue.Direction = ParameterDirection.Output;

                SqlParameter returnValue = command.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                // As in Insert, SQL errors raised by the procedure surface as exceptions and end
                // in the catch block below.
                command.ExecuteNonQuery();

                if (returnValue.Value != null)
                {
                    int returnValueTemp;
                    int.TryParse(returnValue.Value.ToString(), out returnValueTemp);

                    // Same RETURN-code rule as Insert: only -1 is failure, with the error output
                    // used as the message.
                    if (returnValueTemp == -1)
                    {
                        if (errorValue.Value != null)
                        {
                            result.Message = errorValue.Value.ToString();
                        }
                        result.WorkProperly = false;
                    }
                    else
                    {
                        // The id already known is copied into InsertedRowID, so callers read the
                        // affected row the same way after Update as after Insert.
                        result.InsertedRowID = courierID;
                        result.WorkProperly = true;
                    }
                }

                if (cn.State != ConnectionState.Closed)
                    cn.Close();

                return result;
            }
            catch (Exception ex)
            {
                // Logged under "Update", and the exception text is returned to the caller.
                LogExceptions.LogThis(_className, "Update", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Removes the tblCourier row with this id using a parameterised DELETE. A constraint
        /// conflict comes back as a fixed message for the user and is not logged. Other errors are
        /// logged, and their text is returned. An id that matches no row deletes nothing and raises
        /// no error.
        /// </summary>
        public static MethodReturn Delete(Guid CourierID)
        {
            MethodReturn result = new MethodReturn();
            try
            {
                #region check permission
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Courier, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }
                #endregion

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);

                // The column name is built from Fields.CourierID inside brackets. The id value
                // itself is passed as @CourierID.
                string sqlCmd1 = @"DELETE tblCourier WHERE [" + Fields.CourierID.ToString() + @"] = @CourierID";
                SqlCommand command = new SqlCommand(sqlCmd1, cn);
                command.Parameters.AddWithValue("@CourierID", CourierID);

                if (cn.State != ConnectionState.Open)
                    cn.Open();

                // The affected-row count is not read, so an unknown id and an existing one lead to
                // the same outcome.
                command.ExecuteNonQuery();

                if (cn.State != ConnectionState.Closed)
                    cn.Close();

                return result;
            }
            catch (Exception ex)
            {
                // Matches the start of SQL Server's error text for a DELETE blocked by a
                // constraint, such as rows elsewhere that still refer to this courier. The branch
                // runs only when the server reports exactly that text.
                if (ex.Message.StartsWith("The DELETE statement conflicted"))
                {
                    result.Message = "اسنادی به نام این پیک وجود دارد و شما مجاز به حذف آن نیستید";
                    result.WorkProperly = false;
                    return result;
                }
                LogExceptions.LogThis(_className, "Delete", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }
        #endregion

        #region GetAllCourier
        /// <summary>
        /// Returns every tblCourier column plus FullName, built as FName, a space and LName; FName
        /// "X" and LName "Y" give "X Y". With checkActivity, only rows whose Active equals 'True'
        /// come back. null means a denied permission or an exception, while an empty table means no
        /// rows matched.
        /// </summary>
        public static DataTable GetAllCourier(bool checkActivity)
        {
            try
            {
                #region check permission
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Courier, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                #endregion

                string sqlCmd1;
                // The two statements differ only in the WHERE clause that keeps active couriers.
                if (checkActivity)
                {
                    // When Active is a bit column, SQL Server converts the string 'True' to 1 for
                    // this comparison.
                    sqlCmd1 = @"SELECT *, [" + Fields.FName + @"] + ' ' + " + Fields.LName + @" AS " + Fields.FullName + @" FROM tblCourier WHERE [" + Fields.Active + @"] = 'True'";
                }
                else
                {
                    sqlCmd1 = @"SELECT *, [" + Fields.FName + @"] + ' ' + " + Fields.LName + @" AS " + Fields.FullName + @" FROM tblCourier";
                }

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // Fill opens and closes the connection itself, so there is no explicit Open or
                // Close here or in the lookups below.
                SqlDataAdapter dataAdapter = new SqlDataAdapter(sqlCmd1, cn);

                DataTable resultTable = new DataTable();
                dataAdapter.Fill(resultTable);

                return resultTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllCourier", ex, true);
                return null;
            }
        }
        #endregion

        #region GetCourierLastCode
        /// <summary>
        /// Returns the largest CourierCode in the order the column sorts, or 0 when the table is
        /// empty or an error occurs. There is no permission check. For codes 3, 10 and 7 in a
        /// numeric column, it returns 10.
        /// </summary>
        public static long GetCourierLastCode()
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // TOP 1 combined with ORDER BY DESC reads only the largest value instead of the
                // whole table.
                SqlDataAdapter dataAdapter = new SqlDataAdapter(@"SELECT TOP 1 [" + Fields.CourierCode + @"] FROM tblCourier ORDER BY [" + Fields.CourierCode + @"] DESC", cn);

                DataTable resultTable = new DataTable();
                dataAdapter.Fill(resultTable);

                if (resultTable.Rows.Count > 0)
                {
                    long lastCode;
                    // A value that does not parse, including a NULL read back as DBNull, gives 0
                    // through TryParse.
                    long.TryParse(resultTable.Rows[0][Fields.CourierCode.ToString()].ToString(), out lastCode);
                    return lastCode;
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCourierLastCode", ex, true);
                return 0;
            }
        }
        #endregion

        #region GetCredit
        /// <summary>
        /// Reads the three credit columns of one courier into the ref arguments. They are changed
        /// only when permission is granted and a row is found. On a found row, a column that does
        /// not parse becomes 0, because TryParse assigns its out argument even on failure.
        /// Exceptions are logged and not passed on, so callers can only tell failure from their own
        /// starting values.
        /// </summary>
        public static void GetCredit(Guid id, ref long totalCredit, ref long usageCredit, ref long reminderCredit)
        {
            try
            {
                #region check permission
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Courier, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return;
                }
                #endregion

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                // Reads every column, but only the three credit fields are used below.
                SqlDataAdapter dataAdapter = new SqlDataAdapter(@"SELECT * FROM tblCourier WHERE [" + Fields.CourierID + @"] = @CourierID", cn);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@CourierID", id);

                DataTable resultTable = new DataTable();
                dataAdapter.Fill(resultTable);

                if (resultTable.Rows.Count > 0)
                {
                    long.TryParse(resultTable.Rows[0][Fields.TotalCredit.ToString()].ToString(), out totalCredit);
                    long.TryParse(resultTable.Rows[0][Fields.UsageCredit.ToString()].ToString(), out usageCredit);
                    long.TryParse(resultTable.Rows[0][Fields.ReminderCredit.ToString()].ToString(), out reminderCredit);
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCredit", ex, true);
            }
        }
        #endregion

        #region GetCourierID
        /// <summary>
        /// Maps a CourierCode to its Guid key. It returns Guid.Empty when no row matches, when the
        /// value is not a Guid (for example DBNull), or on error. If several rows share a code, the
        /// first row returned is used. There is no permission check.
        /// </summary>
        public static Guid GetCourierID(long code)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(@"SELECT [" + Fields.CourierID + @"] FROM tblCourier WHERE [" + Fields.CourierCode + @"] = @Code", cn);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@Code", code);

                DataTable resultTable = new DataTable();
                dataAdapter.Fill(resultTable);

                if (resultTable.Rows.Count > 0)
                {
                    if (resultTable.Rows[0][Fields.CourierID.ToString()] is Guid courierID)
                    {
                        return courierID;
                    }
                }
                return Guid.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCourierID", ex, true);
                return Guid.Empty;
            }
        }
        #endregion

        #region GetCourierPercent
        /// <summary>
        /// Returns PayByPercent for one courier, or 0 when there is no row, the value does not
        /// parse, or an error occurs. There is no permission check.
        /// </summary>
        public static int GetCourierPercent(Guid courierID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(@"SELECT [" + Fields.PayByPercent + @"] FROM tblCourier WHERE [" + Fields.CourierID + @"] = @CourierID", cn);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@CourierID", courierID);

                DataTable resultTable = new DataTable();
                dataAdapter.Fill(resultTable);

                if (resultTable.Rows.Count > 0)
                {
                    // A database NULL arrives as DBNull.Value, not null, so this check passes for
                    // any row found. A NULL then turns into 0, because DBNull's text is empty and
                    // does not parse.
                    if (resultTable.Rows[0][Fields.PayByPercent.ToString()] != null)
                    {
                        int.TryParse(resultTable.Rows[0][Fields.PayByPercent.ToString()].ToString(), out var percent);
                        return percent;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCourierPercent", ex, true);
                return 0;
            }
        }
        #endregion

        #region GetCourierRial
        /// <summary>
        /// Same pattern as GetCourierPercent, but for PayByRial parsed as a long. It gives 0 on a
        /// missing row, NULL, a failed parse or an error.
        /// </summary>
        public static long GetCourierRial(Guid courierID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(@"SELECT [" + Fields.PayByRial + @"] FROM tblCourier WHERE [" + Fields.CourierID + @"] = @CourierID", cn);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@CourierID", courierID);

                DataTable resultTable = new DataTable();
                dataAdapter.Fill(resultTable);

                if (resultTable.Rows.Count > 0)
                {
                    if (resultTable.Rows[0][Fields.PayByRial.ToString()] != null)
                    {
                        long.TryParse(resultTable.Rows[0][Fields.PayByRial.ToString()].ToString(), out var rial);
                        return rial;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCourierRial", ex, true);
                return 0;
            }
        }
        #endregion

        #region GetCourierName
        /// <summary>
        /// Returns FName, a space and LName built in SQL, or an empty string when there is no row
        /// or an error occurs. If either part is NULL, SQL Server's default NULL concatenation
        /// makes the whole value NULL, which reads back as an empty string.
        /// </summary>
        public static string GetCourierName(Guid courierID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(@"SELECT [" + Fields.FName + @"] + ' ' + [" + Fields.LName + @"] AS [" + Fields.FullName + @"] FROM tblCourier WHERE [" + Fields.CourierID + @"] = @CourierID", cn);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@CourierID", courierID);

                DataTable resultTable = new DataTable();
                dataAdapter.Fill(resultTable);

                if (resultTable.Rows.Count > 0)
                {
                    if (resultTable.Rows[0][Fields.FullName.ToString()] != null)
                    {
                        return resultTable.Rows[0][Fields.FullName.ToString()].ToString();
                    }
                }
                return String.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCourierName", ex, true);
                return String.Empty;
            }
        }
        #endregion

        #region GetCourierPhones
        /// <summary>
        /// Returns Phone and CellPhone joined by " - "; phone "111" and cell "222" give "111 -
        /// 222". The expression has no alias, so it is read by ordinal 0. A NULL in either column
        /// leaves the whole value NULL under default concatenation, which gives an empty string.
        /// </summary>
        public static string GetCourierPhones(Guid courierID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(@"SELECT [" + Fields.Phone + @"] + ' - ' + [" + Fields.CellPhone + @"] FROM tblCourier WHERE [" + Fields.CourierID + @"] = @CourierID", cn);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@CourierID", courierID);

                DataTable resultTable = new DataTable();
                dataAdapter.Fill(resultTable);

                if (resultTable.Rows.Count > 0 && resultTable.Rows[0][0] != null)
                {
                    return resultTable.Rows[0][0].ToString();
                }

                return String.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCourierPhones", ex, true);
                return String.Empty;
            }
        }
        #endregion

        #region GetCourierAddress
        /// <summary>
        /// Returns the Address column as text, or an empty string when there is no row, the value
        /// is NULL, or an error occurs.
        /// </summary>
        public static string GetCourierAddress(Guid courierID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(@"SELECT [" + Fields.Address + @"] FROM tblCourier WHERE [" + Fields.CourierID + @"] = @CourierID", cn);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@CourierID", courierID);

                DataTable resultTable = new DataTable();
                dataAdapter.Fill(resultTable);

                if (resultTable.Rows.Count > 0)
                {
                    if (resultTable.Rows[0][Fields.Address.ToString()] != null)
                    {
                        return resultTable.Rows[0][Fields.Address.ToString()].ToString();
                    }
                }
                return String.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCourierAddress", ex, true);
                return String.Empty;
            }
        }
        #endregion

        #region GetCourierCode
        /// <summary>
        /// Returns CourierCode as text, so code 42 gives "42". It returns an empty string when
        /// there is no row or an error occurs, and a NULL code also ends up empty.
        /// </summary>
        public static string GetCourierCode(Guid courierID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(@"SELECT [" + Fields.CourierCode + @"] FROM tblCourier WHERE [" + Fields.CourierID + @"] = @CourierID", cn);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@CourierID", courierID);

                DataTable resultTable = new DataTable();
                dataAdapter.Fill(resultTable);

                if (resultTable.Rows.Count > 0 && resultTable.Rows[0][0] != null)
                {
                    return resultTable.Rows[0][0].ToString();
                }

                return String.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCourierCode", ex, true);
                return String.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Returns true only when a row exists and the text of its Active value parses as true; a
        /// bit value reads back as a bool whose text is "True". A missing row, a NULL or an error
        /// gives false. There is no permission check.
        /// </summary>
        public static bool CheckActivity(Guid courierID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(@"SELECT [" + Fields.Active + @"] FROM tblCourier WHERE [" + Fields.CourierID + @"] = @CourierID", cn);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@CourierID", courierID);

                DataTable resultTable = new DataTable();
                dataAdapter.Fill(resultTable);

                if (resultTable.Rows.Count > 0)
                {
                    // DBNull's text is empty, so bool.TryParse fails and active stays false.
                    bool.TryParse(resultTable.Rows[0][Fields.Active.ToString()].ToString(), out var active);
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
        /// Returns CourierID and FullName for couriers whose full name, either name part, phone,
        /// cell phone or MelliCode contains the text, or whose CourierCode equals the text read as
        /// a number. "0912" parses to 912 and also matches as a substring, while "abc" parses to 0,
        /// so a courier with code 0 also matches. null text becomes an empty pattern, and LIKE '%%'
        /// then matches every non-NULL value. There is no permission check; the method returns null
        /// on error.
        /// </summary>
        public static DataTable SearchCourier(string namephone, bool checkActivity)
        {
            try
            {
                // When parsing fails, codeTemp is 0, and that value is still sent as @Code.
                long.TryParse(namephone, out var codeTemp);

                var activeStr = String.Empty;
                if (checkActivity)
                {
                    // This filter is appended after the closing parenthesis, so it applies to
                    // every alternative in the OR group.
                    activeStr = @" AND Active = 'True'";
                }

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dataAdapter =
                    new SqlDataAdapter(
                        @"SELECT [" + Fields.CourierID + @"], [" + Fields.FName + @"] + ' ' + [" + Fields.LName + @"] AS [" + Fields.FullName + @"] FROM tblCourier WHERE ([" +
                        Fields.CourierCode + @"] = @Code OR [" + Fields.FName + @"] + ' ' + [" +
                        Fields.LName + @"] LIKE N'%' + @Search + N'%' OR [" + Fields.FName + @"] LIKE N'%' + @Search + N'%' OR [" +
                        Fields.LName + @"] LIKE N'%' + @Search + N'%' OR [" +
                        Fields.Phone + @"] LIKE N'%' + @Search + N'%' OR [" + Fields.CellPhone + @"] LIKE N'%' + @Search + N'%' OR [" +
                        Fields.MelliCode + @"] LIKE N'%' + @Search + N'%') " + activeStr, cn);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@Code", codeTemp);
                // The text goes in as a parameter and is wrapped in % inside SQL, so it is never
                // spliced into the statement. Any % or _ it contains still acts as a LIKE
                // wildcard.
                dataAdapter.SelectCommand.Parameters.AddWithValue("@Search", namephone ?? string.Empty);

                DataTable resultTable = new DataTable();
                dataAdapter.Fill(resultTable);

                return resultTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "SearchPersonnel", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Returns at once in design mode. With select permission, it hides the warning label,
        /// copies the global date-time and printer settings to the grid, binds all couriers and
        /// auto-sizes the columns. Without that permission, it shows the label and hides the grid.
        /// Captions and column order are applied only while the grid reports that no layout is set.
        /// </summary>
        public static void SetGrid(ExtendedGridEX.ExtendedGridEXView extendedGridEx, System.Windows.Forms.Label lblNotPermissionForUsers)
        {
            if (ValvoToUtilityClass.DesighnMode)
            {
                return;
            }

            // This overload returns a permission object whose AllowSelect flag picks the branch;
            // unlike the data methods, it is not given the section label.
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.Courier).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;

                #region ShowDateAndTime
                extendedGridEx.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                #endregion

                #region Set Selected Printer
                extendedGridEx.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                #endregion

                // Passing false lists inactive couriers too; the Active column is placed last so
                // the two can be told apart.
                extendedGridEx.SetDataSource(GetAllCourier(false), true);
                // A layout that is already set is kept as it is, and only the data and the column
                // sizing change.
                if (!extendedGridEx.LayoutIsSet)
                {
                    if (extendedGridEx.MainGridEX.RootTable != null)
                    {
                        // First pass: centre the long and int columns and hide every column, so
                        // only those shown explicitly afterwards stay visible.
                        foreach (Janus.Windows.GridEX.GridEXColumn column in extendedGridEx.MainGridEX.RootTable.Columns)
                        {
                            #region Align the clumns that their type is long and int at the middle.
                            if (column.Type == typeof(long) ||
                                column.Type == typeof(int))
                            {
                                column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                                // CourierCode keeps its plain form while other numeric columns get
                                // group separators in the current culture. For example, a credit
                                // of 1500000 shows as 1,500,000 and code 1500 stays 1500.
                                if (column.Key != ValvoTo.Classes.Courier.CourierClass.Fields.CourierCode.ToString())
                                {
                                    column.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndependentFormatString;
                                    column.FormatString = "{0:#,#}";
                                }
                            }
                            #endregion

                            column.Visible = false;
                        }

                        // position counts only the columns that exist, so a missing column leaves
                        // no gap: if Sex is absent, FName gets position 1 instead of 2.
                        int position = 0;

                        // Each block checks that the column exists in the bound table before it
                        // sets the caption, position and visibility. The captions are the text
                        // shown to users.
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.CourierCode.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.CourierCode.ToString()].Caption = @"کد پیک";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.CourierCode.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.CourierCode.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Caption = @"جنسیت";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()].Caption = @"نام";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Caption = @"نام خانوادگی";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone.ToString()].Caption = @"تلفن";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Caption = @"تلفن همراه";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Marriage.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Marriage.ToString()].Caption = @"وضعیت تاهل";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Marriage.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Marriage.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()].Caption = @"تاریخ  تولد";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Caption = @"کد ملی";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.StartWorkDate.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.StartWorkDate.ToString()].Caption = @"تاریخ شروع به کار";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.StartWorkDate.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.StartWorkDate.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.TotalCredit.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.TotalCredit.ToString()].Caption = @"سقف اعتبار";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.TotalCredit.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.TotalCredit.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.UsageCredit.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.UsageCredit.ToString()].Caption = @"اعتبار استفاده شده";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.UsageCredit.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.UsageCredit.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.UsageCredit.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.UsageCredit.ToString()].Caption = @"اعتبار استفاده شده";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.UsageCredit.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.UsageCredit.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.ReminderCredit.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.ReminderCredit.ToString()].Caption = @"اعتبار باقی مانده";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.ReminderCredit.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.ReminderCredit.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.PayByPercent.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.PayByPercent.ToString()].Caption = @"حقوق/درصد";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.PayByPercent.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.PayByPercent.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.PayByRial.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.PayByRial.ToString()].Caption = @"حقوق/ریال";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.PayByRial.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.PayByRial.ToString()].Visible = true;
                            position++;
                        }

                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Caption = @"آدرس";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Visible = true;
                            position++;
                        }

                        // Last column in the order, so the active flag appears at the end of each
                        // row.
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Caption = @"فعال";
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Position = position;
                            extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Visible = true;
                            position++;
                        }
                    }
                }

                // Auto-sizing runs on every call, whether or not the layout was just applied. It
                // sizes each column to fit its header and the cells on screen.
                extendedGridEx.MainGridEX.ColumnAutoResize = false;
                extendedGridEx.MainGridEX.ColumnAutoSizeMode =
                    Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
                extendedGridEx.MainGridEX.AutoSizeColumns();
            }
            else
            {
                // The label takes the grid's place, and the grid is left unbound in this branch.
                lblNotPermissionForUsers.Visible = true;
                extendedGridEx.Visible = false;
            }
        }
        #endregion
    }
}
