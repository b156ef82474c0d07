// Stand-in for the barcode drawing library "BarcodeLib" (not the maker's code): written from this program's callers; ZXing.Net encodes.
// BarcodeType numbers are this stand-in's own (linear symbologies only); a stored label symbology follows this order.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;
using ZXing.Common;

namespace BarcodeLib.Barcode
{
    public enum BarcodeType
    {
        CODE128 = 0, CODE39, CODE93, EAN13, EAN8, UPCA, UPCE, ITF, CODABAR, MSI
    }

    public enum BearerBar
    {
        None
    }

    public class Linear
    {
        private const int ModuleWidth = 2, QuietZone = 12 * ModuleWidth;
        private static readonly BarcodeFormat[] Formats =
        {
            BarcodeFormat.CODE_128, BarcodeFormat.CODE_39, BarcodeFormat.CODE_93, BarcodeFormat.EAN_13, BarcodeFormat.EAN_8,
            BarcodeFormat.UPC_A, BarcodeFormat.UPC_E, BarcodeFormat.ITF, BarcodeFormat.CODABAR, BarcodeFormat.MSI
        };

        public BarcodeType Type { get; set; }
        public string Data { get; set; }
        public bool ShowText { get; set; }
        public int BarHeight { get; set; } = 50;
        /// <summary>Format for saving; drawBarcode itself returns the bitmap.</summary>
        public ImageFormat ImageFormat { get; set; } = ImageFormat.Png;
        public BearerBar BearerBars { get; set; }
        /// <summary>Pixels added to (or, when negative, taken from) the default quiet zone on that side.</summary>
        public int LeftMargin { get; set; }
        public int RightMargin { get; set; }
        public int TopMargin { get; set; }
        public int BottomMargin { get; set; }

        public Bitmap drawBarcode()
        {
            if ((int)Type < 0 || (int)Type >= Formats.Length)
            {
                throw new ArgumentException("Unknown barcode type " + (int)Type + ".");
            }
            var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 0 } };
            BitMatrix matrix = new MultiFormatWriter().encode(Data, Formats[(int)Type], 0, 1, hints);
            int barsHeight = Math.Max(1, BarHeight);
            int left = Math.Max(0, QuietZone + LeftMargin), right = Math.Max(0, QuietZone + RightMargin);
            int top = Math.Max(0, TopMargin), bottom = Math.Max(0, BottomMargin);
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            {
                int textHeight = ShowText ? font.Height : 0;
                Bitmap image = new Bitmap(left + matrix.Width * ModuleWidth + right, top + barsHeight + textHeight + bottom);
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White);
                    for (int x = 0; x < matrix.Width; x++)
                    {
                        if (matrix[x, 0])
                        {
                            g.FillRectangle(Brushes.Black, left + x * ModuleWidth, top, ModuleWidth, barsHeight);
                        }
                    }
                    if (ShowText)
                    {
                        var format = new StringFormat { Alignment = StringAlignment.Center };
                        g.DrawString(Data, font, Brushes.Black, new RectangleF(0, top + barsHeight, image.Width, textHeight), format);
                    }
                }
                return image;
            }
        }
    }
}
