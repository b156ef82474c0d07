/*
 * Shows one row per customer group for a chosen discount table, each with the group name, a 0 to
 * 100 percent box and a percent sign. RefreshList builds the rows from the group list and the
 * stored discount percents, and tags each box with its group ID. User edits are reported through
 * CustomerGroupPercentChange with the new percent and group ID. Values set by code stay silent
 * because _bRaiseEvents is cleared around them. SetPercents and AllGroupPercent update the
 * existing boxes without rebuilding the rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.CS;
using ValvoTo.Classes.Discount;
using ValvoTo.Classes.Global;
using ValvoTo.UserControls.Engin;

namespace ValvoTo.UserControls.Global
{
    public class ShowCSGroupsWithPercentBoxUserControl : ForInheritUserControl
    {
        public enum TableTypeEnum
        {
            None,
            DiscountOfBirthday,
            DiscountOfDateRange,
            DiscountOfMemberDate
        }

        /// <summary>
        /// Set by RefreshList to the table type it last loaded.
        /// </summary>
        public TableTypeEnum TableType { get; set; }

        public event CustomerGroupPercentChangeEventHandler CustomerGroupPercentChange;

        /// <summary>
        /// Sets every percent box inside the row panels to the same value. It leaves _bRaiseEvents
        /// on, so each box whose value changes is reported through CustomerGroupPercentChange.
        /// </summary>
        public int AllGroupPercent
        {
            set
            {
                foreach (Control panel in Controls)
                {
                    if (panel is Panel)
                    {
                        foreach (Control ctrl in panel.Controls)
                        {
                            if (ctrl is MyNumericUpDownUserControl)
                            {
                                (ctrl as MyNumericUpDownUserControl).Value = value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Guard read by nud_ValueChanged; GetNUD and SetPercents turn it off while they set
        /// values.
        /// </summary>
        bool _bRaiseEvents = true;

        public ShowCSGroupsWithPercentBoxUserControl()
        {
            InitializeComponent();
        }        

        private void ShowCSGroupsWithPercentBoxUserControl_Load(object sender, EventArgs e)
        {
            if (ValvoToUtilityClass.DesighnMode) { }
        }
        
        /// <summary>
        /// Rebuilds all rows for tableType. Any exception is logged, and the rows built so far are
        /// kept.
        /// </summary>
        public void RefreshList(TableTypeEnum tableType)
        {
            try
            {
                TableType = tableType;
                // Disposing a child removes it from Controls, so the loop runs backward to keep
                // the indices valid.
                for (int i = Controls.Count - 1; i >= 0; i--)
                    Controls[i].Dispose();

                DataTable dtCSG = null;
                DataTable dtDiscountOfCSG = new DataTable();
                // TableTypeEnum.None matches no case, so dtCSG stays null, no rows are built and
                // the control stays empty.
                switch (tableType)
                {
                    case TableTypeEnum.DiscountOfBirthday:
                        dtDiscountOfCSG = DiscountTableOfCustomerGroupClass.GetDiscountOfBirthdayCG();
                        dtCSG = CustomerGroupsClass.GetAllGroups(false);
                        break;
                    case TableTypeEnum.DiscountOfDateRange:
                        dtDiscountOfCSG = DiscountTableOfCustomerGroupClass.GetDiscountOfRangeDateCG();
                        dtCSG = CustomerGroupsClass.GetAllGroups(true);
                        break;
                    case TableTypeEnum.DiscountOfMemberDate:
                        dtDiscountOfCSG = DiscountTableOfCustomerGroupClass.GetDiscountOfMemberDateCG();
                        dtCSG = CustomerGroupsClass.GetAllGroups(false);
                        break;
                }

                if (dtCSG != null)
                {
                    for (int i = 0; i < dtCSG.Rows.Count; i++)
                    {
                        // Finds the group's discount with a filter such as CustomerGroupID =
                        // '<guid>', using the field enum's name as the column name. The percent
                        // stays 0 when no row matches or the value does not parse.
                        DataRow[] drs =
                            dtDiscountOfCSG.Select(CustomerGroupsClass.Fields.CustomerGroupID + " = '" +
                                                   dtCSG.Rows[i][CustomerGroupsClass.Fields.CustomerGroupID.ToString()] + "'");
                        int percent = 0;
                        if (drs.Length > 0)
                            int.TryParse(drs[0][DiscountTableOfCustomerGroupClass.Fields.DiscountPercent.ToString()].ToString(), out percent);
                        Label lblPercent = GetPercentLabel();
                        MyNumericUpDownUserControl nud = GetNUD(percent, (Guid) dtCSG.Rows[i][CustomerGroupsClass.Fields.CustomerGroupID.ToString()]);
                        Label lblGCName = GetGCNameLabel(dtCSG.Rows[i][CustomerGroupsClass.Fields.CustomerGroupName.ToString()].ToString());
                        Panel pan = GetPanel();

                        pan.Controls.Add(lblPercent);
                        pan.Controls.Add(nud);
                        pan.Controls.Add(lblGCName);

                        Controls.Add(pan);

                        // Docking lays out controls from the back of the z-order to the front.
                        // Bringing each new panel to the front therefore docks it below the
                        // earlier ones, so rows appear in table order. Sending the three children
                        // back in turn leaves the name label rightmost, the percent box next to it
                        // and the sign at the left.
                        pan.BringToFront();
                        lblPercent.SendToBack();
                        nud.SendToBack();
                        lblGCName.SendToBack();

                        pan.Dock = DockStyle.Top;
                    }
                }
            }
            catch (Exception e)
            {
                LogExceptions.LogThis("ShowCSGroupsWithPercentBoxUserControl", "RefreshList", e, true);
            }
        }

        private Panel GetPanel()
        {
            return new Panel
            {
                Dock = DockStyle.Top,
                Location = new Point(0, 0),
                Size = new Size(424, 30),
                TabIndex = 0
            };
        }

        private Label GetGCNameLabel(string text)
        {
            return new Label
            {
                Dock = DockStyle.Right,
                AutoSize = false,
                Location = new Point(120, 0),
                MaximumSize = new Size(0, 20),
                MinimumSize = new Size(200, 20),
                Size = new Size(200, 20),
                Text = text + ": ",
                TextAlign = ContentAlignment.MiddleRight,
            };
        }

        private Label GetPercentLabel()
        {
            return new Label
            {
                AutoSize = true,
                Dock = DockStyle.Right,
                Location = new Point(0, 0),
                MaximumSize = new Size(0, 20),
                MinimumSize = new Size(0, 20),
                Size = new Size(18, 20),
                TabIndex = 2,
                Text = "%",
                TextAlign = ContentAlignment.MiddleRight,
            };
        }

        /// <summary>
        /// The handler is attached before the stored percent is set, so _bRaiseEvents is cleared
        /// around that assignment to keep the load from being reported. A percent outside 0 to 100
        /// is not applied. SetPercents matches on the group ID in Tag, and nud_ValueChanged reports
        /// it.
        /// </summary>
        private MyNumericUpDownUserControl GetNUD(int percent, Guid groupID)
        {
            MyNumericUpDownUserControl nud = new MyNumericUpDownUserControl
            {
                Dock = DockStyle.Right,
                Location = new Point(0, 0),
                Size = new Size(120, 21),
                Maximum = 100,
                Minimum = 0,
                TabIndex = 1,
                Tag = groupID,
            };
            nud.ValueChanged += nud_ValueChanged;
            if (percent <= 100 && percent >= 0)
            {
                _bRaiseEvents = false;
                nud.Value = percent;
                _bRaiseEvents = true;
            }

            return nud;
        }

        /// <summary>
        /// Applies percents from dt to the existing boxes without raising events; a null or empty
        /// table does nothing. A box whose group has no row keeps its value, and a value that does
        /// not parse sets 0.
        /// </summary>
        public void SetPercents(DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                _bRaiseEvents = false;
                foreach (Control panel in Controls)
                {
                    if (panel is Panel)
                    {
                        foreach (Control ctrl in panel.Controls)
                        {
                            if (ctrl is MyNumericUpDownUserControl)
                            {
                                MyNumericUpDownUserControl nud = ctrl as MyNumericUpDownUserControl;
                                DataRow[] drs = dt.Select(CustomerGroupsClass.Fields.CustomerGroupID + " = '" +
                                                          nud.Tag + "'");
                                if (drs.Length > 0)
                                {
                                    DataRow dr = drs[0];
                                    int percent;
                                    int.TryParse(
                                        dr[DiscountTableOfCustomerGroupClass.Fields.DiscountPercent.ToString()].ToString(),
                                        out percent);
                                    nud.Value = percent;
                                }
                            }
                        }
                    }
                }

                _bRaiseEvents = true;
            }
        }

        /// <summary>
        /// Reports only while the guard is on. The value is cast to int and paired with the Guid
        /// from the box's Tag.
        /// </summary>
        private void nud_ValueChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvents)
                return;
            MyNumericUpDownUserControl nud = sender as MyNumericUpDownUserControl;
            if (nud != null)
            {
                OnCustomerGroupPercentChange(new CustomerGroupPercentChange((int)nud.Value, (Guid)nud.Tag));
            }
        }

        public void OnCustomerGroupPercentChange(CustomerGroupPercentChange e)
        {
            CustomerGroupPercentChange?.Invoke(this, e);
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ShowCSGroupsWithPercentBoxUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ShowCSGroupsWithPercentBoxUserControl";
            this.Load += new EventHandler(this.ShowCSGroupsWithPercentBoxUserControl_Load);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Event payload carrying a group's new discount percent and its ID.
    /// </summary>
    public class CustomerGroupPercentChange
    {
        public int Percent { get; set; }

        public Guid GroupID { get; set; }

        public CustomerGroupPercentChange(int percent, Guid groupID)
        {
            Percent = percent;
            GroupID = groupID;
        }
    }
}
