// Stand-in for the Janus common visual-style types (not the maker's code): written from this program's callers.
using System;

namespace Janus.Windows.Common
{
    public enum Office2007ColorScheme { Default }

    public class ColorSchemeChangedEventArgs : EventArgs
    {
    }

    public delegate void ColorSchemeChangedEventHandler(object sender, ColorSchemeChangedEventArgs e);

    /// <summary>Tells a control's listeners when its colour scheme changes (there is only the default scheme here).</summary>
    public class VisualStyleManager
    {
        public event ColorSchemeChangedEventHandler ColorSchemeChanged;
    }
}
