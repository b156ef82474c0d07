/*
 * Holds Group objects in an ArrayList and finds them by position, by GroupID or by GroupName. It
 * also gathers every group's goods, saves each group in turn and asks each group to refresh its
 * goods. Lookups by ID scan the list from the start and use the first match.
 */
using System.Collections;
using System;
using System.Data.SqlClient;
using ValvoTo.Classes.Global;

namespace ValvoTo.Classes.Goods
{
    public class GroupCollection : ArrayList
    {
        /// <summary>
        /// Casts the stored item to Group, so an item of another type that was stored through the
        /// inherited ArrayList members throws InvalidCastException here.
        /// </summary>
        public new Group this[int index]
        {
            get
            {
                return (Group)base[index];
            }
            set
            {
                base[index] = value;
            }
        }

        /// <summary>
        /// Returns null when no group has the ID; the setter replaces the first matching item and
        /// does nothing when none matches.
        /// </summary>
        public Group this[Guid groupID]
        {
            get
            {
                var index = -1;
                for (var i = 0; i < Count; i++)
                {
                    if (this[i].GroupID == groupID)
                    {
                        index = i;
                        break;
                    }
                }
                if (index > -1)
                {
                    return ((Group)base[index]);
                }
                return null;
            }
            set
            {
                var index = -1;
                for (var i = 0; i < Count; i++)
                {
                    if (this[i].GroupID == groupID)
                    {
                        index = i;
                        break;
                    }
                }
                if (index > -1)
                {
                    base[index] = value;
                }
            }
        }

        /// <summary>
        /// Builds a new collection of every group whose name equals groupName under ordinal,
        /// case-sensitive string equality; a name with no match yields an empty collection, never
        /// null.
        /// </summary>
        public GroupCollection this[string groupName]
        {
            get
            {
                var groups = new GroupCollection();
                for (var i = 0; i < Count; i++)
                {
                    if (this[i].GroupName == groupName)
                    {
                        groups.Add(this[i]);
                    }
                }
                return groups;
            }
        }

        public GroupCollection()
        {
        }

        /// <summary>
        /// Appends each group's Goods to a fresh GoodCollection in list order.
        /// </summary>
        public GoodCollection Goods
        {
            get
            {
                var goods = new GoodCollection();
                foreach (Group g in this)
                {
                    goods.AddRange(g.Goods);
                }
                return goods;
            }
        }

        public int Add(Group g)
        {
            // Null groups and groups with an empty GroupID are not stored; the caller then gets
            // Count - 1, the index of the current last item (-1 on an empty list), not a new
            // index.
            if (g != null && !g.GroupID.Equals(Guid.Empty))
            {
                return base.Add(g);
            }
            return (Count - 1);
        }

        public void Insert(int index, Group value)
        {
            // Unlike Add, stores the value without checking for null or an empty GroupID.
            base.Insert(index, value);
        }

        /// <summary>
        /// Matches by GroupID rather than by reference, and skips items that are not Group.
        /// </summary>
        public bool Contains(Group g)
        {
            foreach (object obj2 in this)
            {
                var group = obj2 as Group;
                if (group != null)
                {
                    if (group.GroupID.Equals(g.GroupID))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool Save(ref string message)
        {
            foreach (object obj2 in this)
            {
                if (obj2 is Group)
                {
                    var methodReturn = new MethodReturn();
                    methodReturn = ((Group)obj2).Save();
                    // Stops at the first group whose Save reports failure and copies its message
                    // out; groups earlier in the list have already been saved, and later ones are
                    // not attempted.
                    if (!methodReturn.WorkProperly)
                    {
                        message = methodReturn.Message;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same first-match scan as the Guid indexer; returns null when no group has the ID.
        /// </summary>
        public Group FindGroup(Guid groupID)
        {
            var count = Count;
            for (var i = 0; i < count; i++)
            {
                if (this[i].GroupID == groupID)
                {
                    return this[i];
                }
            }
            return null;
        }

        public void RefreshGoods()
        {
            foreach (Group group in this)
            {
                group.RefreshGoods();
            }
        }
    }
}
