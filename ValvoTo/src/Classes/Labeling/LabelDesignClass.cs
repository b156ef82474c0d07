/*
 * Stores and reads label design rows in tblLabelDesign and provides the barcode and unit helpers
 * used when laying out labels. Every write first passes the labeling-settings update permission
 * check, then opens its own connection, runs one command and reports the outcome through a
 * MethodReturn. Writes and the current-design query are tied to the cash in
 * Cash.CashClass.SelectedCash, so that selection must be set before they are called. The Fields
 * enum names double as column names and stored procedure parameter names across the class.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using ValvoTo.Classes.Global;
using BarcodeLib.Barcode;

namespace ValvoTo.Classes.Labeling
{
    public class LabelDesignClass
    {
        /// <summary>
        /// Name passed to LogExceptions.LogThis so logged errors from every method here carry the
        /// same class label.
        /// </summary>
        private const string _className = "LabelingDesign";
        /// <summary>
        /// Section label passed with each permission check; it is kept as a literal and not
        /// interpreted here.
        /// </summary>
        private const string _sectionName = "طرح لیبلینگ";
        /// <summary>
        /// Each member's ToString() text is used verbatim as a SQL column name or stored procedure
        /// parameter name, so renaming a member changes the SQL it produces, while reordering
        /// members has no effect.
        /// </summary>
        public enum Fields
        {
            ID,
            DesignName,
            Width,
            Height,
            PrintCount,
            PrinterName,
            IsCurrent,
            Space,
            CashID,
            RightToLeft,
            WithSleep,
            IsChattel,
            IsSale
        }
        /// <summary>
        /// Adds a design through the InsertLabelDesign stored procedure; ID and IsCurrent are not
        /// sent, so the procedure or table supplies them.
        /// </summary>
        public static MethodReturn Insert(string designName, int width, int height, int printCount, string printerName, int space, bool rightToLeft, bool withSleep , bool isChattel , bool isSale)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                // A denied permission returns WorkProperly false with no Message, so callers
                // cannot tell a denial from a failure by the message text.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.LabalingSettings, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection cn = new SqlConnection(ValvoTo.Classes.Global.DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[InsertLabelDesign]"
                };
                cm.Parameters.Add(new SqlParameter(Fields.DesignName.ToString(), designName));
                cm.Parameters.Add(new SqlParameter(Fields.Width.ToString(), width));
                cm.Parameters.Add(new SqlParameter(Fields.Height.ToString(), height));
                cm.Parameters.Add(new SqlParameter(Fields.PrintCount.ToString(), printCount));
                cm.Parameters.Add(new SqlParameter(Fields.PrinterName.ToString(), printerName));
                cm.Parameters.Add(new SqlParameter(Fields.Space.ToString(), space));
                // CashID is taken from the currently selected cash rather than a parameter, so the
                // new design belongs to whichever cash is selected at call time.
                cm.Parameters.Add(new SqlParameter(Fields.CashID.ToString(), Cash.CashClass.SelectedCash));
                cm.Parameters.Add(new SqlParameter(Fields.RightToLeft.ToString(), rightToLeft));
                cm.Parameters.Add(new SqlParameter(Fields.WithSleep.ToString(), withSleep));
                cm.Parameters.Add(new SqlParameter(Fields.IsChattel.ToString(), isChattel));
                cm.Parameters.Add(new SqlParameter(Fields.IsSale.ToString(), isSale));
                if (cn.State != ConnectionState.Open) cn.Open();
                cm.ExecuteNonQuery();
                if (cn.State != ConnectionState.Closed) cn.Close();
                // Success does not set WorkProperly explicitly; it relies on the value
                // MethodReturn's constructor gives it, unlike UpdateName and the other inline-SQL
                // methods.
                return methodReturn;
            }
            catch (Exception ex)
            {
                // Any failure, from opening the connection through running the procedure, is
                // logged and turned into WorkProperly false with the exception text as Message.
                LogExceptions.LogThis(_className, "Insert", ex, true);
                methodReturn.WorkProperly = false;
                methodReturn.Message = ex.Message;
                return methodReturn;
            }
        }
        /// <summary>
        /// Rewrites every editable field of the design with the given id through UpdateLabelDesign,
        /// reassigning CashID to the currently selected cash as Insert does.
        /// </summary>
        public static MethodReturn Update(Guid id, string designName, int width, int height, int printCount, string printerName, int space, bool rightToLeft, bool withSleep , bool isChattel , bool isSale)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.LabalingSettings, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection cn = new SqlConnection(ValvoTo.Classes.Global.DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand
                {
                    Connection = cn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[UpdateLabelDesign]"
                };
                cm.Parameters.Add(new SqlParameter(Fields.ID.ToString(), id));
                cm.Parameters.Add(new SqlParameter(Fields.DesignName.ToString(), designName));
                cm.Parameters.Add(new SqlParameter(Fields.Width.ToString(), width));
                cm.Parameters.Add(new SqlParameter(Fields.Height.ToString(), height));
                cm.Parameters.Add(new SqlParameter(Fields.PrintCount.ToString(), printCount));
                cm.Parameters.Add(new SqlParameter(Fields.PrinterName.ToString(), printerName));
                cm.Parameters.Add(new SqlParameter(Fields.Space.ToString(), space));
                cm.Parameters.Add(new SqlParameter(Fields.CashID.ToString(), Cash.CashClass.SelectedCash));
                cm.Parameters.Add(new SqlParameter(Fields.RightToLeft.ToString(), rightToLeft));
                cm.Parameters.Add(new SqlParameter(Fields.WithSleep.ToString(), withSleep));
                cm.Parameters.Add(new SqlParameter(Fields.IsChattel.ToString(), isChattel));
                cm.Parameters.Add(new SqlParameter(Fields.IsSale.ToString(), isSale));
                if (cn.State != ConnectionState.Open) cn.Open();
                cm.ExecuteNonQuery();
                if (cn.State != ConnectionState.Closed) cn.Close();
                return methodReturn;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Update", ex, true);
                methodReturn.WorkProperly = false;
                methodReturn.Message = ex.Message;
                return methodReturn;
            }
        }
        /// <summary>
        /// Changes only the name column with inline SQL; column names are built from Fields names
        /// in brackets, while values travel as parameters.
        /// </summary>
        public static MethodReturn UpdateName(Guid id, string designName)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.LabalingSettings, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand("UPDATE tblLabelDesign SET [" + Fields.DesignName.ToString() + "] = @DesignName WHERE [" + Fields.ID.ToString() + "] = @ID", cn);
                // A null name is stored as an empty string rather than NULL.
                cm.Parameters.AddWithValue("@DesignName", designName ?? string.Empty);
                cm.Parameters.AddWithValue("@ID", id);
                if (cn.State != ConnectionState.Open) cn.Open();
                // ExecuteScalar returns nothing useful for an UPDATE and the result is ignored; an
                // id that matches no row still ends with WorkProperly true, since affected rows
                // are not counted.
                cm.ExecuteScalar();
                if (cn.State != ConnectionState.Closed) cn.Close();
                methodReturn.WorkProperly = true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "UpdateName", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
            }
            return methodReturn;
        }
        /// <summary>
        /// Sets only the IsChattel flag of one design, using the same permission check and
        /// inline-SQL pattern as UpdateName.
        /// </summary>
        public static MethodReturn UpdateIsChattel(Guid id, bool value)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.LabalingSettings, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand("UPDATE tblLabelDesign SET [" + Fields.IsChattel.ToString() + "] = @Value WHERE [" + Fields.ID.ToString() + "] = @ID", cn);
                cm.Parameters.AddWithValue("@Value", value);
                cm.Parameters.AddWithValue("@ID", id);
                if (cn.State != ConnectionState.Open) cn.Open();
                cm.ExecuteScalar();
                if (cn.State != ConnectionState.Closed) cn.Close();
                methodReturn.WorkProperly = true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "UpdateIsChattel", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
            }
            return methodReturn;
        }
        /// <summary>
        /// Sets only the IsSale flag of one design; together with IsChattel this decides which
        /// GetCurrentDesign query the design can match.
        /// </summary>
        public static MethodReturn UpdateIsSale(Guid id, bool value)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.LabalingSettings, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand("UPDATE tblLabelDesign SET [" + Fields.IsSale.ToString() + "] = @Value WHERE [" + Fields.ID.ToString() + "] = @ID", cn);
                cm.Parameters.AddWithValue("@Value", value);
                cm.Parameters.AddWithValue("@ID", id);
                if (cn.State != ConnectionState.Open) cn.Open();
                cm.ExecuteScalar();
                if (cn.State != ConnectionState.Closed) cn.Close();
                methodReturn.WorkProperly = true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "UpdateIsSale", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
            }
            return methodReturn;
        }
        /// <summary>
        /// Removes the design row with the given id; deleting needs the same update permission as
        /// editing, and a missing id is still reported as success.
        /// </summary>
        public static MethodReturn Delete(Guid id)
        {
            MethodReturn methodReturn = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.LabalingSettings, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    methodReturn.WorkProperly = false;
                    return methodReturn;
                }
                SqlConnection cn = new SqlConnection(ValvoTo.Classes.Global.DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand("DELETE tblLabelDesign WHERE [" + Fields.ID.ToString() + "] = @ID", cn);
                cm.Parameters.AddWithValue("@ID", id);
                if (cn.State != ConnectionState.Open) cn.Open();
                cm.ExecuteScalar();
                if (cn.State != ConnectionState.Closed) cn.Close();
                methodReturn.WorkProperly = true;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "Delete", ex, true);
                methodReturn.Message = ex.Message;
                methodReturn.WorkProperly = false;
            }
            return methodReturn;

        }
        /// <summary>
        /// Returns every design for all cashes with no permission check; null signals a failure and
        /// an empty table signals no rows.
        /// </summary>
        public static DataTable GetAllDesign()
        {
            try
            {

                SqlConnection cn = new SqlConnection(ValvoTo.Classes.Global.DataBaseClass.ConnectionString);
                // SqlDataAdapter.Fill opens and closes the connection itself when it is closed,
                // which is why no explicit Open is needed here.
                SqlDataAdapter ad = new SqlDataAdapter("SELECT * FROM tblLabelDesign", cn);
                DataTable dt = new DataTable();
                ad.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetAllDesign", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Finds the designs marked current for the selected cash that match both flags; the result
        /// can hold zero or several rows, so callers must handle both.
        /// </summary>
        public static DataTable GetCurrentDesign(bool isChatel , bool isSale)
        {
            try
            {
                SqlConnection cn = new SqlConnection(ValvoTo.Classes.Global.DataBaseClass.ConnectionString);
                // The string 'True' is compared against the IsCurrent column, which SQL Server
                // converts to 1 when that column is a bit.
                SqlDataAdapter ad = new SqlDataAdapter("SELECT * FROM tblLabelDesign WHERE [" + Fields.IsCurrent.ToString() + "] = 'True' AND [" + Fields.CashID.ToString() + "] = @CashID AND [" + Fields.IsChattel.ToString() + "] = @IsChattel AND [" + Fields.IsSale.ToString() + "] = @IsSale", cn);
                // CashID is sent as the text form of the selected cash, so the server converts it
                // back when comparing with the column.
                ad.SelectCommand.Parameters.AddWithValue("@CashID", Cash.CashClass.SelectedCash.ToString());
                ad.SelectCommand.Parameters.AddWithValue("@IsChattel", isChatel);
                ad.SelectCommand.Parameters.AddWithValue("@IsSale", isSale);
                DataTable dt = new DataTable();
                ad.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetCurrentDesign", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Loads the design with the given id as a table, empty when no row has that id and null on
        /// failure.
        /// </summary>
        public static DataTable GetDesign(Guid designID)
        {
            try
            {
                SqlConnection cn = new SqlConnection(ValvoTo.Classes.Global.DataBaseClass.ConnectionString);
                SqlDataAdapter ad = new SqlDataAdapter("SELECT * FROM tblLabelDesign WHERE [" + LabelDesignClass.Fields.ID.ToString() + "] = @ID", cn);
                ad.SelectCommand.Parameters.AddWithValue("@ID", designID);
                DataTable dt = new DataTable();
                ad.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis(_className, "GetDesign", ex, true);
                return null;
            }
        }
        /// <summary>
        /// Draws a linear barcode of the given type and text and returns it with the top 15 pixel
        /// rows cut off.
        /// </summary>
        public static Bitmap GenerateBarcode(BarcodeType barcodeType, string text, bool showText, int heghit)
        {
            Linear barcode = new Linear
            {
                Type = barcodeType,
                Data = text,
                ShowText = showText,
            };
            // Heights below 30 are raised to 30, so a requested height of 10 draws bars 30 high,
            // while 45 stays 45.
            if (heghit < 30)
            {
                heghit = 30;
            }
            barcode.BarHeight = heghit;
            barcode.ImageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
            barcode.BearerBars = BearerBar.None;
            // Negative side margins pull the bars outward so the barcode fills more of the image
            // width.
            barcode.LeftMargin = -8;
            barcode.RightMargin = -8;
            barcode.TopMargin = 0;
            barcode.BottomMargin = 0;
            Bitmap image = barcode.drawBarcode();
            // Cropping keeps the full width and drops the first 15 rows: a 200 by 80 drawing
            // becomes a 200 by 65 bitmap starting at row 15.
            image = image.Clone(new Rectangle(0, 15, image.Size.Width, image.Size.Height - 15), image.PixelFormat);
            return image;
        }
        /// <summary>
        /// Picks which screen DPI axis the unit conversions use; any value other than X falls
        /// through to the Y formula.
        /// </summary>
        public enum Side
        {
            X = 1,
            Y = 2
        }
        /// <summary>
        /// Converts millimetres to pixels at the screen's DPI as mm times DPI divided by 25.4
        /// millimetres per inch; for example 50 mm at 96 DPI gives 50 * 96 / 25.4, about 188.98.
        /// </summary>
        public static float ConvertMMToPixel(int p, LabelDesignClass.Side side)
        {
            float dpiX, dpiY;
            // A Graphics object for the zero window handle reads the screen's DPI; it is disposed
            // in finally so the handle is released even if reading DPI throws.
            var graphics= Graphics.FromHwnd(IntPtr.Zero);
            try
            {
                dpiX = graphics.DpiX;
                dpiY = graphics.DpiY;
            }
            finally
            {
                graphics.Dispose();
            }
            if (side == Side.X)
                return (float)(p * dpiX / 25.4);
            return (float)(p * dpiY / 25.4);
        }
        /// <summary>
        /// Converts pixels back to millimetres as pixels times 25.4 divided by DPI, truncating
        /// toward zero: 100 pixels at 96 DPI gives 26.46, returned as 26.
        /// </summary>
        public static int ConvertPixelToMM(int p, LabelDesignClass.Side side)
        {
            float dpiX, dpiY;
            var graphics= Graphics.FromHwnd(IntPtr.Zero);
            try
            {
                dpiX = graphics.DpiX;
                dpiY = graphics.DpiY;
            }
            finally
            {
                graphics.Dispose();
            }
            // Because the result is cast to int, a round trip loses precision; 50 mm becomes
            // 188.98 pixels, and passing 188 back gives 49 mm.
            if (side == Side.X)
                return (int)(p * 25.4 / dpiX);
            return (int)(p * 25.4 / dpiY);
        }
    }

}
