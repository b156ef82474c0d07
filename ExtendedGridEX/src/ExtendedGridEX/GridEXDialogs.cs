// The grid view's dialogs (field chooser, sort, group, fields, format, filter, summary, print preview, single text),
// written from their callers in GridEXView and frmPrintByGrouping.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Janus.Data;
using Janus.Windows.GridEX;
using SortOrder = Janus.Windows.GridEX.SortOrder;

namespace ExtendedGridEX
{
    /// <summary>
    /// Gives each dialog here, and the layout forms, the same bottom bar of OK and Cancel.
    /// </summary>
    internal static class DialogButtons
    {
        /// <summary>Adds OK and Cancel at the bottom of the form and returns OK.</summary>
        internal static Button Add(Form form, Control body)
        {
            Button ok = new Button { Text = "تایید", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "انصراف", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            // Body goes in before the bar. WinForms docks the last added control first, so the bar
            // takes its 34 pixels at the bottom and the body fills the rest.
            body.Dock = DockStyle.Fill;
            form.Controls.Add(body);
            form.Controls.Add(buttons);
            // Enter and Esc press OK and Cancel. Because each button has a DialogResult, clicking
            // it closes a modal form with that result.
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.StartPosition = FormStartPosition.CenterParent;
            form.RightToLeft = RightToLeft.Yes;
            form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
            // OK is returned so a caller can set its DialogResult to None and close the form
            // itself only after checking the input.
            return ok;
        }
    }

    /// <summary>
    /// A dialog on the root table of a grid: Fill puts its controls on Body, and OK hands them to Apply.
    /// </summary>
    public abstract class GridEXDialog : Form
    {
        /// <summary>
        /// A top-down flow with AutoScroll, so the controls that Fill adds stack in one column that
        /// scrolls when it outgrows the form.
        /// </summary>
        protected readonly FlowLayoutPanel Body = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoScroll = true };
        /// <summary>
        /// Set by ShowDialog before Fill runs, so subclasses such as FormatViewForm can reach the
        /// grid itself and not only its table.
        /// </summary>
        protected GridEX Grid;

        protected GridEXDialog()
        {
            // Runs in the constructor, so Body is already on the form when Fill adds controls to
            // it.
            DialogButtons.Add(this, Body);
        }

        public DialogResult ShowDialog(GridEX grid, Form ownerForm)
        {
            // Without a grid or a root table, the form never opens and Apply never runs.
            if (grid == null || grid.RootTable == null) return DialogResult.Cancel;
            Grid = grid;
            // Fill runs before the form opens, so the controls show the table's current state.
            // Apply runs only after OK, so Cancel leaves the table untouched.
            Fill(grid.RootTable);
            DialogResult result = ShowDialog(ownerForm);
            if (result == DialogResult.OK) Apply(grid.RootTable);
            return result;
        }

        protected abstract void Fill(GridEXTable table);
        protected abstract void Apply(GridEXTable table);

