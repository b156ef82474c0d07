using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Engin
{
    /// <summary>
    /// Finds one good by code or name through the good text box; SelectedGood is the good chosen,
    /// or null when the form is closed without a choice.
    /// </summary>
    public partial class QuicSearchGoodForm : ForInheritForm
    {
        public Good SelectedGood { get; private set; }

        public QuicSearchGoodForm()
        {
            InitializeComponent();
        }

        private void goodTextBox_GoodSelected(Good good)
        {
            if (good == null)
                return;
            SelectedGood = good;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
