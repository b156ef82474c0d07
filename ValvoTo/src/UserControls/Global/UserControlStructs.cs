/*
 * Declares the delegate signatures raised by the shared user controls: toolbar buttons and
 * commands, selection and visibility changes, good and goods-table selection results, and grid
 * events of the navigation control. Most command delegates share the object-plus-EventArgs shape,
 * while the selection callbacks pass the chosen data directly.
 */
using Janus.Windows.GridEX;
using System;

using System.Data;

namespace ValvoTo.UserControls.Global
{
    /// <summary>
    /// Passes the pressed button as a value of the nested MainFormUserControl.Buttons enum rather
    /// than as a sender object.
    /// </summary>
    public delegate void ButtonClickEventHandler(MainFormUserControl.Buttons button);

    public delegate void  CustomerGroupPercentChangeEventHandler(object o, CustomerGroupPercentChange e);

    /// <summary>
    /// This delegate and the command delegates after it have identical signatures but are distinct
    /// types, so an instance of one cannot be assigned to another; only a method group or a lambda
    /// can be bound to each.
    /// </summary>
    public delegate void NewEventHandler(object obj, System.EventArgs e);

    public delegate void EditEventHandler(object obj, System.EventArgs e);

    public delegate void SaveEventHandler(object obj, System.EventArgs e);

    public delegate void DeleteEventHandler(object obj, System.EventArgs e);

    /// <summary>
    /// Has the same name as System.ComponentModel.CancelEventHandler, so files importing both
    /// namespaces must qualify it.
    /// </summary>
    public delegate void CancelEventHandler(object obj, System.EventArgs e);

    public delegate void ExitEventHandler(object obj, System.EventArgs e);

    public delegate void RefreshEventHandler(object obj, System.EventArgs e);

    public delegate void HelpEventHandler(object obj, System.EventArgs e);

    public delegate void PrintEventHandler(object obj, System.EventArgs e);

    public delegate void SaveAndPrintEventHandler(object obj, System.EventArgs e);

    public delegate void SettingsEventHandler(object obj, System.EventArgs e);

    public delegate void SearchEventHandler(object obj, System.EventArgs e);

    public delegate void SelectedIndexChangeEventHandler();

    public delegate void ShowPanelEventHandler(object obj, System.EventArgs e);

    public delegate void FullScreenEventHandler(object obj, System.EventArgs e);

    public delegate void NormalScreenEventHandler(object obj, System.EventArgs e);

    public delegate void CloseSalesroomInfoEventHandler(object sende, System.EventArgs e);

    public delegate void GoodSelectedEventHandler(Classes.Goods.Good good);

    public delegate void ItemVisibleChangeEventHandler(bool visible, System.Drawing.Size size);

    public delegate void ItemTextChangeEventHandler();

    public delegate void ItemSelectedEventHandler(System.Guid id, string code);

    public delegate void PosScaleGoodsSelectedEventHandler(System.Data.DataTable dt);

    /// <summary>
    /// The DataTable-plus-integers pattern repeats in the LSG and Dibal variants, and the Dibal
    /// variant adds a date passed as a string.
    /// </summary>
    public delegate void RadinOnlineGoodsSelectedEventHandler(System.Data.DataTable dt, int fid, int ws);

    public delegate void LSGOnlineGoodsSelectedEventHandler(System.Data.DataTable dt, int fid, int sn);

    public delegate void LSGGoodsSelectedEventHandler(Classes.Goods.GoodCollection gc);

    public delegate void GoodsSelectedEventHandler(DataTable dt);

    public delegate void DibalOnlineGoodsSelectedEventHandler(System.Data.DataTable dt, int fid, int sn, string date);

    public delegate void VistaOnlineGoodsSelectedEventHandler(System.Data.DataTable dt);
    #region EXGRXWithNavigatioControl Event
    public delegate void EXGRXWithNavigationControlSelectionChangeEventHandler(object sender, System.EventArgs e);
    public delegate void EXGRXWithNavigationControlRowDoubleClickEventHandler(object sender , RowActionEventArgs e);
    public delegate void EXGRXWithNavigationControlGroupChangedEventHandler(object sender , EventArgs e);

    #endregion
}
