using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.Forms.Global
{
    /// <summary>
    /// Window that hosts one user control (an invoice, a cheque, a payment...) filling it, under the given
    /// title. The control closes the window itself when its job is done.
    /// </summary>
    public class ShowUserControlForm : ForInheritForm
    {
        private static ShowUserControlForm _saleOrderForm;

        public ShowUserControlForm(UserControl userControl, string title)
        {
            Text = title;
            ClientSize = new Size(userControl.Width, userControl.Height);
            userControl.Dock = DockStyle.Fill;
            Controls.Add(userControl);
        }

        /// <summary>
        /// The sale order window is opened once: while it is open, it is handed back instead of a new one.
        /// </summary>
        public static ShowUserControlForm SaleOrderConstructor(UserControl userControl, string title)
        {
            if (_saleOrderForm == null || _saleOrderForm.IsDisposed)
                _saleOrderForm = new ShowUserControlForm(userControl, title);
            else
                userControl.Dispose();
            return _saleOrderForm;
        }
    }
}
