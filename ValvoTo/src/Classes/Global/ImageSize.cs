using System;
using System.Drawing;
using System.Text;
using System.Drawing.Imaging;

namespace ValvoTo.Classes.Global
{
    /// <summary>
    /// Loads, shrinks and re-encodes images from file. Each loader copies the file image into a new
    /// Bitmap before returning it.
    /// </summary>
    public class ImageSize
    {
        public enum ImageQualityLevel
        {
            //کمترین کیفیت  - حجم بسیار پایین
            Low = 1,
            //متوسط کیفیت  - حجم پایین
            Medium = 2,
            //بالا کیفیت - حجم بالا
            High = 3,
        }

        #region برای گرفتن سایز عکس
        /// <summary>
        /// These are the default bounds, used when SetImageSize is called with size -1.
        /// </summary>
        public const int MaxWidth = 500;
        public const int MaxHeight = 500;
        /// <param name="imagePath">آدرس  فایل عکس</param>
        /// <param name="size">حداکثر سایز عکس - مقدار یک عدد به عنوان  اندازه در نظر گرفته می‌شود</param>
        public static System.Drawing.Image SetImageSize(string imagePath, int size)
        {
            // One size bounds both width and height, and -1 picks the 500 by 500 defaults. An
            // empty or missing path returns null. A file that is not an image throws, because
            // loading is outside any try.
            if (string.IsNullOrEmpty(imagePath))
            {
                //پیام نادرستی مسیر فایل
                return null;
            }
            else if (!System.IO.File.Exists(imagePath))
            {
                //پیام فایل وجود خارجی ندراد
                return null;
            }
            else
            {
                System.Drawing.Image img;
                using (System.Drawing.Image fileImage = System.Drawing.Image.FromFile(imagePath))
                {
                    img = new System.Drawing.Bitmap(fileImage);
                }
                int maxW = size;
                int maxH = size;
                if (size == -1)
                {
                    maxW = MaxWidth;
                    maxH = MaxHeight;
                }
                // The side furthest over its bound is scaled to that bound and the other keeps the
                // ratio, so both fit. With size -1, 1000×600 becomes 500×300 and 600×2000 becomes
                // 150×500.
                if (img.Size.Width > maxW && img.Size.Width * maxH >= img.Size.Height * maxW)
                {
                    //do change width
                    //پخن کردن عکس در صورت نیاز
                    img.Dispose();
                    return ChangeWidth(imagePath, maxW);
                }
                else if (img.Size.Height > maxH)
                {
                    //do change height
                    //بلند کردن عکس صورت نیاز
                    img.Dispose();
                    return ChangeHeight(imagePath, maxH);
                }
                else
                {
                    // An image within both bounds comes back unscaled, as the copy made above.
                    return img;
                }
            }
        }

