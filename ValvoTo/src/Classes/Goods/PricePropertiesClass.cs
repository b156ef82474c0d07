/*
 * Stores and reads the pairing of groups with properties in tblPriceProperties. Insert adds a pair
 * through a stored procedure, the two Delete overloads remove all pairs for a group or a single
 * pair, and PropIsPrice asks whether a property appears in any pair. GetAllPriceProperties loads
 * the visible properties joined to those pairs and keeps them in a static cache shared by all
 * callers, and every successful write sets that cache to null so the next read rebuilds it.
 * Failures are logged and returned as a MethodReturn with WorkProperly false, or as null or false
 * for the reads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Goods
{
    public class PricePropertiesClass
    {
        /// <summary>
        /// Member names double as column names and stored-procedure parameter names through
        /// ToString(), so renaming a member changes the SQL that is sent.
        /// </summary>
        public enum Fields
        {
            GroupID = 1,
            PropertyID = 2
        }
        private static readonly string _className = ClassesNameEnum.PriceProperties.ToString();
        private const string _sectionName = "ویژگی های قیمت";
        /// <summary>
        /// Process-wide cache for GetAllPriceProperties; a null or empty value means it must be
        /// reloaded from the database.
        /// </summary>
        private static PropertyCollection _allPriceProperties = new PropertyCollection();


        public static MethodReturn Insert(Guid groupID, Guid propertyID)
        {
            var methodReturn = new MethodReturn();

            try
            {

                // Needs update permission on price properties; on refusal the method returns with
                // WorkProperly false and sets no Message itself.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PriceProperties, UserAllowsEnum.AllowUpdate,
                    _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                // Guid.Empty for either ID is rejected before any database work.
                if (groupID == Guid.Empty)
                {
                    methodReturn.Message = "آی دی گروه درست نمیباشد";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                if (propertyID == Guid.Empty)
                {
                    methodReturn.Message = "آی دی ویژگی درست نمیباشد";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }

                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command = new SqlCommand
                {
                    Connection = connection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertPriceProperties]"
                };
                // Parameter names are the bare enum names GroupID and PropertyID, with no @
                // prefix.
                command.Parameters.Add(new SqlParameter(Fields.GroupID.ToString(), groupID));
                command.Parameters.Add(new SqlParameter(Fields.PropertyID.ToString(), propertyID));
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                try
                {
                    command.ExecuteNonQuery();
                }
                finally
                {
                    // The connection is closed even if ExecuteNonQuery throws.
                    if (connection.State != ConnectionState.Closed)
                    {
                        connection.Close();
                    }
                }

                // The cache is dropped only after the command succeeds, because an exception jumps
                // to the catch block first, so a failed insert leaves the cached list as it was.
                _allPriceProperties = null; //بروزرسانی مجدد

                return methodReturn;
            }
            catch (Exception ex)
            {
                // Any exception, including connection or SQL errors, is logged and its message is
                // returned instead of being rethrown.
                LogExceptions.LogThis(_className, "Insert", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Removes every price-property row for the group; Guid.Empty is not rejected here and
        /// matches whatever rows hold it.
        /// </summary>
        public static MethodReturn Delete(Guid groupID)
        {
            var methodReturn = new MethodReturn();

            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command =
                    new SqlCommand(
                        "DELETE FROM tblPriceProperties WHERE [" + Fields.GroupID + "] = @GroupID", connection);
                command.Parameters.AddWithValue("@GroupID", groupID);
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                // The result of ExecuteScalar is ignored, so a group with no rows still counts as
                // success.
                command.ExecuteScalar();

                if (connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                }

                _allPriceProperties = null; //بروزرسانی مجدد

                methodReturn.WorkProperly = true;
                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Delete", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Removes only the row that pairs this group with this property.
        /// </summary>
        public static MethodReturn Delete(Guid groupID, Guid propertyID)
        {
            var methodReturn = new MethodReturn();

            try
            {
                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var command =
                    new SqlCommand(
                        "DELETE FROM tblPriceProperties WHERE [" + Fields.GroupID + "] = @GroupID" +
                        " AND [" + Fields.PropertyID + "] = @PropertyID", connection);
                command.Parameters.AddWithValue("@GroupID", groupID);
                command.Parameters.AddWithValue("@PropertyID", propertyID);
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                command.ExecuteScalar();

                if (connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                }

                _allPriceProperties = null; //بروزرسانی مجدد

                methodReturn.WorkProperly = true;
                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Delete", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        public static PropertyCollection GetAllPriceProperties()
        {
            return GetAllPriceProperties(false);
        }

        /// <summary>
        /// With newInstance true, it always queries and returns a new collection and leaves the
        /// cache untouched; with false, it fills the cache only when the cache is empty and returns
        /// the shared instance. Example: after Insert sets the cache to null, the next
        /// GetAllPriceProperties() recreates it empty, sees Count 0 and reloads from the database;
        /// a query that returns no rows leaves the cache empty, so each later call queries again.
        /// </summary>
        public static PropertyCollection GetAllPriceProperties(bool newInstance)
        {
            try
            {
                if (_allPriceProperties == null) _allPriceProperties = new PropertyCollection();

                var props = new PropertyCollection();
                if (_allPriceProperties.Count == 0 || newInstance)
                {
                    var connection = new SqlConnection(DataBaseClass.ConnectionString);
                    // Only properties whose AllowShow is 'True' are returned, so a pairing on a
                    // hidden property is left out of both the cached and the fresh lists.
                    var adapter =
                        new SqlDataAdapter(
                            "SELECT dbo.tblProperties.* FROM dbo.tblPriceProperties INNER JOIN dbo.tblProperties ON dbo.tblPriceProperties.PropertyID = dbo.tblProperties.PropertyID WHERE dbo.tblProperties.AllowShow = 'True'",
                            connection);
                    var dataTable = new DataTable();
                    adapter.Fill(dataTable);
                    for (var i = 0; i < dataTable.Rows.Count; i++)
                    {
                        var prop = Property.GetProperty(dataTable.Rows[i]);
                        // Null results from Property.GetProperty are kept in a fresh list but
                        // skipped when filling the cache.
                        if (newInstance)
                        {
                            props.Add(prop);
                        }
                        else if (prop != null) _allPriceProperties.Add(prop);
                    }
                }

                if (newInstance)
                {
                    return props;
                }
                return _allPriceProperties;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllPriceProperties", ex, true);
                // Callers get null, not an empty collection, when loading fails.
                return null;
            }
        }

        /// <summary>
        /// Queries the database on every call instead of using the cache and does not filter on
        /// AllowShow, so it also finds pairings on hidden properties.
        /// </summary>
        public static bool PropIsPrice(Guid propertyID)
        {
            try
            {


                var connection = new SqlConnection(DataBaseClass.ConnectionString);
                var adapter =
                    new SqlDataAdapter(
                        "SELECT * FROM dbo.tblPriceProperties WHERE [" +
                        Fields.PropertyID + "] = @PropertyID",
                        connection);
                adapter.SelectCommand.Parameters.AddWithValue("@PropertyID", propertyID);
                var dataTable = new DataTable();
                adapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // A query error is logged and reported as false, which looks the same as a
                // property that has no price row.
                LogExceptions.LogThis(_className, "GetAllPriceProperties", ex, true);
                return false;
            }
        }

    }
}
