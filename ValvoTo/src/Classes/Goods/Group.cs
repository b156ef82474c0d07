/*
 * Represents a goods group row from tblGroups and wraps the SQL Server access around it. Static
 * methods insert, update, delete, load and query groups, their goods and their properties. Each
 * instance lazily caches its children, parent, goods, properties and a goods-with-properties table
 * in private fields, which the Refresh methods and GetChilds reset. The tree is held through
 * ParentGroupID: a group whose ParentGroupID equals its own GroupID acts as a top of the tree, and
 * the child queries drop that self-link. Save picks Insert or Update by whether GroupID is empty,
 * then saves the property list and clears caches, while SetGrid lays out the cached goods tables
 * of one or more groups in a grid view. Most errors are logged through LogExceptions and turned
 * into null, zero, false or an empty string rather than rethrown.
 */
using System.Collections;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Media;
using ValvoTo.Classes.OtherTables;
using Janus.Windows.GridEX;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Global;
using ExtendedGridEX;

namespace ValvoTo.Classes.Goods
{
    /// <summary>
    /// گروه های نگهداری اطلاعات کالاهای تعریف شده توزع مدیریت
    /// </summary>
    public class Group
    {
        /// <summary>
        /// Primary key; Guid.Empty means the group has not been inserted yet, which is how Save
        /// decides between Insert and Update.
        /// </summary>
        public Guid GroupID { get; set; }
        public String GroupName { get; set; }
        /// <summary>
        /// Parent's GroupID. Save sets it to the group's own new ID when it was empty, so a
        /// top-level group points to itself; Childs, GetChildsID2 and GetTree rely on that
        /// self-link being filtered out or used as a stop.
        /// </summary>
        public Guid ParentGroupID { get; set; }
        public bool InheritParentProperties { get; set; }
        public bool Active { get; set; }
        public bool Show { get; set; }
        public bool UserCanEdit { get; set; }
        /// <summary>
        /// Group code kept as text; Insert, Update and GetGroup use "0" when none is given, and
        /// CheckDouplicate ignores rows whose code is "0".
        /// </summary>
        public string Code { get; set; }


        #region Collections
        /// <summary>
        /// The lazy caches below share one pattern: the backing field stays null until the getter
        /// first reads it, and only the Refresh methods, GetChilds or the Goods setter put it back
        /// to null, so later database changes are not seen until then.
        /// </summary>
        private PropertyCollection _allProperties;
        /// <summary>
        /// Properties for this group as returned by the GetGroupAllProperties procedure, limited by
        /// AllowShow for non-admins; a failed load returns null, so the next access tries again.
        /// </summary>
        public PropertyCollection AllProperties
        {
            get
            {
                if (_allProperties == null)
                {
                    _allProperties = GetAllProperties(this);
                }
                return _allProperties;
            }
        }

        /// <summary>
        /// Static, so one cache is shared by every Group instance; RefreshProps on any instance
        /// clears it for all of them.
        /// </summary>
        private static PropertyCollection _allPropertiesInDB;
        public static PropertyCollection AllPropertiesInDB
        {
            get
            {
                if (_allPropertiesInDB == null)
                {
                    _allPropertiesInDB = GetAllPropertiesInDB();
                }
                return _allPropertiesInDB;
            }
        }

        private PropertyCollection _properties;
        /// <summary>
        /// Only properties whose GroupID is this group's, with no AllowShow filtering; Save writes
        /// this collection back.
        /// </summary>
        public PropertyCollection Properties
        {
            get
            {
                if (_properties == null)
                {
                    _properties = GetProperties(this);
                }
                return _properties;
            }
        }

        private GroupCollection _childs;
        /// <summary>
        /// Direct children, read once and then cached; call GetChilds to read them again.
        /// </summary>
        public GroupCollection Childs
        {
            get
            {
                if (_childs == null)
                {
                    // The sort column comes from the application setting: GroupCode when
                    // SortByGroupCode is on, otherwise GroupName. The enum name is written
                    // straight into ORDER BY, so enum member names must match column names.
                    Group.Fields sortBy = Fields.GroupName;
                    if (ValvoTo.Properties.Settings.Default.SortByGroupCode) sortBy = Fields.GroupCode;
                    SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                    // The GroupID <> condition drops the group itself, since a top-level group
                    // stores its own ID as parent and would otherwise appear as its own child.
                    SqlDataAdapter DA = new SqlDataAdapter("SELECT * FROM tblGroups WHERE ParentGroupID = '" +
                        GroupID.ToString() + "' AND GroupID <> '" + GroupID.ToString() + "' ORDER BY " +
                        sortBy, conn);
                    DataTable dt = new DataTable();
                    DA.Fill(dt);
                    _childs = new GroupCollection();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Rows that GetGroup cannot map (it logs and returns null) are skipped
                        // rather than added.
                        Group g = GetGroup(dt.Rows[i]);
                        if (g != null)
                        {
                            _childs.Add(g);
                        }
                    }
                }
                return _childs;
            }
        }

        private Group _parent;
        /// <summary>
        /// Loaded through GetParent, which goes through Load and its permission check, so this is
        /// null when the user lacks select permission or the parent row is missing. For a
        /// self-parented group it is a separate instance with the same GroupID.
        /// </summary>
        public Group Parent
        {
            get
            {
                if (_parent == null)
                {
                    _parent = GetParent(this);
                }
                return _parent;
            }
        }

        private GoodCollection _goods;
        /// <summary>
        /// Goods of this group ordered by name. If GetGoods fails it returns null, which leaves the
        /// cache empty so the next access queries again. The setter lets callers supply or clear
        /// the list.
        /// </summary>
        public GoodCollection Goods
        {
            get
            {
                if (_goods == null)
                {
                    _goods = GetGoods(GroupID);
                }
                return _goods;
            }
            set { _goods = value; }
        }
        #endregion

        #region Database Data


