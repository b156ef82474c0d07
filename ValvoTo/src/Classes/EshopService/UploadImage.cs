/*
 * Sends, checks and removes image files on a remote ImageUpload endpoint. All calls go through the
 * HttpClient of an EShopApp.Services.APIService, built once per instance with the constructor's
 * forKiosk flag. Each method returns true only on success. Exceptions are shown to the user in a
 * message box and become false.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.IO;
using System.Net.Http.Headers;
using MyMessageBoxNamespace;

namespace ValvoTo.Classes.EshopService
{
    public class UploadImage
    {
        EShopApp.Services.APIService _aPIService;
        public UploadImage(bool forKiosk)
        {
            _aPIService = new EShopApp.Services.APIService(forKiosk);
        }
        public async Task<bool> SendImage(string filePath)
        {
            try
            {

                // Both using blocks enclose the await, so the file stays open until the upload
                // finishes and is closed afterwards even when PostAsync throws.
                using (MultipartFormDataContent content = new MultipartFormDataContent())
                {
                    using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {
                        var fileHttpContent = new StreamContent(fileStream);
                        // The file part is labelled multipart/form-data and sent under the form
                        // field name file, with the bare file name and no folder.
                        fileHttpContent.Headers.ContentType = MediaTypeHeaderValue.Parse("multipart/form-data");
                        content.Add(fileHttpContent, "file", Path.GetFileName(filePath));
                        var response = await _aPIService.ClientService.PostAsync("ImageUpload", content);
                        if (!response.IsSuccessStatusCode)
                            MyMessageBox.Show("ارسال عکس انجام نشد!", "عکس", MyMessageBoxIcon.Error);
                        return response.IsSuccessStatusCode;
                    }
                }
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "SendImage", MyMessageBoxIcon.Error);
                return false;
            }
        }

        public async Task<bool> IsImageExit(string fileName)
        {
            try
            {
                var response = await _aPIService.ClientService.GetAsync("ImageUpload?fileName=" + fileName);
                if (response.IsSuccessStatusCode)
                {
                    // The response body must read true or false in any casing. Other text makes
                    // bool.Parse throw, which shows a message and returns false.
                    return bool.Parse(await response.Content.ReadAsStringAsync());
                }

                return false;
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "IsImageExit", MyMessageBoxIcon.Error);
                return false;
            }
        }

        public async Task<bool> Delete(string fileName)
        {
            try
            {
                var response =
                    await _aPIService.ClientService.DeleteAsync("ImageUpload?fileName=" + fileName);
                // An error status returns false without a message; only exceptions are shown.
                return response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "Delete", MyMessageBoxIcon.Error);
                return false;
            }
        }
    }
}
