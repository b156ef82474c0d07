namespace ExtendedGridEX
{
    partial class ExtendedGridEXView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtendedGridEXView));
            this.imgToolbars = new System.Windows.Forms.ImageList(this.components);
            this.ribbonLargeImages = new System.Windows.Forms.ImageList(this.components);
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.LayoutSettingCommand2 = new Janus.Windows.UI.CommandBars.UICommand("LayoutSettingCommand");
            this.uiCommandBar1 = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.uiCommandManagerReport = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.uiCommandBar2 = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.PrintCommand1 = new Janus.Windows.UI.CommandBars.UICommand("PrintCommand");
            this.commandPrintGrouping1 = new Janus.Windows.UI.CommandBars.UICommand("commandPrintGrouping");
            this.PrintPreviewCommand1 = new Janus.Windows.UI.CommandBars.UICommand("PrintPreviewCommand");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.ExpandCommand1 = new Janus.Windows.UI.CommandBars.UICommand("expandCommand");
            this.GroupByBoxCommand1 = new Janus.Windows.UI.CommandBars.UICommand("GroupByBoxCommand");
            this.Separator4 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.FieldChooserCommand1 = new Janus.Windows.UI.CommandBars.UICommand("FieldChooserCommand");
            this.FilterEditorCommand1 = new Janus.Windows.UI.CommandBars.UICommand("FilterEditorCommand");
            this.CustomizeViewCommand1 = new Janus.Windows.UI.CommandBars.UICommand("CustomizeViewCommand");
            this.FieldChooserCommand = new Janus.Windows.UI.CommandBars.UICommand("FieldChooserCommand");
            this.GroupByBoxCommand = new Janus.Windows.UI.CommandBars.UICommand("GroupByBoxCommand");
            this.FilterEditorCommand = new Janus.Windows.UI.CommandBars.UICommand("FilterEditorCommand");
            this.CustomizeViewCommand = new Janus.Windows.UI.CommandBars.UICommand("CustomizeViewCommand");
            this.ShowFieldsCommand1 = new Janus.Windows.UI.CommandBars.UICommand("ShowFieldsCommand");
            this.SortCommand1 = new Janus.Windows.UI.CommandBars.UICommand("SortCommand");
            this.GroupByCommand1 = new Janus.Windows.UI.CommandBars.UICommand("GroupByCommand");
            this.FormatViewCommand1 = new Janus.Windows.UI.CommandBars.UICommand("FormatViewCommand");
            this.FormatConditionsCommand1 = new Janus.Windows.UI.CommandBars.UICommand("FormatConditionsCommand");
            this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.ViewSummaryCommand1 = new Janus.Windows.UI.CommandBars.UICommand("ViewSummaryCommand");
            this.SortCommand = new Janus.Windows.UI.CommandBars.UICommand("SortCommand");
            this.GroupByCommand = new Janus.Windows.UI.CommandBars.UICommand("GroupByCommand");
            this.FormatViewCommand = new Janus.Windows.UI.CommandBars.UICommand("FormatViewCommand");
            this.FormatConditionsCommand = new Janus.Windows.UI.CommandBars.UICommand("FormatConditionsCommand");
            this.PrintCommand = new Janus.Windows.UI.CommandBars.UICommand("PrintCommand");
            this.PrintPreviewCommand = new Janus.Windows.UI.CommandBars.UICommand("PrintPreviewCommand");
            this.ShowFieldsCommand = new Janus.Windows.UI.CommandBars.UICommand("ShowFieldsCommand");
            this.ViewSummaryCommand = new Janus.Windows.UI.CommandBars.UICommand("ViewSummaryCommand");
            this.expandCommand = new Janus.Windows.UI.CommandBars.UICommand("expandCommand");
            this.commandPrintGrouping = new Janus.Windows.UI.CommandBars.UICommand("commandPrintGrouping");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.gridEXView1 = new GridEXView();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManagerReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.TopRebar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgToolbars
            // 
            this.imgToolbars.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgToolbars.ImageStream")));
            this.imgToolbars.TransparentColor = System.Drawing.Color.Transparent;
            this.imgToolbars.Images.SetKeyName(0, "Print.ico");
            this.imgToolbars.Images.SetKeyName(1, "PrintPreview.ico");
            this.imgToolbars.Images.SetKeyName(2, "");
            this.imgToolbars.Images.SetKeyName(3, "");
            this.imgToolbars.Images.SetKeyName(4, "");
            this.imgToolbars.Images.SetKeyName(5, "");
            this.imgToolbars.Images.SetKeyName(6, "");
            this.imgToolbars.Images.SetKeyName(7, "");
            this.imgToolbars.Images.SetKeyName(8, "");
            this.imgToolbars.Images.SetKeyName(9, "");
            this.imgToolbars.Images.SetKeyName(10, "");
            this.imgToolbars.Images.SetKeyName(11, "");
            this.imgToolbars.Images.SetKeyName(12, "");
            this.imgToolbars.Images.SetKeyName(13, "");
            this.imgToolbars.Images.SetKeyName(14, "");
            this.imgToolbars.Images.SetKeyName(15, "");
            this.imgToolbars.Images.SetKeyName(16, "29.ico");
            this.imgToolbars.Images.SetKeyName(17, "30.ico");
            this.imgToolbars.Images.SetKeyName(18, "31.ico");
            this.imgToolbars.Images.SetKeyName(19, "32.ico");
            this.imgToolbars.Images.SetKeyName(20, "");
            this.imgToolbars.Images.SetKeyName(21, "");
            this.imgToolbars.Images.SetKeyName(22, "");
            this.imgToolbars.Images.SetKeyName(23, "");
            this.imgToolbars.Images.SetKeyName(24, "");
            this.imgToolbars.Images.SetKeyName(25, "");
            this.imgToolbars.Images.SetKeyName(26, "");
            this.imgToolbars.Images.SetKeyName(27, "");
            this.imgToolbars.Images.SetKeyName(28, "");
            this.imgToolbars.Images.SetKeyName(29, "");
            this.imgToolbars.Images.SetKeyName(30, "");
            this.imgToolbars.Images.SetKeyName(31, "");
            this.imgToolbars.Images.SetKeyName(32, "");
            this.imgToolbars.Images.SetKeyName(33, "");
            this.imgToolbars.Images.SetKeyName(34, "");
            this.imgToolbars.Images.SetKeyName(35, "8.ico");
            this.imgToolbars.Images.SetKeyName(36, "7.ico");
            this.imgToolbars.Images.SetKeyName(37, "Info.ICO");
            this.imgToolbars.Images.SetKeyName(38, "Filter.ico");
            this.imgToolbars.Images.SetKeyName(39, "FilterPane.ico");
            this.imgToolbars.Images.SetKeyName(40, "properties.ico");
            this.imgToolbars.Images.SetKeyName(41, "Copy of 29.ico");
            this.imgToolbars.Images.SetKeyName(42, "PrintOptions.ico");
            this.imgToolbars.Images.SetKeyName(43, "Delete.ico");
            this.imgToolbars.Images.SetKeyName(44, "NewCustomer.ico");
            this.imgToolbars.Images.SetKeyName(45, "EditEmployee.ico");
            this.imgToolbars.Images.SetKeyName(46, "NewEmployee.ico");
            this.imgToolbars.Images.SetKeyName(47, "EditSuppliers.ico");
            this.imgToolbars.Images.SetKeyName(48, "NewSupplier.ico");
            this.imgToolbars.Images.SetKeyName(49, "t_folder1.ico");
            // 
            // ribbonLargeImages
            // 
            this.ribbonLargeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ribbonLargeImages.ImageStream")));
            this.ribbonLargeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ribbonLargeImages.Images.SetKeyName(0, "");
            this.ribbonLargeImages.Images.SetKeyName(1, "");
            this.ribbonLargeImages.Images.SetKeyName(2, "");
            this.ribbonLargeImages.Images.SetKeyName(3, "");
            this.ribbonLargeImages.Images.SetKeyName(4, "");
            this.ribbonLargeImages.Images.SetKeyName(5, "");
            this.ribbonLargeImages.Images.SetKeyName(6, "");
            this.ribbonLargeImages.Images.SetKeyName(7, "");
            this.ribbonLargeImages.Images.SetKeyName(8, "");
            this.ribbonLargeImages.Images.SetKeyName(9, "");
            this.ribbonLargeImages.Images.SetKeyName(10, "");
            this.ribbonLargeImages.Images.SetKeyName(11, "");
            this.ribbonLargeImages.Images.SetKeyName(12, "");
            this.ribbonLargeImages.Images.SetKeyName(13, "");
            this.ribbonLargeImages.Images.SetKeyName(14, "");
            this.ribbonLargeImages.Images.SetKeyName(15, "");
            this.ribbonLargeImages.Images.SetKeyName(16, "Printer.png");
            this.ribbonLargeImages.Images.SetKeyName(17, "Ico53A.ico");
            this.ribbonLargeImages.Images.SetKeyName(18, "Insert.png");
            this.ribbonLargeImages.Images.SetKeyName(19, "new.png");
            this.ribbonLargeImages.Images.SetKeyName(20, "Report.png");
            this.ribbonLargeImages.Images.SetKeyName(21, "Tree3.png");
            this.ribbonLargeImages.Images.SetKeyName(22, "folder_print.png");
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // LayoutSettingCommand2
            // 
            this.LayoutSettingCommand2.Key = "LayoutSettingCommand";
            this.LayoutSettingCommand2.Name = "LayoutSettingCommand2";
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.CommandManager = null;
            this.uiCommandBar1.Key = "CommandBar1";
            this.uiCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.uiCommandBar1.Name = "uiCommandBar1";
            this.uiCommandBar1.Size = new System.Drawing.Size(49, 26);
            this.uiCommandBar1.Text = "CommandBar1";
            // 
            // uiCommandManagerReport
            // 
            this.uiCommandManagerReport.BottomRebar = this.BottomRebar1;
            this.uiCommandManagerReport.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.uiCommandBar2});
            this.uiCommandManagerReport.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.FieldChooserCommand,
            this.GroupByBoxCommand,
            this.FilterEditorCommand,
            this.CustomizeViewCommand,
            this.SortCommand,
            this.GroupByCommand,
            this.FormatViewCommand,
            this.FormatConditionsCommand,
            this.PrintCommand,
            this.PrintPreviewCommand,
            this.ShowFieldsCommand,
            this.ViewSummaryCommand,
            this.expandCommand,
            this.commandPrintGrouping});
            this.uiCommandManagerReport.ContainerControl = this;
            this.uiCommandManagerReport.Id = new System.Guid("eda5e53f-9394-40cb-8392-13a54c80871e");
            this.uiCommandManagerReport.ImageList = this.ribbonLargeImages;
            this.uiCommandManagerReport.LargeImageList = this.ribbonLargeImages;
            this.uiCommandManagerReport.LeftRebar = this.LeftRebar1;
            this.uiCommandManagerReport.LockCommandBars = true;
            this.uiCommandManagerReport.PopupView = Janus.Windows.UI.CommandBars.View.LargeIcons;
            this.uiCommandManagerReport.RightRebar = this.RightRebar1;
            this.uiCommandManagerReport.Tag = null;
            this.uiCommandManagerReport.TopRebar = this.TopRebar1;
            this.uiCommandManagerReport.View = Janus.Windows.UI.CommandBars.View.LargeIcons;
            this.uiCommandManagerReport.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.uiCommandManagerReport.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandManagerReport_CommandClick);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManagerReport;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 513);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(649, 0);
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.CommandManager = this.uiCommandManagerReport;
            this.uiCommandBar2.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.PrintCommand1,
            this.commandPrintGrouping1,
            this.PrintPreviewCommand1,
            this.Separator1,
            this.ExpandCommand1,
            this.GroupByBoxCommand1,
            this.Separator4,
            this.FieldChooserCommand1,
            this.FilterEditorCommand1,
            this.CustomizeViewCommand1});
            this.uiCommandBar2.FullRow = true;
            this.uiCommandBar2.ImageList = this.ribbonLargeImages;
            this.uiCommandBar2.Key = "CommandBar1";
            this.uiCommandBar2.LargeImageList = this.ribbonLargeImages;
            this.uiCommandBar2.Location = new System.Drawing.Point(0, 0);
            this.uiCommandBar2.LockCommandBar = Janus.Windows.UI.InheritableBoolean.True;
            this.uiCommandBar2.Name = "uiCommandBar2";
            this.uiCommandBar2.RowIndex = 0;
            this.uiCommandBar2.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCommandBar2.Size = new System.Drawing.Size(797, 74);
            this.uiCommandBar2.Text = "CommandBar1";
            this.uiCommandBar2.View = Janus.Windows.UI.CommandBars.View.LargeIcons;
            this.uiCommandBar2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this.uiCommandBar2.Wrappable = Janus.Windows.UI.InheritableBoolean.True;
            // 
            // PrintCommand1
            // 
            this.PrintCommand1.Key = "PrintCommand";
            this.PrintCommand1.Name = "PrintCommand1";
            // 
            // commandPrintGrouping1
            // 
            this.commandPrintGrouping1.ImageKey = "folder_print.png";
            this.commandPrintGrouping1.Key = "commandPrintGrouping";
            this.commandPrintGrouping1.LargeImageKey = "folder_print.png";
            this.commandPrintGrouping1.Name = "commandPrintGrouping1";
            // 
            // PrintPreviewCommand1
            // 
            this.PrintPreviewCommand1.Key = "PrintPreviewCommand";
            this.PrintPreviewCommand1.Name = "PrintPreviewCommand1";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // ExpandCommand1
            // 
            this.ExpandCommand1.Key = "expandCommand";
            this.ExpandCommand1.LargeImageIndex = 21;
            this.ExpandCommand1.Name = "ExpandCommand1";
            // 
            // GroupByBoxCommand1
            // 
            this.GroupByBoxCommand1.Key = "GroupByBoxCommand";
            this.GroupByBoxCommand1.Name = "GroupByBoxCommand1";
            // 
            // Separator4
            // 
            this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator4.Key = "Separator";
            this.Separator4.Name = "Separator4";
            // 
            // FieldChooserCommand1
            // 
            this.FieldChooserCommand1.Key = "FieldChooserCommand";
            this.FieldChooserCommand1.Name = "FieldChooserCommand1";
            // 
            // FilterEditorCommand1
            // 
            this.FilterEditorCommand1.Key = "FilterEditorCommand";
            this.FilterEditorCommand1.Name = "FilterEditorCommand1";
            // 
            // CustomizeViewCommand1
            // 
            this.CustomizeViewCommand1.DefaultItem = Janus.Windows.UI.InheritableBoolean.True;
            this.CustomizeViewCommand1.Key = "CustomizeViewCommand";
            this.CustomizeViewCommand1.Name = "CustomizeViewCommand1";
            // 
            // FieldChooserCommand
            // 
            this.FieldChooserCommand.ImageIndex = 35;
            this.FieldChooserCommand.Key = "FieldChooserCommand";
            this.FieldChooserCommand.LargeImageIndex = 2;
            this.FieldChooserCommand.Name = "FieldChooserCommand";
            this.FieldChooserCommand.Text = "انتخاب ستونها";
            // 
            // GroupByBoxCommand
            // 
            this.GroupByBoxCommand.Checked = Janus.Windows.UI.InheritableBoolean.False;
            this.GroupByBoxCommand.CommandType = Janus.Windows.UI.CommandBars.CommandType.ToggleButton;
            this.GroupByBoxCommand.ImageIndex = 36;
            this.GroupByBoxCommand.Key = "GroupByBoxCommand";
            this.GroupByBoxCommand.LargeImageIndex = 7;
            this.GroupByBoxCommand.Name = "GroupByBoxCommand";
            this.GroupByBoxCommand.Text = "دسته بندی ستونها";
            // 
            // FilterEditorCommand
            // 
            this.FilterEditorCommand.Checked = Janus.Windows.UI.InheritableBoolean.False;
            this.FilterEditorCommand.CommandType = Janus.Windows.UI.CommandBars.CommandType.ToggleButton;
            this.FilterEditorCommand.ImageIndex = 39;
            this.FilterEditorCommand.Key = "FilterEditorCommand";
            this.FilterEditorCommand.LargeImageIndex = 4;
            this.FilterEditorCommand.Name = "FilterEditorCommand";
            this.FilterEditorCommand.Text = " فیلتر";
            // 
            // CustomizeViewCommand
            // 
            this.CustomizeViewCommand.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.ShowFieldsCommand1,
            this.SortCommand1,
            this.GroupByCommand1,
            this.FormatViewCommand1,
            this.FormatConditionsCommand1,
            this.Separator3,
            this.ViewSummaryCommand1});
            this.CustomizeViewCommand.CommandType = Janus.Windows.UI.CommandBars.CommandType.SplitDropDown;
            this.CustomizeViewCommand.Key = "CustomizeViewCommand";
            this.CustomizeViewCommand.LargeImageIndex = 0;
            this.CustomizeViewCommand.Name = "CustomizeViewCommand";
            this.CustomizeViewCommand.Text = "نمایش اختصاری";
            // 
            // ShowFieldsCommand1
            // 
            this.ShowFieldsCommand1.Key = "ShowFieldsCommand";
            this.ShowFieldsCommand1.Name = "ShowFieldsCommand1";
            // 
            // SortCommand1
            // 
            this.SortCommand1.Key = "SortCommand";
            this.SortCommand1.Name = "SortCommand1";
            this.SortCommand1.Text = "مرتب کردن ...";
            // 
            // GroupByCommand1
            // 
            this.GroupByCommand1.Key = "GroupByCommand";
            this.GroupByCommand1.Name = "GroupByCommand1";
            this.GroupByCommand1.Text = "گروه کردن با ...";
            // 
            // FormatViewCommand1
            // 
            this.FormatViewCommand1.Key = "FormatViewCommand";
            this.FormatViewCommand1.Name = "FormatViewCommand1";
            this.FormatViewCommand1.Text = "قالب نمایش ...";
            // 
            // FormatConditionsCommand1
            // 
            this.FormatConditionsCommand1.Key = "FormatConditionsCommand";
            this.FormatConditionsCommand1.Name = "FormatConditionsCommand1";
            this.FormatConditionsCommand1.Text = "قالب بندی خودکار ...";
            // 
            // Separator3
            // 
            this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";
            // 
            // ViewSummaryCommand1
            // 
            this.ViewSummaryCommand1.Key = "ViewSummaryCommand";
            this.ViewSummaryCommand1.Name = "ViewSummaryCommand1";
            // 
            // SortCommand
            // 
            this.SortCommand.Key = "SortCommand";
            this.SortCommand.LargeImageIndex = 1;
            this.SortCommand.Name = "SortCommand";
            this.SortCommand.Text = "دسته بندی کردن";
            // 
            // GroupByCommand
            // 
            this.GroupByCommand.Key = "GroupByCommand";
            this.GroupByCommand.LargeImageIndex = 5;
            this.GroupByCommand.Name = "GroupByCommand";
            this.GroupByCommand.Text = "گروه بندی کردن";
            // 
            // FormatViewCommand
            // 
            this.FormatViewCommand.Key = "FormatViewCommand";
            this.FormatViewCommand.LargeImageIndex = 6;
            this.FormatViewCommand.Name = "FormatViewCommand";
            this.FormatViewCommand.Text = "قالب نمایش";
            // 
            // FormatConditionsCommand
            // 
            this.FormatConditionsCommand.Key = "FormatConditionsCommand";
            this.FormatConditionsCommand.LargeImageIndex = 3;
            this.FormatConditionsCommand.Name = "FormatConditionsCommand";
            this.FormatConditionsCommand.Text = "قالب نمایش با ...";
            // 
            // PrintCommand
            // 
            this.PrintCommand.Key = "PrintCommand";
            this.PrintCommand.LargeImageIndex = 16;
            this.PrintCommand.Name = "PrintCommand";
            this.PrintCommand.Text = "چاپ";
            // 
            // PrintPreviewCommand
            // 
            this.PrintPreviewCommand.Key = "PrintPreviewCommand";
            this.PrintPreviewCommand.LargeImageIndex = 19;
            this.PrintPreviewCommand.Name = "PrintPreviewCommand";
            this.PrintPreviewCommand.Text = "پیش نمایش چاپ";
            // 
            // ShowFieldsCommand
            // 
            this.ShowFieldsCommand.Key = "ShowFieldsCommand";
            this.ShowFieldsCommand.LargeImageIndex = 2;
            this.ShowFieldsCommand.Name = "ShowFieldsCommand";
            this.ShowFieldsCommand.Text = "نمایش ستونها ...";
            // 
            // ViewSummaryCommand
            // 
            this.ViewSummaryCommand.Key = "ViewSummaryCommand";
            this.ViewSummaryCommand.LargeImageIndex = 20;
            this.ViewSummaryCommand.Name = "ViewSummaryCommand";
            this.ViewSummaryCommand.Text = "نمایش خلاصه وضعیت";
            // 
            // expandCommand
            // 
            this.expandCommand.Checked = Janus.Windows.UI.InheritableBoolean.False;
            this.expandCommand.CommandType = Janus.Windows.UI.CommandBars.CommandType.ToggleButton;
            this.expandCommand.Key = "expandCommand";
            this.expandCommand.Name = "expandCommand";
            this.expandCommand.Text = "نمایش جزئیات";
            // 
            // commandPrintGrouping
            // 
            this.commandPrintGrouping.Key = "commandPrintGrouping";
            this.commandPrintGrouping.Name = "commandPrintGrouping";
            this.commandPrintGrouping.Text = "چاپ با گروه بندی";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManagerReport;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 513);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManagerReport;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(649, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 513);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.uiCommandBar2});
            this.TopRebar1.CommandManager = this.uiCommandManagerReport;
            this.TopRebar1.Controls.Add(this.uiCommandBar2);
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(797, 74);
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
            this.gridEXView1.GroupByBoxVisible = true;
            this.gridEXView1.GroupTotal = Janus.Windows.GridEX.GroupTotals.Always;
            this.gridEXView1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEXView1.keyinfo = null;
            this.gridEXView1.KeyLayoutGridex = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.gridEXView1.LayoutIsSet = false;
            this.gridEXView1.Location = new System.Drawing.Point(0, 74);
            this.gridEXView1.Name = "gridEXView1";
            this.gridEXView1.PageFooterCenterText = "";
            this.gridEXView1.PageHeaderCenterText = "";
            this.gridEXView1.PageHeaderLeftText = "";
            this.gridEXView1.PageHeaderRightText = "";
            this.gridEXView1.PrintCount = ((short)(1));
            this.gridEXView1.PrintDateTime = true;
            this.gridEXView1.PrinterSetting = ((System.Drawing.Printing.PrinterSettings)(resources.GetObject("gridEXView1.PrinterSetting")));
            this.gridEXView1.PrintLogoLocation = new System.Drawing.Point(10, 20);
            this.gridEXView1.PrintLogoPic = null;
            this.gridEXView1.PrintLogoPicSize = new System.Drawing.Size(15, 15);
            this.gridEXView1.PrintPageNumber = true;
            this.gridEXView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gridEXView1.SetLayoutAuto = true;
            this.gridEXView1.ShowBuiltInRowNumberChildColumn = false;
            this.gridEXView1.ShowBuiltInRowNumberColumn = false;
            this.gridEXView1.ShowTimeInDateTimeColumns = false;
            this.gridEXView1.Size = new System.Drawing.Size(797, 443);
            this.gridEXView1.TabIndex = 1;
            this.gridEXView1.TagForm = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.gridEXView1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.False;
            // 
            // ExtendedGridEXView
            // 
            this.Controls.Add(this.gridEXView1);
            this.Controls.Add(this.TopRebar1);
            this.Name = "ExtendedGridEXView";
            this.Size = new System.Drawing.Size(797, 517);
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManagerReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.TopRebar1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList ribbonLargeImages;
        private System.Windows.Forms.ImageList imgToolbars;
        private Janus.Windows.UI.CommandBars.UICommand Separator2;
        private Janus.Windows.UI.CommandBars.UICommand LayoutSettingCommand2;
        private Janus.Windows.UI.CommandBars.UICommandBar uiCommandBar1;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManagerReport;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UICommand FieldChooserCommand;
        private Janus.Windows.UI.CommandBars.UICommand GroupByBoxCommand;
        private Janus.Windows.UI.CommandBars.UICommand FilterEditorCommand;
        private Janus.Windows.UI.CommandBars.UICommand CustomizeViewCommand1;
        private Janus.Windows.UI.CommandBars.UICommand CustomizeViewCommand;
        private Janus.Windows.UI.CommandBars.UICommand SortCommand1;
        private Janus.Windows.UI.CommandBars.UICommand SortCommand;
        private Janus.Windows.UI.CommandBars.UICommand GroupByCommand;
        private Janus.Windows.UI.CommandBars.UICommand FormatViewCommand1;
        private Janus.Windows.UI.CommandBars.UICommand FormatViewCommand;
        private Janus.Windows.UI.CommandBars.UICommand GroupByBoxCommand1;
        private Janus.Windows.UI.CommandBars.UICommand FieldChooserCommand1;
        private Janus.Windows.UI.CommandBars.UICommand FilterEditorCommand1;
        private Janus.Windows.UI.CommandBars.UICommand FormatConditionsCommand1;
        private Janus.Windows.UI.CommandBars.UICommand FormatConditionsCommand;
        private Janus.Windows.UI.CommandBars.UICommand PrintCommand1;
        private Janus.Windows.UI.CommandBars.UICommand Separator1;
        private Janus.Windows.UI.CommandBars.UICommand ShowFieldsCommand1;
        private Janus.Windows.UI.CommandBars.UICommand PrintCommand;
        private Janus.Windows.UI.CommandBars.UICommand PrintPreviewCommand;
        private Janus.Windows.UI.CommandBars.UICommand ShowFieldsCommand;
        private Janus.Windows.UI.CommandBars.UICommand GroupByCommand1;
        private Janus.Windows.UI.CommandBars.UICommand Separator3;
        private Janus.Windows.UI.CommandBars.UICommand ViewSummaryCommand1;
        private Janus.Windows.UI.CommandBars.UICommand ViewSummaryCommand;
        private Janus.Windows.UI.CommandBars.UICommandBar uiCommandBar2;
        private GridEXView gridEXView1;
        private Janus.Windows.UI.CommandBars.UICommand PrintPreviewCommand1;
        private Janus.Windows.UI.CommandBars.UICommand ExpandCommand1;
        private Janus.Windows.UI.CommandBars.UICommand Separator4;
        private Janus.Windows.UI.CommandBars.UICommand expandCommand;
        private Janus.Windows.UI.CommandBars.UICommand commandPrintGrouping1;
        private Janus.Windows.UI.CommandBars.UICommand commandPrintGrouping;
    }
}
