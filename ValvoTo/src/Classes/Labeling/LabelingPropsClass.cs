/*
 * Stores and reads the items placed on a label design in the table tblLabelingProps, where each
 * row is keyed by a design ID and a prop ID. Insert and Update first check the user's permission
 * and then call stored procedures. The two Delete overloads and GetProps send SQL text directly.
 * Each method opens its own connection, runs one command and closes it. On failure it logs through
 * LogExceptions, then returns a MethodReturn with WorkProperly false and the exception message, or
 * null from GetProps.
 */
using ValvoTo.Classes.Global;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;

namespace ValvoTo.Classes.Labeling
{
    /*
        دیزاین ایتم و قلم مربوط به لیبلینگ
    */
    public class LabelingPropsClass
    {
        #region Report Info
        /// <summary>
        /// _className is the name given to LogExceptions, and _sectionName is the label given to
        /// the permission check.
        /// </summary>
        const string _className = "LabelingProps";
        const string _sectionName = "تنظیمات لیبلینگ";
        #endregion
        #region Enums
        /// <summary>
        /// Member names are turned into column names and stored-procedure parameter names through
        /// ToString(), so their spelling (BeforText, ImageSizeWith, LTR) must match the database
        /// exactly, and renaming a member changes the SQL names.
        /// </summary>
        public enum Fields
        {
            DesignID,
            PropID,
            PX,
            PY,
            Font,
            BeforText,
            AfterText,
            IsBarcode,
            BarcodeHeight,
            ShowText,
            Symbology,
            Image,
            ImageSizeWith,
            ImageSizeHeight,
            Side,
            LTR,
            TwoLine,
            CalculateDiscount,
        }
        #endregion
        #region Public Methods
        /*
            افزودن آیتم به طراحی
        */
        public static MethodReturn Insert(Guid designID, Guid propID)
        {
            MethodReturn result = new MethodReturn();
            try
            {
                #region Check User Permission
                // If the check fails, the method returns before any database work and leaves
                // Message unset; Insert and Update both ask for AllowUpdate on LabalingSettings.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.LabalingSettings, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }
                #endregion

                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = sqlConnection;
                sqlCommand.CommandType = CommandType.StoredProcedure;
                // Only the two keys are passed, so any other column of the new row gets whatever
                // the stored procedure gives it.
                sqlCommand.CommandText = "[" + "dbo" + "]." + "[InsertLabelingProps]";
                sqlCommand.Parameters.Add(new SqlParameter(Fields.DesignID.ToString(), designID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.PropID.ToString(), propID));
                if (sqlConnection.State != ConnectionState.Open)
                    sqlConnection.Open();
                // The affected-row count from ExecuteNonQuery is discarded, so this method does
                // not report how many rows were inserted.
                sqlCommand.ExecuteNonQuery();
                if (sqlConnection.State != ConnectionState.Closed)
                    sqlConnection.Close();
                // WorkProperly is not set on this path, so the success value returned is whatever
                // MethodReturn starts with.
                return result;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Insert", ex, true);
                result.WorkProperly = false;
                result.Message = ex.Message;
                return result;
            }
        }
        /*
            بروزرسانی آیتم در طراحی - بروزرسانی می کند
        */
        public static MethodReturn Update(Guid designID, Guid propID, float px, float py, Font font, string beforText, string afterText,
            bool isBarcode, int height, bool showText, int symbology, string image, int imageSizeWith, int imageSizeHeight, int side,
            bool rtl, bool twoLine, bool calculateDiscount)
        {
            MethodReturn result = new MethodReturn();
            try
            {
                #region Check User Permission
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.LabalingSettings, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }
                #endregion

                // FontConverter turns the Font into its string form so it fits a text parameter;
                // code that reads the Font column back needs a matching conversion from that
                // string.
                var converter = new FontConverter();
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = sqlConnection;
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.CommandText = "[" + "dbo" + "]." + "[UpdateLabelingProps]";
                sqlCommand.Parameters.Add(new SqlParameter(Fields.DesignID.ToString(), designID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.PropID.ToString(), propID));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.PX.ToString(), px));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.PY.ToString(), py));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Font.ToString(), converter.ConvertToString(font)));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.BeforText.ToString(), beforText));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.AfterText.ToString(), afterText));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.IsBarcode.ToString(), isBarcode));
                // The height argument is sent as the BarcodeHeight parameter.
                sqlCommand.Parameters.Add(new SqlParameter(Fields.BarcodeHeight.ToString(), height));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.ShowText.ToString(), showText));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Symbology.ToString(), symbology));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Image.ToString(), image));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.ImageSizeWith.ToString(), imageSizeWith));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.ImageSizeHeight.ToString(), imageSizeHeight));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.Side.ToString(), side));
                // The rtl argument is the value sent under the LTR parameter name.
                sqlCommand.Parameters.Add(new SqlParameter(Fields.LTR.ToString(), rtl));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.TwoLine.ToString(), twoLine));
                sqlCommand.Parameters.Add(new SqlParameter(Fields.CalculateDiscount.ToString(), calculateDiscount));
                if (sqlConnection.State != ConnectionState.Open)
                    sqlConnection.Open();
                sqlCommand.ExecuteNonQuery();
                if (sqlConnection.State != ConnectionState.Closed)
                    sqlConnection.Close();
                return result;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Update", ex, true);
                result.WorkProperly = false;
                result.Message = ex.Message;
                return result;
            }
        }
        /*
            حذف آیتم از طراحی - برای تکی هست
        */
        public static MethodReturn Delete(Guid designID, Guid propdID)
        {
            MethodReturn result = new MethodReturn();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // The two Guids are written into the SQL text as quoted strings, so only the row
                // matching both keys is deleted; if no row matches, nothing happens and the method
                // still reports success.
                SqlCommand sqlCommand = new SqlCommand(@"DELETE tblLabelingProps WHERE [" + Fields.DesignID.ToString() + "] = '" + designID.ToString() + "' AND [" + Fields.PropID.ToString() + "] = '" + propdID.ToString() + "'", sqlConnection);
                if (sqlConnection.State != ConnectionState.Open)
                    sqlConnection.Open();
                // ExecuteScalar runs the DELETE, and its return value is not used.
                sqlCommand.ExecuteScalar();
                if (sqlConnection.State != ConnectionState.Closed)
                    sqlConnection.Close();
                result.WorkProperly = true;
                return result;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Delete", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }
        }
        /*
            حذف آیتم از طراحی - برای گروهی هست
        */
        public static MethodReturn Delete(Guid designID, System.Collections.ArrayList selectedProps)
        {
            MethodReturn result = new MethodReturn();
            try
            {
                // Collects one " AND PropID <> @SelectedPropIDn" clause per selected prop, which
                // is added to the WHERE text below.
                string propsIDs = string.Empty;
                SqlCommand sqlCommand = new SqlCommand();
                for (int i = 0; i < selectedProps.Count; i++)
                {
                    // Parameter names are numbered by position. With two selected props, the
                    // clauses become " AND PropID <> @SelectedPropID0 AND PropID <>
                    // @SelectedPropID1".
                    string parameterName = "@SelectedPropID" + i;
                    propsIDs += " AND " + Fields.PropID.ToString() + " <> " + parameterName;
                    // Each value is sent as a string, and a null entry becomes an empty string.
                    sqlCommand.Parameters.AddWithValue(parameterName, (object)selectedProps[i]?.ToString() ?? string.Empty);
                }
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Deletes every prop of the design that has no image (null or empty) and whose
                // PropID is not in selectedProps. Props with an image are never removed here. With
                // an empty list, every imageless prop of the design is deleted.
                sqlCommand.CommandText = @"DELETE tblLabelingProps WHERE " + Fields.DesignID.ToString() + " = '" + designID.ToString() + "' " + "AND ([" + Fields.Image.ToString() + "] is null OR [" + Fields.Image.ToString() + "] = '')" + propsIDs;
                sqlCommand.Connection = sqlConnection;
                if (sqlConnection.State != ConnectionState.Open)
                    sqlConnection.Open();
                // The command only deletes rows, and the value returned by ExecuteScalar is
                // discarded.
                sqlCommand.ExecuteScalar();
                if (sqlConnection.State != ConnectionState.Closed)
                    sqlConnection.Close();
                // Success is reported whether or not any rows matched.
                result.WorkProperly = true;
                return result;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Delete", ex, true);
                result.Message = ex.Message;
                result.WorkProperly = false;
                return result;
            }

        }
        /*
           گرفتن آیتم های داخل طراحی
       */
        public static DataTable GetProps(Guid designID)
        {
            try
            {
                SqlConnection sqlConnection = new SqlConnection(DataBaseClass.ConnectionString);
                // Returns every column of the design's rows, ordered by PropID. Fill opens and
                // closes the connection itself, so there is no explicit Open or Close here. A
                // design with no props gives an empty table.
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(@"SELECT * FROM tblLabelingProps WHERE [" + Fields.DesignID.ToString() + "] = '" + designID.ToString() + "' ORDER BY PropID", sqlConnection);
                DataTable dataTable = new DataTable();
                sqlDataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetProps", ex, true);
                // Callers must handle null, which means the query failed and was logged, as
                // distinct from an empty table.
                return null;
            }
        }
        #endregion
    }
}
