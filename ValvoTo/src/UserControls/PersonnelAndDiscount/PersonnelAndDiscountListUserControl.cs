using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo.UserControls.PersonnelAndDiscount
{
    public partial class PersonnelAndDiscountListUserControl : ValvoTo.UserControls.Global.ForInheritUserControl
    {
        public event DeletePersonnelGroupEventHandler DeletePersonnelGroup;
        public event PersonnelGroupNUDChangedValueEventHandler NUDChangedValue;

        /// <summary>
        /// تغییرات مقدار نامریک
        /// <para>پس از اینکه مقدار نامریک تغییر داده شد این متد رویداد آن را فراهم می آورد</para>
        /// </summary>
        public void OnNudChangedValue()
        {
            // Raised only when there is a subscriber, and it sends this row's GroupID with the
            // current percent.
            if (NUDChangedValue != null)
                NUDChangedValue(this, GroupID, nudPercent.Value);
        }
        /// <summary>
        /// حذف یک گروه از کلاس
        /// <para>پس از زده شخن دکمه حذف این متد رویداد آن را فراهم می آورد</para>
        /// </summary>
        public void OnDeletePersonnelGroup()
        {
            if (DeletePersonnelGroup != null)
                DeletePersonnelGroup(this, GroupID);
        }

        /// <summary>
        /// آی دی گروه پرسنل
        /// </summary>
        public Guid GroupID { get; set; }
        /// <summary>
        /// نام گروه پرسنل
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// مقدار تخفیف
        /// </summary>
        public decimal Percent
        {
            get { return nudPercent.Value; }
            set
            {
                // Only values strictly between 0 and 100 are taken. A value of 0, 100 or a
                // negative leaves the current value unchanged.
                if (value > 0 && value < 100)
                    nudPercent.Value = value;
            }
        }

        /// <summary>
        /// سازنده
        /// </summary>
        /// <param name="groupID">آی دی گروه</param>
        /// <param name="groupName">نام گروه</param>
        /// <param name="percent">درصد تخفیف</param>
        public PersonnelAndDiscountListUserControl(Guid groupID,string groupName, decimal percent)
        {
            InitializeComponent();
            lblGroupName.Text = groupName;
            // Both assignments run before any handler can be attached, so no NUDChangedValue
            // listener hears a change made here.
            if (percent  > 0 && percent < 100)
                nudPercent.Value = percent;

            GroupID = groupID;
            GroupName = groupName;
            Percent = percent;

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            OnDeletePersonnelGroup();
        }

        private void nudPercent_ValueChanged(object sender, EventArgs e)
        {
            OnNudChangedValue();
        }

        public void SetValue(decimal value)
        {
            // There is no range check here, unlike Percent. A change reaches
            // nudPercent_ValueChanged and is passed on as NUDChangedValue.
            nudPercent.Value = value;
        }

        /// <summary>
        /// انتخاب کنترل
        /// <para>باعث میشود تا نامریک کنترل انتخاب شود</para>
        /// </summary>
        public void SelectControl()
        {
            // Focuses the percent box and marks it green; UnSelectControl sets it back to white.
            nudPercent.Focus();
            nudPercent.BackColor = Color.GreenYellow;
        }

        /// <summary>
        /// غیر انتخاب کنترل
        /// </summary>
        public void UnSelectControl()
        {
            nudPercent.BackColor = Color.White;
        }
    }
}
