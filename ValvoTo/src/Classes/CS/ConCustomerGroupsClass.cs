/*
 * Maintains the links between customers and customer groups in tblConCustomerGroup. Insert goes
 * through a stored procedure and reads its return value and error output, while the deletes and
 * reads build SQL text from the Guid strings. Each method opens its own connection from
 * DataBaseClass.ConnectionString and closes it before returning normally, and no state is shared
 * beyond the class name used for logging. Failures come back to the caller through MethodReturn or
 * a null DataTable instead of being thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Classes.CS
{
    public class ConCustomerGroupsClass
    {

        /// <summary>
        /// The methods use the member names, not their numbers: ToString() turns them into
        /// stored-procedure parameter names and column names, so renaming a member changes the SQL
        /// produced.
        /// </summary>
        public enum Fields
        {
            CustomerGroupID = 1,
            CustomerID = 2
        }

        #region Security
        /// <summary>
        /// Class name passed to LogExceptions so that logged errors can be traced to this class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.ConCustomerGroups.ToString();
        #endregion

        #region Methods

        /// <summary>
        /// Links a customer to a group through the InsertConCustomerGroup procedure. A return value
        /// of -1 marks failure and copies the procedure's Error output into Message. Any other
        /// outcome leaves methodReturn as it was constructed, because success is not set explicitly
        /// here.
        /// </summary>
        public static MethodReturn Insert(Guid groupID, Guid customerID)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand()
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertConCustomerGroup]"
                };

                sqlCommand.Parameters.Add(new SqlParameter(Fields.CustomerGroupID.ToString(), groupID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CustomerID.ToString(), customerID));

                // Output parameter the procedure fills with its error text; the size of 2000 caps
                // how much of that text comes back.
                SqlParameter spMessage = sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                spMessage.Direction = ParameterDirection.Output;

                // ReturnValue direction captures the procedure's RETURN status, which can only be
                // read after execution.
                SqlParameter spReturnValue = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturnValue.Direction = ParameterDirection.ReturnValue;

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                sqlCommand.ExecuteNonQuery();

                if (spReturnValue.Value != null)
                {
                    int value;
                    // If the value does not parse, value stays 0, which is not -1, so the call is
                    // treated as not failed.
                    int.TryParse(spReturnValue.Value.ToString(), out value);

                    if (value == -1)
                    {
                        if (spMessage.Value != null)
                        {
                            methodReturn.Message = spMessage.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                }

                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                return methodReturn;
            }
            catch (Exception ex)
            {
                // The exception is logged and also handed back in Message, so callers see the same
                // text without catching anything.
                LogExceptions.LogThis(_className, "Insert", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Removes the single link that matches both the group and the customer. A link that does
        /// not exist still reports WorkProperly true, because the affected row count is not
        /// checked.
        /// </summary>
        public static MethodReturn Delete(Guid groupID, Guid CustomerID)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand sqlCommand = new SqlCommand("DELETE tblConCustomerGroup WHERE [" + Fields.CustomerGroupID.ToString() + "] = '" + groupID.ToString() + "' AND [" + Fields.CustomerID.ToString() + "] = '" + CustomerID.ToString() + "'", sqlConnection);

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                // ExecuteScalar runs the DELETE and its result is discarded.
                sqlCommand.ExecuteScalar();

                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                methodReturn.WorkProperly = true;
                return methodReturn;

            }
            catch (Exception ex)
            {
                // Logged under a name different from the method's own, and that name is what to
                // search for in the logs.
                LogExceptions.LogThis(_className, "DeleteByCustomerIDAndGroupID", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Removes every group link of one customer in a single statement and reports WorkProperly
        /// true whenever no exception occurs.
        /// </summary>
        public static MethodReturn Delete(Guid CustomerID)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand sqlCommand = new SqlCommand("DELETE tblConCustomerGroup WHERE [" + Fields.CustomerID.ToString() + "] = '" + CustomerID.ToString() + "'", sqlConnection);

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                sqlCommand.ExecuteScalar();
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                methodReturn.WorkProperly = true;
                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "DeleteByCustomerID", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Removes every customer link of one group. On failure it shows the user a warning box
        /// with the exception message instead of writing to LogExceptions, and it still returns the
        /// message in MethodReturn.
        /// </summary>
        public static MethodReturn DeleteAllCustomerOfGroup(Guid groupID)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlCommand sqlCommand = new SqlCommand("DELETE tblConCustomerGroup WHERE [" + Fields.CustomerGroupID.ToString() + "] = '" + groupID.ToString() + "'", sqlConnection);

                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }

                sqlCommand.ExecuteScalar();

                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }

                methodReturn.WorkProperly = true;
                return methodReturn;
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxIcon.Warning);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Returns the raw link rows of one customer, or null on error. When loadAllCustomer is
        /// true, an extra row is appended whose group is BaseObjects.AllCustomerGroup and whose
        /// customer is Guid.Empty, so a customer in two groups yields three rows.
        /// </summary>
        public static DataTable GetAllCustomerGroups(Guid CustomerID, bool loadAllCustomer)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT * FROM tblConCustomerGroup WHERE [" + Fields.CustomerID.ToString() + "] = '" + CustomerID.ToString() + "'", sqlConnection);
                DataTable dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);

                if (loadAllCustomer)
                {
                    // NewRow takes the schema produced by the fill above, so the column names
                    // match Fields. The row is added only to the DataTable and is never written to
                    // the database.
                    DataRow dataRow = dataTable.NewRow();
                    dataRow[CS.ConCustomerGroupsClass.Fields.CustomerGroupID.ToString()] = BaseObjects.AllCustomerGroup;
                    dataRow[CS.ConCustomerGroupsClass.Fields.CustomerID.ToString()] = Guid.Empty;
                    dataTable.Rows.Add(dataRow);
                }

                return dataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllCustomerGroups", ex, true);
                return null;
            }
        }

        /// <summary>
        /// Joins the links to tblCustomerGroups and returns the full group records of one customer,
        /// sorted by GroupLevel, or null on error.
        /// </summary>
        public static DataTable GetAllCustomerGroupsName(Guid CustomerID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                string strCmdText = @"SELECT dbo.tblCustomerGroups.* FROM   dbo.tblConCustomerGroup INNER JOIN dbo.tblCustomerGroups ON dbo.tblConCustomerGroup.CustomerGroupID = dbo.tblCustomerGroups.CustomerGroupID WHERE tblConCustomerGroup.CustomerID = '" + CustomerID.ToString() + "' ORDER BY dbo.tblCustomerGroups.GroupLevel";
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(strCmdText, sqlConnection);
                DataTable dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                // Logs under the name GetAllCustomerGroups, the same name the method above uses.
                LogExceptions.LogThis(_className, "GetAllCustomerGroups", ex, true);
                return null;
            }
        }

        #endregion
    }
}
