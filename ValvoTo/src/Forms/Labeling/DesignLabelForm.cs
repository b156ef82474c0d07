/*
 * Lets the user lay out the fields of one stored label design on a white panel sized from the
 * design's millimetre dimensions, then saves each field's position and settings back to the
 * design. The constructor rebuilds one FieldsUserControl per stored property and places it through
 * AddFieldUserControl, which wires the click and drag handlers. Clicking a field makes it
 * SelectedControl and copies its settings into the right-hand editors. The editors' change
 * handlers write back to SelectedControl and usually call ApplySide to realign it. The _saved flag
 * tracks unsaved edits, and the closing handler uses it to offer a save.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Labeling;
using ValvoTo.Forms.Global;
using ValvoTo.Properties;
using ValvoTo.UserControls.Engin;
using ValvoTo.UserControls.Labeling;
using BarcodeLib.Barcode;
using MyMessageBoxNamespace;

namespace ValvoTo.Forms.Labeling
{
    public partial class DesignLabelForm : ForInheritForm
    {
        /// <summary>
        /// Key of the design being edited. Every insert, update and delete in btnSave_Click is
        /// scoped to it.
        /// </summary>
        private readonly Guid _designID;
        /// <summary>
        /// Field whose settings the editor controls currently show and edit. It stays null until a
        /// field is clicked, and every handler that uses it checks for null first.
        /// </summary>
        public FieldsUserControl SelectedControl { get; set; }
        /// <summary>
        /// Set to false while code fills the editors from a field. Only the two text handlers and
        /// the symbology handler check it, so the other handlers still run during that fill and
        /// write the same values back.
        /// </summary>
        private bool _bRaiseEvent = true;
        /// <summary>
        /// Keys of stored image fields removed in this session. btnSave_Click deletes them from the
        /// design only after all remaining fields have been updated.
        /// </summary>
        private readonly ArrayList _deletedImages = new ArrayList();
        /// <summary>
        /// Mouse position inside the dragged field at mouse-down. MouseMove measures each step from
        /// this point.
        /// </summary>
        private int x, y;
        /// <summary>
        /// True between mouse-down and mouse-up on a field, so only a pressed button moves it.
        /// </summary>
        private bool move;
        /// <summary>
        /// False once anything is edited or moved. btnSave_Click sets it back to true only after a
        /// full save.
        /// </summary>
        private bool _saved = true;

        public DesignLabelForm(Guid designID)
        {
            InitializeComponent();
            _designID = designID;

            try
            {
                // The design row gives the window title suffix and the size of the drawing panel.
                // If no row is found, the panel keeps its designer size.
                var design = LabelDesignClass.GetDesign(designID);
                if (design != null && design.Rows.Count > 0)
                {
                    Text += "(" + design.Rows[0][LabelDesignClass.Fields.DesignName.ToString()] + ")";

                    int.TryParse(design.Rows[0][LabelDesignClass.Fields.Width.ToString()].ToString(), out int width);
                    // A stored width of exactly 70 is laid out as 45 before conversion. Every
                    // other width is used as stored.
                    if (width == 70)
                        width = 45;

                    int.TryParse(design.Rows[0][LabelDesignClass.Fields.Height.ToString()].ToString(), out int height);
                    var pixelWidth = LabelDesignClass.ConvertMMToPixel(width, LabelDesignClass.Side.X);
                    var pixelHeight = LabelDesignClass.ConvertMMToPixel(height, LabelDesignClass.Side.Y);
                    // Height is converted per axis like width, then reduced by 5 pixels.
                    pnlMain.Size = new Size((int)pixelWidth ,(int)pixelHeight - 5);
                }

                var props = LabelingPropsClass.GetProps(designID);
                if (props != null)
                {
                    string splitter = ValvoToUtilityClass.FontSeprator;
                    // Each stored property becomes one field control. Four reserved IDs get fixed
                    // display names, and any other ID takes its name from Property.GetPropName.
                    for (var i = 0; i < props.Rows.Count; i++)
                    {
                        var propID = (Guid)props.Rows[i][LabelingPropsClass.Fields.PropID.ToString()];
                        var propName = string.Empty;
                        if (propID != BaseObjects.GoodNameIDForLabeling &&
                            propID != BaseObjects.SupplierIDForLabeling &&
                            propID != BaseObjects.CustomerIDForLabeling &&
                            propID != BaseObjects.SaleDocNumberIDForLabeling)
                        {
                            propName = Property.GetPropName(propID);
                        }
                        else if (propID == BaseObjects.SupplierIDForLabeling)
                        {
                            propName = "تامین کننده";
                        }
                        else if (propID == BaseObjects.GoodNameIDForLabeling)
                        {
                            propName = "نام کالا";
                        }
                        else if (propID == BaseObjects.CustomerIDForLabeling)
                        {
                            propName = "مشتری";
                        }
                        else if (propID == BaseObjects.SaleDocNumberIDForLabeling)
                        {
                            propName = "شماره سند";
                        }

                        // TryParse failures leave 0 or false, so a missing column puts the field
                        // at (0,0) with default options rather than throwing.
                        float.TryParse(props.Rows[i][LabelingPropsClass.Fields.PX.ToString()].ToString(), out float px);
                        float.TryParse(props.Rows[i][LabelingPropsClass.Fields.PY.ToString()].ToString(), out float py);
                        var beforText = props.Rows[i][LabelingPropsClass.Fields.BeforText.ToString()].ToString();
                        var afterText = props.Rows[i][LabelingPropsClass.Fields.AfterText.ToString()].ToString();
                        FieldsUserControl fieldsUserControl = null;
                        var imageString = props.Rows[i][LabelingPropsClass.Fields.Image.ToString()].ToString();
                        // A non-empty Image column makes this an image field sized from the stored
                        // width and height. All text and barcode settings are ignored for it.
                        if (imageString.Length > 0)
                        {
                            var image = ValvoToUtilityClass.GetImage(imageString);
                            int.TryParse(props.Rows[i][LabelingPropsClass.Fields.ImageSizeWith.ToString()].ToString(), out int width);
                            int.TryParse(props.Rows[i][LabelingPropsClass.Fields.ImageSizeHeight.ToString()].ToString(), out int height);

                            fieldsUserControl = new FieldsUserControl(propID, image, width, height);
                        }
                        else
                        {
                            // With no stored font, the field uses the form's label font.
                            var font = label1.Font;
                            var fontString = props.Rows[i][LabelingPropsClass.Fields.Font.ToString()].ToString();
                            if (fontString != string.Empty)
                            {
                                FontConverter cv = new FontConverter();
                                font = (Font)cv.ConvertFromString(fontString);
                                char split = ';';
                                string[] splits = fontString.Split(split);
                                // If the first ';'-separated segment of the stored text is found
                                // at the very start of the parsed font's ToString text, both ';'
                                // and ',' are replaced with FontSeprator and the string is parsed
                                // again.
                                if (splits.Length > 0 && font.ToString().IndexOf(splits[0]) == 0)
                                {
                                    fontString = fontString.Replace(";", splitter).Replace(",", splitter);
                                    font = (Font)cv.ConvertFromString(fontString);
                                }

                            }

                            var bIsBarcode = false;
                            bool.TryParse(props.Rows[i][LabelingPropsClass.Fields.IsBarcode.ToString()].ToString(), out bIsBarcode);

                            var barcodeHeight = 0;
                            int.TryParse(props.Rows[i][LabelingPropsClass.Fields.BarcodeHeight.ToString()].ToString(), out barcodeHeight);

                            var bShowText = false;
                            bool.TryParse(props.Rows[i][LabelingPropsClass.Fields.ShowText.ToString()].ToString(), out bShowText);

                            var ltr = false;
                            bool.TryParse(props.Rows[i][LabelingPropsClass.Fields.LTR.ToString()].ToString(), out ltr);

                            var twoLine = false;
                            bool.TryParse(props.Rows[i][LabelingPropsClass.Fields.TwoLine.ToString()].ToString(), out twoLine);
                            var calculateDiscount = false;
                            bool.TryParse(props.Rows[i][LabelingPropsClass.Fields.CalculateDiscount.ToString()].ToString(),
                                out calculateDiscount);

                            int.TryParse(props.Rows[i][LabelingPropsClass.Fields.Symbology.ToString()].ToString(), out int iSymbology);
                            // A missing or unparsable symbology becomes value 0 of BarcodeType.
                            BarcodeType symbology = (BarcodeType)iSymbology;

                            fieldsUserControl = new FieldsUserControl(propID, propName, beforText, afterText, font, bIsBarcode,
                                 symbology, bShowText, barcodeHeight, ltr, twoLine, calculateDiscount);
                        }
                        // The stored Side is passed to ApplySide, so values 1 to 3 realign the
                        // field horizontally over the stored PX.
                        int.TryParse(props.Rows[i][LabelingPropsClass.Fields.Side.ToString()].ToString(), out int side);
                        AddFieldUserControl(fieldsUserControl, (int)px, (int)py, side);
                        // OnClick is called only after AddFieldUserControl has attached the Click
                        // handler, so any click it raises selects the field. The last field loaded
                        // ends up selected.
                        fieldsUserControl.OnClick();
                    }
                }
                // Resets the flag, because ApplySide and the editor handlers run during loading
                // and mark the form unsaved.
                _saved = true;
            }
            catch (Exception ex)
            {
                // Any failure is logged and the form still opens with whatever fields were added
                // before the error.
                LogExceptions.LogThis("DesignLabelForm", "Constractor", ex, true);
            }
        }
        private void DesignLabelForm_Load(object sender, EventArgs e)
        {
            // Fills the symbology list only now, after the constructor has already selected
            // fields, so symbology shows correctly once a field is clicked again.
            RefreshSymbologies();
            // Cleared again because the handlers fired while the editors were filled would
            // otherwise prompt for a save on an untouched design.
            _saved = true;
        }
        private void fieldsUserControl_Click(object sender, EventArgs e)
        {
            try
            {
                // Events from senders that are not FieldsUserControl leave SelectedControl null
                // and change nothing else.
                SelectedControl = sender as FieldsUserControl;
                if (SelectedControl != null)
                {
                    _bRaiseEvent = false;

                    // A Side outside 0–3 leaves the combo on the previous field's alignment. Later
                    // ApplySide calls then store that index into this field.
                    if (SelectedControl.Side >= 0 && SelectedControl.Side <= 3)
                        cmbSide.SelectedIndex = SelectedControl.Side;

                    if (SelectedControl.IsImage)
                    {
                        chkIsBarcode.Checked = grpBarcodeSettings.Enabled =
                            btnSelectFont.Enabled = chkLTR.Enabled = false;
                        grpImageSettings.Enabled = true;
                        // Assigning a value outside 1–1000 throws. The catch below logs it, and
                        // the rest of the editors keep their earlier state.
                        nudImageWidth.Value = SelectedControl.ImageWidth;
                        nudImageHeight.Value = SelectedControl.ImageHeight;
                        txtBeforText.Enabled = txtAfterText.Enabled = false;
                    }
                    else
                    {
                        // The discount option is offered only for properties that
                        // PricePropertiesClass reports as prices.
                        if (ValvoTo.Classes.Goods.PricePropertiesClass.PropIsPrice(SelectedControl.ID))
                            chkCalculateDiscount.Enabled = true;
                        else
                            chkCalculateDiscount.Enabled = false;

                        chkCalculateDiscount.Checked = SelectedControl.CalculateDiscount;
                        chkTwoLine.Checked = SelectedControl.TwoLine;

                        chkLTR.Enabled = btnSelectFont.Enabled = txtBeforText.Enabled = txtAfterText.Enabled = true;
                        grpImageSettings.Enabled = false;
                        // Image size editors are reset to their minimum of 1. Their handlers check
                        // IsImage, so this field's size is untouched.
                        nudImageWidth.Value = nudImageHeight.Value = 1;
                        txtBeforText.Text = SelectedControl.BeforText;
                        txtAfterText.Text = SelectedControl.AfterText;
                        chkIsBarcode.Checked = SelectedControl.IsBarcode;
                        chkLTR.Checked = SelectedControl.LTR;
                        cmbSymbology.SelectedValue = SelectedControl.Symbology;
                        chkShowText.Checked = SelectedControl.ShowText;
                        grpBarcodeSettings.Enabled = chkIsBarcode.Checked;

                        if (chkIsBarcode.Checked)
                        {
                            // The barcode height editor has a minimum of 30, and assigning less
                            // would throw. Stored heights below 30 are therefore shown as 30. For
                            // example, a stored 20 shows as 30, and the handler then writes 30
                            // back.
                            if (SelectedControl.BarcodeHeghit >= 30)
                                nudBarcodeHeight.Value = SelectedControl.BarcodeHeghit;
                            else
                                nudBarcodeHeight.Value = 30;
                        }
                        // Barcode fields have no prefix, suffix or direction, so those editors
                        // follow the inverse of the barcode flag.
                        txtAfterText.Enabled = txtBeforText.Enabled = chkLTR.Enabled = !chkIsBarcode.Checked;

                        if (SelectedControl.IsImage)
                        {
                            chkIsBarcode.Checked = chkIsBarcode.Enabled = false;
                        }
                        else
                        {
                            chkIsBarcode.Enabled = true;
                        }
                        if (!chkIsBarcode.Checked && !SelectedControl.IsImage)
                        {
                            chkLTR.Enabled = true;
                        }
                        else
                        {
                            chkLTR.Checked = chkLTR.Enabled = false;
                        }
                    }
                    _bRaiseEvent = true;
                }
            }
            catch (Exception exception)
            {
                LogExceptions.LogThis(Name, "fieldsUserControl_Click", exception, true);
            }
        }
        private void fieldsUserControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the grab point in the field's own coordinates. Pressing the mouse marks the
            // design unsaved even without a move.
            x = e.X;
            y = e.Y;
            move = true;
            _saved = false;
        }
        private void fieldsUserControl_MouseUp(object sender, MouseEventArgs e)
        {
            move = false;
        }
        private void fieldsUserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (move)
            {
                ((FieldsUserControl)sender).Side = 0;
                var p = ((UserControl)sender);
                // The offset from the grab point is added to the current location. For example, a
                // field at (100,50) grabbed at (10,5) with the mouse now at (14,9) moves to
                // (104,54), and the grab point sits under the cursor again.
                var x1 = p.Location.X + (e.X - x);
                var y1 = p.Location.Y + (e.Y - y);
                p.Location = new Point(x1, y1);
            }
        }
        private void btnSelectFont_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedControl == null)
                    return;
                // The dialog opens on the field's current font. Only OK changes the font.
                var fontDialog = new FontDialog { Font = SelectedControl.FieldFont };
                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    SelectedControl.FieldFont = fontDialog.Font;
                }
                // Realigns because a new font can change the field's width. This runs even when
                // the dialog is cancelled, which marks the form unsaved.
                ApplySide(SelectedControl, cmbSide.SelectedIndex);
            }
            catch (Exception ex)
            {
                MyMessageBox.Show(ex.Message, "خطا", MyMessageBoxIcon.Error);
            }
        }
        private void txtBeforText_TextChanged(object sender, EventArgs e)
        {
            // Ignored while the editors are being filled from a field, so loading a field never
            // rewrites its own text.
            if (SelectedControl == null || !_bRaiseEvent)
                return;

            SelectedControl.BeforText = txtBeforText.Text;
            // Realigns because longer or shorter text changes the field's width.
            ApplySide(SelectedControl, cmbSide.SelectedIndex);
        }
        private void txtAfterText_TextChanged(object sender, EventArgs e)
        {
            if (SelectedControl == null || !_bRaiseEvent)
                return;

            SelectedControl.AfterText = txtAfterText.Text;
            ApplySide(SelectedControl, cmbSide.SelectedIndex);
        }
        private void chkLTR_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the flag straight to the field without realigning, and does not touch _saved.
            if (SelectedControl != null)
                SelectedControl.LTR = chkLTR.Checked;
        }
        private void chkIsBarcode_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the barcode group and disables the text-only editors together, so the two
            // sets never both apply.
            grpBarcodeSettings.Enabled = chkIsBarcode.Checked;

            txtAfterText.Enabled = txtBeforText.Enabled = chkLTR.Enabled = !chkIsBarcode.Checked;

            if (SelectedControl != null)
                SelectedControl.IsBarcode = chkIsBarcode.Checked;
            // Runs even with no field selected. ApplySide then returns at once.
            ApplySide(SelectedControl, cmbSide.SelectedIndex);
        }
        private void cmbSymbology_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bRaiseEvent)
                return;

            // The symbology is stored only for fields currently marked as barcodes. Picking one
            // for a text field has no effect on it.
            if (SelectedControl != null && chkIsBarcode.Checked)
                SelectedControl.Symbology = (BarcodeType)cmbSymbology.SelectedValue;
            _saved = false;
        }
        private void chkShowText_CheckedChanged(object sender, EventArgs e)
        {
            if (SelectedControl != null)
                SelectedControl.ShowText = chkShowText.Checked;
            _saved = false;
        }
        private void btnSelectLogo_Click(object sender, EventArgs e)
        {
            // Only .bmp files are offered, and the extension is checked again because a typed name
            // can bypass the filter.
            var fileDialog = new OpenFileDialog { Filter = @"Image (*.bmp)|*.bmp" };
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                var extension = System.IO.Path.GetExtension(fileDialog.FileName);
                if (extension != null && extension.ToLower() == ".bmp")
                {
                    grpImageSettings.Enabled = true;
                    var image = Image.FromFile(fileDialog.FileName);

                    // Image sizes above the editors' maximum of 1000 are clamped to it. For
                    // example, a 1200×300 image starts at 1000×300.
                    if (image.Size.Width <= nudImageWidth.Maximum)
                        nudImageWidth.Value = image.Size.Width;
                    else
                        nudImageWidth.Value = nudImageWidth.Maximum;

                    if (image.Size.Height <= nudImageWidth.Maximum)
                        nudImageHeight.Value = image.Size.Height;
                    else
                        nudImageHeight.Value = nudImageHeight.Maximum;

                    // An empty ID marks an image not yet stored. btnSave_Click inserts a property
                    // row for it and assigns a new key.
                    var fieldsUserControl = new FieldsUserControl(Guid.Empty, image, (int)nudImageWidth.Value, (int)nudImageHeight.Value);
                    AddFieldUserControl(fieldsUserControl, 0, 0, 0);
                    fieldsUserControl.OnClick();
                }
                _saved = false;
            }
        }
        private void nudImageHeight_ValueChanged(object sender, EventArgs e)
        {
            if (SelectedControl != null && SelectedControl.IsImage)
            {
                SelectedControl.ImageHeight = (int)nudImageHeight.Value;
                // After resizing, a field left at a negative Y is pulled back to the top edge
                // before realigning.
                if (SelectedControl.Location.Y < 0)
                    SelectedControl.Location = new Point(SelectedControl.Location.X, 0);
            }
            ApplySide(SelectedControl, cmbSide.SelectedIndex);
        }
        private void nudImageWidth_ValueChanged(object sender, EventArgs e)
        {
            if (SelectedControl != null && SelectedControl.IsImage)
            {
                SelectedControl.ImageWidth = (int)nudImageWidth.Value;
                // After resizing, a negative X is reset to 0. ApplySide then moves it again for
                // right, center or left alignment.
                if (SelectedControl.Location.X < 0)
                    SelectedControl.Location = new Point(0, SelectedControl.Location.Y);
            }
            ApplySide(SelectedControl, cmbSide.SelectedIndex);
        }
        private void nudBarcodeHeight_ValueChanged(object sender, EventArgs e)
        {
            if (SelectedControl != null)
                SelectedControl.BarcodeHeghit = (int)nudBarcodeHeight.Value;
            _saved = false;
        }
        private void btnDeleteImage_Click(object sender, EventArgs e)
        {
            if (SelectedControl != null)
            {
                // An image that was never saved only needs removing from the panel. Selection then
                // moves to the first remaining field, if there is one.
                if (SelectedControl.ID == Guid.Empty)
                {
                    SelectedControl.Dispose();
                    if (pnlMain.Controls.Count > 0)
                        ((FieldsUserControl)pnlMain.Controls[0]).OnClick();
                }
                else
                {
                    SelectedControl.Dispose();
                    // A stored image is queued so its property row is deleted from the design on
                    // the next save.
                    _deletedImages.Add(SelectedControl.ID);
                }
            }
            _saved = false;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Each field on the panel is saved in order. Items that are not FieldsUserControl are
            // skipped.
            foreach (var item in pnlMain.Controls)
            {
                var fieldsUserControl = item as FieldsUserControl;
                if (fieldsUserControl != null)
                {
                    var propID = fieldsUserControl.ID;

                    if (fieldsUserControl.IsImage)
                    {
                        // New images get a fresh key and an inserted property row before the
                        // common update below writes their settings.
                        if (fieldsUserControl.ID == Guid.Empty)
                        {
                            propID = Guid.NewGuid();
                            var ins = LabelingPropsClass.Insert(_designID, propID);
                            if (!ins.WorkProperly)
                            {
                                MyMessageBox.Show(ins.Message, "خطا", MyMessageBoxIcon.Error);
                            }
                            fieldsUserControl.ID = propID;
                        }
                    }

                    var graphics = CreateGraphics();
                    try
                    {
                        var dpiX = graphics.DpiX;
                        var dpiY = graphics.DpiY;
                    }
                    finally
                    {
                        graphics.Dispose();
                    }

                    // One update writes the field's position, text, barcode and image settings
                    // together. For image fields, the position is the raw panel location.
                    var returnMethod = LabelingPropsClass.Update(_designID, propID, fieldsUserControl.Location.X, fieldsUserControl.Location.Y, fieldsUserControl.FieldFont,
                                        fieldsUserControl.BeforText, fieldsUserControl.AfterText,
                                        fieldsUserControl.IsBarcode, fieldsUserControl.BarcodeHeghit, fieldsUserControl.ShowText,
                                        (int)fieldsUserControl.Symbology, fieldsUserControl.ImageString,
                                        fieldsUserControl.ImageWidth, fieldsUserControl.ImageHeight, fieldsUserControl.Side,
                                        fieldsUserControl.LTR, fieldsUserControl.TwoLine, fieldsUserControl.CalculateDiscount);
                    if (!returnMethod.WorkProperly)
                    {
                        MyMessageBox.Show(returnMethod.Message, "خطا", MyMessageBoxIcon.Error);
                        // The first failed update stops the save. Later fields and queued
                        // deletions are skipped and _saved stays false, so FormClosing keeps the
                        // form open after a Yes.
                        return;
                    }
                }
            }

            // Deletions run only after every update has succeeded.
            if (_deletedImages != null)
            {
                for (var i = 0; i < _deletedImages.Count; i++)
                {
                    if (_deletedImages[i] is Guid)
                        LabelingPropsClass.Delete(_designID, (Guid)_deletedImages[i]);

                }
            }
            MyMessageBox.Show(MyStrings.Default.SaveSuccessFull, "ذخیره طرح", MyMessageBoxIcon.Information);
            _saved = true;

        }
        private void cmbSide_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when a field's Side is copied into the combo on selection, realigning
            // that field at once.
            ApplySide(SelectedControl, cmbSide.SelectedIndex);
        }
        private void ApplySide(FieldsUserControl field, int side)
        {
            // Called from many handlers that may run with nothing selected, so a null field is
            // ignored.
            if (field == null)
                return;

            // Stores every index, including 0 and the -1 of an empty combo. Only 1 to 3 move the
            // field.
            field.Side = side;

            switch (side)
            {
                case 1:   //Right
                    // Right, center and left change only X, and the vertical position is kept. For
                    // example, a 274-pixel panel with a 100-pixel field gives X = 174 for right,
                    // 87 for center and 1 for left.
                    field.Location = new Point(pnlMain.Size.Width - field.Size.Width, field.Location.Y);
                    break;
                case 2:   //Center
                    field.Location = new Point((pnlMain.Size.Width - field.Size.Width) / 2, field.Location.Y);
                    break;
                case 3:   //Left
                    field.Location = new Point(1, field.Location.Y);
                    break;
            }
            // Every realignment counts as an edit, even when the index is 0 and nothing moves.
            _saved = false;
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void DesignLabelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when _saved is false, so a saved or untouched design closes
            // without asking.
            if (!_saved)
            {
                // Yes saves, then closes if the save succeeded. No closes without saving. Cancel keeps the form open.
                var result = MyMessageBox.Show("تغییرات ذخیره شوند؟", "ذخیره تغییرات", MyMessageBoxButton.YesNoCancel,
                    MyMessageBoxDefaultButton.Button1,
                    MyMessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                    btnSave.PerformClick();
                if (result == DialogResult.Cancel || (result == DialogResult.Yes && !_saved))
                    e.Cancel = true;

            }
        }

        private void chkTwoLine_CheckedChanged(object sender, EventArgs e)
        {
            // Updates the field without realigning or marking the form unsaved.
            if (SelectedControl != null)
                SelectedControl.TwoLine = chkTwoLine.Checked;
        }

        private void chkCalculateDiscount_CheckedChanged(object sender, EventArgs e)
        {
            // The editor is enabled only for price properties, so this normally changes only those
            // fields.
            if (SelectedControl != null)
                SelectedControl.CalculateDiscount = chkCalculateDiscount.Checked;
        }

        #region private methods
        private void RefreshSymbologies()
        {
            // Builds a two-column table so the combo shows the enum name and returns the
            // BarcodeType itself as SelectedValue.
            var dataTable = new DataTable();
            dataTable.Columns.Add("Name", typeof(string));
            dataTable.Columns.Add("Enum", typeof(BarcodeType));

            // Enum members whose numeric value appears in this list are left out of the combo.
            var excludedSymbologies = new[] { 10, 11, 12, 13, 14, 15, 16, 18, 24, 25, 27, 28, 29, 30, 31, 32, 33 };
            var symbologies = Enum.GetValues(typeof(BarcodeType));
            foreach (BarcodeType symbology in symbologies)
            {
                if (Array.IndexOf(excludedSymbologies, (int)symbology) < 0)
                {
                    var row = dataTable.NewRow();
                    row["Name"] = symbology.ToString();
                    row["Enum"] = symbology;
                    dataTable.Rows.Add(row);
                }
            }

            // Binding can raise SelectedIndexChanged. Disabling events stops the selected field's
            // symbology from being overwritten by the first list entry.
            _bRaiseEvent = false;
            cmbSymbology.DataSource = dataTable;
            cmbSymbology.DisplayMember = "Name";
            cmbSymbology.ValueMember = "Enum";
            _bRaiseEvent = true;

        }
        private void AddFieldUserControl(FieldsUserControl fieldsUserControl, int px, int py, int side)
        {
            // The field is added to the panel before it is positioned. The handlers are attached
            // once per new control.
            pnlMain.Controls.Add(fieldsUserControl);
            fieldsUserControl.Location = new Point(px, py);
            fieldsUserControl.Click += fieldsUserControl_Click;
            fieldsUserControl.MouseDown += fieldsUserControl_MouseDown;
            fieldsUserControl.MouseMove += fieldsUserControl_MouseMove;
            fieldsUserControl.MouseUp += fieldsUserControl_MouseUp;
            // Anchoring to top-left keeps fields in place if the panel is resized.
            fieldsUserControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // Alignment is applied last, so right, center and left override the given X but keep
            // the given Y.
            ApplySide(fieldsUserControl, side);
        }
        #endregion
    }
}
