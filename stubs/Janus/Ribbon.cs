// Stand-in for the Janus ribbon parts this program uses (RibbonStatusBar and its commands, OfficeFormAdorner; not the maker's code): written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    /// <summary>A command of the status bar, shown by one control.</summary>
    public abstract class CommandBase
    {
        private bool visible = true;

        public string Key { get; set; }
        public string Name { get; set; }
        public bool AllowAddToQuickAccessBar { get; set; }
        public virtual string Text { get; set; } = "";
        internal abstract Control View { get; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (View != null) View.Visible = value; }
        }
    }

    public class ForegroundStyle
    {
        private readonly Label label;
        internal ForegroundStyle(Label label) { this.label = label; }
        public Color ForeColor { get { return label.ForeColor; } set { label.ForeColor = value; } }
    }

    /// <summary>Shows its Text as a label.</summary>
    public class LabelCommand : CommandBase
    {
        private readonly Label label = new Label { AutoSize = true, Margin = new Padding(3, 4, 3, 0), BackColor = Color.Transparent };

        public LabelCommand() { ForegroundStyle = new ForegroundStyle(label); }

        public ForegroundStyle ForegroundStyle { get; }
        internal override Control View => label;

        public override string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }
    }

    /// <summary>Shows a control of the form, ControlWidth wide.</summary>
    public class ContainerControlCommand : CommandBase
    {
        public Control Control { get; set; }
        public int ControlWidth { get; set; }
        internal override Control View => Control;
    }

    public class CommandCollection : List<CommandBase>
    {
        private readonly RibbonStatusBar owner;
        internal CommandCollection(RibbonStatusBar owner) { this.owner = owner; }
        public new void AddRange(IEnumerable<CommandBase> commands) { base.AddRange(commands); owner.Arrange(); }
    }

    public class SuperTipComponent : ToolTip
    {
        public ImageList ImageList { get; set; }
    }

    /// <summary>A status bar at the form's foot: the left commands from its left edge, the right commands at its right edge.</summary>
    public class RibbonStatusBar : Panel
    {
        private readonly FlowLayoutPanel left = new FlowLayoutPanel { Dock = DockStyle.Left, AutoSize = true, WrapContents = false, RightToLeft = RightToLeft.No };
        private readonly FlowLayoutPanel right = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, RightToLeft = RightToLeft.No };

        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            LeftPanelCommands = new CommandCollection(this);
            RightPanelCommands = new CommandCollection(this);
            Controls.Add(left);
            Controls.Add(right);
        }

        public CommandCollection LeftPanelCommands { get; }
        public CommandCollection RightPanelCommands { get; }
        public SuperTipComponent SuperTipComponent { get; } = new SuperTipComponent();
        /// <summary>
        /// ImageSize, Office2007CustomColor, ShowToolTips and UseCompatibleTextRendering are only
        /// stored in this stub and change nothing shown, unlike Janus, where they set how the bar
        /// is drawn.
        /// </summary>
        public Size ImageSize { get; set; }
        public Color Office2007CustomColor { get; set; }
        public bool ShowToolTips { get; set; }
        public bool UseCompatibleTextRendering { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Arrange();
        }

        internal void Arrange()
        {
            if (!Created) return;
            Place(left, LeftPanelCommands);
            Place(right, RightPanelCommands);
        }

        private static void Place(FlowLayoutPanel panel, List<CommandBase> commands)
        {
            foreach (var c in commands)
            {
                var view = c.View;
                if (view == null) continue;
                if (c is ContainerControlCommand cc && cc.ControlWidth > 0) view.Width = cc.ControlWidth;
                view.Visible = c.Visible;
                panel.Controls.Add(view);
            }
        }
    }

    /// <summary>Keeps the form and title settings of the Office look; the form keeps its system title bar.</summary>
    public class OfficeFormAdorner : Component, ISupportInitialize
    {
        public OfficeFormAdorner(IContainer container) { container?.Add(this); }

        public Form Form { get; set; }
        public Color Office2007CustomColor { get; set; }
        public Font TitleBarFont { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
