using ValvoTo.Forms.Global;

namespace ValvoTo.Forms.Engin
{
    /// <summary>
    /// Asks, before goods are read from Excel, what happens to goods whose code already exists:
    /// whether their properties are overwritten and whether their count is entered as well.
    /// </summary>
    public partial class AskOptionsForImportExcelForm : ForInheritForm
    {
        public AskOptionsForImportExcelForm()
        {
            InitializeComponent();
        }

        public bool UpdateProp => chkUpdateProp.Checked;

        public bool ImportCount => chkImportCount.Checked;
    }
}
