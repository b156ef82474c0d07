/*
 * Loads the saved price type, lets the user attach or clear up to ten banner images, and on
 * confirm copies the chosen local files into a temp folder and saves the settings. Every select
 * and delete button shares one of two click handlers and finds its picture box by matching Tag
 * strings "1" to "10". Each picture box's ImageLocation is the state these handlers share: null
 * marks an empty slot and a path marks a chosen file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using EShopApp.Services;
using Janus.Windows.EditControls;

namespace ValvoTo.Forms.Eshop
{
    public partial class EShopSettingsForm : Global.ForInheritForm
    {
        /// <summary>
        /// Shared by the load and confirm handlers, each of which fetches the settings afresh
        /// through GetAsync instead of keeping a copy.
        /// </summary>
        GlobalSettings _globalSettings = new GlobalSettings(false);


        public EShopSettingsForm()
        {
            InitializeComponent();
        }

        private async void EShopSettingsForm_LoadAsync(object sender, EventArgs e)
        {
            LoadImages();

            var globalSettings = await _globalSettings.GetAsync();
            // Only PriceType 2 changes the radio choice; any other value leaves rdoRial checked,
            // as the designer sets it by default.
            if (globalSettings.PriceType == 2)
            {
                rdoToman.Checked = true;
            }
        }

        void LoadImages()
        {
        }

        private void btnSelectImage1_Click(object sender, EventArgs e)
        {
            PictureBox pcbSelectedImage = null;
            // The designer gives each select button the same Tag as the picture box beside it, so
            // this one handler serves all ten slots.
            switch ((sender as UIButton).Tag.ToString())
            {
                case "1":
                    pcbSelectedImage = pcbImage1;
                    break;
                case "2":
                    pcbSelectedImage = pcbImage2;
                    break;
                case "3":
                    pcbSelectedImage = pcbImage3;
                    break;
                case "4":
                    pcbSelectedImage = pcbImage4;
                    break;
                case "5":
                    pcbSelectedImage = pcbImage5;
                    break;
                case "6":
                    pcbSelectedImage = pcbImage6;
                    break;
                case "7":
                    pcbSelectedImage = pcbImage7;
                    break;
                case "8":
                    pcbSelectedImage = pcbImage8;
                    break;
                case "9":
                    pcbSelectedImage = pcbImage9;
                    break;
                case "10":
                    pcbSelectedImage = pcbImage10;
                    break;
            }

            // The file is kept only when the dialog is confirmed and the extension check passes;
            // the path stored in ImageLocation is what the confirm handler later copies.
            if (openFileDialog1.ShowDialog() == DialogResult.OK && Classes.Global.ValvoToUtilityClass.CheckImageExtentionValidation(openFileDialog1.FileName, true))
            {
                pcbSelectedImage.ImageLocation = openFileDialog1.FileName;
                pcbSelectedImage.Image = null;
            }
        }

        private void btnDeleteBanner1_Click(object sender, EventArgs e)
        {
            PictureBox pcbSelectedImage = null;
            switch ((sender as UIButton).Tag.ToString())
            {
                case "1":
                    pcbSelectedImage = pcbImage1;
                    break;
                case "2":
                    pcbSelectedImage = pcbImage2;
                    break;
                case "3":
                    pcbSelectedImage = pcbImage3;
                    break;
                case "4":
                    pcbSelectedImage = pcbImage4;
                    break;
                case "5":
                    pcbSelectedImage = pcbImage5;
                    break;
                case "6":
                    pcbSelectedImage = pcbImage6;
                    break;
                case "7":
                    pcbSelectedImage = pcbImage7;
                    break;
                case "8":
                    pcbSelectedImage = pcbImage8;
                    break;
                case "9":
                    pcbSelectedImage = pcbImage9;
                    break;
                case "10":
                    pcbSelectedImage = pcbImage10;
                    break;
            }

            // A null ImageLocation marks the slot as empty, so the confirm handler skips it.
            pcbSelectedImage.ImageLocation = null;
            pcbSelectedImage.Image = null;
        }

        private async void btnOk_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                int columnIndex = 0;
                // grpBanner also holds the twenty buttons, so only PictureBox controls are
                // handled.
                foreach (Control ctrl in grpBanner.Controls)
                {
                    if (ctrl is PictureBox)
                    {
                        PictureBox pcb = ctrl as PictureBox;
                        if (pcb.ImageLocation != null)
                        {
                            columnIndex++;
                            // Locations starting with "http" are not copied; a local file goes to
                            // TempFolder plus "B", the Tag and ".png", so slot 3 becomes "B3.png",
                            // overwriting any earlier copy.
                            if(!pcb.ImageLocation.StartsWith("http"))
                            { 
                                string tag = pcb.Tag.ToString();
                                string path = Classes.Global.ValvoToUtilityClass.TempFolder + "B" + tag + ".png";

                                // An empty but non-null location falls back to saving the
                                // in-memory Image to the same path.
                                if (!string.IsNullOrEmpty(pcb.ImageLocation))
                                    File.Copy(pcb.ImageLocation, path, true);
                                else
                                    pcb.Image.Save(path);
                            }

                        }
                    }
                }

                var globalSettings = await _globalSettings.GetAsync();

                // VersionNo rises by one on every confirm, even when nothing was changed.
                globalSettings.VersionNo += 1;

                if (rdoRial.Checked)
                {
                    globalSettings.PriceType = 1;
                }
                else
                {
                    globalSettings.PriceType = 2;
                }

                // Runs only after all copies succeed, because a failed copy throws into the catch
                // first.
                await _globalSettings.SaveAsync(globalSettings);

                MyMessageBoxNamespace.MyMessageBox.Show("عملیات ذخیره انجام شد", "Save Banner", MyMessageBoxNamespace.MyMessageBoxIcon.Info);
            }
            catch (Exception ex)
            {

                // Any exception from copying, loading or saving is shown by its message, and the
                // form stays open.
                MyMessageBoxNamespace.MyMessageBox.Show(ex.Message, "Save Banner", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
            }
        }

       
    }
}
