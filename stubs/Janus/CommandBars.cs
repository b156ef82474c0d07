// Stand-in for the Janus command bars (UICommandManager, UICommand, UICommandBar, UIRebar, UIContextMenu; not the maker's code): written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.UI.CommandBars
{
    public enum CommandType { Command, Separator, Check, ToggleButton, TextBox, SplitDropDown, Control }

    public enum View { Standard, LargeIcons, Office2007 }

    public enum CommandStyle { TextImage, Image }

    public enum CommandMergeType { Default, Append }

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(UICommand command) { Command = command; }
        public UICommand Command { get; }
    }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    /// <summary>Commands of a manager, bar, menu or parent command, found by Key.</summary>
    public class UICommandCollection : IEnumerable<UICommand>
    {
        private readonly List<UICommand> list = new List<UICommand>();
        private readonly object owner;
        internal UICommandCollection(object owner) { this.owner = owner; }

        public UICommand this[string key] => list.Find(c => c.Key == key);
        public int Count => list.Count;
        public bool Contains(string key) => this[key] != null;

        public void Add(UICommand command)
        {
            command.Owner = owner;
            list.Add(command);
            UICommand.ManagerOf(owner)?.RebuildBars();
        }

        public void AddRange(UICommand[] commands)
        {
            foreach (var c in commands) Add(c);
        }

        public void Clear()
        {
            list.Clear();
            UICommand.ManagerOf(owner)?.RebuildBars();
        }

        public IEnumerator<UICommand> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>
    /// A command. The manager holds one master command a Key; bars, menus and parent commands hold
    /// instances with the same Key that show the master's text, image and state and click through to it.
    /// </summary>
    public class UICommand
    {
        private string text = "";
        private object controlValue;
        private InheritableBoolean isChecked, enabled, visible;
        private readonly List<Tuple<ToolStripItem, UICommandBar>> views = new List<Tuple<ToolStripItem, UICommandBar>>();
        internal object Owner;

        public UICommand() { Commands = new UICommandCollection(this); }
        public UICommand(string key) : this() { Key = key; }
        public UICommand(string key, string text) : this(key) { this.text = text ?? ""; }

        public string Key { get; set; } = "";
        public string Name { get; set; }
        public CommandType CommandType { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public string ImageKey { get; set; }
        public int LargeImageIndex { get; set; } = -1;
        public string LargeImageKey { get; set; }
        public string ToolTipText { get; set; }
        public InheritableBoolean DefaultItem { get; set; }
        public InheritableBoolean IsEditableControl { get; set; }
        /// <summary>
        /// MergeType is only stored in this stub and commands are never merged, as Janus merges
        /// them into a parent form's bars.
        /// </summary>
        public CommandMergeType MergeType { get; set; }
        public UICommandCollection Commands { get; }

        public event CommandEventHandler Click;

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Master.RefreshViews(); }
        }

        public InheritableBoolean Checked
        {
            get { return Master.isChecked; }
            set { Master.isChecked = value; Master.RefreshViews(); }
        }

        public bool IsChecked
        {
            get { return Checked == InheritableBoolean.True; }
            set { Checked = value ? InheritableBoolean.True : InheritableBoolean.False; }
        }

        public bool IsEnabled
        {
            get { return Master.enabled != InheritableBoolean.False; }
            set { Master.enabled = value ? InheritableBoolean.True : InheritableBoolean.False; Master.RefreshViews(); }
        }

        public InheritableBoolean Visible
        {
            get { return Master.visible; }
            set { Master.visible = value; Master.RefreshViews(); }
        }

        public object ControlValue
        {
            get { return Master.controlValue; }
            set { Master.controlValue = value; Master.RefreshViews(); }
        }

        internal static UICommandManager ManagerOf(object owner) =>
            owner is UICommandManager m ? m : owner is UICommandBar b ? b.CommandManager : owner is UIContextMenu c ? c.CommandManager : (owner as UICommand)?.Manager;

        internal UICommandManager Manager => ManagerOf(Owner);

        internal UICommand Master => Manager?.Commands[Key] ?? this;

        private string ShownText => text.Length > 0 ? text : Master.text;
        private CommandType ShownType => CommandType != CommandType.Command ? CommandType : Master.CommandType;
        private UICommandCollection ShownCommands => Commands.Count > 0 ? Commands : Master.Commands;

        /// <summary>Adds an item for each command; a text box in a menu gets its caption above it.</summary>
        internal static void Fill(ToolStripItemCollection items, IEnumerable<UICommand> commands, UICommandBar bar)
        {
            foreach (var c in commands.ToList())
            {
                var type = c.ShownType;
                if (bar == null && (type == CommandType.TextBox || type == CommandType.Control)) items.Add(new ToolStripLabel(c.ShownText));
                items.Add(c.CreateItem(bar));
            }
        }

        internal static void Clear(ToolStripItemCollection items)
        {
            foreach (var item in items.Cast<ToolStripItem>().ToList()) item.Dispose();
            items.Clear();
        }

        private ToolStripItem CreateItem(UICommandBar bar)
        {
            var master = Master;
            if (master != this)
            {
                // A state the designer gave only to the instance goes to the master, which keeps it.
                if (master.isChecked == InheritableBoolean.Default) master.isChecked = isChecked;
                if (master.controlValue == null) master.controlValue = controlValue;
            }
            var type = ShownType;
            var subs = ShownCommands;
            ToolStripItem item;
            if (type == CommandType.Separator)
            {
                item = new ToolStripSeparator();
            }
            else if (type == CommandType.TextBox || type == CommandType.Control)
            {
                // A Control command is shown as a plain text box in this stub, unlike Janus, where
                // such a command hosts its own control.
                var box = new ToolStripTextBox();
                box.Leave += (s, e) => CommitValue(box);
                box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) CommitValue(box); };
                item = box;
            }
            else if (subs.Count > 0 || type == CommandType.SplitDropDown)
            {
                var drop = bar == null ? new ToolStripMenuItem() : type == CommandType.SplitDropDown ? new ToolStripSplitButton() : (ToolStripDropDownItem)new ToolStripDropDownButton();
                Fill(drop.DropDownItems, subs, null);
                drop.DropDownOpening += (s, e) => { Clear(drop.DropDownItems); Fill(drop.DropDownItems, ShownCommands, null); };
                if (drop is ToolStripSplitButton split) split.ButtonClick += (s, e) => PerformClick();
                item = drop;
            }
            else
            {
                item = bar == null ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
                item.Click += (s, e) => PerformClick();
            }
            item.Tag = this;
            master.views.Add(Tuple.Create(item, bar));
            Show(item, bar);
            return item;
        }

        private void CommitValue(ToolStripTextBox box)
        {
            var master = Master;
            if (box.Text == (master.controlValue?.ToString() ?? "")) return;
            master.controlValue = box.Text;
            Manager?.OnCommandControlValueChanged(new CommandEventArgs(master));
            master.RefreshViews();
        }

        /// <summary>Clicks the command: a check or toggle command flips its state first.</summary>
        private void PerformClick()
        {
            var master = Master;
            var type = ShownType;
            if (type == CommandType.Check || type == CommandType.ToggleButton) master.IsChecked = !master.IsChecked;
            var e = new CommandEventArgs(master);
            if (master != this) Click?.Invoke(this, e);
            master.Click?.Invoke(master, e);
            Manager?.OnCommandClick(e);
        }

        private void RefreshViews()
        {
            views.RemoveAll(v => v.Item1.IsDisposed);
            foreach (var v in views.ToList()) ((UICommand)v.Item1.Tag).Show(v.Item1, v.Item2);
        }

        private void Show(ToolStripItem item, UICommandBar bar)
        {
            var master = Master;
            var manager = Manager;
            item.Available = visible != InheritableBoolean.False && master.visible != InheritableBoolean.False;
            item.Enabled = enabled != InheritableBoolean.False && master.enabled != InheritableBoolean.False;
            item.ToolTipText = ToolTipText ?? master.ToolTipText ?? ShownText;
            if (item is ToolStripSeparator) return;
            if (item is ToolStripTextBox box)
            {
                if (!box.Focused) box.Text = master.controlValue?.ToString() ?? "";
                return;
            }
            item.Text = ShownText;
            bool large = ((bar != null ? bar.View : View.Standard) == View.LargeIcons || (bar == null ? manager?.PopupView : manager?.View) == View.LargeIcons);
            var image = Image ?? master.Image;
            if (image == null && large) image = FromList(bar?.LargeImageList ?? manager?.LargeImageList, LargeImageKey ?? master.LargeImageKey, LargeImageIndex >= 0 ? LargeImageIndex : master.LargeImageIndex);
            if (image == null) image = FromList(bar?.ImageList ?? manager?.ImageList, ImageKey ?? master.ImageKey, ImageIndex >= 0 ? ImageIndex : master.ImageIndex);
            item.Image = image;
            item.ImageScaling = ToolStripItemImageScaling.None;
            if (bar != null)
            {
                item.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
                item.DisplayStyle = image != null && bar.CommandsStyle == CommandStyle.Image ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            }
            if (item is ToolStripMenuItem menuItem)
            {
                menuItem.Checked = master.IsChecked;
                if (DefaultItem == InheritableBoolean.True) menuItem.Font = new Font(menuItem.Font, FontStyle.Bold);
            }
            else if (item is ToolStripButton button)
            {
                button.Checked = master.IsChecked;
            }
        }

        private static Image FromList(ImageList list, string key, int index)
        {
            if (list == null) return null;
            if (!string.IsNullOrEmpty(key) && list.Images.ContainsKey(key)) return list.Images[key];
            return index >= 0 && index < list.Images.Count ? list.Images[index] : null;
        }
    }

    /// <summary>Lets a control use the manager's edit menu; kept as a record of the controls named.</summary>
    public class EditContextMenu
    {
        private readonly Dictionary<Control, bool> controls = new Dictionary<Control, bool>();
        /// <summary>
        /// This stub only records the flag per control; no edit menu is attached to the control, as
        /// Janus would.
        /// </summary>
        public void SetUseJanusEditMenu(Control control, bool use) { controls[control] = use; }
    }

    /// <summary>Holds the master commands and raises CommandClick for every command clicked in its bars and menus.</summary>
    public class UICommandManager : Component, ISupportInitialize
    {
        public UICommandManager() { Commands = new UICommandCollection(this); }
        public UICommandManager(IContainer container) : this() { container?.Add(this); }

        public UICommandCollection Commands { get; }
        public List<UICommandBar> CommandBars { get; } = new List<UICommandBar>();
        public List<UIContextMenu> ContextMenus { get; } = new List<UIContextMenu>();
        public EditContextMenu EditContextMenu { get; } = new EditContextMenu();
        public ContainerControl ContainerControl { get; set; }
        public UIRebar TopRebar { get; set; }
        public UIRebar BottomRebar { get; set; }
        public UIRebar LeftRebar { get; set; }
        public UIRebar RightRebar { get; set; }
        public Guid Id { get; set; }
        public ImageList ImageList { get; set; }
        public ImageList LargeImageList { get; set; }
        /// <summary>
        /// LockCommandBars is only stored in this stub and does not lock the bars; each bar's own
        /// LockCommandBar hides its grip.
        /// </summary>
        public bool LockCommandBars { get; set; }
        public View View { get; set; }
        public View PopupView { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public object Tag { get; set; }

        public event CommandEventHandler CommandClick;
        public event CommandEventHandler CommandControlValueChanged;

        internal void OnCommandClick(CommandEventArgs e) => CommandClick?.Invoke(this, e);
        internal void OnCommandControlValueChanged(CommandEventArgs e) => CommandControlValueChanged?.Invoke(this, e);

        internal void RebuildBars()
        {
            foreach (var bar in CommandBars) if (bar.IsHandleCreated) bar.Rebuild();
        }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (var bar in CommandBars)
            {
                if (bar.CommandManager == null) bar.CommandManager = this;
                if (bar.Parent == null) ((Control)TopRebar ?? ContainerControl)?.Controls.Add(bar);
                bar.Rebuild();
            }
        }
    }

    /// <summary>A tool bar showing its commands as tool strip items.</summary>
    public class UICommandBar : ToolStrip, ISupportInitialize
    {
        public UICommandBar()
        {
            Commands = new UICommandCollection(this);
            Dock = DockStyle.Top;
        }

        public UICommandCollection Commands { get; }
        public UICommandManager CommandManager { get; set; }
        public string Key { get; set; }
        public ImageList LargeImageList { get; set; }
        public View View { get; set; }
        public CommandStyle CommandsStyle { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public int RowIndex { get; set; }
        public bool FullRow { get; set; }
        /// <summary>
        /// The customize, add/remove, close and merge options are only stored in this stub, so the
        /// bar shows none of the buttons or behaviour Janus gives them.
        /// </summary>
        public InheritableBoolean ShowCustomizeButton { get; set; }
        public InheritableBoolean ShowAddRemoveButton { get; set; }
        public InheritableBoolean AllowClose { get; set; }
        public InheritableBoolean AllowCustomize { get; set; }
        public InheritableBoolean AllowMerge { get; set; }

        public InheritableBoolean LockCommandBar
        {
            get { return GripStyle == ToolStripGripStyle.Hidden ? InheritableBoolean.True : InheritableBoolean.False; }
            set { GripStyle = value == InheritableBoolean.True ? ToolStripGripStyle.Hidden : ToolStripGripStyle.Visible; }
        }

        public InheritableBoolean Wrappable
        {
            get { return LayoutStyle == ToolStripLayoutStyle.Flow ? InheritableBoolean.True : InheritableBoolean.False; }
            set { LayoutStyle = value == InheritableBoolean.True ? ToolStripLayoutStyle.Flow : ToolStripLayoutStyle.HorizontalStackWithOverflow; }
        }

        internal void Rebuild()
        {
            SuspendLayout();
            UICommand.Clear(Items);
            UICommand.Fill(Items, Commands, this);
            ResumeLayout();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Rebuild();
        }

        public void BeginInit() { }
        public void EndInit() => Rebuild();
    }

    /// <summary>The docked strip that holds command bars; it takes the height (or width) of its bars.</summary>
    public class UIRebar : Panel, ISupportInitialize
    {
        public UICommandManager CommandManager { get; set; }
        public List<UICommandBar> CommandBars { get; } = new List<UICommandBar>();

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            bool side = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int size = Controls.Cast<Control>().Where(c => c.Visible).Sum(c => side ? c.Width : c.Height);
            if (side) Width = size;
            else Height = size;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A pop-up menu of commands; Show returns once the menu has closed.</summary>
    public class UIContextMenu : Component, ISupportInitialize
    {
        public UIContextMenu() { Commands = new UICommandCollection(this); }

        public UICommandCollection Commands { get; }
        public UICommandManager CommandManager { get; set; }
        public string Key { get; set; }

        public void Show(Control control)
        {
            using (var menu = new ContextMenuStrip())
            {
                UICommand.Fill(menu.Items, Commands, null);
                menu.Show(control, control.PointToClient(Cursor.Position));
                while (menu.Visible)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
