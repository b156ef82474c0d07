/*
 * A dialog that lets the user pick a Sum or Count operation and enter a column header text, plus
 * static helpers for strings shaped like "name|header-suffix". btnOK_Click checks the header text
 * and maps the checked radio button to SelectedOperator before closing with OK.
 * SelectedOperatorString then turns that choice into its suffix. GetColumnHeaderText and
 * OrginalColumnName split such a string at its last '|'. GetOperatorTypeOfString reads the suffix
 * from the end of the string.
 */
namespace ExtendedGridEX
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmSelectOperatorType : Form
    {

        /// <summary>
        /// Suffixes that GetOperatorTypeOfString matches at the end of a string and that
        /// GetColumnHeaderText strips off.
        /// </summary>
        public const string cntSum = "-Sum";      
        public const string cntCount = "-Count";

        public enum OperatorType
        {
            None = 0,
            Sum = 1,
            Count = 2
        }

        private OperatorType _SelectedOperator;
        public OperatorType SelectedOperator
        {
            get
            {
                return _SelectedOperator;
            }
            private set
            {
                _SelectedOperator = value;
            }
        }

        private string _EnterColumnHeaderText;
        public string EnterColumnHeaderText
        {
            get
            {
                return txtColumnHeaderText.Text.Trim();
            }
        }

        /// <summary>
        /// None or any unlisted value gives an empty string, so stripping its length removes
        /// nothing.
        /// </summary>
        public static string GetOperatorText(OperatorType type)
        {
            switch (type)
            {
                case OperatorType.Sum:
                    {
                        return cntSum;
                    }
                case OperatorType.Count:
                    {
                        return cntCount;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        private string _SelectedOperatorString;
        public string SelectedOperatorString
        {
            get
            {
                return GetOperatorText(this.SelectedOperator);
            }
        }

        public frmSelectOperatorType()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                this.BackColor = Color.FromArgb(255, 216, 228, 248);
            }
        }

        /// <summary>
        /// Keeps everything before the last '|', so "Price|Total-Sum" gives "Price". With no '|',
        /// LastIndexOf returns -1 and Remove throws.
        /// </summary>
        public static string OrginalColumnName(string strSource)
        {
            return strSource.Remove(strSource.LastIndexOf('|'));
        }

        public static string GetColumnHeaderText(string strSource)
        {
            try
            {
                if (string.IsNullOrEmpty(strSource))
                {
                    throw new Exception("متن سرآیند ستون نباید خالی باشد");
                }

                int IndexOfLastDelimiter = strSource.LastIndexOf("|");
                
                if (IndexOfLastDelimiter<0)
                {
                    throw new Exception("متن سرآیند ستون که با مقدار " + strSource + " ارسال شده است معتبر نمی باشد");
                }

                // Takes the text after the last '|' minus the operator suffix. For
                // "Price|Total-Sum" the index is 5, the length is 15 and the suffix length is 4,
                // so this is Substring(6, 5), which gives "Total".
                return strSource.Substring(IndexOfLastDelimiter + 1, strSource.Length - IndexOfLastDelimiter - GetOperatorText(GetOperatorTypeOfString(strSource)).Length - 1);
            }
            catch (Exception ex)
            {
                // Rewraps every failure, including the two checks above, keeping the original as
                // the inner exception.
                throw new Exception("ّبرنامه هنگام شناسائی متن سرآیند ستون دچار خطا شده است" + Environment.NewLine + ex.Message, ex);
            }
        }

        public static OperatorType GetOperatorTypeOfString(string strOperator)
        {
            // Ordinal, case-sensitive match on the end only. A null string throws here.
            if (strOperator.EndsWith(cntCount, StringComparison.Ordinal))
            {
                return OperatorType.Count;
            }
            else if (strOperator.EndsWith(cntSum, StringComparison.Ordinal))
            {
                return OperatorType.Sum;
            }
            else
            {
                return OperatorType.None;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The property trims, so whitespace-only text counts as empty. '|' is refused because
            // parsing splits on the last '|'.
            if (string.IsNullOrEmpty(this.EnterColumnHeaderText))
            {
                MessageBox.Show("لطفا متن سرآیند ستون برای چاپ را وارد نمائید", "Contoso Tools");
                return;
            }
            else if (this.EnterColumnHeaderText.IndexOf("|") >-1)
            {
                MessageBox.Show(" متن سرآیند ستون برای چاپ نباید شامل کاراکتر '|' باشد", "Contoso Tools");
                return;
            }

            if (rdbSum.Checked)
            {
                this.SelectedOperator = OperatorType.Sum;
            }
            else if (rdbCount.Checked)
            {
                this.SelectedOperator = OperatorType.Count;
            }
            else
            {
                // Reached only if neither button is checked, which leaves an empty suffix.
                this.SelectedOperator = OperatorType.None;
            }
            // Assigning DialogResult closes the dialog when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
