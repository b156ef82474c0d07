/*
 * Builds the sale screens' invoice grid columns from two parallel arrays and lays captions, fields
 * and buttons into flow panels. AddColumns replaces the grid's root table, so it has to run before
 * other table setup. Pair and AddButton append to the parent's controls in call order, and that
 * order is the on-screen order.
 */
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ValvoTo.UserControls.Sale
{
    // Layout helpers of the SaleUserControl and QuickSaleUserControl designers.
    internal static class SaleLayout
    {
        /// <summary>
        /// Keys and Captions are matched by index. Adding or removing a column means changing both
        /// arrays at the same position.
        /// </summary>
        static readonly string[] Keys = { "GoodID", "Row", "GoodName", "Count", "UnitPrice", "Unit", "ManualDiscount", "AutoDiscount", "HaseTax", "HaseToll", "TotalPrice", "GoodGroupID", "TaxAndToll", "MainCount", "GoodCode", "DetailDocID", "ManualDiscountReal", "StoreID", "BaseUnitPrice", "RowDescription", "StoreExitDetailID", "AVGBuyDependCount", "UnitID", "TempID", "GoodSerial", "GiftCount", "ShowPrice" };
        static readonly string[] Captions = { null, "ردیف", "نام کالا", "تعداد", "فی", "واحد", "تخفیف", "تخفیف خودکار", "مالیات", "عوارض", "مبلغ کل", null, "مالیات و عوارض", null, "کد کالا", null, null, null, null, "توضیحات", null, null, null, null, "سریال", "هدیه", "قیمت نمایشی" };
        /// <summary>
        /// Each name is padded with spaces and matched as " Key ". This stops "Row" from matching
        /// inside "RowDescription".
        /// </summary>
        const string Editable = " Count UnitPrice Unit ManualDiscount RowDescription GoodSerial ";

        // The invoice grid's columns in GridColumnsName order; a null caption is a hidden column.
        public static void AddColumns(GridEX grid)
        {
            grid.RootTable = new GridEXTable();
            for (int i = 0; i < Keys.Length; i++)
            {
                GridEXColumn c = grid.RootTable.Columns.Add(Keys[i]);
                // A hidden column falls back to its key as its caption.
                c.Caption = Captions[i] ?? Keys[i];
                c.Visible = Captions[i] != null;
                c.Selectable = Editable.Contains(" " + Keys[i] + " ");
                if (Keys[i] == "HaseTax" || Keys[i] == "HaseToll")
                    c.Type = typeof(bool);
            }
        }

        // A caption and its control side by side; breakAfter starts a new line after them.
        internal static void Pair(Control parent, string caption, Control control, bool breakAfter = false)
        {
            // An empty caption adds no label. The control then sits directly after the previous
            // pair, as the state labels do.
            if (caption != string.Empty)
                parent.Controls.Add(new System.Windows.Forms.Label { Text = caption, AutoSize = true, Margin = new Padding(3, 6, 3, 0) });
            // Label controls get the same size mode and top margin as the caption label, so both
            // lines of text sit level.
            if (control is System.Windows.Forms.Label)
            {
                control.AutoSize = true;
                control.Margin = new Padding(3, 6, 3, 0);
            }
            // The cast below requires a FlowLayoutPanel parent. With any other parent it throws
            // after the control has already been added.
            parent.Controls.Add(control);
            ((FlowLayoutPanel)parent).SetFlowBreak(control, breakAfter);
        }

        internal static void AddButton(Control parent, ButtonBase button, string text, System.EventHandler click)
        {
            button.Text = text;
            button.Size = new Size(100, 25);
            button.Click += click;
            parent.Controls.Add(button);
        }
    }
}
