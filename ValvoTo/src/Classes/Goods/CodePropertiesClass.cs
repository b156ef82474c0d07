/*
 * Stores and reads links between a group and the properties that act as its code, in the
 * tblCodeProperties table. Insert adds a link through a stored procedure and the two Delete
 * overloads remove one group's links or a single link. GetAllCodeProperties loads every linked
 * property, which PropIsCode and GetGroupCodeProperties use to answer lookups. Each method opens
 * its own connection and reports failure by logging and returning a flagged result, false or null
 * rather than throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Goods
{
    public class CodePropertiesClass
    {
        #region enums

        /// <summary>
        /// Only the names of these members are used, as both the column names and the SQL parameter
        /// names, so renaming one changes the SQL it produces.
        /// </summary>
        public enum Fields
        {
            GroupID = 1,
            PropertyID = 2
        }

        #endregion

        #region ...

        /// <summary>
        /// Identifies this class in exception logs.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.CodeProperties.ToString();
        /// <summary>
        /// Section label passed to the permission check in Insert.
        /// </summary>
        private const string _sectionName = "ویژگی های کد";

        #endregion

        #region ...

        /// <summary>
        /// Checks permission and both IDs before writing, and each failed check returns early with
        /// WorkProperly set to false.
        /// </summary>
        public static MethodReturn Insert(Guid groupID, Guid propertyID)
        {
            var returnThis = new MethodReturn();

            try
            {
                #region permission

                // Adding a link is checked against the update permission, not a separate insert
                // permission.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.CodeProperties,
                     UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    returnThis.WorkProperly = false;
                    return returnThis;
                }

                #endregion

                #region Requirments

                // An empty Guid stands for "no ID", so it is rejected before any database work.
                if (groupID == Guid.Empty)
                {
                    returnThis.Message = @"آی دی گروه درست نمیباشد";
                    returnThis.WorkProperly = false;
                    return returnThis;
                }

                if (propertyID == Guid.Empty)
                {
                    returnThis.Message = @"آی دی ویژگی درست نمیباشد";
                    returnThis.WorkProperly = false;
                    return returnThis;
                }

                #endregion

                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);

                var sqlCmd = new SqlCommand
                {
                    Connection = sqlCon,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertCodeProperties]"
                };

                // Parameter names are the enum names, so they must match the stored procedure's
                // parameter names.
                sqlCmd.Parameters.Add(new SqlParameter(Fields.GroupID.ToString(), groupID));
                sqlCmd.Parameters.Add(new SqlParameter(Fields.PropertyID.ToString(), propertyID));

                if (sqlCon.State != ConnectionState.Open)
                {
                    sqlCon.Open();
                }

                sqlCmd.ExecuteNonQuery();

                // ConnectionState.Closed has the value 0, so this closes the connection unless it
                // is already closed.
                if ((int)(sqlCon.State) != 0)
                {
                    sqlCon.Close();
                }

                return returnThis;

            }
            catch (Exception eX)
            {
                // On any failure the exception text is passed back in Message so the caller can
                // show it.
                LogExceptions.LogThis(_className, "Insert", eX, true);
                returnThis.Message = eX.Message;
                returnThis.WorkProperly = false;
                return returnThis;
            }
        }

        /// <summary>
        /// Removes every property link for the group, and a group with no links is not treated as
        /// an error.
        /// </summary>
        public static MethodReturn Delete(Guid groupID)
        {
            var returnThis = new MethodReturn();

            try
            {
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);

                // Builds "DELETE FROM tblCodeProperties WHERE [GroupID] = @GroupID", and the value
                // is bound as a parameter, not inlined.
                var sqlStr = "DELETE FROM tblCodeProperties WHERE [" + Fields.GroupID.ToString() + "] = @" + Fields.GroupID.ToString();
                var sqlCmd = new SqlCommand(sqlStr, sqlCon);
                sqlCmd.Parameters.Add(new SqlParameter("@" + Fields.GroupID.ToString(), groupID));

                if (sqlCon.State != ConnectionState.Open)
                {
                    sqlCon.Open();
                }

                sqlCmd.ExecuteScalar();

                if ((int)(sqlCon.State) != 0)
                {
                    sqlCon.Close();
                }

                returnThis.WorkProperly = true;

                return returnThis;

            }
            catch (Exception eX)
            {
                LogExceptions.LogThis(_className, "Delete", eX, true);
                returnThis.Message = eX.Message;
                returnThis.WorkProperly = false;
                return returnThis;
            }
        }

        /// <summary>
        /// Removes only the single link that matches both the group and the property.
        /// </summary>
        public static MethodReturn Delete(Guid groupID, Guid propertyID)
        {
            var returnThis = new MethodReturn();

            try
            {
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);

                // Produces "... WHERE [GroupID] = @GroupID AND [PropertyID] = @PropertyID".
                var sqlStr = "DELETE FROM tblCodeProperties WHERE [" + Fields.GroupID.ToString() + "] = @" + Fields.GroupID.ToString() +
                            " AND [" + Fields.PropertyID.ToString() + "] = @" + Fields.PropertyID.ToString();
                var sqlCmd = new SqlCommand(sqlStr, sqlCon);
                sqlCmd.Parameters.Add(new SqlParameter("@" + Fields.GroupID.ToString(), groupID));
                sqlCmd.Parameters.Add(new SqlParameter("@" + Fields.PropertyID.ToString(), propertyID));

                if (sqlCon.State != ConnectionState.Open)
                {
                    sqlCon.Open();
                }

                sqlCmd.ExecuteScalar();

                if ((int)(sqlCon.State) != 0)
                {
                    sqlCon.Close();
                }

                returnThis.WorkProperly = true;

                return returnThis;

            }
            catch (Exception eX)
            {
                LogExceptions.LogThis(_className, "Delete", eX, true);
                returnThis.Message = eX.Message;
                returnThis.WorkProperly = false;
                return returnThis;
            }
        }


        /// <summary>
        /// Returns the properties linked to any group, or null if the query fails, so callers must
        /// check for null.
        /// </summary>
        public static PropertyCollection GetAllCodeProperties()
        {
            try
            {
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);

                // The inner join gives one row per link, so a property linked to several groups
                // appears once for each link.
                var sqlDA = new SqlDataAdapter(
                "SELECT dbo.tblProperties.* FROM dbo.tblCodeProperties INNER JOIN dbo.tblProperties ON dbo.tblCodeProperties.PropertyID = dbo.tblProperties.PropertyID"
                    , sqlCon);

                var dataTable1 = new DataTable();
                sqlDA.Fill(dataTable1);

                var returnThis = new PropertyCollection();

                for (int i = 0; i < dataTable1.Rows.Count; i++)
                {
                    var property = Property.GetProperty(dataTable1.Rows[i]);
                    // Rows that GetProperty cannot turn into a property, and the ChattelGoodSerial
                    // property, are always left out of the result.
                    if (property != null && property.PropertyID != BaseObjects.ChattelGoodSerial)
                    {
                        returnThis.Add(property);
                    }
                }

                return returnThis;

            }
            catch (Exception eX)
            {
                LogExceptions.LogThis(_className, "GetAllCodeProperties", eX, true);
                return null;
            }
        }

        /// <summary>
        /// True when the property is linked to at least one group, whatever the group.
        /// </summary>
        public static bool PropIsCode(Guid propertyID)
        {

            try
            {
                var sqlCon = new SqlConnection(DataBaseClass.ConnectionString);

                var sqlDA = new SqlDataAdapter(
                "SELECT * FROM dbo.tblCodeProperties WHERE [" + Fields.PropertyID.ToString() + "] = @" + Fields.PropertyID.ToString()
                , sqlCon);
                sqlDA.SelectCommand.Parameters.Add(new SqlParameter("@" + Fields.PropertyID.ToString(), propertyID));

                var dataTable1 = new DataTable();
                sqlDA.Fill(dataTable1);

                if (dataTable1.Rows.Count > 0)
                {
                    return true;
                }

                return false;

            }
            catch (Exception eX)
            {
                LogExceptions.LogThis(_className, "PropIsCode", eX, true);
                // A query failure also gives false, so it looks the same as "not a code property".
                return false;
            }
        }

        /// <summary>
        /// Returns the group's properties that are linked as code properties, in the order of
        /// group.Properties.
        /// </summary>
        public static PropertyCollection GetGroupCodeProperties(Group group)
        {

            try
            {
                var returnThis = new PropertyCollection();
                // Loads every link in the table on each call, not just this group's links.
                var codeProperties = GetAllCodeProperties();

                // A null group, a group without properties, or no code properties at all gives an
                // empty collection, not null.
                if (group != null && group.Properties != null
                    && codeProperties != null && codeProperties.Count > 0)
                {
                    foreach (var property in group.Properties)
                    {
                        // The lookup is global, so a property counts here if it is linked under
                        // any group, not only this one. For example, if property P is linked only
                        // to group B, calling this for group A with P in its Properties still
                        // returns P.
                        var codeProperty = codeProperties[property.PropertyID];

                        // A null from the indexer is taken to mean the property is not a code
                        // property.
                        if (codeProperty != null)
                        {
                            returnThis.Add(codeProperty);
                        }
                    }
                }

                return returnThis;

            }
            catch (Exception eX)
            {
                LogExceptions.LogThis(_className, "GetGroupCodeProperties", eX, true);
                return null;
            }

        }

        #endregion
    }
}
