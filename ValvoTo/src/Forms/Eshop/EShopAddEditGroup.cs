/*
 * Shows a dialog that creates or renames an advertise group and manages its image. Every service
 * object gets the same _forKiosk flag. The constructor fills in the name and, for a saved group,
 * points the picture box at the server image "G{id}.png" if one exists. On OK, the name is cleaned
 * and checked for duplicates under the same parent, then saved. A new group's id is then looked up
 * by name, so the image can be saved to the temp folder under that id and uploaded.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValvoTo.Classes.EshopService;
using ValvoTo.Classes.Global;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using EShopApp.Services;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.EShop
{
    public partial class EShopAddEditGroup : ForInheritForm
    {
        private APIService _aPIService;
        private AdvertiseGroupModel _group;
        private AdvertiseGroup _advertiseGroup;
        private bool _forKiosk;
        /// <summary>
        /// group must not be null, because its GroupName is read at once; a GroupId of 0 marks a
        /// group that has not been saved yet.
        /// </summary>
        public EShopAddEditGroup(bool forKiosk,  AdvertiseGroupModel group)
        {
            this.InitializeComponent();
            this._forKiosk = forKiosk;
            this._aPIService = new APIService(_forKiosk);
            this._advertiseGroup = new AdvertiseGroup(_forKiosk);
            this._group = group;
            this.txtGroupName.Text = group.GroupName;
            LoadImageAsync();
        }

        /// <summary>
        /// Runs only for saved groups. For GroupId 7 the picture box loads ImageDirectory +
        /// "Group/G7.png"; if that address starts with "http", saving later skips the re-upload.
        /// </summary>
        private async Task LoadImageAsync()
        {
            if (this._group.GroupId > 0)
            {
                var IsImageExit = await new UploadImage(_forKiosk).IsImageExit("G" + _group.GroupId + ".png");
                if (IsImageExit)
                    this.pcbGroupImage.ImageLocation = _aPIService.ImageDirectory + "Group/" + "G" + _group.GroupId + ".png";

            }


        }

        private async void btnOk_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                if (this.txtGroupName.Text.Trim() == string.Empty)
                {
                    MyMessageBox.Show("لطفا نام گروه را وارد نمایید", "هشدار", MyMessageBoxIcon.Alert);
                    return;
                }

                // Removes quotes and slashes, and maps Arabic yeh and kaf to their Persian forms
                // so names compare the same way, e.g. "كتب/ي" becomes "کتبی".
                var group = this.txtGroupName.Text.Trim()
                    .Replace("'", "")
                    .Replace("/", "")
                    .Replace("\\", "")
                    .Replace('ي', 'ی')
                    .Replace('ك', 'ک');

                // -1 means the lookup failed, a value above 0 means this name already exists under
                // the parent, and any other value means there is no match.
                var id = this._advertiseGroup.GetGroupIDByName(this._group.ParentGroupId, group);

                if (id == -1)
                {
                    MyMessageBox.Show("عملیات ذخیره گروه با خطا متوقف شد", "خطا", MyMessageBoxIcon.Error);
                    return;
                }
                if (this._group.GroupId == 0)
                {
                    if (id > 0)
                    {
                        MyMessageBox.Show("نام گروه تکراری میباشد", "هشدار", MyMessageBoxIcon.Alert);
                        return;
                    }
                }
                else
                {
                    // When editing, a match is a duplicate only if it belongs to another group, so
                    // saving an unchanged name passes.
                    if (id > 0 && this._group.GroupId != id)
                    {
                        MyMessageBox.Show("نام گروه تکراری میباشد", "هشدار", MyMessageBoxIcon.Alert);
                        return;
                    }
                }


                this._group.GroupName = group;
                this._advertiseGroup.Save(this._group);

                #region save group image
                //اگر گروه جدید بودهmodel نداشته
                if (this._group.GroupId == 0)
                { //باید تصویر گروه را با نام گروه جست و جو کنیمdb در این لحظه که در
                    // The duplicate check above makes the name unique within the parent, so
                    // reading the id back by name finds the row just saved.
                    id = this._advertiseGroup.GetGroupIDByName(this._group.ParentGroupId, group);
                    if (id == -1)
                    {
                        MyMessageBox.Show("عملیات ذخیره گروه با خطا متوقف شد", "خطا", MyMessageBoxIcon.Error);
                        return;
                    }
                    this._group.GroupId = id;
                }

                try
                {
                    var path = "";
                    // Uploads only a local file or the in-memory picture; an http location means
                    // the server image is unchanged.
                    if (this.pcbGroupImage.ImageLocation == null || !this.pcbGroupImage.ImageLocation.StartsWith("http"))
                    {
                        path = ValvoToUtilityClass.TempFolder + "G" + this._group.GroupId + ".png";
                        if (!String.IsNullOrEmpty(this.pcbGroupImage.ImageLocation))
                        {
                            // Scales the chosen file with SetImageSize at 500 before writing it to
                            // the temp path.
                            var imgSmall = ImageSize.SetImageSize(this.pcbGroupImage.ImageLocation, 500);
                            imgSmall?.Save(path);
                        }

                        else
                        {
                            // With no location set, the picture box's current image is saved, such
                            // as the designer's default picture.
                            this.pcbGroupImage.Image.Save(path);
                        }

                        // The upload result is ignored, and image errors are only logged, so the
                        // group stays saved and the dialog still returns OK.
                        var res = await new UploadImage(_forKiosk).SendImage(path);
                    }

                }
                catch (Exception ex)
                {
                    LogExceptions.LogThis("EShopAddEditGroup", "Save", ex, true);
                }

                #endregion



                // Setting DialogResult closes the modal dialog; if the outer catch runs, the
                // dialog stays open.
                this.DialogResult = DialogResult.OK;

            }
            catch (Exception exception)
            {
                LogExceptions.LogThis("EShopAddEditGroup", "Save", exception, true);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void EShopAddEditGroup_Activated(object sender, EventArgs e)
        {
            this.txtGroupName.Focus();
        }

        /// <summary>
        /// Clearing Image after setting a local ImageLocation sends the save down the resize
        /// branch.
        /// </summary>
        private void btnSelectGroupImage_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog()==DialogResult.OK)
            {
                this.pcbGroupImage.ImageLocation = this.openFileDialog1.FileName;
                this.pcbGroupImage.Image = null;
            }
        }

        /// <summary>
        /// Deletes the server image for the current GroupId right away, whether or not OK is
        /// pressed later.
        /// </summary>
        private async void btnDeleteGroupImage_ClickAsync(object sender, EventArgs e)
        {
            var deleted = await new UploadImage(_forKiosk).Delete("G" + _group.GroupId + ".png");
            if (deleted)
                MyMessageBox.Show("عکس حذف شد", "حذف", MyMessageBoxIcon.Notification);
            else
                MyMessageBox.Show("حذف عکس انجام نشد!", "حذف", MyMessageBoxIcon.Error);
        }
    }
}
