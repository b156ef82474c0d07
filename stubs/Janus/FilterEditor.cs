// Stand-in for the Janus filter editor panel (not the maker's code): written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common;
using Janus.Windows.UI.Dock;

namespace Janus.Windows.FilterEditor
{
    /// <summary>
    /// The panel above a grid that edits its filter. It keeps its settings and its source control;
    /// the grid's own filter row does the filtering.
    /// </summary>
    public class FilterEditor : Panel
    {
        public VisualStyleManager VisualStyleManager { get; } = new VisualStyleManager();
        public Control SourceControl { get; set; }
        public Enum DefaultConditionOperator { get; set; }
        public bool AutoApply { get; set; }
        public bool AutomaticHeightResize { get; set; }
        public string BuiltInTextsData { get; set; }
        public PanelInnerAreaStyle InnerAreaStyle { get; set; }
        public int ScrollStep { get; set; }

        public Size MinSize
        {
            get { return MinimumSize; }
            set { MinimumSize = value; }
        }

        public ScrollMode ScrollMode
        {
            get { return AutoScroll ? ScrollMode.XY : ScrollMode.None; }
            set { AutoScroll = value == ScrollMode.XY; }
        }

        public Office2007ColorScheme Office2007ColorScheme { get; set; }

        public event EventHandler FilterConditionChanged;
    }
}
