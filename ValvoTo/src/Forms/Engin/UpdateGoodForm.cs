using System;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Engin
{
    /// <summary>
    /// Edits one good in place: its name and its property values, saved by the same rules as an
    /// edited good in ManageGoodsForm (code, auto code, secondary units), and returns OK once
    /// saved. Opened with a group instead, it only collects property values for that group's
    /// goods: SentGood holds them after OK and nothing is saved here.
    /// </summary>
    public partial class UpdateGoodForm : ForInheritForm
    {
        private readonly Good _good;
        private readonly bool _preSaleFinder;
        private readonly string _goodAutoCode = string.Empty;

        public Good SentGood { get; private set; }

        /// <param name="preSaleFinder">True from the sale, buy, stock-taking and good-finder
        /// screens: the form closes as soon as the good is saved, so that screen reloads it. From
        /// a report (false) it stays open after the save message.</param>
        public UpdateGoodForm(Good good, bool preSaleFinder)
        {
            InitializeComponent();
            // Without the right to edit goods the form is disposed at once; callers test IsDisposed.
            if (!CheckUserPermission.CheckPermission(ClassesNameEnum.Good, UserAllowsEnum.AllowUpdate, "کالا"))
            {
                Dispose();
                return;
            }
            _good = good;
            _preSaleFinder = preSaleFinder;
            txtGoodName.Text = good.GoodName;
            lblGroupName.Text = good.Group?.GroupName;
            if (good.Properties[BaseObjects.GoodAutoCodePropertyID]?.Value != null)
                _goodAutoCode = good.Properties[BaseObjects.GoodAutoCodePropertyID].Value.ToString();
            pvc.DataSource = good.Properties;
            if (GoodCodingSettingsClass.AutoCode)
                pvc.SetEnable(BaseObjects.GoodCodePropertyID, GoodCodingSettingsClass.AllowUserChange);
        }

        public UpdateGoodForm(Group group)
        {
            InitializeComponent();
            SentGood = group.NewGood(true, false, false);
            txtGoodName.Enabled = false;
            lblGroupName.Text = group.GroupName;
            pvc.DataSource = SentGood.Properties;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_good == null)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            if (txtGoodName.Text.Trim() == string.Empty | !pvc.IsFill())
            {
                MyMessageBox.Show(MyStrings.Default.PleaseFillTextBox, MyStrings.Default.ValuesIsNull, MyMessageBoxIcon.Warning);
                return;
            }
            _good.GoodName = txtGoodName.Text;
            _good.GoodCode = _good.Properties[BaseObjects.GoodCodePropertyID]?.Value?.ToString() ?? string.Empty;
            // The good stays auto-coded only while its code is still the generated one.
            _good.AutoCode = GoodCodingSettingsClass.AutoCode && _goodAutoCode != string.Empty && _good.GoodCode == _goodAutoCode;
            if (!_good.AutoCode && _good.Properties[BaseObjects.GoodAutoCodePropertyID] != null)
                _good.Properties[BaseObjects.GoodAutoCodePropertyID].Value = string.Empty;
            DataTable converts = GetConvertUnits();
            if (converts == null)
                return;
            MethodReturn result = _good.Save();
            if (!result.WorkProperly)
            {
                MyMessageBox.Show(string.IsNullOrEmpty(result.Message) ? MyStrings.Default.SaveStopUnknownReason : result.Message, "خطا", MyMessageBoxIcon.Error);
                return;
            }
            _good.SaveUnits(converts);
            if (_preSaleFinder)
                DialogResult = DialogResult.OK;
            else
                MyMessageBox.Show(MyStrings.Default.SaveSuccessFull, "ویرایش کالا", MyMessageBoxIcon.Success);
        }

        /// <summary>
        /// The unit conversions to save, as ManageGoodsForm builds them: a secondary unit equal to
        /// the main unit counts 1, any other is asked in ConvertUnitForm. Null when that is left
        /// without OK, which stops the save.
        /// </summary>
        private DataTable GetConvertUnits()
        {
            Property mainUnit = _good.MainUnit;
            if (mainUnit != null && mainUnit.ObjectValue == null)
                mainUnit.Value = Good.Load(BaseObjects.NumberClassID);
            DataTable converts = new DataTable();
            converts.Columns.Add(Good.Fields.SecondaryUnitID.ToString(), typeof(Guid));
            converts.Columns.Add(Good.Fields.MainUnitCount.ToString());
            converts.Columns.Add(Good.Fields.PricePropID.ToString(), typeof(Guid));
            Classes.Goods.PropertyCollection mustSelectUnits = new Classes.Goods.PropertyCollection();
            foreach (Property unit in _good.Units)
            {
                if (unit.ObjectValue == null)
                    continue;
                if (unit.ObjectValue.GoodID != mainUnit.ObjectValue.GoodID)
                    mustSelectUnits.Add(unit);
                else if (unit.PropertyID != mainUnit.PropertyID)
                    converts.Rows.Add(unit.PropertyID, 1, DBNull.Value);
            }
            if (mustSelectUnits.Count == 0)
                return converts;
            using (ConvertUnitForm frm = new ConvertUnitForm(_good, mustSelectUnits, converts))
            {
                frm.ShowDialog();
                if (frm.IsOK)
                    return frm.ConvertUnitsTable;
            }
            MyMessageBox.Show("لطفا مقادیر معادل را مشخص نمایید", "تعیین معادل واحدهای فرعی", MyMessageBoxIcon.Error);
            return null;
        }
    }
}