        /// <summary>
        /// تغییر عرض عکس
        /// </summary>
        /// <param name="imagePath">آدرس  فایل عکس</param>
        /// <param name="newWidth">اندازه جدید</param>
        public static System.Drawing.Image ChangeWidth(string imagePath, int newWidth)
        {
            // Ratio is width over height, and the new height is newWidth / ratio, truncated. For
            // example, 800×600 scaled to width 500 gives ratio 1.333 and height 375. Any failure
            // returns null.
            try
            {
                using (System.Drawing.Image originalImage = System.Drawing.Image.FromFile(imagePath))
                {
                float ratio = (float)originalImage.Width / (float)originalImage.Height;
                // A zero-width source gives ratio 0. Forcing 1 avoids a division by zero below and
                // makes the result square.
                if (ratio == 0)
                {
                    ratio = 1;
                }
                float newHeight = (float)newWidth / ratio;
                return new System.Drawing.Bitmap(originalImage, new System.Drawing.Size(newWidth, (int)newHeight));
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// تغییر ارتفاع عکس
        /// </summary>
        /// <param name="imagePath">آدرس  فایل عکس</param>
        /// <param name="newHeight">اندازه جدید</param>
        public static System.Drawing.Image ChangeHeight(string imagePath, int newHeight)
        {
            // The new width is newHeight × ratio, truncated. For example, 400×900 scaled to height
            // 500 gives ratio 0.444 and width 222. Any failure returns null.
            try
            {
                using (System.Drawing.Image originalImage = System.Drawing.Image.FromFile(imagePath))
                {
                float ratio = (float)originalImage.Width / (float)originalImage.Height;
                if (ratio == 0)
                {
                    ratio = 1;
                }
                int newWidth = (int)(newHeight * ratio);
                return new System.Drawing.Bitmap(originalImage, new System.Drawing.Size(newWidth, newHeight));
                }
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region تغییر کیفیت عکس + ثبت عکس
        /// <summary>
        /// تغییر کیفیت عکس +ذخیره
        /// </summary>
        /// <param name="img">عکس</param>
        /// <param name="destinationPath">آدرس فایل مقصد</param>
        /// <param name="imageQualityLevel">سطح کیفیت</param>
        /// <param name="extention">پسوند</param>
        /// <param name="message">0 - موفق - هر مقدار دبگر نا موفق است -در صورت نا موفق بودن پیام خطا  </param>
        /// <returns>مقدار بولی موفقیت عملی</returns>
        public static bool SetQualityLevelAndSave(System.Drawing.Image img, string destinationPath, ImageQualityLevel imageQualityLevel, string extention, ref string message)
        {
            // Message is cleared first so callers can test it: empty means the image was saved,
            // anything else holds the reason it was not.
            message = string.Empty;
            if (img == null)
            {
                message = "عکس خالی است";
                return false;
            }
            else if (string.IsNullOrEmpty(destinationPath))
            {
                message = "آدرس فایل مقصد اشتباه است";
                return false;
            }
            else
            {
                try
                {
                    // Low maps to 10, Medium to 50 and High to 100, passed as the Encoder.Quality
                    // value. An unlisted level keeps 10.
                    long qualityLevel = 10;
                    switch (imageQualityLevel)
                    {
                        case ImageQualityLevel.Low:
                            qualityLevel = 10;
                            break;
                        case ImageQualityLevel.Medium:
                            qualityLevel = 50;
                            break;
                        case ImageQualityLevel.High:
                            qualityLevel = 100;
                            break;
                        default:
                            break;
                    }

                    System.Drawing.Imaging.ImageFormat imageFormat = ImageFormat.Jpeg;
                    // The match ignores case and dots, so ".PNG" and "png" are equal, and anything
                    // unknown is saved as JPEG. A null extension throws here and returns false
                    // with the exception text.
                    switch (extention.ToLower().Replace(".", ""))
                    {
                        case "png":
                            imageFormat = ImageFormat.Png;
                            break;
                        case "gif":
                            imageFormat = ImageFormat.Gif;
                            break;
                        case "bmp":
                            imageFormat = ImageFormat.Bmp;
                            break;
                        case "jpg":
                            imageFormat = ImageFormat.Jpeg;
                            break;
                        case "jpeg":
                            imageFormat = ImageFormat.Jpeg;
                            break;
                        default:
                            imageFormat = ImageFormat.Jpeg;
                            break;
                    }

                    // Despite the variable name, this is the codec for whichever format was chosen
                    // above.
                    System.Drawing.Imaging.ImageCodecInfo jpgEncoder = GetEncoder(imageFormat);
                    System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality;
                    System.Drawing.Imaging.EncoderParameters myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
                    System.Drawing.Imaging.EncoderParameter myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(myEncoder, qualityLevel);
                    myEncoderParameters.Param[0] = myEncoderParameter;

                    img.Save(destinationPath, jpgEncoder, myEncoderParameters);

                    message = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    message = ex.Message;
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the first codec from GetImageDecoders whose format ID matches, or null when none
        /// does.
        /// </summary>
        private static System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
        {

            System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();

            foreach (System.Drawing.Imaging.ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }
        #endregion
    }
}
