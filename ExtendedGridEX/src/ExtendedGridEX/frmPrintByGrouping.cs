/*
 * Lets the user pick columns of a DataTable for subtotals, grouping and totals, then builds a
 * flattened report table and shows it in a grid, prints it or previews it. Every command click
 * goes through one handler. Print, preview and grid view each call SetGridEXView, which rebuilds
 * the table through CreateTable. CreateTable sorts the source rows, merges each group into one
 * row, inserts subtotal rows level by level and appends a grand total row. Named presets of the
 * column lists and print settings are kept as XML by SettingsSaveData in a file whose name depends
 * on the table's shape. LoadData rebuilds the preset submenu and applies the default preset, while
 * SelectGroupOfList applies one preset and writes the default flag back to the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using ExtendedGridEX.Classes;
using Janus.Windows.GridEX;
using Janus.Data;
using Janus.Windows.UI.CommandBars;
using UICommand = Janus.Windows.UI.CommandBars.UICommand;
using UICommandBar = Janus.Windows.UI.CommandBars.UICommandBar;

namespace ExtendedGridEX
{
    /// <summary>
    /// The form shares one ucSelectItemsOfSortedList control among all its steps. Its four lists
    /// are the unselected columns, the subtotal columns (SelectedMainListItemOfMainList), the
    /// grouping columns (SelectedMainListItem) and the total columns (SelectedOtherListItems). Each
    /// entry uses the column caption as key and the column name as value. CreateTable and its
    /// helpers read these lists on every call, so the report always follows the current selection.
    /// </summary>
    public class frmPrintByGrouping : Form
    {
        /// <summary>
        /// The source table. It is only read, through Select in CreateTable and through its columns
        /// in GetSortedList, and is never changed here.
        /// </summary>
        public DataTable tblOrginal { get; private set; }
        /// <summary>
        /// A path relative to Application.StartupPath. Every read, write and delete joins it to
        /// that folder with a backslash, so the file sits in a subfolder of the program folder.
        /// </summary>
        public string strFileName { get; private set; }
        /// <summary>
        /// The in-memory presets. SaveData, LoadData and SelectGroupOfList all share it, and each
        /// change is written back to the file as a whole list.
        /// </summary>
        public List<SettingsSaveData> lstSavedSettings { get; set; }

        /// <summary>
        /// The file name must be set before LoadData runs, because LoadData looks for the file
        /// under that name.
        /// </summary>
        public frmPrintByGrouping(DataTable dataTable, string ownerFormName)
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                this.tblOrginal = dataTable;
                // The tab headers are hidden, so pages change only through the show-in-grid
                // command.
                uiTab1.ShowTabs = false;

                // The settings file name is keyed on the owner form, the table name, the column
                // count, and the first and last character of every column name. Presets therefore
                // reload only for a table of the same shape. Owner "frmA", table "Orders" and
                // columns "Id" and "Name" give "PrintGroupingFolder\frmAOrders2IdNe.xml".
                this.strFileName = "PrintGroupingFolder\\" + ownerFormName + dataTable.TableName + dataTable.Columns.Count;
                // Each column adds two characters to the name. A table with many columns therefore
                // gives a long file name.
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    this.strFileName += dataTable.Columns[i].ColumnName[0].ToString() + dataTable.Columns[i].ColumnName[dataTable.Columns[i].ColumnName.Length - 1].ToString();
                }

                this.strFileName += ".xml";

                // When there is no file or it fails to load, the column lists are filled straight
                // from the table and the preset list starts empty. Otherwise the default preset
                // has already filled them.
                if (!LoadData())
                {
                    ucSelectItemsOfSortedList1.DataSource = GetSortedList();
                    lstSavedSettings = new List<SettingsSaveData>();
                }
            }
        }

        private void frmPrintByGrouping_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// This handler serves the bar buttons, the print settings submenu and the dynamically
        /// added preset commands alike. Any exception thrown by the helpers, including the ones
        /// wrapped by CreateTable's helpers, ends up in the catch below.
        /// </summary>
        private void uiCommandManager1_CommandClick(object sender, CommandEventArgs e)
        {
            try
            {
                // The wait cursor covers table building, printing and saving, all of which can
                // take a while on a large table.
                this.Cursor = Cursors.WaitCursor;

                switch (e.Command.Key)
                {
                    case "cmdPrint":
                        OperatorCmdPrint();
                        break;
                    case "cmdPrintPerview":
                        OperatorCmdPrintPerview();
                        break;
                    case "cmdShwInGeid":
                        OperatorCmdShowInGried();
                        break;
                    case "cmdPrintPageNumber":
                        // The check state is flipped by hand here. SetGridEXView and SaveData read
                        // cmdPrintPageNumber1.Checked, so this toggle decides whether page numbers
                        // are printed and saved.
                        cmdPrintPageNumber1.Checked = cmdPrintPageNumber1.Checked == Janus.Windows.UI.InheritableBoolean.True ? Janus.Windows.UI.InheritableBoolean.False : Janus.Windows.UI.InheritableBoolean.True;
                        break;
                    case "cmdPrintDateTime":
                        // Works the same way as the page number toggle, but sets whether the print
                        // date and time are printed.
                        cmdPrintDateTime1.Checked = cmdPrintDateTime1.Checked == Janus.Windows.UI.InheritableBoolean.True ? Janus.Windows.UI.InheritableBoolean.False : Janus.Windows.UI.InheritableBoolean.True;
                        break;
                    case "cmdSave":
                        SaveData();
                        break;
                    case "cmdHelp":
                        ShowHelp();
                        break;
                    default:
                        // Any key not listed above comes from an entry in the saved-presets
                        // submenu, whose text is the preset name.
                        this.SelectGroupOfList(e.Command.Text);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box so the wait cursor is not shown while
                // the error is read.
                this.Cursor = Cursors.Default;
                // The message is shown right-aligned with right-to-left reading order and ends
                // with the exception text.
                MessageBox.Show("هنگام انجام عملیات درخواستی برنامه دچار خطا شده است" + Environment.NewLine + ex.Message
                    , "Selvabex Soft", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }

            // This line also runs after the catch, so the cursor returns to normal whether or not
            // the command succeeded.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows a fixed right-to-left help text. It includes a small sample table and the report
        /// that grouping produces from it.
        /// </summary>
        private void ShowHelp()
        {
            MessageBox.Show("از این فرم برای گروه بندی استفاده می شود. فرض کنید شما یک جدول داده به شکل زیر دارید" + Environment.NewLine + Environment.NewLine +
                            "C0       C1       C2       Value   " + Environment.NewLine + Environment.NewLine +
                            "R0       R00      R001        3       " + Environment.NewLine +
                            "R0       R00      R001        4       " + Environment.NewLine +
                            "R0       R01      R010        2       " + Environment.NewLine +
                            "R0       R01      R011        7       " + Environment.NewLine +
                            "R0       R01      R011        5       " + Environment.NewLine +
                            "R2       R20      R201        7       " + Environment.NewLine + Environment.NewLine +

                            "حال اگر بخواهید به گونه ای پرینت بگیرید که جدول بالا بر اساس سه ستون C0 و C1 و C2 گروه بندی شده باشد و همچنین مجموع گروه بندی C0 در پائین هر گروه C0 "
                            + "نوشته شود یا به عبارتی اگر بخواهد شکل پرینت به شکل زیر باشد" + Environment.NewLine +
                            Environment.NewLine +
                            Environment.NewLine + "C0       C1       C2       Value   " + Environment.NewLine + Environment.NewLine +

                            "R0       R00      R001         7 " + Environment.NewLine +
                            "R0       R01      R010         2 " + Environment.NewLine +
                            "R0       R01      R011       12" + Environment.NewLine +
                            "R0          ---       ---          21" + Environment.NewLine +
                            "R2       R20      R201         7" + Environment.NewLine +
                            "R0          ---       ---           7" + Environment.NewLine +
                            "Sum                                 28" + Environment.NewLine + Environment.NewLine +

                            Environment.NewLine + "برای رسیدن به همچین چاپی کافی است ابتدا ستون هائی که می خواهید بر اساس آن گروه بندی انجام شود را به لیست وسط بالائی اضافه کنید - در اینجا ستون C0 و C1 و C2 - سپس "
                            + "ستون هائی که می خواهد مقادیر هم گروه با هم جمع شوند را به لیست پائینی اضافه کنید - در اینجا ستون Value - همچنین اگر می خواهید ستون هائی که در گروه بندی اضافه شده اند را باز گروه بندی "
                            + "کنید کافی است آن ستون مورد نظر را از لیست وسط بالائی به لیست چپ بالائی منتقل کنید که در اینجا C0 می باشد"
                    , "راهنما", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        private void OperatorCmdPrint()
        {
            // SetGridEXView returns false when the selection is refused. In that case nothing is
            // printed.
            if (this.SetGridEXView())
            {
                this.gridEXView1.Print();
            }
        }

        private void OperatorCmdPrintPerview()
        {
            if (this.SetGridEXView())
            {
                // The preview window is opened with this form as its owner.
                this.gridEXView1.PrintPreview(this);
            }
        }

        /// <summary>
        /// The table is rebuilt before switching pages in either direction. A refused selection
        /// leaves the current page unchanged.
        /// </summary>
        private void OperatorCmdShowInGried()
        {
            if (this.SetGridEXView())
            {
                // The tabs are hidden, so this command is the only way to move between the
                // selection page and the grid page. Its text and image name the page the next
                // click will show.
                if (this.uiTab1.SelectedTab.Name == this.uiTabPage2.Name)
                {
                    this.uiTab1.SelectedTab = this.uiTabPage1;
                    this.cmdShwInGeid.Text = "نمایش در جدول";
                    this.cmdShwInGeid.Image = this.ribbonLargeImages.Images["table.png"];
                }
                else
                {
                    this.uiTab1.SelectedTab = this.uiTabPage2;
                    this.cmdShwInGeid.Text = "نمایش گروه بندی";
                    this.cmdShwInGeid.Image = this.ribbonLargeImages.Images["group.png"];
                }
            }
        }

        /// <summary>
        /// The caption is the key shown to the user, and the column name is the value used to reach
        /// the data.
        /// </summary>
        private MyList<string, object> GetSortedList()
        {
            // Entries are added in column order, so the unselected list starts in the same order
            // as the table's columns.
            MyList<string, object> sortedList = new MyList<string, object>();
            if (this.tblOrginal != null)
            {
                for (int i = 0; i < this.tblOrginal.Columns.Count; i++)
                {
                    // The caption is what the user sees. The column name is what CreateTable later
                    // uses to add columns and index rows.
                    sortedList.Add(this.tblOrginal.Columns[i].Caption, this.tblOrginal.Columns[i].ColumnName);
                }
            }

            return sortedList;
        }

        /// <summary>
        /// Asks for a preset name, rejects a name already in the list, then stores the current
        /// lists, header and footer texts and the two print flags as a new default preset.
        /// </summary>
        private void SaveData()
        {
            // The text typed in the dialog is used as entered. An empty name is accepted like any
            // other, as long as no preset already has it.
            frmGetSingleText frmGetSingleText = new frmGetSingleText("وارد نمودن نام گره برای ذخیره", "نام گروه", string.Empty);
            if (frmGetSingleText.ShowDialog(this) == DialogResult.OK)
            {
                foreach (SettingsSaveData settingsSaveData in lstSavedSettings)
                {
                    // Names are compared with ==, which is case-sensitive, so two names that
                    // differ only in case are both accepted.
                    if (settingsSaveData.GroupName == frmGetSingleText.txtEnterData.Text)
                    {
                        MessageBox.Show("یک گروه با همین نام در لیست تنظیمات ذخیره شده وجود دارد. لطفا مجددا تلاش نمائید", "Selvabex Soft");
                        return;
                    }
                }

                // The new preset is created as default. SelectGroupOfList then clears the flag on
                // every other preset and saves the list.
                SettingsSaveData settingsSaveData1 = new SettingsSaveData(frmGetSingleText.txtEnterData.Text, true, SettingsSaveData.GetList(this.ucSelectItemsOfSortedList1.DataSource),
                    SettingsSaveData.GetList(this.ucSelectItemsOfSortedList1.SelectedMainListItem), SettingsSaveData.GetList(this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList),
                    SettingsSaveData.GetList(this.ucSelectItemsOfSortedList1.SelectedOtherListItems), cmdReportTitle.ControlValue.ToString(), TextUpRight.ControlValue.ToString(), reportFooter.ControlValue.ToString(),
                    this.cmdPrintPageNumber1.Checked == Janus.Windows.UI.InheritableBoolean.True, cmdPrintDateTime1.Checked == Janus.Windows.UI.InheritableBoolean.True);
                // The preset is added before SelectGroupOfList runs, because that method only
                // finds presets already in the list.
                this.lstSavedSettings.Add(settingsSaveData1);
                this.SelectGroupOfList(settingsSaveData1.GroupName);
                // The whole list is written, overwriting the previous file contents.
                SettingsSaveData.Serialize(Application.StartupPath + "\\" + this.strFileName, lstSavedSettings);
                // Reloading rebuilds the preset submenu so the new entry appears and is checked.
                // SelectGroupOfList above ran before its menu command existed, so it could not
                // check it.
                this.LoadData();
            }
        }

        /// <summary>
        /// Returns false when there is no file or reading it failed. Returns true whenever the file
        /// was read, even if it held no presets, in which case the controls are left as they are.
        /// </summary>
        private bool LoadData()
        {
            bool blnLoaded = true;
            try
            {
                if (!File.Exists(Application.StartupPath + "\\" + this.strFileName))
                {
                    return false;
                }

                List<SettingsSaveData> lstSaveSettins;
                // DeSerialize wraps any read or XML error in a new exception, which the catch
                // below handles.
                SettingsSaveData.DeSerialize(Application.StartupPath + "\\" + this.strFileName, out lstSaveSettins);
                // The loaded list replaces whatever was held in memory before.
                this.lstSavedSettings = lstSaveSettins;
                if (this.lstSavedSettings != null && this.lstSavedSettings.Count > 0)
                {
                    // The submenu is rebuilt from the file each time. Each command uses the preset
                    // name as both key and text, and the default case of CommandClick passes that
                    // text to SelectGroupOfList.
                    this.cmdSelectOtherGroup.Commands.Clear();
                    foreach (SettingsSaveData settingsSaveData in this.lstSavedSettings)
                    {
                        // The preset name is used as both key and text. SaveData keeps names
                        // unique, so keys do not collide within the submenu.
                        this.cmdSelectOtherGroup.Commands.Add(new UICommand(settingsSaveData.GroupName, settingsSaveData.GroupName));
                        if (settingsSaveData.IsDefaultGroup)
                        {
                            // This call runs while the submenu is still being filled, so only
                            // commands already added can have their check marks changed. Each call
                            // also writes the list back to the file.
                            this.SelectGroupOfList(settingsSaveData.GroupName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // The unreadable file is removed so the next opening starts without presets
                    // instead of failing again. A failed delete is ignored.
                    File.Delete(Application.StartupPath + "\\" + this.strFileName);
                }
                catch { }

                // The message ends with the inner exception's text. The constructor then falls
                // back to the table's own columns.
                MessageBox.Show("ّبرنامه قادر به بازیابی تنظیمات ذخیره شده نمی باشد لذا هیچ تنظیمی را بازیابی نمی کند" + Environment.NewLine + ex.Message, "Selvabex Soft");
                blnLoaded = false;
            }

            return blnLoaded;
        }

        /// <summary>
        /// Applies the first preset whose name matches exactly. It loads that preset's lists and
        /// print settings into the controls, makes it the only default and saves the list. Errors
        /// are shown in a message box and not rethrown, so callers carry on.
        /// </summary>
        private void SelectGroupOfList(string groupName)
        {
            try
            {
                // With no presets loaded, the call does nothing and does not write the file.
                if (this.lstSavedSettings != null && lstSavedSettings.Count > 0)
                {
                    bool blnIsLoaded = false;
                    for (int i = 0; i < this.lstSavedSettings.Count; i++)
                    {
                        if (this.lstSavedSettings[i].GroupName == groupName)
                        {
                            blnIsLoaded = true;
                            // The chosen preset becomes the only default and the list is written
                            // back. The last preset picked is the one restored when the form next
                            // opens.
                            this.lstSavedSettings[i].IsDefaultGroup = true;

                            SettingsSaveData objSettings = lstSavedSettings[i];
                            // The saved string lists are converted back to object-valued lists,
                            // which the selection control works with.
                            this.ucSelectItemsOfSortedList1.DataSource = SettingsSaveData.GetList(objSettings.OrginalList);
                            // The order of the arguments matches the order used by SaveData:
                            // grouping columns, then subtotal columns, then total columns.
                            this.ucSelectItemsOfSortedList1.SetLists(SettingsSaveData.GetList(objSettings.MainSelectedList), SettingsSaveData.GetList(objSettings.SelectedListOfMainSelectedList), SettingsSaveData.GetList(objSettings.OtherSelectedList));
                            this.cmdReportTitle.ControlValue = objSettings.ReportHeader;
                            this.TextUpRight.ControlValue = objSettings.TextHeaderRight;
                            this.reportFooter.ControlValue = objSettings.TextBottomn;
                            this.cmdPrintDateTime1.Checked = objSettings.PrintDate ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
                            this.cmdPrintPageNumber1.Checked = objSettings.PrintPageNumber ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
                            // The command may be missing, for example while LoadData is still
                            // filling the submenu or right after SaveData adds a preset. In those
                            // cases the check mark is skipped.
                            if (this.cmdSelectOtherGroup.Commands != null && this.cmdSelectOtherGroup.Commands.Contains(groupName))
                            {
                                this.cmdSelectOtherGroup.Commands[groupName].Checked = Janus.Windows.UI.InheritableBoolean.True;
                            }

                            // Only the first match is applied. SaveData prevents duplicate names,
                            // so there is normally only one.
                            break;
                        }
                    }

                    if (blnIsLoaded)
                    {
                        for (int i2 = 0; i2 < this.lstSavedSettings.Count; i2++)
                        {
                            // Every other preset still marked as default is cleared. This leaves
                            // exactly one default preset in memory and in the file.
                            if (this.lstSavedSettings[i2].GroupName != groupName && lstSavedSettings[i2].IsDefaultGroup)
                            {
                                this.lstSavedSettings[i2].IsDefaultGroup = false;
                                if (this.cmdSelectOtherGroup.Commands != null && this.cmdSelectOtherGroup.Commands.Contains(this.lstSavedSettings[i2].GroupName))
                                {
                                    this.cmdSelectOtherGroup.Commands[this.lstSavedSettings[i2].GroupName].Checked = Janus.Windows.UI.InheritableBoolean.False;
                                }
                            }
                        }

                        // The file is written only when a preset with this name was found; an
                        // unknown name changes nothing.
                        SettingsSaveData.Serialize(Application.StartupPath + "\\" + this.strFileName, this.lstSavedSettings);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("برنامه هنگام بازیابی تنظیمات ذخیره شده دچار خطا شده است" + Environment.NewLine + ex.Message, "Selvabex Soft");
            }

        }

        /// <summary>
        /// The table is rebuilt on every call, so print, preview and the grid always reflect the
        /// current selection and print settings.
        /// </summary>
        private bool SetGridEXView()
        {
            // With no grouping columns, IsSumGrouping is true for every row, so the subtotal pass
            // would treat every row as a subtotal. This combination is refused before any table is
            // built.
            if (this.ucSelectItemsOfSortedList1.SelectedMainListItem.Count < 1 && this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList.Count > 0)
            {
                MessageBox.Show("!!انتخاب شما بی معنی است" + Environment.NewLine +
                                "ستون هائی که می خواهید بر روی آنها گروه بندی انجام شود حتما باید دارای مقدار باشد. شما آخرین ستون ستون هائی که می خواهید جمعشان را ببینید به لیست گفته شده اضافه کنید. "
                    , "Selvabex Soft", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return false;
            }
            // The grid gets a freshly built table each time, so earlier results and format
            // conditions are replaced.
            this.gridEXView1.SetDataSource(this.CreateTable(), true);
            // Every column is locked against dragging, grouping, removal and sorting. Word wrap
            // lets long captions and values fit.
            foreach (GridEXColumn column in this.gridEXView1.MainGridEX.RootTable.Columns)
            {
                column.AllowDrag = false;
                column.AllowGroup = false;
                column.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
                // Rows arrive already sorted, with subtotal rows in place. Sorting or grouping in
                // the grid would move subtotal rows away from the rows they total.
                column.AllowSort = false;
                column.WordWrap = true;
            }

            // When any subtotal or grouping columns are chosen, column 0 is the first key of the
            // sort that CreateTable applies, so the indicator matches the row order.
            this.gridEXView1.MainGridEX.RootTable.Columns[0].SortIndicator = SortIndicator.Ascending;

            // The condition reads Values[0], so it is added only when at least one grouping column
            // exists.
            if (this.ucSelectItemsOfSortedList1.SelectedMainListItem.Count > 0)
            {
                // Subtotal rows hold "-----" in every grouping column, so matching on the first
                // grouping column gives them a gray background.
                GridEXFormatCondition gridEXFormatCondition = new GridEXFormatCondition(this.gridEXView1.MainGridEX.RootTable.Columns[(string)this.ucSelectItemsOfSortedList1.SelectedMainListItem.Values[0]], ConditionOperator.Equal, "-----");
                gridEXFormatCondition.FormatStyle = new GridEXFormatStyle();
                gridEXFormatCondition.FormatStyle.FontBold = TriState.False;
                gridEXFormatCondition.FormatStyle.BackColor = Color.LightGray;
                this.gridEXView1.MainGridEX.RootTable.FormatConditions.Add(gridEXFormatCondition);
            }

            // Header and footer texts are read from the text box commands on each call, so edits
            // take effect on the next print, preview or grid view.
            this.gridEXView1.PageHeaderCenterText = cmdReportTitle.ControlValue.ToString();
            this.gridEXView1.PageHeaderRightText = TextUpRight.ControlValue.ToString();
            this.gridEXView1.PageFooterCenterText = reportFooter.ControlValue.ToString();
            this.gridEXView1.PrintPageNumber = cmdPrintPageNumber1.Checked == Janus.Windows.UI.InheritableBoolean.True;
            this.gridEXView1.PrintDateTime = cmdPrintDateTime1.Checked == Janus.Windows.UI.InheritableBoolean.True;
            return true;
        }

        /// <summary>
        /// Builds the printed table with subtotal columns first, then grouping columns, then total
        /// columns. Every column is a string column except Count totals, which are int so they can
        /// be incremented.
        /// </summary>
        public DataTable CreateTable()
        {
            // Report columns keep the source column names. This lets the helpers index both the
            // source rows and the built rows with the same name.
            DataTable retVal = new DataTable();
            // Built in the same order as the columns, with subtotal columns first and then
            // grouping columns. Total columns are not part of the sort.
            string strSortOrder = string.Empty;

            if (this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList != null)
            {
                for (int i = 0; i < this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList.Count; i++)
                {
                    // Columns.Add with only a name creates a string column, so values copied from
                    // the source are stored as text.
                    retVal.Columns.Add((string)this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList.Values[i]);
                    retVal.Columns[i].Caption = this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList.Keys[i];
                    // The sort expression joins the key columns in display order, for example
                    // "C0,C1,C2" once the trailing comma is dropped.
                    strSortOrder += retVal.Columns[i].ColumnName + ",";
                }
            }

            if (this.ucSelectItemsOfSortedList1.SelectedMainListItem != null)
            {
                for (int i = 0; i < this.ucSelectItemsOfSortedList1.SelectedMainListItem.Count; i++)
                {
                    // Count - 1 points at the column just added, because the subtotal columns come
                    // before these.
                    retVal.Columns.Add((string)this.ucSelectItemsOfSortedList1.SelectedMainListItem.Values[i]);
                    retVal.Columns[retVal.Columns.Count - 1].Caption = this.ucSelectItemsOfSortedList1.SelectedMainListItem.Keys[i];
                    strSortOrder += retVal.Columns[retVal.Columns.Count - 1].ColumnName + ",";
                }
            }

            if (this.ucSelectItemsOfSortedList1.SelectedOtherListItems != null)
            {
                for (int i = 0; i < this.ucSelectItemsOfSortedList1.SelectedOtherListItems.Count; i++)
                {
                    // Count totals are typed int because GetNewRow sets them to 1 and Sum2Row
                    // casts them to int.
                    if (frmSelectOperatorType.GetOperatorTypeOfString(this.ucSelectItemsOfSortedList1.SelectedOtherListItems.Keys[i]) == frmSelectOperatorType.OperatorType.Count)
                    {
                        // A Count column starts at 1 in each merged row and is incremented as rows
                        // join the group.
                        retVal.Columns.Add((string)this.ucSelectItemsOfSortedList1.SelectedOtherListItems.Values[i], typeof(int));
                    }
                    else
                    {
                        retVal.Columns.Add((string)this.ucSelectItemsOfSortedList1.SelectedOtherListItems.Values[i]);
                    }
                    // The key carries the operator chosen for the column. GetOperatorTypeOfString
                    // and GetColumnHeaderText both read it from the key.
                    retVal.Columns[retVal.Columns.Count - 1].Caption = frmSelectOperatorType.GetColumnHeaderText(this.ucSelectItemsOfSortedList1.SelectedOtherListItems.Keys[i]);
                }
            }

            if (!string.IsNullOrEmpty(strSortOrder))
            {
                // Drops the trailing comma. With no subtotal or grouping columns, the sort string
                // stays empty and Select returns rows in table order.
                strSortOrder = strSortOrder.Remove(strSortOrder.Length - 1);
            }

            // An empty filter returns every row. The sort uses the original table's column types,
            // not the text form.
            DataRow[] rows = this.tblOrginal.Select(string.Empty, strSortOrder);

            // tmpRow is the group being merged. It is created with NewRow and stays detached until
            // it is added to the table.
            DataRow tmpRow = null;
            // Finished group rows are collected here and only attached to the table after the
            // merge pass ends.
            List<DataRow> lstRows = new List<DataRow>();
            // Rows are sorted on every key column, so the rows of one group are adjacent and one
            // pass merges each run into a single row. In the help example, the R0/R00/R001 rows of
            // 3 and 4 become one row of 7.
            for (int i = 0; i < rows.Length; i++)
            {
                // The first source row always starts a new group.
                if (tmpRow == null)
                {
                    tmpRow = GetNewRow(retVal, rows[i]);
                }
                else if (IsOneGroup(tmpRow, rows[i]))
                {
                    // A matching source row is folded into the open group. Its Count columns add
                    // one and its Sum columns add the source value.
                    Sum2Row(ref tmpRow, rows[i], false);
                }
                else
                {
                    // A row with a different key closes the open group and starts a new group of
                    // its own.
                    lstRows.Add(tmpRow);
                    tmpRow = GetNewRow(retVal, rows[i]);
                }
            }
            // The last group has no following row to close it, so it is kept here. An empty source
            // table leaves tmpRow null.
            if (tmpRow != null)
            {
                lstRows.Add(tmpRow);
            }

            for (int i = 0; i < lstRows.Count; i++)
            {
                // Rows are attached in sorted order. This order is the one the subtotal passes
                // below rely on.
                retVal.Rows.Add(lstRows[i]);
            }

            // The grand total label goes in column 0. That is the first subtotal column if there
            // is one, otherwise the first grouping column. Total columns start at 0 so that the
            // int cast on Count columns in Sum2Row works.
            DataRow row = retVal.NewRow();
            // The grand total row is created now but added only at the end.
            row[0] = "نتیجه نهائی";
            if (this.ucSelectItemsOfSortedList1 != null && this.ucSelectItemsOfSortedList1.SelectedOtherListItems != null)
            {
                for (int i = 0; i < this.ucSelectItemsOfSortedList1.SelectedOtherListItems.Count; i++)
                {
                    // Every total starts at 0, so that adding the merged rows gives the totals
                    // over the whole table.
                    row[(string)this.ucSelectItemsOfSortedList1.SelectedOtherListItems.Values[i]] = 0;
                }
            }

            // forGroupingRow is true here, so each Count column of the grand total adds the counts
            // the grouped rows hold, as the subtotals below do.
            foreach (DataRow dataRow in retVal.Rows)
            {
                // The grand total is taken over the merged rows before any subtotal row exists, so
                // subtotals are never counted in it.
                Sum2Row(ref row, dataRow, true);
            }


            if (this.ucSelectItemsOfSortedList1 != null && this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList != null)
            {
                // Subtotal levels are built from the last subtotal column back to the first,
                // innermost first. Each outer pass skips the subtotal rows already inserted, using
                // IsSumGrouping, so inner subtotals are never added again into outer ones.
                for (int i = this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList.Count - 1; i > -1; i--)
                {
                    // Subtotal pass for level i. In the help example, with C0 as the only subtotal
                    // column and Value summed, the rows are R0 7, R0 2, R0 12 and R2 7. Rows 0 to
                    // 2 build an R0 subtotal of 21. At j = 3, R2 differs, so the R0 subtotal is
                    // inserted at 3, a new R2 subtotal starts from row 4 and j becomes 4. The loop
                    // then ends, and the R2 subtotal of 7 is appended.
                    int j = -1;
                    tmpRow = null;
                    // A while loop with a manual index is needed, because InsertAt grows Rows
                    // during the walk and the bound is rechecked on each step.
                    while (true)
                    {
                        j++;
                        if (j >= retVal.Rows.Count)
                        {
                            break;
                        }

                        // Subtotal rows from deeper levels are skipped without ending the current
                        // run, so they stay inside the block they belong to.
                        if (!this.IsSumGrouping(retVal.Rows[j]))
                        {
                            if (tmpRow == null)
                            {
                                // The first data row of a run opens a subtotal row for level i,
                                // seeded with that row's totals.
                                tmpRow = GetNewRow(retVal, retVal.Rows[j], i);
                            }
                            else if (IsOneGroup(tmpRow, retVal.Rows[j], i))
                            {
                                // forGroupingRow is true here, so Count columns add the counts the
                                // grouped rows already hold instead of adding one per row. Runs
                                // with counts 2 and 3 give a subtotal count of 5.
                                Sum2Row(ref tmpRow, retVal.Rows[j], true);
                            }
                            else
                            {
                                // The run has ended, so its subtotal is inserted at position j.
                                // That shifts the current row to j + 1, so the next run starts
                                // from that row and j is moved past it.
                                retVal.Rows.InsertAt(tmpRow, j);
                                tmpRow = GetNewRow(retVal, retVal.Rows[j + 1], i);
                                j++;
                            }
                        }
                    }

                    if (tmpRow != null)
                    {
                        // The last run has no following row to trigger an insert, so its subtotal
                        // is appended at the end of the table.
                        retVal.Rows.Add(tmpRow);
                    }
                }
            }

            // The grand total goes last, after the subtotal passes, which would take it for a data row.
            retVal.Rows.Add(row);
            // The table holds, in order, the merged data rows interleaved with subtotal rows, and
            // then the grand total row as the last row.
            return retVal;
        }

        /// <summary>
        /// A row is a subtotal row when every grouping column holds "-----". Data rows copy real
        /// values into those columns.
        /// </summary>
        private bool IsSumGrouping(DataRow row)
        {
            // Starts as true, so with no grouping columns every row counts as a subtotal row.
            bool blnRetVal = true;
            for (int i = 0; i < this.ucSelectItemsOfSortedList1.SelectedMainListItem.Count; i++)
            {
                // Values are compared through ToString. A DBNull value gives empty text and so
                // never matches "-----".
                if (!row[(string)this.ucSelectItemsOfSortedList1.SelectedMainListItem.Values[i]].ToString().Equals("-----"))
                {
                    blnRetVal = false;
                    break;
                }
            }

            return blnRetVal;
        }

        /// <summary>
        /// Two rows are in one group when every subtotal and grouping column has the same text: the
        /// built row holds text and the source row its own types. DBNull matches DBNull.
        /// </summary>
        private bool IsOneGroup(DataRow row1, DataRow row2)
        {
            // Used by the merge pass, where row1 is the open group row built in the report table
            // and row2 is a sorted source row.
            bool result = true;
            try
            {
                // Subtotal columns are compared first. Grouping columns are compared only if all
                // subtotal columns match.
                for (int i = 0; i < ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList.Count; i++)
                {
                    string strColumnName = (string)this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList.Values[i];
                    if (!row1[strColumnName].ToString().Equals(row2[strColumnName].ToString()))
                    {
                        result = false;
                        break;
                    }
                }

                if (result)
                {
                    for (int i = 0; i < ucSelectItemsOfSortedList1.SelectedMainListItem.Count; i++)
                    {
                        string strColumnName = (string)this.ucSelectItemsOfSortedList1.SelectedMainListItem.Values[i];
                        if (!row1[strColumnName].ToString().Equals(row2[strColumnName].ToString()))
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are rethrown as a new exception whose message adds the inner text.
                // CommandClick then shows it.
                throw new Exception("برنامه هنگام بررسی اینکه آیا دو ردیف در یک گروه هستن یا خیر دچار خطا شده است" + Environment.NewLine + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Compares only subtotal columns 0 to indexCol, the outer levels that define one subtotal
        /// run.
        /// </summary>
        private bool IsOneGroup(DataRow row1, DataRow row2, int indexCol)
        {
            // Used by the subtotal passes, where both rows belong to the report table. Comparing
            // with Equals there compares the stored strings by value.
            try
            {
                // The loop walks from level indexCol down to 0, so a change at any outer level
                // also ends the run.
                for (int i = indexCol; i > -1; i--)
                {
                    string strColumnName = (string)this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList.Values[i];
                    if (!row1[strColumnName].Equals(row2[strColumnName]))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("برنامه هنگام بررسی جمع مقادیر ستون ها دچار خطا شده است" + Environment.NewLine + ex.Message);
            }

            return true;
        }

        /// <summary>
        /// Adds row2's total columns into row1. Empty or null values count as 0. A value that does
        /// not parse as a decimal in the current culture throws, and so does an operator other than
        /// Sum or Count. Sums go back into a string column, so "3" plus "4" is stored as "7".
        /// </summary>
        private void Sum2Row(ref DataRow row1, DataRow row2, bool forGroupingRow)
        {
            try
            {
                // Each total column is combined on its own according to the operator read from its
                // key.
                for (int i = 0; i < this.ucSelectItemsOfSortedList1.SelectedOtherListItems.Count; i++)
                {
                    string strColName = (string)ucSelectItemsOfSortedList1.SelectedOtherListItems.Values[i];
                    frmSelectOperatorType.OperatorType enmOperatorType = frmSelectOperatorType.GetOperatorTypeOfString(this.ucSelectItemsOfSortedList1.SelectedOtherListItems.Keys[i]);
                    // For merging source rows, a Count column adds one per row, whatever the
                    // source holds.
                    if (enmOperatorType == frmSelectOperatorType.OperatorType.Count && !forGroupingRow)
                    {
                        // A group's first row starts at 1, so two merged rows give a count of 2.
                        row1[strColName] = (int)row1[strColName] + 1;
                    }
                    else if (enmOperatorType == frmSelectOperatorType.OperatorType.Sum || (enmOperatorType == frmSelectOperatorType.OperatorType.Count & forGroupingRow))
                    {
                        // A value stays 0 when its text is empty, because TryParse is not reached
                        // in that case.
                        decimal decVal1 = 0;
                        decimal decVal2 = 0;
                        // TryParse runs only for non-empty text. The error is thrown if either
                        // side holds text that does not parse.
                        if ((!string.IsNullOrEmpty(row1[strColName].ToString()) && !decimal.TryParse(row1[strColName].ToString(), out decVal1))
                            || (!string.IsNullOrEmpty((row2[strColName]).ToString()) && !decimal.TryParse((row2[strColName]).ToString(), out decVal2)))
                        {
                            throw new Exception("نوع ستون " + strColName + " مقدار عددی نمی باشد لذا شما نمی توانید محاسبات را رروی آن انجام دهید");
                        }
                        // The decimal sum is written back into the column of row1, which keeps the
                        // running total for the group.
                        row1[strColName] = decVal1 + decVal2;
                    }
                    else
                    {
                        // Any operator other than Sum or Count stops the whole table build with an
                        // exception.
                        throw new Exception("نوع ستون " + strColName + " مقدار عددی نمی باشد لذا شما نمی توانید محاسبات را رروی آن انجام دهید");
                    }
                }
            }
            catch (Exception ex)
            {
                // The wrapped message reaches the user through CommandClick.
                throw new Exception("برنامه هنگام جمع دو ردیف از یک گروه دچار خطا شده است" + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Builds a data row from a source row. Count columns start at 1 whatever the source holds;
        /// other totals are copied as they are.
        /// </summary>
        private DataRow GetNewRow(DataTable newTable, DataRow SourceRow)
        {
            // NewRow gives a detached row with the report table's schema. Values from the source
            // are stored in the report's column types, so a source value of 3 becomes "3" in a
            // string column.
            DataRow retRow = newTable.NewRow();
            try
            {
                // Grouping and subtotal columns both copy the source values. These values are the
                // keys that IsOneGroup later compares.
                for (int i = 0; i < this.ucSelectItemsOfSortedList1.SelectedMainListItem.Count; i++)
                {
                    string strCol = (string)this.ucSelectItemsOfSortedList1.SelectedMainListItem.Values[i];
                    retRow[strCol] = SourceRow[strCol];
                }
                for (int i = 0; i < this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList.Count; i++)
                {
                    string strCol = (string)this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList.Values[i];
                    retRow[strCol] = SourceRow[strCol];
                }
                for (int i = 0; i < this.ucSelectItemsOfSortedList1.SelectedOtherListItems.Count; i++)
                {
                    string strCol = (string)this.ucSelectItemsOfSortedList1.SelectedOtherListItems.Values[i];
                    if (frmSelectOperatorType.GetOperatorTypeOfString(this.ucSelectItemsOfSortedList1.SelectedOtherListItems.Keys[i]) == frmSelectOperatorType.OperatorType.Count)
                    {
                        retRow[strCol] = 1;
                    }
                    else
                    {
                        // A Sum column starts from the source value and is added to by Sum2Row for
                        // each later row in the group.
                        retRow[strCol] = SourceRow[strCol];
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("برنامه هنگام ساخت یک ردیف از ردیف های اصلی دچار شده است" + Environment.NewLine + ex.Message);
            }
            return retRow;
        }

        /// <summary>
        /// Builds a subtotal row for level colIndex. Subtotal columns 0 to colIndex keep the source
        /// values, while deeper subtotal columns and all grouping columns get "-----". Totals start
        /// from the source row. With C0 as level 0, the R0 subtotal reads R0, -----, -----.
        /// </summary>
        private DataRow GetNewRow(DataTable newTable, DataRow SourceRow, int colIndex)
        {
            // Used only by the subtotal passes, on rows that already belong to the report table.
            DataRow retRow = newTable.NewRow();
            try
            {
                for (int i = 0; i < this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList.Count; i++)
                {
                    string strCol = (string)this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList.Values[i];
                    retRow[strCol] = "-----";
                }
                // This runs after every subtotal column was set to "-----", so only the outer
                // levels are overwritten with real values.
                for (int i = colIndex; i > -1; i--)
                {
                    string strCol = (string)this.ucSelectItemsOfSortedList1.SelectedMainListItemOfMainList.Values[i];
                    retRow[strCol] = SourceRow[strCol];
                }
                // Grouping columns are always set to "-----". This is the marker that
                // IsSumGrouping and the gray format condition both test.
                for (int i = 0; i < this.ucSelectItemsOfSortedList1.SelectedMainListItem.Count; i++)
                {
                    string strCol = (string)this.ucSelectItemsOfSortedList1.SelectedMainListItem.Values[i];
                    retRow[strCol] = "-----";
                }
                // Totals are copied from the first row of the run. For Count columns this copies
                // the merged count, which Sum2Row then adds to in grouping mode.
                for (int i = 0; i < this.ucSelectItemsOfSortedList1.SelectedOtherListItems.Count; i++)
                {
                    string strCol = (string)this.ucSelectItemsOfSortedList1.SelectedOtherListItems.Values[i];
                    retRow[strCol] = SourceRow[strCol];
                }
            }
            catch (Exception ex)
            {
                throw new Exception("برنامه هنگام ساخت یک ردیف از ردیف های اصلی دچار شده است" + Environment.NewLine + ex.Message);
            }
            return retRow;
        }

        #region Windows Form Designer generated code

        private Janus.Windows.Ribbon.OfficeFormAdorner officeFormAdorner1;
        private IContainer components;
        /// <summary>
        /// Commands come in pairs that share a key. The instance held in uiCommandManager1.Commands
        /// carries the text and command type, while the instance placed on the bar or in a submenu
        /// carries the image and position.
        /// </summary>
        private UICommand cmdPrintPerview1;
        private UICommand Separator1;
        private UICommand cmdPrint1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager1;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private ImageList ribbonLargeImages;
        private UICommand cmdPrint;
        private UICommand cmdPrintPerview;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private UICommand Separator3;
        private UICommand cmdShwInGeid;
        private Janus.Windows.UI.CommandBars.UICommandBar uiCommandBar1;
        private Janus.Windows.UI.Tab.UITab uiTab1;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage1;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage2;
        private ucSelectItemsOfSortedList ucSelectItemsOfSortedList1;
        private GridEXView gridEXView1;
        private UICommand cmdPrintSettings;
        /// <summary>
        /// Editable text box commands. Their ControlValue is read for the report title, the upper
        /// right text and the footer.
        /// </summary>
        private UICommand cmdReportTitle;
        private UICommand cmdReportTitle1;
        private UICommand TextUpRight;
        private UICommand reportFooter;
        private UICommand uiCommand1;
        private UICommand TextUpRight1;
        private UICommand reportFooter1;
        /// <summary>
        /// These are the submenu instances of the two print toggles. CommandClick flips them, and
        /// printing and saving read their Checked state.
        /// </summary>
        private UICommand cmdPrintPageNumber1;
        private UICommand cmdPrintDateTime1;
        private UICommand cmdPrintDateTime;
        private UICommand cmdPrint2;
        private UICommand Separator2;
        private UICommand cmdPrintPerview2;
        private UICommand Separator4;
        private UICommand cmdShwInGeid1;
        private UICommand Separator5;
        private UICommand cmdPrintSettings1;
        private UICommand cmdSave;
        private UICommand Separator6;
        /// <summary>
        /// The submenu that LoadData clears and refills with one command per saved preset.
        /// </summary>
        private UICommand cmdSelectOtherGroup;
        private UICommand cmdSave1;
        private UICommand cmdSelectOtherGroup1;
        private UICommand cmdHelp;
        private UICommand Separator7;
        private UICommand cmdHelp1;

        /// <summary>
        /// Disposing components also disposes the adorner, the image list and the command manager,
        /// all of which were created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the command bar, the two hidden-tab pages and the grid. The image keys set on
        /// ribbonLargeImages, such as "table.png" and "group.png", are the names
        /// OperatorCmdShowInGried looks up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtendedGridEX.frmPrintByGrouping));
            this.officeFormAdorner1 = new Janus.Windows.Ribbon.OfficeFormAdorner(this.components);
            this.cmdPrintPerview1 = new Janus.Windows.UI.CommandBars.UICommand("cmdPrintPerview");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdPrint1 = new Janus.Windows.UI.CommandBars.UICommand("cmdPrint");
            this.ribbonLargeImages = new System.Windows.Forms.ImageList(this.components);
            this.uiCommandManager1 = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiCommandBar1 = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.cmdPrint2 = new Janus.Windows.UI.CommandBars.UICommand("cmdPrint");
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdPrintPerview2 = new Janus.Windows.UI.CommandBars.UICommand("cmdPrintPerview");
            this.Separator4 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdShwInGeid1 = new Janus.Windows.UI.CommandBars.UICommand("cmdShwInGeid");
            this.Separator5 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdPrintSettings1 = new Janus.Windows.UI.CommandBars.UICommand("cmdPrintSettings");
            this.Separator6 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdSave1 = new Janus.Windows.UI.CommandBars.UICommand("cmdSave");
            this.cmdSelectOtherGroup1 = new Janus.Windows.UI.CommandBars.UICommand("cmdSelectOtherGroup");
            this.Separator7 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.cmdHelp1 = new Janus.Windows.UI.CommandBars.UICommand("cmdHelp");
            this.cmdPrint = new Janus.Windows.UI.CommandBars.UICommand("cmdPrint");
            this.cmdPrintPerview = new Janus.Windows.UI.CommandBars.UICommand("cmdPrintPerview");
            this.cmdShwInGeid = new Janus.Windows.UI.CommandBars.UICommand("cmdShwInGeid");
            this.cmdPrintSettings = new Janus.Windows.UI.CommandBars.UICommand("cmdPrintSettings");
            this.cmdReportTitle1 = new Janus.Windows.UI.CommandBars.UICommand("cmdReportTitle");
            this.TextUpRight1 = new Janus.Windows.UI.CommandBars.UICommand("cmdTextUpRight");
            this.reportFooter1 = new Janus.Windows.UI.CommandBars.UICommand("cmdReportFooter");
            this.cmdPrintPageNumber1 = new Janus.Windows.UI.CommandBars.UICommand("cmdPrintPageNumber");
            this.cmdPrintDateTime1 = new Janus.Windows.UI.CommandBars.UICommand("cmdPrintDateTime");
            this.cmdReportTitle = new Janus.Windows.UI.CommandBars.UICommand("cmdReportTitle");
            this.TextUpRight = new Janus.Windows.UI.CommandBars.UICommand("cmdTextUpRight");
            this.reportFooter = new Janus.Windows.UI.CommandBars.UICommand("cmdReportFooter");
            this.uiCommand1 = new Janus.Windows.UI.CommandBars.UICommand("cmdPrintPageNumber");
            this.cmdPrintDateTime = new Janus.Windows.UI.CommandBars.UICommand("cmdPrintDateTime");
            this.cmdSave = new Janus.Windows.UI.CommandBars.UICommand("cmdSave");
            this.cmdSelectOtherGroup = new Janus.Windows.UI.CommandBars.UICommand("cmdSelectOtherGroup");
            this.cmdHelp = new Janus.Windows.UI.CommandBars.UICommand("cmdHelp");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.uiTab1 = new Janus.Windows.UI.Tab.UITab();
            this.uiTabPage1 = new Janus.Windows.UI.Tab.UITabPage();
            this.ucSelectItemsOfSortedList1 = new ExtendedGridEX.ucSelectItemsOfSortedList();
            this.uiTabPage2 = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEXView1 = new ExtendedGridEX.GridEXView();
            ((System.ComponentModel.ISupportInitialize)(this.officeFormAdorner1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.TopRebar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiTab1)).BeginInit();
            this.uiTab1.SuspendLayout();
            this.uiTabPage1.SuspendLayout();
            this.uiTabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // officeFormAdorner1
            // 
            this.officeFormAdorner1.Form = this;
            this.officeFormAdorner1.Office2007CustomColor = System.Drawing.Color.Empty;
            this.officeFormAdorner1.TitleBarFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // cmdPrintPerview1
            // 
            this.cmdPrintPerview1.Key = "cmdPrintPerview";
            this.cmdPrintPerview1.Name = "cmdPrintPerview1";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // cmdPrint1
            // 
            this.cmdPrint1.Key = "cmdPrint";
            this.cmdPrint1.Name = "cmdPrint1";
            // 
            // ribbonLargeImages
            // 
            this.ribbonLargeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ribbonLargeImages.ImageStream")));
            this.ribbonLargeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ribbonLargeImages.Images.SetKeyName(0, "Printer.png");
            this.ribbonLargeImages.Images.SetKeyName(1, "new.png");
            this.ribbonLargeImages.Images.SetKeyName(2, "save.ico");
            this.ribbonLargeImages.Images.SetKeyName(3, "table.png");
            this.ribbonLargeImages.Images.SetKeyName(4, "group.png");
            this.ribbonLargeImages.Images.SetKeyName(5, "printer_ok.png");
            this.ribbonLargeImages.Images.SetKeyName(6, "OKDoc.png");
            this.ribbonLargeImages.Images.SetKeyName(7, "Help-icon2.png");
            // 
            // uiCommandManager1
            // 
            this.uiCommandManager1.BottomRebar = this.BottomRebar1;
            this.uiCommandManager1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.uiCommandBar1});
            this.uiCommandManager1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdPrint,
            this.cmdPrintPerview,
            this.cmdShwInGeid,
            this.cmdPrintSettings,
            this.cmdReportTitle,
            this.TextUpRight,
            this.reportFooter,
            this.uiCommand1,
            this.cmdPrintDateTime,
            this.cmdSave,
            this.cmdSelectOtherGroup,
            this.cmdHelp});
            this.uiCommandManager1.ContainerControl = this;
            this.uiCommandManager1.Id = new System.Guid("321ee187-2a9e-4576-b576-ddd7d4e4fffe");
            this.uiCommandManager1.LeftRebar = this.LeftRebar1;
            this.uiCommandManager1.RightRebar = this.RightRebar1;
            this.uiCommandManager1.Tag = null;
            this.uiCommandManager1.TopRebar = this.TopRebar1;
            this.uiCommandManager1.View = Janus.Windows.UI.CommandBars.View.Office2007;
            this.uiCommandManager1.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandManager1_CommandClick);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager1;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 499);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(832, 0);
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.AllowClose = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandBar1.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandBar1.AllowMerge = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandBar1.CommandManager = this.uiCommandManager1;
            this.uiCommandBar1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdPrint2,
            this.Separator2,
            this.cmdPrintPerview2,
            this.Separator4,
            this.cmdShwInGeid1,
            this.Separator5,
            this.cmdPrintSettings1,
            this.Separator6,
            this.cmdSave1,
            this.cmdSelectOtherGroup1,
            this.Separator7,
            this.cmdHelp1});
            this.uiCommandBar1.CommandsStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.uiCommandBar1.FullRow = true;
            this.uiCommandBar1.ImageList = this.ribbonLargeImages;
            this.uiCommandBar1.Key = "CommandBar1";
            this.uiCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.uiCommandBar1.LockCommandBar = Janus.Windows.UI.InheritableBoolean.True;
            this.uiCommandBar1.Name = "uiCommandBar1";
            this.uiCommandBar1.RowIndex = 0;
            this.uiCommandBar1.ShowAddRemoveButton = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandBar1.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandBar1.Size = new System.Drawing.Size(832, 32);
            this.uiCommandBar1.Text = "CommandBar1";
            this.uiCommandBar1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // cmdPrint2
            // 
            this.cmdPrint2.ImageKey = "Printer.png";
            this.cmdPrint2.Key = "cmdPrint";
            this.cmdPrint2.Name = "cmdPrint2";
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // cmdPrintPerview2
            // 
            this.cmdPrintPerview2.ImageKey = "new.png";
            this.cmdPrintPerview2.Key = "cmdPrintPerview";
            this.cmdPrintPerview2.Name = "cmdPrintPerview2";
            // 
            // Separator4
            // 
            this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator4.Key = "Separator";
            this.Separator4.Name = "Separator4";
            // 
            // cmdShwInGeid1
            // 
            this.cmdShwInGeid1.ImageKey = "table.png";
            this.cmdShwInGeid1.Key = "cmdShwInGeid";
            this.cmdShwInGeid1.Name = "cmdShwInGeid1";
            // 
            // Separator5
            // 
            this.Separator5.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator5.Key = "Separator";
            this.Separator5.Name = "Separator5";
            // 
            // cmdPrintSettings1
            // 
            this.cmdPrintSettings1.ImageKey = "printer_ok.png";
            this.cmdPrintSettings1.Key = "cmdPrintSettings";
            this.cmdPrintSettings1.Name = "cmdPrintSettings1";
            // 
            // Separator6
            // 
            this.Separator6.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator6.Key = "Separator";
            this.Separator6.Name = "Separator6";
            // 
            // cmdSave1
            // 
            this.cmdSave1.ImageKey = "save.ico";
            this.cmdSave1.Key = "cmdSave";
            this.cmdSave1.Name = "cmdSave1";
            this.cmdSave1.Text = "ذخیره گروه بندی";
            // 
            // cmdSelectOtherGroup1
            // 
            this.cmdSelectOtherGroup1.ImageKey = "OKDoc.png";
            this.cmdSelectOtherGroup1.Key = "cmdSelectOtherGroup";
            this.cmdSelectOtherGroup1.Name = "cmdSelectOtherGroup1";
            // 
            // Separator7
            // 
            this.Separator7.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator7.Key = "Separator";
            this.Separator7.Name = "Separator7";
            // 
            // cmdHelp1
            // 
            this.cmdHelp1.ImageKey = "Help-icon2.png";
            this.cmdHelp1.Key = "cmdHelp";
            this.cmdHelp1.Name = "cmdHelp1";
            // 
            // cmdPrint
            // 
            this.cmdPrint.Key = "cmdPrint";
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Text = "چاپ";
            // 
            // cmdPrintPerview
            // 
            this.cmdPrintPerview.Key = "cmdPrintPerview";
            this.cmdPrintPerview.Name = "cmdPrintPerview";
            this.cmdPrintPerview.Text = "پیش نمایش چاپ";
            // 
            // cmdShwInGeid
            // 
            this.cmdShwInGeid.Key = "cmdShwInGeid";
            this.cmdShwInGeid.Name = "cmdShwInGeid";
            this.cmdShwInGeid.Text = "نمایش در جدول";
            // 
            // cmdPrintSettings
            // 
            this.cmdPrintSettings.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.cmdReportTitle1,
            this.TextUpRight1,
            this.reportFooter1,
            this.cmdPrintPageNumber1,
            this.cmdPrintDateTime1});
            this.cmdPrintSettings.Key = "cmdPrintSettings";
            this.cmdPrintSettings.Name = "cmdPrintSettings";
            this.cmdPrintSettings.Text = "تنظیمات چاپ";
            // 
            // cmdReportTitle1
            // 
            this.cmdReportTitle1.ControlValue = "";
            this.cmdReportTitle1.Key = "cmdReportTitle";
            this.cmdReportTitle1.Name = "cmdReportTitle1";
            // 
            // TextUpRight1
            // 
            this.TextUpRight1.ControlValue = "";
            this.TextUpRight1.Key = "cmdTextUpRight";
            this.TextUpRight1.Name = "TextUpRight1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.ControlValue = "";
            this.reportFooter1.Key = "cmdReportFooter";
            this.reportFooter1.Name = "reportFooter1";
            // 
            // cmdPrintPageNumber1
            // 
            this.cmdPrintPageNumber1.Checked = Janus.Windows.UI.InheritableBoolean.True;
            this.cmdPrintPageNumber1.Key = "cmdPrintPageNumber";
            this.cmdPrintPageNumber1.Name = "cmdPrintPageNumber1";
            // 
            // cmdPrintDateTime1
            // 
            this.cmdPrintDateTime1.Checked = Janus.Windows.UI.InheritableBoolean.True;
            this.cmdPrintDateTime1.Key = "cmdPrintDateTime";
            this.cmdPrintDateTime1.Name = "cmdPrintDateTime1";
            // 
            // cmdReportTitle
            // 
            this.cmdReportTitle.CommandType = Janus.Windows.UI.CommandBars.CommandType.TextBox;
            this.cmdReportTitle.ControlValue = "";
            this.cmdReportTitle.IsEditableControl = Janus.Windows.UI.InheritableBoolean.True;
            this.cmdReportTitle.Key = "cmdReportTitle";
            this.cmdReportTitle.Name = "cmdReportTitle";
            this.cmdReportTitle.Text = "عنوان گزارش";
            // 
            // TextUpRight
            // 
            this.TextUpRight.CommandType = Janus.Windows.UI.CommandBars.CommandType.TextBox;
            this.TextUpRight.ControlValue = "";
            this.TextUpRight.IsEditableControl = Janus.Windows.UI.InheritableBoolean.True;
            this.TextUpRight.Key = "cmdTextUpRight";
            this.TextUpRight.Name = "TextUpRight";
            this.TextUpRight.Text = "متن بالا سمت راست گزارش";
            // 
            // reportFooter
            // 
            this.reportFooter.CommandType = Janus.Windows.UI.CommandBars.CommandType.TextBox;
            this.reportFooter.ControlValue = "";
            this.reportFooter.IsEditableControl = Janus.Windows.UI.InheritableBoolean.True;
            this.reportFooter.Key = "cmdReportFooter";
            this.reportFooter.Name = "reportFooter";
            this.reportFooter.Text = "متن پائین صفحه گزرش";
            // 
            // uiCommand1
            // 
            this.uiCommand1.IsEditableControl = Janus.Windows.UI.InheritableBoolean.True;
            this.uiCommand1.Key = "cmdPrintPageNumber";
            this.uiCommand1.Name = "uiCommand1";
            this.uiCommand1.Text = "چاپ شماره صفحه";
            // 
            // cmdPrintDateTime
            // 
            this.cmdPrintDateTime.Key = "cmdPrintDateTime";
            this.cmdPrintDateTime.Name = "cmdPrintDateTime";
            this.cmdPrintDateTime.Text = "چاپ تاریخ چاپ";
            // 
            // cmdSave
            // 
            this.cmdSave.Key = "cmdSave";
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "ذخیره";
            // 
            // cmdSelectOtherGroup
            // 
            this.cmdSelectOtherGroup.Key = "cmdSelectOtherGroup";
            this.cmdSelectOtherGroup.Name = "cmdSelectOtherGroup";
            this.cmdSelectOtherGroup.Text = "انتخاب گروه بندی ذخیره شده";
            // 
            // cmdHelp
            // 
            this.cmdHelp.Key = "cmdHelp";
            this.cmdHelp.Name = "cmdHelp";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager1;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 32);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 467);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager1;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(832, 32);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 467);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.uiCommandBar1});
            this.TopRebar1.CommandManager = this.uiCommandManager1;
            this.TopRebar1.Controls.Add(this.uiCommandBar1);
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(832, 32);
            // 
            // Separator3
            // 
            this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";
            // 
            // uiTab1
            // 
            this.uiTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTab1.Location = new System.Drawing.Point(0, 32);
            this.uiTab1.Name = "uiTab1";
            this.uiTab1.Size = new System.Drawing.Size(832, 347);
            this.uiTab1.TabIndex = 1;
            this.uiTab1.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.uiTabPage1,
            this.uiTabPage2});
            // 
            // uiTabPage1
            // 
            this.uiTabPage1.Controls.Add(this.ucSelectItemsOfSortedList1);
            this.uiTabPage1.Location = new System.Drawing.Point(1, 23);
            this.uiTabPage1.Name = "uiTabPage1";
            this.uiTabPage1.Size = new System.Drawing.Size(828, 321);
            this.uiTabPage1.TabStop = true;
            // 
            // ucSelectItemsOfSortedList1
            // 
            this.ucSelectItemsOfSortedList1.BackColor = System.Drawing.SystemColors.Control;
            this.ucSelectItemsOfSortedList1.DataSource = null;
            this.ucSelectItemsOfSortedList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSelectItemsOfSortedList1.Location = new System.Drawing.Point(0, 0);
            this.ucSelectItemsOfSortedList1.Name = "ucSelectItemsOfSortedList1";
            this.ucSelectItemsOfSortedList1.Size = new System.Drawing.Size(828, 321);
            this.ucSelectItemsOfSortedList1.strMainSelectListComment = "ستون هائی که می خواهید گروه بندی بر اساس آنها انجام شود";
            this.ucSelectItemsOfSortedList1.strMainSelectSelectListComment = "ستون هائی که جمع مقادیرشان بصورت یک سطر در آخر گروه ها آورده می شود";
            this.ucSelectItemsOfSortedList1.strOrginalListComment = "همه ستون های جدول";
            this.ucSelectItemsOfSortedList1.strOtherSelectedListComment = "ستون هائی که می خواهید جمع روی آن انجام شود";
            this.ucSelectItemsOfSortedList1.TabIndex = 0;
            // 
            // uiTabPage2
            // 
            this.uiTabPage2.Controls.Add(this.gridEXView1);
            this.uiTabPage2.Location = new System.Drawing.Point(1, 23);
            this.uiTabPage2.Name = "uiTabPage2";
            this.uiTabPage2.Size = new System.Drawing.Size(828, 321);
            this.uiTabPage2.TabStop = true;
            // 
            // gridEXView1
            // 
            this.gridEXView1.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXView1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXView1.BackColor = System.Drawing.SystemColors.Window;
            this.gridEXView1.ConvertDateTimeInShow = false;
            this.gridEXView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXView1.FilterEditorVisible = false;
            this.gridEXView1.FilterMode = Janus.Windows.GridEX.FilterMode.None;
            this.gridEXView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEXView1.GroupByBoxVisible = false;
            this.gridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Auto;
            this.gridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEXView1.keyinfo = null;
            this.gridEXView1.KeyLayoutGridex = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.gridEXView1.Location = new System.Drawing.Point(0, 0);
            this.gridEXView1.Name = "gridEXView1";
            this.gridEXView1.PageFooterCenterText = "";
            this.gridEXView1.PageHeaderCenterText = "";
            this.gridEXView1.PageHeaderLeftText = "";
            this.gridEXView1.PageHeaderRightText = "";
            this.gridEXView1.PrintCount = 1;
            this.gridEXView1.PrintDateTime = true;
            this.gridEXView1.PrintLogoLocation = new System.Drawing.Point(10, 10);
            this.gridEXView1.PrintLogoPic = null;
            this.gridEXView1.PrintLogoPicSize = new System.Drawing.Size(40, 40);
            this.gridEXView1.PrintPageNumber = true;
            this.gridEXView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gridEXView1.ShowBuiltInRowNumberChildColumn = false;
            this.gridEXView1.ShowBuiltInRowNumberColumn = false;
            this.gridEXView1.Size = new System.Drawing.Size(828, 321);
            this.gridEXView1.TabIndex = 0;
            this.gridEXView1.TagForm = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.gridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // frmPrintByGrouping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 379);
            this.Controls.Add(this.uiTab1);
            this.Controls.Add(this.TopRebar1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmPrintByGrouping";
            this.ShowIcon = false;
            this.Text = "چاپ با گروه بندی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintByGrouping_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.officeFormAdorner1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.TopRebar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiTab1)).EndInit();
            this.uiTab1.ResumeLayout(false);
            this.uiTabPage1.ResumeLayout(false);
            this.uiTabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// One saved preset. XmlSerializer writes it, and it needs the public fields and the
        /// parameterless constructor. Each list uses the column caption as key and the column name
        /// as value.
        /// </summary>
        public class SettingsSaveData
        {
            public string ReportHeader;
            public bool PrintPageNumber;
            public bool PrintDate;
            public string TextHeaderRight;
            public string TextBottomn;
            public string GroupName;
            /// <summary>
            /// After SelectGroupOfList runs, at most one preset holds true. LoadData applies each
            /// preset marked true, in file order.
            /// </summary>
            public bool IsDefaultGroup;
            /// <summary>
            /// The unselected column list, taken from the control's DataSource at save time.
            /// </summary>
            public MyList<string, string> OrginalList;
            /// <summary>
            /// The grouping columns, taken from SelectedMainListItem.
            /// </summary>
            public MyList<string, string> MainSelectedList;
            /// <summary>
            /// The subtotal columns, taken from SelectedMainListItemOfMainList.
            /// </summary>
            public MyList<string, string> SelectedListOfMainSelectedList;
            /// <summary>
            /// The total columns. Their keys carry the chosen operator, so reloading restores each
            /// column's operator too.
            /// </summary>
            public MyList<string, string> OtherSelectedList;

            /// <summary>
            /// XmlSerializer needs this constructor to create instances while reading the file.
            /// </summary>
            public SettingsSaveData() { }

            public SettingsSaveData(string groupName, bool isDefaultGroup, MyList<string, string> orginalList, MyList<string, string> mainSelectedList, MyList<string, string> selectedListOfMainSelectedList, MyList<string, string> otherSelectedList,
                string reportHeader, string textHeaderRight, string textBottomn, bool printPageNumber, bool printDate)
            {
                this.IsDefaultGroup = isDefaultGroup;
                this.GroupName = groupName;
                this.OrginalList = orginalList;
                this.MainSelectedList = mainSelectedList;
                this.SelectedListOfMainSelectedList = selectedListOfMainSelectedList;
                this.OtherSelectedList = otherSelectedList;
                this.ReportHeader = reportHeader;
                this.PrintPageNumber = printPageNumber;
                this.PrintDate = printDate;
                this.TextHeaderRight = textHeaderRight;
                this.TextBottomn = textBottomn;
            }

            public static void Serialize(string strPathFile, List<SettingsSaveData> objSettings)
            {
                StreamWriter objStreamWriter = null;
                try
                {
                    // The preset folder is created on the first save, so a missing folder does not
                    // make the write fail.
                    string strFolderPath = Path.GetDirectoryName(strPathFile);
                    if (strFolderPath != null && !Directory.Exists(strFolderPath))
                    {
                        Directory.CreateDirectory(strFolderPath);
                    }
                    // false overwrites the file, so it always holds exactly the list passed in.
                    objStreamWriter = new StreamWriter(strPathFile, false);
                    XmlSerializer objSerializer = new XmlSerializer(objSettings.GetType());
                    // Writing to the base stream lets XmlSerializer choose the encoding instead of
                    // the StreamWriter.
                    objSerializer.Serialize(objStreamWriter.BaseStream, objSettings);
                }
                catch (Exception ex)
                {
                    // The original exception is kept as the inner exception.
                    throw new Exception("برنامه هنگام ذخیره تنیظمات گروه بندی دچار خطا شده است" + Environment.NewLine + ex.Message, ex);
                }
                finally
                {
                    if (objStreamWriter != null)
                    {
                        // Closing in finally releases the file even when serialization fails, so a
                        // later read or delete can open it.
                        objStreamWriter.Close();
                    }
                }
            }

            /// <summary>
            /// Reads the whole preset list from the file. Any failure is rethrown, wrapped with the
            /// original as inner exception.
            /// </summary>
            public static void DeSerialize(string strPathFile, out List<SettingsSaveData> objSettings)
            {
                objSettings = new List<SettingsSaveData>();
                StreamReader objStreamReader = null;
                try
                {
                    // A missing file throws here. LoadData checks that the file exists before
                    // calling.
                    objStreamReader = new StreamReader(strPathFile);
                    XmlSerializer objSerializer = new XmlSerializer(typeof(List<SettingsSaveData>));
                    objSettings = (List<SettingsSaveData>)objSerializer.Deserialize(objStreamReader.BaseStream);
                }
                catch (Exception ex)
                {
                    throw new Exception("برنامه هنگام بازیابی تنیمات گروه بندی دچار خطا شده است" + Environment.NewLine + ex.Message, ex);
                }
                finally
                {
                    if (objStreamReader != null)
                    {
                        // The file is closed before the exception reaches LoadData's catch, so its
                        // File.Delete can remove the file.
                        objStreamReader.Close();
                    }
                }
            }


            /// <summary>
            /// Converts the control's object values to strings for saving. A value that is not a
            /// string throws InvalidCastException.
            /// </summary>
            public static MyList<string, string> GetList(MyList<string, object> obj)
            {
                // A null input gives an empty list, so a saved preset always holds a list object
                // rather than null for each selection.
                MyList<string, string> lst = new MyList<string, string>();
                if (obj != null)
                {
                    for (int i = 0; i < obj.Count; i++)
                    {
                        lst.Add(obj.Keys[i], (string)obj.Values[i]);
                    }
                }

                return lst;
            }

            /// <summary>
            /// The reverse conversion, for giving saved lists back to the selection control. Each
            /// string value is stored as an object.
            /// </summary>
            public static MyList<string, object> GetList(MyList<string, string> obj)
            {
                MyList<string, object> lst = new MyList<string, object>();
                if (obj != null)
                {
                    for (int i = 0; i < obj.Count; i++)
                    {
                        lst.Add(obj.Keys[i], obj.Values[i]);
                    }
                }

                return lst;
            }
        }
    }

}
