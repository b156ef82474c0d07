using System;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Engin
{
    /// <summary>
    /// Edits the default values a new good starts with (Property.GetDefaultValues). They are kept
    /// as the property values of the reserved good DefaultValuesGoodID.
    /// </summary>
    public partial class PropDefaultValuesForm : ForInheritForm
    {
        private readonly Classes.Goods.PropertyCollection _properties;

        public PropDefaultValuesForm()
        {
            InitializeComponent();
            _properties = Property.GetDefaultValues();
            pvc.DataSource = _properties;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Each property is pointed at this holder before it is saved, so its value is stored
            // under the reserved ID.
            Good holder = new Good(true) { GoodID = BaseObjects.DefaultValuesGoodID };
            foreach (Property property in _properties)
            {
                property.Good = holder;
                MethodReturn result = property.SaveValue(true);
                if (!result.WorkProperly)
                {
                    // A failure with no message falls back to the stock text.
                    MyMessageBox.Show(string.IsNullOrEmpty(result.Message) ? MyStrings.Default.SaveStopUnknownReason : result.Message, "خطا", MyMessageBoxIcon.Error);
                    return;
                }
            }
            MyMessageBox.Show(MyStrings.Default.SaveSuccessFull, "مقادیر پیش فرض", MyMessageBoxIcon.Success);
            Close();
        }
    }
}
