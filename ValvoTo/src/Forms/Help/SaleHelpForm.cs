namespace ValvoTo.Forms.Help
{
    public class SaleHelpForm : HelpForm
    {
        private static SaleHelpForm _instance;

        // One help window for the sale screen: a closed one is made again, an open one is reused.
        public static SaleHelpForm Constructor()
        {
            if (_instance == null || _instance.IsDisposed)
                _instance = new SaleHelpForm();
            return _instance;
        }
    }
}
