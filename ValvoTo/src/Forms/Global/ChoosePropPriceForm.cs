/*
 * Fills a drop-down list with the Property objects from
 * PricePropertiesClass.GetAllPriceProperties, shown by PropertyName, and preselects the first one.
 * On OK, SelectedProp gets the chosen item's PropertyID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Goods;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Lets the user pick one of the goods' price properties; SelectedProp is its ID after OK.
    /// </summary>
    public class ChoosePropPriceForm : Form
    {
        private readonly ComboBox cmbProps = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };

        public Guid SelectedProp { get; private set; }

        public ChoosePropPriceForm()
        {
            Text = "انتخاب قیمت";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            Font = new Font("Tahoma", 8.25F);
            ClientSize = new Size(300, 70);
            var props = PricePropertiesClass.GetAllPriceProperties();
            // A null result leaves the list empty. Then OK has no effect and SelectedProp stays
            // Guid.Empty, so only cancel closes the dialog.
            if (props != null)
                foreach (Property p in props)
                    cmbProps.Items.Add(p);
            // DisplayMember only picks the text shown. Items holds whole Property objects, so the
            // OK handler can read PropertyID from the selection.
            cmbProps.DisplayMember = nameof(Property.PropertyName);
            if (cmbProps.Items.Count > 0)
                cmbProps.SelectedIndex = 0;
            var btnOk = new Button { Text = "تایید" };
            var btnCancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };
            btnOk.Click += (s, e) =>
            {
                // The DropDownList style allows no typing, so SelectedItem is either one of the
                // listed properties or null.
                if (cmbProps.SelectedItem is Property p)
                {
                    SelectedProp = p.PropertyID;
                    DialogResult = DialogResult.OK;
                }
            };
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            pnl.Controls.AddRange(new Control[] { btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Controls.Add(cmbProps);
            Controls.Add(pnl);
        }
    }
}
