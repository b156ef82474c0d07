/*
 * Creates, edits, deletes and lists chattel goods, and adds, edits and deletes rows in
 * tblChattelsGoodGroups. The goods themselves are kept through the Goods layer: each good belongs
 * to a Group and stores its serial in a named property, and that property is read and written
 * here. Every goods method first asks CheckUserPermission for the matching right and stops early
 * if it is refused. Errors are logged through LogExceptions and turned into a failure result
 * (false, null or a MethodReturn with WorkProperly false) instead of being thrown. The group
 * methods write plain SQL rows keyed by the group id.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ValvoTo.Classes.Goods;
namespace ValvoTo.Classes.Chattels
{
    public class ChattelsGoodClass
    {
        /// <summary>
        /// The member names are used as column names, both in the DataTable from GetAllChattelsGood
        /// and as the bracketed columns in the group SQL, so renaming a member changes the schema
        /// the code expects.
        /// </summary>
        public enum Fields { ID = 1, Name = 2, Serial = 3, GroupID = 4, GroupName = 5 }

        static readonly string _className = ClassesNameEnum.ChattelsGood.ToString();
        /// <summary>
        /// Passed as the section argument to every permission check in this class.
        /// </summary>
        const string _sectionName = "اموال";
        #region Methodes

        /// <summary>
        /// The new good is created through the group, so it belongs to that group, and its serial
        /// goes into the ChattelGoodSerial property before Save runs. The returned MethodReturn is
        /// whatever good.Save produced.
        /// </summary>
        public static Classes.Global.MethodReturn Insert(string name, string serial,
            Classes.Goods.Group group)
        {
            Classes.Global.MethodReturn ret = new Classes.Global.MethodReturn();
            try
            {
                if (Global.CheckUserPermission.CheckPermission(ClassesNameEnum.ChattelsGood,
                  UserAllowsEnum.AllowInsert, _sectionName) == false)
                {
                    // A refused permission returns WorkProperly false with no Message, so callers
                    // cannot tell it apart from other failures by the message.
                    ret.WorkProperly = false;
                    return ret;
                }


                // The three boolean flags are passed to NewGood as they stand.
                Good good = group.NewGood(false, false, true);
                good.GoodName = name;
                good.Properties[Classes.Global.BaseObjects.ChattelGoodSerial].Value = serial;
                ret = good.Save(); 
                return ret;
            }
            catch (Exception exp)
            {
                Classes.Global.LogExceptions.LogThis(_className, "Insert", exp, true);
                ret.Message = exp.Message;
                ret.WorkProperly = false;
                return ret;
            }

        }

        /// <summary>
        /// The good is loaded by id, its name and serial are overwritten, and it is saved again, so
        /// both values are always replaced even if only one has changed.
        /// </summary>
        public static Classes.Global.MethodReturn Update(Guid id, string name, string serial)
        {
            Classes.Global.MethodReturn ret = new Classes.Global.MethodReturn();
            try
            {
                if (Global.CheckUserPermission.CheckPermission(ClassesNameEnum.ChattelsGood,
                  UserAllowsEnum.AllowUpdate, _sectionName) == false)
                {
                    ret.WorkProperly = false;
                    return ret;
                }


                Good good = Good.Load(id);
              
                good.GoodName = name;
                good.Properties[Classes.Global.BaseObjects.ChattelGoodSerial].Value = serial;
                ret = good.Save();  
                return ret;
            }
            catch (Exception exp)
            {
                Classes.Global.LogExceptions.LogThis(_className, "Update", exp, true);
                ret.Message = exp.Message;
                ret.WorkProperly = false;
                return ret;
            }
        }

        /// <summary>
        /// Deleting is refused while any chattels document refers to the good: the user sees a
        /// warning and false comes back. The extra true argument is also passed to the permission
        /// check here.
        /// </summary>
        public static bool Delete(Guid id)
        {
            try
            {
                if (Global.CheckUserPermission.CheckPermission(ClassesNameEnum.ChattelsGood,
                  UserAllowsEnum.AllowDelete, _sectionName,true) == false)
                {
                    return false;
                }

                // The document query filters on the good id, built into the WHERE text from the
                // Guid's string form.
                DataTable tbl = Chattels.ChattelsDocClass.GetDocs(" WHERE tblChattelsDoc.GoodID = '" + id.ToString() + "'");
                if (tbl != null && tbl.Rows.Count > 0)
                {
                    MyMessageBoxNamespace.MyMessageBox.Show(
                        "برای این کالا سند خرید ثبت شده است و امکان حذف آن وجود ندارد", "حذف اموال",
                        MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                    return false;
                }
                // False is passed as the second argument of Good.Delete.
                Good.Delete(id, false);
                return true;

            }
            catch (Exception exp)
            {
                Classes.Global.LogExceptions.LogThis(_className, "Delete", exp, true);
                return false;
            }
        }

        /// <summary>
        /// Returns a table with columns ID (Guid), Name and Serial, one row per good in the group,
        /// after group.RefreshGoods reloads the list. It returns null when permission is refused or
        /// an exception is caught, and an empty table when the group has no goods collection.
        /// </summary>
        public static DataTable GetAllChattelsGood(Goods.Group group)
        {
            try
            {

                if (Global.CheckUserPermission.CheckPermission(ClassesNameEnum.ChattelsGood,
                  UserAllowsEnum.AllowSelect, _sectionName, true) == false)
                {
                    return null;
                }


                DataTable tblReturn = new DataTable();
                tblReturn.Columns.Add(Fields.ID.ToString(), typeof(Guid));
                tblReturn.Columns.Add(Fields.Name.ToString(), typeof(string));
                tblReturn.Columns.Add(Fields.Serial.ToString(), typeof(string));
                // This runs before group.Goods is read, so the rows reflect the group's current
                // goods and not a cached list.
                group.RefreshGoods();
                GoodCollection goods = group.Goods;
                if (goods != null)
                    for (int i = 0; i < goods.Count; i++)
                    {
                        DataRow row = tblReturn.NewRow();
                        row[Fields.ID.ToString()] = goods[i].GoodID;
                        row[Fields.Name.ToString()] = goods[i].GoodName;
                        row[Fields.Serial.ToString()] = goods[i].Properties[Classes.Global.BaseObjects.ChattelGoodSerial].Value;
                        tblReturn.Rows.Add(row);
                    }

                return tblReturn;
            }
            catch (Exception exp)
            {
                Classes.Global.LogExceptions.LogThis(_className, "GetAllChattelsGood", exp, true);
                return null;
            }
        }

        #endregion

        #region  IOG

        /// <summary>
        /// Inserts the group's id (as a string) and name into tblChattelsGoodGroups. A null name is
        /// sent as DBNull. Failures are only logged, and since the method returns nothing, the
        /// caller cannot tell whether the row was written.
        /// </summary>
        public static void AddGroup(Classes.Goods.Group g)
        {
            try
            {
                SqlConnection conn = new
                    SqlConnection(Classes.Global.DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("INSERT INTO tblChattelsGoodGroups (" + "[" + ChattelsGoodClass.Fields.GroupID.ToString() + "]" + ", " + "[" + ChattelsGoodClass.Fields.GroupName.ToString() + "]" + ") VALUES (@GroupID, @GroupName)", conn);
                cmd.Parameters.AddWithValue("@GroupID", g.GroupID.ToString());
                cmd.Parameters.AddWithValue("@GroupName", (object)g.GroupName ?? DBNull.Value);
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception exp)
            {
                Classes.Global.LogExceptions.LogThis(_className, "AddGroup", exp, true);
            }
        }

        /// <summary>
        /// Renames the row whose GroupID column equals the group's id string. If no row matches,
        /// nothing changes and nothing is reported.
        /// </summary>
        public static void EditGroup(Classes.Goods.Group g)
        {
            try
            {
                SqlConnection conn = new
                    SqlConnection(Classes.Global.DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("UPDATE tblChattelsGoodGroups SET " + "[" + ChattelsGoodClass.Fields.GroupName.ToString() + "]" + " = @GroupName WHERE " + "[" + ChattelsGoodClass.Fields.GroupID.ToString() + "]" + " = @GroupID", conn);
                cmd.Parameters.AddWithValue("@GroupName", (object)g.GroupName ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@GroupID", g.GroupID.ToString());
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception exp)
            {
                Classes.Global.LogExceptions.LogThis(_className, "EditGroup", exp, true);
            }
        }

        /// <summary>
        /// Removes the tblChattelsGoodGroups row for this group id. It does not touch the goods
        /// that belong to the group.
        /// </summary>
        public static void DeleteGroup(Classes.Goods.Group g)
        {
            try
            {
                SqlConnection conn = new
                    SqlConnection(Classes.Global.DataBaseClass.ConnectionString);
                SqlCommand cmd = new SqlCommand("DELETE tblChattelsGoodGroups WHERE " + "[" + ChattelsGoodClass.Fields.GroupID.ToString() + "]" + " = @GroupID", conn);
                cmd.Parameters.AddWithValue("@GroupID", g.GroupID.ToString());
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception exp)
            {
                Classes.Global.LogExceptions.LogThis(_className, "DeleteGroup", exp, true);
            }
        }
        #endregion

    }
}
