/*
 * Lets the user pick which properties make a good unique, and whether that uniqueness applies
 * across all goods or within a group. Load lists the properties returned by
 * Property.GetAllProps(true) and pre-checks those already stored by UniqueGoodByPropsClass. It
 * also selects the group option when the stored set contains GroupAsPropID. OK gathers the checked
 * Property items and saves them with the chosen level, closing the form only when the save reports
 * success.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ValvoTo.Classes.Global;
using MyMessageBoxNamespace;
using System.Linq.Expressions;

namespace ValvoTo.Forms.Engin
{
    public partial class UniqueGoodByPropForm : ForInheritForm
    {
        public UniqueGoodByPropForm()
        {
            InitializeComponent();
        }

        private void UniqueGoodByPropForm_Load(object sender, EventArgs e)
        {
            DataTable uniqueProps =
                ValvoTo.Classes.Goods.UniqueGoodByPropsClass.GetAllUniqueProp();

            proplist.DisplayMember = ValvoTo.Classes.Goods.Property.PropertyFields.PropertyName.ToString();
            ValvoTo.Classes.Goods.PropertyCollection props = Classes.Goods.Property.GetAllProps(true);
            if (props != null)
            {
                foreach (ValvoTo.Classes.Goods.Property pro in props)
                {
                    bool isExist = false;
                    if (uniqueProps != null)
                    {
                        // The filter quotes PropertyID as a string literal; any matching stored
                        // row marks this property as already unique.
                        if (uniqueProps.Select("PropertyID = '" + pro.PropertyID.ToString() + "'").Length > 0)
                        {
                            isExist = true;
                        }
                    }
                    proplist.Items.Add(pro, isExist);
                }
            }

            if (uniqueProps != null && uniqueProps.Rows.Count > 0)
            {
                // A stored row whose PropertyID equals GroupAsPropID is what marks group-level
                // uniqueness, so its presence switches the radio buttons.
                if (uniqueProps.Select("PropertyID = '" +
                    ValvoTo.Classes.Global.BaseObjects.GroupAsPropID.ToString() + "'").Length > 0)
                {
                    rdoInGroup.Checked = true;
                    rdoInTotal.Checked = false;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ValvoTo.Classes.Goods.PropertyCollection props = new Classes.Goods.PropertyCollection();
            System.Windows.Forms.CheckedListBox.CheckedItemCollection isCheckedList = proplist.CheckedItems;
            for (int i = 0; i < isCheckedList.Count; i++)
            {
                // The "as" cast skips any checked item that is not a Property rather than
                // throwing.
                ValvoTo.Classes.Goods.Property prop = isCheckedList[i] as ValvoTo.Classes.Goods.Property;
                if (prop != null)
                {
                    props.Add(prop);
                }
            }

            // The selected level is sent as rdoInGroup.Checked. When WorkProperly is false, no
            // success message appears and the form stays open so the user can try again.
            if (ValvoTo.Classes.Goods.UniqueGoodByPropsClass.Insert(props, rdoInGroup.Checked).WorkProperly)
            {
                MyMessageBoxNamespace.MyMessageBox.Show(ValvoTo.Properties.MyStrings.Default.SaveSuccessFull,
                    "", MyMessageBoxIcon.Success);
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
