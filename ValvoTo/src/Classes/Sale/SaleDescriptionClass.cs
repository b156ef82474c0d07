/*
 * Manages sale description records in SQL Server and remembers which one the user has selected.
 * Insert and Update call stored procedures and read a return value and an error text from them;
 * Delete runs a direct statement, and GetAllDescription reads the whole table. Each write first
 * checks the user's permission for its action and returns a failed MethodReturn with no message
 * when it is denied. Database exceptions are logged and turned into a failed result. SelectedDesc
 * finds the text of the selected ID by searching the table that GetAllDescription loads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using ValvoTo.Properties;

namespace ValvoTo.Classes.Sale
{
    public class SaleDescriptionClass
    {
        /// <summary>
        /// Section name passed to every permission check, which uses it with the class enum and the
        /// action type.
        /// </summary>
        private const string _sectionName = "توضیحات";
        private static readonly string _className = ClassesNameEnum.SaleDescription.ToString();

        private static string _selectedDesc = null;

        /// <summary>
        /// The selected ID lives in the application settings, and the setter saves right away, so
        /// the choice persists across runs.
        /// </summary>
        public static Guid SelectedDescID
        {
            get => Settings.Default.SelectedSaleDescription;
            set
            {
                Settings.Default.SelectedSaleDescription = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Looks up the description text for SelectedDescID. It returns an empty string when the
        /// table could not be loaded (null) or no row has that ID.
        /// </summary>
        public static string SelectedDesc
        {
            get
            {
                if (_selectedDesc == null)
                {
                    DataTable _dtDesc = GetAllDescription();
                    if (_dtDesc != null)
                    {
                        // Builds a DataTable filter such as "DescID = '<guid>'", where the enum
                        // name supplies the column name.
                        DataRow[] descRow = _dtDesc.Select(Fields.DescID + " = '" + SelectedDescID + "'");
                        if (descRow.Length > 0)
                            return descRow[0][Fields.Desc.ToString()].ToString();
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// These member names are used via ToString as both SQL parameter names and column names,
        /// so renaming one changes what the database is sent.
        /// </summary>
        public enum Fields
        {
            DescID = 1,
            Desc = 2
        }

        public static MethodReturn Insert(string description)
        {
            MethodReturn mr = new MethodReturn();
            // A denial returns before any connection is created, so the caller gets WorkProperly
            // false with an empty Message.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleDescription, UserAllowsEnum.AllowInsert, _sectionName))
            {
                mr.WorkProperly = false;
                return mr;
            }
            SqlConnection con = null;
            try
            {
                con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand com = new SqlCommand
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertSaleDescription]"
                };

                com.Parameters.Add(new SqlParameter(Fields.Desc.ToString(), description));

                // The procedure reports the new row's ID through this output parameter.
                SqlParameter pRowID = com.Parameters.Add(Fields.DescID.ToString(), SqlDbType.UniqueIdentifier);
                pRowID.Direction = ParameterDirection.Output;

                // Error text from the procedure is limited to 2000 characters.
                SqlParameter pErrStr = com.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                pErrStr.Direction = ParameterDirection.Output;

                SqlParameter pRet = com.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                pRet.Direction = ParameterDirection.ReturnValue;

                if (con.State != ConnectionState.Open) con.Open();

                com.ExecuteNonQuery();

                if (pRet.Value != null)
                {
                    // A return value that cannot be parsed leaves outInt at 0 and so falls into
                    // the success branch. Only -1 counts as failure: -1 gives failure with the
                    // procedure's message, and 0 gives success.
                    int.TryParse(pRet.Value.ToString(), out var outInt);
                    if (outInt == -1)
                    {
                        if (pErrStr.Value != null) mr.Message = pErrStr.Value.ToString();
                        mr.WorkProperly = false;
                    }
                    else
                    {
                        // InsertedRowID is set only when the output value is actually a Guid; a
                        // DBNull output leaves it unset while still reporting success.
                        if (pRowID.Value != null)
                            if (pRowID.Value is Guid desGuid)
                                mr.InsertedRowID = desGuid;
                        mr.WorkProperly = true;
                    }
                }
                if (con.State != ConnectionState.Closed) con.Close();
                return mr;
            }
            catch (Exception exc)
            {
                // The exception path disposes the connection, then logs and copies the exception
                // message into the result.
                con?.Dispose();
                LogExceptions.LogThis(_className, "Insert", exc, true);
                mr.Message = exc.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }

        public static MethodReturn Update(Guid descID, string desc)
        {
            MethodReturn mr = new MethodReturn();
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleDescription, UserAllowsEnum.AllowUpdate, _sectionName))
            {
                mr.WorkProperly = false;
                return mr;
            }
            SqlConnection con = null;
            try
            {
                con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand com = new SqlCommand
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateSaleDescription]"
                };

                com.Parameters.Add(new SqlParameter(Fields.DescID.ToString(), descID));
                com.Parameters.Add(new SqlParameter(Fields.Desc.ToString(), desc));

                SqlParameter pErrStr = com.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                pErrStr.Direction = ParameterDirection.Output;

                SqlParameter pRet = com.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                pRet.Direction = ParameterDirection.ReturnValue;

                if (con.State != ConnectionState.Open) con.Open();

                com.ExecuteNonQuery();

                if (pRet.Value != null)
                {
                    int.TryParse(pRet.Value.ToString(), out var outInt);
                    if (outInt == -1)
                    {
                        if (pErrStr.Value != null) mr.Message = pErrStr.Value.ToString();
                        mr.WorkProperly = false;
                    }
                    else
                    {
                        // On success the updated ID is returned in InsertedRowID, which mirrors
                        // what Insert reports.
                        mr.InsertedRowID = descID;
                        mr.WorkProperly = true;
                    }
                }
                if (con.State != ConnectionState.Closed) con.Close();
                return mr;
            }
            catch (Exception exc)
            {
                con?.Dispose();
                LogExceptions.LogThis(_className, "Update", exc, true);
                mr.Message = exc.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }

        public static MethodReturn Delete(Guid descID)
        {
            MethodReturn mr = new MethodReturn();
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleDescription, UserAllowsEnum.AllowDelete, _sectionName))
            {
                mr.WorkProperly = false;
                return mr;
            }
            SqlConnection con = null;
            try
            {
                con = new SqlConnection(DataBaseClass.ConnectionString);
                // The column name comes from the enum, while the ID itself is passed as the
                // @DescID parameter.
                SqlCommand com = new SqlCommand(@"DELETE tblSaleDescription WHERE [" + Fields.DescID + "] = @DescID", con);
                com.Parameters.Add(new SqlParameter("@DescID", descID));

                if (con.State != ConnectionState.Open) con.Open();

                // The number of affected rows is not read, so deleting an ID that does not exist
                // still reports success.
                com.ExecuteScalar();

                if (con.State != ConnectionState.Closed) con.Close();
                mr.WorkProperly = true;
                return mr;
            }
            catch (Exception exc)
            {
                con?.Dispose();
                LogExceptions.LogThis(_className, "Delete", exc, true);
                mr.Message = exc.Message;
                mr.WorkProperly = false;
                return mr;
            }
        }

        public static DataTable GetAllDescription()
        {
            try
            {
                // SqlDataAdapter.Fill opens and closes the connection itself when it is closed, so
                // no explicit Open is needed here.
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter(@"SELECT * FROM tblSaleDescription", con);
                DataTable dt = new DataTable();
                da.Fill(dt);

                return dt;
            }
            catch (Exception exc)
            {
                LogExceptions.LogThis(_className, "GetAllDescription", exc, true);
                // Returning null on failure is why SelectedDesc checks the table for null before
                // filtering it.
                return null;
            }
        }
    }
}
