/*
 * Holds Property objects in an ArrayList and gives typed access to them by position, by PropertyID
 * and by PropertyName. Lookups by ID and by name scan the list in order and take the first match.
 * Add skips null items, and Save pushes a group ID into each item before saving it, stopping at
 * the first failure. Contains and Equals judge items by PropertyID alone, so two collections
 * holding different values under the same IDs count as equal.
 */
using ValvoTo.Classes.Global;
using System.Collections;

namespace ValvoTo.Classes.Goods
{

    public class PropertyCollection : ArrayList
    {
        // Lets foreach over the collection see each item as a Property.
        public new System.Collections.Generic.IEnumerator<Property> GetEnumerator()
        {
            // The cast makes foreach use ArrayList's own enumerator rather than calling this
            // method again. Each element is cast to Property, so a stored object of any other type
            // throws InvalidCastException.
            foreach (Property p in (ArrayList)this)
                yield return p;
        }

        public Property this[int index]
        {
            get
            {
                return (Property)((ArrayList)this)[index];
            }
            set
            {
                ((ArrayList)this)[index] = value;
            }
        }

        /// <summary>
        /// Lookup by PropertyID returns the first matching item, or null when none matches. The
        /// setter replaces only that first match.
        /// </summary>
        public Property this[System.Guid propertyID]
        {
            get
            {
                int num = -1;
                for (int i = 0; i < ((ArrayList)this).Count; i++)
                {
                    if (this[i].PropertyID == propertyID)
                    {
                        num = i;
                        break;
                    }
                }

                if (num > -1)
                {
                    return (Property)((ArrayList)this)[num];
                }

                return null;
            }
            set
            {
                int num = -1;
                for (int i = 0; i < ((ArrayList)this).Count; i++)
                {
                    if (this[i].PropertyID == propertyID)
                    {
                        num = i;
                        break;
                    }
                }

                if (num > -1)
                {
                    ((ArrayList)this)[num] = value;
                    return;
                }

                ((ArrayList)this)[-1] = value;
            }
        }

        /// <summary>
        /// Names are compared with ==, so the match is ordinal and case-sensitive. The getter
        /// returns null when no name matches.
        /// </summary>
        public Property this[string propertyName]
        {
            get
            {
                int num = -1;
                for (int i = 0; i < ((ArrayList)this).Count; i++)
                {
                    if (this[i].PropertyName == propertyName)
                    {
                        num = i;
                        break;
                    }
                }

                if (num > -1)
                {
                    return (Property)((ArrayList)this)[num];
                }

                return null;
            }
            set
            {
                int num = -1;
                for (int i = 0; i < ((ArrayList)this).Count; i++)
                {
                    if (this[i].PropertyName == propertyName)
                    {
                        num = i;
                        break;
                    }
                }

                if (num > -1)
                {
                    ((ArrayList)this)[num] = value;
                    return;
                }

                ((ArrayList)this)[-1] = value;
            }
        }
        /// <summary>
        /// Both non-null branches append p. A null p is never stored, and the method then returns
        /// Count - 1, the index of the current last item; for example, it returns -1 on an empty
        /// collection.
        /// </summary>
        public int Add(Property p)
        {
            if (p != null && p.Good != null && p.Good.GroupID != System.Guid.Empty)
            {
                p.GroupID = p.GroupID;
                return ((ArrayList)this).Add((object)p);
            }
            else if (p != null)
            {
                return ((ArrayList)this).Add((object)p);
            }

            return ((ArrayList)this).Count - 1;
        }

        /// <summary>
        /// Unlike Add, this method makes no null check.
        /// </summary>
        public void Insert(int index, Property value)
        {
            ((ArrayList)this).Insert(index, value);
        }

        /// <summary>
        /// Items are matched by PropertyID rather than by reference, and elements that are not
        /// Property objects are skipped.
        /// </summary>
        public bool Contains(Property p)
        {
            foreach (object item in this)
            {
                Property property = item as Property;
                if (property == null)
                {
                    continue;
                }

                if (property.PropertyID.Equals(p.PropertyID))
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Items are processed in list order, and each one is given groupID before its own Save
        /// runs. On the first failure, that item's message goes into message and false is returned;
        /// earlier items stay saved and later ones are untouched. An empty collection returns true
        /// and leaves message unchanged.
        /// </summary>
        public bool Save(System.Guid groupID, ref string message, bool saveValue)
        {
            foreach (object item in this)
            {
                Property property = item as Property;
                if (property != null)
                {
                    property.GroupID = groupID;
                    MethodReturn methodReturn = property.Save(saveValue);
                    if (!methodReturn.WorkProperly)
                    {
                        message = methodReturn.Message;
                        return false;
                    }
                }
            }

            return true;
        }


        public Property FindProperty(System.Guid propertyID)
        {
            for (int i = 0; i < ((ArrayList)this).Count; i++)
            {
                if (this[i].PropertyID == propertyID)
                {
                    return this[i];
                }
            }

            return null;
        }

        /// <summary>
        /// The counts must match, and every PropertyID here must be found in the other collection.
        /// Order and property contents are ignored, and duplicates are not paired, so {A, A}
        /// compared against {A, B} is judged equal.
        /// </summary>
        public bool Equals(object propertyCollection)
        {
            if (propertyCollection == null)
            {
                return false;
            }

            PropertyCollection propertyCollection2 = propertyCollection as PropertyCollection;
            if (propertyCollection2 == null)
            {
                return false;
            }

            if (((ArrayList)this).Count != ((ArrayList)propertyCollection2).Count)
            {
                return false;
            }

            foreach (Property item in (ArrayList)this)
            {
                Property property = propertyCollection2.FindProperty(item.PropertyID);
                if (property == null)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
