/*
 * Lays out the shop details as caption and box pairs, fills them on Load from SalesroomInfoClass
 * for CashClass.SelectedCash, and writes them back through Save. The logo relies on
 * MyPictureBoxUserControl: picking a file sets ImageLocation and then Image to null, which makes
 * the box load that file, while clearing empties ImageLocation first so that null leaves the box
 * blank. Save passes the logo on as the ImageLocation path, not as the image. The built-in button
 * panel only calls Save or closes the host form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyMessageBoxNamespace;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.OtherTables;

namespace ValvoTo.UserControls.Global
{
    /// <summary>
    /// Edits the details of the shop at the selected cash desk (name, phones, web site, e-mail, address,
    /// economy code and logo) that invoices print. ShowButtons shows its own save and close buttons;
    /// without them the host calls Save.
    /// </summary>
    public class SalesroomInfoUserControl : ForInheritUserControl
    {
        /// <summary>
        /// LoadInfo fills these eight boxes and Save reads them back trimmed; only the address box
        /// wraps over several lines.
        /// </summary>
        private readonly TextBox txtName = new TextBox(), txtPhone = new TextBox(), txtPhone2 = new TextBox(), txtCellPhone = new TextBox(),
            txtWebSite = new TextBox(), txtEmail = new TextBox(), txtAddress = new TextBox { Multiline = true, Height = 50 }, txtEconomyCode = new TextBox();
        /// <summary>
        /// Zoom keeps the logo's proportions inside the fixed 120 by 90 frame.
        /// </summary>
        private readonly MyPictureBoxUserControl pcbLogo = new MyPictureBoxUserControl { Size = new Size(120, 90), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };

        public SalesroomInfoUserControl()
        {
            // With ColumnCount 2, each AddRow call puts a caption in column 0, which is a fixed
            // 110 pixels wide, and its box in column 1, which takes the remaining width, so each
            // call fills one row.
            var tbl = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(10) };
            tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(tbl, "نام فروشگاه:", txtName);
            AddRow(tbl, "تلفن:", txtPhone);
            AddRow(tbl, "تلفن 2:", txtPhone2);
            AddRow(tbl, "تلفن همراه:", txtCellPhone);
            AddRow(tbl, "وب سایت:", txtWebSite);
            AddRow(tbl, "ایمیل:", txtEmail);
            AddRow(tbl, "آدرس:", txtAddress);
            AddRow(tbl, "کد اقتصادی:", txtEconomyCode);
            var pnlLogo = new FlowLayoutPanel { AutoSize = true };
            var btnSelect = new Button { Text = "انتخاب آرم..." };
            var btnClear = new Button { Text = "حذف آرم" };
            btnSelect.Click += (s, e) => SelectLogo();
            // ImageLocation must be emptied before Image is set to null, or the picture box's
            // setter would load the previously picked file again.
            btnClear.Click += (s, e) => { pcbLogo.ImageLocation = string.Empty; pcbLogo.Image = null; };
            pnlLogo.Controls.AddRange(new Control[] { pcbLogo, btnSelect, btnClear });
            AddRow(tbl, "آرم:", pnlLogo);

            var btnSave = new Button { Text = "ذخیره" };
            var btnClose = new Button { Text = "بستن" };
            btnSave.Click += (s, e) => Save();
            btnClose.Click += (s, e) => FindForm()?.Close();
            pnlButtons.Controls.AddRange(new Control[] { btnSave, btnClose });
            // The fill-docked table is added before the bottom-docked button panel, so the panel
            // takes its strip at the bottom first and the table fills what remains.
            Controls.Add(tbl);
            Controls.Add(pnlButtons);
            // LoadInfo waits for Load rather than running in the constructor.
            Load += (s, e) => LoadInfo();
        }

        public bool ShowButtons
        {
            get { return pnlButtons.Visible; }
            set { pnlButtons.Visible = value; }
        }

        private static void AddRow(TableLayoutPanel tbl, string caption, Control ctl)
        {
            // The logo's FlowLayoutPanel keeps its AutoSize instead of stretching across the cell;
            // captions are anchored right to sit next to their box.
            if (!(ctl is FlowLayoutPanel))
                ctl.Dock = DockStyle.Fill;
            tbl.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Right | AnchorStyles.Top });
            tbl.Controls.Add(ctl);
        }

        private void LoadInfo()
        {
            if (Classes.Global.ValvoToUtilityClass.DesighnMode)
                return;
            // The shared SalesroomInfoClass values are refreshed for the selected desk before the
            // boxes copy them.
            SalesroomInfoClass.RefreshInfo(CashClass.SelectedCash, false);
            txtName.Text = SalesroomInfoClass.Name;
            txtPhone.Text = SalesroomInfoClass.Phone;
            txtPhone2.Text = SalesroomInfoClass.Phone2;
            txtCellPhone.Text = SalesroomInfoClass.CellPhone;
            txtWebSite.Text = SalesroomInfoClass.Website;
            txtEmail.Text = SalesroomInfoClass.Email;
            txtAddress.Text = SalesroomInfoClass.Address;
            txtEconomyCode.Text = SalesroomInfoClass.StoreEconomyCode;
            // A null logo leaves the box empty, because no file has been picked into ImageLocation
            // at this point.
            pcbLogo.Image = SalesroomInfoClass.Logo;
        }

        private void SelectLogo()
        {
            using (var dlg = new OpenFileDialog { Filter = "Image|*.jpg;*.jpeg;*.png;*.bmp;*.gif" })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // ImageLocation is set first so that the null passed to Image makes the box
                    // load the file; if loading fails, the box stays empty but the path is still
                    // passed on by Save.
                    pcbLogo.ImageLocation = dlg.FileName;
                    pcbLogo.Image = null;
                }
            }
        }

        /// <summary>
        /// Saves the details for the selected cash desk; a cleared logo is saved as none. Returns false
        /// (after telling the user) when the name is empty or the save fails.
        /// </summary>
        public bool Save()
        {
            // A name made only of spaces counts as empty.
            if (txtName.Text.Trim() == string.Empty)
            {
                MyMessageBox.Show("نام فروشگاه را وارد نمایید", "هشدار", MyMessageBoxIcon.Warning);
                txtName.Focus();
                return false;
            }
            // An empty box, whether cleared or holding a file that failed to load, resets the
            // shared logo before saving.
            if (pcbLogo.Image == null)
                SalesroomInfoClass.Logo = null;
            var result = SalesroomInfoClass.Save(txtName.Text.Trim(), txtPhone.Text.Trim(), txtPhone2.Text.Trim(), txtCellPhone.Text.Trim(),
                txtWebSite.Text.Trim(), txtEmail.Text.Trim(), txtAddress.Text.Trim(), pcbLogo.ImageLocation, CashClass.SelectedCash, txtEconomyCode.Text.Trim());
            if (!result.WorkProperly)
            {
                // A failure without a message returns false without showing anything.
                if (!string.IsNullOrEmpty(result.Message))
                    MyMessageBox.Show(result.Message, "خطا", MyMessageBoxIcon.Error);
                return false;
            }
            MyMessageBox.Show("اطلاعات فروشگاه ذخیره شد", "ذخیره", MyMessageBoxIcon.Information);
            return true;
        }
    }
}
