using System;

namespace ValvoTo.Classes
{
    /// <summary>
    /// A list box entry that shows a text and carries the ID of what it names.
    /// </summary>
    public class ListBoxItem
    {
        public string Text { get; }
        public Guid ID { get; }

        public ListBoxItem(string text, Guid id)
        {
            Text = text;
            ID = id;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
