using System.Drawing;
using System.Windows.Forms;
using ValvoTo.UserControls.Global;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Base of the base-information screens (stores, customers, cash desks, ...): the toolbar on top, then
    /// the entry panel (pnlTop, with the fields in pnlControls centred on it), a splitter, and the grid of
    /// records filling pnlBottom. The derived forms' designers fill and size these parts.
    /// </summary>
    public class BaseInfoForInheritForm : ForInheritForm
    {
        protected ToolbarUserControl toolbar1;
        protected Panel pnlTop;
        protected Panel pnlControls;
        protected Label lblWall;
        protected Splitter splitter;
        protected Panel pnlBottom;
        protected ExtendedGridEX.ExtendedGridEXView extendedGridEXView1;

        public BaseInfoForInheritForm()
        {
            toolbar1 = new ToolbarUserControl { Dock = DockStyle.Top, Name = "toolbar1" };
            pnlControls = new Panel { Anchor = AnchorStyles.Top, Name = "pnlControls", TabIndex = 0 };
            lblWall = new Label { Name = "lblWall", BackColor = Color.Transparent };
            pnlTop = new Panel { Dock = DockStyle.Top, Height = 160, Name = "pnlTop" };
            splitter = new Splitter { Dock = DockStyle.Top, Height = 3, Name = "splitter" };
            extendedGridEXView1 = new ExtendedGridEX.ExtendedGridEXView { Dock = DockStyle.Fill, Name = "extendedGridEXView1" };
            pnlBottom = new Panel { Dock = DockStyle.Fill, Name = "pnlBottom" };
            pnlTop.Controls.Add(pnlControls);
            pnlTop.Controls.Add(lblWall);
            pnlBottom.Controls.Add(extendedGridEXView1);
            Controls.Add(pnlBottom);
            Controls.Add(splitter);
            Controls.Add(pnlTop);
            Controls.Add(toolbar1);
        }
    }
}
