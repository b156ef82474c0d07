/*
 * Maintains which goods a supplier provides as rows in tblRefrenceGoodToSupplier, keyed by
 * SupplierID and GoodID. Insert adds one link per row of a caller's DataTable through
 * [dbo].[InsertRefrenceGoodToSupplier], Delete removes every link of a supplier in one statement,
 * and GetAllGoods reads the links back joined with goods and groups. Because Delete clears the
 * whole list, calling it before Insert replaces a supplier's goods instead of adding to them. Both
 * writes check the AllowUpdate permission for RefrenceGoodToSupplier and return null, not a
 * MethodReturn, when it is refused.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Classes.CS
{
    public class RefrenceGoodToSupplierClass
    {
        private static readonly string _className = ClassesNameEnum.RefrenceGoodToSupplier.ToString();
        private static string _sectionName = "تعیین کالاهای مربوط به تامین کننده";
        /// <summary>
        /// Member names serve as column and parameter names, and GoodID is also the column read
        /// from the caller's DataTable.
        /// </summary>
        public enum Fields
        {
            SupplierID = 1,
            GoodID = 2
        }

        /// <summary>
        /// dt must have a GoodID column holding Guids; a null dt inserts nothing and still reports
        /// success.
        /// </summary>
        public static MethodReturn Insert(Guid supplierID, DataTable dt)
        {
            #region CheckPermission
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.RefrenceGoodToSupplier, UserAllowsEnum.AllowUpdate, _sectionName, true) == false)
            {
                return null;
            }
            #endregion
            MethodReturn mr = new MethodReturn();
            #region Begin Try
            try
            {
                #region Create Connection
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                #endregion
                #region Execute
                // One connection stays open for the whole loop, while each row gets its own
                // command with fresh output parameters.
                if (cn.State != ConnectionState.Open)
                {
                    cn.Open();
                }
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Rows whose GoodID is DBNull or not a Guid are skipped without any
                        // message.
                        if (dt.Rows[i][Fields.GoodID.ToString()] is Guid)
                        {
                            SqlCommand cmd = new SqlCommand();
                            cmd.Connection = cn;
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "[dbo].[InsertRefrenceGoodToSupplier]";
                            cmd.Parameters.Add(new SqlParameter(Fields.SupplierID.ToString(), supplierID));
                            cmd.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), dt.Rows[i][Fields.GoodID.ToString()]));
                            SqlParameter parError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                            parError.Direction = ParameterDirection.Output;
                            SqlParameter parReturnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                            parReturnValue.Direction = ParameterDirection.ReturnValue;
                            cmd.ExecuteNonQuery();
                            if (parReturnValue.Value != null)
                            {
                                int tmp;
                                int.TryParse(parReturnValue.Value.ToString(), out tmp);
                                // A -1 return code only shows the Error text in a warning box and
                                // the loop moves on to the next row, so WorkProperly ends true
                                // even when some rows were rejected.
                                if (tmp == -1)
                                {
                                    if (parError.Value != null)
                                    {
                                        MyMessageBox.Show(parError.Value.ToString(), "هشدار", MyMessageBoxIcon.Warning);
                                    }
                                }
                            }
                        }
                    }
                }
                if (cn.State != ConnectionState.Closed)
                {
                    cn.Close();
                }
                mr.WorkProperly = true;
                return mr;
                #endregion
                #region CatchException
            }
            catch (Exception exp)
            {
                #region WriteInExceptionFile
                // Rows inserted before the exception stay in the table, since the loop does not
                // run inside a transaction.
                LogExceptions.LogThis(_className, "Insert", exp, true);
                #endregion
                mr.Message = exp.Message;
                mr.WorkProperly = false;
                return mr;
            }
            #endregion
            #endregion
        }//Insert

        /// <summary>
        /// Removes all goods links of supplierID in one statement; zero matching rows is not
        /// treated as an error.
        /// </summary>
        public static MethodReturn Delete(Guid supplierID)
        {
            #region CheckPermission
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.RefrenceGoodToSupplier, UserAllowsEnum.AllowUpdate, _sectionName, true) == false)
            {
                return null;
            }
            #endregion
            MethodReturn mr = new MethodReturn();
            #region Begin Try
            try
            {
                #region Create Connection
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                #endregion
                #region Create CommandText
                SqlCommand cmd = new SqlCommand("DELETE tblRefrenceGoodToSupplier WHERE [" +
                                                      Fields.SupplierID.ToString() +
                                                      "] = @" + Fields.SupplierID.ToString(), cn);
                cmd.Parameters.AddWithValue("@" + Fields.SupplierID.ToString(), supplierID);
                #endregion
                #region Execute
                if (cn.State != ConnectionState.Open)
                {
                    cn.Open();
                }
                cmd.ExecuteNonQuery();
                if (cn.State != ConnectionState.Closed)
                {
                    cn.Close();
                }
                mr.WorkProperly = true;
                return mr;
                #endregion
                #region CatchException
            }
            catch (Exception exp)
            {
                #region WriteInExceptionFile
                LogExceptions.LogThis(_className, "Delete", exp, true);
                #endregion
                mr.Message = exp.Message;
                mr.WorkProperly = false;
                return mr;
            }
            #endregion
            #endregion
        }//Delete

        /// <summary>
        /// Lists the supplier's goods with GoodCode, GoodName, GroupID and GroupName; the inner
        /// joins leave out any link whose good or group row is missing. No permission check runs
        /// here, and null is returned only when the query throws.
        /// </summary>
        public static DataTable GetAllGoods(Guid supplierID)
        {
            #region Begin Try
            try
            {
                SqlConnection myCn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter myCommand = new SqlDataAdapter(
                    @"SELECT  dbo.tblRefrenceGoodToSupplier.SupplierID, dbo.tblRefrenceGoodToSupplier.GoodID, dbo.tblGoods.GoodCode, dbo.tblGoods.GoodName, dbo.tblGoods.GroupID, dbo.tblGroups.GroupName FROM    dbo.tblRefrenceGoodToSupplier INNER JOIN dbo.tblGoods ON dbo.tblRefrenceGoodToSupplier.GoodID = dbo.tblGoods.GoodID INNER JOIN dbo.tblGroups ON dbo.tblGoods.GroupID = dbo.tblGroups.GroupID WHERE dbo.tblRefrenceGoodToSupplier.[" + Fields.SupplierID.ToString() + "] = @" + Fields.SupplierID.ToString()
                    , myCn);
                myCommand.SelectCommand.Parameters.AddWithValue("@" + Fields.SupplierID.ToString(), supplierID);
                DataTable myDataTable = new DataTable();
                myCommand.Fill(myDataTable);
                return myDataTable;
            }
            #endregion
            #region Catch
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetAllGoods", exp, true);
                return null;
            }
            #endregion
        }//GetAllGoods

    }//Class
}