        /// <summary>
        /// اضافه کردن رکورد جدید
        /// </summary>
        public static MethodReturn Insert(String groupName, Guid parentGroupID, bool inheritParentProperties, bool active, bool show, bool userCanEdit, string code)
        {
            // The result object carries the outcome back to Save and other callers through
            // WorkProperly, Message and, on success, InsertedRowID.
            MethodReturn mr = new MethodReturn();
            try
            {
                // A denied permission returns at once with WorkProperly false and no Message, so
                // callers see a failure without text.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GoodGroups, UserAllowsEnum.AllowInsert, _sectionName))
                {
                    mr.WorkProperly = false;
                    return mr;
                }
                // "0" stands for no code, matching the default GetGroup gives and the value
                // CheckDouplicate skips.
                if (code == null)
                    code = "0";

                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand();
                cm.Connection = conn;
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "[dbo].[InsertGroup]";
                // Parameter names are the enum member names, so renaming a Fields member changes
                // the name sent to the stored procedure.
                cm.Parameters.Add(new SqlParameter(Fields.GroupName.ToString(), groupName));
                cm.Parameters.Add(new SqlParameter(Fields.ParentGroupID.ToString(), parentGroupID));
                cm.Parameters.Add(new SqlParameter(Fields.InheritParentProperties.ToString(), inheritParentProperties));
                cm.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));
                cm.Parameters.Add(new SqlParameter(Fields.Show.ToString(), show));
                cm.Parameters.Add(new SqlParameter(Fields.UserCanEdit.ToString(), userCanEdit));
                cm.Parameters.Add(new SqlParameter(Fields.GroupCode.ToString(), code));

                // The procedure hands back the new key through this output parameter, an error
                // text through Error and a status through the return value.
                SqlParameter outid = cm.Parameters.Add(Fields.GroupID.ToString(), SqlDbType.UniqueIdentifier);
                outid.Direction = ParameterDirection.Output;
                SqlParameter Err = cm.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                Err.Direction = ParameterDirection.Output;
                SqlParameter spReturn = cm.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturn.Direction = ParameterDirection.ReturnValue;

                if (conn.State != ConnectionState.Open)
                    conn.Open();
                cm.ExecuteNonQuery();

                // A return value of -1 marks failure, with the text taken from Error. Any other
                // integer, or a value that does not parse (TryParse leaves 0), counts as success.
                if (spReturn.Value != null)
                {
                    int res;
                    int.TryParse(spReturn.Value.ToString(), out res);
                    if (res == -1)
                    {
                        if (Err.Value != null)
                        {
                            mr.Message = Err.Value.ToString();
                        }
                        mr.WorkProperly = false;
                    }
                    else
                    {
                        // InsertedRowID is set only when the output really holds a Guid; a DBNull
                        // output leaves it untouched.
                        if (outid.Value != null && outid.Value is Guid)
                        {
                            mr.InsertedRowID = (Guid)outid.Value;
                        }
                        mr.WorkProperly = true;
                    }
                }

