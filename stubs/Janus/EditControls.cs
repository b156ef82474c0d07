// Stand-in for the Janus edit controls (UIButton, UIComboBox, UIGroupBox, UIRadioButton, UIProgressBar; not the maker's code): written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;

namespace Janus.Windows.EditControls
{
    public enum ImageHorizontalAlignment { Center, Near, Far, Left, Right }

    public enum ImageVerticalAlignment { Empty, Top, Center }

    public enum TextAlignment { Near, Center, Far }

    public enum ComboStyle { DropDown, DropDownList }

    /// <summary>A button whose image is scaled to ImageSize and placed by the two alignments.</summary>
    public class UIButton : ButtonBase, IButtonControl
    {
        public DialogResult DialogResult { get; set; }

        public void NotifyDefault(bool value)
        {
            IsDefault = value;
        }

        public void PerformClick()
        {
            if (CanSelect)
            {
                OnClick(EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            if (form != null && DialogResult != DialogResult.None)
            {
                form.DialogResult = DialogResult;
            }
            base.OnClick(e);
        }

        private Janus.Windows.UI.Appearance appearance;
        private Image image;
        private Size imageSize;
        private ImageHorizontalAlignment imageHAlign;
        private ImageVerticalAlignment imageVAlign;
        private ToolTip toolTip;

        public Janus.Windows.UI.Appearance Appearance
        {
            get { return appearance; }
            set
            {
                appearance = value;
                FlatStyle = value == Janus.Windows.UI.Appearance.Normal ? FlatStyle.Standard : FlatStyle.Flat;
                FlatAppearance.BorderSize = value == Janus.Windows.UI.Appearance.FlatBorderless ? 0 : 1;
            }
        }

        /// <summary>
        /// VisualStyle and HighlightActiveButton are only stored in this stub and change nothing
        /// that is drawn, unlike Janus, where they set the button's look.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public bool HighlightActiveButton { get; set; } = true;
        public bool ShowFocusRectangle { get; set; } = true;
        protected override bool ShowFocusCues => ShowFocusRectangle && base.ShowFocusCues;

        public new Image Image
        {
            get { return image; }
            set { image = value; ApplyImage(); }
        }

        public Size ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; ApplyImage(); }
        }

        public ImageHorizontalAlignment ImageHorizontalAlignment
        {
            get { return imageHAlign; }
            set { imageHAlign = value; ApplyImage(); }
        }

        public ImageVerticalAlignment ImageVerticalAlignment
        {
            get { return imageVAlign; }
            set { imageVAlign = value; ApplyImage(); }
        }

        public Color FlatBorderColor
        {
            get { return FlatAppearance.BorderColor; }
            set { FlatAppearance.BorderColor = value; }
        }

        public TextAlignment TextVerticalAlignment
        {
            get { return TextAlign == ContentAlignment.TopCenter ? TextAlignment.Near : TextAlign == ContentAlignment.BottomCenter ? TextAlignment.Far : TextAlignment.Center; }
            set { TextAlign = value == TextAlignment.Near ? ContentAlignment.TopCenter : value == TextAlignment.Far ? ContentAlignment.BottomCenter : ContentAlignment.MiddleCenter; }
        }

        public string ToolTipText
        {
            get { return toolTip?.GetToolTip(this) ?? ""; }
            set { (toolTip ??= new ToolTip()).SetToolTip(this, value); }
        }

        // A keyed image of the image list becomes Image when the button is made: Mono's ButtonBase draws none.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (image == null && ImageList != null && ImageList.Images.ContainsKey(ImageKey)) Image = ImageList.Images[ImageKey];
        }

        private void ApplyImage()
        {
            base.Image = image == null || imageSize.IsEmpty || image.Size == imageSize ? image : new Bitmap(image, imageSize);
            bool far = imageHAlign == ImageHorizontalAlignment.Far || imageHAlign == ImageHorizontalAlignment.Right;
            bool near = imageHAlign == ImageHorizontalAlignment.Near || imageHAlign == ImageHorizontalAlignment.Left;
            bool top = imageVAlign == ImageVerticalAlignment.Top;
            ImageAlign = top ? (near ? ContentAlignment.TopLeft : far ? ContentAlignment.TopRight : ContentAlignment.TopCenter)
                             : (near ? ContentAlignment.MiddleLeft : far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter);
            TextImageRelation = top ? TextImageRelation.ImageAboveText : far ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
        }
    }

    /// <summary>An item of UIComboBox: shows Text, reports Value.</summary>
    public class UIComboBoxItem
    {
        public class ItemFormatStyle
        {
            public int Alpha { get; set; }
        }

        public string Text { get; set; } = "";
        public object Value { get; set; }
        public bool IsSeparator { get; set; }
        public ItemFormatStyle FormatStyle { get; } = new ItemFormatStyle();
        public override string ToString() => Text;
    }

    public class UIComboBoxItemCollection
    {
        private readonly ComboBox.ObjectCollection items;
        internal UIComboBoxItemCollection(ComboBox.ObjectCollection items) { this.items = items; }
        public void AddRange(UIComboBoxItem[] range) => items.AddRange(range);
    }

    /// <summary>A combo of UIComboBoxItems whose SelectedValue is the chosen item's Value.</summary>
    public class UIComboBox : ComboBox
    {
        public UIComboBox()
        {
            Items = new UIComboBoxItemCollection(base.Items);
        }

        public new UIComboBoxItemCollection Items { get; }
        /// <summary>
        /// TextAlignment and VisualStyle are only stored in this stub, so the text keeps the
        /// ComboBox's own alignment, whereas Janus aligns it as set.
        /// </summary>
        public TextAlignment TextAlignment { get; set; }
        public VisualStyle VisualStyle { get; set; }

        public ComboStyle ComboStyle
        {
            get { return DropDownStyle == ComboBoxStyle.DropDownList ? ComboStyle.DropDownList : ComboStyle.DropDown; }
            set { DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public new object SelectedValue
        {
            get { return (SelectedItem as UIComboBoxItem)?.Value; }
            set
            {
                int found = -1;
                for (int i = 0; i < base.Items.Count && found < 0; i++)
                {
                    object v = (base.Items[i] as UIComboBoxItem)?.Value;
                    if (Equals(v, value) || (v != null && value != null && v.ToString() == value.ToString())) found = i;
                }
                SelectedIndex = found;
            }
        }

        /// <summary>Raised before the list opens; cancelling keeps it shut.</summary>
        public event CancelEventHandler DroppingDown;

        protected override void OnDropDown(EventArgs e)
        {
            var args = new CancelEventArgs();
            DroppingDown?.Invoke(this, args);
            if (args.Cancel) BeginInvoke((MethodInvoker)(() => DroppedDown = false));
            else base.OnDropDown(e);
        }
    }

    public class UIGroupBox : GroupBox, ISupportInitialize
    {
        public PanelVisualStyle VisualStyle { get; set; }
        public bool AutoScroll { get; set; } // a group box does not scroll: the value is only kept
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UIRadioButton : RadioButton
    {
        public VisualStyle VisualStyle { get; set; }
    }

    public class UIProgressBar : ProgressBar
    {
        /// <summary>
        /// ShowPercentage is only stored in this stub, so no percentage text is drawn on the bar,
        /// unlike Janus, which shows it when the value is true.
        /// </summary>
        public bool ShowPercentage { get; set; }
    }
}
