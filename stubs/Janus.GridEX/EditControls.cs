// Stand-in for the Janus GridEX control (not the maker's code): written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    public class IntegerUpDown : NumericUpDown
    {
        public IntegerUpDown() { Maximum = int.MaxValue; }
        public new int Value { get { return (int)base.Value; } set { base.Value = value; } }
        public new int Minimum { get { return (int)base.Minimum; } set { base.Minimum = value; } }
        public new int Maximum { get { return (int)base.Maximum; } set { base.Maximum = value; } }
        /// <summary>
        /// VisualStyle and the Office 2007 color settings are only stored here and change nothing
        /// drawn, unlike Janus, whose controls paint by them.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }
        public TextAlignment TextAlignment
        {
            get { return TextAlign == HorizontalAlignment.Center ? TextAlignment.Center : TextAlign == HorizontalAlignment.Right ? TextAlignment.Far : TextAlignment.Near; }
            set { TextAlign = value == TextAlignment.Center ? HorizontalAlignment.Center : value == TextAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left; }
        }
    }

    public class MaskedEditBox : MaskedTextBox
    {
        public string UnmaskedText { get { var f = TextMaskFormat; TextMaskFormat = MaskFormat.ExcludePromptAndLiterals; var t = Text; TextMaskFormat = f; return t; } }
    }

    public class NumericEditBox : TextBox { }
}