                if (conn.State != ConnectionState.Closed)
                    conn.Close();
            }
            catch (Exception err)
            {
                // The exception is logged and its message returned, so callers get a failed
                // MethodReturn instead of an exception.
                LogExceptions.LogThis(_className, "Insert", err, true);
                mr.WorkProperly = false;
                mr.Message = err.Message;
            }
            return mr;
        }


        /// <summary>
        /// به روز رسانی رکورد موجود در جدول مربوطه
        /// </summary>
        public static MethodReturn Update(Guid groupID, String groupName, Guid parentGroupID, bool inheritParentProperties, bool active, bool show, bool userCanEdit, string code)
        {
            MethodReturn mr = new MethodReturn();
            try
            {
                // Same permission gate as Insert, but checking AllowUpdate.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GoodGroups, UserAllowsEnum.AllowUpdate, _sectionName))
                {
                    mr.WorkProperly = false;
                    return mr;
                }
                if (code == null)
                    code = "0";

                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand();
                cm.Connection = conn;
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "[dbo].[UpdateGroup]";
                cm.Parameters.Add(new SqlParameter(Fields.GroupID.ToString(), groupID));
                cm.Parameters.Add(new SqlParameter(Fields.GroupName.ToString(), groupName));
                cm.Parameters.Add(new SqlParameter(Fields.ParentGroupID.ToString(), parentGroupID));
                cm.Parameters.Add(new SqlParameter(Fields.InheritParentProperties.ToString(), inheritParentProperties));
                cm.Parameters.Add(new SqlParameter(Fields.Active.ToString(), active));
                cm.Parameters.Add(new SqlParameter(Fields.Show.ToString(), show));
                cm.Parameters.Add(new SqlParameter(Fields.UserCanEdit.ToString(), userCanEdit));
                cm.Parameters.Add(new SqlParameter(Fields.GroupCode.ToString(), code));
                // Unlike Insert, Update also passes the current user's ID to the procedure.
                cm.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));

                SqlParameter Err = cm.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                Err.Direction = ParameterDirection.Output;
                SqlParameter spReturn = cm.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturn.Direction = ParameterDirection.ReturnValue;

                if (conn.State != ConnectionState.Open)
                    conn.Open();
                cm.ExecuteNonQuery();
                // EditGroup runs right after the procedure and before its return value is checked,
                // so it runs even when the procedure reports -1.
                MoreUsageGoodsClass.EditGroup(groupID);
                if (spReturn.Value != null)
                {
                    int res;
                    int.TryParse(spReturn.Value.ToString(), out res);
                    if (res == -1)
                    {
                        if (Err.Value != null)
                        {
                            mr.Message = Err.Value.ToString();
                        }
                        mr.WorkProperly = false;
                    }
                    else
                    {
                        // On success InsertedRowID echoes the updated key, so callers can treat
                        // Insert and Update results alike.
                        mr.InsertedRowID = groupID;
                        mr.WorkProperly = true;
                    }
                }

                if (conn.State != ConnectionState.Closed)
                    conn.Close();
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "Update", err, true);
                mr.Message = err.Message;
                mr.WorkProperly = false;
            }
            return mr;
        }


        /// <summary>
        /// تعویض کلید اصلی در رکورد جدول
        /// </summary>
        public static bool UpdateID(Guid oldID, Guid newID)
        {
            // Rewrites the primary key of one row with a plain UPDATE and no permission check. It
            // returns true whenever the statement runs, even if no row had oldID, and false only
            // on an exception.
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand("UPDATE tblGroups SET GroupID = '" + newID.ToString() + "' WHERE GroupID = '" + oldID.ToString() + "'", conn);
                conn.Open();
                cm.ExecuteNonQuery();
                conn.Close();
                return true;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "UpdateID", err, true);
                return false;
            }
        }


        /// <summary>
        /// حذف رکورد از جدول
        /// </summary>
        public static MethodReturn Delete(Guid groupID)
        {
            MethodReturn mr = new MethodReturn();
            try
            {
                // A denied permission ends with WorkProperly false and no message.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GoodGroups, UserAllowsEnum.AllowDelete, _sectionName))
                {
                    mr.WorkProperly = false;
                    return mr;
                }

                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand();
                cm.Connection = conn;
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "[dbo].[DeleteGroup]";
                cm.Parameters.Add(new SqlParameter(Fields.GroupID.ToString(), groupID));
                // The current user's ID goes to the delete procedure along with the key.
                cm.Parameters.Add(new SqlParameter(Fields.UserID.ToString(), ValvoToUtilityClass.CurrentUserID));

                SqlParameter Err = cm.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                Err.Direction = ParameterDirection.Output;
                SqlParameter spReturn = cm.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturn.Direction = ParameterDirection.ReturnValue;

                if (conn.State != ConnectionState.Open)
                    conn.Open();
                // Success is assumed before executing; only a -1 return value or an exception
                // turns it back to false. Unlike Insert, a missing return value leaves it true.
                mr.WorkProperly = true;
                cm.ExecuteNonQuery();

                if (spReturn.Value != null)
                {
                    int res;
                    int.TryParse(spReturn.Value.ToString(), out res);
                    if (res == -1)
                    {
                        if (Err.Value != null)
                        {

                            mr.Message = Err.Value.ToString();
                        }
                        mr.WorkProperly = false;
                    }
                }

                if (conn.State != ConnectionState.Closed)
                    conn.Close();
            }
            catch (Exception err)
            {
                // SQL Server reports a delete blocked by a foreign-key reference with a message
                // that starts this way. That case gets a fixed user-facing message saying the
                // group is in use and returns without logging.
                if (err.Message.StartsWith("The DELETE statement conflicted"))
                {
                    mr.Message = "از این گروه استفاده شده و شما مجاز به حذف آن نمیباشید";
                    mr.WorkProperly = false;
                    return mr;
                }
                LogExceptions.LogThis(_className, "Delete", err, true);
                mr.Message = err.Message;
                mr.WorkProperly = false;
            }
            return mr;
        }

        /// <summary>
        /// بارگذاری یک رکورد از جدول بر اساس شماره مشخصات
        /// </summary>
        public static Group Load(Guid groupID)
        {
            try
            {
                // Without select permission this returns null, the same as when no row exists or
                // an error occurs, so callers cannot tell these cases apart.
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GoodGroups, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter DA = new SqlDataAdapter("SELECT * FROM tblGroups WHERE [" + Fields.GroupID.ToString() + "] = '" + groupID.ToString() + "'",conn);
                DataTable dt = new DataTable();
                DA.Fill(dt);
                if (dt.Rows.Count != 0)
                {
                    // Only the first row is used; GroupID is the key, so at most one row is
                    // expected.
                    return GetGroup(dt.Rows[0]);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "Load by Guid", err, true);
                return null;
            }
        }


        /// <summary>
        /// بارگذاری یک رکورد از جدول بر اساس نام گروه
        /// </summary>
        public static Group[] Load(String groupName)
        {
            try
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.GoodGroups, UserAllowsEnum.AllowSelect, _sectionName))
                    return null;

                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter DA = new SqlDataAdapter("SELECT * FROM tblGroups WHERE [" + Fields.GroupName.ToString() + "] = @GroupName", conn);
                // Apostrophes are stripped before binding, so a stored name containing ' will not
                // match, even though the value is still sent as a parameter.
                DA.SelectCommand.Parameters.AddWithValue("@GroupName", groupName.Replace("'", ""));
                DataTable dt = new DataTable();
                DA.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // The array has one slot per row, and a slot stays null when GetGroup fails on
                    // that row, so callers must null-check elements. No match returns null rather
                    // than an empty array.
                    Group[] groups = new Group[dt.Rows.Count];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Group g = GetGroup(dt.Rows[i]);
                        if (g != null)
                        {
                            groups[i] = g;
                        }
                    }
                    return groups;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "Load by Name", err, true);
                return null;
            }
        }


        /// <summary>
        /// بررسی می نماید که شماره همه فیلد های داخل جدول موجود میباشند
        /// </summary>
        public static bool CheckExist(Guid groupID, String groupName, long groupCode, ref bool existID, ref bool existName, ref bool existCode)
        {
            try
            {
                // Builds an OR of one condition per given input, where Guid.Empty, an empty name
                // and a code of 0 mean "not given". For example, an ID plus code 15 gives "
                // [GroupID] = '<id>' OR  [GroupCode] = '15' OR " before trimming.
                String conditions = string.Empty;
                if (groupID != Guid.Empty)
                {
                    conditions = conditions + " [" + Fields.GroupID.ToString() + "] = '" + groupID.ToString() + "' OR ";
                }
                if (groupName != string.Empty)
                {
                    conditions = conditions + " [" + Fields.GroupName.ToString() + "] = @GroupName OR ";
                }
                if (groupCode != 0)
                {
                    conditions = conditions + " [" + Fields.GroupCode.ToString() + "] = '" + groupCode.ToString() + "' OR ";
                }
                if (conditions != string.Empty)
                {
                    // Drops the trailing " OR " (4 characters). With no inputs at all the method
                    // returns false without querying.
                    conditions = conditions.Substring(0, conditions.Length - 4);
                }
                else
                    return false;
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter DA = new SqlDataAdapter("SELECT * FROM tblGroups WHERE " + conditions, conn);
                if (groupName != string.Empty)
                    DA.SelectCommand.Parameters.AddWithValue("@GroupName", groupName);
                DataTable dt = new DataTable();
                DA.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Only the first returned row is compared, so if the ID matches one row and
                    // the name another, only the flags for whichever row comes first are set. The
                    // flags are only ever set to true, so callers must pass them in as false.
                    if (dt.Rows[0][Fields.GroupID.ToString()].ToString().ToLower() == groupID.ToString().ToLower())
                        existID = true;
                    if (dt.Rows[0][Fields.GroupName.ToString()].ToString().ToLower() == groupName.ToLower())
                        existName = true;
                    // The stored code is compared with the number's text, so in this comparison a
                    // stored "05" does not match 5.
                    if (dt.Rows[0][Fields.GroupCode.ToString()].ToString().ToLower() == groupCode.ToString() && groupCode != 0)
                        existCode = true;
                    // True means at least one row matched any of the given inputs; the ref flags
                    // say which ones.
                    return true;
                }
                else
                    return false;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "CheckExist", err, true);
                return false;
            }
        }


        /// <summary>
        /// Maps a DataRow to a Group, setting only the fields whose columns exist in the row's
        /// table, so a partial SELECT still yields a Group with defaults elsewhere. Returns null
        /// for a null or empty row, or after logging an exception.
        /// </summary>
        public static Group GetGroup(DataRow dr)
        {
            try
            {
                if (dr == null || dr.ItemArray.Length == 0) return null;
                Group g = new Group();
                if (dr.Table.Columns[Group.Fields.GroupID.ToString()] != null)
                {
                    // A DBNull or non-Guid value leaves GroupID as Guid.Empty, which Save would
                    // treat as an unsaved group.
                    if (dr[Group.Fields.GroupID.ToString()] is Guid)
                        g.GroupID = (Guid)dr[Group.Fields.GroupID.ToString()];
                }
                if (dr.Table.Columns[Group.Fields.GroupName.ToString()] != null)
                {
                    g.GroupName = dr[Group.Fields.GroupName.ToString()].ToString();
                }
                if (dr.Table.Columns[Group.Fields.ParentGroupID.ToString()] != null)
                {
                    if (dr[Group.Fields.ParentGroupID.ToString()] is Guid)
                        g.ParentGroupID = (Guid)dr[Group.Fields.ParentGroupID.ToString()];
                }
                bool b;
                if (dr.Table.Columns[Group.Fields.InheritParentProperties.ToString()] != null)
                {
                    // A bit column's ToString gives "True" or "False", which TryParse reads;
                    // DBNull gives an empty string, so the flag becomes false.
                    bool.TryParse(dr[Group.Fields.InheritParentProperties.ToString()].ToString(), out b);
                    g.InheritParentProperties = b;
                }
                if (dr.Table.Columns[Group.Fields.Active.ToString()] != null)
                {
                    bool.TryParse(dr[Group.Fields.Active.ToString()].ToString(), out b);
                    g.Active = b;
                }
                if (dr.Table.Columns[Group.Fields.Show.ToString()] != null)
                {
                    bool.TryParse(dr[Group.Fields.Show.ToString()].ToString(), out b);
                    g.Show = b;
                }
                if (dr.Table.Columns[Group.Fields.UserCanEdit.ToString()] != null)
                {
                    bool.TryParse(dr[Group.Fields.UserCanEdit.ToString()].ToString(), out b);
                    g.UserCanEdit = b;
                }
                // Code defaults to "0" when the column is absent; a present DBNull gives an empty
                // string instead.
                g.Code = "0";
                if (dr.Table.Columns[Group.Fields.GroupCode.ToString()] != null)
                {
                    g.Code = dr[Group.Fields.GroupCode.ToString()].ToString();
                }
                return g;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "GetProperty", err, true);
                return null;
            }
        }

        /// <summary>
        /// Goes through Load, so the permission check applies. A top-level group's ParentGroupID is
        /// its own ID, so this loads a new instance of the same row.
        /// </summary>
        public static Group GetParent(Group group)
        {
            return Load(group.ParentGroupID);
        }

        /// <summary>
        /// Counts tblGoods rows for one group; 0 is returned both for an empty group and after a
        /// logged error.
        /// </summary>
        public static long GetGoodsCount(Guid groupID)
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand("SELECT COUNT(*) FROM tblGoods WHERE GroupID = '" +
                    groupID.ToString() + "'", conn);
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                long count = 0;
                object o = cm.ExecuteScalar();
                if (o != null)
                {
                    long.TryParse(o.ToString(), out count);
                }
                if (conn.State != ConnectionState.Closed)
                    conn.Close();
                return count;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "Get Goods GoodCollection", err, true);
                return 0;
            }
        }

        /// <summary>
        /// Counts goods across a set of groups in one query, ORing a GroupID test per group. Groups
        /// a and b give " WHERE  GroupID = 'a' OR  GroupID = 'b'"; an empty collection leaves conds
        /// empty and returns 0 without querying.
        /// </summary>
        public static long GetGoodsCount(GroupCollection gc)
        {
            try
            {
                String conds = string.Empty;
                for (int i = 0; i < gc.Count; i++)
                {
                    conds = conds + " GroupID = '" + gc[i].GroupID.ToString() + "' OR ";
                }
                if (conds.Length > 4)
                {
                    conds = " WHERE " + conds.Substring(0, conds.Length - 4);
                }
                else
                    return 0;
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand("SELECT COUNT(*) FROM tblGoods " + conds, conn);
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                long count = 0;
                object o = cm.ExecuteScalar();
                if (o != null)
                {
                    long.TryParse(o.ToString(), out count);
                }
                if (conn.State != ConnectionState.Closed)
                    conn.Close();
                return count;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "Get Goods GoodCollection", err, true);
                return 0;
            }
        }

        /// <summary>
        /// بدست آوردن نام گروه کالا با استفاده شماره گروه
        /// </summary>
        public static String GetGroupName(Guid groupID)
        {
            // Returns an empty string both when the ID has no row and after a logged error; no
            // permission check is made.
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter DA = new SqlDataAdapter("SELECT [" + Fields.GroupName.ToString() + "] FROM tblGroups WHERE [" + Fields.GroupID.ToString() + "] = '" + groupID.ToString() + "'", conn);
                DataTable dt = new DataTable();
                DA.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0][0].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "Get Group Name", err, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// بدست آوردن لیست کالاهای مربوط به گروه مورد نظر
        /// </summary>
        public static GoodCollection GetGoods(Guid groupID)
        {
            try
            {
                // No rows give an empty collection, while an exception gives null; null results
                // from Good.GetGood are skipped.
                GoodCollection gc = new GoodCollection();
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter DA = new SqlDataAdapter("SELECT * FROM tblGoods WHERE [" + Good.Fields.GroupID.ToString() + "] = '" + groupID.ToString() + "' ORDER BY [" + Good.Fields.GoodName.ToString() + "]", conn);
                DataTable dt = new DataTable();
                DA.Fill(dt);
                if (dt.Rows.Count != 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Good g = Good.GetGood(dt.Rows[i]);
                        if (g != null)
                        {
                            gc.Add(g);
                        }
                    }
                }
                return gc;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "Get Goods GoodCollection", err, true);
                return null;
            }
        }


        /// <summary>
        /// بدست آوردن لیست جدول گروه ها بهمراه خصوصیات کالاها
        /// </summary>
        public static DataTable GetGoodsWithProps(Guid groupID, long start, long end)
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlDataAdapter DA = new SqlDataAdapter();
                DA.SelectCommand = new SqlCommand();
                DA.SelectCommand.Connection = conn;
                // The timeout is set very high so a slow procedure is not cut off by the default
                // limit; Start and End pass the range the caller asks for.
                DA.SelectCommand.CommandTimeout = 200000000;
                DA.SelectCommand.CommandType = CommandType.StoredProcedure;
                DA.SelectCommand.CommandText = "[dbo].[GetGroupClassWithProperties]";
                DA.SelectCommand.Parameters.AddWithValue(Group.Fields.Start.ToString(), start);
                DA.SelectCommand.Parameters.AddWithValue(Group.Fields.End.ToString(), end);
                DA.SelectCommand.Parameters.AddWithValue(Group.Fields.GroupID.ToString(), groupID);
                // The current user's admin flag is passed along with the range and the group.
                DA.SelectCommand.Parameters.AddWithValue(Group.Fields.IsAdmin.ToString(), ValvoToUtilityClass.CurrentUserIsAdmin);
                SqlParameter Err = DA.SelectCommand.Parameters.Add(GlobalEnum.Error.ToString(), SqlDbType.NVarChar, 2000);
                Err.Direction = ParameterDirection.Output;
                SqlParameter spReturn = DA.SelectCommand.Parameters.Add(GlobalEnum.SPReturnValue.ToString(), SqlDbType.Int);
                spReturn.Direction = ParameterDirection.ReturnValue;
                DataTable dt = new DataTable();
                // Fill opens and closes the connection itself and reads the results to the end,
                // after which the return and output parameters hold their values.
                DA.Fill(dt);
                if (spReturn.Value != null)
                {
                    int res;
                    int.TryParse(spReturn.Value.ToString(), out res);
                    // On -1 the error text is shown in a message box here, but the table is still
                    // returned, so callers get no failure signal.
                    if (res == -1)
                    {
                        if (Err.Value != null)
                        {
                            MyMessageBox.Show(Err.Value.ToString(), "خطا", MyMessageBoxIcon.Error);
                        }
                    }
                }
                return dt;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "GetGoodsWithProps", err, true);
                return null;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// بدست آوردن لیست تمام مشخصاتها
        /// </summary>
        private PropertyCollection GetAllProperties(Group g)
        {
            try
            {
                PropertyCollection gc = new PropertyCollection();
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                // The procedure runs as a text batch with the group ID written into the command
                // text, not as a StoredProcedure command type.
                SqlDataAdapter DA = new SqlDataAdapter("[dbo].[GetGroupAllProperties] @GroupID = '" + g.GroupID.ToString() + "'", conn);
                DataTable dt = new DataTable();
                DA.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Property p = Property.GetProperty(dt.Rows[i]);

                    // Admins get every mapped property; other users get only those with AllowShow
                    // set.
                    if (ValvoToUtilityClass.CurrentUserIsAdmin)
                    {
                        if (p != null)
                        {
                            gc.Add(p);
                        }
                    }
                    else
                    {
                        if (p != null && p.AllowShow)
                        {
                            gc.Add(p);
                        }
                    }
                }
                return gc;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "GetAllProperties", err, true);
                return null;
            }
        }


        private static PropertyCollection GetAllPropertiesInDB()
        {
            try
            {
                PropertyCollection gc = new PropertyCollection();
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                // Rows are already limited to AllowShow = 'True' in SQL, so the admin branch below
                // differs only in not re-checking AllowShow on the mapped Property.
                SqlDataAdapter DA = new SqlDataAdapter("SELECT * FROM tblProperties WHERE AllowShow = 'True'", conn);
                DataTable dt = new DataTable();
                DA.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Property p = Property.GetProperty(dt.Rows[i]);
                    if (ValvoToUtilityClass.CurrentUserIsAdmin)
                    {
                        if (p != null)
                        {
                            gc.Add(p);
                        }
                    }
                    else
                    {
                        if (p != null && p.AllowShow)
                        {
                            gc.Add(p);
                        }
                    }
                }
                return gc;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "GetAllPropertiesInDB", err, true);
                return null;
            }
        }


        /// <summary>
        /// بدست آوردن مشخصاتهایی که مستقیما به این گروه تعلق دارند
        /// </summary>
        private PropertyCollection GetProperties(Group g)
        {
            try
            {
                PropertyCollection gc = new PropertyCollection();
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                // Only properties whose GroupID is this group; GetAllProperties is the wider,
                // procedure-built list.
                SqlDataAdapter DA = new SqlDataAdapter("SELECT * FROM tblProperties WHERE [GroupID] = '" + g.GroupID.ToString() + "'", conn);
                DataTable dt = new DataTable();
                DA.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Property p = Property.GetProperty(dt.Rows[i]);
                    if (p != null)
                    {
                        gc.Add(p);
                    }
                }
                return gc;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "GetProperties", err, true);
                return null;
            }
        }
        #endregion

        #region Childs

        /// <summary>
        /// Shared accumulator for the recursive walk. GetChildsID replaces it with a new list
        /// before each walk, so a list returned earlier is not changed by later calls.
        /// </summary>
        private static ArrayList _childsIDList = new ArrayList();

        /// <summary>
        /// بدست آوردن شماره گروه های زیر مجموعه این شماره
        /// </summary>
        public static ArrayList GetChildsID(Guid groupId)
        {
            try
            {
                // Starts a fresh list, then walks depth-first. The result holds groupId first,
                // then every descendant in pre-order with children in query order: A with children
                // B and C, and D under B, gives A, B, D, C.
                _childsIDList = new ArrayList();
                return GetChildsID2(groupId);
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "GetChildsID", err, true);
                return null;
            }
        }

        private static ArrayList GetChildsID2(Guid groupId)
        {
            try
            {
                // The ID is added before its children are queried, so each group comes before its
                // own subtree.
                _childsIDList.Add(groupId);
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand("SELECT GroupID FROM tblGroups WHERE ParentGroupID = '" + groupId.ToString() + "' AND GroupID <> '" + groupId.ToString() + "'", conn);
                SqlDataAdapter DA = new SqlDataAdapter(cm);
                DataTable dt = new DataTable();
                DA.Fill(dt);
                // If a nested call throws, it logs and returns null, but this loop ignores the
                // return value and carries on, so the list can lack that subtree.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Recursion has no visited set. A group whose ParentGroupID is its own GroupID
                    // is not matched again, because this query excludes GroupID =
                    // ParentGroupID the way Childs does.
                    GetChildsID2((Guid)dt.Rows[i][Group.Fields.GroupID.ToString()]);
                }
                return _childsIDList;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "GetChildsID", err, true);
                return null;
            }
        }
        #endregion

        #region Class Fields

        /// <summary>
        /// Member names double as column names in SQL text and as stored procedure parameter names
        /// through ToString; the numeric values are not used in this class. UserID, Start, End and
        /// IsAdmin appear only as parameters.
        /// </summary>
        public enum Fields
        {
            GroupID = 1,
            GroupName = 2,
            ParentGroupID = 3,
            InheritParentProperties = 4,
            Active = 5,
            Show = 6,
            UserCanEdit = 7,
            UserID = 8,
            Start = 9,
            End = 10,
            IsAdmin = 11,
            GroupCode = 12,
            GroupLevel = 13,
        }

        #endregion

        #region Methods
        /// <summary>
        /// Class name used as the source in every LogExceptions call here.
        /// </summary>
        private static readonly String _className = ClassesNameEnum.GoodGroups.ToString();
        /// <summary>
        /// Section name passed to every CheckPermission call in this class.
        /// </summary>
        private const String _sectionName = "گروه بندی کالاها";

        /// <summary>
        /// بدست آوردن سلسله مراتب گروه جاری تا وقتی که داده شود
        /// </summary>
        public static string GetTreeWithLevel(Good good, int level)
        {
            // Walks up from the good's group for at most level steps, prepending each name with a
            // slash, and stops at the base goods group or a missing parent. With C under B under A
            // and level 2 the result is "B/C/", trailing slash included; a level of 0 or less
            // gives an empty string.
            String res = string.Empty;
            if (good != null && good.Group != null)
            {
                Group g = good.Group;
                for (int i = 0; i < level; i++)
                {
                    if (g.GroupID == BaseObjects.BaseGoodGroupID) break;
                    res = g.GroupName + @"/" + res;
                    if (g.Parent == null) break;
                    g = g.Parent;
                }
            }
            return res;
        }

        public static string GetTree(Group g, bool oneRow)
        {
            // Collects names from g upward, child first, then reads them backward so the output
            // runs from root to leaf.
            ArrayList list = new ArrayList();
            GetTree(g, ref list);
            String res = string.Empty;
            int n = 1;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                String s = list[i].ToString();
                // Names longer than 20 characters are split after the 20th and continue on a new
                // line indented by three spaces.
                if (s.Length > 20)
                    res += s.Substring(0, 20) + Environment.NewLine + "   " + s.Substring(20, s.Length - 20);
                else
                    res += list[i];
                // In multi-row mode each name is followed by a newline and, except after the last,
                // by n copies of "---" plus "> " that start the next line. Root A, child B and
                // grandchild C give the lines "A", "---> B", "------> C" and a trailing newline.
                if (!oneRow)
                {
                    res += Environment.NewLine;
                    if (i != 0)
                    {
                        for (int j = 0; j < n; j++)
                        {
                            res += "---";
                        }
                        res += ">" + " ";
                    }
                    n++;
                }
                else
                    res += " --> ";
            }
            // One-row output joins names with " --> "; the separator after the last name is cut
            // here, giving for example "A --> B --> C".
            if (res.EndsWith(" --> "))
                res = res.Substring(0, res.Length - " --> ".Length);
            return res;
        }

        /// <summary>
        /// Adds g's name unless g is the base goods group, then recurses into the parent. It stops
        /// at no parent, a self-parented group, or a parent that is the base group, so the base
        /// group's name never appears.
        /// </summary>
        private static void GetTree(Group g, ref ArrayList list)
        {
            if (g != null && g.GroupID != BaseObjects.BaseGoodGroupID)
                list.Add(g.GroupName);
            // Parent comes from Load, so a denied select permission or a missing row ends the
            // chain here; the GroupID comparison stops a self-parented top group from looping.
            if (g.Parent == null || g.GroupID == g.Parent.GroupID) return;
            if (g.Parent != null && g.ParentGroupID != BaseObjects.BaseGoodGroupID)
            {
                GetTree(g.Parent, ref list);
            }
        }

        /// <summary>
        /// Re-parents groups between two hard-coded IDs, called X (the value the first UPDATE
        /// assigns) and Y (the parent it matches). All groups under Y except X and Y move under X,
        /// then X's parent is set to Y, so X sits between Y and Y's former children. Errors are
        /// swallowed without logging.
        /// </summary>
        public static void FixGroups()
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand("UPDATE tblGroups SET ParentGroupID = '7d61679e-230a-4976-9440-05028ef2984e' WHERE ParentGroupID = '68b82929-3bc2-4ee9-b99b-7119408e59be' AND GroupID <> '7d61679e-230a-4976-9440-05028ef2984e' AND GroupID <> '68b82929-3bc2-4ee9-b99b-7119408e59be'", conn);
                SqlCommand cm2 = new SqlCommand("UPDATE tblGroups SET ParentGroupID = '68b82929-3bc2-4ee9-b99b-7119408e59be' WHERE GroupID = '7d61679e-230a-4976-9440-05028ef2984e'", conn);
                conn.Open();
                cm.ExecuteNonQuery();
                cm2.ExecuteNonQuery();
                conn.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true when the code is free, meaning no other group under the same parent has it.
        /// Returns false when a duplicate exists or on any error, including a null code.
        /// </summary>
        public static bool CheckDouplicate(Guid parentID, Guid groupID, string code)
        {
            try
            {
                // Codes are left-padded to two characters, so "5" is checked as "05" while "123"
                // stays as is; stored codes need the same padding to match.
                code = code.PadLeft(2, Convert.ToChar("0"));
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                // GroupCode <> '0' leaves out groups without a code, and the GroupID test leaves
                // out the group being edited, so re-saving a group with its own code does not
                // count as a duplicate.
                SqlDataAdapter DA = new SqlDataAdapter("SELECT COUNT(*) FROM tblGroups WHERE GroupCode = @GroupCode" +
                    " AND [ParentGroupID] = '" + parentID.ToString() + "' AND GroupCode <> '0' AND GroupID <> '" +
                    groupID.ToString() + "'", conn);
                DA.SelectCommand.Parameters.AddWithValue("@GroupCode", code);
                DataTable dt = new DataTable();
                DA.Fill(dt);
                int count = 0;
                int.TryParse(dt.Rows[0][0].ToString(), out count);
                if (count > 0) return false;
                return true;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "CheckDouplicate", err, true);
                return false;
            }
        }

        public static int GetMaxLevel()
        {
            try
            {
                // In design mode no database is touched and the level is 0.
                if (ValvoToUtilityClass.DesighnMode) //باعث تست فرم طراح در ویژال استودیو بدون اتصال دیتابیس
                {
                    return 0;
                }
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                // Reads the highest stored GroupLevel. An empty table makes ExecuteScalar return
                // null, and a NULL level's empty text fails TryParse; both give 0.
                SqlCommand cmd = new SqlCommand("SELECT TOP 1 [" + Group.Fields.GroupLevel.ToString() + "] FROM tblGroups ORDER BY [" + Group.Fields.GroupLevel.ToString() + "] DESC",conn);
                conn.Open();
                object res = cmd.ExecuteScalar();
                if (res != null)
                {
                    int r;
                    int.TryParse(res.ToString(), out r);
                    conn.Close();
                    return r;
                }
                else
                {
                    conn.Close();
                    return 0;
                }
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "GetMaxLevel", err, true);
                return 0;
            }
        }

        /// <summary>
        /// بدست آوردن سطح جاری گروه
        /// </summary>
        public static int GetGroupLevel(Guid groupID)
        {
            SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
            try
            {
                SqlCommand cm = new SqlCommand();
                cm.Connection = conn;
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "[dbo].[GetGroupLevel]";
                cm.Parameters.Add(new SqlParameter(Group.Fields.GroupID.ToString(), groupID));
                // The level comes back as the procedure's return value; 0 is returned when it is
                // absent or on error.
                SqlParameter spReturn = cm.Parameters.Add("Level", SqlDbType.Int);
                spReturn.Direction = ParameterDirection.ReturnValue;
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                cm.ExecuteNonQuery();
                if (spReturn.Value != null)
                {
                    int res;
                    int.TryParse(spReturn.Value.ToString(), out res);
                    if (conn.State != ConnectionState.Closed)
                        conn.Close();
                    return res;
                }
                else
                {
                    if (conn.State != ConnectionState.Closed)
                        conn.Close();
                    return 0;
                }
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "GetGroupLevel", err, true);
                return 0;
            }

        }

        public static void SetGroupLevel(Guid groupId)
        {
            try
            {
                // Recomputes the level through the procedure and stores it in GroupLevel, which
                // GetMaxLevel and GetLevelGroups read; a failed lookup yields 0, and that 0 is
                // written.
                int level = GetGroupLevel(groupId);
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand("UPDATE [tblGroups] SET GroupLevel = '" + level + "' WHERE GroupID = '" + groupId.ToString() + "'", conn);
                conn.Open();
                cm.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "SetGroupLevel", err, true);
            }
        }

        public static void SetAllGroupLevel()
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                // Runs the SetAllGroupLevel procedure in one call; failures are only logged and
                // never reach the caller.
                SqlCommand cm = new SqlCommand("EXEC SetAllGroupLevel", conn);
                conn.Open();
                cm.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "SetAllGroupLevel", err, true);
            }
        }

        public static GroupCollection GetLevelGroups(int level)
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                // Matches the stored GroupLevel column, so results are only as current as the last
                // SetGroupLevel or SetAllGroupLevel run. Sorting is always by name, whatever the
                // SortByGroupCode setting.
                SqlDataAdapter DA = new SqlDataAdapter("SELECT * FROM tblGroups WHERE [" + Fields.GroupLevel.ToString() + "] = '" + level.ToString() + "' ORDER BY [" + Fields.GroupName.ToString() + "]", conn);
                DataTable dt = new DataTable();
                DA.Fill(dt);
                GroupCollection gc = new GroupCollection();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Group g = GetGroup(dt.Rows[i]);
                    if (g != null)
                    {
                        gc.Add(g);
                    }
                }
                return gc;
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "GetLevelGroups", err, true);
                return null;
            }
        }

        public static void ChangeGroupID(string groupName, Guid groupIDMain)
        {
            try
            {
                SqlConnection conn = new SqlConnection(DataBaseClass.ConnectionString);
                SqlCommand cm = new SqlCommand();
                cm.Connection = conn;
                cm.CommandType = CommandType.StoredProcedure;
                // Passes a group name and a target group ID to the ChangeGoodGroupID procedure;
                // nothing is returned and failures are only logged.
                cm.CommandText = "[dbo].[ChangeGoodGroupID]";
                cm.Parameters.Add(new SqlParameter("@GroupName", groupName));
                cm.Parameters.Add(new SqlParameter("@GroupIDMain", groupIDMain));
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                cm.ExecuteNonQuery();
                if (conn.State != ConnectionState.Closed)
                    conn.Close();
            }
            catch (Exception err)
            {
                LogExceptions.LogThis(_className, "ChangeGroupID", err, true);
            }
        }

        public MethodReturn Save()
        {
            MethodReturn mr = new MethodReturn();
            // An empty GroupID marks a new group, so Insert is used; otherwise Update.
            if (this.GroupID == Guid.Empty)
            {
                mr = Insert(this.GroupName, this.ParentGroupID, this.InheritParentProperties, this.Active, this.Show, this.UserCanEdit, Code);
                // GroupID takes whatever InsertedRowID holds, and Insert sets that only on
                // success.
                this.GroupID = mr.InsertedRowID;
                if (this.ParentGroupID == Guid.Empty)
                {
                    // A new group with no parent becomes its own parent in this object, the
                    // self-link that Childs, GetTree and GetChildsID2 treat as the top of the
                    // tree; Insert itself received the empty value.
                    this.ParentGroupID = mr.InsertedRowID;
                }
            }
            else
            {
                mr = Update(this.GroupID, this.GroupName, this.ParentGroupID, this.InheritParentProperties, this.Active, this.Show, this.UserCanEdit, Code);
            }
            string strMessage = string.Empty;
            // Reading Properties loads the direct property list if it is not cached yet; it is
            // null only when that load failed.
            if (this.Properties != null)
            {
                // A property save failure overrides the group result, even after a successful
                // insert or update, and its text replaces the message.
                if (!Properties.Save(this.GroupID, ref strMessage, false))
                {
                    mr.WorkProperly = false;
                    mr.Message = strMessage;
                }
            }
            if (mr.WorkProperly)
            {
                // Caches are cleared only on success, so the next reads of goods, properties and
                // the goods table come from the database.
                RefreshGoods();
                RefreshProps();
                // Equals compares GroupIDs, so this is true for a self-parented top group; its
                // Parent is a separate instance whose property caches are cleared as well.
                if (this.Equals(this.Parent))
                {
                    this.Parent.RefreshProps();
                }
            }
            return mr;
        }

        public MethodReturn Delete()
        {
            // Same permission check and result as the static Delete, applied to this group's ID.
            return Delete(this.GroupID);
        }

        public Property NewProperty()
        {
            // Creates an unsaved property tied to this group; on a group not yet saved its GroupID
            // is Guid.Empty.
            Property p = new Property();
            p.GroupID = this.GroupID;
            return p;
        }

        public Good NewGood(bool isGood, bool isBOM, bool isChattel)
        {
            // Creates an unsaved good of the given kind tied to this group's ID, which is
            // Guid.Empty if the group is not saved yet.
            Good g = new Good(isGood, isBOM, isChattel);
            g.GroupID = this.GroupID;
            return g;
        }

        public GroupCollection GetChilds()
        {
            // Clearing the cache makes Childs query again.
            _childs = null;
            return this.Childs;
        }

        /// <summary>
        /// Cache of the last GoodsWithProps result, keyed by the start and end it was fetched for.
        /// </summary>
        private DataTable _dtGoodsWithProps;
        private long _start;
        private long _end;
        public DataTable GoodsWithProps(long start, long end, bool force)
        {
            // Fetches again when nothing is cached, the range differs from the cached one, or
            // force is set. Asking for 1–50 after 1–50 reuses the table, while 51–100 queries
            // again; a null result from a failed query is stored and retried next time.
            if (_dtGoodsWithProps == null || _start != start || _end != end || force)
            {
                _dtGoodsWithProps = GetGoodsWithProps(this.GroupID, start, end);
                _start = start; _end = end;
            }
            return _dtGoodsWithProps;
        }

        public void RefreshProps()
        {
            _properties = null;
            _allProperties = null;
            // Also clears the static list shared by all instances.
            _allPropertiesInDB = null;
        }

        public void RefreshGoods()
        {
            _goods = null;
            // Clears both the goods list and the goods-with-properties table so the next reads are
            // fresh.
            if (_dtGoodsWithProps != null)
            {
                _dtGoodsWithProps.Dispose();
            }
            _dtGoodsWithProps = null;
        }

        public void SetGrid(ExtendedGridEXView extendedGridEx, Label lblNotPermissionForGoods, long start, long end, bool forceRefresh, bool showCheckedBox, GroupCollection gc)
        {
            try
            {
                // A throwaway Label lets the Visible updates below run when the caller passes
                // none.
                if (lblNotPermissionForGoods == null)
                    lblNotPermissionForGoods = new Label();

                // Showing goods needs select permission on goods, not on groups; without it the
                // grid is hidden and the label is shown.
                if (CheckUserPermission.CheckPermission(ClassesNameEnum.Good).AllowSelect)
                {
                    DataTable dt = new DataTable();
                    // With a group collection, each group's cached table is merged into one new
                    // table; otherwise this instance's own cached table is used directly.
                    if (gc != null && gc.Count > 0)
                    {
                        foreach (Group g in gc)
                        {
                            dt.Merge(g.GoodsWithProps(start, end, forceRefresh));

                        }
                        if (gc.Count > 1)
                        {
                            // Checkboxes are turned off when more than one group is merged.
                            showCheckedBox = false;
                        }
                    }
                    else
                    {
                        // This is the cached table itself, so later changes such as the added
                        // Selected column stay in the cache for later calls.
                        dt = GoodsWithProps(start, end, forceRefresh);
                    }
                    if (dt == null) return;
                    // Decimal columns are converted to double, by ref, before binding.
                    ValvoToUtilityClass.ChangeColumnType_DecimalToDouble(ref dt);
                    extendedGridEx.ShowTimeInDateTimeColumns = GlobalSettingsClass.ShowDateAndTime;
                    extendedGridEx.PrinterSetting.PrinterName = GlobalSettingsClass.SelectedPrinter;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // The column is added once; on a cached table that already has it,
                        // existing Selected values are kept.
                        if (showCheckedBox && dt.Columns["Selected"] == null)
                        {
                            dt.Columns.Add("Selected", typeof(bool));
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                dt.Rows[i]["Selected"] = false;
                            }
                        }
                        extendedGridEx.SetDataSource(dt, true);
                    }
                    else
                    {
                        // An empty result clears the grid and returns early, leaving grid and
                        // label visibility as they were.
                        extendedGridEx.MainGridEX.DataSource = null;
                        extendedGridEx.MainGridEX.RetrieveStructure();
                        return;
                    }
                    if (extendedGridEx.MainGridEX.RootTable != null)
                    {
                        // The code property list is used to recognise code columns by their
                        // caption.
                        PropertyCollection pc = CodePropertiesClass.GetAllCodeProperties();
                        if (showCheckedBox)
                        {
                            // Editing is turned on only when checkboxes are shown; every column
                            // except Selected is then made non-selectable, so in effect only the
                            // checkbox can change.
                            extendedGridEx.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
                        }
                        else
                        {
                            extendedGridEx.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
                        }
                        foreach (GridEXColumn column in extendedGridEx.MainGridEX.RootTable.Columns)
                        {
                            if (showCheckedBox)
                            {
                                column.Selectable = false;
                            }
                            else
                            {
                                column.Selectable = true;
                            }

                            if (column.Type == typeof(long) || column.Type == typeof(int))
                            {
                                // Integer columns get thousands separators unless their caption
                                // names a code property, so codes show as plain digits. With
                                // "{0:#,#}", 1234567 shows as 1,234,567 and 0 shows as an empty
                                // cell.
                                if (pc[column.Caption] == null)
                                {
                                    column.FormatMode = FormatMode.UseStringFormat;
                                    column.TextAlignment = TextAlignment.Far;
                                    column.FormatString = "{0:#,#}";
                                }
                            }
                        }
                        // Non-admins do not see the GoodID column; admins see it as the first
                        // column.
                        if (!ValvoToUtilityClass.CurrentUserIsAdmin)
                        {
                            if (extendedGridEx.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()] != null)
                            {
                                extendedGridEx.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()].Visible = false;
                            }
                        }
                        else
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()].Visible = true;
                            extendedGridEx.MainGridEX.RootTable.Columns[Good.Fields.GoodID.ToString()].Position = 0;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns["Selected"] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns["Selected"].Caption = string.Empty;
                            extendedGridEx.MainGridEX.RootTable.Columns["Selected"].Selectable = true;
                            // Column order ends up as GoodID (admins only), the checkbox, then the
                            // good name.
                            extendedGridEx.MainGridEX.RootTable.Columns["Selected"].Position = 1;
                        }
                        if (extendedGridEx.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()] != null)
                        {
                            extendedGridEx.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Caption = "نام کالا";
                            extendedGridEx.MainGridEX.RootTable.Columns[Good.Fields.GoodName.ToString()].Position = 2;
                        }
                    }
                    // Columns are sized to their displayed cells and headers instead of stretching
                    // to the grid width.
                    extendedGridEx.MainGridEX.ColumnAutoResize = false;
                    extendedGridEx.MainGridEX.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
                    extendedGridEx.MainGridEX.AutoSizeColumns();
                    ((Control)extendedGridEx).Visible = true;
                    lblNotPermissionForGoods.Visible = false;
                }
                else
                {
                    lblNotPermissionForGoods.Visible = true;
                    ((Control)extendedGridEx).Visible = false;
                }
            }
            catch (Exception err)
            {
                // Any failure is only logged; no exception reaches the caller.
                LogExceptions.LogThis(_className, "SetGrid", err, true);
            }
        }

        public override string ToString()
        {
            // Returns the name, so anywhere a Group is shown as text it appears as its GroupName.
            return this.GroupName;
        }

        public override bool Equals(object obj)
        {
            // Identity is the GroupID alone: two objects for the same row are equal even when
            // their other fields differ, and any two unsaved groups (both Guid.Empty) are equal
            // too.
            if (obj is Group && (obj as Group).GroupID == this.GroupID) return true;
            return false;
        }
        #endregion
    }
}
