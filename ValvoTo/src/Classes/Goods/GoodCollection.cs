/*
 * A typed list of Good objects built on ArrayList. It offers lookup by position, GoodID or
 * GoodName, add and remove helpers, a bulk save, and conversion into a DataTable. The GoodID and
 * GoodName lookups scan from the start and act only on the first match, so later duplicates are
 * never reached. The typed indexer casts elements to Good, so an element of another type, added
 * through the base ArrayList members, makes the indexers, FindGood, RemoveGood and GetSource throw
 * when they reach it. GetSource builds one column per property from a shared property list and one
 * row per good.
 */
using System;
using System.Collections;
using System.Data;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Goods
{
    public class GoodCollection : ArrayList
    {
        /// <summary>
        /// Hides ArrayList's object indexer so callers get a Good without casting. The getter
        /// throws InvalidCastException if the slot holds another type.
        /// </summary>
        public new Good this[int index]
        {
            get
            {
                return (Good)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
        /// <summary>
        /// Finds the first element whose GoodID equals goodID. The getter returns null when nothing
        /// matches, and the setter then does nothing, so this indexer can replace an element but
        /// never add one.
        /// </summary>
        public Good this[Guid goodID]
        {
            get
            {
                int index = -1;
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].GoodID == goodID)
                    {
                        index = i;
                        break;
                    }
                }
                if (index > -1)
                    return (Good)base[index];
                else
                    return null;
            }
            set
            {
                int index = -1;
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].GoodID == goodID)
                    {
                        index = i;
                        break;
                    }
                }
                if (index > -1)
                    base[index] = value;
            }
        }
        /// <summary>
        /// Same as the Guid indexer but matches by GoodName with ordinal, case-sensitive string
        /// equality. A null goodName matches only goods whose name is null.
        /// </summary>
        public Good this[string goodName]
        {
            get
            {
                int index = -1;
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].GoodName == goodName)
                    {
                        index = i;
                        break;
                    }
                }
                if (index > -1)
                    return (Good)base[index];
                else
                    return null;
            }
            set
            {
                int index = -1;
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].GoodName == goodName)
                    {
                        index = i;
                        break;
                    }
                }
                if (index > -1)
                    base[index] = value;
            }
        }
        /// <summary>
        /// Adds only a non-null good with a non-empty GoodID. On rejection nothing is added and
        /// Count - 1 is returned, which is the index of the last element, or -1 for an empty list.
        /// With three items, a rejected add returns 2.
        /// </summary>
        public int Add(Good g)
        {
            if (g != null && g.GoodID != Guid.Empty)
                return base.Add(g);
            else return this.Count - 1;
        }
        /// <summary>
        /// Like Add, but also accepts a good whose GoodID is Guid.Empty. Only null is rejected,
        /// with the same Count - 1 return.
        /// </summary>
        public int AddNewGood(Good g)
        {
            if (g != null)
                return base.Add(g);
            else return this.Count - 1;
        }
        /// <summary>
        /// Removal goes by GoodID, not by reference. It removes the first element with the same
        /// GoodID even when that element is a different instance.
        /// </summary>
        public void RemoveGood(Good g)
        {
            if (g != null)
                RemoveGood(g.GoodID);
        }
        /// <summary>
        /// Removes only the first match and then stops. An unknown goodID leaves the list
        /// unchanged.
        /// </summary>
        public void RemoveGood(Guid goodID)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].GoodID == goodID)
                {
                    this.RemoveAt(i);
                    break;
                }
            }
        }
        /// <summary>
        /// Goes straight to ArrayList.Insert without Add's checks, so a null or an empty GoodID can
        /// be inserted here.
        /// </summary>
        public void Insert(int index, Good value)
        {
            base.Insert(index, value);
        }
        /// <summary>
        /// Compares GoodIDs rather than references, and skips elements that are not Good. g must
        /// not be null once the list holds a Good, since g.GoodID is read for each one. An empty
        /// list returns false for any g.
        /// </summary>
        public bool Contains(Good g)
        {
            foreach (object o in this)
            {
                Good goodInList = o as Good;
                if (goodInList != null)
                {
                    if (goodInList.GoodID.Equals(g.GoodID))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Calls Save on each good in list order and stops at the first result whose WorkProperly
        /// is false. It copies that result's Message into message and returns false; goods before
        /// it have already been saved, and later ones are not attempted. message is written only on
        /// failure.
        /// </summary>
        public bool Save(ref string message)
        {
            foreach (object o in this)
            {
                Good goodInList = o as Good;
                if (goodInList != null)
                {
                    MethodReturn mr = goodInList.Save();
                    if (mr.WorkProperly == false)
                    {
                        message = mr.Message;
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Works like the Guid indexer's getter: returns the first match, or null.
        /// </summary>
        public Good FindGood(Guid GoodID)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].GoodID == GoodID)
                    return this[i];
            }
            return null;
        }
        /// <summary>
        /// Builds a table with four fixed columns (GoodID, GoodName, GroupID, GroupName), then one
        /// column per entry in Group.AllPropertiesInDB, named by the property ID's text and typed
        /// by PropertyType. Any exception is logged and yields an empty table with no columns. That
        /// includes a repeated property ID, which would add a second column with the same name, and
        /// a value that does not fit its column's type.
        /// </summary>
        public DataTable GetSource(bool withRealValue, bool withAllPropInDB)
        {
            try
            {
                DataTable tbl = new DataTable();
                tbl.Columns.Add("GoodID", typeof(Guid));
                tbl.Columns.Add("GoodName", typeof(string));
                tbl.Columns.Add("GroupID", typeof(string));
                tbl.Columns.Add("GroupName", typeof(string));

                foreach (Property p in Group.AllPropertiesInDB)
                {
                    // Count and Decimal both become double columns. A reference property gets a
                    // string column, which holds either the referenced good's name or its ID.
                    switch (p.PropertyType)
                    {
                        case PropertyTypeEnum.String:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(string));
                                break;
                            }
                        case PropertyTypeEnum.Count:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(double));
                                break;
                            }
                        case PropertyTypeEnum.Decimal:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(double));
                                break;
                            }
                        case PropertyTypeEnum.Boolean:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(bool));
                                break;
                            }
                        case PropertyTypeEnum.Date:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(DateTime));
                                break;
                            }
                        case PropertyTypeEnum.Integer:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(int));
                                break;
                            }
                        case PropertyTypeEnum.RefrenceToGroup:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(string));
                                break;
                            }
                        default:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(string));
                                break;
                            }
                    }
                }

                // Each good becomes one row. GroupName stays DBNull when the good has no Group,
                // and a property with no entry in g.Properties leaves its cell DBNull.
                foreach (Good g in this)
                {
                    DataRow dr = tbl.NewRow();
                    dr["GoodID"] = g.GoodID;
                    dr["GoodName"] = g.GoodName;
                    dr["GroupID"] = g.GroupID;
                    if (g.Group != null)
                        dr["GroupName"] = g.Group.GroupName;

                    foreach (Property p in Group.AllPropertiesInDB)
                    {
                        // Ordinary properties copy Value. A reference property whose ObjectValue
                        // is set stores the referenced good's GoodName when withRealValue is
                        // false, and its GoodID when true. A reference to a good named "Bolt"
                        // gives "Bolt" in the first case and that good's ID in the second.
                        if (p.PropertyType != PropertyTypeEnum.RefrenceToGroup)
                        {
                            if (g.Properties[p.PropertyID] != null)
                                dr[p.PropertyID.ToString()] = g.Properties[p.PropertyID].Value;
                        }
                        else
                        {
                            if (!withRealValue)
                            {
                                if (g.Properties[p.PropertyID] != null && g.Properties[p.PropertyID].ObjectValue != null)
                                    dr[p.PropertyID.ToString()] = g.Properties[p.PropertyID].ObjectValue.GoodName;
                            }
                            else
                            {
                                if (g.Properties[p.PropertyID] != null && g.Properties[p.PropertyID].ObjectValue != null)
                                    dr[p.PropertyID.ToString()] = g.Properties[p.PropertyID].ObjectValue.GoodID;
                            }
                        }
                    }
                    tbl.Rows.Add(dr);
                }

                // Captions carry the readable names, while each property column's name stays the
                // property ID's text. Code that addresses cells by column must therefore use the
                // ID, not PropertyName.
                tbl.Columns["GoodName"].Caption = "نام کالا";
                foreach (Property p in Group.AllPropertiesInDB)
                {
                    tbl.Columns[p.PropertyID.ToString()].Caption = p.PropertyName;
                }
                return tbl;
            }
            catch (Exception ex)
            {
                // The returned table has no columns at all, so callers get neither rows nor the
                // fixed columns.
                LogExceptions.LogThis("GoodCollection", "GetSource", ex, true);
                return new DataTable();
            }
        }
        /// <summary>
        /// Same as the two-argument overload, but takes its columns from
        /// BaseObjects.GoodsGroup.AllProperties. Missing property entries are skipped, which leaves
        /// DBNull in the row.
        /// </summary>
        public DataTable GetSource(bool withRealValue)
        {
            // Column building and row filling follow the two-argument overload step for step; only
            // the property source differs. The two produce the same layout when their property
            // lists hold the same properties.
            try
            {
                DataTable tbl = new DataTable();
                tbl.Columns.Add("GoodID", typeof(Guid));
                tbl.Columns.Add("GoodName", typeof(string));
                tbl.Columns.Add("GroupID", typeof(string));
                tbl.Columns.Add("GroupName", typeof(string));

                foreach (Property p in BaseObjects.GoodsGroup.AllProperties)
                {
                    switch (p.PropertyType)
                    {
                        case PropertyTypeEnum.String:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(string));
                                break;
                            }
                        case PropertyTypeEnum.Count:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(double));
                                break;
                            }
                        case PropertyTypeEnum.Decimal:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(double));
                                break;
                            }
                        case PropertyTypeEnum.Boolean:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(bool));
                                break;
                            }
                        case PropertyTypeEnum.Date:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(DateTime));
                                break;
                            }
                        case PropertyTypeEnum.Integer:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(int));
                                break;
                            }
                        case PropertyTypeEnum.RefrenceToGroup:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(string));
                                break;
                            }
                        default:
                            {
                                tbl.Columns.Add(p.PropertyID.ToString(), typeof(string));
                                break;
                            }
                    }
                }

                foreach (Good g in this)
                {
                    DataRow dr = tbl.NewRow();
                    dr["GoodID"] = g.GoodID;
                    dr["GoodName"] = g.GoodName;
                    dr["GroupID"] = g.GroupID;
                    if (g.Group != null)
                        dr["GroupName"] = g.Group.GroupName;

                    foreach (Property p in BaseObjects.GoodsGroup.AllProperties)
                    {
                        if (p.PropertyType != PropertyTypeEnum.RefrenceToGroup)
                        {
                            if (g.Properties[p.PropertyID] != null)
                                dr[p.PropertyID.ToString()] = g.Properties[p.PropertyID].Value;
                        }
                        else
                        {
                            // Same choice as the other overload: the referenced good's name when
                            // withRealValue is false, its ID when true.
                            if (!withRealValue)
                            {
                                if (g.Properties[p.PropertyID] != null && g.Properties[p.PropertyID].ObjectValue != null)
                                    dr[p.PropertyID.ToString()] = g.Properties[p.PropertyID].ObjectValue.GoodName;
                            }
                            else
                            {
                                if (g.Properties[p.PropertyID] != null && g.Properties[p.PropertyID].ObjectValue != null)
                                    dr[p.PropertyID.ToString()] = g.Properties[p.PropertyID].ObjectValue.GoodID;
                            }
                        }
                    }
                    tbl.Rows.Add(dr);
                }

                tbl.Columns["GoodName"].Caption = "نام کالا";
                foreach (Property p in BaseObjects.GoodsGroup.AllProperties)
                {
                    tbl.Columns[p.PropertyID.ToString()].Caption = p.PropertyName;
                }
                return tbl;
            }
            catch (Exception ex)
            {
                // Same failure handling as the other overload: the error is logged and a table
                // without columns is returned.
                LogExceptions.LogThis("GoodCollection", "GetSource", ex, true);
                return new DataTable();
            }
        }
    }
}
