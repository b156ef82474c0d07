using System.Drawing;
using System.Windows.Forms;
using ValvoTo.UserControls.Global;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Window of the main menu's shop details: the shop details control with its own save and close buttons.
    /// </summary>
    public class SalesroomInfoForm : ForInheritForm
    {
        public SalesroomInfoForm()
        {
            Text = "اطلاعات فروشگاه";
            ClientSize = new Size(560, 480);
            Controls.Add(new SalesroomInfoUserControl { Dock = DockStyle.Fill, ShowButtons = true });
        }
    }
}
