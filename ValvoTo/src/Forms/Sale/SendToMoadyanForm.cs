/*
 * Holds an empty form with only its designer-set size and caption.
 */
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Sale
{
    public partial class SendToMoadyanForm : ForInheritForm
    {
        public SendToMoadyanForm()
        {
            InitializeComponent();
        }
    }
}
