/*
 * Manages receipt-official records stored in tblReceiptOfficial. Insert and Update call stored
 * procedures. Delete, the single-value lookups and the search send SQL text through SqlCommand or
 * SqlDataAdapter. SetGrid binds the full list to a Janus grid. Insert, Update, Delete,
 * GetAllReceiptOfficial and SetGrid first ask CheckUserPermission for the matching right and stop
 * if it is refused; the lookups and the search make no such check. Write methods report through a
 * MethodReturn whose WorkProperly and Message carry the outcome, while readers log through
 * LogExceptions and return null, 0, Guid.Empty, false or an empty string on failure. The Fields
 * names double as parameter and column names, so this class, the procedures and the table must
 * agree on them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ExtendedGridEX;
using Janus.Windows.GridEX;

namespace ValvoTo.Classes.ReceiptOfficial
{
    /// <summary>
    /// Holds no instance state: every member is static, and each call builds its own SqlConnection
    /// from DataBaseClass.ConnectionString instead of sharing one.
    /// </summary>
    public class ReceiptOfficialClass
    {

        /// <summary>
        /// Each member's name, turned into text by ToString(), serves as a stored-procedure
        /// parameter name, a column name or alias in the SQL text, and a grid column key. Renaming
        /// a member therefore changes what the database and the grid receive. The numeric values
        /// are never read in this class.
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
            PersonImage = 16,
            IdentityImage = 17,
            /// <summary>
            /// Sent only by Update, carrying the caller's updatePersonImage and updateIdentityImage
            /// flags alongside the two image strings.
            /// </summary>
            UpdatePersonImage = 18,
            UpdateIdentityImage = 19,

            /// <summary>
            /// Not a stored column: the queries build it as FName + ' ' + LName under this alias,
            /// and SetGrid leaves it hidden.
            /// </summary>
            FullName = 22,
            Active = 23

        }
        /// <summary>
        /// Source name passed to LogExceptions.LogThis by every catch block in the class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.ReceiptOfficial.ToString();

        /// <summary>
        /// Section label passed to CheckPermission by Insert, Update, Delete and
        /// GetAllReceiptOfficial.
        /// </summary>
        private const string _sectionName = "مامور وصول";
        #region Methods

        /// <summary>
        /// این متد جهت ثبت یک مامور وصول جدید کاربرد دارد
        /// </summary>
        /// <returns>: خروجی آبجکت نوع مامور وصول است</returns>
        public static MethodReturn Insert(long code, string fName, string lName, string sex, DateTime birthday,
                                          string phone, string cellPhone, string address, string melliCode,
                                          DateTime startWorkDate, string personImagePath, string identityImagePath, bool active)
        {
            var methodReturn = new MethodReturn();
            try
            {
                // A refused permission returns at once with WorkProperly false and no Message set
                // here, before any image or database work is done.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.ReceiptOfficial, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                string personImage = string.Empty;
                // GetImageString fills personImage through the ref argument, and its MethodReturn
                // replaces the local one. A failure message from the conversion therefore reaches
                // the caller unchanged. On success, that same object is later filled in and
                // returned.
                methodReturn = ValvoToUtilityClass.GetImageString(personImagePath, ref personImage);
                if (!methodReturn.WorkProperly)
                {
                    return methodReturn;
                }
                string identityImage = string.Empty;
                // The same conversion for the identity image. Its result replaces the one from the
                // person image, so the object returned at the end is this one.
                methodReturn = ValvoToUtilityClass.GetImageString(identityImagePath, ref identityImage);
                if (!methodReturn.WorkProperly)
                {
                    return methodReturn;
                }

                // The connection is opened just before ExecuteNonQuery and closed only after the
                // output and return values have been read, because those values are filled when
                // the call completes.
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var cmdinsert = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertReceiptOfficial]"
                };
                cmdinsert.Parameters.Add(new SqlParameter(Fields.Code.ToString(), code));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.FName.ToString(), fName));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.LName.ToString(), lName));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.Sex.ToString(), sex));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.Birthday.ToString(), birthday));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.CellPhone.ToString(), cellPhone));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.MelliCode.ToString(), melliCode));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.StartWorkDate.ToString(), startWorkDate));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.PersonImage.ToString(), personImage));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.IdentityImage.ToString(), identityImage));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));

                // ID is an output here: the new row's uniqueidentifier comes back from the
                // procedure and is not supplied by the caller.
                SqlParameter outputID = cmdinsert.Parameters.Add(Fields.ID.ToString(), SqlDbType.UniqueIdentifier);
                outputID.Direction = ParameterDirection.Output;
                // Receives up to 2000 characters of error text from the procedure. It is read only
                // when the return code is -1.
                SqlParameter outputError = cmdinsert.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                outputError.Direction = ParameterDirection.Output;
                // Captures the procedure's RETURN code, which decides between success and failure
                // below.
                SqlParameter spRetrunValue = cmdinsert.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spRetrunValue.Direction = ParameterDirection.ReturnValue;


                if (cn.State != ConnectionState.Open)
                {
                    cn.Open();
                }
                cmdinsert.ExecuteNonQuery();
                if (spRetrunValue.Value != null)
                {
                    int resualt;
                    // TryParse leaves resualt at 0 when the value cannot be parsed, so only an
                    // explicit -1 counts as failure. For example, a return of 0 or 1 is treated as
                    // success.
                    Int32.TryParse(spRetrunValue.Value.ToString(), out resualt);
                    if (resualt == -1)
                    {
                        if (outputError.Value != null)
                        {
                            methodReturn.Message = outputError.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // InsertedRowID is set only when the output really holds a Guid. A DBNull
                        // output leaves it unset while still reporting success.
                        if (outputID.Value != null && outputID.Value is Guid)
                        {
                            methodReturn.InsertedRowID = (Guid)outputID.Value;
                        }
                        methodReturn.WorkProperly = true;
                    }
                }
                if (cn.State != ConnectionState.Closed)
                {
                    cn.Close();
                }
                return methodReturn;
            }
            catch (Exception error)
            {
                // Any exception is logged and its message is copied into the result, so connection
                // errors and procedure errors reach the caller the same way.
                LogExceptions.LogThis(_className, "Insert", error, true);
                methodReturn.Message = error.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;


            }
        }


        /// <summary>
        /// این متد جهت ویرایش یک مامور وصول کاربرد دارد
        /// </summary>
        /// <returns>: خروجی آبجکت نوع مامور وصول است</returns>
        public static MethodReturn Update(Guid ID, long code, string fName, string lName, string sex, DateTime birthday,
                                          string phone, string cellPhone, string address, string melliCode,
                                          DateTime startWorkDate, string personImagePath, string identityImagePath, bool updatePersonImage, bool updateIdentityImage, bool active)
        {
            var methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.ReceiptOfficial, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                string personImage = string.Empty;
                // An image is converted only when its update flag is set; otherwise an empty
                // string is sent for it. When no conversion runs, methodReturn stays the fresh
                // object created above, so the following WorkProperly check depends on that
                // object's initial state.
                if (updatePersonImage)
                {
                    methodReturn = ValvoToUtilityClass.GetImageString(personImagePath, ref personImage);
                }
                if (!methodReturn.WorkProperly)
                {
                    return methodReturn;
                }
                string identityImage = string.Empty;
                if (updateIdentityImage)
                {
                    // Same rule for the identity image. A successful conversion replaces the
                    // object, so its result is what the later steps fill in.
                    methodReturn = ValvoToUtilityClass.GetImageString(identityImagePath, ref identityImage);
                }
                if (!methodReturn.WorkProperly)
                {
                    return methodReturn;
                }

                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var cmdinsert = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateReceiptOfficial]"
                };
                // ID picks the row to change. Unlike in Insert it is an input, and it is echoed
                // back as InsertedRowID on success.
                cmdinsert.Parameters.Add(new SqlParameter(Fields.ID.ToString(), ID));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.Code.ToString(), code));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.FName.ToString(), fName));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.LName.ToString(), lName));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.Sex.ToString(), sex));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.Birthday.ToString(), birthday));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.CellPhone.ToString(), cellPhone));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.MelliCode.ToString(), melliCode));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.StartWorkDate.ToString(), startWorkDate));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.PersonImage.ToString(), personImage));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.IdentityImage.ToString(), identityImage));
                // Both flags travel to the procedure together with the image strings. An empty
                // image string is sent whenever its flag is false.
                cmdinsert.Parameters.Add(new SqlParameter(Fields.UpdatePersonImage.ToString(), updatePersonImage));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.UpdateIdentityImage.ToString(), updateIdentityImage));
                cmdinsert.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));

                SqlParameter outputError = cmdinsert.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                outputError.Direction = ParameterDirection.Output;
                SqlParameter spRetrunValue = cmdinsert.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spRetrunValue.Direction = ParameterDirection.ReturnValue;

                if (cn.State != ConnectionState.Open)
                {
                    cn.Open();
                }
                cmdinsert.ExecuteNonQuery();
                if (spRetrunValue.Value != null)
                {
                    int resualt;
                    Int32.TryParse(spRetrunValue.Value.ToString(), out resualt);
                    // Same return-code rule as Insert: only -1 is a failure, with the Error output
                    // as the message.
                    if (resualt == -1)
                    {
                        if (outputError.Value != null)
                        {
                            methodReturn.Message = outputError.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        methodReturn.InsertedRowID = ID;
                        methodReturn.WorkProperly = true;
                    }
                }
                if (cn.State != ConnectionState.Closed)
                {
                    cn.Close();
                }
                return methodReturn;
            }
            catch (Exception error)
            {
                LogExceptions.LogThis(_className, "Update", error, true);
                methodReturn.Message = error.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;


            }
        }


        /// <summary>
        /// این متد جهت حذف یک مامور وصول کاربرد دارد
        /// </summary>
        /// <returns>: خروجی آبجکت نوع مامور وصول است</returns>
        public static MethodReturn Delete(Guid ID)
        {
            var methodReturn = new MethodReturn();
            try
            {
                // Checks the delete right before anything touches the table.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.ReceiptOfficial, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                var cnn = new SqlConnection(DataBaseClass.ConnectionString);
                // Plain DELETE text with the Guid placed inside a quoted literal. There is no
                // stored procedure and no return code, so success simply means no exception was
                // thrown.
                var cmd = new SqlCommand("DELETE tblReceiptOfficial WHERE [" + Fields.ID.ToString() + "] = '" + ID + "'", cnn);
                if (cnn.State != ConnectionState.Open)
                {
                    cnn.Open();
                }
                cmd.ExecuteNonQuery();
                cnn.Close();
                // WorkProperly is not assigned on this path; the caller receives whatever a new
                // MethodReturn holds.
                return methodReturn;
            }
            catch (Exception error)
            {
                // A DELETE blocked by a reference constraint raises an error whose text begins
                // with this phrase. It is turned into a fixed localized message and is not logged,
                // while every other error is logged and returned with its raw message. The match
                // depends on the server's English wording.
                if (error.Message.StartsWith("The DELETE statement conflicted"))
                {
                    methodReturn.Message = "اسنادی به نام این مامور وصول وجود دارد و شما مجاز به حذف آن نیستید";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                LogExceptions.LogThis(_className, "Delete", error, true);
                methodReturn.Message = error.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }

        }

        /// <summary>
        /// این متد جهت گرفتن لیست همه مامورهای وصول کاربرد دارد
        /// </summary>
        public static DataTable GetAllReceiptOfficial(bool checkActivity)
        {
            try
            {
                // Returns null when the select right is refused, the same value returned on error,
                // so callers cannot tell the two cases apart.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.ReceiptOfficial, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }
                string queryString = string.Empty;
                // With checkActivity set, only rows whose Active column equals the literal 'True'
                // are returned. Otherwise inactive rows are included as well.
                if (checkActivity)
                {
                    // SELECT * plus a computed FullName column: for example, FName "X" and LName
                    // "Y" give "X Y".
                    queryString = "SELECT *, [" + Fields.FName.ToString() + "] + ' ' + " + Fields.LName.ToString() + " AS " + Fields.FullName.ToString() + " FROM tblReceiptOfficial WHERE [" + Fields.Active.ToString() + "] = 'True'";
                }
                else
                {
                    queryString = "SELECT *, [" + Fields.FName.ToString() + "] + ' ' + " + Fields.LName.ToString() + " AS " + Fields.FullName.ToString() + " FROM tblReceiptOfficial";
                }
                var cn = new SqlConnection(DataBaseClass.ConnectionString);

                var da = new SqlDataAdapter(queryString, cn);

                var dt = new DataTable();

                // Fill opens and closes the connection itself because the connection starts
                // closed, so no explicit Open or Close is needed here.
                da.Fill(dt);
                return dt;
            }
            catch (Exception error)
            {
                LogExceptions.LogThis(_className, "GetAllReceiptOfficial", error, true);
                return null;
            }
        }

        /// <summary>
        /// این متد جهت گرفتن کد آخرین مامور وصول کاربرد دارد
        /// </summary>
        public static long GetReceiptOfficialLastCode()
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);

                // Takes the highest Code by descending sort, not the most recently inserted row.
                // For example, with codes 3, 12 and 7 the result is 12.
                var da = new SqlDataAdapter("SELECT TOP 1 [" + Fields.Code.ToString() + "] FROM tblReceiptOfficial ORDER BY [" + Fields.Code.ToString() + "] DESC", cn);

                var dt = new DataTable();

                da.Fill(dt);
                // An empty table, an unparseable value and an exception all give 0, so callers see
                // the same value for "no rows" and for a failure.
                if (dt.Rows.Count > 0)
                {
                    long resualt;
                    long.TryParse(dt.Rows[0][Fields.Code.ToString()].ToString(), out resualt);
                    return resualt;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception error)
            {
                LogExceptions.LogThis(_className, "GetReceiptOfficialLastCode", error, true);
                return 0;

            }
        }
        /// <summary>
        /// این متد جهت گرفتن کد مامور وصول از روی شماره کد کاربرد دارد
        /// </summary>
        public static Guid GetReceiptOfficialID(long code)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);

                // The long code is placed inside a quoted literal, so the server compares it after
                // converting the text. If several rows share the code, the first row returned
                // wins.
                var da = new SqlDataAdapter("SELECT [" + Fields.ID.ToString() + "] FROM tblReceiptOfficial WHERE [" + Fields.Code.ToString() + "] = '" + code + "'", cn);

                var dt = new DataTable();

                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // A DBNull or non-Guid cell falls through to Guid.Empty, the same result as
                    // when no row matches.
                    if (dt.Rows[0][Fields.ID.ToString()] is Guid)
                    {
                        return (Guid)dt.Rows[0][Fields.ID.ToString()];
                    }
                }
                return Guid.Empty;

            }
            catch (Exception error)
            {
                LogExceptions.LogThis(_className, "GetReceiptOfficialID", error, true);
                return Guid.Empty;

            }
        }

        /// <summary>
        /// این متد جهت گرفتن نام و نام خانوادگی یک مامور وصول کاربرد دارد
        /// </summary>
        public static string GetReceiptOfficialName(Guid ReceiptOfficialID)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);

                // The full name is built in SQL. If either part is NULL the concatenation is
                // normally NULL as well, and it comes back as DBNull.
                var da = new SqlDataAdapter("SELECT [" + Fields.FName.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName + "] FROM tblReceiptOfficial WHERE [" + Fields.ID.ToString() + "] = '" + ReceiptOfficialID + "'", cn);

                var dt = new DataTable();

                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // The null test does not reject a DBNull cell; DBNull.ToString() yields an
                    // empty string, so that case looks the same as no row.
                    if (dt.Rows[0][Fields.FullName.ToString()] != null)
                    {
                        return dt.Rows[0][Fields.FullName.ToString()].ToString();
                    }
                }
                return string.Empty;

            }
            catch (Exception error)
            {
                LogExceptions.LogThis(_className, "GetReceiptOfficialName", error, true);
                return string.Empty;

            }
        }

        /// <summary>
        /// این متد جهت گرفتن تلفن‌های یک مامور وصول کاربرد دارد
        /// </summary>
        public static string GetReceiptOfficialPhones(Guid ReceiptOfficialID)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);

                // The expression column has no alias, so it is read by index 0. For example, Phone
                // "111" and CellPhone "222" give "111 - 222". A NULL in either part usually makes
                // the whole value DBNull.
                var da = new SqlDataAdapter("SELECT [" + Fields.Phone.ToString() + "] + ' - ' + [" + Fields.CellPhone.ToString() + "] FROM tblReceiptOfficial WHERE [" + Fields.ID.ToString() + "] = '" + ReceiptOfficialID + "'", cn);

                var dt = new DataTable();

                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // A DBNull cell passes this test and becomes an empty string through
                    // ToString().
                    if (dt.Rows[0][0] != null)
                    {
                        return dt.Rows[0][0].ToString();
                    }
                }
                return string.Empty;

            }
            catch (Exception error)
            {
                LogExceptions.LogThis(_className, "GetReceiptOfficialPhones", error, true);
                return string.Empty;

            }
        }

        /// <summary>
        /// این متد جهت گرفتن آدرس یک مامور وصول کاربرد دارد
        /// </summary>
        public static string GetReceiptOfficialAddress(Guid ReceiptOfficialID)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);

                var da = new SqlDataAdapter("SELECT [" + Fields.Address.ToString() + "] FROM tblReceiptOfficial WHERE [" + Fields.ID.ToString() + "] = '" + ReceiptOfficialID + "'", cn);

                var dt = new DataTable();

                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // A NULL address comes back as DBNull and turns into an empty string, the same
                    // as a missing row.
                    if (dt.Rows[0][Fields.Address.ToString()] != null)
                    {
                        return dt.Rows[0][Fields.Address.ToString()].ToString();
                    }
                }
                return string.Empty;

            }
            catch (Exception error)
            {
                LogExceptions.LogThis(_className, "GetReceiptOfficialAddress", error, true);
                return string.Empty;

            }
        }

        /// <summary>
        /// این متد جهت گرفتن کد یک مامور وصول کاربرد دارد
        /// </summary>
        public static string GetReceiptOfficialCode(Guid ReceiptOfficialID)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);

                // The code is returned as text rather than as a long. A missing row or a NULL code
                // gives an empty string, and the cell is read by index 0.
                var da = new SqlDataAdapter("SELECT [" + Fields.Code.ToString() + "] FROM tblReceiptOfficial WHERE [" + Fields.ID.ToString() + "] = '" + ReceiptOfficialID + "'", cn);

                var dt = new DataTable();

                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][0] != null)
                    {
                        return dt.Rows[0][0].ToString();
                    }
                }
                return string.Empty;

            }
            catch (Exception error)
            {
                LogExceptions.LogThis(_className, "GetReceiptOfficialCode", error, true);
                return string.Empty;

            }
        }

        /// <summary>
        /// این متد جهت چک فعال بودن مامور وصول کاربرد دارد
        /// </summary>
        public static bool CheckActivity(Guid ReceiptOfficialID)
        {
            try
            {
                var cn = new SqlConnection(DataBaseClass.ConnectionString);

                var da = new SqlDataAdapter("SELECT [" + Fields.Active.ToString() + "] FROM tblReceiptOfficial WHERE [" + Fields.ID.ToString() + "] = '" + ReceiptOfficialID + "'", cn);

                var dt = new DataTable();

                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    bool result;
                    // The cell's text is parsed: a boolean cell reads "True" or "False", while
                    // DBNull gives an empty string that fails to parse and leaves result false.
                    bool.TryParse(dt.Rows[0][Fields.Active.ToString()].ToString(), out result);
                    return result;
                }
                // A missing row and an exception both read as inactive.
                return false;
            }
            catch (Exception error)
            {
                LogExceptions.LogThis(_className, "CheckActivity", error, true);
                return false;

            }
        }
        /// <summary>
        /// Matches the text against Code exactly, and as a substring against FName, LName, the
        /// joined full name, Phone, CellPhone and MelliCode. Returns only the ID and FullName
        /// columns, or null on error, and makes no permission check.
        /// </summary>
        public static DataTable SearchReceiptOfficial(string namephone)
        {
            try
            {

                long Code;
                // Non-numeric input leaves Code at 0, so the exact-code branch then matches only
                // rows whose Code is 0. For example, "125" matches code 125 and any searched field
                // that contains "125".
                long.TryParse(namephone, out Code);
                var cn = new SqlConnection(DataBaseClass.ConnectionString);
                var da = new SqlDataAdapter("SELECT [" + Fields.ID.ToString() + "], [" + Fields.FName.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() + "] FROM tblReceiptOfficial WHERE ([" + Fields.Code.ToString() + "] = @SearchCode OR [" + Fields.FName.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] LIKE N'%' + @SearchText + N'%' OR [" + Fields.FName.ToString() + "] LIKE N'%' + @SearchText + N'%' OR [" + Fields.LName.ToString() + "] LIKE N'%' + @SearchText + N'%' OR [" + Fields.Phone.ToString() + "] LIKE N'%' + @SearchText + N'%' OR [" + Fields.CellPhone.ToString() + "] LIKE N'%' + @SearchText + N'%' OR [" + Fields.MelliCode.ToString() + "] LIKE N'%' + @SearchText + N'%')", cn);
                da.SelectCommand.Parameters.AddWithValue("@SearchCode", Code);
                // Both values are bound as parameters. Null input becomes an empty string, and the
                // pattern '%%' then matches every row that has a non-NULL value in any of the
                // searched text columns.
                da.SelectCommand.Parameters.AddWithValue("@SearchText", namephone ?? string.Empty);
                var dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception error)
            {
                LogExceptions.LogThis(_className, "SearchPersonnel", error, true);
                return null;
            }
        }
        /// <summary>
        /// Fills the grid with the unfiltered list, inactive officials included, when the user may
        /// select. Otherwise it hides the grid and shows the given label.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEx, Label lblNotPermissionForUsers)
        {
            // Returns early in design mode, so the designer makes no permission or database calls.
            if (ValvoToUtilityClass.DesighnMode)
            {
                return;
            }
            // The single-argument CheckPermission returns a rights object whose AllowSelect flag
            // decides which branch runs.
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.ReceiptOfficial).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                extendedGridEx.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEx.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                extendedGridEx.SetDataSource(GetAllReceiptOfficial(false), true);
                // Column setup runs only while LayoutIsSet is false and a root table exists, so a
                // grid that already reports a layout keeps its column order and visibility.
                if (!extendedGridEx.LayoutIsSet && extendedGridEx.MainGridEX.RootTable != null)
                {
                    foreach (GridEXColumn col in extendedGridEx.MainGridEX.RootTable.Columns)
                    {
                        // Integer columns are centred. All of them except Code also get thousands
                        // separators, so 1234567 shows as 1,234,567, while a code such as 1025
                        // stays plain.
                        if (col.Type == typeof(long) || col.Type == typeof(int))
                        {
                            col.TextAlignment = TextAlignment.Center;
                            if (col.Key != Fields.Code.ToString())
                            {
                                col.FormatMode = FormatMode.Custom;
                                col.FormatString = "{0:#,#}";
                            }
                        }
                        // Every column is hidden first, and the blocks below show only the listed
                        // fields, so any other column, such as ID or FullName, stays hidden.
                        col.Visible = false;
                    }
                    // Positions follow the order of the blocks below and advance only for columns
                    // that exist, so a missing column leaves no gap. For example, without Sex the
                    // first name moves to position 1.
                    int colPosition = 0;

                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Code.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Code.ToString()].Caption = "کد مامور وصول";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Code.ToString()].Position = colPosition;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Code.ToString()].Visible = true;
                        colPosition++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Caption = "جنسیت";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Position = colPosition;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Sex.ToString()].Visible = true;
                        colPosition++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()].Caption = "نام";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()].Position = colPosition;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()].Visible = true;
                        colPosition++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Caption = "نام خانوادگی";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Position = colPosition;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Visible = true;
                        colPosition++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone.ToString()].Caption = "تلفن";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone.ToString()].Position = colPosition;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone.ToString()].Visible = true;
                        colPosition++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Caption = "تلفن همراه";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Position = colPosition;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Visible = true;
                        colPosition++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()].Caption = "تاریخ  تولد";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()].Position = colPosition;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()].Visible = true;
                        colPosition++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Caption = "کد ملی";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Position = colPosition;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Visible = true;
                        colPosition++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.StartWorkDate.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.StartWorkDate.ToString()].Caption = "تاریخ شروع به کار";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.StartWorkDate.ToString()].Position = colPosition;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.StartWorkDate.ToString()].Visible = true;
                        colPosition++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Caption = "آدرس";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Position = colPosition;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Visible = true;
                        colPosition++;
                    }
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Caption = "فعال";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Position = colPosition;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Visible = true;
                        colPosition++;
                    }
                }
                // Auto-sizing to the data width runs on every permitted call, even when the
                // existing layout was kept.
                extendedGridEx.MainGridEX.ColumnAutoResize = false;
                extendedGridEx.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWidth;
                extendedGridEx.MainGridEX.AutoSizeColumns();
            }
            else
            {

                // Without the select right the grid is hidden entirely, and no data is loaded into
                // it.
                lblNotPermissionForUsers.Visible = true;
                extendedGridEx.Visible = false;
            }
        }
        #endregion
    }
}
