using System;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;

namespace ValvoTo.UserControls.Engin
{
    /// <summary>
    /// Editor of a property that holds several values (for example a good's several barcodes): a list of
    /// the values with a box to add one and a button to remove the selected one. The property's Value
    /// keeps them joined by commas; each change raises ItemChanged.
    /// </summary>
    public class MultiValuePropUserControl : UserControl
    {
        private const char Separator = ',';
        private readonly Property _property;
        private readonly ListBox lstValues = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly TextBox txtValue = new TextBox { Dock = DockStyle.Fill };

        public event ItemChangedEventHandler ItemChanged;

        public MultiValuePropUserControl(Property property)
        {
            _property = property;
            foreach (string v in (property.Value?.ToString() ?? string.Empty).Split(Separator).Select(v => v.Trim()).Where(v => v.Length > 0))
                lstValues.Items.Add(v);
            var btnAdd = new Button { Text = "+", Dock = DockStyle.Right, Width = 30 };
            var btnRemove = new Button { Text = "-", Dock = DockStyle.Right, Width = 30 };
            btnAdd.Click += (s, e) => AddValue();
            btnRemove.Click += (s, e) =>
            {
                if (lstValues.SelectedIndex >= 0)
                {
                    lstValues.Items.RemoveAt(lstValues.SelectedIndex);
                    ItemChanged?.Invoke(this);
                }
            };
            txtValue.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    AddValue();
                    e.SuppressKeyPress = true;
                }
            };
            var pnlAdd = new Panel { Dock = DockStyle.Top, Height = 24 };
            pnlAdd.Controls.Add(txtValue);
            pnlAdd.Controls.Add(btnAdd);
            pnlAdd.Controls.Add(btnRemove);
            Controls.Add(lstValues);
            Controls.Add(pnlAdd);
        }

        /// <summary>
        /// The property, its Value set from the list.
        /// </summary>
        public Property Property
        {
            get
            {
                _property.Value = string.Join(Separator.ToString(), lstValues.Items.Cast<string>());
                return _property;
            }
        }

        private void AddValue()
        {
            string v = txtValue.Text.Replace(Separator.ToString(), string.Empty).Trim();
            if (v.Length == 0 || lstValues.Items.Contains(v))
                return;
            lstValues.Items.Add(v);
            txtValue.Clear();
            ItemChanged?.Invoke(this);
        }
    }
}
