/*
 * Maps goods, which are rows of tblGoods plus their property values in tblInstanceValues, to Good
 * objects and does all their database work: insert, update, delete, lookups, stock counts,
 * searches and an Excel import. Most methods open a SqlConnection from
 * DataBaseClass.ConnectionString and run a stored procedure or SQL text. Procedures report through
 * an Int return value, where -1 means failure and the text sits in an Error output parameter, and
 * results travel back in MethodReturn. The static GoodCollection _cashGoods holds goods loaded by
 * ID, and most write paths remove the affected good from it so the next Load(Guid) reads the
 * database again. Save picks Insert or Update from whether GoodID is still empty, and both run the
 * uniqueness checks before writing and then save each Property value. Properties and the
 * conversion-unit table load lazily per instance and are reset after successful writes.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.OtherTables;
using ValvoTo.Classes.Store;
using ValvoTo.Forms.Engin;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin.PersianCalenderCombo;
using MyMessageBoxNamespace;

namespace ValvoTo.Classes.Goods;

/// <summary>
/// One good or item: its tblGoods columns as properties, plus lazily loaded group, property values
/// and unit conversions. Static members do the database work, and instance members wrap them for
/// the current object.
/// </summary>
public class Good {
    #region (::::  Fields Enum  ::::)

    /// <summary>
    /// Each member's ToString() is used both as a column name in tblGoods or tblConvertUnit and as
    /// a stored-procedure parameter name. Renaming a member therefore changes the SQL column or
    /// parameter it targets.
    /// </summary>
    public enum Fields {
        GoodID,
        GoodName,
        GroupID,
        SecondaryUnitID,
        MainUnitCount,
        IsGood,
        GoodImage,
        UpdateGoodImage,
        IsBOM,
        IsChattel,
        AutoCode,
        GoodCode,
        PricePropID,
        InPriceList,
        InGiftList,
        EshopID
    }

    /// <summary>
    /// Column names read from the first result set of GetGoodCountOfFirstDate. This class reads
    /// only BuyUnitPrice, CurrentCount and EnterDate.
    /// </summary>
    public enum EnterGoodFields {
        EnterGoodID,
        EnterDate,
        GoodID,
        BuyUnitPrice,
        BaseCount,
        CurrentCount
    }
    #endregion

    /// <summary>
    /// Class label passed to LogExceptions.LogThis by the methods here. ImportExcel and
    /// GetGoodAccount pass their own literal labels instead.
    /// </summary>
    private static readonly string _className = ClassesNameEnum.Good.ToString();
    /// <summary>
    /// Section name passed to every CheckUserPermission.CheckPermission call in this class.
    /// </summary>
    private const string _sectionName = "کالاها";
    /// <summary>
    /// Backing field for Group. Only the Group setter stores a value here.
    /// </summary>
    private Group _group;
    private PropertyCollection _properties;
    private PropertyCollection _units;
    /// <summary>
    /// Static and shared by all callers. It stays null until the first Load or GetGoodsByCode
    /// creates it, and ResetCashGoods replaces it with an empty collection. Goods are added on load
    /// and removed by ID before writes.
    /// </summary>
    private static GoodCollection _cashGoods;
    /// <summary>
    /// Per-instance result of GetConvertUnits. Insert and Update dispose it and set it to null so
    /// the next call reads tblConvertUnit again.
    /// </summary>
    private DataTable _convertUnits;

    public Guid GoodID { get; set; }
    public string GoodName { get; set; }
    public bool IsGood { get; set; }

    public bool IsBOM { get; set; }
    public bool IsChattel { get; set; }
    public bool AutoCode { get; set; }
    public bool InPriceList { get; set; }
    public bool InGiftList { get; set; }

    public Guid GroupID { get; set; }
    /// <summary>
    /// Text form of the image, as stored in the GoodImage column. GetGood decodes it into Image
    /// with ValvoToUtilityClass.GetImage, and Insert and Update send this string rather than Image.
    /// </summary>
    public string ImageString { get; set; }
    public Image Image { get; set; }
    /// <summary>
    /// Sent to the UpdateGood procedure with the image string. In Update it also makes the e-shop
    /// branch save and upload the image.
    /// </summary>
    public bool UpdateImage { get; set; }
    public string GoodCode { get; set; }

    /// <summary>
    /// A nonzero value makes Update push the good to the e-shop services. Load(long) finds a good
    /// by it, and UpdateEShopID writes it.
    /// </summary>
    public long EshopID { get; set; }

    public Group Group
    {
        get
        {
            // When no group was assigned, each read calls Group.Load(GroupID) again and does not
            // store the result in _group.
            if (_group == null)
                return Group.Load(GroupID);
            return _group;
        }
        set
        {
            // The setter dereferences value, so assigning null throws. Assigning a group also
            // copies its GroupID into this good.
            GroupID = value.GroupID;
            _group = value;
        }
    }

    /// <summary>
    /// Property values of this good, loaded through GetClassProperties for the good's group and
    /// GoodID.
    /// </summary>
    public PropertyCollection Properties
    {
        get
        {
            try
            {
                // The collection reloads whenever it is null or empty, so a good whose group
                // yields no properties queries on every read. When Group resolves to null, nothing
                // loads and the current field value, which may be null, is returned.
                if ((_properties == null || _properties.Count == 0) && Group != null)
                {
                    _properties = new PropertyCollection();
                    SqlConnection conn = new(DataBaseClass.ConnectionString);
                    SqlDataAdapter da = new() {
                        SelectCommand = new SqlCommand()
                    };

                    da.SelectCommand.CommandTimeout = 999999999;
                    da.SelectCommand.Connection = conn;
                    da.SelectCommand.CommandType = CommandType.StoredProcedure;
                    da.SelectCommand.CommandText = "[dbo].[GetClassProperties]";
                    da.SelectCommand.Parameters.AddWithValue(Fields.GroupID.ToString(), Group.GroupID);
                    da.SelectCommand.Parameters.AddWithValue(Fields.GoodID.ToString(), GoodID);
                    // The procedure signals failure with -1 and puts its text in this output
                    // parameter. The text is shown to the user, but any rows already filled are
                    // still turned into properties.
                    SqlParameter pErrorMessage = da.SelectCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                    pErrorMessage.Direction = ParameterDirection.Output;
                    SqlParameter pReturn = da.SelectCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                    pReturn.Direction = ParameterDirection.ReturnValue;
                    DataTable dt = new();
                    da.Fill(dt);
                    if (pReturn.Value != null)
                    {
                        int.TryParse(pReturn.Value.ToString(), out int res);
                        if (res == -1 && pErrorMessage.Value != null)
                            MyMessageBox.Show(pErrorMessage.Value.ToString(), "خطا", MyMessageBoxIcon.Error);
                    }

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Rows that Property.GetProperty cannot convert are skipped. Each accepted
                        // property is pointed back at this good before it is added.
                        Property newProperty = Property.GetProperty(dt.Rows[i]);
                        if (newProperty != null)
                        {
                            newProperty.Good = this;
                            _properties.Add(newProperty);
                        }
                    }
                }
                return _properties;
            }
            catch (Exception ee)
            {
                MyMessageBox.Show(ee.Message, "ویژگی کالا", MyMessageBoxButton.OK, MyMessageBoxIcon.Error);
                return _properties;
            }
        }
        set
        {
            // Assigning null clears the collection so the next read reloads stored values. Insert
            // and Update do this after a successful save.
            if (value == null)
            {
                _properties = null;
                return;
            }

            // A non-null value never replaces the collection. Reading Properties first loads it,
            // then only properties whose PropertyID already exists in it are overwritten, and the
            // rest of value is ignored.
            if (Properties != null)
                foreach (Property newProperty in value)
                    if (Properties.FindProperty(newProperty.PropertyID) != null)
                        Properties[newProperty.PropertyID] = newProperty;
        }
    }

    /// <summary>
    /// واحدهای پشتیبان
    /// </summary>
    public PropertyCollection Units
    {
        // Built once from Properties and kept afterwards, even when Properties is later reset. It
        // holds the shown properties that reference the units-list group
        // (BaseObjects.UnitsListGroupID).
        get
        {
            if (_units != null)
                return _units;
            _units = new PropertyCollection();
            foreach (Property newProperty in Properties)
            {
                if (newProperty.PropertyType == PropertyTypeEnum.RefrenceToGroup && newProperty.RefrenceToGroupID == BaseObjects.UnitsListGroupID && newProperty.AllowShow)
                    _units.Add(newProperty);
            }
            return _units;
        }
    }

    /// <summary>
    /// واحد اصلی
    /// </summary>
    public Property MainUnit => Properties[BaseObjects.GoodMainUnitPropertyID];

    /// <summary>
    /// GoodID stays Guid.Empty here, so Save treats a newly constructed good as new and calls
    /// Insert.
    /// </summary>
    public Good(bool isGood, bool isBOM = false, bool isChattel = false)
    {
        IsGood = isGood;
        IsBOM = isBOM;
        IsChattel = isChattel;
    }

    /// <summary>
    /// Order: per-property uniqueness, permission, null check, combined-property uniqueness, the
    /// InsertGood procedure, the code update, then each property value. The flags and code come
    /// from the parameters, not from good's own fields. On success, good.GoodID holds the new key.
    /// </summary>
    public static MethodReturn Insert(Good good, bool isGood, bool isBOM, bool isChattel, bool autoCode, string code)
    {
        // This runs before the permission and null checks. Later steps start from its
        // MethodReturn, whose WorkProperly is true when every check passed.
        MethodReturn returnVal = CheckUniqueProps(good);
        //چک ویژگی های تکراری
        if (!returnVal.WorkProperly) return returnVal;

        try
        {
            //چک مجوز
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Good, UserAllowsEnum.AllowInsert, _sectionName))
            {
                returnVal.WorkProperly = false;
                return returnVal;
            }
            // good is dereferenced before this point by CheckUniqueGoodByProp only after this
            // check. CheckUniqueProps returns early for null without reading it.
            if (good == null)
            {
                returnVal.Message = "کالا نامشخص است";
                returnVal.WorkProperly = false;
                return returnVal;
            }

            // On failure CheckUniqueGoodByProp fills goodName with the name of the conflicting
            // good, and the message includes that name.
            string goodName = string.Empty;
            if (!CheckUniqueGoodByProp(good, ref goodName))
            {
                returnVal.Message = "کالای (" + goodName + ") دارای ویژگی های یکسان میباشد";
                returnVal.WorkProperly = false;
                return returnVal;
            }

            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlCommand cmd = new() {
                CommandTimeout = 999999999,
                Connection = conn,
                CommandType = CommandType.StoredProcedure,
                CommandText = "[dbo].[InsertGood]"
            };
            cmd.Parameters.Add(new SqlParameter(Fields.GoodName.ToString(), good.GoodName));
            cmd.Parameters.Add(new SqlParameter(Fields.GroupID.ToString(), good.GroupID));
            cmd.Parameters.Add(new SqlParameter(Fields.IsGood.ToString(), isGood));
            cmd.Parameters.Add(new SqlParameter(Fields.IsBOM.ToString(), isBOM));
            cmd.Parameters.Add(new SqlParameter(Fields.IsChattel.ToString(), isChattel));
            cmd.Parameters.Add(new SqlParameter(Fields.AutoCode.ToString(), autoCode));
            // A null image string becomes empty and is written back to the good, so the GoodImage
            // parameter always carries a value.
            if (good.ImageString == null)
                good.ImageString = string.Empty;
            cmd.Parameters.Add(new SqlParameter(Fields.GoodImage.ToString(), good.ImageString));
            // The new key comes back in this output parameter. It is copied into the result and
            // into good.GoodID only when it arrives as a Guid.
            SqlParameter pGoodID = cmd.Parameters.Add(Fields.GoodID.ToString(), SqlDbType.UniqueIdentifier);
            pGoodID.Direction = ParameterDirection.Output;
            SqlParameter pErrorMessage = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
            pErrorMessage.Direction = ParameterDirection.Output;
            SqlParameter pReturn = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
            pReturn.Direction = ParameterDirection.ReturnValue;
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.ExecuteNonQuery();
            // Drops any cached conversion units so GetConvertUnits reads them again for this good.
            good._convertUnits?.Dispose();
            good._convertUnits = null;

            // Any return value other than -1 counts as success, including one that does not parse,
            // which leaves res at 0. If no return value arrives, WorkProperly keeps the true set
            // by CheckUniqueProps.
            if (pReturn.Value != null)
            {
                int.TryParse(pReturn.Value.ToString(), out int res);
                if (res == -1)
                {
                    if (pErrorMessage.Value != null)
                        returnVal.Message = pErrorMessage.Value.ToString();
                    returnVal.WorkProperly = false;
                }
                else
                {
                    if (pGoodID.Value != null && pGoodID.Value is Guid)
                    {
                        returnVal.InsertedRowID = (Guid)pGoodID.Value;
                        good.GoodID = (Guid)pGoodID.Value;
                    }
                    returnVal.WorkProperly = true;
                }
            }

            // The code comes from the code argument, not from a property. UpdateCode swallows its
            // own errors, so a failed code write does not change the result.
            if (returnVal.WorkProperly)
                UpdateCode(returnVal.InsertedRowID, code);

            // Reading good.Properties here may load them from the database. A failing SaveValue
            // does not stop the loop: later properties are still saved, and the message of the
            // last failure is the one returned.
            if (returnVal.WorkProperly && good.Properties != null)
                foreach (Property propVal in good.Properties)
                {
                    MethodReturn localMethodReturn = propVal.SaveValue(false);
                    if (!localMethodReturn.WorkProperly)
                    {
                        returnVal.Message = localMethodReturn.Message;
                        returnVal.WorkProperly = localMethodReturn.WorkProperly;
                        returnVal.InsertedRowID = good.GoodID;
                    }
                }

            if (conn.State != ConnectionState.Closed)
                conn.Close();
            // Resetting Properties after success makes the next read load the stored values,
            // including any the database changed.
            if (returnVal.WorkProperly)
                good.Properties = null;
            return returnVal;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "Insert", exp);
            returnVal.WorkProperly = false;
            returnVal.Message = exp.Message;
            return returnVal;
        }
    }

    /// <summary>
    /// Writes GoodCode directly into tblGoods and drops the good from _cashGoods first. A null code
    /// is stored as an empty string. Errors are only logged, so callers get no signal.
    /// </summary>
    private static void UpdateCode(Guid goodID, string code)
    {
        try
        {
            if (_cashGoods != null)
                _cashGoods.RemoveGood(goodID);
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlCommand cmd = new("UPDATE tblGoods SET [" + Fields.GoodCode + "] = @Code WHERE [" + Fields.GoodID + "] = '" + goodID + "'", conn);
            cmd.Parameters.AddWithValue("@Code", code ?? string.Empty);
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "UpdateCode", exp);
        }
    }

    /// <summary>
    /// Runs Update with both the uniqueness checks and the permission check enabled.
    /// </summary>
    public static MethodReturn Update(Good good) => Update(good, true, true);

    public static MethodReturn Update(Good good, bool checkUniqueProps, bool checkPermission)
    {
        // The good leaves _cashGoods before any check, so even a rejected update makes the next
        // Load re-read it.
        if (_cashGoods != null)
            _cashGoods.RemoveGood(good.GoodID);
        MethodReturn returnVal = new();
        // When checkUniqueProps is false, both uniqueness checks are skipped and returnVal stays a
        // fresh MethodReturn until the procedure result is read.
        if (checkUniqueProps)
        {
            returnVal = CheckUniqueProps(good);
            //چک ویژگی های تکراری
            if (!returnVal.WorkProperly) return returnVal;
        }

        try
        {
            if (checkPermission && !CheckUserPermission.CheckPermission(ClassesNameEnum.Good, UserAllowsEnum.AllowUpdate, _sectionName)) //Check user permission
            {
                returnVal.WorkProperly = false;
                return returnVal;
            }
            // The kilo and number class rows are fixed records and are refused here. Delete
            // refuses them the same way.
            if (good.GoodID == BaseObjects.KiloClassID || good.GoodID == BaseObjects.NumberClassID)
            {
                returnVal.Message = "این آیتم قابل ویرایش نمیباشد";
                returnVal.WorkProperly = false;
                return returnVal;
            }

            string goodName = string.Empty;
            if (checkUniqueProps && !CheckUniqueGoodByProp(good, ref goodName))
            {
                returnVal.Message = "کالای (" + goodName + ") دارای ویژگی های یکسان میباشد";
                returnVal.WorkProperly = false;
                return returnVal;
            }
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlCommand cmd = new() {
                CommandTimeout = 999999999,
                Connection = conn,
                CommandType = CommandType.StoredProcedure,
                CommandText = "[dbo].[UpdateGood]"
            };
            cmd.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), good.GoodID));
            cmd.Parameters.Add(new SqlParameter(Fields.GoodName.ToString(), good.GoodName));
            cmd.Parameters.Add(new SqlParameter(Fields.GroupID.ToString(), good.GroupID));
            cmd.Parameters.Add(new SqlParameter(Fields.GoodImage.ToString(), good.ImageString));
            // UpdateImage tells the UpdateGood procedure whether to replace the stored image with
            // the sent ImageString.
            cmd.Parameters.Add(new SqlParameter(Fields.UpdateGoodImage.ToString(), good.UpdateImage));
            cmd.Parameters.Add(new SqlParameter(Fields.AutoCode.ToString(), good.AutoCode));
            SqlParameter pErrorMessage = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
            pErrorMessage.Direction = ParameterDirection.Output;
            SqlParameter pReturn = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
            pReturn.Direction = ParameterDirection.ReturnValue;
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.ExecuteNonQuery();
            good._convertUnits?.Dispose();
            good._convertUnits = null;

            // This runs right after the command and before the return value is checked, so
            // MoreUsageGoodsClass gets the new name and image even when the procedure reports -1.
            MoreUsageGoodsClass.EditGood(good.GoodID, good.GoodName, good.ImageString);

            // The result handling matches Insert. Any value except -1 is success, and the result
            // carries the good's own ID.
            if (pReturn.Value != null)
            {
                int.TryParse(pReturn.Value.ToString(), out int res);
                if (res == -1)
                {
                    if (pErrorMessage.Value != null)
                        returnVal.Message = pErrorMessage.Value.ToString();
                    returnVal.WorkProperly = false;
                }
                else
                {
                    returnVal.InsertedRowID = good.GoodID;
                    returnVal.WorkProperly = true;
                }
            }

            // The code is written only when the code property exists and has a value. It is taken
            // from that property rather than from GoodCode.
            if (returnVal.WorkProperly && good.Properties[BaseObjects.GoodCodePropertyID] != null && good.Properties[BaseObjects.GoodCodePropertyID].Value != null)
                UpdateCode(returnVal.InsertedRowID, good.Properties[BaseObjects.GoodCodePropertyID].Value.ToString());

            // Property values are saved whatever the procedure returned. A failure in any
            // SaveValue overrides the result with that property's message, and the last failure
            // wins.
            foreach (Property propVal in good.Properties)
            {
                MethodReturn localMethodReturn = propVal.SaveValue(false);
                if (!localMethodReturn.WorkProperly)
                {
                    returnVal.Message = localMethodReturn.Message;
                    returnVal.WorkProperly = localMethodReturn.WorkProperly;
                    returnVal.InsertedRowID = good.GoodID;
                }
            }

            if (conn.State != ConnectionState.Closed)
                conn.Close();

            // The e-shop block runs only after a successful update.
            if (returnVal.WorkProperly)
            {
                good.Properties = null;

                #region  Eshop
                try
                {
                    // Only goods linked to the e-shop (EshopID not 0) are pushed. Errors from the
                    // services are shown but do not change returnVal, so Update still reports
                    // success. For an image change the decoded image is saved as a PNG in the temp
                    // folder and uploaded; for EshopID 57 the file is TempFolder + "A57.png".
                    if (good.EshopID != 0)
                    {
                        new EShopApp.Services.Advertises(true).UpdateOne(good.EshopID, good, true);
                        if (good.UpdateImage)
                        {
                            string fileName = ValvoToUtilityClass.TempFolder + "A" + good.EshopID + ".png";
                            good.Image = ValvoToUtilityClass.GetImage(good.ImageString);
                            good.Image.Save(fileName);
                            new EshopService.UploadImage(true).SendImage(fileName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MyMessageBox.Show(ex.Message, "خطا در به روز رسانی سرور", MyMessageBoxIcon.Error);
                }
                #endregion

            }
            return returnVal;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "Update", exp);
            returnVal.Message = exp.Message;
            returnVal.WorkProperly = false;
            return returnVal;
        }
    }

    /// <summary>
    /// Rewrites the primary key of one tblGoods row and drops the old ID from _cashGoods. It
    /// returns false after logging any error.
    /// </summary>
    public static bool UpdateID(Guid oldID, Guid newID)
    {
        try
        {
            if (_cashGoods != null)
                _cashGoods.RemoveGood(oldID);
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlCommand cmd = new("UPDATE tblGoods SET GoodID = '" + newID + "' WHERE GoodID = '" + oldID + "'", conn);
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
            return true;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "UpdateID", exp);
            return false;
        }
    }

    /// <summary>
    /// Writes the e-shop link of one good. Passing Guid.Empty as gid switches to the reverse case:
    /// every row holding aid gets EshopID 0. For example, UpdateEShopID(Guid.Empty, 57) unlinks
    /// whichever goods carried 57.
    /// </summary>
    public static bool UpdateEShopID(Guid gid, long aid)
    {
        try
        {
            if (_cashGoods != null)
                _cashGoods.RemoveGood(gid);
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            string q = "UPDATE tblGoods SET " + Fields.EshopID + " = '" + aid + "' WHERE GoodID = '" + gid + "'";

            if (gid == Guid.Empty)
                q = "UPDATE tblGoods SET " + Fields.EshopID + " = '0' WHERE " + Fields.EshopID + " = '" + aid + "'";
            SqlCommand cmd = new(q, conn);
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
            return true;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "UpdateEShopID", exp);
            return false;
        }
    }

    /// <summary>
    /// Writes only the GoodImage column, storing an empty string for null, and drops the good from
    /// _cashGoods.
    /// </summary>
    public static bool DoUpdateImage(Guid goodID, string imageString)
    {
        try
        {
            if (_cashGoods != null)
                _cashGoods.RemoveGood(goodID);
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlCommand cmd = new("UPDATE tblGoods SET [" + Fields.GoodImage + "] = @GoodImage WHERE GoodID = '" + goodID + "'", conn);
            cmd.Parameters.AddWithValue("@GoodImage", imageString ?? string.Empty);
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
            return true;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "DoUpdateImage", exp);
            return false;
        }
    }

    /// <summary>
    /// Sets InPriceList to false for one good without touching _cashGoods. Load(Guid) re-reads
    /// InPriceList and InGiftList on every cache hit, so cached copies still see the change.
    /// </summary>
    public static bool GoodNotInPriceList(Guid goodID)
    {
        try
        {
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlCommand cmd = new("UPDATE tblGoods SET [" + Fields.InPriceList + "] = 'False' WHERE GoodID = '" + goodID + "'", conn);
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
            return true;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GoodNotInPriceList", exp);
            return false;
        }
    }

    /// <summary>
    /// Runs Delete with showmessage set to true, so logged errors are shown.
    /// </summary>
    public static MethodReturn Delete(Guid goodID, bool isItem) => Delete(goodID, isItem, true);

    public static MethodReturn Delete(Guid goodID, bool isItem, bool showmessage)
    {
        MethodReturn returnVal = new();
        try
        {
            // The good is dropped from _cashGoods before the permission check, so even a refused
            // delete forces the next Load to re-read it.
            if (_cashGoods != null)
                _cashGoods.RemoveGood(goodID);

            //Check user permission
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Good, UserAllowsEnum.AllowDelete, _sectionName))
            {
                returnVal.WorkProperly = false;
                return returnVal;
            }
            if (goodID == BaseObjects.KiloClassID || goodID == BaseObjects.NumberClassID)
            {
                returnVal.Message = "این آیتم قابل حذف نمیباشد";
                returnVal.WorkProperly = false;
                return returnVal;
            }
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlCommand cmd = new() {
                CommandTimeout = 999999999,
                Connection = conn,
                CommandType = CommandType.StoredProcedure,
                CommandText = "[dbo].[DeleteGood]"
            };
            cmd.Parameters.Add(new SqlParameter(Fields.GoodID.ToString(), goodID));
            SqlParameter pErrorMessage = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
            pErrorMessage.Direction = ParameterDirection.Output;
            SqlParameter pReturn = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
            pReturn.Direction = ParameterDirection.ReturnValue;
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.ExecuteNonQuery();
            // Any return value except -1 is success. On success the good is also removed from
            // MoreUsageGoodsClass.
            if (pReturn.Value != null)
            {
                int.TryParse(pReturn.Value.ToString(), out int res);
                if (res == -1)
                {
                    if (pErrorMessage.Value != null)
                        returnVal.Message = pErrorMessage.Value.ToString();
                    returnVal.WorkProperly = false;
                }
                else
                {
                    returnVal.InsertedRowID = goodID;
                    returnVal.WorkProperly = true;
                    MoreUsageGoodsClass.Delete(goodID, true);
                }
            }
            if (conn.State != ConnectionState.Closed)
                conn.Close();
            return returnVal;
        }
        catch (Exception exp)
        {
            // A foreign-key conflict is recognised by the start of the SQL Server error text. The
            // user then gets a message chosen by isItem, and nothing is logged. Every other error
            // is logged, with showmessage deciding whether it is displayed.
            if (exp.Message.StartsWith("The DELETE statement conflicted"))
            {
                if (!isItem)
                    returnVal.Message = "از این کالا استفاده شده و شما مجاز به حذف آن نمیباشید";
                else
                    returnVal.Message = "از این آیتم استفاده شده و شما مجاز به حذف آن نمیباشید";
                returnVal.WorkProperly = false;
                return returnVal;
            }
            else
            {
                LogExceptions.LogThis(_className, "Delete", exp, showmessage);
                returnVal.Message = exp.Message;
                returnVal.WorkProperly = false;
                return returnVal;
            }
        }
    }

    /// <summary>
    /// Checks the combination of properties listed by UniqueGoodByPropsClass.GetAllUniqueProp
    /// against other goods. It returns true when no other instance matches every listed value, and
    /// false with goodName set when one does. A null good and any exception both count as unique.
    /// </summary>
    private static bool CheckUniqueGoodByProp(Good good, ref string goodName)
    {

        try
        {
            if (good == null)
                return true;

            string where = string.Empty;
            bool exist = false;
            DataTable dt = UniqueGoodByPropsClass.GetAllUniqueProp();
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["PropertyID"] != null && dt.Rows[i]["PropertyID"] is Guid)
                    {
                        Guid propID = (Guid)dt.Rows[i]["PropertyID"];
                        // GroupAsPropID is not a real property. It marks that goods in different
                        // groups may share the other values. Every other listed property the good
                        // has adds one IN subquery on tblInstanceValues. Quotes, slashes and
                        // backslashes are removed from the value before it is embedded, so "A/B"
                        // is matched as "AB".
                        if (propID == BaseObjects.GroupAsPropID)
                            exist = true;
                        else if (good.Properties[propID] != null)
                            where += " InstanceID IN (SELECT InstanceID FROM tblInstanceValues WHERE PropertyID = '" + propID + "' AND IPValue = N'" + good.Properties[propID].Value.ToString().Replace("'", "").Replace("/", "").Replace("\\", "").Replace("\"", "") + "') AND ";
                    }
                }
            }

            // A length over 4 means at least one clause was added. The trailing "AND " is then
            // cut. For two listed properties the text is "IN(...) AND IN(...) AND " and becomes
            // "IN(...) AND IN(...) ".
            if (where.Length > 4)
            {
                if (where.EndsWith("AND "))
                    where = where.Substring(0, where.Length - 4);
                SqlConnection conn = new(DataBaseClass.ConnectionString);
                SqlDataAdapter da = new("SELECT InstanceID FROM tblInstanceValues WHERE " + where + " AND InstanceID <> '" + good.GoodID + "'", conn);
                DataTable dtInstanceID = new();
                da.Fill(dtInstanceID);
                // Only the first matching instance is examined. If Load returns null for it, the
                // result is still a duplicate, with goodName left empty.
                if (dtInstanceID.Rows.Count > 0 && dtInstanceID.Rows[0][0] is Guid)
                {
                    Good goodExist = Load((Guid)dtInstanceID.Rows[0][0]);
                    if (goodExist != null)
                    {
                        goodName = goodExist.GoodName;
                        // With the group flag set, a match counts as a duplicate only when it is
                        // in the same group. Without the flag, any match is a duplicate.
                        if (exist)
                        {
                            if (goodExist.GroupID == good.GroupID)
                                return false;
                            else
                                return true;
                        }
                    }
                    return false;
                }
            }

            return true;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "CheckUniqueGoodByProp", exp);
            return true;
        }
    }

    /// <summary>
    /// Loads one good, preferring the shared instance in _cashGoods. The permission check runs even
    /// for cached goods. Callers get the same object until it is removed from the collection, so
    /// changes to it are seen by later loads.
    /// </summary>
    public static Good Load(Guid goodID)
    {
        #region CheckCashing
        try
        {
            //چک مجوز
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Good, UserAllowsEnum.AllowSelect, _sectionName))
                return null;
            if (_cashGoods != null)
            {
                Good goodTemp = _cashGoods.FindGood(goodID);
                if (goodTemp != null)
                {
                    // The price-list and gift-list flags are re-read on each cache hit because
                    // GoodNotInPriceList changes them without removing the good from the
                    // collection.
                    bool priceList = false;
                    bool giftList = false;
                    IsInPriceListAndGiftList(goodID, ref priceList, ref giftList);
                    goodTemp.InPriceList = priceList;
                    goodTemp.InGiftList = giftList;
                    return goodTemp;
                }
            }
            #endregion

            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new("SELECT * FROM tblGoods WHERE [" + Fields.GoodID + "] = '" + goodID + "'", conn);
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count == 0)
                return null;
            Good good = GetGood(dt.Rows[0]);
            // The collection is created on the first database load, and each good read by ID is
            // added to it.
            if (_cashGoods == null)
                _cashGoods = new GoodCollection();
            if (good != null)
                _cashGoods.Add(good);
            return good;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "Load by Guid", exp);
            return null;
        }
    }

    /// <summary>
    /// Loads by e-shop ID. There is no permission check and no lookup in _cashGoods, yet the result
    /// is added to the collection.
    /// </summary>
    public static Good Load(long eshopID)
    {
        try
        {
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new("SELECT * FROM tblGoods WHERE [" + Fields.EshopID + "] = '" + eshopID + "'", conn);
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count == 0)
                return null;
            Good good = GetGood(dt.Rows[0]);
            if (_cashGoods == null)
                _cashGoods = new GoodCollection();
            if (good != null)
                _cashGoods.Add(good);
            return good;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "Load by EshopID", exp);
            return null;
        }
    }

    /// <summary>
    /// Matches GoodName exactly together with the IsGood flag, after removing apostrophes from the
    /// name. It returns null rather than an empty collection when nothing matches, and the results
    /// are not added to _cashGoods. A null name throws inside the try, is logged, and gives null.
    /// </summary>
    public static GoodCollection Load(string goodName, bool isGood)
    {
        try
        {
            //چک مجوز
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Good, UserAllowsEnum.AllowSelect, _sectionName))
                return null;
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new("SELECT * FROM tblGoods WHERE [" + Fields.GoodName + "] = @GoodName AND [" + Fields.IsGood + "] = '" + isGood + "'", conn);
            da.SelectCommand.Parameters.AddWithValue("@GoodName", goodName.Replace("'", ""));
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                GoodCollection goods = [];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Good good = GetGood(dt.Rows[i]);
                    if (good != null)
                        goods.Add(good);
                }
                return goods;
            }
            return null;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "Load by Name", exp);
            return null;
        }
    }

    /// <summary>
    /// Same as the full overload, but it discards the sale-store count.
    /// </summary>
    public static DataTable GetStoreCount(Guid goodID, bool negaitiveCount)
    {
        double temp = 0;
        return GetStoreCount(goodID, ref temp, negaitiveCount);
    }

    /// <summary>
    /// The GetStoreCountWithAllStore procedure returns one row per store. Empty Count values, which
    /// are DBNull and print as "", are replaced by 0 in the returned table.
    /// </summary>
    public static DataTable GetStoreCountWithAllStore(Guid goodID)
    {
        try
        {
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new("GetStoreCountWithAllStore @GoodID = '" + goodID + "'", conn);
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["Count"].ToString() == string.Empty)
                        dt.Rows[i]["Count"] = 0;
                }
            }
            return dt;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GetStoreCountWithAllStore", exp);
            return null;
        }
    }

    /// <summary>
    /// Quantity of one good in one store from tblGoodPosition. It returns 0 when there is no row,
    /// the value does not parse, or an error occurs.
    /// </summary>
    public static decimal GetStoreCount(Guid goodID, Guid storeID)
    {
        try
        {
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new("SELECT [Count] FROM dbo.tblGoodPosition WHERE StoreID = '" + storeID + "' AND GoodID = '" + goodID + "'", conn);
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                decimal.TryParse(dt.Rows[0]["Count"].ToString(), out decimal countDec);
                return countDec;
            }
            return 0;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GetStoreCount By Store And Good", exp);
            return decimal.Zero;
        }
    }

    /// <summary>
    /// Returns the GetGoodStoreCount table and also sets saleStoreCount from the row whose StoreID
    /// is BaseObjects.SaleStoreID. Without that row the ref keeps its incoming value, and an
    /// unparsable Count sets it to 0.
    /// </summary>
    public static DataTable GetStoreCount(Guid goodID, ref double saleStoreCount, bool negaitiveCount)
    {
        try
        {
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new("EXEC GetGoodStoreCount @GoodID = '" + goodID + "', @NegaitiveCount = '" + negaitiveCount + "'", conn);
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                DataRow[] temp = dt.Select(Store.StoreClass.Fields.StoreID + " = '" + BaseObjects.SaleStoreID + "'");
                if (temp.Length != 0)
                    double.TryParse(temp[0]["Count"].ToString(), out saleStoreCount);
            }
            return dt;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GetStoreCount", exp);
            return null;
        }
    }

    /// <summary>
    /// Expects two result sets. The first gives buy price, current count and entry date; the second
    /// gives the total in column TC. With fewer than two sets the refs are left unchanged. With
    /// none, reading Tables[0] throws, and the error is logged and null returned.
    /// </summary>
    public static DataTable GetGoodCountOfFirstDate(Guid goodID, ref long buyUnitPrice, ref double currentCount, ref string enterDatePersian, ref double totalCount)
    {
        try
        {
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new("EXEC GetGoodCountOfFirstDate @GoodID = '" + goodID + "'", conn);
            DataSet ds = new();
            da.Fill(ds);
            if (ds.Tables.Count > 1)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    long.TryParse(ds.Tables[0].Rows[0][EnterGoodFields.BuyUnitPrice.ToString()].ToString(), out buyUnitPrice);
                    double.TryParse(ds.Tables[0].Rows[0][EnterGoodFields.CurrentCount.ToString()].ToString(), out currentCount);
                    // An unparsable date clears enterDatePersian. A converted date is cut to at
                    // most its first 10 characters.
                    if (DateTime.TryParse(ds.Tables[0].Rows[0][EnterGoodFields.EnterDate.ToString()].ToString(), out DateTime enterDate))
                    {
                        ConvertDate.ConvertDominiDateToPersianDate(ref enterDatePersian, enterDate);
                        if (enterDatePersian.Length > 10)
                            enterDatePersian = enterDatePersian.Substring(0, 10);
                    }
                    else
                        enterDatePersian = string.Empty;
                }
                if (ds.Tables[1].Rows.Count > 0)
                {
                    double.TryParse(ds.Tables[1].Rows[0]["TC"].ToString(), out totalCount);
                }
            }
            return ds.Tables[0];
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GetGoodCountOfFirstDate", exp);
            return null;
        }
    }

    /// <summary>
    /// Sums Count over all stores for one good. SUM over no rows returns DBNull, which prints as ""
    /// and parses to 0, so a good with no stock yields 0. There is no try/catch, so database errors
    /// reach the caller.
    /// </summary>
    public static double GetGoodTotalCount(Guid goodID)
    {
        SqlConnection conn = new(DataBaseClass.ConnectionString);
        SqlCommand cmd = new("SELECT SUM(Count) FROM dbo.tblGoodPosition WHERE [GoodID] = '" + goodID + "'", conn) {
            CommandTimeout = 9999
        };

        if (conn.State != ConnectionState.Open)
            conn.Open();
        object dTemp = cmd.ExecuteScalar();
        if (dTemp != null)
        {
            decimal.TryParse(dTemp.ToString(), out decimal temp);
            double count = (double)temp;
            conn.Close();
            return count;
        }
        if (conn.State != ConnectionState.Closed)
            conn.Close();
        return 0;
    }

    /// <summary>
    /// Counts goods whose IsGood is true, so items are excluded. There is no try/catch.
    /// </summary>
    public static int GetGoodTotalCount()
    {
        SqlConnection conn = new(DataBaseClass.ConnectionString);
        SqlDataAdapter da = new("SELECT Count(*) FROM dbo.tblGoods WHERE [IsGood] = 'True'", conn);
        DataTable dt = new();
        da.Fill(dt);
        if (dt.Rows.Count > 0)
        {
            int.TryParse(dt.Rows[0][0].ToString(), out int temp);
            return temp;
        }
        return 0;
    }

    /// <summary>
    /// Goods in a group whose given property equals value, optionally filtered by IsGood. A null
    /// value or an empty property ID gives null. A procedure error is shown, but any rows returned
    /// are still used, and no rows gives null.
    /// </summary>
    public static GoodCollection GetGoodByProperty(Guid propertyID, object value, Guid groupID, bool isGood)
    {
        try
        {
            //چک مجوز
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Good, UserAllowsEnum.AllowSelect, _sectionName))
                return null;
            if (value == null || propertyID == Guid.Empty)
                return null;

            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new() {
                SelectCommand = new SqlCommand {
                    Connection = conn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[GetGoodByPropertyValueClassCollection]",
                    CommandTimeout = 999999999
                }
            };

            da.SelectCommand.Parameters.AddWithValue(Fields.GroupID.ToString(), groupID);
            da.SelectCommand.Parameters.AddWithValue(Property.PropertyFields.PropertyID.ToString(), propertyID);
            da.SelectCommand.Parameters.AddWithValue(Property.PropertyValueFields.IPValue.ToString(), value);
            da.SelectCommand.Parameters.AddWithValue(Fields.IsGood.ToString(), isGood);
            SqlParameter pErrorMessage = da.SelectCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
            pErrorMessage.Direction = ParameterDirection.Output;
            SqlParameter pReturn = da.SelectCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
            pReturn.Direction = ParameterDirection.ReturnValue;

            DataTable dt = new();
            da.Fill(dt);
            if (pReturn.Value != null)
            {
                int.TryParse(pReturn.Value.ToString(), out int res);
                if (res == -1 && pErrorMessage.Value != null)
                    MyMessageBox.Show(pErrorMessage.Value.ToString(), "خطا", MyMessageBoxIcon.Error);
            }
            if (dt.Rows.Count > 0)
            {
                GoodCollection goods = [];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Good good = GetGood(dt.Rows[i]);
                    if (good != null)
                        goods.Add(good);
                }
                return goods;
            }
            return null;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GetGoodByProperty", exp);
            return null;
        }
    }

    /// <summary>
    /// Builds a Good from any row by applying only the columns present in its table, so partial
    /// rows from search procedures also work. Columns that are missing keep the defaults from the
    /// constructor, which means IsGood stays true.
    /// </summary>
    public static Good GetGood(DataRow dr)
    {
        try
        {
            if (dr == null || dr.ItemArray.Length == 0)
                return null;

            Good good = new(true, false, false);
            if (dr.Table.Columns[Fields.GoodID.ToString()] != null)
            {
                if (dr[Fields.GoodID.ToString()] is Guid)
                    good.GoodID = (Guid)dr[Fields.GoodID.ToString()];
            }
            if (dr.Table.Columns[Fields.GoodName.ToString()] != null)
                good.GoodName = dr[Fields.GoodName.ToString()].ToString();
            // GroupID is cast directly, so a DBNull value throws. The catch below then logs the
            // error and the method returns null.
            if (dr.Table.Columns[Fields.GroupID.ToString()] != null)
                good.GroupID = (Guid)dr[Fields.GroupID.ToString()];
            if (dr.Table.Columns[Fields.IsGood.ToString()] != null)
            {
                // Boolean columns are parsed from their text. "True" and "False" parse, while
                // DBNull prints as "" and becomes false.
                bool.TryParse(dr[Fields.IsGood.ToString()].ToString(), out bool isgood);
                good.IsGood = isgood;
            }
            if (dr.Table.Columns[Fields.IsBOM.ToString()] != null)
            {
                bool.TryParse(dr[Fields.IsBOM.ToString()].ToString(), out bool isBOM);
                good.IsBOM = isBOM;
            }
            if (dr.Table.Columns[Fields.IsChattel.ToString()] != null)
            {
                bool.TryParse(dr[Fields.IsChattel.ToString()].ToString(), out bool isChat);
                good.IsChattel = isChat;
            }
            if (dr.Table.Columns[Fields.AutoCode.ToString()] != null)
            {
                bool.TryParse(dr[Fields.AutoCode.ToString()].ToString(), out bool isChat);
                good.AutoCode = isChat;
            }
            if (dr.Table.Columns[Fields.InPriceList.ToString()] != null)
            {
                bool.TryParse(dr[Fields.InPriceList.ToString()].ToString(), out bool val);
                good.InPriceList = val;
            }
            if (dr.Table.Columns[Fields.InGiftList.ToString()] != null)
            {
                bool.TryParse(dr[Fields.InGiftList.ToString()].ToString(), out bool val);
                good.InGiftList = val;
            }
            if (dr.Table.Columns[Fields.GoodCode.ToString()] != null)
                good.GoodCode = dr[Fields.GoodCode.ToString()].ToString();
            // The image string is decoded on every row, so building large lists also decodes every
            // image.
            if (dr.Table.Columns[Fields.GoodImage.ToString()] != null)
            {
                good.ImageString = dr[Fields.GoodImage.ToString()].ToString();
                good.Image = ValvoToUtilityClass.GetImage(good.ImageString);
            }
            if (dr.Table.Columns[Fields.EshopID.ToString()] != null)
            {
                long.TryParse(dr[Fields.EshopID.ToString()].ToString(), out long val);
                good.EshopID = val;
            }
            return good;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GetGood", exp);
            return null;
        }
    }

    /// <summary>
    /// Checks each property on its own: IsUniqueInDB compares against every other instance's value
    /// of the same property, and IsUniqueInGroup leaves the decision to a procedure. Checking stops
    /// at the first failure. A null good returns a fresh MethodReturn untouched, and any exception
    /// gives false with its message.
    /// </summary>
    private static MethodReturn CheckUniqueProps(Good good)
    {
        MethodReturn returnVal = new();
        if (good == null)
            return returnVal;
        SqlConnection conn = null;
        try
        {
            returnVal.WorkProperly = true;
            conn = new SqlConnection(DataBaseClass.ConnectionString);
            if (conn.State != ConnectionState.Open)
                conn.Open();
            // Reading good.Properties may itself load the properties from the database.
            foreach (Property prop in good.Properties)
            {
                if (prop.IsUniqueInDB)
                {
                    SqlCommand cmd = new();
                    cmd.Connection = conn;
                    // Excludes the good's own ID so its saved value does not conflict with itself.
                    // A null value is compared as an empty string.
                    cmd.CommandText = "SELECT COUNT(*) FROM tblInstanceValues WHERE [" + Property.PropertyValueFields.InstanceID + "] <> '" + good.GoodID + "' AND [" + Property.PropertyValueFields.PropertyID + "] = '" + prop.PropertyID + "' AND [" + Property.PropertyValueFields.IPValue + "] = @IPValue";
                    cmd.Parameters.AddWithValue("@IPValue", prop.Value?.ToString() ?? string.Empty);
                    object dTemp = cmd.ExecuteScalar();
                    if (dTemp != null)
                    {
                        int.TryParse(dTemp.ToString(), out int temp);
                        if (temp > 0)
                        {
                            returnVal.Message = "مقدار ویژگی  (" + prop.PropertyName + ")  تکراری میباشد";
                            returnVal.WorkProperly = false;
                            break;
                        }
                    }
                }
                else if (prop.IsUniqueInGroup)
                {
                    SqlCommand cmd = new();
                    cmd.CommandTimeout = 999999999;
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "[dbo].[CheckUniquePropValueInGroup]";
                    cmd.Parameters.Add(new SqlParameter(Fields.GroupID.ToString(), good.GroupID));
                    cmd.Parameters.Add(new SqlParameter(Property.PropertyValueFields.InstanceID.ToString(), good.GoodID));
                    cmd.Parameters.Add(new SqlParameter(Property.PropertyValueFields.PropertyID.ToString(), prop.PropertyID));
                    // The IsUniqueInGroup procedure takes the group, the instance and the raw
                    // value, and reports a conflict with -1 and its message.
                    cmd.Parameters.Add(new SqlParameter(Property.PropertyValueFields.IPValue.ToString(), prop.Value));
                    SqlParameter pErrorMessage = cmd.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                    pErrorMessage.Direction = ParameterDirection.Output;
                    SqlParameter pReturn = cmd.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                    pReturn.Direction = ParameterDirection.ReturnValue;
                    cmd.ExecuteNonQuery();
                    if (pReturn.Value != null)
                    {
                        int.TryParse(pReturn.Value.ToString(), out int res);
                        if (res == -1)
                        {
                            if (pErrorMessage.Value != null)
                                returnVal.Message = pErrorMessage.Value.ToString();
                            returnVal.WorkProperly = false;
                            if (conn.State != ConnectionState.Closed)
                                conn.Close();
                            break;
                        }
                    }
                }
            }
            if (conn.State != ConnectionState.Closed)
                conn.Close();
            return returnVal;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "CheckUniqueProps", exp);
            returnVal.WorkProperly = false;
            returnVal.Message = exp.Message;
            return returnVal;
        }
    }

    /// <summary>
    /// Passes the group, group list, store and a ready-made where text to SearchGood. A return of
    /// -1 shows the procedure's error and -2 shows a warning that nothing was found. The table is
    /// returned in both cases.
    /// </summary>
    public static DataTable SearchGood(Guid groupID, string groups, string where, Guid storeID)
    {
        try
        {
            //چک مجوز
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Good, UserAllowsEnum.AllowSelect, _sectionName))
                return null;
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new() {
                SelectCommand = new SqlCommand()
            };

            da.SelectCommand.CommandTimeout = 999999999;
            da.SelectCommand.Connection = conn;
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.CommandText = "[dbo].[SearchGood]";
            da.SelectCommand.Parameters.AddWithValue("GroupID", groupID);
            da.SelectCommand.Parameters.AddWithValue("Groups", groups);
            da.SelectCommand.Parameters.AddWithValue("StoreID", storeID);
            da.SelectCommand.Parameters.AddWithValue("STRWhere", where);
            SqlParameter pErrorMessage = da.SelectCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
            pErrorMessage.Direction = ParameterDirection.Output;
            SqlParameter pReturn = da.SelectCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
            pReturn.Direction = ParameterDirection.ReturnValue;

            DataTable dt = new();
            da.Fill(dt);
            if (pReturn.Value != null)
            {
                int.TryParse(pReturn.Value.ToString(), out int res);
                if (res == -1)
                {
                    if (pErrorMessage.Value != null)
                        MyMessageBox.Show(pErrorMessage.Value.ToString(), "خطا", MyMessageBoxButton.OK, MyMessageBoxIcon.Error);
                }
                else if (res == -2)
                    MyMessageBox.Show("کالایی در بانک اطلاعاتی پیدا نشد!", "هشدار", MyMessageBoxButton.OK, MyMessageBoxIcon.Warning);
            }
            return dt;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "SearchGood", exp);
            return null;
        }
    }

    /// <summary>
    /// Search options come from GoodTextBoxSettingsClass, and CheckActiveGroup is always sent as
    /// true. A null name returns null without querying.
    /// </summary>
    public static DataTable SearchGoodByName(string name, bool searchChattelsGood, bool justHasCount, bool isSaleForm)
    {
        try
        {
            if (name == null)
                return null;
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new(new SqlCommand() {
                CommandTimeout = 999999999,
                Connection = conn,
                CommandType = CommandType.StoredProcedure,
                CommandText = "[dbo].[SearchGoodsByName]",
                Parameters = {
                    new SqlParameter("GoodName", name),
                    new SqlParameter("ShowPrice", GoodTextBoxSettingsClass.ShowPrice),
                    new SqlParameter("ShowCode", GoodTextBoxSettingsClass.ShowCode),
                    new SqlParameter("PriceProp", GoodTextBoxSettingsClass.PriceProp),
                    new SqlParameter("StartWith", GoodTextBoxSettingsClass.GoodNameStartWith),
                    // پیاده سازی قابلیت نمایش موجودی در ثبت فاکتور فروش
                    new SqlParameter("ShowGoodCount", GoodTextBoxSettingsClass.ShowGoodCount),
                    new SqlParameter("JustHasCount", justHasCount),
                    new SqlParameter("SearchChattelsGood", searchChattelsGood),
                    new SqlParameter("CheckActiveGroup", true)
                },
            });

            DataTable dt = new();
            da.Fill(dt);
            return dt;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "SearchGoodByName", exp);
            return null;
        }
    }

    /// <summary>
    /// Returns a good's ID only when the code matches exactly one row, with chattels excluded.
    /// Several matches set foundMoreThanOne, optionally show a message, and return Guid.Empty. No
    /// match returns Guid.Empty with the flag false.
    /// </summary>
    public static Guid GetGoodsByCode(string code, ref bool foundMoreThanOne, bool showMessage = false)
    {
        try
        {
            foundMoreThanOne = false;
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new() {
                SelectCommand = new SqlCommand()
            };

            da.SelectCommand.CommandTimeout = 999999999;
            da.SelectCommand.Connection = conn;
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.CommandText = "[dbo].[GetGoodByCodeOrName]";
            da.SelectCommand.Parameters.AddWithValue("Code", code);
            da.SelectCommand.Parameters.AddWithValue("SearchInChattelsGood", false);
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                if (dt.Columns[Fields.GoodID.ToString()] != null)
                {
                    if (dt.Rows[0][Fields.GoodID.ToString()] is Guid)
                    {
                        if (dt.Rows.Count > 1)
                        {
                            foundMoreThanOne = true;
                            if (showMessage)
                                MyMessageBox.Show("بیش از یک کالا با این کد وجود دارد: " + code, "", MyMessageBoxIcon.Error);
                        }
                        else
                            return (Guid)dt.Rows[0][Fields.GoodID.ToString()];
                    }
                }
            }
            return Guid.Empty;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GetGoodsByCode_ID", exp);
            return Guid.Empty;
        }
    }

    /// <summary>
    /// Always returns the table. good is set only when exactly one row matches, and is then added
    /// to _cashGoods if not already present; otherwise good is set to null. On an exception good is
    /// left unchanged and null is returned.
    /// </summary>
    public static DataTable GetGoodsByCode(string code, bool searchInChattelsGood, ref Good good)
    {
        try
        {
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new() {
                SelectCommand = new SqlCommand()
            };

            da.SelectCommand.CommandTimeout = 999999999;
            da.SelectCommand.Connection = conn;
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.CommandText = "[dbo].[GetGoodByCodeOrName]";
            da.SelectCommand.Parameters.AddWithValue("Code", code);
            da.SelectCommand.Parameters.AddWithValue("SearchInChattelsGood", searchInChattelsGood);
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count == 1)
            {
                good = GetGood(dt.Rows[0]);
                if (good != null)
                {
                    if (_cashGoods == null)
                        _cashGoods = new GoodCollection();
                    if (_cashGoods.FindGood(good.GoodID) == null)
                        _cashGoods.Add(good);
                }
            }
            else
                good = null;
            return dt;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GetGoodsByCode", exp);
            return null;
        }
    }

    /// <summary>
    /// True when a good with this exact name exists in the group. A null name is compared as an
    /// empty string, and errors give false.
    /// </summary>
    public static bool CheckItemExist(Guid groupId, string itemName)
    {
        try
        {
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new("SELECT COUNT(*) FROM tblGoods WHERE GoodName = @ItemName AND GroupID = '" + groupId + "'", conn);
            da.SelectCommand.Parameters.AddWithValue("@ItemName", itemName ?? string.Empty);
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                int.TryParse(dt.Rows[0][0].ToString(), out int temp);
                if (temp > 0)
                    return true;
            }
            return false;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "CheckItemExist", exp);
            return false;
        }
    }

    /// <summary>
    /// Returns an empty string both when the good is missing and when the query fails.
    /// </summary>
    public static string GetGoodName(Guid goodID)
    {
        try
        {
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new("SELECT [" + Fields.GoodName + "] FROM tblGoods WHERE [" + Fields.GoodID + "] = '" + goodID + "'", conn);
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
                return dt.Rows[0][0].ToString();
            return string.Empty;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GetGoodName", exp);
            return string.Empty;
        }
    }

    /// <summary>
    /// name and code are left unchanged when the good is not found or the query fails.
    /// </summary>
    public static void GetGoodNameAndCode(Guid goodID, ref string name, ref string code)
    {
        try
        {
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new("SELECT [" + Fields.GoodName + "], [" + Fields.GoodCode + "] FROM tblGoods WHERE [" + Fields.GoodID + "] = '" + goodID + "'", conn);
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                name = dt.Rows[0]["GoodName"].ToString();
                code = dt.Rows[0]["GoodCode"].ToString();
            }
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GetGoodNameAndCode", exp);
        }
    }

    /// <summary>
    /// Imports goods from Sheet1 of an Excel file. The first column's header must be the group's
    /// GUID, and each other header must be a property ID or one of the count and price column IDs.
    /// Rows become new goods; invalid rows go to an error table the user can fix. Each good is then
    /// inserted, or matched by code and updated. Finally an opening stock entry is written to the
    /// sale store.
    /// </summary>
    public static void ImportExcel()
    {
        try
        {
            OpenFileDialog ofdExcel = new() {
                Filter = "Excel File (*.xls)(*.xlsx)|*.xls;*.xlsx"
            };
            if (ofdExcel.ShowDialog() == DialogResult.OK && ofdExcel.FileName != string.Empty)
            {
                AskOptionsForImportExcelForm frm = new();
                bool importCount;
                bool updateProp;
                // ImportCount decides whether matched existing goods also get opening stock.
                // UpdateProp decides whether matched goods are overwritten.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    importCount = frm.ImportCount;
                    updateProp = frm.UpdateProp;
                }
                else
                    return;

                ValvoToUtilityClass.ShowProgressBarForm("در حال انتقال اطلاعات کالا لطفا صبر کنید...");
                OleDbConnection oleDbConnO;
                string fileExtension = Path.GetExtension(ofdExcel.FileName);
                // .xlsx files use the ACE 12.0 provider; every other extension uses Jet 4.0 with
                // the Excel 8.0 format.
                if (fileExtension != null && fileExtension.ToLower() == ".xlsx")
                    oleDbConnO = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ofdExcel.FileName + ";Extended Properties=Excel 12.0;");
                else
                    oleDbConnO = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + ofdExcel.FileName + ";Extended Properties=\"Excel 8.0;HDR=YES\";");
                OleDbDataAdapter excelAdapter = new("SELECT * FROM [Sheet1$]", oleDbConnO);
                DataTable dt = new();
                excelAdapter.Fill(dt);
                // The error table has the same columns plus ErrorMessage. CopyRow fills it, and
                // FixExcelErrorsForm shows it.
                DataTable dterr = dt.Clone();
                dterr.Columns.Add("ErrorMessage");
                Group group = null;

                ArrayList array = new();
                // The first data row is removed before processing, so a sheet needs at least two
                // data rows to be read.
                if (dt.Rows.Count > 1)
                {
                    dt.Rows.RemoveAt(0);
                    Guid groupID = Guid.Empty;
                    // The first column's header must be a GUID. Otherwise the constructor throws
                    // and the whole import ends in the catch below.
                    groupID = new Guid(dt.Columns[0].ToString());
                    if (groupID != Guid.Empty)
                    {
                        group = Group.Load(groupID);
                        if (group != null)
                        {
                            bool addIT = false;
                            long buyUnitPrice = 0;
                            decimal count = 0;
                            // Each row gets a fresh good from the group, and its count and price
                            // start at 0.
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                Good good = group.NewGood(true, false, false);
                                if (good != null)
                                {
                                    buyUnitPrice = 0;
                                    count = 0;
                                    for (int j = 0; j < dt.Columns.Count; j++)
                                    {
                                        // addIT is cleared for every column, so whether a row is
                                        // queued depends on the last column processed. It must be
                                        // a property of the group or the count or price column,
                                        // and the row must not have been rejected.
                                        addIT = false;
                                        if (j == 0)
                                            good.GoodName = dt.Rows[i][j].ToString();
                                        else
                                        {
                                            // Every header after the first must parse as a GUID. A
                                            // non-GUID header throws and stops the import.
                                            Property prop = good.Properties[new Guid(dt.Columns[j].ColumnName)];
                                            if (prop != null)
                                            {
                                                addIT = true;
                                                // A required property with an empty cell rejects the
                                                // row. The row goes to the error table with the
                                                // property's name, and the rest of its columns are
                                                // skipped.
                                                if (prop.IsForce && dt.Rows[i][j].ToString() == string.Empty)
                                                {
                                                    addIT = false;
                                                    CopyRow(dterr, dt, i, "برخی از ویژگی های اجباری مقدار ندارند (" + prop.PropertyName + ")");
                                                    break;
                                                }
                                                if (prop.PropertyType == PropertyTypeEnum.Decimal || prop.PropertyType == PropertyTypeEnum.Integer)
                                                {
                                                    // An empty numeric cell becomes 0, so only
                                                    // non-numeric text rejects the row.
                                                    if (dt.Rows[i][j].ToString() == string.Empty)
                                                        dt.Rows[i][j] = 0;
                                                    if (!decimal.TryParse(dt.Rows[i][j].ToString(), out decimal temp))
                                                    {
                                                        addIT = false;
                                                        CopyRow(dterr, dt, i, "مقدار ویژگی معتبر نیست، ویژگی از نوع عدد میباشد (" + prop.PropertyName + ")");
                                                        break;
                                                    }
                                                    prop.Value = temp;
                                                }
                                                else if (prop.PropertyType == PropertyTypeEnum.Boolean)
                                                {
                                                    string val = dt.Rows[i][j].ToString();
                                                    // "1" or "true" in any case becomes true, and
                                                    // anything else, including an empty cell, becomes
                                                    // false. The TryParse after it therefore always
                                                    // succeeds.
                                                    if (val == "1" || val.ToLower() == "true")
                                                        val = "True";
                                                    else
                                                        val = "False";
                                                    if (!bool.TryParse(val, out bool temp))
                                                    {
                                                        addIT = false;
                                                        CopyRow(dterr, dt, i, "مقدار ویژگی معتبر نیست، ویژگی از نوع بولین میباشد (" + prop.PropertyName + ")");
                                                        break;
                                                    }
                                                    prop.Value = temp;
                                                }
                                                else if (prop.PropertyType == PropertyTypeEnum.RefrenceToGroup)
                                                {
                                                    // A reference cell may hold a GUID or a name. A name
                                                    // is looked up among items (IsGood false), and the
                                                    // first match is accepted only if it belongs to the
                                                    // referenced group. An unmatched name rejects the
                                                    // row only when the property is optional and the
                                                    // cell is not empty; otherwise the value is left
                                                    // unset and the next column is read.
                                                    string val = dt.Rows[i][j].ToString();
                                                    if (!Guid.TryParse(val, out Guid tempGuid))
                                                    {
                                                        bool next = false;
                                                        GoodCollection goods = Load(val, false);
                                                        if (goods != null && goods.Count > 0)
                                                        {
                                                            if (prop.RefrenceToGroupID == goods[0].GroupID)
                                                            {
                                                                prop.Value = goods[0].GoodID;
                                                                next = true;
                                                            }
                                                        }

                                                        if (!next && !prop.IsForce && dt.Rows[i][j].ToString() != string.Empty)
                                                        {
                                                            addIT = false;
                                                            CopyRow(dterr, dt, i, "شناسه مقدار این ویژگی نادرست است (" + prop.PropertyName + ")");
                                                            break;
                                                        }
                                                        else
                                                            continue;
                                                    }
                                                    // A GUID must load as an existing good. The raw cell
                                                    // value is then stored as the property value.
                                                    if (Load(tempGuid) != null)
                                                    {
                                                        prop.Value = dt.Rows[i][j];
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        addIT = false;
                                                        CopyRow(dterr, dt, i, "مقدار این ویژگی نادرست است (" + prop.PropertyName + ")");
                                                        break;
                                                    }
                                                }
                                                else
                                                    prop.Value = dt.Rows[i][j];
                                            }
                                            else
                                            {
                                                // A header that is not a property of the group is
                                                // checked against the special count and unit-price
                                                // column IDs. Unparsable values there become 0.
                                                Guid colID = new(dt.Columns[j].ColumnName);
                                                if (colID == BaseObjects.ExcelCountColumnID)
                                                {
                                                    addIT = true;
                                                    decimal.TryParse(dt.Rows[i][j].ToString(), out count);
                                                }
                                                if (colID == BaseObjects.ExcelBuyUnitPriceColumnID)
                                                {
                                                    addIT = true;
                                                    long.TryParse(dt.Rows[i][j].ToString(), out buyUnitPrice);
                                                }
                                            }
                                        }
                                    }
                                    if (addIT)
                                    {
                                        TempGoodCount tgc = new(good, count, buyUnitPrice);
                                        array.Add(tgc);
                                    }
                                }
                            }
                        }
                        else
                            MyMessageBox.Show("گروه کالا پیدا نشد", "اکسل", MyMessageBoxIcon.Error);
                    }
                    else
                        MyMessageBox.Show("اطلاعات فایل صحیح نمیباشد", "اکسل", MyMessageBoxIcon.Error);
                }
                else
                    MyMessageBox.Show("اطلاعات فایل صحیح نمیباشد", "اکسل", MyMessageBoxIcon.Error);

                // Cancelling the error dialog aborts the whole import before anything is saved.
                // Otherwise the corrected rows from the dialog are processed first, ahead of the
                // valid ones.
                if (dterr.Rows.Count > 0)
                {
                    FixExcelErrorsForm frmError = new(dt, dterr, group);
                    if (frmError.ShowDialog() == DialogResult.Cancel)
                        return;
                    array.InsertRange(0, frmError.List);
                    frmError.Dispose();
                }

                for (int i = 0; i < array.Count; i++)
                {
                    TempGoodCount tgc = array[i] as TempGoodCount;
                    if (tgc != null && tgc.Good != null)
                    {
                        Good goodC = new(true, false, false);
                        DataTable dtTemp = new();
                        // An existing good is matched by the value of the code property, with
                        // chattels excluded. A good without a code is always inserted as new.
                        if (tgc.Good.Properties[BaseObjects.GoodCodePropertyID] != null && tgc.Good.Properties[BaseObjects.GoodCodePropertyID].Value != null)
                            dtTemp = GetGoodsByCode(tgc.Good.Properties[BaseObjects.GoodCodePropertyID].Value.ToString(), false, ref goodC);
                        Good oldGood = null;
                        if (dtTemp != null && dtTemp.Rows.Count > 0)
                        {
                            Guid tempGuid;
                            Guid.TryParse(dtTemp.Rows[0]["GoodID"].ToString(), out tempGuid);
                            if (tempGuid != Guid.Empty)
                                oldGood = Load(tempGuid);
                        }
                        MethodReturn returnValue = new();
                        // An existing good is overwritten only when the user chose to update
                        // properties.
                        if (oldGood != null & updateProp)
                        {
                            bool saveit = true;
                            // When the names differ, the user must confirm, with No as the
                            // default. Answering No sets oldGood to null, so the row is then
                            // inserted as a separate new good.
                            if (oldGood.GoodName != tgc.Good.GoodName)
                            {
                                if (MyMessageBox.Show("آیا تایید میکنید که کالای (" + oldGood.GoodName + ") با کد (" + oldGood.Properties[BaseObjects.GoodCodePropertyID].Value + ") و کالای (" + tgc.Good.GoodName + ") با کد (" + tgc.Good.Properties[BaseObjects.GoodCodePropertyID].Value + ") یکسان میباشند؟", "هشدار", MyMessageBoxButton.YesNo, MyMessageBoxDefaultButton.Button2, MyMessageBoxIcon.Question) == DialogResult.No)
                                    saveit = false;
                            }
                            if (saveit)
                            {
                                // Only the name and the properties present on the imported good
                                // are copied. Save then runs Update because the existing good has
                                // an ID.
                                oldGood.GoodName = tgc.Good.GoodName;
                                foreach (Property itemProp in oldGood.Properties)
                                {
                                    if (tgc.Good.Properties[itemProp.PropertyID] != null)
                                        oldGood.Properties[itemProp.PropertyID].Value = tgc.Good.Properties[itemProp.PropertyID].Value;
                                }
                                returnValue = oldGood.Save();
                            }
                            else
                                oldGood = null;
                        }
                        // With no match, or with a refused confirmation, Save runs Insert for the
                        // imported good.
                        if (oldGood == null)
                            returnValue = tgc.Good.Save();
                        else
                        {
                            // A matched good that is not being updated counts as success. tgc.Good
                            // is reloaded from the stored row so the stock entry uses the existing
                            // ID.
                            if (!updateProp)
                                returnValue.WorkProperly = true;
                            tgc.Good = Load((Guid)dtTemp.Rows[0]["GoodID"]);
                        }
                        if (!returnValue.WorkProperly)
                            MyMessageBox.Show(returnValue.Message, "خطا", MyMessageBoxIcon.Error);
                        else if (oldGood != null & importCount || oldGood == null)
                        {
                            if (tgc.Count > 0)
                            {
                                MethodReturn returnHeader = StoreEnterGoodHeaderDoc.Insert(BaseObjects.SaleStoreID, "ابتدای دوره", false, Guid.Empty);
                                if (returnHeader.WorkProperly)
                                {
                                    MethodReturn returnDetail = StoreEnterGoodDetailDoc.Insert(returnHeader.InsertedRowID, tgc.Good.GroupID, tgc.Good.GoodID, BaseObjects.UnKnownSupplierID, tgc.Count, tgc.UnitPrice, BaseObjects.SaleStoreID, true, "ابتدای دوره", tgc.Good.GoodName, false, Guid.Empty);
                                    if (!returnDetail.WorkProperly)
                                        MyMessageBox.Show(returnDetail.Message, "خطا", MyMessageBoxIcon.Error);
                                }
                                else
                                    MyMessageBox.Show(returnHeader.Message, "خطا", MyMessageBoxIcon.Error);
                            }
                        }
                    }
                }
                MyMessageBox.Show("عملیات ورود اطلاعات به پایان رسید", "ورود از اکسل", MyMessageBoxIcon.Information);
            }
        }
        catch (Exception ex)
        {
            LogExceptions.LogThis("Good", "ImportExcel", ex);
        }
        finally
        {
            // Runs on every exit, including the early returns and exceptions, so the progress form
            // always closes.
            ValvoToUtilityClass.CloseProgressBarForm();
        }
    }

    /// <summary>
    /// Copies one source row into the error table by column name and adds the message. Columns
    /// missing from the error table are skipped.
    /// </summary>
    private static void CopyRow(DataTable dtErrors, DataTable dt, int row, string errorMessage)
    {
        DataRow dr = dtErrors.NewRow();
        for (int i = 0; i < dt.Columns.Count; i++)
        {
            if (dtErrors.Columns[dt.Columns[i].ColumnName] != null)
                dr[dt.Columns[i].ColumnName] = dt.Rows[row][i];
        }
        dr["ErrorMessage"] = errorMessage;
        dtErrors.Rows.Add(dr);
    }

    public static void RemoveEmptyGoods()
    {
        try
        {
            // Runs the DeleteEmptyGoods procedure with a long timeout, then shows a message.
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlCommand cmd = new("EXEC DeleteEmptyGoods", conn);
            cmd.CommandTimeout = 999999999;
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.ExecuteNonQuery();
            if (conn.State != ConnectionState.Closed)
                conn.Close();
            MyMessageBox.Show("عملیات حذف با موفقیت انجام شد", "حذف کالا", MyMessageBoxIcon.Information);

        }
        catch
        {
            MyMessageBox.Show("عملیات حذف با موفقیت انجام شد", "حذف کالا", MyMessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Runs ChangeNegativePropertyValue with '1' for true and '0' for false. The success message
    /// appears only when no exception occurs; otherwise the error is logged.
    /// </summary>
    public static void NegativeProperty(bool value)
    {
        try
        {
            string val = "0";
            if (value)
                val = "1";
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlCommand cmd = new("EXEC ChangeNegativePropertyValue @Value = '" + val + "'", conn);
            cmd.CommandTimeout = 999999999;
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.ExecuteNonQuery();
            if (conn.State != ConnectionState.Closed)
                conn.Close();
            MyMessageBox.Show("عملیات با موفقیت انجام شد", "", MyMessageBoxIcon.Information);
        }
        catch (Exception ex)
        {
            LogExceptions.LogThis(_className, "NegativeProperty", ex);
        }
    }

    /// <summary>
    /// Same pattern as NegativeProperty, using the ChangeTaxPropertyValue procedure.
    /// </summary>
    public static void TaxProperty(bool value)
    {
        try
        {
            string val = "0";
            if (value)
                val = "1";
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlCommand cmd = new("EXEC ChangeTaxPropertyValue @Value = '" + val + "'", conn);
            cmd.CommandTimeout = 999999999;
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.ExecuteNonQuery();
            if (conn.State != ConnectionState.Closed)
                conn.Close();
            MyMessageBox.Show("عملیات با موفقیت انجام شد", "", MyMessageBoxIcon.Information);
        }
        catch (Exception ex)
        {
            LogExceptions.LogThis(_className, "TaxProperty", ex);
        }
    }

    /// <summary>
    /// Reads only the IsBOM column. A missing row, an unparsable value or any error gives false,
    /// and nothing is logged.
    /// </summary>
    public static bool IsBOMGood(Guid goodID)
    {
        try
        {
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new("SELECT [" + Fields.IsBOM + "] FROM tblGoods WHERE GoodID = '" + goodID + "'", conn);
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                bool.TryParse(dt.Rows[0][Fields.IsBOM.ToString()].ToString(), out bool isBom);
                return isBom;
            }
            return false;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Passes both IDs to the MergGoods procedure, which does the merge. It returns false after
    /// logging any error.
    /// </summary>
    public static bool MergGoods(Guid goodIDStay, Guid goodIDDelete)
    {
        try
        {
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlCommand cmd = new() {
                CommandTimeout = 999999999,
                Connection = conn,
                CommandType = CommandType.StoredProcedure,
                CommandText = "[dbo].[MergGoods]"
            };
            cmd.Parameters.Add(new SqlParameter("GoodIDStay", goodIDStay));
            cmd.Parameters.Add(new SqlParameter("GoodIDDelete", goodIDDelete));
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
            return true;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "MergGood", exp);
            return false;
        }
    }

    public static DataTable GoodWorkingReport(Guid selectedGoodID, string goodName, Guid supplierID, GroupCollection groups, DateTime toDate, bool withDate, bool calculateProfit)
    {
        try
        {
            // When the built group filter starts with " OR", those three characters are removed so
            // the filter can stand on its own.
            string groupsStr = string.Empty;
            if (groups != null)
                ValvoToUtilityClass.GetGroupsWhere(groups, "tblGoods.", ref groupsStr);
            if (groupsStr.StartsWith(" OR"))
                groupsStr = groupsStr.Substring(3);

            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new(new SqlCommand {
                CommandTimeout = 999999999,
                Connection = conn,
                CommandType = CommandType.StoredProcedure,
                CommandText = "[dbo].[GoodWorkingReport]",
                Parameters = {
                    new SqlParameter("SelectedGoodID", selectedGoodID),
                    new SqlParameter("SelectedGoodName", goodName),
                    new SqlParameter("SupplierID", supplierID),
                    new SqlParameter("Groups", groupsStr),
                    new SqlParameter("DateTo", toDate.ToString("yyyy/MM/dd 23:59:59")),
                    new SqlParameter("WithDate", withDate),
                    new SqlParameter("CalculateProfit", calculateProfit)
                },
            });

            DataSet ds = new();
            da.Fill(ds);
            // Only the last result set of the procedure is returned.
            if (ds.Tables.Count > 0)
                return ds.Tables[ds.Tables.Count - 1];
            return null;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GoodWorkingReport", exp);
            return null;
        }
    }

    /// <summary>
    /// A null group is sent as Guid.Empty. The first cell of the result is parsed, and anything
    /// missing or unparsable gives 0.
    /// </summary>
    public static decimal GetLastCode(Group g)
    {
        try
        {
            Guid groupID = g == null ? Guid.Empty : g.GroupID;
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new("EXEC GetGoodLastCode @GroupID = '" + groupID + "'", conn);
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                decimal.TryParse(dt.Rows[0][0].ToString(), out decimal result);
                return result;
            }
            return decimal.Zero;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GetLastCode", exp);
            return decimal.Zero;
        }
    }

    /// <summary>
    /// Reads the main-unit property value of one good. No row or a non-GUID value gives Guid.Empty.
    /// </summary>
    public static Guid GetMainUnitValueID(Guid goodID)
    {
        try
        {
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlDataAdapter da = new("SELECT IPValue FROM tblInstanceValues WHERE InstanceID = '" + goodID + "' AND PropertyID = '" + BaseObjects.GoodMainUnitPropertyID + "'", conn);
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                Guid.TryParse(dt.Rows[0][0].ToString(), out Guid unitGuid);
                return unitGuid;
            }
            return Guid.Empty;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GetMainUnitValueID", exp);
            return Guid.Empty;
        }
    }

    /// <summary>
    /// Runs the SyncGoodCodes procedure. Errors are only logged.
    /// </summary>
    public static void SyncGoodCodes()
    {
        try
        {
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlCommand cmd = new("EXEC SyncGoodCodes", conn);
            cmd.CommandTimeout = 999999999;
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "SyncGoodCodes", exp);
        }
    }

    public static decimal CheckDouplicateAutoCodeAndFixIt(long goodAutoCode, Group g)
    {
        try
        {
            if (goodAutoCode == 0 || g == null)
                return goodAutoCode;
            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlCommand cmd = new() {
                CommandTimeout = 999999999,
                Connection = conn,
                CommandType = CommandType.StoredProcedure,
                CommandText = "[dbo].[CheckDouplicateAutoCodeAndFixIt]",
                Parameters = {
                    new SqlParameter("GoodAutoCode", goodAutoCode),
                    new SqlParameter("GroupID", g.GroupID)
                }
            };

            SqlParameter pGoodCode = cmd.Parameters.Add("@GoodCode", SqlDbType.BigInt);
            pGoodCode.Direction = ParameterDirection.Output;
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.ExecuteNonQuery();
            if (pGoodCode.Value != null)
                long.TryParse(pGoodCode.Value.ToString(), out goodAutoCode);
            if (conn.State != ConnectionState.Closed)
                conn.Close();

            // The connection was closed just above. SqlDataAdapter.Fill opens and closes a closed
            // connection by itself.
            SqlDataAdapter da = new("SELECT * FROM tblGoods WHERE GoodCode = '" + goodAutoCode + "'", conn);
            DataTable dt = new();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
                MyMessageBox.Show("کد کالا با کالای (" + dt.Rows[0][Good.Fields.GoodName.ToString()] + ") در گروه (" + Group.GetGroupName((Guid)dt.Rows[0][Good.Fields.GroupID.ToString()]) + ") یکی است، لطفا پیش کد گروه ها را بررسی نمایید", "هشدار", MyMessageBoxIcon.Warning);
            return goodAutoCode;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "CheckDouplicateAutoCodeAndFixIt", exp);
            return decimal.Zero;
        }
    }

    public static void GetGoodAccount(Guid storeID, string goodGroups, Guid salePriceID, ref long totalBuy, ref long totalSale)
    {
        try
        {
            // Rewrites the filter text for tblGoods. For example, "TBL.GoodGroupID = 'x'" becomes
            // "tblGoods.GroupID = 'x'". A null goodGroups throws here, and the totals are left
            // unchanged.
            goodGroups = goodGroups.Replace("TBL", "tblGoods");
            goodGroups = goodGroups.Replace("GoodGroupID", "GroupID");

            SqlConnection conn = new(DataBaseClass.ConnectionString);
            SqlCommand cmd = new() {
                CommandTimeout = 999999999,
                CommandText = "[dbo].[GetGoodAccountInStoreReport]",
                Connection = conn,
                CommandType = CommandType.StoredProcedure,
                Parameters = {
                    new SqlParameter("StoreID", storeID),
                    new SqlParameter("GoodGroups", goodGroups),
                    new SqlParameter("SalePriceID", salePriceID)
                }
            };

            SqlParameter pTotalBuy = cmd.Parameters.Add("TotalBuy", SqlDbType.BigInt);
            pTotalBuy.Direction = ParameterDirection.Output;
            SqlParameter pTotalSale = cmd.Parameters.Add("TotalSale", SqlDbType.BigInt);
            pTotalSale.Direction = ParameterDirection.Output;

            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.ExecuteNonQuery();
            if (conn.State != ConnectionState.Closed)
                conn.Close();
            // The totals are added to the ref values, not assigned, so callers can sum several
            // stores. A DBNull output prints as "" and adds 0.
            if (pTotalBuy.Value != null)
            {
                long.TryParse(pTotalBuy.Value.ToString(), out long tempTotalBuy);
                totalBuy += tempTotalBuy;
            }
            if (pTotalSale.Value != null)
            {
                long.TryParse(pTotalSale.Value.ToString(), out long tempTotalSale);
                totalSale += tempTotalSale;
            }
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis("Goods", "GetGoodAccount", exp);
        }
    }

    /// <summary>
    /// Replaces the collection with an empty one rather than null, so later loads go to the
    /// database and refill it.
    /// </summary>
    public static void ResetCashGoods() => _cashGoods = [];

    /// <summary>
    /// Returns the stored text of one property of one good. No row gives an empty string, and a
    /// DBNull value also prints as empty. There is no try/catch.
    /// </summary>
    public static string GetPropValue(Guid goodID, Guid propID)
    {
        SqlConnection conn = new(DataBaseClass.ConnectionString);
        SqlCommand cmd = new("SELECT IPValue FROM tblInstanceValues WHERE InstanceID = '" + goodID + "' AND PropertyID = '" + propID + "'", conn);
        conn.Open();
        object temp = cmd.ExecuteScalar();
        conn.Close();
        if (temp != null)
            return temp.ToString();
        return string.Empty;
    }

    /// <summary>
    /// priceList and giftList are left unchanged when the good has no row. Load(Guid) calls this on
    /// every cache hit.
    /// </summary>
    public static void IsInPriceListAndGiftList(Guid goodID, ref bool priceList, ref bool giftList)
    {
        SqlConnection conn = new(DataBaseClass.ConnectionString);
        SqlDataAdapter da = new("SELECT [" + Fields.InPriceList + "], [" + Fields.InGiftList + "] FROM tblGoods WHERE GoodID = '" + goodID + "'", conn);
        DataTable dt = new();
        da.Fill(dt);
        if (dt != null && dt.Rows.Count > 0)
        {
            bool.TryParse(dt.Rows[0][Fields.InPriceList.ToString()].ToString(), out priceList);
            bool.TryParse(dt.Rows[0][Fields.InGiftList.ToString()].ToString(), out giftList);
        }
    }

    /// <summary>
    /// ذخیره کردن کالا
    /// </summary>
    public MethodReturn Save()
    {
        MethodReturn saveReturn = new();

        // An empty GoodID means the good is new. The insert result's ID is copied back, and it
        // stays Guid.Empty if the insert failed before returning a key.
        if (GoodID == Guid.Empty)
        {
            saveReturn = Insert(this, IsGood, IsBOM, IsChattel, AutoCode, GoodCode);
            GoodID = saveReturn.InsertedRowID;
        }
        else
        {
            saveReturn = Update(this);
        }

        // Runs after both paths whatever their result. Reading Group may load the group by
        // GroupID.
        Group.RefreshGoods();
        return saveReturn;
    }

    /// <summary>
    /// حذف کالا 
    /// </summary>
    public MethodReturn Delete(bool isItem) => Delete(GoodID, isItem);

    /// <summary>
    /// full data set contains units that convert to main unit
    /// واحدهای صرفی کالا که به واحد اصلی تبدیل شده اند
    /// </summary>
    public DataTable GetConvertUnits()
    {
        try
        {
            // The table is read once per instance and reused until Insert or Update clears it. The
            // permission check therefore runs only on the first read.
            if (_convertUnits != null)
                return _convertUnits;

            //چک مجوز
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Good, UserAllowsEnum.AllowSelect, _sectionName))
                return null;
            SqlConnection conn = new(DataBaseClass.ConnectionString);

            SqlDataAdapter da = new("SELECT * FROM tblConvertUnit WHERE [" + Fields.GoodID + "] = '" + GoodID + "'", conn);
            _convertUnits = new DataTable();
            da.Fill(_convertUnits);
            return _convertUnits;
        }
        catch (Exception exp)
        {
            LogExceptions.LogThis(_className, "GetConvertUnits", exp);
            return null;
        }
    }

    public void GetEquivalent(Guid SecondaryUnitID, ref double count, ref Guid priceID)
    {
        // Finds the conversion row for the secondary unit. For a box unit stored with
        // MainUnitCount 12, count becomes 12. An unparsable or DBNull count gives 0. priceID
        // changes only when PricePropID holds a Guid, and no matching row leaves both refs
        // untouched.
        if (GetConvertUnits() != null && _convertUnits.Rows.Count > 0)
        {
            DataRow[] dataRow = _convertUnits.Select(Fields.SecondaryUnitID + " = '" + SecondaryUnitID + "' AND [" + Fields.GoodID + "] = '" + GoodID + "'");
            if (dataRow.Length != 0)
            {
                object unitCount = dataRow[0][Fields.MainUnitCount.ToString()];
                if (unitCount != null)
                    double.TryParse(unitCount.ToString(), out count);
                if (dataRow[0][Fields.PricePropID.ToString()] is Guid)
                    priceID = (Guid)dataRow[0][Fields.PricePropID.ToString()];
            }
        }
    }

    /// <summary>
    /// Drops the good from _cashGoods, then calls SaveConvertUnits once per row of the given table.
    /// This instance's _convertUnits is not cleared, so GetConvertUnits keeps returning the earlier
    /// table until Insert or Update resets it.
    /// </summary>
    public void SaveUnits(DataTable dtConvertUnits)
    {
        if (_cashGoods != null)
            _cashGoods.RemoveGood(GoodID);

        SqlConnection conn = new(DataBaseClass.ConnectionString);
        if (conn.State != ConnectionState.Open)
            conn.Open();
        if (dtConvertUnits != null)
        {
            for (int i = 0; i < dtConvertUnits.Rows.Count; i++)
            {
                SqlCommand cmd = new() {
                    Connection = conn,
                    CommandType = CommandType.StoredProcedure,
                    CommandText = "[dbo].[SaveConvertUnits]",
                    Parameters = {
                        new SqlParameter(Fields.GoodID.ToString(), GoodID),
                        new SqlParameter(Fields.SecondaryUnitID.ToString(), dtConvertUnits.Rows[i][Fields.SecondaryUnitID.ToString()]),
                        new SqlParameter(Fields.MainUnitCount.ToString(), dtConvertUnits.Rows[i][Fields.MainUnitCount.ToString()]),
                        new SqlParameter(Fields.PricePropID.ToString(), dtConvertUnits.Rows[i][Fields.PricePropID.ToString()])
                    }
                };
                cmd.ExecuteNonQuery();
            }
        }
        if (conn.State != ConnectionState.Closed)
            conn.Close();
    }

    public override string ToString() => GoodName;

    /// <summary>
    /// Creates a property bound to this good and its group. It is not added to Properties.
    /// </summary>
    public Property NewPropert()
    {
        Property prop = new() {
            Good = this,
            GroupID = GroupID
        };

        return prop;
    }

    public override bool Equals(object obj)
    {
        // Goods compare equal by GoodID alone, so two unsaved goods, both with Guid.Empty, are
        // equal.
        if (obj != null && obj is Good && (obj as Good).GoodID == GoodID)
            return true;
        return false;
    }

    /// <summary>
    /// Writes an opening stock entry for one good: a header document, then one detail line. A zero
    /// count returns a fresh MethodReturn without writing anything, and an empty store is refused.
    /// </summary>
    public static MethodReturn AddFirstCount(Good good, decimal count, Guid storeID, Guid supplierID, long buyUnitPrice)
    {
        MethodReturn returnVal = new();
        if (count == decimal.Zero)
            return returnVal;

        if (storeID == Guid.Empty)
        {
            returnVal.Message = "انبار نامشخص است";
            returnVal.WorkProperly = false;
            return returnVal;
        }

        returnVal = StoreEnterGoodHeaderDoc.Insert(storeID, "ابتدای دوره", false, Guid.Empty);
        // The detail is inserted only when the header succeeded and returned an ID; otherwise the
        // header's result is returned. An empty supplier falls back to the unknown supplier.
        if (returnVal.WorkProperly && returnVal.InsertedRowID != Guid.Empty)
        {
            if (supplierID == Guid.Empty)
                supplierID = BaseObjects.UnKnownSupplierID;
            returnVal = StoreEnterGoodDetailDoc.Insert(returnVal.InsertedRowID, good.GroupID, good.GoodID, supplierID, count, buyUnitPrice, storeID, true, "ابتدای دوره", good.GoodName, false, Guid.Empty);
        }
        return returnVal;
    }
}
