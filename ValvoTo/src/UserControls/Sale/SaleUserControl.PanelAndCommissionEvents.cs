/*
 * Handles the sale screen's side panels. It saves and deletes reusable sale descriptions through
 * SaleDescriptionClass, which reports results as MethodReturn objects. A one-shot timer finishes
 * startup and then sets _bRaiseEvents, which lets panel activations be stored. Layout and
 * visibility changes are written to SaleSettingsClass and Properties.Settings. Edits in the
 * personnel commission grid feed CalculatePersonnelGoodPercent or remove rows from _dtGoodSeller
 * for the invoice row selected in gridEX1. Two buttons open reports for the current customer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.Dock;
using ValvoTo.Classes.Global;
using ValvoTo.Classes.Goods;
using ValvoTo.Classes.Sale;
using System.Runtime.InteropServices;
using ValvoTo.Forms.Sale;
using ValvoTo.Forms.Moein;
using ValvoTo.UserControls.Global;
using ValvoTo.UserControls.Engin;
namespace ValvoTo.UserControls.Sale
{
    public partial class SaleUserControl : ForInheritUserControl
    {
        #region Events
       
        #region Save/Delete Description
        /// <summary>
        /// Saves the combo text as a description: it inserts when _descriptionID is Guid.Empty and
        /// otherwise updates that record. Text that is blank or only whitespace does nothing, but
        /// the stored value is the untrimmed text.
        /// </summary>
        private void btnSaveDescription_Click(object sender, EventArgs e)
        {
            if (cmbDescription.Text.Trim() == string.Empty)
            {
                return;
            }
            if (_descriptionID == Guid.Empty)
            {
                MethodReturn mr = SaleDescriptionClass.Insert(cmbDescription.Text);
                if (mr.WorkProperly)
                {
                    // The list is refreshed before SelectedValue is set, so the new id can be
                    // found among the reloaded items.
                    RefreshDescription();
                    cmbDescription.SelectedValue = mr.InsertedRowID;
                    ShowSavePopUp(btnSaveDescription0, panel3, Properties.MyStrings.Default.SaveSuccessFull);
                    // Keeping the new id means the next save updates this row instead of inserting
                    // a second copy.
                    _descriptionID = mr.InsertedRowID;
                    return;
                }
                // Errors show the message from the result when it has one, and a generic text
                // otherwise; the same order is used in the update and delete paths below.
                if (!string.IsNullOrEmpty(mr.Message))
                {
                    MyMessageBoxNamespace.MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                    return;
                }
                MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                return;
            }
            MethodReturn mrUpdate = SaleDescriptionClass.Update(_descriptionID, cmbDescription.Text);
            if (mrUpdate.WorkProperly)
            {
                RefreshDescription();
                cmbDescription.SelectedValue = mrUpdate.InsertedRowID;
                ShowSavePopUp(btnSaveDescription0, panel3, Properties.MyStrings.Default.SaveSuccessFull);
                return;
            }
            if (!string.IsNullOrEmpty(mrUpdate.Message))
            {
                MyMessageBoxNamespace.MyMessageBox.Show(mrUpdate.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                return;
            }
            MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.SaveStopUnknownReason, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
        }

        /// <summary>
        /// Acts only when SelectedValue is a Guid, so typed text that matches no list item is
        /// ignored.
        /// </summary>
        private void btnDeleteDescription_Click(object sender, EventArgs e)
        {
            if (!(cmbDescription.SelectedValue is Guid))
            {
                return;
            }

            MethodReturn mr = SaleDescriptionClass.Delete((Guid)cmbDescription.SelectedValue);
            if (mr.WorkProperly)
            {
                RefreshDescription();
                // The combo text is cleared after the list reloads, so the deleted text is not
                // left in the box.
                cmbDescription.Text = string.Empty;
                ShowSavePopUp(btnDeleteDescription0, panel3, Properties.MyStrings.Default.DeleteSuccessFull);
                return ;
            }
            if (!string.IsNullOrEmpty(mr.Message))
            {
                MyMessageBoxNamespace.MyMessageBox.Show(mr.Message, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
                return;
            }
            MyMessageBoxNamespace.MyMessageBox.Show(Properties.MyStrings.Default.DeleteStopUnknownReason, "خطا", MyMessageBoxNamespace.MyMessageBoxIcon.Error);
        }
        #endregion
        #region Timer1
        /// <summary>
        /// Stops itself after its first tick, so it runs once. _bRaiseEvents is set only at the
        /// end, so the panel activation made here is not stored as SelectedPannelName.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
                #region Panels Activation
                if(GlobalSettingsClass.CallerIDActive)
                {
                    uiPanelManager1.FindPanel("pnlCustomer").Activate();
                }
                goodTextBox.Focus();
                #endregion
                // Changing the width by one pixel raises a resize of the control.
                rtxtCustomerGroups.Size = new Size(rtxtCustomerGroups.Size.Width + 1, rtxtCustomerGroups.Size.Height);
                gridEX1.AutoSizeColumns();
                timer1.Stop();
                _bRaiseEvents = true;
        }
        #endregion
        #region Components Events
        /// <summary>
        /// Each time the checkbox becomes enabled, its check state is reset to the stored setting,
        /// replacing any earlier manual choice.
        /// </summary>
        private void chkAddDiscountToAccount_EnabledChanged(object sender, EventArgs e)
        {
            if (chkAddDiscountToAccount.Enabled)
            {
                chkAddDiscountToAccount.Checked = SaleSettingsClass.TakeDiscountInDiscountAccount;
            }
        }

        /// <summary>
        /// The discount is recalculated on every text change, including partial input while typing.
        /// </summary>
        private void nebTotalAmount_TextChanged(object sender, EventArgs e)
        {
            CalculateSaleInvoiceDiscount();
        }

        /// <summary>
        /// The height of panel3 is stored, not the splitter's own position.
        /// </summary>
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            SaleSettingsClass.SplitterPosition = panel3.Height;
        }

        /// <summary>
        /// Skipped while _bRaiseLoad is set, so resizes during that phase do not overwrite the
        /// stored width.
        /// </summary>
        private void uiPanel0_SizeChanged(object sender, EventArgs e)
        {
            if (!_bRaiseLoad)
            {
                SaleSettingsClass.RightPannelSize = uiPanel0.Width;
            }
        }
        private void uiPanelManager1_PanelActivated(object sender, Janus.Windows.UI.Dock.PanelActionEventArgs e)
        {
            if (_bRaiseEvents)
            {
                SaleSettingsClass.SelectedPannelName = e.Panel.Name;
            }
        }

        #region ToolStrips
        private void toolbar1_ShowPanelButtonClick(object obj, EventArgs e)
        {
            // Toggles the first panel; PanelClosedChanged then stores the new state.
            uiPanelManager1.Panels[0].Closed = !uiPanelManager1.Panels[0].Closed;
        }
        private void uiPanelManager1_PanelClosedChanged(object sender, PanelActionEventArgs e)
        {
            // Saved at once, so visibility persists even if settings are not saved later.
            Properties.Settings.Default.SaleRightPanelVisible = !uiPanelManager1.Panels[0].Closed;
            Properties.Settings.Default.Save();
            // Reopening the panel reloads the currently selected good into it.
            if (Properties.Settings.Default.SaleRightPanelVisible && _selectedGood != null)
            {
                LoadGood(_selectedGood, false);
            }
            goodTextBox.Focus();
        }
        #endregion
        #region Person Commision Grid
        /// <summary>
        /// Handles two columns. Editing Percent recomputes that person's commission for the current
        /// invoice row. Unchecking Select zeroes the person's percent and amount and drops the
        /// seller row for the invoice line. Checking Select clears every other selection and
        /// recomputes with a percent taken from the grid. Any exception is logged and does not
        /// escape.
        /// </summary>
        private void grxPersonnelPercent_CellUpdated(object sender, ColumnActionEventArgs e)
        {
            try
            {
                if (e.Column.Key == PersonnelPersontColName.Percent.ToString() && grxPersonnelPercent.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
                {
                    if (grxPersonnelPercent.RootTable.Columns[PersonnelPersontColName.PersonnelID.ToString()] != null)
                    {
                        if (grxPersonnelPercent.CurrentRow.Cells[PersonnelPersontColName.PersonnelID.ToString()].Value is Guid)
                        {
                            Guid personnelID = (Guid)grxPersonnelPercent.CurrentRow.Cells[PersonnelPersontColName.PersonnelID.ToString()].Value;
                            decimal percent = 0;
                            // If parsing fails, percent stays 0. A null cell makes ToString throw,
                            // which the outer catch logs.
                            decimal.TryParse(grxPersonnelPercent.CurrentRow.Cells[PersonnelPersontColName.Percent.ToString()].Value.ToString(), out percent);
                            if (gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value is Guid)
                            {
                                CalculatePersonnelGoodPercent(personnelID, percent, (Guid)gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value);
                            }
                        }
                    }
                }
                if (e.Column.Key == PersonnelPersontColName.Select.ToString() && grxPersonnelPercent.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
                {
                    if (grxPersonnelPercent.RootTable.Columns[PersonnelPersontColName.PersonnelID.ToString()] != null)
                    {
                        if (grxPersonnelPercent.CurrentRow.Cells[PersonnelPersontColName.PersonnelID.ToString()].Value is Guid)
                        {
                            bool bSelected = false;
                            bool.TryParse(grxPersonnelPercent.CurrentRow.Cells[PersonnelPersontColName.Select.ToString()].Value.ToString(), out bSelected);
                            if (!bSelected)
                            {
                                grxPersonnelPercent.CurrentRow.Cells[PersonnelPersontColName.Percent.ToString()].Value = 0;
                                grxPersonnelPercent.CurrentRow.Cells[PersonnelPersontColName.Amount.ToString()].Value = 0;
                                if (gridEX1.CurrentRow != null && gridEX1.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
                                {
                                    // Builds a filter such as TempID = '<guid>'. A null TempID
                                    // gives empty quotes, which matches no row. Only the first
                                    // match is removed.
                                    DataRow[] drs = _dtGoodSeller.Select(GridColumnsName.TempID.ToString() + " = '" + gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value?.ToString() + "'");
                                    if (drs.Length > 0)
                                    {
                                        _dtGoodSeller.Rows.Remove(drs[0]);
                                    }
                                }
                                // Returns before the recalculation, so an unchecked person gets no
                                // commission recomputed.
                                return;
                            }
                            decimal percent = 0;
                            // The percent used is the last positive Percent found in grid order,
                            // not necessarily the current row's. For example, rows holding 0, 5
                            // and 10 give 10.
                            foreach (GridEXRow gr in grxPersonnelPercent.GetRows())
                            {
                                decimal decPercent = 0;
                                try
                                {
                                    decimal.TryParse(gr.Cells[PersonnelPersontColName.Percent.ToString()].Value.ToString(), out decPercent);
                                }
                                catch
                                {
                                }
                                if (decPercent > 0)
                                {
                                    percent = decPercent;
                                }
                                try
                                {
                                    // Unchecks every other row, so at most one person stays
                                    // selected. Failures on single rows are swallowed, so the loop
                                    // still reaches the remaining rows.
                                    if (gr != grxPersonnelPercent.CurrentRow)
                                    {
                                        gr.BeginEdit();
                                        gr.Cells[PersonnelPersontColName.Select.ToString()].Value = false;
                                        gr.EndEdit();
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                            Guid personnelID = (Guid)grxPersonnelPercent.CurrentRow.Cells[PersonnelPersontColName.PersonnelID.ToString()].Value;
                            if (gridEX1.CurrentRow != null && gridEX1.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
                            {
                                // Runs only when the invoice grid has a current record row.
                                // Otherwise the selection changes but no commission is computed.
                                CalculatePersonnelGoodPercent(personnelID, percent, (Guid)gridEX1.CurrentRow.Cells[GridColumnsName.TempID.ToString()].Value);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogExceptions.LogThis("SaleUserControl", "grxPersonnelPercent_CellUpdated", ex, true);
            }
        }
        private void grxPersonnelPercent_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // After the Select checkbox changes, focus goes back to the goods entry box so the
            // next input lands there.
            if (e.Column.Key == "Select")
            {
                goodTextBox.Focus();
            }
        }
        #endregion
        #endregion
        #region Customer Details
        private void btnShowSaleDocs_Click(object sender, EventArgs e)
        {
            // Opens only for a specific customer; an empty id and the built-in regular and kiosk
            // customers are skipped. The same check guards the Moein report below.
            if (_customerID != Guid.Empty && _customerID != BaseObjects.RegularCustomerID && _customerID != BaseObjects.KioskCustomerID)
            {
                // Shown modally and maximized, so the sale screen waits until it is closed.
                ShowSaleForm dlg = new ShowSaleForm(false, false, false, _customerID, true) { WindowState = FormWindowState.Maximized };
                dlg.ShowDialog();
            }
        }

        private void btnShowMoeinDetail_Click(object sender, EventArgs e)
        {
            if (_customerID != Guid.Empty && _customerID != BaseObjects.RegularCustomerID && _customerID != BaseObjects.KioskCustomerID)
            {
                CSDetailMoeinReportForm dlg = new CSDetailMoeinReportForm(false, _customerID) { WindowState = FormWindowState.Maximized };
                dlg.ShowDialog();
                // Forms shown with ShowDialog are not disposed when closed, so it is disposed
                // here.
                dlg.Dispose();
            }
        }
        #endregion
        #endregion
    }
}
