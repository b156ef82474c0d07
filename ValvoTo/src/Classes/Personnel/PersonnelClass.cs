/*
 * Reads and writes personnel records for a Windows Forms client, using ADO.NET against the
 * tblPersonnel table, its sale-document link tables and several stored procedures, and it also
 * sets up the personnel grid. Insert, Update and Delete each check the user's permission first,
 * then run a stored procedure or SQL statement and report the outcome in a MethodReturn instead of
 * throwing. After a successful Insert or Update the same person is mirrored through
 * AddToCustomers, under the personnel GUID. The lookup methods each open their own connection, and
 * on failure they return null, Guid.Empty, an empty string, zero or false. The Fields enum names
 * serve as both column names and stored-procedure parameter names, so renaming a member changes
 * the SQL that is sent.
 */
using ValvoTo.Classes.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using ExtendedGridEX;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using RV2;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValvoTo.Classes.Personnel
{
    /// <summary>
    /// Holds only static members and no instance state, so each call builds its own SqlConnection
    /// from DataBaseClass.ConnectionString and the methods can be called in any order.
    /// </summary>
    public class PersonnelClass
    {
        #region ------------------------------------------------ Const
        /// <summary>
        /// Class name passed to LogExceptions.LogThis so that logged exceptions can be traced back
        /// to this class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.Personnel.ToString();
        /// <summary>
        /// Persian section label passed to CheckUserPermission.CheckPermission by the personnel
        /// insert, update, delete and select checks.
        /// </summary>
        private const string _sectionName = "پرسنل";
        #endregion

        #region ------------------------------------------------- SP
        /// <summary>
        /// Adds a personnel row through [dbo].[InsertPersonnel] and returns the new GUID in
        /// InsertedRowID. The image paths are turned into strings first, and a failure in either
        /// conversion returns that conversion's MethodReturn before any database work starts.
        /// </summary>
        public static MethodReturn Insert(long PersonnelCode, string fName, string lName, string sex, string marriage,
            DateTime birthday, string phone, string cellPhone, string address, string melliCode, DateTime startWorkDate,
            string personImagePath, string identityImagePath, bool active, bool isSeller, decimal percent)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                // When the user lacks insert permission, the method returns with WorkProperly
                // false and no Message. Whatever the permission check shows the user is left to
                // it.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Personnel, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                string personImage = string.Empty;
                // methodReturn is replaced by the conversion's own result, so any message it
                // carries reaches the caller unchanged.
                methodReturn = ValvoToUtilityClass.GetImageString(personImagePath, ref personImage);
                if (!methodReturn.WorkProperly)
                {
                    return methodReturn;
                }

                string identityImage = string.Empty;
                methodReturn = ValvoToUtilityClass.GetImageString(identityImagePath, ref identityImage);
                if (!methodReturn.WorkProperly)
                {
                    return methodReturn;
                }

                // The connection is opened explicitly further down and closed only on the normal
                // path after the result is read.
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand mySqlCommand = new SqlCommand();
                mySqlCommand.Connection = sqlConnection;
                mySqlCommand.CommandType = CommandType.StoredProcedure;
                mySqlCommand.CommandText = "[dbo].[InsertPersonnel]";

                // Each parameter name is the enum member's name, for example Fields.FName gives
                // "FName", so the procedure's parameter names must match these members exactly.
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.PersonnelCode.ToString(), PersonnelCode));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.FName.ToString(), fName));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.LName.ToString(), lName));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.Sex.ToString(), sex));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.Marriage.ToString(), marriage));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.Birthday.ToString(), birthday));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.CellPhone.ToString(), cellPhone));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.MelliCode.ToString(), melliCode));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.StartWorkDate.ToString(), startWorkDate));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.PersonImage.ToString(), personImage));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.IdentityImage.ToString(), identityImage));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.IsSeller.ToString(), isSeller));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.Percent.ToString(), percent));

                // The procedure creates the key and hands it back through this output parameter.
                // The success branch below reads it only when it comes back as a Guid.
                SqlParameter idParam = mySqlCommand.Parameters.Add(Fields.PersonnelID.ToString(), SqlDbType.UniqueIdentifier);
                idParam.Direction = ParameterDirection.Output;

                // Receives the procedure's error text of up to 2000 characters. It is read only
                // when the return value is -1.
                SqlParameter errorParam = mySqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                errorParam.Direction = ParameterDirection.Output;

                // Captures the procedure's RETURN value, and that value decides between the error,
                // success and fallback branches below.
                SqlParameter returnParam = mySqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnParam.Direction = ParameterDirection.ReturnValue;


                // The connection is always new at this point, so the state check simply opens it.
                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                // Output and return-value parameters are filled only once ExecuteNonQuery has
                // finished, which is why the reads come after this call.
                mySqlCommand.ExecuteNonQuery();


                //گرفتن مقادیر  
                if (returnParam.Value != null)
                {
                    // A value that cannot be parsed leaves returnValue at 0, which counts as
                    // success and so falls through to the GUID check rather than the error branch.
                    int.TryParse(returnParam.Value.ToString(), out int returnValue);

                    //خطا در تابع
                    if (returnValue == -1)
                    {
                        // A return of -1 copies the procedure's error text into Message. When the
                        // output came back as DBNull, ToString gives an empty message.
                        if (errorParam.Value != null)
                        {
                            methodReturn.Message = errorParam.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else if (idParam.Value != null && idParam.Value is Guid)
                    {
                        // Birthday is turned into a Persian-calendar string for the mirrored
                        // record. A converted string longer than 10 characters, for example 19,
                        // keeps only its first 10. When the conversion reports failure, whatever
                        // it left in pBirthday is passed on untrimmed.
                        string pBirthday = string.Empty;
                        if (ConvertDate.ConvertDominiDateToPersianDate(ref pBirthday, birthday) && pBirthday.Length > 10)
                        {
                            pBirthday = pBirthday.Substring(0, 10);
                        }

                        // Success is set before the mirror call, and AddToCustomers returns
                        // nothing, so a mirroring failure shows its own message box while this
                        // result still reports success.
                        methodReturn.InsertedRowID = (Guid)idParam.Value;
                        methodReturn.WorkProperly = true;
                        // The personnel GUID is reused as the key for the mirrored record, which
                        // lets Update find the same record again later.
                        AddToCustomers((Guid)idParam.Value, fName, lName, phone, cellPhone, pBirthday, sex, melliCode, address, active); //اضافه کردن پرسنل به مشتریان
                    }
                    else
                    {
                        // A return value other than -1 with no GUID in the output parameter is
                        // treated as failure with no message.
                        methodReturn.WorkProperly = false;
                    }
                }

                // Skipped when an exception is thrown earlier, since the catch block below does
                // not touch the connection.
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                return methodReturn;
            }
            catch (Exception exception)
            {
                // Any exception, including a failed Open or a procedure error raised as
                // SqlException, is logged and turned into a failed result that carries the
                // exception text.
                LogExceptions.LogThis(_className, "Insert", exception, true);
                methodReturn.Message = exception.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Rewrites an existing personnel row through [dbo].[UpdatePersonnel], then refreshes the
        /// mirrored record. When the person is no longer a seller it also removes their good
        /// groups. InsertedRowID is set to the given PersonnelID rather than to a value produced by
        /// the database.
        /// </summary>
        public static MethodReturn Update(Guid PersonnelID, long PersonnelCode, string fName, string lName,
            string sex, string marriage, DateTime birthday, string phone, string cellPhone, string address, string melliCode,
            DateTime startWorkDate, string personImagePath, string identityImagePath, bool updatePersonImage,
            bool updateIdentityImage, bool active, bool isSeller, decimal percent)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Personnel, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                string personImage = string.Empty;
                // An image is converted only when its update flag is true. Otherwise the empty
                // string is sent along with a false flag, so the procedure receives both values.
                if (updatePersonImage)
                {
                    methodReturn = ValvoToUtilityClass.GetImageString(personImagePath, ref personImage);
                }
                // When no conversion ran, this check sees methodReturn as it came from the
                // previous step.
                if (!methodReturn.WorkProperly)
                {
                    return methodReturn;
                }

                string identityImage = string.Empty;
                // Same flag-gated conversion as for the person image, with the same check after
                // it.
                if (updateIdentityImage)
                {
                    methodReturn = ValvoToUtilityClass.GetImageString(identityImagePath, ref identityImage);
                }
                if (!methodReturn.WorkProperly)
                {
                    return methodReturn;
                }

                // From here the steps follow Insert, except that there is no output GUID and the
                // key is passed in.
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand mySqlCommand = new SqlCommand();
                mySqlCommand.Connection = sqlConnection;
                mySqlCommand.CommandType = CommandType.StoredProcedure;
                mySqlCommand.CommandText = "[dbo].[UpdatePersonnel]";

                // The key identifies which row the procedure rewrites. PersonnelCode is sent as an
                // ordinary field value.
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.PersonnelID.ToString(), PersonnelID));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.PersonnelCode.ToString(), PersonnelCode));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.FName.ToString(), fName));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.LName.ToString(), lName));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.Sex.ToString(), sex));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.Marriage.ToString(), marriage));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.Birthday.ToString(), birthday));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.CellPhone.ToString(), cellPhone));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.Address.ToString(), address));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.MelliCode.ToString(), melliCode));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.StartWorkDate.ToString(), startWorkDate));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.PersonImage.ToString(), personImage));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.IdentityImage.ToString(), identityImage));
                // Both image flags are sent as parameters in their own right, next to the image
                // strings.
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.UpdatePersonImage.ToString(), updatePersonImage));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.UpdateIdentityImage.ToString(), updateIdentityImage));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.IsSeller.ToString(), isSeller));
                mySqlCommand.Parameters.Add(new SqlParameter(Fields.Percent.ToString(), percent));

                // Same error-text output as in Insert. It is read only when the return value is
                // -1.
                SqlParameter errorParam = mySqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                errorParam.Direction = ParameterDirection.Output;

                SqlParameter returnParam = mySqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnParam.Direction = ParameterDirection.ReturnValue;


                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                mySqlCommand.ExecuteNonQuery();


                //گرفتن مقادیر  
                if (returnParam.Value != null)
                {
                    // As in Insert, an unparseable return value becomes 0 and counts as success.
                    // In this method every value except -1 is success.
                    int.TryParse(returnParam.Value.ToString(), out int returnValue);

                    //خطا در تابع
                    if (returnValue == -1)
                    {
                        if (errorParam.Value != null)
                        {
                            methodReturn.Message = errorParam.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // Set before the side effects below, so failures in AddToCustomers or
                        // DeleteGroups do not change the success reported here.
                        methodReturn.InsertedRowID = PersonnelID;
                        methodReturn.WorkProperly = true;

                        // Same birthday conversion and 10-character trim as in Insert.
                        string pBirthday = string.Empty;
                        if (ConvertDate.ConvertDominiDateToPersianDate(ref pBirthday, birthday) && pBirthday.Length > 10)
                        {
                            pBirthday = pBirthday.Substring(0, 10);
                        }

                        // Runs on every successful update. AddToCustomers itself chooses between
                        // inserting and updating the mirrored record.
                        AddToCustomers(methodReturn.InsertedRowID, fName, lName, phone, cellPhone, pBirthday, sex, melliCode, address, active); //اضافه کردن پرسنل به مشتریان
                        // Clearing IsSeller also deletes the person's rows in
                        // PersonelGoodGroupsClass. Setting it back to true later does not restore
                        // them.
                        if (!isSeller)
                        {
                            PersonelGoodGroupsClass.DeleteGroups(PersonnelID);
                        }
                    }
                }

                // Reached whether the procedure reported an error or success, but not after an
                // exception.
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                return methodReturn;
            }
            catch (Exception exception)
            {
                // Logged under "Update", and the exception text is returned to the caller as
                // Message.
                LogExceptions.LogThis(_className, "Update", exception, true);
                methodReturn.Message = exception.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Removes one tblPersonnel row by GUID with a text DELETE. If rows in other tables still
        /// reference the person, the database rejects the delete and the catch block turns that
        /// into a friendly message.
        /// </summary>
        public static MethodReturn Delete(Guid personnelID)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                // A missing delete permission returns WorkProperly false with no message.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Personnel, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The GUID is written into the SQL as a quoted string literal, so the statement
                // matches the row whose PersonnelID equals that value. An unknown GUID deletes
                // nothing and raises no error.
                SqlCommand mySqlCommand = new SqlCommand("DELETE tblPersonnel WHERE [" + Fields.PersonnelID.ToString() + "] = '" + personnelID.ToString() + "'", sqlConnection);
                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                mySqlCommand.ExecuteNonQuery();
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                // On success the new MethodReturn is returned without being changed, so the caller
                // sees whatever its default state reports. The number of deleted rows is not
                // checked.
                return methodReturn;
            }
            catch (Exception exception)
            {
                // SQL Server's message for a delete blocked by a foreign-key reference starts with
                // this text. That case gets a fixed Persian message saying documents exist for
                // this person and it may not be deleted, and it is not logged.
                if (exception.Message.StartsWith("The DELETE statement conflicted"))
                {
                    methodReturn.Message = "اسنادی به نام این پرسنل وجود دارد و شما مجاز به حذف آن نیستید";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                // Every other failure is logged, and its raw message is returned.
                LogExceptions.LogThis(_className, "Delete", exception, true);
                methodReturn.Message = exception.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Links a person to a sale document header and detail with a commission percent through
        /// [dbo].[InsertPersonnelSaleDoc]. Unlike Insert and Update there is no permission check
        /// here, and the procedure's return value is not read.
        /// </summary>
        public static MethodReturn InsertSaleDoc(Guid personnelID, Guid saleHeaderID, Guid saleDetailID, decimal percent)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                // The four parameter names below are literal strings rather than Fields members,
                // because the procedure's names, such as SaleDocHeaderID, are not part of the
                // enum.
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand mySqlCommand = new SqlCommand();
                mySqlCommand.Connection = sqlConnection;
                mySqlCommand.CommandType = CommandType.StoredProcedure;
                mySqlCommand.CommandText = "[dbo].[InsertPersonnelSaleDoc]";

                mySqlCommand.Parameters.Add(new SqlParameter("PersonnelID", personnelID));
                mySqlCommand.Parameters.Add(new SqlParameter("SaleDocHeaderID", saleHeaderID));
                mySqlCommand.Parameters.Add(new SqlParameter("SaleDocDetailID", saleDetailID));
                mySqlCommand.Parameters.Add(new SqlParameter("Percent", percent));
                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                // Success means only that no exception was thrown. A procedure that inserts
                // nothing still returns the untouched MethodReturn.
                mySqlCommand.ExecuteNonQuery();
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }
                // The returned object is the new MethodReturn, unchanged.
                return methodReturn;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "InsertSaleDoc", exception, true);
                methodReturn.Message = exception.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Same as InsertSaleDoc but for return-sale documents: it calls
        /// [dbo].[InsertPersonnelReturnSaleDoc] with RSaleDoc-prefixed parameter names and does not
        /// check permissions.
        /// </summary>
        public static MethodReturn InsertReturnSaleDoc(Guid personnelID, Guid saleHeaderID, Guid saleDetailID, decimal percent)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand mySqlCommand = new SqlCommand();
                mySqlCommand.Connection = sqlConnection;
                mySqlCommand.CommandType = CommandType.StoredProcedure;
                mySqlCommand.CommandText = "[dbo].[InsertPersonnelReturnSaleDoc]";

                mySqlCommand.Parameters.Add(new SqlParameter("PersonnelID", personnelID));
                // The caller's saleHeaderID and saleDetailID go out under the RSaleDocHeaderID and
                // RSaleDocDetailID names. The C# argument names stay the same as in InsertSaleDoc.
                mySqlCommand.Parameters.Add(new SqlParameter("RSaleDocHeaderID", saleHeaderID));
                mySqlCommand.Parameters.Add(new SqlParameter("RSaleDocDetailID", saleDetailID));
                mySqlCommand.Parameters.Add(new SqlParameter("Percent", percent));
                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                mySqlCommand.ExecuteNonQuery();
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }
                return methodReturn;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "InsertReturnSaleDoc", exception, true);
                methodReturn.Message = exception.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }
        #endregion

        #region ------------------------------------------------ SELECT
        /// <summary>
        /// The member names, not their numbers, are what the class uses. ToString gives names such
        /// as "PersonnelID", which become column names, SQL aliases, parameter names and grid
        /// column keys.
        /// </summary>
        public enum Fields
        {
            PersonnelID = 1,
            PersonnelCode = 2,
            FName = 3,
            LName = 4,
            Sex = 5,
            Marriage = 6,
            Birthday = 7,
            Phone = 8,
            CellPhone = 9,
            Address = 10,
            MelliCode = 11,
            StartWorkDate = 12,
            PersonImage = 16,
            IdentityImage = 17,
            UpdatePersonImage = 18,
            UpdateIdentityImage = 19,
            /// <summary>
            /// FullName is not a stored column. The SELECT queries build it with "AS FullName", and
            /// it exists only in their result sets.
            /// </summary>
            FullName = 22, //FName + LName
            Active = 23,
            IsSeller = 24,
            Percent = 25,
        }

        /// <summary>
        /// Convenience overload that always lets the permission check show its message.
        /// </summary>
        public static DataTable GetAllPersonnel(bool checkActivity, bool justSeller)
        {
            return GetAllPersonnel(checkActivity, justSeller, true);
        }

        /// <summary>
        /// Returns every tblPersonnel column plus a computed FullName, filtered by the two flags.
        /// It returns null when permission is denied or the query fails, and an empty table when
        /// nothing matches.
        /// </summary>
        public static DataTable GetAllPersonnel(bool checkActivity, bool justSeller, bool showPermissionMessage)
        {
            try
            {
                // showPermissionMessage is passed to the permission check, so a caller can ask to
                // skip its message and then act on the null return.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Personnel, UserAllowsEnum.AllowSelect, _sectionName, showPermissionMessage))
                {
                    return null;
                }

                // The two flags select one of four queries. checkActivity adds Active = 'True',
                // and justSeller adds IsSeller = 'True'. SQL Server converts the string 'True' to
                // 1 when it compares it with a bit column.
                string selectSql = string.Empty;
                if (checkActivity)
                {
                    if (!justSeller)
                    {
                        // Active personnel only, sellers or not.
                        selectSql = "SELECT *, [" + Fields.FName.ToString() + "] + ' ' + " + Fields.LName.ToString() + " AS " + Fields.FullName.ToString() + " FROM tblPersonnel WHERE [" + Fields.Active.ToString() + "] = 'True'";
                    }
                    else
                    {
                        // Active sellers only. This is the narrowest of the four filters.
                        selectSql = "SELECT *, [" + Fields.FName.ToString() + "] + ' ' + " + Fields.LName.ToString() + " AS " + Fields.FullName.ToString() + " FROM tblPersonnel WHERE [" + Fields.Active.ToString() + "] = 'True' AND [" + Fields.IsSeller.ToString() + "] = 'True'";

                    }
                }
                else
                {
                    if (!justSeller)
                    {
                        // No filter, so inactive personnel are included. SetGrid uses this case.
                        selectSql = "SELECT *, [" + Fields.FName.ToString() + "] + ' ' + " + Fields.LName.ToString() + " AS " + Fields.FullName.ToString() + " FROM tblPersonnel";
                    }
                    else
                    {
                        // Sellers whether they are active or not.
                        selectSql = "SELECT *, [" + Fields.FName.ToString() + "] + ' ' + " + Fields.LName.ToString() + " AS " + Fields.FullName.ToString() + " FROM tblPersonnel WHERE [" + Fields.IsSeller.ToString() + "] = 'True'";
                    }
                }


                // SqlDataAdapter.Fill opens and closes the connection itself when it finds it
                // closed, so there is no explicit Open here.
                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter myCommand = new SqlDataAdapter(selectSql, myConnection);
                DataTable dataTable = new DataTable();
                // FullName joins FName, a space and LName. With SQL Server's default null
                // handling, a NULL in either part makes FullName NULL for that row.
                myCommand.Fill(dataTable);
                return dataTable;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetAllPersonnel", exception, true);
                return null;
            }
        }

        /// <summary>
        /// Returns active sellers who have at least one row in tblPersonnelInOut whose LogOutDate
        /// is NULL or empty. It returns null when permission is denied or the query fails.
        /// </summary>
        public static DataTable GetAllLoginSeller()
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Personnel, UserAllowsEnum.AllowSelect, _sectionName))
                {
                    return null;
                }

                string selectSql = string.Empty;
                // A person counts when any of their in/out rows is open, so several open rows
                // still produce one row here, because IN only tests membership.
                selectSql = "SELECT *, [" + Fields.FName.ToString() + "] + ' ' + " + Fields.LName.ToString() + " AS " + Fields.FullName.ToString() + " FROM tblPersonnel WHERE [" + Fields.Active.ToString() + "] = 'True' AND [" + Fields.IsSeller.ToString() + "] = 'True' AND [" + Fields.PersonnelID.ToString() + "] IN (SELECT [PersonnelID] FROM tblPersonnelInOut WHERE LogOutDate IS NULL OR LogOutDate = '')";


                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter myCommand = new SqlDataAdapter(selectSql, myConnection);
                DataTable dataTable = new DataTable();
                myCommand.Fill(dataTable);
                return dataTable;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetAllLoginPersonnel", exception, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the highest PersonnelCode in tblPersonnel. For codes 3, 17 and 9 it returns 17.
        /// An empty table, an unparseable value or a failed query all give 0, so 0 cannot be told
        /// apart from an error.
        /// </summary>
        public static long GetPersonnelLastCode()
        {
            try
            {
                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The descending sort with TOP 1 keeps only the single highest code.
                SqlDataAdapter myCommand = new SqlDataAdapter("SELECT TOP 1 [" + Fields.PersonnelCode.ToString() + "] FROM tblPersonnel ORDER BY [" + Fields.PersonnelCode.ToString() + "] DESC", myConnection);
                DataTable dataTable = new DataTable();
                myCommand.Fill(dataTable);

                // A NULL code in the top row becomes an empty string, the parse fails, and cCode
                // stays 0.
                if (dataTable.Rows.Count > 0)
                {
                    long.TryParse(dataTable.Rows[0][Fields.PersonnelCode.ToString()].ToString(), out long cCode);
                    return cCode;
                }
                // Reached when the table has no rows.
                return 0;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetPersonnelLastCode", exception, true);
                return 0;
            }
        }

        /// <summary>
        /// Maps a numeric PersonnelCode to its GUID. It returns Guid.Empty when no row matches,
        /// when the column is not a Guid, or when the query fails.
        /// </summary>
        public static Guid GetPersonnelID(long code)
        {
            try
            {
                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The code is written as a quoted literal such as '17', which SQL Server converts
                // for the comparison. When several rows share a code, the first one the query
                // returns is used.
                SqlDataAdapter myCommand = new SqlDataAdapter("SELECT [" + Fields.PersonnelID.ToString() + "] FROM tblPersonnel WHERE [" + Fields.PersonnelCode.ToString() + "] = '" + code.ToString() + "'", myConnection);
                DataTable dataTable = new DataTable();
                myCommand.Fill(dataTable);

                // The is-Guid test also rejects a DBNull value, which then falls through to
                // Guid.Empty.
                if (dataTable.Rows.Count > 0)
                {
                    if (dataTable.Rows[0][Fields.PersonnelID.ToString()] is Guid)
                    {
                        return (Guid)dataTable.Rows[0][Fields.PersonnelID.ToString()];
                    }
                }
                // Guid.Empty is also the result when a value was found but was not a Guid.
                return Guid.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetPersonnelID", exception, true);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Returns the person's full name, optionally prefixed by a Persian title that depends on
        /// the stored Sex. It returns an empty string when the GUID is unknown or the query fails.
        /// </summary>
        public static string GetPersonnelName(Guid personnelID, bool withSex)
        {
            try
            {
                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The query returns Sex together with the computed FullName, so one round trip
                // serves both the prefixed and the plain result.
                SqlDataAdapter myCommand = new SqlDataAdapter("SELECT [" + Fields.Sex.ToString() + "], [" + Fields.FName.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() + "] FROM tblPersonnel WHERE [" + Fields.PersonnelID.ToString() + "] = '" + personnelID.ToString() + "'", myConnection);
                DataTable dataTable = new DataTable();
                myCommand.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    string sex = dataTable.Rows[0][Fields.Sex.ToString()].ToString();
                    // An empty Sex, which includes a NULL stored value, gets a combined title that
                    // covers both sexes.
                    if (sex == string.Empty)
                    {
                        sex = "خانم/آقای ";
                    }
                    // The stored value is compared with the application's own Male and Fmale
                    // strings. A Sex matching neither is kept as raw text and used as the prefix
                    // with no added space.
                    if (sex == MyStrings.Default.Male)
                    {
                        sex = "آقای ";
                    }
                    if (sex == MyStrings.Default.Fmale)
                    {
                        sex = "خانم ";
                    }
                    // withSex puts the title directly before the name. The title strings already
                    // end in a space, so "آقای " followed by a full name reads as title, space,
                    // name.
                    if (withSex)
                    {
                        return sex + (dataTable.Rows[0][Fields.FullName.ToString()] == null ? null : dataTable.Rows[0][Fields.FullName.ToString()].ToString());
                    }
                    // Without the title, a NULL FullName comes back as an empty string through
                    // DBNull.ToString.
                    return dataTable.Rows[0][Fields.FullName.ToString()].ToString();
                }
                return string.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetPersonnelName", exception, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns Phone and CellPhone joined by " - ", for example "111 - 222". A NULL in either
        /// column makes the whole value NULL, and the method then returns an empty string.
        /// </summary>
        public static string GetPersonnelPhones(Guid personnelID)
        {
            try
            {
                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The concatenation happens in SQL, so the single unnamed result column is read by
                // position below.
                SqlDataAdapter myCommand = new SqlDataAdapter("SELECT [" + Fields.Phone.ToString() + "] + ' - ' + [" + Fields.CellPhone.ToString() + "] FROM tblPersonnel WHERE [" + Fields.PersonnelID.ToString() + "] = '" + personnelID.ToString() + "'", myConnection);
                DataTable dataTable = new DataTable();
                myCommand.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    // Column 0 is the only column, because the query gives it no alias.
                    return dataTable.Rows[0][0].ToString();
                }
                return string.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetPersonnelPhones", exception, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the stored address for the GUID, or an empty string when there is no row or the
        /// query fails.
        /// </summary>
        public static string GetPersonnelAddress(Guid personnelID)
        {
            try
            {
                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter myCommand = new SqlDataAdapter("SELECT [" + Fields.Address.ToString() + "] FROM tblPersonnel WHERE [" + Fields.PersonnelID.ToString() + "] = '" + personnelID.ToString() + "'", myConnection);
                DataTable dataTable = new DataTable();
                myCommand.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    return dataTable.Rows[0][Fields.Address.ToString()].ToString();
                }
                return string.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetPersonnelAddress", exception, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns PersonnelCode as a string, not as a long. A missing row, a NULL code and a
        /// failed query all give an empty string.
        /// </summary>
        public static string GetPersonnelCode(Guid personnelID)
        {
            try
            {
                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter myCommand = new SqlDataAdapter("SELECT [" + Fields.PersonnelCode.ToString() + "] FROM tblPersonnel WHERE [" + Fields.PersonnelID.ToString() + "] = '" + personnelID.ToString() + "'", myConnection);
                DataTable dataTable = new DataTable();
                myCommand.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    // Read by position, because the query selects only the code column.
                    return dataTable.Rows[0][0].ToString();
                }
                return string.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetPersonnelCode", exception, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the raw stored Sex value with no title mapping, unlike GetPersonnelName.
        /// </summary>
        public static string GetPersonnelSex(Guid personnelID)
        {
            try
            {
                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter myCommand = new SqlDataAdapter("SELECT [" + Fields.Sex.ToString() + "] FROM tblPersonnel WHERE [" + Fields.PersonnelID.ToString() + "] = '" + personnelID.ToString() + "'", myConnection);
                DataTable dataTable = new DataTable();
                myCommand.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    return dataTable.Rows[0][Fields.Sex.ToString()].ToString();
                }
                return string.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetPersonnelSex", exception, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns every tblPersonnelSaleDoc row for one sale detail, so several people linked to
        /// the same detail all come back. It returns null only when the query fails.
        /// </summary>
        public static DataTable GetPersonnelOfDetailDoc(Guid saleDocDetail)
        {
            try
            {
                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // SELECT * returns whatever columns tblPersonnelSaleDoc has, such as the IDs and
                // the percent written by InsertSaleDoc.
                SqlDataAdapter myCommand = new SqlDataAdapter("SELECT * FROM tblPersonnelSaleDoc WHERE SaleDocDetailID = '" + saleDocDetail.ToString() + "'", myConnection);
                DataTable dataTable = new DataTable();
                myCommand.Fill(dataTable);
                return dataTable;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetPersonnelOfDetailDoc", exception, true);
                return null;
            }
        }

        /// <summary>
        /// Returns one person linked to a sale header, or Guid.Empty when none is linked or the
        /// query fails.
        /// </summary>
        public static Guid GetPersonnelOfHeaderlDoc(Guid saleDocHeader)
        {
            try
            {
                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // A header can have many detail rows. Only the first row the query returns is
                // used, with no ordering applied.
                SqlDataAdapter myCommand = new SqlDataAdapter("SELECT PersonnelID FROM tblPersonnelSaleDoc WHERE SaleDocHeaderID = '" + saleDocHeader.ToString() + "'", myConnection);
                DataTable dataTable = new DataTable();
                myCommand.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    // A DBNull PersonnelID fails the is-Guid test and falls through to Guid.Empty.
                    if (dataTable.Rows[0][0] is Guid)
                    {
                        return (Guid)dataTable.Rows[0][0];
                    }
                }
                return Guid.Empty;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetPersonnelOfHeaderlDoc", exception, true);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Reports whether a person is active. An unknown GUID, a NULL Active value or a failed
        /// query all give false.
        /// </summary>
        public static bool CheckActivity(Guid personnelID)
        {
            try
            {
                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter myCommand = new SqlDataAdapter("SELECT [" + Fields.Active.ToString() + "] FROM tblPersonnel WHERE [" + Fields.PersonnelID.ToString() + "] = '" + personnelID.ToString() + "'", myConnection);
                DataTable dataTable = new DataTable();
                myCommand.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    // A bit column reads back as a bool whose ToString is "True" or "False", which
                    // bool.TryParse accepts. DBNull becomes an empty string, the parse fails, and
                    // active stays false.
                    bool.TryParse(dataTable.Rows[0][Fields.Active.ToString()].ToString(), out bool active);
                    return active;
                }
                // A missing row counts as inactive.
                return false;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "CheckActivity", exception, true);
                return false;
            }
        }

        /// <summary>
        /// Runs the DeletePersonnelSaleHeader procedure for one header ID. There is no return
        /// value, so a failure is only logged and the caller cannot detect it.
        /// </summary>
        public static void DeleteSaleHeader(Guid saleHeaderId)
        {
            try
            {
                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The procedure is called through EXEC text, with the header GUID written in as a
                // quoted literal for @HeaderID.
                SqlCommand mySqlCommand = new SqlCommand("EXEC DeletePersonnelSaleHeader @HeaderID = '" + saleHeaderId.ToString() + "'", myConnection);
                if (myConnection.State != ConnectionState.Open)
                {
                    myConnection.Open();
                }
                mySqlCommand.ExecuteNonQuery();
                if (myConnection.State != ConnectionState.Closed)
                {
                    myConnection.Close();
                }
            }
            catch (Exception exception)
            {
                // The exception is not rethrown, so callers carry on as if the delete had
                // succeeded.
                LogExceptions.LogThis(_className, "DeleteSaleHeader", exception, true);
            }
        }

        /// <summary>
        /// Returns the person's stored percent. A missing row, a NULL value, an unparseable value
        /// or a failed query all give zero.
        /// </summary>
        public static decimal GetPercent(Guid personnelID)
        {
            try
            {
                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter myCommand = new SqlDataAdapter("SELECT [" + Fields.Percent.ToString() + "] FROM tblPersonnel WHERE [" + Fields.PersonnelID.ToString() + "] = '" + personnelID.ToString() + "'", myConnection);
                DataTable dataTable = new DataTable();
                myCommand.Fill(dataTable);

                if (dataTable.Rows.Count > 0)
                {
                    // The value is turned into text and parsed back with the current culture on
                    // both sides, so the round trip stays consistent within one process.
                    decimal.TryParse(dataTable.Rows[0][Fields.Percent.ToString()].ToString(), out decimal percent);
                    return percent;
                }
                return decimal.Zero;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetPercent", exception, true);
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Runs [dbo].[GetPersonnelSaleGoodReport] and returns every result set it produces as a
        /// DataSet. It returns null when the user lacks the sale-report permission or the call
        /// fails.
        /// </summary>
        public static DataSet GetPersonnelSaleGoodReport(Guid personnelID, DateTime from, DateTime to, bool withDate, bool averageWithDate, bool useLastBuyPrice)
        {
            try
            {
                //چک کردن دسترسی کاربر
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PersonnelSaleReports, UserAllowsEnum.AllowSelect, "گزارش ریز فروش"))
                {
                    return null;
                }
                SqlConnection mySqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The dates are sent as formatted strings, not as DateTime values. from is sent as
                // its day at 00:00:00 and to as its day at 23:59:59, so whole days are covered
                // whatever times the caller passes.
                SqlDataAdapter mySqlDataAdapter = new SqlDataAdapter(new SqlCommand()
                {
                    Connection = mySqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetPersonnelSaleGoodReport]",
                    Parameters = {
                        new SqlParameter("PersonnelID", personnelID),
                        new SqlParameter("DateFrom", from.ToString("yyyy/MM/dd 00:00:00")),
                        new SqlParameter("DateTo", to.ToString("yyyy/MM/dd 23:59:59")),
                        new SqlParameter("WithDate", withDate),
                        new SqlParameter("AverageWithDate", averageWithDate),
                        new SqlParameter("UseLastBuyPrice", useLastBuyPrice)
                    }
                });
                DataSet dataSet = new DataSet();
                // Fill adds one DataTable per result set, in the order the procedure returns them.
                mySqlDataAdapter.Fill(dataSet);
                return dataSet;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetPersonnelSaleGoodReport", exception, true);
                return null;
            }
        }

        /// <summary>
        /// Searches personnel by code, name, phone, cell phone or national code, and returns only
        /// PersonnelID and FullName. An empty result table means no match, and null means the query
        /// failed.
        /// </summary>
        public static DataTable SearchPersonnel(string namephone, bool checkActivity)
        {
            try
            {
                // A non-numeric search text leaves code at 0. The code comparison then becomes
                // PersonnelCode = N'0', which also matches any person whose code is 0.
                long.TryParse(namephone, out long code);
                // When checkActivity is true the filter is added after the closing parenthesis, so
                // it applies to every OR branch together.
                string activeInfo = string.Empty;
                if (checkActivity)
                {
                    activeInfo = " AND Active = 'True'";
                }

                SqlConnection myConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The text is matched as a substring of the full name, each name part, both phones
                // and the national code. For example "12" matches code 12 and any phone containing
                // "12".
                SqlDataAdapter myCommand = new SqlDataAdapter("SELECT [" + Fields.PersonnelID.ToString() + "], [" + Fields.FName.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() + "] FROM tblPersonnel WHERE ([" + Fields.PersonnelCode.ToString() + "] = N'" + code.ToString() + "' OR [" + Fields.FName.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.FName.ToString() + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.LName.ToString() + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.Phone.ToString() + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.CellPhone.ToString() + "] LIKE N'%' + @NamePhone + N'%' OR [" + Fields.MelliCode.ToString() + "] LIKE N'%' + @NamePhone + N'%') " + activeInfo, myConnection);
                // The search text goes in as the @NamePhone parameter rather than into the SQL
                // string. A null becomes an empty string, and then LIKE '%%' matches every row
                // whose compared columns are not NULL.
                myCommand.SelectCommand.Parameters.AddWithValue("@NamePhone", namephone ?? string.Empty);
                DataTable dataTable = new DataTable();
                myCommand.Fill(dataTable);
                return dataTable;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "SearchPersonnel", exception, true);
                return null;
            }
        }
        #endregion

        #region ------------------------------------------------ SetGrid
        /// <summary>
        /// Fills the grid with all personnel and, once per grid, hides every column and then shows
        /// a fixed set in a fixed order with Persian captions. Without select permission it hides
        /// the grid and shows the label instead.
        /// </summary>
        public static void SetGrid(ExtendedGridEXView extendedGridEx, Label lblNotPermissionForUsers)
        {
            // In the designer it returns at once, so no database call or permission check runs
            // while the form is being edited.
            if (ValvoToUtilityClass.DesighnMode)
            {
                return;
            }
            //چک کردن دسترسی کاربر
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.Personnel).AllowSelect)
            {
                // The label is hidden again each time permission is granted, because an earlier
                // call may have shown it.
                lblNotPermissionForUsers.Visible = false;

                extendedGridEx.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                extendedGridEx.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                // The grid shows all personnel, active and inactive, sellers or not. When
                // GetAllPersonnel returns null, that null is passed on as the data source.
                extendedGridEx.SetDataSource(GetAllPersonnel(false, false), true);

                #region ---------- Mg Setting
                // The column setup runs only while LayoutIsSet is false, so the rest of this block
                // does not overwrite a layout the grid already has. It also needs a RootTable,
                // which exists only after a data source has been bound.
                if (!extendedGridEx.LayoutIsSet && extendedGridEx.MainGridEX.RootTable != null)
                {
                    // First pass: every column is hidden here, so only the columns the second pass
                    // makes visible stay on screen.
                    foreach (GridEXColumn col in extendedGridEx.MainGridEX.RootTable.Columns)
                    {
                        // Integer columns are right-aligned. All of them except PersonnelCode get
                        // a thousands separator.
                        if (col.Type == typeof(long) || col.Type == typeof(int))
                        {
                            col.TextAlignment = TextAlignment.Far;
                            if (col.Key != Fields.PersonnelCode.ToString())
                            {
                                // "{0:#,#}" shows 1234567 as "1,234,567" and shows 0 as an empty
                                // cell. PersonnelCode is left out so codes appear without
                                // separators.
                                col.FormatMode = FormatMode.UseIFormattable;
                                col.FormatString = "{0:#,#}";
                            }
                        }

                        // This runs for every column, the integer ones included.
                        col.Visible = false;
                    }

                    // index grows only when a column is present, so the shown columns get
                    // contiguous positions. For example, without a Marriage column, Birthday moves
                    // from position 7 to 6.
                    int index = 0;
                    #region ---------- کد پرسنل
                    // Each block below looks up a column by its Fields name, skips it when it is
                    // absent, and otherwise sets its caption, position and visibility.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.PersonnelCode.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.PersonnelCode.ToString()].Caption = "کد پرسنل";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.PersonnelCode.ToString()].Position = index;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.PersonnelCode.ToString()].Visible = true;
                        index++;
                    }
                    #endregion
                    #region ---------- نام
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()].Caption = "نام";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()].Position = index;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.FName.ToString()].Visible = true;
                        index++;
                    }
                    #endregion
                    #region ---------- نام خانوادگی
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Caption = "نام خانوادگی";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Position = index;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.LName.ToString()].Visible = true;
                        index++;
                    }
                    #endregion
                    #region ---------- فروشنده
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.IsSeller.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.IsSeller.ToString()].Caption = "فروشنده";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.IsSeller.ToString()].Position = index;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.IsSeller.ToString()].Visible = true;
                        index++;
                    }
                    #endregion
                    #region ---------- تلفن
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone.ToString()].Caption = "تلفن";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone.ToString()].Position = index;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Phone.ToString()].Visible = true;
                        index++;
                    }
                    #endregion
                    #region ---------- تلفن همراه
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Caption = "تلفن همراه";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Position = index;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.CellPhone.ToString()].Visible = true;
                        index++;
                    }
                    #endregion
                    #region ---------- تاهل
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Marriage.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Marriage.ToString()].Caption = "وضعیت تاهل";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Marriage.ToString()].Position = index;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Marriage.ToString()].Visible = true;
                        index++;
                    }
                    #endregion
                    #region ---------- تاریخ تولد
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()].Caption = "تاریخ  تولد";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()].Position = index;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Birthday.ToString()].Visible = true;
                        index++;
                    }
                    #endregion
                    #region ---------- کد ملی
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Caption = "کد ملی";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Position = index;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.MelliCode.ToString()].Visible = true;
                        index++;
                    }
                    #endregion
                    #region ---------- تاریخ شروع به کار
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.StartWorkDate.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.StartWorkDate.ToString()].Caption = "تاریخ شروع به کار";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.StartWorkDate.ToString()].Position = index;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.StartWorkDate.ToString()].Visible = true;
                        index++;
                    }
                    #endregion
                    #region ---------- درصد
                    // Percent is the one grid column with a decimal value. It is shown with the
                    // caption for percent of the sale invoice.
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Percent.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Percent.ToString()].Caption = "درصد از فاکتور فروش";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Percent.ToString()].Position = index;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Percent.ToString()].Visible = true;
                        index++;
                    }
                    #endregion
                    #region ---------- آدرس
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Caption = "آدرس";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Position = index;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Address.ToString()].Visible = true;
                        index++;
                    }
                    #endregion
                    #region ---------- فعال
                    if (extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()] != null)
                    {
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Caption = "فعال";
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Position = index;
                        extendedGridEx.MainGridEX.RootTable.Columns[Fields.Active.ToString()].Visible = true;
                        index++;
                    }
                    #endregion
                }
                #endregion
                // The autosize steps run on every call, even when the layout was already set, so
                // column widths follow the current data.
                extendedGridEx.MainGridEX.ColumnAutoResize = false;
                extendedGridEx.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DataAllRowsAndHeader;
                extendedGridEx.MainGridEX.AutoSizeColumns();
            }
            else
            {
                // Both controls are toggled, so a grid that was visible before is hidden when
                // permission is now denied.
                lblNotPermissionForUsers.Visible = true;
                extendedGridEx.Visible = false;
            }
        }
        #endregion

        #region ------------------------------------------------ Private Function
        /// <summary>
        /// تحویلدار را به مشتریان اضافه می کند
        /// </summary>
        public static void AddToCustomers(Guid csid, string name, string lName, string phone1,
            string cellPhone, string birthDay, string sex, string melliCode, string address, bool active)
        {
            // When Maduls.Personnel is false, nothing is mirrored and no message is shown.
            if (!Maduls.Personnel)
            {
                return;
            }
            // methodReturn is always replaced by the result of either the Insert or the Update
            // branch, so this first instance is never returned.
            MethodReturn methodReturn = new MethodReturn();
            // csid is the personnel GUID. CSClass.CustomerIsReg decides between creating the
            // record under that same key and updating it, and this is what keeps repeated Insert
            // or Update calls from creating duplicates.
            if (!ValvoTo.Classes.CS.CSClass.CustomerIsReg(csid))
            {
                //اینزرت
                methodReturn = ValvoTo.Classes.CS.CSClass.Insert(csid, 0, MyStrings.Default.Person, name, lName,
                    phone1, string.Empty, cellPhone, string.Empty, string.Empty, birthDay, sex, melliCode,
                    address, DateTime.Now, string.Empty, 0, 0, true, false, true, active, 0, 0, string.Empty,
                    string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, Guid.Empty,
                    false, false, true, false, decimal.Zero, string.Empty, string.Empty, string.Empty);
            }
            else
            {
                //آپدیت
                methodReturn = ValvoTo.Classes.CS.CSClass.Update(csid, 0, MyStrings.Default.Person, name, lName,
                    phone1, string.Empty, cellPhone, string.Empty, string.Empty, birthDay, sex, melliCode,
                    address, DateTime.Now, string.Empty, 0, 0, true, false, true, active, 0, 0, string.Empty,
                    string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                    false, false, false, true, decimal.Zero, string.Empty, string.Empty, string.Empty);
            }
            // The method returns void, so its callers never see this failure. The user only sees a
            // Persian error box with the underlying message appended.
            if (!methodReturn.WorkProperly)
            {
                MyMessageBox.Show("در اضافه کردن پرسنل به مشتریان مشکلی رخ داده است" + Environment.NewLine + methodReturn.Message, "خطا", MyMessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
