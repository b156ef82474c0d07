/*
 * Models a property defined for a goods group (a row of tblProperties) together with the value one
 * good holds for it (a row of tblInstanceValues). The static methods check the user's permission
 * through CheckUserPermission and then run stored procedures or SQL to insert, update, delete and
 * load definitions. GetProperty turns each loaded DataRow into an object and, when the row carries
 * IPValue, fills the two value slots. On an instance, Save picks Insert or Update from PropertyID
 * and then calls SaveValue, which writes Value for Good; _value1 keeps the loaded value and
 * _value2 the current one, and MustSave compares them to decide whether a write is needed. SetGrid
 * shows a collection in a GridEX, and GetCodesProperty keeps a static cached collection until
 * RefreshCodesProperty clears it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ValvoTo.Classes.Global;
using Janus.Windows.GridEX;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValvoTo.Classes.Goods
{
    /// <summary>
    /// Each instance is both a property definition and, once Good is set, the holder of that good's
    /// value for it. Instances compare equal by PropertyID alone.
    /// </summary>
    public class Property
    {
        #region "Fields"
        /// <summary>
        /// Passed as the section label to every CheckPermission call in this class.
        /// </summary>
        private const string _sectionName = "ویژگی ها";
        /// <summary>
        /// Used as the source name in every LogExceptions.LogThis call here.
        /// </summary>
        static readonly string _className = ClassesNameEnum.PropertyOfGroups.ToString();
        /// <summary>
        /// Value as loaded from a row by GetProperty. Outside GetProperty, only Clone writes it, so
        /// it stays the baseline that MustSave compares _value2 against.
        /// </summary>
        object _value1;
        /// <summary>
        /// Current value, set by GetProperty, the Value setter and Clone. The Value getter turns a
        /// null here into an empty string.
        /// </summary>
        object _value2;
        /// <summary>
        /// Cache for ObjectValue. The Value setter clears it when it stores a non-null value, so
        /// the next read loads the newly referenced good.
        /// </summary>
        Good _objectValue;
        #endregion

        #region Property
        public Guid PropertyID { get; set; }
        public string PropertyName { get; set; }
        public PropertyTypeEnum PropertyType { get; set; }
        public bool AllowEdit { get; set; }
        public bool AllowDelete { get; set; }
        public bool AllowShow { get; set; }
        public bool IsForce { get; set; }
        public bool IsUniqueInGroup { get; set; }
        public bool IsUniqueInDB { get; set; }
        public Guid RefrenceToGroupID { get; set; }
        public Guid GroupID { get; set; }
        /// <summary>
        /// Guid of the referenced good when PropertyType is RefrenceToGroup. It is filled by the
        /// Value setter or by GetProperty, and ObjectValue loads from it.
        /// </summary>
        public Guid RefrenceValue { get; set; }
        /// <summary>
        /// Good whose value SaveValue writes. After an insert, Save calls SaveValue only when this
        /// is set.
        /// </summary>
        public Good Good { get; set; }
        public int Row { get; set; }
        /// <summary>
        /// Not read from the tblProperties columns. GetProperty fills it from CodePropertiesClass,
        /// and Insert and Update add or remove the property in that class's list to match it.
        /// </summary>
        public bool IsCode { get; set; }
        /// <summary>
        /// Filled and synced like IsCode, but through PricePropertiesClass. SaveValue also uses the
        /// price list to block value edits by users without the price permission.
        /// </summary>
        public bool IsPrice { get; set; }
        public bool MultiValue { get; set; }
        /// <summary>
        /// Read by GetProperty when the column exists, but not sent by Insert or Update.
        /// </summary>
        public int EshopID { get; set; }

        /// <summary>
        /// True for an unsaved definition, false when both slots are null or hold equal values, and
        /// true otherwise. For example, a loaded "5" set again to "5" gives false, while "6" gives
        /// true. Equals uses the runtime type, so a loaded value and a set value of different types
        /// count as changed even when their text matches. Reading Value while _value2 is null puts
        /// "" in it, so a property with nothing loaded then reports true.
        /// </summary>
        public bool MustSave
        {
            get
            {
                if (PropertyID == Guid.Empty) return true;

                if (_value1 == null && _value2 == null) return false;
                if (_value1 != null && _value1.Equals(_value2)) return false;
                return true;
            }
        }

        /// <summary>
        /// The member names double as tblProperties column names and as stored-procedure parameter
        /// names through ToString(), so renaming a member changes the SQL the class sends.
        /// </summary>
        public enum PropertyFields
        {
            PropertyID,
            PropertyName,
            PropertyType,
            AllowEdit,
            AllowDelete,
            AllowShow,
            IsForce,
            RefrenceToGroupID,
            GroupID,
            Row,
            RefrenceValue,
            IsUniqueInGroup,
            IsUniqueInDB,
            MultiValue,
            EshopID
        }
        /// <summary>
        /// Column names of tblInstanceValues, also used as parameter names for
        /// InsertOrUpdateInstanceValue. Only the names are used in this class, not the numbers.
        /// </summary>
        public enum PropertyValueFields
        {
            InstanceID = 1,
            PropertyID,
            IPValue
        }
        /// <summary>
        /// The getter never returns null: it stores "" into an empty slot first. The setter keeps
        /// the loaded baseline in _value1 untouched, so assigning a different value makes MustSave
        /// true.
        /// </summary>
        public object Value
        {
            get
            {
                if (_value2 == null) _value2 = "";
                return _value2;
            }
            set
            {
                // A null clears the slot and returns before _objectValue is reset, so a cached
                // referenced good survives.
                if (value == null)
                {
                    _value2 = null;
                    return;
                }
                object insValue = value;
                // For reference properties the setter accepts a Good, a Guid, or text that parses
                // as a Guid. It stores the good's GoodID and also copies it into RefrenceValue. A
                // value that is neither is stored unchanged.
                if (PropertyType == PropertyTypeEnum.RefrenceToGroup)
                {
                    Good good = value as Good;
                    Guid ID;
                    // Goes through ToString, so a boxed Guid and its string form both parse. For
                    // example, the text of an existing good's ID is loaded and replaced by that
                    // good's GoodID.
                    if (good == null && Guid.TryParse(value.ToString(), out ID))
                    {
                        good = Good.Load(ID);
                        // An ID that parses but matches no good throws instead of storing a
                        // dangling reference.
                        if (good == null) throw new Exception("مقدار نامعتبر است");
                    }
                    if (good != null)
                    {
                        RefrenceValue = good.GoodID;
                        insValue = good.GoodID;
                    }
                }

                // Clears the cached good so ObjectValue reloads it from the new RefrenceValue.
                _objectValue = null;
                _value2 = insValue;
            }
        }

        /// <summary>
        /// Loads the good named by RefrenceValue on first read and caches it. A null result is not
        /// cached, so the next read tries the load again.
        /// </summary>
        public Good ObjectValue
        {
            get
            {
                if (_objectValue != null) return _objectValue;
                try
                {
                    // The flag is raised only for the Load call. The finally block sets it to
                    // false even when Load throws.
                    CheckUserPermission.FromApplication = true;
                    _objectValue = Good.Load(RefrenceValue);
                }
                finally
                {
                    CheckUserPermission.FromApplication = false;
                }
                return _objectValue;
            }
        }

        /// <summary>
        /// Counts the rows of tblInstanceValues that hold this property. It is false for an unsaved
        /// definition and for a zero count.
        /// </summary>
        public bool HaveValue
        {
            get
            {
                try
                {
                    if (PropertyID == Guid.Empty) return false;
                    SqlConnection Connection = new SqlConnection(DataBaseClass.ConnectionString);
                    SqlCommand cmd = new SqlCommand(("SELECT COUNT(*) FROM tblInstanceValues WHERE [" + PropertyValueFields.PropertyID.ToString()) + "] = '" + PropertyID.ToString() + "'", Connection);
                    if (Connection.State != ConnectionState.Open)
                        Connection.Open();
                    int cnt = 0;
                    object ret = cmd.ExecuteScalar();
                    // If the scalar cannot be parsed, cnt stays 0 and the result is false.
                    if (ret != null)
                        int.TryParse(ret.ToString(), out cnt);
                    if (Connection.State != ConnectionState.Closed)
                        Connection.Close();

                    if (cnt == 0) return false;
                    return true;
                }
                catch (Exception exp)
                {
                    LogExceptions.LogThis(_className, "Have Value", exp);
                    // Any exception is logged and reported as true, so a caller that blocks
                    // changes while values exist also blocks when the check fails.
                    return true;
                }
            }
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Runs the InsertProperties procedure and reads back the new ID, the Error text and the
        /// return value. A return of -1 means failure, with the procedure's message. Any other
        /// return succeeds only if the output ID is a Guid. isCode and isPrice are not sent to the
        /// procedure; they are applied afterwards through CodePropertiesClass and
        /// PricePropertiesClass.
        /// </summary>
        public static MethodReturn Insert(string propertyName, PropertyTypeEnum propertyType, bool allowEdit, bool allowDelete, bool allowShow, bool isForce, Guid refrenceToGroupID, Guid groupID, int row, bool isUniqueInGroup, bool isUniqueInDB, bool isCode, bool isPrice, bool multiValue)
        {
            MethodReturn result = new MethodReturn();
            try
            {
                // A denied permission returns failure with no message set.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PropertyOfGroups, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }

                SqlConnection Connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand com = new SqlCommand();
                com.Connection = Connection;
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "[dbo].[InsertProperties]";
                com.Parameters.Add(new SqlParameter(PropertyFields.PropertyName.ToString(), propertyName));
                com.Parameters.Add(new SqlParameter(PropertyFields.PropertyType.ToString(), (int)propertyType));
                com.Parameters.Add(new SqlParameter(PropertyFields.AllowEdit.ToString(), allowEdit));
                com.Parameters.Add(new SqlParameter(PropertyFields.AllowDelete.ToString(), allowDelete));
                com.Parameters.Add(new SqlParameter(PropertyFields.AllowShow.ToString(), allowShow));
                com.Parameters.Add(new SqlParameter(PropertyFields.IsForce.ToString(), isForce));
                com.Parameters.Add(new SqlParameter(PropertyFields.RefrenceToGroupID.ToString(), refrenceToGroupID));
                com.Parameters.Add(new SqlParameter(PropertyFields.GroupID.ToString(), groupID));
                com.Parameters.Add(new SqlParameter(PropertyFields.Row.ToString(), row));
                com.Parameters.Add(new SqlParameter(PropertyFields.IsUniqueInGroup.ToString(), isUniqueInGroup));
                com.Parameters.Add(new SqlParameter(PropertyFields.IsUniqueInDB.ToString(), isUniqueInDB));
                com.Parameters.Add(new SqlParameter(PropertyFields.MultiValue.ToString(), multiValue));

                // Filled by the procedure with the new row's key. If the procedure leaves it
                // unset, the check below fails and the insert is reported as not working.
                SqlParameter pID = com.Parameters.Add(PropertyFields.PropertyID.ToString(), SqlDbType.UniqueIdentifier);
                pID.Direction = ParameterDirection.Output;

                SqlParameter pMsg = com.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                pMsg.Direction = ParameterDirection.Output;

                SqlParameter ret = com.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                ret.Direction = ParameterDirection.ReturnValue;

                if (Connection.State != ConnectionState.Open)
                    Connection.Open();
                com.ExecuteNonQuery();

                if (ret.Value != null)
                {
                    int returnValue;
                    // An unparsable return value leaves returnValue at 0, which takes the success
                    // branch.
                    int.TryParse(ret.Value.ToString(), out returnValue);

                    if (returnValue == -1)
                    {
                        if (pMsg.Value != null)
                            result.Message = pMsg.Value.ToString();
                        result.WorkProperly = false;
                    }
                    else
                    {
                        // The is-Guid test rejects DBNull, which is what an unset output parameter
                        // holds.
                        if (pID.Value != null && pID.Value is Guid)
                        {
                            result.InsertedRowID = (Guid)pID.Value;
                            result.WorkProperly = true;
                            // The code and price links are written only after the property row
                            // exists and the insert succeeded, since they need InsertedRowID.
                            if (isCode) CodePropertiesClass.Insert(groupID, result.InsertedRowID);
                            if (isPrice) PricePropertiesClass.Insert(groupID, result.InsertedRowID);
                        }
                        else
                            result.WorkProperly = false;
                    }
                }
                if (Connection.State != ConnectionState.Closed)
                    Connection.Close();
                return result;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "Insert", exp);
                result.WorkProperly = false;
                result.Message = exp.Message;
                return result;
            }
        }
        /// <summary>
        /// Same flow as Insert, but through UpdateProperty and with no output ID. Note the
        /// parameter order: groupID comes before isForce here, unlike Insert, and Save passes its
        /// arguments to match. On success InsertedRowID is set to the given propertyID.
        /// </summary>
        public static MethodReturn Update(Guid propertyID, string propertyName, PropertyTypeEnum propertyType, bool allowEdit, bool allowDelete, bool allowShow, Guid groupID, bool isForce, Guid refrenceToGroupID, int row, bool isUniqueInGroup, bool isUniqueInDB, bool isCode, bool isPrice, bool multiValue)
        {
            MethodReturn result = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PropertyOfGroups, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }

                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand com = new SqlCommand();
                com.Connection = connection;
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "[dbo].[UpdateProperty]";
                com.Parameters.Add(new SqlParameter(PropertyFields.PropertyID.ToString(), propertyID));
                com.Parameters.Add(new SqlParameter(PropertyFields.PropertyName.ToString(), propertyName));
                com.Parameters.Add(new SqlParameter(PropertyFields.PropertyType.ToString(), (int)propertyType));
                com.Parameters.Add(new SqlParameter(PropertyFields.AllowEdit.ToString(), allowEdit));
                com.Parameters.Add(new SqlParameter(PropertyFields.AllowDelete.ToString(), allowDelete));
                com.Parameters.Add(new SqlParameter(PropertyFields.AllowShow.ToString(), allowShow));
                com.Parameters.Add(new SqlParameter(PropertyFields.IsForce.ToString(), isForce));
                com.Parameters.Add(new SqlParameter(PropertyFields.RefrenceToGroupID.ToString(), refrenceToGroupID));
                com.Parameters.Add(new SqlParameter(PropertyFields.GroupID.ToString(), groupID));
                com.Parameters.Add(new SqlParameter(PropertyFields.Row.ToString(), row));
                com.Parameters.Add(new SqlParameter(PropertyFields.IsUniqueInGroup.ToString(), isUniqueInGroup));
                com.Parameters.Add(new SqlParameter(PropertyFields.IsUniqueInDB.ToString(), isUniqueInDB));
                com.Parameters.Add(new SqlParameter(PropertyFields.MultiValue.ToString(), multiValue));

                SqlParameter pMsg = com.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                pMsg.Direction = ParameterDirection.Output;

                SqlParameter ret = com.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                ret.Direction = ParameterDirection.ReturnValue;

                if (connection.State != ConnectionState.Open)
                    connection.Open();
                com.ExecuteNonQuery();

                if (ret.Value != null)
                {
                    int returnValue;
                    int.TryParse(ret.Value.ToString(), out returnValue);

                    if (returnValue == -1)
                    {
                        if (pMsg.Value != null)
                            result.Message = pMsg.Value.ToString();
                        result.WorkProperly = false;
                    }
                    else
                    {
                        result.InsertedRowID = propertyID;
                        result.WorkProperly = true;
                        // Both flags are applied both ways: each property is added to or removed
                        // from the code and price lists on every successful update.
                        if (isCode) CodePropertiesClass.Insert(groupID, result.InsertedRowID); else CodePropertiesClass.Delete(groupID, result.InsertedRowID);
                        if (isPrice) PricePropertiesClass.Insert(groupID, result.InsertedRowID); else PricePropertiesClass.Delete(groupID, result.InsertedRowID);
                    }
                }
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
                return result;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "Update", exp);
                result.Message = exp.Message;
                result.WorkProperly = false;
                return result;
            }
        }
        /// <summary>
        /// Removes the definition row outright. A denied permission returns failure with no
        /// message.
        /// </summary>
        public static MethodReturn Delete(Guid propertyID)
        {
            MethodReturn result = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PropertyOfGroups, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }

                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("DELETE tblProperties WHERE [" + PropertyFields.PropertyID.ToString() + "] = '" + propertyID.ToString() + "'", connection);
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                cmd.ExecuteNonQuery();
                result.WorkProperly = true;
                if (connection.State != ConnectionState.Closed)
                    connection.Close();
                return result;
            }
            catch (Exception exp)
            {
                // A failed delete whose server message starts with this text becomes a fixed user
                // message and is not logged. Any other error is logged and its own message
                // returned.
                if (exp.Message.StartsWith("The DELETE statement conflicted"))
                {
                    result.Message = "از این ویژگی استفاده شده و شما مجاز به حذف آن نمیباشید";
                    result.WorkProperly = false;
                    return result;
                }
                LogExceptions.LogThis(_className, "Delete", exp);
                result.Message = exp.Message;
                result.WorkProperly = false;
                return result;
            }
        }

        /// <summary>
        /// Returns null when permission is denied, when no row matches, or when an error occurs, so
        /// callers cannot tell these cases apart. The row has no IPValue column, so both value
        /// slots stay null.
        /// </summary>
        public static Property Load(Guid propertyID)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PropertyOfGroups, UserAllowsEnum.AllowSelect, _sectionName)) return null;
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dap = new SqlDataAdapter("SELECT * FROM tblProperties WHERE [" + PropertyFields.PropertyID.ToString() + "] = '" + propertyID.ToString() + "'", connection);
                DataTable dt = new DataTable();
                dap.Fill(dt);
                if (dt.Rows.Count == 0) return null;
                return GetProperty(dt.Rows[0]);
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "Load by Guid", exp);
                return null;
            }
        }

        /// <summary>
        /// Returns every definition with the given name, or an empty collection when none match. It
        /// returns null on denied permission or error.
        /// </summary>
        public static PropertyCollection Load(string propertyName)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.PropertyOfGroups, UserAllowsEnum.AllowSelect, _sectionName)) return null;

                PropertyCollection result = new PropertyCollection();
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dap = new SqlDataAdapter("SELECT * FROM tblProperties WHERE [" + PropertyFields.PropertyName.ToString() + "] = @PropertyName", connection);
                // Apostrophes are stripped before matching, so "a'b" is searched as "ab" and
                // cannot match a stored name that still contains the apostrophe.
                dap.SelectCommand.Parameters.Add(new SqlParameter("@PropertyName", propertyName.Replace("'", "")));
                DataTable dt = new DataTable();
                dap.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Property prop = GetProperty(dt.Rows[i]);
                    if (prop != null) result.Add(prop);
                }
                return result;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "Load by Name", exp);
                return null;
            }
        }

        /// <summary>
        /// Maps any DataRow that has at least PropertyID, checking each column for presence, so
        /// rows from joins or from the instance-value table also work. Unparsable flags become
        /// false and an unparsable type becomes enum value 0. Any exception, such as reading a
        /// column the row lacks, is logged and gives null.
        /// </summary>
        public static Property GetProperty(DataRow dr)
        {
            try
            {
                if (dr == null || dr.ItemArray.Length == 0) return null;

                Property prop = new Property();

                if (dr.Table.Columns[PropertyFields.PropertyID.ToString()] != null)
                {
                    if (dr[PropertyFields.PropertyID.ToString()] is Guid)
                        prop.PropertyID = (Guid)dr[PropertyFields.PropertyID.ToString()];
                }
                // A missing or DBNull PropertyID rejects the whole row. The list loaders skip such
                // nulls.
                if (prop.PropertyID == Guid.Empty) return null;
                if (dr.Table.Columns[PropertyFields.PropertyName.ToString()] != null)
                    prop.PropertyName = dr[PropertyFields.PropertyName.ToString()].ToString();

                if (dr.Table.Columns[PropertyFields.PropertyType.ToString()] != null)
                {
                    int propertyType;
                    int.TryParse(dr[PropertyFields.PropertyType.ToString()].ToString(), out propertyType);
                    prop.PropertyType = (PropertyTypeEnum)propertyType;
                }

                if (dr.Table.Columns[PropertyFields.AllowEdit.ToString()] != null)
                {
                    bool v;
                    // A bit column's ToString is "True" or "False", which bool.TryParse reads. Any
                    // other text leaves v false.
                    bool.TryParse(dr[PropertyFields.AllowEdit.ToString()].ToString(), out v);
                    prop.AllowEdit = v;
                }

                if (dr.Table.Columns[PropertyFields.AllowDelete.ToString()] != null)
                {
                    bool v;
                    bool.TryParse(dr[PropertyFields.AllowDelete.ToString()].ToString(), out v);
                    prop.AllowDelete = v;
                }

                if (dr.Table.Columns[PropertyFields.AllowShow.ToString()] != null)
                {
                    bool v;
                    bool.TryParse(dr[PropertyFields.AllowShow.ToString()].ToString(), out v);
                    prop.AllowShow = v;
                }

                if (dr.Table.Columns[PropertyFields.IsForce.ToString()] != null)
                {
                    bool v;
                    bool.TryParse(dr[PropertyFields.IsForce.ToString()].ToString(), out v);
                    prop.IsForce = v;
                }

                if (dr.Table.Columns[PropertyFields.IsUniqueInGroup.ToString()] != null)
                {
                    bool v;
                    bool.TryParse(dr[PropertyFields.IsUniqueInGroup.ToString()].ToString(), out v);
                    prop.IsUniqueInGroup = v;
                }

                if (dr.Table.Columns[PropertyFields.IsUniqueInDB.ToString()] != null)
                {
                    bool v;
                    bool.TryParse(dr[PropertyFields.IsUniqueInDB.ToString()].ToString(), out v);
                    prop.IsUniqueInDB = v;
                }

                if (dr.Table.Columns[PropertyFields.RefrenceToGroupID.ToString()] != null)
                {
                    if (dr[PropertyFields.RefrenceToGroupID.ToString()] is Guid)
                        prop.RefrenceToGroupID = (Guid)dr[PropertyFields.RefrenceToGroupID.ToString()];
                }

                if (dr.Table.Columns[PropertyFields.GroupID.ToString()] != null)
                {
                    if (dr[PropertyFields.GroupID.ToString()] is Guid)
                        prop.GroupID = (Guid)dr[PropertyFields.GroupID.ToString()];
                }

                if (dr.Table.Columns[PropertyFields.RefrenceValue.ToString()] != null)
                {
                    if (dr[PropertyFields.RefrenceValue.ToString()] is Guid)
                        prop.RefrenceValue = (Guid)dr[PropertyFields.RefrenceValue.ToString()];
                }

                if (dr.Table.Columns[PropertyFields.Row.ToString()] != null)
                {
                    int rv;
                    int.TryParse(dr[PropertyFields.Row.ToString()].ToString(), out rv);
                    prop.Row = rv;
                }

                if (dr.Table.Columns[PropertyFields.MultiValue.ToString()] != null)
                {
                    bool v;
                    bool.TryParse(dr[PropertyFields.MultiValue.ToString()].ToString(), out v);
                    prop.MultiValue = v;
                }

                if (dr.Table.Columns[PropertyFields.EshopID.ToString()] != null)
                {
                    int rv;
                    int.TryParse(dr[PropertyFields.EshopID.ToString()].ToString(), out rv);
                    prop.EshopID = rv;
                }

                if (dr.Table.Columns[PropertyValueFields.IPValue.ToString()] != null)
                {
                    // IPValue is present only when the row comes with an instance value. Reference
                    // properties take their value from the RefrenceValue cell instead, which then
                    // must exist, or the indexer throws and the whole row maps to null. Both slots
                    // get the same value, so a freshly loaded property has MustSave false.
                    if (prop.PropertyType != PropertyTypeEnum.RefrenceToGroup)
                    {
                        // The indexer returns DBNull rather than null, and DBNull's text is empty.
                        // An empty cell therefore falls to the else branch, which stores the raw
                        // cell, DBNull included.
                        if (prop.PropertyType == PropertyTypeEnum.Boolean && dr[PropertyValueFields.IPValue.ToString()] != null && dr[PropertyValueFields.IPValue.ToString()].ToString() != string.Empty)
                        {
                            // "0" and any casing of "false" become false. Every other non-empty
                            // text, such as "1" or "True", becomes true. This is how the
                            // "True"/"False" text written by SaveValue reads back as a bool.
                            if (dr[PropertyValueFields.IPValue.ToString()].ToString() == "0" || dr[PropertyValueFields.IPValue.ToString()].ToString().ToUpper() == "FALSE")
                                prop._value1 = prop._value2 = false;
                            else
                                prop._value1 = prop._value2 = true;
                        }
                        else
                        {
                            prop._value1 = prop._value2 = dr[PropertyValueFields.IPValue.ToString()];
                        }

                    }
                    else
                        prop._value1 = prop._value2 = dr[PropertyFields.RefrenceValue.ToString()];
                }
                // Two lookups are made for each mapped row, so the list loaders pay them once per
                // property.
                prop.IsCode = CodePropertiesClass.PropIsCode(prop.PropertyID);
                prop.IsPrice = PricePropertiesClass.PropIsPrice(prop.PropertyID);
                return prop;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetProperty", exp);
                return null;
            }
        }
        /// <summary>
        /// Unlike Load, there is no permission check. It returns an empty string when no row
        /// matches or on error.
        /// </summary>
        public static string GetPropName(Guid propertyID)
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dap = new SqlDataAdapter("SELECT [" + PropertyFields.PropertyName.ToString() + "] FROM tblProperties WHERE [" + PropertyFields.PropertyID.ToString() + "] = '" + propertyID.ToString() + "'", connection);
                DataTable dt = new DataTable();
                dap.Fill(dt);
                if (dt.Rows.Count > 0)
                    return dt.Rows[0][0].ToString();
                return string.Empty;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "Delete", exp);
                return string.Empty;
            }
        }

        /// <summary>
        /// Binds a four-column DataTable to the grid, hiding properties whose AllowShow is false
        /// unless the current user is an admin. It then hides every grid column and re-shows the
        /// chosen ones in order. It returns false, shows the label and hides the grid when the user
        /// lacks select permission.
        /// </summary>
        public static bool SetGrid(PropertyCollection properties, GridEX gridEx, Label lblNotPermissionForUsers, bool justShowName)
        {
            if (CheckUserPermission.CheckPermission(ClassesNameEnum.PropertyOfGroups).AllowSelect)
            {
                lblNotPermissionForUsers.Visible = false;
                if (properties != null && properties.Count != 0)
                {

                    DataTable dt = new DataTable(); ;
                    // Columns added by name only are string-typed, so Row and PropertyID are held
                    // as text in this table.
                    dt.Columns.Add(PropertyFields.Row.ToString());
                    dt.Columns.Add(PropertyFields.PropertyName.ToString());
                    dt.Columns.Add(PropertyFields.PropertyType.ToString());
                    dt.Columns.Add(PropertyFields.PropertyID.ToString());
                    foreach (Property property in properties)
                    {
                        if (property.AllowShow || ValvoToUtilityClass.CurrentUserIsAdmin)
                        {
                            DataRow dr = dt.NewRow();
                            dr[PropertyFields.Row.ToString()] = property.Row;
                            dr[PropertyFields.PropertyName.ToString()] = property.PropertyName;
                            dr[PropertyFields.PropertyID.ToString()] = property.PropertyID;
                            // Maps each type to a fixed display label. A PropertyTypeEnum value
                            // not listed here leaves the cell empty.
                            switch (property.PropertyType)
                            {
                                case PropertyTypeEnum.Boolean:
                                    dr[PropertyFields.PropertyType.ToString()] = "بولین";
                                    break;
                                case PropertyTypeEnum.Date:
                                    dr[PropertyFields.PropertyType.ToString()] = "تاریخ";
                                    break;
                                case PropertyTypeEnum.Decimal:
                                    dr[PropertyFields.PropertyType.ToString()] = "اعداد اعشاری";
                                    break;
                                case PropertyTypeEnum.Integer:
                                    dr[PropertyFields.PropertyType.ToString()] = "اعداد صحیح";
                                    break;
                                case PropertyTypeEnum.RefrenceToGroup:
                                    dr[PropertyFields.PropertyType.ToString()] = "لیست";
                                    break;
                                case PropertyTypeEnum.String:
                                    dr[PropertyFields.PropertyType.ToString()] = "متن";
                                    break;
                            }
                            dt.Rows.Add(dr);
                        }
                    }
                    // RetrieveStructure rebuilds the grid columns from the new table, so the
                    // column setup below runs on fresh columns.
                    gridEx.DataSource = dt;
                    gridEx.RetrieveStructure();
                }
                else
                    gridEx.DataSource = null;

                // When the collection is empty, DataSource is cleared but the root table is still
                // configured here if the grid already has one.
                if (gridEx.RootTable != null)
                {

                    foreach (GridEXColumn column in gridEx.RootTable.Columns)
                    {
                        if (column.Type == typeof(long) || column.Type == typeof(int))
                        {
                            column.FormatMode = Janus.Windows.GridEX.FormatMode.Always;
                            column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                            column.FormatString = "{0:#,#}";
                        }
                        // Every column is hidden first. Only the columns switched on below are
                        // shown, and pos assigns them consecutive positions from 0.
                        column.Visible = false;
                    }

                    int pos = 0;
                    if (gridEx.RootTable.Columns[PropertyFields.Row.ToString()] != null)
                    {
                        gridEx.RootTable.Columns[PropertyFields.Row.ToString()].Caption = "ردیف";
                        gridEx.RootTable.Columns[PropertyFields.Row.ToString()].Position = pos;
                        gridEx.RootTable.Columns[PropertyFields.Row.ToString()].Visible = true;
                        gridEx.RootTable.Columns[PropertyFields.Row.ToString()].Width = 70;
                        pos++;
                    }

                    if (gridEx.RootTable.Columns[PropertyFields.PropertyName.ToString()] != null)
                    {
                        gridEx.RootTable.Columns[PropertyFields.PropertyName.ToString()].Caption = "نام";
                        gridEx.RootTable.Columns[PropertyFields.PropertyName.ToString()].Position = pos;
                        gridEx.RootTable.Columns[PropertyFields.PropertyName.ToString()].Visible = true;
                        pos++;
                    }

                    // With justShowName set, the type column stays hidden and the ID column, if
                    // shown, moves up one position.
                    if (!justShowName)
                    {
                        if (gridEx.RootTable.Columns[PropertyFields.PropertyType.ToString()] != null)
                        {
                            gridEx.RootTable.Columns[PropertyFields.PropertyType.ToString()].Caption = "نوع";
                            gridEx.RootTable.Columns[PropertyFields.PropertyType.ToString()].Position = pos;
                            gridEx.RootTable.Columns[PropertyFields.PropertyType.ToString()].Visible = true;
                            pos++;
                        }
                    }
                    
                    // Only admins see the raw PropertyID column.
                    if (ValvoToUtilityClass.CurrentUserIsAdmin)
                    {
                        if (gridEx.RootTable.Columns[PropertyFields.PropertyID.ToString()] != null)
                        {
                            gridEx.RootTable.Columns[PropertyFields.PropertyID.ToString()].Caption = "ID";
                            gridEx.RootTable.Columns[PropertyFields.PropertyID.ToString()].Position = pos;
                            gridEx.RootTable.Columns[PropertyFields.PropertyID.ToString()].Visible = true;
                            pos++;
                        }
                    }
                    
                    gridEx.ColumnAutoResize = true;
                    gridEx.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
                    // This width of 60 replaces the 70 set above, because it runs later.
                    if (gridEx.RootTable.Columns[PropertyFields.Row.ToString()] != null)
                    {
                        gridEx.RootTable.Columns[PropertyFields.Row.ToString()].Width = 60;
                        gridEx.RootTable.SortKeys.Add(PropertyFields.Row.ToString(), Janus.Windows.GridEX.SortOrder.Ascending);
                    }
                }
                return true;
            }
            else
            {
                lblNotPermissionForUsers.Visible = true;
                gridEx.Visible = false;
                return false;
            }
        }

        private static PropertyCollection _CodesProperties = null;
        public static PropertyCollection GetCodesProperty()
        {
            try
            {
                // The collection is built on first call and then shared by every caller until
                // RefreshCodesProperty resets it. Changes to code properties made in between are
                // not seen.
                if (_CodesProperties != null) return _CodesProperties;
                _CodesProperties = new PropertyCollection();
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                // Selects only the tblProperties columns, so the value slots of these objects stay
                // null.
                SqlDataAdapter dap = new SqlDataAdapter("SELECT dbo.tblProperties.* FROM dbo.tblProperties INNER JOIN dbo.tblCodeProperties ON dbo.tblProperties.PropertyID = dbo.tblCodeProperties.PropertyID", connection);
                DataTable dt = new DataTable();
                dap.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Property prop = GetProperty(dt.Rows[i]);
                    if (prop != null) _CodesProperties.Add(prop);
                }
                return _CodesProperties;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Clears the cache so the next GetCodesProperty call rebuilds it from the database.
        /// </summary>
        public static void RefreshCodesProperty()
        {
            _CodesProperties = null;
        }

        public static decimal ConvertCount(Good good, decimal count)
        {
            return decimal.Zero;
        }

        public static int GetAllPropsCount()
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dap = new SqlDataAdapter("SELECT COUNT(*) FROM tblProperties", connection);
                DataTable dt = new DataTable();
                dap.Fill(dt);
                // Returns 1 when the query yields no row or fails. A cell that cannot be parsed
                // gives 0.
                if (dt.Rows.Count == 0) return 1;
                int result;
                int.TryParse(dt.Rows[0][0].ToString(), out result);
                return result;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetAllPropsCount", exp);
                return 1;
            }
        }
        public static PropertyCollection GetAllProps(bool checkAllowShow)
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                string sql = "SELECT * FROM tblProperties";
                // With the filter on, only rows whose AllowShow is true are returned. The 'True'
                // text is compared against the column by the server.
                if (checkAllowShow)
                    sql = "SELECT * FROM tblProperties WHERE [" + PropertyFields.AllowShow.ToString() + "] = 'True'";
                SqlDataAdapter dap = new SqlDataAdapter(sql, connection);
                DataTable dt = new DataTable();
                dap.Fill(dt);
                PropertyCollection result = new PropertyCollection();
                if (dt.Rows.Count != 0)
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Property prop = GetProperty(dt.Rows[i]);
                        if (prop != null)
                            result.Add(prop);
                    }
                return result;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetAllProps", exp);
                return null;
            }
        }

        /// <summary>
        /// Returns visible definitions whose type value is 2. Which PropertyTypeEnum member has
        /// that value is fixed by the enum. It returns null on error.
        /// </summary>
        public static PropertyCollection GetAllStringTypeProps()
        {
            try
            {
                SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter dap = new SqlDataAdapter("SELECT * FROM tblProperties WHERE [" + PropertyFields.AllowShow.ToString() + "] = 'True' AND [" + PropertyFields.PropertyType.ToString() + "] = '2'", connection);
                DataTable dt = new DataTable();
                dap.Fill(dt);
                PropertyCollection result = new PropertyCollection();
                if (dt.Rows.Count != 0)
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Property prop = GetProperty(dt.Rows[i]);
                        if (prop != null)
                            result.Add(prop);
                    }
                return result;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "GetAllStringTypeProps", exp);
                return null;
            }
        }

        /// <summary>
        /// Builds the template values for new goods. It reads the instance values stored under
        /// BaseObjects.DefaultValuesGoodID, puts each one on the matching visible property, and
        /// drops the property whose ID equals BaseObjects.ChattelGoodSerial. There is no catch
        /// here, so errors reach the caller.
        /// </summary>
        public static PropertyCollection GetDefaultValues()
        {
            SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
            SqlDataAdapter dap = new SqlDataAdapter("SELECT * FROM tblInstanceValues WHERE InstanceID = '" + BaseObjects.DefaultValuesGoodID.ToString() + "'", connection);
            DataTable dt = new DataTable();
            dap.Fill(dt);

            // GetAllProps returns null on error, and that null reaches the foreach below.
            PropertyCollection properties = GetAllProps(true);
            Property prop = null;
            foreach (Property property in properties)
            {
                // IDs are compared as lower-case text, so a difference in casing between the two
                // Guid strings cannot cause a miss.
                if (property.PropertyID.ToString().ToLower() == BaseObjects.ChattelGoodSerial.ToString().ToLower()) prop = property;
                DataRow[] rows = dt.Select("PropertyID = '" + property.PropertyID.ToString() + "'");
                if (rows.Length != 0)
                {
                    // Assigned through the setter, so _value1 stays null and MustSave reports true
                    // for each property given a value. A reference value is resolved with
                    // Good.Load and throws if no good matches.
                    property.Value = rows[0]["IPValue"];
                }
            }
            properties.Remove(prop);
            return properties;
        }

        public MethodReturn Save(bool saveValue = true)
        {
            MethodReturn result = new MethodReturn();
            if (GroupID == Guid.Empty) { result.WorkProperly = false; result.Message = "گروه نا مشخص است"; }
            // An empty PropertyID means the definition is new and gets inserted. Otherwise it is
            // updated and the method returns inside the else branch.
            if (PropertyID == Guid.Empty)

                result = Insert(PropertyName, PropertyType, AllowEdit, AllowDelete, AllowShow, IsForce, RefrenceToGroupID, GroupID, Row, IsUniqueInGroup, IsUniqueInDB, IsCode, IsPrice, MultiValue);
            else
            {
                result = Update(PropertyID, PropertyName, PropertyType, AllowEdit, AllowDelete, AllowShow, GroupID, IsForce, RefrenceToGroupID, Row, IsUniqueInGroup, IsUniqueInDB, IsCode, IsPrice, MultiValue);
                // After an update, SaveValue(false) writes the value only when MustSave reports a
                // change. It runs whether or not Update succeeded, and a SaveValue failure
                // replaces the result's status and message.
                if (saveValue)
                {
                    MethodReturn tmp = SaveValue(false);
                    if (!tmp.WorkProperly) { result.WorkProperly = tmp.WorkProperly; result.Message = tmp.Message; }
                }
                return result;
            }

            // The new ID is stored before the value is saved, because SaveValue refuses to write
            // with an empty PropertyID.
            PropertyID = result.InsertedRowID;
            if (result.WorkProperly)
                if (PropertyID != Guid.Empty)
                    if (Good != null)
                    {
                        // force is true here so the first value of a new property is written even
                        // if the two slots match.
                        MethodReturn methodReturn = SaveValue(true);
                        if (!methodReturn.WorkProperly) { result.WorkProperly = methodReturn.WorkProperly; result.Message = methodReturn.Message; }
                    }

            return result;
        }
        public MethodReturn Delete(ref string message)
        {
            return Property.Delete(PropertyID);
        }
        public override string ToString()
        {
            return PropertyName;
        }
        /// <summary>
        /// Writes Value for Good through InsertOrUpdateInstanceValue. The checks run in this order:
        /// value-update permission, the rule against negative stock for BOM goods, whether a write
        /// is needed, presence of PropertyID and Good, and finally the price-edit permission, which
        /// only matters for price properties. When nothing changed and force is false, it reports
        /// success without touching the database.
        /// </summary>
        public MethodReturn SaveValue(bool force = false)
        {
            MethodReturn result = new MethodReturn();
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GoodPropertyValue, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    result.WorkProperly = false;
                    return result;
                }

                if (Good != null && Good.IsBOM)
                {
                    // For a BOM good, the negative-count property may not be set to true.
                    if (PropertyID == BaseObjects.GoodNegativeCountPropertyID)
                    {
                        if (Value != null)
                        {
                            bool negetaiveCount;
                            // bool.TryParse accepts "True" or "true" but not "1", so a stored "1"
                            // does not trigger this block.
                            bool.TryParse(Value.ToString(), out negetaiveCount);
                            if (negetaiveCount)
                            {
                                result.Message = "ثبت موجودی منفی برای کالای تولیدی مقدور نمیباشد";
                                result.WorkProperly = false;
                                return result;
                            }
                        }
                    }
                }
                

                if (MustSave || force)
                {
                    if (PropertyID != Guid.Empty)
                    {
                        if (Good != null && Good.GoodID != Guid.Empty)
                        {
                                // The flag is cleared for the price-edit check and then restored
                                // to its saved value on both the denied and the allowed path, so
                                // this method leaves it as it found it.
                                bool _fromApplication = CheckUserPermission.FromApplication;
                                CheckUserPermission.FromApplication = false;
                                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.EditGoodPriceValue, UserAllowsEnum.AllowUpdate, "ویرایش قیمت کالا", false))
                                {
                                    CheckUserPermission.FromApplication = _fromApplication;
                                    // A user without the price-edit permission can still save
                                    // values of non-price properties.
                                    if (PricePropertiesClass.GetAllPriceProperties().FindProperty(PropertyID) != null)
                                    {
                                        result.Message = "شما اجازه ویرایش قیمت را ندارید";
                                        result.WorkProperly = false;
                                        return result;
                                    }
                                }
                                CheckUserPermission.FromApplication = _fromApplication;
                            SqlConnection connection = new SqlConnection(DataBaseClass.ConnectionString);
                            SqlCommand com = new SqlCommand();
                            com.Connection = connection;
                            com.CommandType = CommandType.StoredProcedure;
                            com.CommandText = "[dbo].[InsertOrUpdateInstanceValue]";
                            com.Parameters.Add(new SqlParameter(PropertyValueFields.InstanceID.ToString(), Good.GoodID));
                            com.Parameters.Add(new SqlParameter(PropertyValueFields.PropertyID.ToString(), PropertyID));
                            // The value is sent as text. A bool becomes "True" or "False", and a
                            // reference becomes its Guid string; GetProperty reads both forms
                            // back.
                            string tmpValue = string.Empty;
                            if (Value != null)
                                tmpValue = Value.ToString();
                            com.Parameters.Add(new SqlParameter(PropertyValueFields.IPValue.ToString(), tmpValue));
                            SqlParameter pMsg = com.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                            pMsg.Direction = ParameterDirection.Output;

                            if (connection.State != ConnectionState.Open)
                                connection.Open();

                            // A row count of -1 from ExecuteNonQuery is treated as failure, with
                            // the procedure's Error output used as the message.
                            if (com.ExecuteNonQuery() == -1)
                            {
                                if (pMsg.Value != null)
                                    result.Message = pMsg.Value.ToString();
                                result.WorkProperly = false;
                            }
                            else
                                result.WorkProperly = true;

                            if (connection.State != ConnectionState.Closed)
                                connection.Close();
                        }
                        else
                        {
                            // A Good that is missing or has an empty GoodID gets the shared
                            // not-found message.
                            result.WorkProperly = false;
                            result.Message = Properties.MyStrings.Default.GoodNotFound;
                        }
                    }
                    else
                    {
                        result.WorkProperly = false;
                        result.Message = "آی دی ویژگی خالی است";
                    }
                }
                else
                    result.WorkProperly = true;

                return result;
            }
            catch (Exception exp)
            {
                LogExceptions.LogThis(_className, "SaveInstanceValue", exp);
                result.WorkProperly = false;
                result.Message = exp.Message;
                return result;
            }
        }
        /// <summary>
        /// Identity rests on PropertyID alone, so two unsaved definitions, both with Guid.Empty,
        /// compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is Property && (obj as Property).PropertyID == this.PropertyID)
                return true;
            return false;
        }

        /// <summary>
        /// Reading Value on the original runs its getter, which puts "" into an empty _value2.
        /// PropertyType is assigned after Value in the initializer, so the setter sees the new
        /// object's default type, not the original's. _objectValue is not copied, so the clone
        /// loads its referenced good again on first read.
        /// </summary>
        public Property Clone()
        {
            // Good is shared with the clone, not copied. The value slots are copied last, so the
            // clone keeps the original's saved state even after the Value setter runs.
            // MultiValue is left false: SearchGoodUserControl's range editors need a single-value
            // control.
            return new Property
            {
                PropertyName = PropertyName,
                PropertyID = PropertyID,
                IsForce = IsForce,
                IsUniqueInDB = IsUniqueInDB,
                IsUniqueInGroup = IsUniqueInGroup,
                AllowDelete = AllowDelete,
                AllowEdit = AllowEdit,
                AllowShow = AllowShow,
                GroupID = GroupID,
                Good = Good,
                Row = Row,
                IsCode = IsCode,
                IsPrice = IsPrice,
                EshopID = EshopID,
                RefrenceToGroupID = RefrenceToGroupID,
                RefrenceValue = RefrenceValue,
                Value = Value,
                _value1 = _value1,
                _value2 = _value2,
                PropertyType = PropertyType
            };
        }
        #endregion
    }
}
