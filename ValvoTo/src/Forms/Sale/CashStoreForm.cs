/*
 * Lets the user assign one store to each cash register and saves the pairs to the database. On
 * load, the form fetches the store and cash tables. For each cash row, GetPanel builds a panel
 * holding a label and a store combo, tagged with the cash ID and preset to the store currently
 * linked to that cash. OK walks those panels and refuses to save unless every combo has a store
 * selected. It then calls the InsertCashStore stored procedure once per pair and calls
 * CashClass.ResetStore. Cancel closes without saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using ValvoTo.Classes.Cash;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Store;
using ValvoTo.UserControls.Engin;

namespace ValvoTo.Forms.Sale
{
    public class CashStoreForm : Forms.Global.ForInheritForm
    {
        #region Fields & Properties

        /// <summary>
        /// The store list, loaded once on form load; GetPanel gives each combo its own copy of it.
        /// </summary>
        private DataTable _dtStores;
        /// <summary>
        /// The cash rows, loaded on form load. Their count sizes the pairs array in btnOk_Click and
        /// bounds the insert loop.
        /// </summary>
        private DataTable _dtCashs;

        #endregion
        #region Controls

        private System.ComponentModel.IContainer components;
        private MyJanusButtonUserControl btnCancel;
        private MyJanusButtonUserControl btnOk;
        private Panel pnlMain;

        #endregion
        #region Constructor

        public CashStoreForm()
        {
            InitializeComponent();
        }

        #endregion
        #region Events

        #region CashStoreForm_Load

        private void CashStoreForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The flag is raised only while the loads below run and is lowered in finally, so
                // it is reset even if a load throws.
                CheckUserPermission.FromApplication = true;

                _dtStores = StoreClass.GetAllStores(false, true);
                _dtCashs = CashClass.GetAllCash(false, true);
                for (int i = 0; i < _dtCashs.Rows.Count; i++)
                {
                    MyComboBoxUserControl cb = new MyComboBoxUserControl();
                    // cb receives the combo created inside GetPanel through the ref parameter,
                    // replacing the one made just above. This lets the current store be selected
                    // on the combo that is actually shown.
                    Panel p = GetPanel(_dtCashs.Rows[i][CashClass.Fields.CashName.ToString()].ToString(), (Guid)_dtCashs.Rows[i][CashClass.Fields.CashID.ToString()], ref cb);
                    pnlMain.Controls.Add(p);
                    p.Dock = DockStyle.Top;
                    // Each row is fixed at 40 pixels high, and with Dock Top the rows stack inside
                    // the scrollable pnlMain.
                    p.Size = new Size(p.Size.Width,40);
                    // Presets the combo to the store that CashClass reports as currently linked to
                    // this cash.
                    cb.SelectedValue = CashClass.GetStoreOfACash((Guid)_dtCashs.Rows[i][CashClass.Fields.CashID.ToString()]);
                }
            }
            finally
            {
                CheckUserPermission.FromApplication = false;
            }
        }

        #endregion
        #region btnOk_Click

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // One row per cash: column 0 holds the cash ID and column 1 the chosen store ID.
                Guid[,] cashStores = new Guid[_dtCashs.Rows.Count, 2];
                int i = 0;
                foreach (Control c in pnlMain.Controls)
                {
                    Panel p = c as Panel;
                    if (p != null)
                    {
                        // The panel's Tag carries the cash ID set in GetPanel.
                        Guid cashID = (Guid)p.Tag;
                        foreach (Control c1 in p.Controls)
                        {
                            MyComboBoxUserControl cb = c1 as MyComboBoxUserControl;
                            if (cb != null)
                            {
                                // A combo with nothing selected, or with no store list bound,
                                // stops the whole save before the database is touched.
                                if (cb.SelectedValue != null && cb.SelectedValue is Guid)
                                {
                                    Guid storeID = (Guid)cb.SelectedValue;
                                    cashStores[i, 0] = cashID;
                                    cashStores[i, 1] = storeID;
                                    i++;
                                }
                                else
                                {
                                    MyMessageBoxNamespace.MyMessageBox.Show("لطفا انبار مربوط به همه صندوق ها را انتخاب نمایید", "هشدار", MyMessageBoxNamespace.MyMessageBoxIcon.Warning);
                                    return;
                                }
                            }
                        }
                    }
                }

                SqlConnection cn = new SqlConnection(DataBaseClass.ConnectionString);
                if (cn.State != System.Data.ConnectionState.Open) cn.Open();
                // One stored procedure call per cash, all sharing the single connection opened
                // above.
                for (int j = 0; j < _dtCashs.Rows.Count; j++)
                {
                    SqlCommand cmd = new SqlCommand
                    {
                        Connection = cn,
                        CommandType = CommandType.StoredProcedure,
                        CommandText = "[dbo].[InsertCashStore]",
                        Parameters ={
                        new SqlParameter("CashID",cashStores[j,0]),
                        new SqlParameter("StoreID",cashStores[j,1])
                    }
                    };
                    cmd.ExecuteNonQuery();
                }
                if (cn.State != System.Data.ConnectionState.Closed) cn.Close();

                MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveSuccessFull, "", MyMessageBoxNamespace.MyMessageBoxIcon.Information);
                // Reached only after every insert succeeds. Any exception skips this call and the
                // close and goes to the catch below.
                CashClass.ResetStore();
                Close();
            }
            catch (Exception ex)
            {
                // Any failure during the save, including database errors, is logged through
                // LogExceptions, and the form stays open.
                LogExceptions.LogThis("CashStoreForm", "btnOk_Click", ex, true);
            }
        }
        #endregion
        #region btnCancel_Click

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
        #endregion
        #region Methods

        #region GetPanel

        /// <summary>
        /// Builds one row: the cash name label docked right and a store combo filling the rest. The
        /// panel, label and combo all carry the cash ID in their Tag, and the combo is also handed
        /// back through the ref parameter.
        /// </summary>
        private Panel GetPanel(string cashName, Guid cashID, ref MyComboBoxUserControl myComboBoxUserControl)
        {
            Panel p = new Panel();
            Label l = new Label();
            MyComboBoxUserControl cb = new MyComboBoxUserControl();
            p.Tag = cashID;
            l.Tag = cashID;
            cb.Tag = cashID;
            l.Text = cashName + ":";
            l.AutoSize = false;
            l.MinimumSize = new Size(130, 20);
            l.MaximumSize = new Size(130, 20);
            l.TextAlign = ContentAlignment.MiddleLeft;
            if (_dtStores != null)
            {
                // Each combo is bound to its own copy of the table. Combos bound to one shared
                // DataTable on the same form would share a binding position and change selection
                // together.
                cb.DataSource = _dtStores.Copy();
                cb.DisplayMember = StoreClass.Fields.StoreName.ToString();
                cb.ValueMember = StoreClass.Fields.StoreID.ToString();
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            myComboBoxUserControl = cb;
            // The combo is added before the label because WinForms docks later-added controls
            // first. The Right-docked label is laid out first, and the Fill combo then takes the
            // space left over.
            p.Controls.Add(cb);
            p.Controls.Add(l);
            l.Dock = DockStyle.Right;
            cb.Dock = DockStyle.Fill;
            return p;
        }
        #endregion

        #endregion
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form's InitializeComponent, so the null check
            // skips it and only the base cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region InitializeComponent

        private void InitializeComponent()
        {
            btnCancel = new MyJanusButtonUserControl();
            btnOk = new MyJanusButtonUserControl();
            pnlMain = new Panel();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Image = Properties.Resources.Exit;
            btnCancel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnCancel.ImageSize = new Size(24, 24);
            btnCancel.Location = new Point(125, 293);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(95, 37);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "خروج";
            btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom;
            btnOk.Image = Properties.Resources.OK;
            btnOk.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Far;
            btnOk.ImageSize = new Size(24, 24);
            btnOk.Location = new Point(226, 293);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(95, 37);
            btnOk.TabIndex = 4;
            btnOk.Text = "ذخیره";
            btnOk.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // pnlMain
            // 
            pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlMain.AutoScroll = true;
            pnlMain.Location = new Point(12, 12);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(422, 262);
            pnlMain.TabIndex = 6;
            // 
            // CashStoreForm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(446, 342);
            Controls.Add(pnlMain);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Name = "CashStoreForm";
            Text = "تعیین انبار مربوط به هر صندوق";
            Load += new EventHandler(CashStoreForm_Load);
            ResumeLayout(false);
        }

        #endregion
    }
}
