/*
 * Keeps discounts for each pair of customer group and good group in tblDiscountOfGoodGroup. Insert
 * validates its inputs, checks permission and passes one customer group, good group and discount
 * to a stored procedure. Delete removes every row of one customer group, and GetDiscountOfCSGroup
 * reads those rows back. Errors are logged: Insert reports them through MethodReturn, Delete
 * swallows them and the read returns null.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Discount
{
    public class DiscountOfGoodGroupClass
    {
        /// <summary>
        /// Tag under which LogExceptions records errors from this class.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.DiscountTableOfGoodGroup.ToString();
        /// <summary>
        /// Section text passed with the permission check in Insert.
        /// </summary>
        private const string _sectionName = "تخفیفات نسبت به گروه کالا";

        /// <summary>
        /// The names serve as stored procedure parameter names and as a column name in the select
        /// text; the numbers are unused in the shown code.
        /// </summary>
        public enum Fields
        {
            CSGroup = 1,
            GoodGroup,
            Discount
        }

        /// <summary>
        /// Rejects an empty customer group ID, an empty good group ID or a zero discount before
        /// touching the database. The returned message reads as an empty-ID error even when only
        /// the discount is zero.
        /// </summary>
        public static MethodReturn Insert(Guid csGroupID, Guid goodGroupID, decimal discount)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (csGroupID == Guid.Empty || goodGroupID == Guid.Empty || discount == 0)
                {
                    methodReturn.Message = "ID is empty!";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                // Insert is gated by the update right, not an insert right.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.DiscountTableOfGoodGroup,
                    UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand
                {
                    Connection = con,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertDiscountOfGoodGroup]"
                };
                cmd.Parameters.Add(new SqlParameter(Fields.CSGroup.ToString(), csGroupID));
                cmd.Parameters.Add(new SqlParameter(Fields.GoodGroup.ToString(), goodGroupID));
                cmd.Parameters.Add(new SqlParameter(Fields.Discount.ToString(), discount));
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                // The procedure's result is not inspected; only an exception marks a failure here.
                cmd.ExecuteNonQuery();
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
                return methodReturn;
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "Insert", e1, true);
                methodReturn.Message = e1.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Removes all discount rows of one customer group. It has no permission check, and errors
        /// are only logged, so a caller cannot tell whether the delete ran.
        /// </summary>
        public static void Delete(Guid csGroup)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("DELETE [tblDiscountOfGoodGroup] WHERE CSGroup = @CSGroup", con);
                cmd.Parameters.AddWithValue("@CSGroup", csGroup);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "Delete", e1, true);
            }
        }

        /// <summary>
        /// Returns all good group discounts of one customer group: an empty table when it has none,
        /// and null on error. Fill opens and closes the connection itself.
        /// </summary>
        public static DataTable GetDiscountOfCSGroup(Guid csGroup)
        {
            try
            {
                SqlConnection con = new SqlConnection(DataBaseClass.ConnectionString);
                string cmdText = "SELECT * FROM tblDiscountOfGoodGroup WHERE [" + Fields.CSGroup + "] = @CSGroup";
                SqlDataAdapter dataAdapter = new SqlDataAdapter(cmdText, con);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@CSGroup", csGroup);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                return dt;
            }
            catch (Exception e1)
            {
                LogExceptions.LogThis(_className, "GetDiscountOfCSGroup", e1, true);
                return null;
            }
        }
    }
}
