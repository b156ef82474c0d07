/*
 * Holds one class name together with four flags for select, insert, delete and update permission;
 * the constructor sets all five values, and each remains publicly settable afterwards.
 */
namespace ValvoTo.UserControls.Users
{
    internal class SetDefaultChecks
    {
        public ClassesNameEnum ClassesName { get; set; }
        public bool Select { get; set; }
        public bool Insert { get; set; }
        public bool Delete { get; set; }
        public bool Update { get; set; }

        public SetDefaultChecks(ClassesNameEnum classesName, bool select, bool insert, bool delete, bool update)
        {
            ClassesName = classesName;
            Select = select;
            Insert = insert;
            Delete = delete;
            Update = update;
        }
    }
}
