/*
 * Validates and inserts one line of a store-to-store transfer document through a stored procedure,
 * returning either the new DetailID or a failure message in a MethodReturn. The header must
 * already exist and its ID be passed in, and the origin and destination store IDs are sent with
 * each line. The procedure's return code decides success the same way as in the store-exit
 * inserts.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValvoTo.Classes.Store
{
    public class StoreToStoreDetailDoc
    {
        private const string _sectionName = "دیتیل سند انبار به انبار";
        private static readonly string _className = ClassesNameEnum.StoreToStoreDetailDoc.ToString();

        /// <summary>
        /// Member names serve as the procedure's parameter names, and DetailID is used as the
        /// output parameter that carries the new row's ID.
        /// </summary>
        public enum Fields
        {
            DetailID = 1,
            HeaderDocID,
            GoodGroupID,
            GoodID,
            Count,
            OriginStoreID,
            DestinationStoreID,
            SelectedCount

        }

        /// <summary>
        /// The IDs are checked in order: header, good group, good, origin, destination. The first
        /// empty one ends the call with its message and WorkProperly = false. Origin and
        /// destination are not compared with each other, and count is not checked here.
        /// </summary>
        public static MethodReturn Insert(Guid headerID,
                                          Guid goodGroupID,
                                          Guid goodID,
                                          decimal count,
                                          Guid originStoreID,
                                          Guid destinationStoreID)
        {
            var methodReturn = new MethodReturn();
            try
            {
                if (headerID == Guid.Empty)
                {
                    methodReturn.Message = "هدر سند نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                if (goodGroupID == Guid.Empty)
                {
                    methodReturn.Message = "گروه کالا نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                if (goodID == Guid.Empty)
                {
                    methodReturn.Message = "کالا نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                if (originStoreID == Guid.Empty)
                {
                    methodReturn.Message = "انبار مبدا نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                if (destinationStoreID == Guid.Empty)
                {
                    methodReturn.Message = "انبار مقصد نامشخص است";
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }


                // The using blocks dispose the command and connection on every exit from them,
                // including the return inside.
                using (var sqlConnection = new SqlConnection(DataBaseClass.ConnectionString))
                using (var sqlCommand = new SqlCommand
                {
                    Connection = sqlConnection,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertStoreToStoreDetailDocs]",
                })
                {
                sqlCommand.Parameters.Add(new SqlParameter(Fields.HeaderDocID.ToString(), headerID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.GoodGroupID.ToString(), goodGroupID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), goodID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Count.ToString(), count));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.OriginStoreID.ToString(), originStoreID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.DestinationStoreID.ToString(), destinationStoreID));
                SqlParameter insertedID = sqlCommand.Parameters.Add(Fields.DetailID.ToString(), SqlDbType.UniqueIdentifier);
                insertedID.Direction = ParameterDirection.Output;

                SqlParameter errorParam = sqlCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                errorParam.Direction = ParameterDirection.Output;

                // This parameter holds the procedure's RETURN code. A value of -1 means failure,
                // with the reason taken from the Error output of up to 2000 characters.
                SqlParameter returnValueParam = sqlCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                returnValueParam.Direction = ParameterDirection.ReturnValue;


                if (sqlConnection.State != ConnectionState.Open)
                {
                    sqlConnection.Open();
                }
                sqlCommand.ExecuteNonQuery();
                if (returnValueParam.Value != null)
                {
                    int.TryParse(returnValueParam.Value.ToString(), out int returnValue);
                    if (returnValue == -1)
                    {
                        if (errorParam.Value != null)
                        {
                            methodReturn.Message = errorParam.Value.ToString();
                        }
                        methodReturn.WorkProperly = false;
                    }
                    else
                    {
                        // If the return code is not -1 but the output is not a Guid, the call
                        // still reports success, with InsertedRowID left at its prior value.
                        if (insertedID.Value != null && insertedID.Value is Guid)
                        {
                            methodReturn.InsertedRowID = (Guid)insertedID.Value;
                        }
                        methodReturn.WorkProperly = true;
                    }
                }
                if (sqlConnection.State != ConnectionState.Closed)
                {
                    sqlConnection.Close();
                }
                return methodReturn;
                }
            }
            catch (Exception exception)
            {
                // An exception after Open skips the Close above; the using blocks still dispose the
                // connection and command.
                LogExceptions.LogThis(_className, "Insert", exception, true);

                // Errors from Open or from the procedure call end here and are returned as
                // WorkProperly = false, carrying the exception's message.
                methodReturn.WorkProperly = false;
                methodReturn.Message = exception.Message;
                return methodReturn;
            }
        }
    }
}
