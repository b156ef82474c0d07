/*
 * Keeps the table tblUniqueGoodByProps, a list of property IDs, in the database and caches its
 * rows in memory. Insert checks the update permission and clears the table through Delete. It then
 * writes one row for each property in the collection through a stored procedure and, when inGroup
 * is set, one extra row for BaseObjects.GroupAsPropID, and finally drops the cache.
 * GetAllUniqueProp loads the table on first use and returns the same DataTable until Insert or
 * ResetProps sets the cache back to null.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Goods
{
    public class UniqueGoodByPropsClass
    {
        public enum Fields
        {
            PropertyID = 1
        }

        private static readonly string _className = ClassesNameEnum.UniqueGoodByProps.ToString();

        /// <summary>
        /// Passed to the permission check as the name of the section being checked.
        /// </summary>
        private const string _sectionName = "تعیین کالای یکتا";

        /// <summary>
        /// Shared cache of the table's rows. Null means the next GetAllUniqueProp call queries the
        /// database.
        /// </summary>
        private static DataTable _dtAllProp;

        public static MethodReturn Insert(PropertyCollection pc, bool inGroup)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                // When permission is refused, the method returns WorkProperly false without
                // setting Message, before anything in the table changes.
                if (!ValvoTo.Classes.Global.CheckUserPermission.CheckPermission(ClassesNameEnum.UniqueGoodByProps, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                // Delete opens its own connection and logs its errors instead of rethrowing them,
                // so the inserts below still run after a failed delete. No transaction wraps these
                // steps, so a failure partway leaves the rows written so far.
                Delete();
                for (int i = 0; i < pc.Count; i++)
                {
                    // Each property gets its own procedure call, with the parameter named by
                    // Fields.PropertyID.ToString(), which gives "PropertyID".
                    new SqlCommand
                    {
                        Connection = sqlConnection,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "[dbo].[InsertUniqueGoodByProps]",
                        Parameters =
                {
                    new SqlParameter(Fields.PropertyID.ToString(), pc[i].PropertyID)
                }
                    }.ExecuteNonQuery();
                }

                if (inGroup)
                {
                    new SqlCommand
                    {
                        Connection = sqlConnection,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "[dbo].[InsertUniqueGoodByProps]",
                        Parameters =
                {
                    new SqlParameter(Fields.PropertyID.ToString(), BaseObjects.GroupAsPropID)
                }
                    }.ExecuteNonQuery();
                }

                // ConnectionState.Closed is 0, so this closes the connection whenever it is not
                // already closed.
                if (sqlConnection.State != 0)
                {
                    sqlConnection.Close();
                }
                // Clearing the cache makes the next read reflect the rows just written.
                _dtAllProp = null;
                return methodReturn;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "Insert", exception, true);
                methodReturn.WorkProperly = false;
                methodReturn.Message = exception.Message;
                return methodReturn;
            }
        }

        public static void Delete()
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand("DELETE tblUniqueGoodByProps", sqlConnection);
                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                // ExecuteScalar runs the DELETE, and its result is ignored.
                sqlCommand.ExecuteScalar();
                if (sqlConnection.State != 0)
                {
                    sqlConnection.Close();
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "Delete", exception, true);
            }
        }

        public static DataTable GetAllUniqueProp()
        {
            try
            {
                if (_dtAllProp == null)
                {
                    SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT * FROM tblUniqueGoodByProps", connection);
                    _dtAllProp = new DataTable();
                    // Fill opens the connection itself when it is closed and closes it again
                    // afterwards, so no explicit Open is needed here.
                    sqlDataAdapter.Fill(_dtAllProp);
                }

                return _dtAllProp;
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(_className, "GetAllUniqueProp", exception, true);
                return null;
            }
        }

        public static void ResetProps()
        {
            _dtAllProp = null;
        }
    }
}
