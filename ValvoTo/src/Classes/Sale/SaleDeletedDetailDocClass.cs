/*
 * Saves one line of a deleted sale detail by running the InsertSaleDeletedDetailDoc stored
 * procedure. Each SQL parameter is named after a member of the Fields enum. Failures are logged
 * and returned in a MethodReturn instead of being thrown.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Sale
{
    public class SaleDeletedDetailDocClass
    {
        /// <summary>
        /// Member names double as stored-procedure parameter names through ToString(), so renaming
        /// a member changes which parameter the procedure receives. The numeric values starting at
        /// 1 are not used here.
        /// </summary>
        public enum Fields
        {
            DetailID = 1,
            HeaderDocID,
            GoodGroupName,
            GoodID,
            GoodName,
            UnitPrice,
            Count,
            ManualDiscount,
            AutoDiscount,
            TaxAndToll,
            TotalPrice,
            Payble
        }

        /// <summary>
        /// This is the class label passed to LogExceptions.LogThis when Insert fails.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.SaleHeaderDoc.ToString();
        /// <summary>
        /// On success, this returns the MethodReturn unchanged from construction. On any exception,
        /// it sets WorkProperly to false and Message to the exception text.
        /// </summary>
        public static MethodReturn Insert(Guid detailID, Guid headerDocID, string goodGroupName, Guid goodID, string goodName,
            string unitPrice, decimal count, string manualDiscount, string autoDiscount, string taxAndToll, string totalPrice)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand
                {
                    Connection = conn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertSaleDeletedDetailDoc]"
                };

                // Fields.DetailID.ToString() yields "DetailID". The SQL type is taken from each
                // value, so Guid and decimal arguments go as those types, while prices, discounts
                // and tax go as strings.
                cmd.Parameters.Add(new SqlParameter(Fields.DetailID.ToString(), detailID));
                cmd.Parameters.Add(new SqlParameter(Fields.HeaderDocID.ToString(), headerDocID));
                cmd.Parameters.Add(new SqlParameter(Fields.GoodGroupName.ToString(), goodGroupName));
                cmd.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), goodID));
                cmd.Parameters.Add(new SqlParameter(Fields.GoodName.ToString(), goodName));
                cmd.Parameters.Add(new SqlParameter(Fields.UnitPrice.ToString(), unitPrice));
                cmd.Parameters.Add(new SqlParameter(Fields.Count.ToString(), count));
                cmd.Parameters.Add(new SqlParameter(Fields.ManualDiscount.ToString(), manualDiscount));
                cmd.Parameters.Add(new SqlParameter(Fields.AutoDiscount.ToString(), autoDiscount));
                cmd.Parameters.Add(new SqlParameter(Fields.TaxAndToll.ToString(), taxAndToll));
                cmd.Parameters.Add(new SqlParameter(Fields.TotalPrice.ToString(), totalPrice));
                
                // The connection is opened only if it is not already open, and it is closed after
                // the command runs.
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                cmd.ExecuteNonQuery();
                if (conn.State != ConnectionState.Closed)
                    conn.Close();
                return methodReturn;
            }
            catch (Exception ex)
            {
                // The method name "Insert" is logged with the class label before the failure is
                // reported to the caller.
                LogExceptions.LogThis(_className, "Insert", ex, true);
                methodReturn.WorkProperly = false;
                methodReturn.Message = ex.Message;
                return methodReturn;
            }
        }
    }
}
