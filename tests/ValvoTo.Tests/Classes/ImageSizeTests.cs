/*
 * Saves a blank bitmap of the given size as a temporary PNG, shrinks it with
 * ImageSize.SetImageSize to a bound of 500 and checks the resulting size.
 */
using System.Drawing;
using System.IO;
using ValvoTo.Classes.Global;
using Xunit;

namespace ValvoTo.Tests.Classes
{
    /// <summary>Images shrunk to a bound, as the e-shop and the good images use them.</summary>
    public class ImageSizeTests
    {
        /// <summary>
        /// Each case scales both sides by the bound over the longer side: 600×2000 at 500/2000
        /// gives 150×500, and 1000×800 at 500/1000 gives 500×400.
        /// </summary>
        [Theory]
        [InlineData(600, 2000, 150, 500)]
        [InlineData(2000, 600, 500, 150)]
        [InlineData(1000, 800, 500, 400)]
        public void SetImageSizeKeepsBothSidesWithinTheBound(int width, int height, int newWidth, int newHeight)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            try
            {
                using (Bitmap source = new Bitmap(width, height))
                    source.Save(path);

                using (Image img = ImageSize.SetImageSize(path, 500))
                    Assert.Equal(new Size(newWidth, newHeight), img.Size);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
