/*
 * Represents either a picture, through the first constructor, which sets IsImage, or a text or
 * barcode field, through the second. Both constructors end in Init, which falls back to the
 * control's own Font and calls Fit. Each settable property stores its value and calls Fit, which
 * recomputes Size for the item's kind and invalidates, so OnPaint always draws into a size that
 * matches the current settings. ImageString turns the picture into text so it can be stored.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using BarcodeLib.Barcode;

namespace ValvoTo.UserControls.Labeling
{
    /// <summary>
    /// One item on the label designer's canvas: a good's property printed as text (with the text before
    /// and after it) or as a barcode, or a picture. It draws itself as it will print and sizes itself to
    /// that drawing; the designer moves it and reads its settings back to store them.
    /// </summary>
    public class FieldsUserControl : UserControl
    {
        /// <summary>
        /// Null for picture items; FieldText treats it as empty.
        /// </summary>
        private readonly string _propName;
        private readonly Image _image;
        private string _beforText, _afterText;
        private Font _font;
        private bool _isBarcode, _showText, _ltr, _twoLine;
        /// <summary>
        /// These are pixel sizes; Fit raises zero or negative values to its minimums.
        /// </summary>
        private int _barcodeHeight, _imageWidth, _imageHeight;

        public FieldsUserControl(Guid propID, Image image, int width, int height)
        {
            ID = propID;
            IsImage = true;
            _image = image;
            _imageWidth = width;
            _imageHeight = height;
            Init();
        }

        public FieldsUserControl(Guid propID, string propName, string beforText, string afterText, Font font, bool isBarcode,
            BarcodeType symbology, bool showText, int barcodeHeight, bool ltr, bool twoLine, bool calculateDiscount)
        {
            ID = propID;
            _propName = propName;
            _beforText = beforText;
            _afterText = afterText;
            _font = font;
            _isBarcode = isBarcode;
            Symbology = symbology;
            _showText = showText;
            _barcodeHeight = barcodeHeight;
            _ltr = ltr;
            _twoLine = twoLine;
            CalculateDiscount = calculateDiscount;
            Init();
        }

        public Guid ID { get; set; }
        /// <summary>
        /// Only the picture constructor sets this, and it has no setter, so an item never changes
        /// between picture and field.
        /// </summary>
        public bool IsImage { get; }
        /// <summary>Alignment on the label: 0 free, 1 right, 2 centre, 3 left.</summary>
        public int Side { get; set; }
        public bool CalculateDiscount { get; set; }
        public BarcodeType Symbology { get; set; }
        public string BeforText { get { return _beforText; } set { _beforText = value; Fit(); } }
        public string AfterText { get { return _afterText; } set { _afterText = value; Fit(); } }
        public Font FieldFont { get { return _font; } set { _font = value; Fit(); } }
        public bool IsBarcode { get { return _isBarcode; } set { _isBarcode = value; Fit(); } }
        public bool ShowText { get { return _showText; } set { _showText = value; Fit(); } }
        public int BarcodeHeghit { get { return _barcodeHeight; } set { _barcodeHeight = value; Fit(); } }
        public bool LTR { get { return _ltr; } set { _ltr = value; Fit(); } }
        public bool TwoLine { get { return _twoLine; } set { _twoLine = value; Fit(); } }
        public int ImageWidth { get { return _imageWidth; } set { _imageWidth = value; Fit(); } }
        public int ImageHeight { get { return _imageHeight; } set { _imageHeight = value; Fit(); } }

        /// <summary>
        /// The picture as stored with the label design (BMP in base64); empty for text and barcode items.
        /// </summary>
        public string ImageString
        {
            get
            {
                if (!IsImage || _image == null)
                    return string.Empty;
                using (var ms = new MemoryStream())
                {
                    // The picture is redrawn into a new Bitmap and written as BMP, so the stored
                    // string is BMP whatever the source format was.
                    new Bitmap(_image).Save(ms, ImageFormat.Bmp);
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Selects the item as a click on it does.
        /// </summary>
        public void OnClick()
        {
            // Raises Click with empty arguments, so handlers attached to Click run just as they
            // would for a mouse click.
            OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// For example, before text "Price: ", property "SalePrice" and after text " Rials" give
        /// "Price: SalePrice Rials"; on the canvas the property's name stands in the text.
        /// </summary>
        private string FieldText => (_beforText ?? string.Empty) + (_propName ?? string.Empty) + (_afterText ?? string.Empty);

        private void Init()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Cursor = Cursors.SizeAll;
            // Picture items reach this point with no font, so every item has one before Fit
            // measures text.
            if (_font == null)
                _font = Font;
            Fit();
        }

        private void Fit()
        {
            // A picture is at least 1 by 1. A barcode is 160 wide and max(10, height) tall, plus
            // one font height when its text is shown; for example, height 40 with a font height of
            // 13 gives 160 by 53.
            if (IsImage)
                Size = new Size(Math.Max(1, _imageWidth), Math.Max(1, _imageHeight));
            else if (_isBarcode)
                Size = new Size(160, Math.Max(10, _barcodeHeight) + (_showText ? _font.Height : 0));
            else
            {
                // For two lines, the measured size is halved in width (plus 10) and doubled in
                // height, so 200 by 15 becomes 110 by 30, and the WordBreak flag in OnPaint wraps
                // the text onto the second line.
                Size text = TextRenderer.MeasureText(FieldText, _font);
                Size = _twoLine ? new Size(text.Width / 2 + 10, text.Height * 2) : text;
            }
            // Invalidate is called even when the size is unchanged, because a new text or font
            // still changes the drawing.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            if (IsImage)
            {
                if (_image != null)
                    g.DrawImage(_image, 0, 0, Width, Height);
            }
            else if (_isBarcode)
            {
                // A sample pattern of bars stands for the code; the real code is drawn when printing.
                int barsHeight = Math.Max(10, _barcodeHeight);
                // Seeding with FieldText's hash draws the same bars on every repaint within a run,
                // and a different text gives a different pattern.
                var rnd = new Random(FieldText.GetHashCode());
                // Bars run from x = 4 to Width − 4, with gaps of 2 to 4 pixels and widths of 1 or
                // 2 pixels.
                for (int x = 4; x < Width - 4; x += 2 + rnd.Next(3))
                    g.FillRectangle(Brushes.Black, x, 0, 1 + rnd.Next(2), barsHeight);
                if (_showText)
                    TextRenderer.DrawText(g, FieldText, _font, new Rectangle(0, barsHeight, Width, Height - barsHeight), ForeColor, TextFormatFlags.HorizontalCenter);
            }
            else
            {
                // Right-to-left is the default, aligned right; LTR switches to left-aligned
                // left-to-right text.
                var flags = TextFormatFlags.WordBreak | (_ltr ? TextFormatFlags.Left : TextFormatFlags.Right | TextFormatFlags.RightToLeft);
                TextRenderer.DrawText(g, FieldText, _font, ClientRectangle, ForeColor, flags);
            }
            // Every kind of item gets a dotted gray frame on its bounds, so even an empty picture
            // or text stays visible on the canvas.
            using (var pen = new Pen(Color.Gray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
