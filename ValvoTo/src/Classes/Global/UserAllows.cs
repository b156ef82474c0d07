/*
 * Holds four permission flags, for insert, delete, update and select. The constructor sets all
 * four, and their public setters keep them writable afterwards.
 */
namespace ValvoTo.Classes.Global
{
   public class UserAllows
    {

        public bool AllowInsert { get; set; }
        public bool AllowDelete { get; set; }
        public bool AllowUpdate { get; set; }
        public bool AllowSelect { get; set; }
        public UserAllows(bool allowInsert, bool allowDelete, bool allowUpdate, bool allowSelect)
        {
            AllowInsert = allowInsert;
            AllowDelete = allowDelete;
            AllowUpdate = allowUpdate;
            AllowSelect = allowSelect;
        }
    }
}
