/*
 * Keeps the settings of the sales-invoice cards that a barcode scanner uses, and the goods
 * selected on each card. Save writes one card through a stored procedure, but only after a
 * permission check. Delete and GetAll work directly on tblBarcodeScanerIDCarts. GetGoods and
 * DoPony read and update rows of tblBarcodeScanerSelectedGoods that belong to one card ID.
 * Parameter and column names come from the Fields enum, so renaming a member changes the SQL name
 * it maps to.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Global
{
    public class BarcodeScanerIDCartsClass
    {
        private static readonly string _className = ClassesNameEnum.BarcodeScanerIDCarts.ToString();
        private const string _sectionName = "مشخصات کارت های فاکتور فروش";

        public enum Fields
        {
            ID = 1,
            OpenInvoice = 2,
            Cancel = 3,
            Pony = 4,
        }

        /// <summary>
        /// Returns a failed result with a fixed message when the user lacks update permission. In
        /// that case the database is never touched.
        /// </summary>
        public static MethodReturn Save(Guid id, string openInvoice, string pony, string cancel)
        {
            MethodReturn methodReturn = new MethodReturn();

            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.BarcodeScanerIDCarts, UserAllowsEnum.AllowUpdate, _sectionName, false))
            {
                methodReturn.WorkProperly = false;
                methodReturn.Message = "شما اجازه ویرایش کردن کارت های فروش را ندارید";
                return methodReturn;
            }

            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand { Connection = con, CommandType = CommandType.StoredProcedure, CommandText = "[dbo].[SaveBarcodeScanerIDCarts]" };
                // Stored-procedure parameters are bound by name, so Pony being added before Cancel
                // does not depend on the order in the method signature.
                cmd.Parameters.Add(new SqlParameter(Fields.ID.ToString(), id));
                cmd.Parameters.Add(new SqlParameter(Fields.OpenInvoice.ToString(), openInvoice));
                cmd.Parameters.Add(new SqlParameter(Fields.Pony.ToString(), pony));
                cmd.Parameters.Add(new SqlParameter(Fields.Cancel.ToString(), cancel));
                // Output parameter through which the procedure reports an error text of up to 2000
                // characters.
                var p1 = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                p1.Direction = ParameterDirection.Output;
                // Receives the procedure's RETURN value. Only -1 is treated as failure.
                var p2 = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                p2.Direction = ParameterDirection.ReturnValue;
                if (con.State != ConnectionState.Open)
                    con.Open();
                cmd.ExecuteNonQuery();
                // If the return value is -1, the result is marked failed and carries the text of
                // the Error output. Any other value counts as success, including a value that does
                // not parse, because TryParse then leaves val at 0. If Value is null, WorkProperly
                // is left as MethodReturn sets it.
                if (p2.Value != null)
                {
                    int val;
                    int.TryParse(p2.Value.ToString(), out val);
                    if (val == -1)
                    {
                        if (p1.Value != null)
                            methodReturn.Message = p1.Value.ToString();
                        methodReturn.WorkProperly = false;
                    }
                    else
                        methodReturn.WorkProperly = true;
                }
                if (con.State != ConnectionState.Closed)
                    con.Close();
                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Save", ex, true);
                methodReturn.WorkProperly = false;
                methodReturn.Message = ex.Message;
                return methodReturn;
            }
        }
        public static MethodReturn Delete(Guid id)
        {
            MethodReturn methodreturn = new MethodReturn();
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                // The Guid is written into the SQL text in its default hyphenated form inside
                // quotes. Fields.ID is rendered as "ID" when concatenated.
                SqlCommand cmd = new SqlCommand("DELETE tblBarcodeScanerIDCarts WHERE [" + Fields.ID + "] = '" + id + @"'", con);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                methodreturn.WorkProperly = true;
                return methodreturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Delete", ex, true);
                methodreturn.WorkProperly = false;
                methodreturn.Message = ex.Message;
                return methodreturn;
            }
        }
        public static DataTable GetAll()
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblBarcodeScanerIDCarts", con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAll", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Returns every selected-goods row whose CartID matches the card. A card with no goods
        /// gives an empty table, and a failed query gives null.
        /// </summary>
        public static DataTable GetGoods(Guid cartID)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblBarcodeScanerSelectedGoods WHERE CartID = '" + cartID + "'", con);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetGoods", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Sets the Pony column to 'True' on every selected-goods row of the card. It returns true
        /// even when no row matched, and false only when an exception was logged.
        /// </summary>
        public static bool DoPony(Guid cartID)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("UPDATE tblBarcodeScanerSelectedGoods SET [Pony] = 'True' WHERE CartID = '" + cartID + "'", con);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "DoPony", ex, true);
                return false;
            }
        }
    }
}
