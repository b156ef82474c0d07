using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ValvoTo.Classes.Global;
using ValvoTo.Classes;


namespace ValvoTo.Classes.Bank_Branch_Cheque
{
    /// <summary>
    /// کلاس مربوط به اجرای عملیات پایگاه داده بانک ها
    /// </summary>
    public class BankClass
    {
        /// <summary>
        /// نام کلاس جاری
        /// </summary>
        private static readonly string _className = ClassesNameEnum.Bank_Branch.ToString();
        
        /// <summary>
        /// نام بخشی که قواعد امنیتی آن در کلاس بررسی می شود
        /// </summary>
        private const string _sectionName = "بانک ها";        public enum Fields
        {
            /// <summary>
            /// کد بانک
            /// </summary>
            BankID = 1,
            /// <summary>
            /// نام بانک
            /// </summary>
            BankName = 2
        }

        #region Commands here
        /// <summary>
        /// Insert a new row in db
        /// </summary>
        /// <returns>
        /// سه مقدار زیر از این تابع بازگردانده می شود
        /// WorkProperly: در صورتی که رکورد با موفقیت در پایگاه داده ثبت شده باشد true و در غیر این صورت false
        /// Message: در صورت بازگشت false به WorkProperly این مقدار از قسمت پیغام های سیستم فراخوانی شده و مقدار دهی می شود
        /// InsertedRowID: کد رکوردی که در جدول مربوطه در پایگاه داده ثبت شده است.
        /// در صورت بازگشت false به WorkProperly با مقدار Empty.GUID مقدار دهی می شود
        /// </returns>
        public static MethodReturn Insert(string bankName)
        {
            MethodReturn methodReturn = new MethodReturn() ;

            //بررسی امنیتی
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Bank_Branch, UserAllowsEnum.AllowInsert, _sectionName))
            {
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
            
            try
            {
                // The connection is closed only on the success path; if ExecuteNonQuery throws,
                // the catch block does not close it.
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();

                #region Prepare for execute
                cmd.Connection = cn;
                cmd.CommandType = CommandType.StoredProcedure;
                //Store Procedures Name
                cmd.CommandText = "[dbo].[InsertBank]";
                //Store Procedures Parameters

               cmd.Parameters.Add(new SqlParameter(Fields.BankName.ToString(), bankName));
                // The stored procedure returns the new row's key through this output parameter, so
                // its type must match the uniqueidentifier column.
                SqlParameter SPRowID = cmd.Parameters.Add(Fields.BankID.ToString(), SqlDbType.UniqueIdentifier);
                SPRowID.Direction = ParameterDirection.Output;
                // Validation messages from the procedure come back here, truncated to 2000
                // characters.
                SqlParameter SPErrors = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                SPErrors.Direction = ParameterDirection.Output;
                // The procedure's RETURN value lands here; -1 is the only value treated as
                // failure.
                SqlParameter SPRetVal = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                SPRetVal.Direction = ParameterDirection.ReturnValue;
                //For Execute
                if (cn.State != ConnectionState.Open) cn.Open();
                #endregion
                cmd.ExecuteNonQuery();

                #region Determine the results of the enforcement
                // If no return value arrives, WorkProperly stays at its default and no message or
                // ID is set.
                if (SPRetVal.Value != null)
                {
                    int SPReturnValue;
                    // A value that does not parse leaves SPReturnValue at 0, which counts as
                    // success below.
                    int.TryParse(SPRetVal.Value.ToString(), out SPReturnValue);

                    // -1 means the procedure rejected the input; its message is passed to the
                    // caller as is.
                    if (SPReturnValue == -1)								//در صورت بروز خطای اعتبار سنجی در مقدار دهی پس ورودی ها
                    {
                        if (SPErrors.Value != null)
                            methodReturn.Message = SPErrors.Value.ToString();
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // A DBNull output is not a Guid, so InsertedRowID keeps its default
                        // (Guid.Empty) in that case.
                        if (SPRowID.Value != null && SPRowID.Value is Guid)
                            methodReturn.InsertedRowID =(System.Guid) SPRowID.Value;
                        methodReturn.WorkProperly = true;
                    }
                }
                #endregion

                if (cn.State != ConnectionState.Closed) cn.Close();
                return methodReturn;
            }
            catch (Exception ex)
            {
                // Unexpected errors are logged and returned in Message, so callers never see this
                // method throw.
                LogExceptions.LogThis(_className,"Insert", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Update a row that its index is index, with parameters if input
        /// </summary>
        /// <returns>
        /// بازگردانی دو مقدار زیر در MethodReturn
        /// WorkProperly: در صورت موفقیت در اجرای بروز رسانی مقدار جاری و در صورت بروز خطا مقدار نادرست است
        /// Message: در صورت بازگشت false به WorkProperly این مقدار از قسمت پیغام های سیستم فراخوانی شده و مقدار دهی می شود
        /// InsertedRowID: در صورت موفقیت در اجرای بروز رسانی مقدار کد ردیف به روز رسانی شده و در صورت بروز خطا مقدار تهی
        /// </returns>
        public static MethodReturn Update(System.Guid bankID, string bankName)
        {
            MethodReturn methodReturn = new MethodReturn();

            //بررسی امنیتی
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Bank_Branch, UserAllowsEnum.AllowUpdate, _sectionName))
            {
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
            
            
            
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand();

                #region Prepare for execute
                cmd.Connection = cn;
                cmd.CommandType = CommandType.StoredProcedure;
                //Store Procedures Name
                cmd.CommandText = "[dbo].[UpdateBank]";
                //Store Procedures Parameters
                cmd.Parameters.Add(new SqlParameter(Fields.BankID.ToString(), bankID));
                cmd.Parameters.Add(new SqlParameter(Fields.BankName.ToString(), bankName));
                SqlParameter SPErrors = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                SPErrors.Direction = ParameterDirection.Output;
                SqlParameter SPRetVal = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                SPRetVal.Direction = ParameterDirection.ReturnValue;
                //For Execute
                if (cn.State != ConnectionState.Open) cn.Open();
                #endregion
                cmd.ExecuteNonQuery();

                #region Determine the results of the enforcement
                if (SPRetVal.Value != null)
                {
                    int SPReturnValue;
                    // Same parsing rule as Insert: an unparsable return value becomes 0 and is
                    // taken as success.
                    int.TryParse(SPRetVal.Value.ToString(), out SPReturnValue);
                    if (SPReturnValue == -1)										//در صورت بروز خطای اعتبار سنجی در مقدار دهی پس ورودی ها
                    {
                        if (SPErrors.Value != null)
                            methodReturn.Message = SPErrors.Value.ToString();
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // Update does not get a key back from the procedure, so the caller's
                        // bankID is echoed as the row ID.
                        methodReturn.InsertedRowID = bankID;
                        methodReturn.WorkProperly = true;
                    }
                }
                #endregion

                if (cn.State != ConnectionState.Closed) cn.Close();
                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className,"Update", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        /// <summary>
        /// Delete a row using its RowIndex as input parameter
        /// </summary>
        /// <returns>
        /// بازگردانی دو مقدار زیر در MethodReturn
        /// WorkProperly: در صورت موفقیت در اجرای حذف مقدار جاری و در صورت بروز خطا مقدار نادرست است
        /// Message: در صورت بازگشت false به WorkProperly این مقدار از قسمت پیغام های سیستم فراخوانی شده و مقدار دهی می شود
        /// </returns>
        public static MethodReturn Delete(Guid banksID)
        {
            MethodReturn methodReturn = new MethodReturn();
            
            //بررسی امنیتی
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Bank_Branch, UserAllowsEnum.AllowDelete, _sectionName))
            {
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
            
            SqlConnection cn = null;
            try
            {
                cn = new SqlConnection(DataBaseClass.ConnectionString);
                // The column name comes from the enum, never from user input; the ID itself goes
                // in as a parameter.
                SqlCommand cmd = new SqlCommand("DELETE tblBank WHERE [" + Fields.BankID + "] = @BankID", cn);
                cmd.Parameters.Add(new SqlParameter("@BankID", banksID));
                if (cn.State != ConnectionState.Open) cn.Open();
                // Deleting a missing ID raises no error, so WorkProperly is true even when no row
                // was removed.
                cmd.ExecuteScalar();
                if (cn.State != ConnectionState.Closed) cn.Close();
                methodReturn.WorkProperly = true;
                return methodReturn;
            }
            catch (Exception ex)
            {
                if (cn != null) cn.Dispose();
                // SQL Server reports a foreign key violation with this text; it means branches or
                // other rows still refer to the bank, and it is shown as a friendly message
                // instead of being logged.
                if (ex.Message.StartsWith("The DELETE statement conflicted"))
                {
                    methodReturn.Message = "از این بانک استفاده شده و شما مجاز به حذف آن نیستید";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                LogExceptions.LogThis(_className,"Delete", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
                return methodReturn;
            }
        }

        #endregion Commands finished here

        #region selects here
        /// <summary>
        /// return all rows of the table
        /// </summary>
        public static DataTable GetAllBanks()
        {
            try
            {
                //بررسی امنیتی
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Bank_Branch, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter DA = new SqlDataAdapter("SELECT * FROM tblBank", cn);
                // A huge timeout keeps long selects from timing out; Fill opens and closes the
                // connection itself.
                DA.SelectCommand.CommandTimeout = 999999999;
                // The table name "Bank" is required by GetAllBankWithBranch, which looks the table
                // up by this name.
                DataTable dt = new DataTable("Bank");

                DA.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className,"GetAllBanks", ex, true);
                return null;
            }
        }//end of SelectAll

        /// <summary>
        /// There is no permission check here, and both "not found" and an error return an empty
        /// string.
        /// </summary>
        public static string GetBankName(Guid bankID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter DA = new SqlDataAdapter("SELECT [" + Fields.BankName + "] FROM tblBank WHERE [" + Fields.BankID + "] = @BankID", cn);
                DA.SelectCommand.Parameters.Add(new SqlParameter("@BankID", bankID));
                DataTable dt = new DataTable("Bank");

                DA.Fill(dt);

                if (dt.Rows.Count > 0)
                    return dt.Rows[0][0].ToString();

                return string.Empty;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className,"GetBankName", ex, true);
                return string.Empty;
            }
        }

        public static DataSet GetAllBankWithBranch(bool checkActivity)
        {
            try
            {
                //بررسی امنیتی
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Bank_Branch, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                DataSet ds = new DataSet();

                // The relation named "dr1" links Bank to Branch on BankID; old copies are removed
                // before rebuilding it.
                if (ds.Relations["dr1"] != null)
                    ds.Relations.Remove("dr1");

                DataTable bankDT = GetAllBanks();

                // Constraints and relations named "dr1" are removed from each table before it is
                // added to a new DataSet, so the relation can be added again without a name clash.
                if (bankDT != null && bankDT.Constraints["dr1"] != null)
                    bankDT.Constraints.Remove("dr1");
               


                DataTable branchDT = BranchClass.GetAllBranchs(checkActivity);

                if (branchDT != null && branchDT.Constraints["dr1"] != null)
                    branchDT.Constraints.Remove("dr1");

                if (branchDT != null && branchDT.ParentRelations["dr1"] != null)
                    branchDT.ParentRelations.Remove("dr1");

                // The first DataSet is dropped and a fresh one made, so the tables start with no
                // links to an older set.
                ds.Tables.Clear();
                ds.Dispose();
                ds = null;

                ds = new DataSet();

                if (bankDT != null)
                    ds.Tables.Add(bankDT);
               
                if (branchDT != null)
                    ds.Tables.Add(branchDT);

                // The relation is added only when both tables loaded; a branch whose BankID has no
                // matching bank makes Add throw, which is logged and returns null.
                if (bankDT != null && branchDT != null)
                {
                    // Tables are found by the names "Bank" and "Branch", which GetAllBanks and
                    // GetAllBranchs must keep.
                    DataRelation dr1 = new DataRelation("dr1", ds.Tables["Bank"].Columns[BankClass.Fields.BankID.ToString()], ds.Tables["Branch"].Columns[BranchClass.Fields.BankID.ToString()]);
                    ds.Relations.Add(dr1);
                }

                return ds;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className,"GetAllBankWithBranch", ex, true);
                return null;
            }
        }

        public static DataTable GetBranchs(Guid bankID ,bool linkToDevice)
        {
            try
            {
                //بررسی امنیتی
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Bank_Branch, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);

                SqlDataAdapter DA = null;

                if (linkToDevice)
                {
                    // LinkToDevice is compared to the string 'True', which SQL Server converts for
                    // a bit column.
                    DA = new SqlDataAdapter("SELECT * FROM tblBankBranch WHERE [" + BranchClass.Fields.BankID + "] = @BankID AND [" + BranchClass.Fields.LinkToDevice + "] = 'True'", cn);
                }
                else
                {
                    DA = new SqlDataAdapter("SELECT * FROM tblBankBranch WHERE [" + BranchClass.Fields.BankID + "] = @BankID", cn);
                }
                DA.SelectCommand.Parameters.Add(new SqlParameter("@BankID", bankID));
                DataTable dt = new DataTable("Branch");

                DA.Fill(dt);

                return dt;
            }
            catch (Exception ex)
            {
                // The log names this method "GetAllBranchs", not "GetBranchs", so search the log
                // by that name.
                LogExceptions.LogThis(_className,"GetAllBranchs", ex, true);
                return null;
            }
        }
        #endregion
    }//class cls
}//namespace
