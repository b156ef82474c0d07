/*
 * Lists saved scale/PC IP pairs with their RX and TX ports and adds or removes entries through
 * DibalClass. Load, each successful insert and each confirmed delete call RefreshGrid, which
 * rebinds the grid to DibalClass.ScaleInfo. Enter moves focus from scale IP to PC IP to RX port to
 * TX port, then clicks Save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Scale;
using ValvoTo.Forms.Global;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Global;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Scale
{
    public class DibalIPsForm : ForInheritForm
    {
        private System.Data.DataTable _dtIPs;

        private System.ComponentModel.IContainer components;
        private IPTextBoxUserControl txtScaleIP;
        private Label label1;
        private DataGridView dgvIPs;
        private MyJanusButtonUserControl btnSave;
        private Label label2;
        private IPTextBoxUserControl txtPCIP;
        private Label label3;
        private Label label4;
        private TextBox txtRXPort;
        private TextBox txtTXPort;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn CashID;
        private DataGridViewTextBoxColumn ScaleIP;
        private DataGridViewTextBoxColumn PCIP;
        private DataGridViewTextBoxColumn ScaleName;
        private DataGridViewTextBoxColumn KeysNumber;
        private DataGridViewLinkColumn ConnectionTest;
        private DataGridViewLinkColumn Remove;

        public DibalIPsForm()
        {
            InitializeComponent();
        }

        private void DibalIPsForm_Load(object sender, EventArgs e)
        {
            RefreshGrid();
        }
        /// <summary>
        /// Sets DibalClass.ScaleInfo to null and then reads it straight back, so the grid binds
        /// whatever that property returns after being cleared.
        /// </summary>
        private void RefreshGrid()
        {
            DibalClass.ScaleInfo = null;
            _dtIPs = DibalClass.ScaleInfo;
            dgvIPs.DataSource = _dtIPs;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtScaleIP.Text.Replace("..", "").Split('.').Length < 4 ||
                txtScaleIP.Text.EndsWith("."))
            {
                MyMessageBox.Show("لطفا IP ترازو را وارد کنید", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }
            if (txtPCIP.Text.Replace("..", "").Split('.').Length < 4 ||
                txtPCIP.Text.EndsWith("."))
            {
                MyMessageBox.Show("لطفا IP کامپیوتر را وارد کنید", "هشدار", MyMessageBoxIcon.Warning);
                return;
            }
            // Only on success is the scale IP cleared; the PC IP and ports stay filled for the
            // next entry.
            if (DibalClass.Insert(txtScaleIP.Text, txtPCIP.Text, txtRXPort.Text, txtTXPort.Text))
            {
                RefreshGrid();
                txtScaleIP.Text = string.Empty;
                txtScaleIP.Focus();
            }
        }

        private void dgvIPs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            var colName = dgvIPs.Columns[e.ColumnIndex].Name;

            if (colName == "Remove")
            {
                // Reads the hidden ID column, which is bound to the "ID" field, so the delete
                // targets the record even though the user never sees that value.
                var id = dgvIPs.Rows[e.RowIndex].Cells["ID"].Value.ToString();
                if (MyMessageBox.Show("از حذف این IP اطمینان دارید؟", "Remove IP", MyMessageBoxButton.Yes_No, MyMessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DibalClass.Delete(id);
                    RefreshGrid();
                }
            }
        }

        private void txtScaleIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtPCIP.Focus();
        }

        private void txtPCIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtRXPort.Focus();
        }

        private void txtRXPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keeps digits, dots and backspace. Enter is also suppressed here but still moves
            // focus, because the check below runs regardless.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != (char)Keys.Back)
                e.Handled = true;

            if (e.KeyChar == '\r')
                txtTXPort.Focus();
        }

        private void txtTXPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != (char)Keys.Back)
                e.Handled = true;

            // Enter in the last field runs the same validation and save as clicking the button.
            if (e.KeyChar == '\r')
                btnSave.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The click handler matches on the column Name "Remove", so renaming that column would
        /// stop deletion.
        /// </summary>
        private void InitializeComponent()
        {
            txtScaleIP = new IPTextBoxUserControl();
            label1 = new Label();
            dgvIPs = new DataGridView();
            btnSave = new MyJanusButtonUserControl();
            label2 = new Label();
            txtPCIP = new IPTextBoxUserControl();
            label3 = new Label();
            label4 = new Label();
            txtRXPort = new TextBox();
            txtTXPort = new TextBox();
            ID = new DataGridViewTextBoxColumn();
            CashID = new DataGridViewTextBoxColumn();
            ScaleIP = new DataGridViewTextBoxColumn();
            PCIP = new DataGridViewTextBoxColumn();
            ScaleName = new DataGridViewTextBoxColumn();
            KeysNumber = new DataGridViewTextBoxColumn();
            ConnectionTest = new DataGridViewLinkColumn();
            Remove = new DataGridViewLinkColumn();
            ((System.ComponentModel.ISupportInitialize)dgvIPs).BeginInit();
            SuspendLayout();
            // 
            // txtScaleIP
            // 
            txtScaleIP.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtScaleIP.Location = new Point(557, 19);
            txtScaleIP.Mask = "###.###.###.###";
            txtScaleIP.Name = "txtScaleIP";
            txtScaleIP.RightToLeft = RightToLeft.No;
            txtScaleIP.Size = new Size(208, 21);
            txtScaleIP.TabIndex = 0;
            txtScaleIP.KeyPress += txtScaleIP_KeyPress;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new Point(788, 22);
            label1.Name = "label1";
            label1.RightToLeft = RightToLeft.No;
            label1.Size = new Size(44, 13);
            label1.TabIndex = 1;
            label1.Text = ":ترازو IP";
            // 
            // dgvIPs
            // 
            dgvIPs.AllowUserToAddRows = false;
            dgvIPs.AllowUserToDeleteRows = false;
            dgvIPs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvIPs.BackgroundColor = SystemColors.ButtonFace;
            dgvIPs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvIPs.Columns.AddRange(new DataGridViewColumn[] { ID, CashID, ScaleIP, PCIP, ScaleName, KeysNumber, ConnectionTest, Remove });
            dgvIPs.Location = new Point(12, 102);
            dgvIPs.Name = "dgvIPs";
            dgvIPs.RightToLeft = RightToLeft.Yes;
            dgvIPs.Size = new Size(821, 306);
            dgvIPs.TabIndex = 5;
            dgvIPs.CellContentClick += dgvIPs_CellContentClick;
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Image = Properties.Resources.Save;
            btnSave.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnSave.ImageSize = new Size(22, 22);
            btnSave.Location = new Point(249, 51);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(97, 31);
            btnSave.TabIndex = 4;
            btnSave.Text = "ذخیره";
            btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            btnSave.Click += btnSave_Click;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(773, 59);
            label2.Name = "label2";
            label2.RightToLeft = RightToLeft.No;
            label2.Size = new Size(59, 13);
            label2.TabIndex = 5;
            label2.Text = ":کامپیوتر IP";
            // 
            // txtPCIP
            // 
            txtPCIP.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            txtPCIP.Location = new Point(557, 55);
            txtPCIP.Mask = "###.###.###.###";
            txtPCIP.Name = "txtPCIP";
            txtPCIP.RightToLeft = RightToLeft.No;
            txtPCIP.Size = new Size(208, 21);
            txtPCIP.TabIndex = 1;
            txtPCIP.KeyPress += txtPCIP_KeyPress;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new Point(485, 22);
            label3.Name = "label3";
            label3.RightToLeft = RightToLeft.No;
            label3.Size = new Size(48, 13);
            label3.TabIndex = 7;
            label3.Text = ":پورت RX";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new Point(486, 59);
            label4.Name = "label4";
            label4.RightToLeft = RightToLeft.No;
            label4.Size = new Size(47, 13);
            label4.TabIndex = 8;
            label4.Text = ":پورت TX";
            // 
            // txtRXPort
            // 
            txtRXPort.Location = new Point(379, 19);
            txtRXPort.Name = "txtRXPort";
            txtRXPort.Size = new Size(100, 21);
            txtRXPort.TabIndex = 2;
            txtRXPort.KeyPress += txtRXPort_KeyPress;
            // 
            // txtTXPort
            // 
            txtTXPort.Location = new Point(379, 55);
            txtTXPort.Name = "txtTXPort";
            txtTXPort.Size = new Size(100, 21);
            txtTXPort.TabIndex = 3;
            txtTXPort.KeyPress += txtTXPort_KeyPress;
            // 
            // ID
            // 
            ID.DataPropertyName = "ID";
            ID.HeaderText = "ID";
            ID.Name = "ID";
            ID.ReadOnly = true;
            ID.Visible = false;
            // 
            // CashID
            // 
            CashID.DataPropertyName = "CashID";
            CashID.HeaderText = "CashID";
            CashID.Name = "CashID";
            CashID.ReadOnly = true;
            CashID.Visible = false;
            // 
            // ScaleIP
            // 
            ScaleIP.DataPropertyName = "ScaleIP";
            ScaleIP.HeaderText = "IP ترازو";
            ScaleIP.Name = "ScaleIP";
            ScaleIP.ReadOnly = true;
            // 
            // PCIP
            // 
            PCIP.DataPropertyName = "PCIP";
            PCIP.HeaderText = "IP کامپیوتر";
            PCIP.Name = "PCIP";
            PCIP.ReadOnly = true;
            // 
            // ScaleName
            // 
            ScaleName.DataPropertyName = "RXPort";
            ScaleName.HeaderText = "RX پورت";
            ScaleName.Name = "ScaleName";
            ScaleName.ReadOnly = true;
            // 
            // KeysNumber
            // 
            KeysNumber.DataPropertyName = "TXPort";
            KeysNumber.HeaderText = "TX پورت";
            KeysNumber.Name = "KeysNumber";
            KeysNumber.ReadOnly = true;
            // 
            // ConnectionTest
            // 
            ConnectionTest.DataPropertyName = "ConnectionTest";
            ConnectionTest.HeaderText = "تست اتصال";
            ConnectionTest.Name = "ConnectionTest";
            ConnectionTest.ReadOnly = true;
            ConnectionTest.Resizable = DataGridViewTriState.True;
            ConnectionTest.Visible = false;
            // 
            // Remove
            // 
            Remove.DataPropertyName = "Remove";
            Remove.HeaderText = "حذف";
            Remove.Name = "Remove";
            Remove.ReadOnly = true;
            // 
            // DibalIPsForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(844, 417);
            Controls.Add(txtTXPort);
            Controls.Add(txtRXPort);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(txtPCIP);
            Controls.Add(label2);
            Controls.Add(btnSave);
            Controls.Add(dgvIPs);
            Controls.Add(label1);
            Controls.Add(txtScaleIP);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "DibalIPsForm";
            Text = "   ترازوهای متصل";
            Load += DibalIPsForm_Load;
            ((System.ComponentModel.ISupportInitialize)dgvIPs).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
