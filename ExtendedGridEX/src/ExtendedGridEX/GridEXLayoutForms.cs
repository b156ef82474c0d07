// The forms that save a grid's layout under a screen's KeyInfo and list the saved ones, written from GridEXView's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ExtendedGridEX.Classes;
using Janus.Windows.GridEX;

namespace ExtendedGridEX
{
    internal static class LayoutList
    {
        /// <summary>The layouts stored under the key's string (the dictionary's KeyInfo objects are not the caller's), made when asked.</summary>
        internal static List<GridEXLayoutInfo> Of(Dictionary<KeyInfo, List<GridEXLayoutInfo>> values, KeyInfo keyInfo, bool make)
        {
            KeyInfo found = values.Keys.FirstOrDefault(k => k.key == keyInfo.key);
            if (found == null && make) values.Add(found = keyInfo, new List<GridEXLayoutInfo>());
            return found == null ? new List<GridEXLayoutInfo>() : values[found];
        }
    }

    /// <summary>
    /// Saves the grid's layout with a subject and description into the dictionary and the layout file. A layout with the
    /// same ID or subject is replaced; a default layout takes the default mark from the others.
    /// </summary>
    public class SaveLayoutFormForm : Form
    {
        private readonly TextBox txtSubject = new TextBox { Width = 250 }, txtDescription = new TextBox { Width = 250 };
        private readonly CheckBox chkDefault = new CheckBox { Text = "نمای پیش فرض", Checked = true, AutoSize = true };

        public SaveLayoutFormForm(GridEX grid, string subject, KeyInfo keyInfo, Guid gridEXLayoutID, Dictionary<KeyInfo, List<GridEXLayoutInfo>> values)
        {
            Text = "ذخیره نما";
            txtSubject.Text = subject;
            FlowLayoutPanel body = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown };
            body.Controls.AddRange(new Control[] { new Label { Text = "عنوان", AutoSize = true }, txtSubject, new Label { Text = "توضیحات", AutoSize = true }, txtDescription, chkDefault });
            Button ok = DialogButtons.Add(this, body);
            ok.DialogResult = DialogResult.None;
            ok.Click += delegate
            {
                if (txtSubject.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("لطفا عنوان نما را وارد نمائید", "Selvabex Soft");
                    return;
                }
                MemoryStream stream = new MemoryStream();
                grid.SaveLayoutFile(stream);
                List<GridEXLayoutInfo> list = LayoutList.Of(values, keyInfo, true);
                list.RemoveAll(l => l.GridEXLayoutID == gridEXLayoutID || l.Subject == txtSubject.Text.Trim());
                if (chkDefault.Checked) list.ForEach(l => l.ISDefaultItem = false);
                list.Add(new GridEXLayoutInfo(Encoding.UTF8.GetString(stream.ToArray()), txtSubject.Text.Trim(), txtDescription.Text, gridEXLayoutID) { ISDefaultItem = chkDefault.Checked });
                new GridEXLayoutProviderData().SaveLayout(values, keyInfo);
                DialogResult = DialogResult.OK;
            };
        }
    }

    /// <summary>
    /// Lists the layouts saved for the key: OK gives the chosen one in strXMLLayout; Delete and Default change the
    /// dictionary, which the caller saves.
    /// </summary>
    public class FormShowGridEXLayoutList : Form
    {
        private readonly ListBox lstLayouts = new ListBox { Width = 250, Height = 150, DisplayMember = "Subject" };

        public string strXMLLayout { get; private set; }

        public FormShowGridEXLayoutList(KeyInfo keyInfo, Dictionary<KeyInfo, List<GridEXLayoutInfo>> values)
        {
            Text = "نماهای ذخیره شده";
            List<GridEXLayoutInfo> list = LayoutList.Of(values, keyInfo, false);
            lstLayouts.Items.AddRange(list.ToArray());
            lstLayouts.SelectedItem = list.FirstOrDefault(l => l.ISDefaultItem) ?? list.FirstOrDefault();
            Button delete = new Button { Text = "حذف" }, makeDefault = new Button { Text = "پیش فرض" };
            delete.Click += delegate
            {
                if (lstLayouts.SelectedItem is GridEXLayoutInfo layout)
                {
                    list.Remove(layout);
                    lstLayouts.Items.Remove(layout);
                }
            };
            makeDefault.Click += delegate
            {
                if (lstLayouts.SelectedItem is GridEXLayoutInfo layout) list.ForEach(l => l.ISDefaultItem = l == layout);
            };
            FlowLayoutPanel body = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown };
            body.Controls.AddRange(new Control[] { lstLayouts, delete, makeDefault });
            Button ok = DialogButtons.Add(this, body);
            ok.DialogResult = DialogResult.None;
            ok.Click += delegate
            {
                if (lstLayouts.SelectedItem is GridEXLayoutInfo layout)
                {
                    strXMLLayout = layout.GridEXLayoutString;
                    DialogResult = DialogResult.OK;
                }
            };
        }
    }
}
