/*
 * Wraps marketer records in a SQL Server database for the rest of the application: Insert and
 * Update go through stored procedures, while Delete and the three reads send inline SQL against
 * tblMarketers. Each public method first asks CheckUserPermission about the Supplier class entry
 * with this file's section label, then builds its own connection from
 * DataBaseClass.ConnectionString, so no connection or other state is shared between calls. Write
 * methods report through a MethodReturn (WorkProperly, Message, InsertedRowID), and read methods
 * return a DataTable or null. Exceptions are logged through LogExceptions under this class name
 * and the method name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.CS
{
    public class MarketerClass
    {
        /// <summary>
        /// Class name passed as the first argument of every LogExceptions.LogThis call below.
        /// </summary>
        private static readonly string _className = ClassesNameEnum.Marketer.ToString();
        /// <summary>
        /// Section label passed with every permission check in this class.
        /// </summary>
        private const string _sectionName = "بازاریاب ها";
        /// <summary>
        /// Member names double as column names and stored procedure parameter names through
        /// ToString(), so renaming a member changes the SQL that is sent; the numeric values are
        /// not used in this class.
        /// </summary>
        public enum Fields
        {
            MarketerID=1,
            SupplierID=2,
            FName=3,
            LName=4,
            Phone=5,
            CellPhone=6,
            FullName=7
        }


        /// <summary>
        /// Adds a marketer under supplierID through [dbo].[InsertMarketer] and returns the new
        /// row's id in InsertedRowID. A refused permission returns WorkProperly false with no
        /// Message set.
        /// </summary>
        public static MethodReturn Insert(Guid supplierID, string fName, string lName, string phone, string cellPhone)
        {
            #region Decleration
            MethodReturn mr = new MethodReturn();
            SqlConnection cn = null;
            #endregion
            try
            {
                #region CheckPermission
                if (CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowInsert, _sectionName) == false)
                {
                    mr.WorkProperly = false;
                    return mr;
                }
                #endregion
                #region Cretae Connection
                cn = new SqlConnection(DataBaseClass.ConnectionString);
                #endregion


                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[InsertMarketer]";
                cmd.Parameters.Add(new SqlParameter(Fields.SupplierID.ToString(), supplierID));
                cmd.Parameters.Add(new SqlParameter(Fields.FName.ToString(), fName));
                cmd.Parameters.Add(new SqlParameter(Fields.LName.ToString(), lName));
                cmd.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                cmd.Parameters.Add(new SqlParameter(Fields.CellPhone.ToString(), cellPhone));

                // The new id comes back through this output parameter; the error text and the
                // procedure's return code are read the same way once the command has run.
                SqlParameter parID = cmd.Parameters.Add(Fields.MarketerID.ToString(), SqlDbType.UniqueIdentifier);
                parID.Direction = ParameterDirection.Output;
                SqlParameter parError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                parError.Direction = ParameterDirection.Output;
                SqlParameter parReturnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                parReturnValue.Direction = ParameterDirection.ReturnValue;
               
                
                if (cn.State != ConnectionState.Open)
                {
                    cn.Open();
                }
                
                cmd.ExecuteNonQuery();

                // A return code of -1 marks failure, with the text from the Error output as
                // Message; any other code, or one that does not parse (TryParse leaves tmp at 0),
                // counts as success. Example: a return of 0 with a Guid in MarketerID sets
                // InsertedRowID to that Guid and WorkProperly to true.
                if (parReturnValue.Value != null)
                {
                    int tmp;
                    int.TryParse(parReturnValue.Value.ToString(), out tmp);
                    if (tmp == -1)
                    {
                        if (parError.Value != null)
                        {
                            mr.Message = parError.Value.ToString();
                        }
                        mr.WorkProperly = false;
                    }
                    else
                    {
                        // When the output is DBNull rather than a Guid, the insert still counts as
                        // success but InsertedRowID stays unset.
                        if (parID.Value != null && parID.Value is Guid)
                        {
                            mr.InsertedRowID = (Guid)parID.Value;
                        }
                        mr.WorkProperly = true;                        
                    }                    
                }


                
                // This close is skipped when an exception is thrown; the catch block then closes
                // the connection.
                if (cn.State != ConnectionState.Closed)
                {
                    cn.Close();
                }

                return mr;
                #region CatchException
                
            }
            catch (Exception exp)
            {
                // cn is still null if the permission check threw before the connection was
                // created; Close on a connection that was never opened does not throw.
                if (cn != null)
                {
                    cn.Close();
                }
                #region WriteInExceptionFile
                LogExceptions.LogThis(_className, "Insert", exp, true);
                #endregion
                // After logging, the exception text goes back to the caller in Message.
                mr.Message = exp.Message;
                mr.WorkProperly = false;
                return mr;
            }
            #endregion
        }//Insert

        /// <summary>
        /// Changes the name and phone fields of marketerID through [dbo].[UpdateMarketer]; no
        /// supplier id is passed, so the supplier link is not changed by this call.
        /// </summary>
        public static MethodReturn Update(Guid marketerID, string fName, string lName, string phone, string cellPhone)
        {
            #region Decleration
            MethodReturn mr = new MethodReturn();
            SqlConnection cn = null;
            #endregion
            try
            {
                #region CheckPermission
                if (CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowUpdate, _sectionName) == false)
                {
                    mr.WorkProperly = false;
                    return mr;
                }
                #endregion
                #region Cretae Connection
                cn = new SqlConnection(DataBaseClass.ConnectionString);
                #endregion
                



                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cn;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "[dbo].[UpdateMarketer]";
                cmd.Parameters.Add(new SqlParameter(Fields.MarketerID.ToString(), marketerID));
                cmd.Parameters.Add(new SqlParameter(Fields.FName.ToString(), fName));
                cmd.Parameters.Add(new SqlParameter(Fields.LName.ToString(), lName));
                cmd.Parameters.Add(new SqlParameter(Fields.Phone.ToString(), phone));
                cmd.Parameters.Add(new SqlParameter(Fields.CellPhone.ToString(), cellPhone));
                SqlParameter parError = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                parError.Direction = ParameterDirection.Output;
                SqlParameter parReturnValue = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                parReturnValue.Direction = ParameterDirection.ReturnValue;
                

                if (cn.State != ConnectionState.Open)
                {
                    cn.Open();
                }

                cmd.ExecuteNonQuery();
                
                if (parReturnValue.Value != null)
                {
                    int tmp;
                    int.TryParse(parReturnValue.Value.ToString(), out tmp);
                    // Same return code rule as Insert: -1 means failure with the Error text,
                    // anything else means success.
                    if (tmp == -1)
                    {
                        if (parError.Value != null)
                        {
                            mr.Message = parError.Value.ToString();

                        }
                        mr.WorkProperly = false;
                    }
                    else
                    {
                        // The procedure has no output id, so the caller's own id is echoed into
                        // InsertedRowID, letting callers read the affected id the same way after
                        // Insert or Update.
                        mr.InsertedRowID = marketerID;

                        mr.WorkProperly = true;
                    }
                }

                
                if (cn.State != ConnectionState.Closed)
                {
                    cn.Close();
                }

                return mr;
                #region CatchException

            }
            catch (Exception exp)
            {
                if (cn != null)
                {
                    cn.Close();
                }
                #region WriteInExceptionFile
                LogExceptions.LogThis(_className, "Update", exp, true);
                #endregion
                mr.Message = exp.Message;
                mr.WorkProperly = false;
                return mr;
            }
            #endregion
        }//Update

        /// <summary>
        /// Deletes one marketer row with a parameterized DELETE; if no row matches, nothing is
        /// removed and WorkProperly is still true.
        /// </summary>
        public static MethodReturn Delete(Guid marketerID)
        {
            #region Decleration
            MethodReturn mr = new MethodReturn();
            SqlConnection cn = null;
            #endregion
            #region Begin Try
            try
            {
                #region CheckPermission
                if (CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowDelete, _sectionName) == false)
                {
                    mr.WorkProperly = false;
                    return mr;
                }
                #endregion
                #region Create Connection
                cn = new SqlConnection(DataBaseClass.ConnectionString);
                #endregion
                #region Create CommandText
                SqlCommand cmd = new SqlCommand("DELETE tblMarketers WHERE [" +
                                                      Fields.MarketerID.ToString() +
                                                      "] = @" + Fields.MarketerID.ToString(), cn);
                cmd.Parameters.AddWithValue("@" + Fields.MarketerID.ToString(), marketerID);
                #endregion
                #region Execute
                if (cn.State != ConnectionState.Open)
                {
                    cn.Open();
                }
                // ExecuteScalar runs the DELETE and its result is discarded, so a missing row is
                // not reported.
                cmd.ExecuteScalar();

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
                if (cn != null)
                {
                    cn.Close();
                }
                // SQL Server's message for a DELETE blocked by a foreign key begins with this
                // text; that case returns a fixed user-facing message and is not logged, while any
                // other error is logged and its own text returned.
                if (exp.Message.StartsWith("The DELETE statement conflicted"))
                {
                    mr.Message = "اسنادی به نام این بازاریاب وجود دارد و شما مجاز به حذف آن نیستید";
                    mr.WorkProperly = false;
                    return mr;

                }
                LogExceptions.LogThis(_className, "Delete", exp, true);
                mr.Message = exp.Message;
                mr.WorkProperly = false;
                return mr;
            }
            #endregion
            #endregion
        }//Delete

        /// <summary>
        /// Lists marketers of every supplier, leaving out the row with
        /// BaseObjects.UnKnownMarketerID and any marketer whose supplier is not flagged IsSupplier
        /// in tblCS or is BaseObjects.UnKnownSupplierID. The extra FullName column is FName, a
        /// space and LName, so "X" and "Y" give "X Y"; under SQL Server's default null handling a
        /// NULL in either part gives a NULL FullName.
        /// </summary>
        public static DataTable GetAllMarketer()
        {
            #region Begin Try
            try
            {
                #region Check Permissions
                if (CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowSelect, _sectionName) == false)
                {
                    return null;
                }
                #endregion
                // Fill opens the closed connection itself and closes it afterwards, so no explicit
                // Open or Close is needed here.
                SqlConnection myCn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter myCommand = new SqlDataAdapter(
                    "SELECT *, [" + Fields.FName.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" + Fields.FullName.ToString() + "] FROM tblMarketers WHERE [" +
                    Fields.MarketerID.ToString() + "] <> '" + BaseObjects.UnKnownMarketerID.ToString() +
                    "' AND [" + Fields.SupplierID.ToString() + "] IN (" +
                    "SELECT [" + CSClass.Fields.CSID.ToString() + "] FROM tblCS WHERE [" + CSClass.Fields.IsSupplier.ToString() + "] = 'True' AND  [" + CSClass.Fields.CSID.ToString() + "] <> '" + BaseObjects.UnKnownSupplierID.ToString() + "'" +
                    ")", myCn);
                DataTable myDataTable = new DataTable("Marketer");
                myCommand.Fill(myDataTable);
                return myDataTable;
            }
            #endregion
            #region Catch
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetAllMarketer", exp, true);
                // Null here and on a refused permission both mean no data, so callers must check
                // for null before using the table.
                return null;
            }
            #endregion
        }//GetAllMarketer

        /// <summary>
        /// Same columns and FullName rule as the overload above, but for one supplier passed as a
        /// parameter; this overload does not check the supplier's IsSupplier flag.
        /// </summary>
        public static DataTable GetAllMarketer(Guid supplierID)
        {
            #region Begin Try
            try
            {
                #region Check Permissions
                if (CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowSelect, _sectionName) == false)
                {
                    return null;
                }
                #endregion
                SqlConnection myCn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter myCommand = new SqlDataAdapter(
                    "SELECT *, [" + Fields.FName.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS [" +
                    Fields.FullName.ToString() + "] FROM tblMarketers WHERE [" +
                    Fields.MarketerID.ToString() + "] <> '" + BaseObjects.UnKnownMarketerID.ToString() +
                    "' AND [" + Fields.SupplierID.ToString() + "] = @" + Fields.SupplierID.ToString(), myCn);
                myCommand.SelectCommand.Parameters.AddWithValue("@" + Fields.SupplierID.ToString(), supplierID);
                DataTable myDataTable = new DataTable("Marketer");
                myCommand.Fill(myDataTable);
                return myDataTable;
            }
            #endregion
            #region Catch
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetAllMarketer", exp, true);
                return null;
            }
            #endregion
        }//GetAllMarketer

        /// <summary>
        /// Returns the row for marketerID, or zero rows if none matches, with FullName built as in
        /// the list methods; unlike them it does not exclude the unknown marketer id.
        /// </summary>
        public static DataTable GetMarketer(Guid marketerID)
        {
            #region Begin Try
            try
            {
                #region Check Permissions
                if (CheckUserPermission.CheckPermission(ClassesNameEnum.Supplier, UserAllowsEnum.AllowSelect, _sectionName) == false)
                {
                    return null;
                }
                #endregion
                SqlConnection myCn = new SqlConnection(DataBaseClass.ConnectionString);
                // The alias here is the literal FullName, which matches Fields.FullName.ToString()
                // used by the other reads.
                SqlDataAdapter myCommand = new SqlDataAdapter("SELECT *, [" + Fields.FName.ToString() + "] + ' ' + [" + Fields.LName.ToString() + "] AS FullName FROM tblMarketers WHERE [" +
                    Fields.MarketerID.ToString() + "] = @" + Fields.MarketerID.ToString(), myCn);
                myCommand.SelectCommand.Parameters.AddWithValue("@" + Fields.MarketerID.ToString(), marketerID);
                DataTable myDataTable = new DataTable();
                myCommand.Fill(myDataTable);
                return myDataTable;
            }
            #endregion
            #region Catch
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetMarketer", exp, true);
                return null;
            }
            #endregion
        }//GetMarketer

    }//Class
}