        /// <summary>A list of the table's columns by caption; with none, its first item stands for no column.</summary>
        protected ComboBox ColumnBox(GridEXTable table, bool none, GridEXColumn selected)
        {
            ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200, DisplayMember = "Caption" };
            if (none) box.Items.Add("(هیچ)");
            box.Items.AddRange(table.Columns.Cast<object>().ToArray());
            // Selects the given column. With null it falls to the first item: the "none" entry
            // when none is true, otherwise the first column, or nothing for a table without
            // columns.
            box.SelectedItem = (object)selected ?? (box.Items.Count > 0 ? box.Items[0] : null);
            Body.Controls.Add(box);
            return box;
        }
    }

    public class SortForm : GridEXDialog
    {
        private ComboBox cmbColumn;
        private CheckBox chkDescending;

        protected override void Fill(GridEXTable table)
        {
            Text = "مرتب کردن";
            // Takes the first column that has a SortKey as the sorted one. Since Apply keeps a
            // single key, OK reduces a sort on several columns to the chosen one.
            GridEXColumn sorted = table.Columns.FirstOrDefault(c => c.SortKey != null);
            cmbColumn = ColumnBox(table, true, sorted);
            // Checked only when a sorted column exists and its order is Descending.
            chkDescending = new CheckBox { Text = "نزولی", Checked = sorted != null && sorted.SortOrder == SortOrder.Descending };
            Body.Controls.Add(chkDescending);
        }

        protected override void Apply(GridEXTable table)
        {
            // Cleared first, so OK with the "none" item removes every sort, and any column leaves
            // exactly one.
            table.SortKeys.Clear();
            if (cmbColumn.SelectedItem is GridEXColumn column) table.SortKeys.Add(column, chkDescending.Checked ? SortOrder.Descending : SortOrder.Ascending);
        }
    }

    public class GroupByForm : GridEXDialog
    {
        private ComboBox cmbColumn;

        protected override void Fill(GridEXTable table)
        {
            Text = "گروه بندی";
            cmbColumn = ColumnBox(table, true, table.Columns.FirstOrDefault(c => c.Group != null));
        }

        protected override void Apply(GridEXTable table)
        {
            // As with sorting, OK with "none" removes all groups, and a column leaves exactly one
            // group.
            table.Groups.Clear();
            if (cmbColumn.SelectedItem is GridEXColumn column) table.Groups.Add(new GridEXGroup(column));
        }
    }

    public class ShowFieldForm : GridEXDialog
    {
        private CheckedListBox lstColumns;

        protected override void Fill(GridEXTable table)
        {
            Text = "نمایش ستونها";
            lstColumns = new CheckedListBox { DisplayMember = "Caption", Width = 200, Height = 200, CheckOnClick = true };
            // Items hold the columns themselves, checked when visible, so Apply's index i maps
            // back to the same column.
            foreach (GridEXColumn column in table.Columns) lstColumns.Items.Add(column, column.Visible);
            Body.Controls.Add(lstColumns);
        }

        protected override void Apply(GridEXTable table)
        {
            for (int i = 0; i < lstColumns.Items.Count; i++) ((GridEXColumn)lstColumns.Items[i]).Visible = lstColumns.GetItemChecked(i);
        }
    }

    public class FormatViewForm : GridEXDialog
    {
        private CheckBox chkAlternating, chkGroupByBox, chkRowHeaders;

        protected override void Fill(GridEXTable table)
        {
            Text = "قالب نمایش";
            chkAlternating = new CheckBox { Text = "رنگ یک در میان سطرها", AutoSize = true, Checked = Grid.AlternatingColors };
            chkGroupByBox = new CheckBox { Text = "کادر گروه بندی", AutoSize = true, Checked = Grid.GroupByBoxVisible };
            // RowHeaders has three states: anything but False, including the inherited default,
            // counts as shown. Apply writes back only True or False.
            chkRowHeaders = new CheckBox { Text = "سرسطرها", AutoSize = true, Checked = Grid.RowHeaders != InheritableBoolean.False };
            Body.Controls.AddRange(new Control[] { chkAlternating, chkGroupByBox, chkRowHeaders });
        }

        protected override void Apply(GridEXTable table)
        {
            // Works on Grid and not on the table passed in, because these are settings of the
            // whole grid.
            Grid.AlternatingColors = chkAlternating.Checked;
            Grid.GroupByBoxVisible = chkGroupByBox.Checked;
            Grid.RowHeaders = chkRowHeaders.Checked ? InheritableBoolean.True : InheritableBoolean.False;
        }
    }

    /// <summary>Colours the rows whose cell in the chosen column equals the value.</summary>
    public class FormatConditionsFrom : GridEXDialog
    {
        private ComboBox cmbColumn, cmbColor;
        private TextBox txtValue;

        protected override void Fill(GridEXTable table)
        {
            Text = "قالب بندی خودکار";
            // No "none" entry here, so a table with columns always has one selected.
            cmbColumn = ColumnBox(table, false, null);
            txtValue = new TextBox { Width = 200 };
            cmbColor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            cmbColor.Items.AddRange(new object[] { Color.LightYellow, Color.LightGreen, Color.LightPink, Color.LightBlue, Color.LightGray });
            // LightYellow is preselected, so the cast in Apply has a colour to read.
            cmbColor.SelectedIndex = 0;
            Body.Controls.AddRange(new Control[] { txtValue, cmbColor });
        }

        protected override void Apply(GridEXTable table)
        {
            // Without a column, for example in a table with no columns, OK changes nothing.
            if (!(cmbColumn.SelectedItem is GridEXColumn column)) return;
            // Compares with the text as typed. Each OK adds one more condition and keeps the
            // earlier ones.
            GridEXFormatCondition condition = new GridEXFormatCondition(column, ConditionOperator.Equal, txtValue.Text);
            condition.FormatStyle.BackColor = (Color)cmbColor.SelectedItem;
            table.FormatConditions.Add(condition);
        }
    }

    /// <summary>Keeps the rows whose cell in the chosen column equals the value; no column or no value removes the filter.</summary>
    public class FilterFrom : GridEXDialog
    {
        private ComboBox cmbColumn;
        private TextBox txtValue;

        protected override void Fill(GridEXTable table)
        {
            Text = "فیلتر";
            cmbColumn = ColumnBox(table, true, null);
            txtValue = new TextBox { Width = 200 };
            Body.Controls.Add(txtValue);
        }

        protected override void Apply(GridEXTable table)
        {
            // A filter needs both a column and non-empty text. "None" or empty text removes the
            // current filter.
            if (cmbColumn.SelectedItem is GridEXColumn column && txtValue.Text != string.Empty)
                table.ApplyFilter(new GridEXFilterCondition(column, ConditionOperator.Equal, txtValue.Text));
            else table.RemoveFilter();
        }
    }

    /// <summary>The view's settings in one place: each button opens the dialog of that setting.</summary>
    public class ViewSummaryForm : Form
    {
        public DialogResult ShowDialog(GridEX grid, Form ownerForm, GridEXView view)
        {
            Text = "خلاصه نمایش";
            FlowLayoutPanel body = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown };
            // Each button opens the view's own dialog over this form. The summary's OK and Cancel
            // apply nothing themselves.
            foreach (Tuple<string, Action> item in new[]
            {
                Tuple.Create("ستونها ...", (Action)view.ShowFieldsDialog), Tuple.Create("گروه بندی ...", (Action)view.ShowGroupByDialog),
                Tuple.Create("مرتب کردن ...", (Action)view.ShowSortDialog), Tuple.Create("فیلتر ...", (Action)view.ShowFilterDialog),
                Tuple.Create("قالب نمایش ...", (Action)view.ShowFormatViewDialog), Tuple.Create("قالب بندی خودکار ...", (Action)view.ShowFormatConditionsDialog)
            })
            {
                Button button = new Button { Text = item.Item1, Width = 200 };
                // Since C# 5 each foreach pass has its own item, so every button calls its own
                // action.
                button.Click += (s, e) => item.Item2();
                body.Controls.Add(button);
            }
            DialogButtons.Add(this, body);
            return ShowDialog(ownerForm);
        }
    }

    /// <summary>A tool window listing the columns that may be shown again; checking one shows it.</summary>
    public class FieldChooserForm : Form
    {
        /// <summary>
        /// Not modal: Show returns at once, and each check takes effect immediately.
        /// </summary>
        public void Show(GridEX grid, Form ownerForm)
        {
            Text = "انتخاب ستونها";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, DisplayMember = "Caption", CheckOnClick = true };
            // Lists only the columns marked ShowInFieldChooser, each checked when it is visible.
            if (grid != null && grid.RootTable != null)
                foreach (GridEXColumn column in grid.RootTable.Columns.Where(c => c.ShowInFieldChooser)) list.Items.Add(column, column.Visible);
            // ItemCheck fires before the check changes, so the new state comes from e.NewValue and
            // not from the list.
            list.ItemCheck += (s, e) => ((GridEXColumn)list.Items[e.Index]).Visible = e.NewValue == CheckState.Checked;
            Controls.Add(list);
            // Owned by ownerForm, so it stays above that form while both are open.
            Owner = ownerForm;
            Show();
        }
    }

    public class PrintPreviewForm : PrintPreviewDialog
    {
        public void Show(PrintDocument printDocument, Form ownerForm)
        {
            // Opened maximized and modeless, so the call returns while the preview stays open.
            Document = printDocument;
            WindowState = FormWindowState.Maximized;
            Owner = ownerForm;
            Show();
        }
    }

    /// <summary>Asks for one line of text, shown in txtEnterData.</summary>
    public class frmGetSingleText : Form
    {
        /// <summary>
        /// Public so the caller can read the typed text after the dialog closes.
        /// </summary>
        public TextBox txtEnterData = new TextBox { Width = 250 };

        public frmGetSingleText(string title, string caption, string text)
        {
            Text = title;
            txtEnterData.Text = text;
            FlowLayoutPanel body = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown };
            body.Controls.AddRange(new Control[] { new Label { Text = caption, AutoSize = true }, txtEnterData });
            DialogButtons.Add(this, body);
            // Set after the bar is added, fixing the client area at 280 by 110 for the label, the
            // box and the buttons.
            ClientSize = new Size(280, 110);
        }
    }
}
