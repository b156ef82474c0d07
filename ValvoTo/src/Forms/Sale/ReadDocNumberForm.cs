/*
 * Takes a sale document number and looks up its header ID when the form loads. If no header is
 * found, it tells the user whether the invoice was deleted or never existed, then closes.
 * Otherwise the form offers three actions on that header: edit, return and merge. Editing an order
 * only needs permission. Editing an ordinary invoice also checks the cash box, any closed cash
 * document behind its money receipt, and whether it was already returned.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Money;
using ValvoTo.Forms.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Sale
{
    public partial class ReadDocNumberForm : Global.ForInheritForm
    {
        /// <summary>
        /// Raw text as entered, possibly containing "$". It is passed unchanged to the merge form.
        /// </summary>
        private readonly string _docNumber;
        /// <summary>
        /// Set in Load and shared by every button handler. It stays Guid.Empty only if Load closed
        /// the form.
        /// </summary>
        private Guid _hid;
        /// <summary>
        /// Picks which permission btnEdit checks and which editor it opens.
        /// </summary>
        private bool _isOrder;

        public ReadDocNumberForm(string docnumber)
        {
            InitializeComponent();
            _docNumber = docnumber;
        }

        private void ReadDocNumberForm_Load(object sender, EventArgs e)
        {
            // Each button's tooltip text is appended to its caption once, when the form loads.
            btnEdit.Text += btnEdit.ToolTipText;
            btnReturn.Text += btnReturn.ToolTipText;
            btnPlus.Text += btnPlus.ToolTipText;

            // "$" is stripped before parsing, so "$1024" becomes 1024. If parsing fails, docnumber
            // stays 0 and is looked up as 0.
            long.TryParse(_docNumber.Replace("$", ""), out long docnumber);
            _hid = Classes.Sale.SaleHeaderDocClass.GetDocHeaderID(docnumber);
            if (_hid == Guid.Empty)
            {
                // The deleted-documents table is checked only to choose the error message. The
                // form closes in both cases.
                _hid=Classes.Sale.SaleDeletedHeaderDocClass.GetDocHeaderID(docnumber);
                if (_hid != Guid.Empty)
                {
                    MyMessageBox.Show("این فاکتور قبلا حذف شده است", "", MyMessageBoxIcon.Error);
                }
                else
                {
                    MyMessageBox.Show("فاکتوری با این شماره سند یافت نشد", "", MyMessageBoxIcon.Error);
                }
                Close();
                return;
            }

            _isOrder = Classes.Sale.SaleHeaderDocClass.DocIsOrder(_hid);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (!_isOrder) //ویرایش سند فاکتور رسمی
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleHeaderDoc,
                                                         UserAllowsEnum.AllowUpdate, "فاکتور فروش"))
                {
                    return;
                }

                // Invoices from another cash box can still be edited, but only after the user
                // confirms. Answering No aborts.
                if (!Classes.Sale.SaleHeaderDocClass.DocIsForThisCash(_hid))
                {
                    if (MyMessageBox.Show("این فاکتور مربوط به صندوق شما نمیباشد در صورت ادامه عملیات امکان ناهماهنگی بین موجودی واقعی و موجودی در حال نمایش در سیستم وجود دارد، آیا ادامه میدهید؟ ","فاکتور فروش", MyMessageBoxButton.YesNo, MyMessageBoxIcon.Exclamation)
                        == DialogResult.No)
                        return;
                }

                // GetByCashID returns Guid.Empty when there is no linked money receipt or the
                // query failed. Either way, the closed-cash check is skipped.
                Guid moneyDocID = GetByCashID(_hid);
                //اگر سند دریافت نقدی دارد و
                if (moneyDocID != Guid.Empty)
                {
                    //سند دریافت نقدی به سند خرجی مرتبط است یا خیر
                    DataTable table = GetMoneyClass.GetGetMoney(moneyDocID);
                    // The "is Guid" test also skips DBNull. So a receipt without a cash document
                    // does not block editing.
                    if (table != null && table.Rows.Count > 0)
                        //سند خرجی تسویه سند فاکتور بسته شده
                        if (table.Rows[0][GetMoneyClass.Fields.CashDocID.ToString()] != null)
                            if (table.Rows[0][GetMoneyClass.Fields.CashDocID.ToString()] is Guid)
                                if (CashDocClass.CashDocIsClosed((Guid)table.Rows[0][GetMoneyClass.Fields.CashDocID.ToString()]))
                                {
                                    MyMessageBox.Show("سند صندوق مربوط به این فاکتور بسته شده و شما مجاز به ویرایش آن نیستید", "هشدار", MyMessageBoxIcon.Warning);
                                    return;
                                }
                }

                // Runs after the cash checks. A returned invoice is refused even when its cash
                // document is open.
                if (Classes.Sale.SaleReturnHeaderClass.IsReturn(_hid))
                {
                    MyMessageBox.Show("این فاکتور مرجوع شده و امکان ویرایش آن وجود ندارد", "هشدار", MyMessageBoxIcon.Warning);
                    return;
                }

                // The editor is shown modally and disposed explicitly, because ShowDialog does not
                // dispose the form when it closes.
                var showForm = new ShowUserControlForm(new UserControls.Sale.SaleUserControl(false,_hid,true,true, false), "ویرایش فاکتور")
                {
                    WindowState = FormWindowState.Maximized
                };

                showForm.ShowDialog();
                showForm.Dispose();

            }
            else //ویرایش سند فاکتور سفارشی
            {
                if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleOrderDoc,
                                                         UserAllowsEnum.AllowUpdate, "سفارش فروش"))
                {
                    return;
                }
                // The order path goes straight to the editor. It skips the cash-box, money-receipt
                // and return checks.
                var showForm = new ShowUserControlForm(new UserControls.Sale.SaleUserControl(true,_hid,false,true, false), "سفارش فروش")
                {
                    WindowState = FormWindowState.Maximized
                };

                showForm.ShowDialog();
                showForm.Dispose();
            }
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.SaleReturnHeader,
                                                     UserAllowsEnum.AllowInsert, "مرجوعی از فروش"))
            {
                return;
            }

            // The return form receives the resolved header ID, not the typed number.
            var drfForm = new SaleReturnDocForm(_hid) { WindowState = FormWindowState.Maximized };
            drfForm.ShowDialog();
            drfForm.Dispose();
        }

        private void btnPlus_Click(object sender, EventArgs e)
        {
            // Passes the original text, including any "$", for the merge form to resolve itself.
            var plusDocAmountForm = new PlusDocAmountForm(_docNumber);

            plusDocAmountForm.ShowDialog();
            plusDocAmountForm.Dispose();
        }

        //****************************************************************
        /// <summary> دریافت شماره سند دریافت مربوط به شماره سند فاکتور فروش
        /// </summary>
        private static Guid GetByCashID(Guid headerID)
        {
            try
            {
                using (var sqlCon = new System.Data.SqlClient.SqlConnection(DataBaseClass.ConnectionString))
                {
                    var dt = new DataTable();
                    // Only the first non-null GetMoneyDocID linked to this sale header is used.
                    // The ID is sent as its string form.
                    var adapter = new System.Data.SqlClient.SqlDataAdapter(@"SELECT GetMoneyDocID FROM tblConMoeinConsAndDocs WHERE SaleDocID = @SaleDocID AND GetMoneyDocID IS NOT NULL", sqlCon);
                    adapter.SelectCommand.Parameters.AddWithValue("@SaleDocID", headerID.ToString());

                    adapter.Fill(dt);
                    // A first value that is not a Guid also yields Guid.Empty.
                    if (dt.Rows.Count > 0)
                        if (dt.Rows[0][0] is Guid)
                            return
                                (Guid) dt.Rows[0][0];
                    return Guid.Empty;
                }
            }
            catch (Exception exp)
            {
                // Failures are logged rather than rethrown, so the caller sees them the same as
                // "no receipt".
                LogExceptions.LogThis("ReadDocNumberForm","GetByCashID",exp);
                return Guid.Empty;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Also reached by Esc, because btnExit is the form's CancelButton.
            Close();
        }
    }
}
