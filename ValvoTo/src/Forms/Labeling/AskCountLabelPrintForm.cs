using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Labeling
{
    /// <summary>
    /// Asks how many copies of the label to print; Count holds the number after OK.
    /// </summary>
    public partial class AskCountLabelPrintForm : ForInheritForm
    {
        public int Count => (int)nudCount.Value;

        public AskCountLabelPrintForm()
        {
            InitializeComponent();
        }
    }
}
