/*
 * Holds one named entry of Global's list: the name is fixed at construction and only the value can
 * be reassigned, and the copy constructor copies both fields, so the copy shares the same Value
 * object.
 */
namespace ExtendedGridEX.Classes
{
    public class GlobalItem
    {

        public object Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        private string m_Name = "";
        private object m_Value;

        public GlobalItem(string name)
        {
            m_Name = name;
            m_Value = null;
        }

        public GlobalItem(string name, object value)
        {
            m_Name = name;
            Value = value;
        }

        public GlobalItem(GlobalItem item){
            m_Name = item.m_Name;
            m_Value = item.m_Value;
        }

    }

}
