// Stand-in for the Janus docking panels and tabbed MDI (UIPanelManager, UIPanel, UIPanelGroup; not the maker's code): written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.UI.Dock
{
    public enum PanelVisualStyle { Standard, Office2003, Office2007, Office2010 }

    public enum PanelDockStyle { Left, Right, Top, Bottom }

    public enum PanelTextAlignment { Near, Center, Far }

    public enum PanelInnerAreaStyle { Default, Solid }

    public enum ScrollMode { None, XY }

    public class PanelActionEventArgs : EventArgs
    {
        public PanelActionEventArgs(UIPanelBase panel) { Panel = panel; }
        public UIPanelBase Panel { get; }
    }

    public class MdiTab
    {
        internal MdiTab(Form form) { Form = form; }
        public Form Form { get; }
    }

    public class MdiTabGroup
    {
        internal MdiTabGroup(MdiTab[] tabs) { MdiTabs = tabs; }
        public MdiTab[] MdiTabs { get; }
    }

    public class MdiTabEventArgs : EventArgs
    {
        public MdiTabEventArgs(MdiTab tab) { Tab = tab; }
        public MdiTab Tab { get; }
    }

    public delegate void MdiTabEventHandler(object sender, MdiTabEventArgs e);

    internal static class DockHelper
    {
        /// <summary>Docks c inside the edges its siblings already take; a Fill-docked sibling still takes the rest.</summary>
        public static void DockInside(Control c)
        {
            if (c.Parent == null) return;
            c.BringToFront();
            foreach (Control s in c.Parent.Controls.Cast<Control>().Where(s => s.Dock == DockStyle.Fill).ToList()) s.BringToFront();
        }
    }

    /// <summary>A docked panel with a caption; Closed hides it.</summary>
    public class UIPanelBase : Panel, ISupportInitialize
    {
        private readonly Label caption = new Label { Dock = DockStyle.Top, Height = 22, ImageAlign = ContentAlignment.MiddleLeft };
        private bool closed;
        internal UIPanelManager OwnManager;
        private UIPanelManager Manager => OwnManager ?? (Parent as UIPanelBase)?.Manager;

        public UIPanelBase()
        {
            Controls.Add(caption);
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; caption.Text = value; }
        }

        public Guid Id { get; set; } = Guid.NewGuid();
        /// <summary>
        /// AutoHide is only stored in this stub, so the panel stays open at full size; in Janus an
        /// auto-hide panel collapses to a tab at the container's edge until it is pointed at.
        /// </summary>
        public bool AutoHide { get; set; }

        public Image Image
        {
            get { return caption.Image; }
            set { caption.Image = value; }
        }

        public PanelTextAlignment TextAlignment
        {
            get { return caption.TextAlign == ContentAlignment.MiddleCenter ? PanelTextAlignment.Center : caption.TextAlign == ContentAlignment.MiddleRight ? PanelTextAlignment.Far : PanelTextAlignment.Near; }
            set { caption.TextAlign = value == PanelTextAlignment.Center ? ContentAlignment.MiddleCenter : value == PanelTextAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }

        public bool Closed
        {
            get { return closed; }
            set
            {
                if (closed == value) return;
                closed = value;
                Visible = !value;
                Manager?.OnPanelClosedChanged(this);
            }
        }

        public void Activate()
        {
            Closed = false;
            (Parent as UIPanelGroup)?.Show(this);
            Manager?.OnPanelActivated(this);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel whose content lives in its InnerContainer.</summary>
    public class UIPanel : UIPanelBase
    {
        private UIPanelInnerContainer inner;

        public UIPanelInnerContainer InnerContainer
        {
            get { return inner; }
            set
            {
                if (inner != null) Controls.Remove(inner);
                inner = value;
                if (value == null) return;
                value.Dock = DockStyle.Fill;
                Controls.Add(value);
                value.BringToFront();
            }
        }
    }

    /// <summary>Holds child panels one above the other; a strip at its foot switches between them.</summary>
    public class UIPanelGroup : UIPanelBase
    {
        private readonly ToolStrip tabs = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden };

        public UIPanelGroup()
        {
            Controls.Add(tabs);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!(e.Control is UIPanelBase p)) return;
            p.Dock = DockStyle.Fill;
            var button = new ToolStripButton(p.Text) { Tag = p };
            button.Click += (s, a) => p.Activate();
            tabs.Items.Add(button);
            Show(p);
        }

        internal void Show(UIPanelBase p)
        {
            p.BringToFront();
            foreach (ToolStripButton b in tabs.Items) b.Checked = b.Tag == p;
        }
    }

    public class UIPanelInnerContainer : Panel
    {
    }

    public class UIPanelCollection
    {
        private readonly List<UIPanelBase> list = new List<UIPanelBase>();
        private readonly UIPanelManager owner;
        internal UIPanelCollection(UIPanelManager owner) { this.owner = owner; }
        public UIPanelBase this[int index] => list[index];
        public int Count => list.Count;
        internal IEnumerable<UIPanelBase> All => list;

        public void Add(UIPanelBase panel)
        {
            list.Add(panel);
            panel.OwnManager = owner;
            owner.Place(panel);
        }
    }

    /// <summary>Docks its panels in the container control and, with TabbedMdi, shows the MDI children as tabs.</summary>
    public class UIPanelManager : Component, ISupportInitialize, IPersistComponentSettings
    {
        private readonly Dictionary<Guid, Tuple<PanelDockStyle, Size>> dockInfo = new Dictionary<Guid, Tuple<PanelDockStyle, Size>>();
        private readonly List<MdiTab> mdiTabs = new List<MdiTab>();
        private ToolStrip mdiStrip;
        private ContainerControl container;
        private Form hookedForm;

        public UIPanelManager() { Panels = new UIPanelCollection(this); }
        public UIPanelManager(IContainer container) : this() { container?.Add(this); }

        public UIPanelCollection Panels { get; }
        public bool TabbedMdi { get; set; }
        /// <summary>
        /// VisualStyle is only stored in this stub and changes nothing that is drawn, whereas in
        /// Janus it picks how the panels and their captions are painted.
        /// </summary>
        public PanelVisualStyle VisualStyle { get; set; }
        public object Tag { get; set; }
        public bool SaveSettings { get; set; }
        public string SettingsKey { get; set; } = "";

        public ContainerControl ContainerControl
        {
            get { return container; }
            set { container = value; foreach (var p in Panels.All) Place(p); }
        }

        public event EventHandler<PanelActionEventArgs> PanelActivated;
        public event EventHandler<PanelActionEventArgs> PanelClosedChanged;
        public event MdiTabEventHandler MdiTabCreated;

        internal void OnPanelActivated(UIPanelBase p) => PanelActivated?.Invoke(this, new PanelActionEventArgs(p));
        internal void OnPanelClosedChanged(UIPanelBase p) => PanelClosedChanged?.Invoke(this, new PanelActionEventArgs(p));

        internal void Place(UIPanelBase p)
        {
            if (container == null) return;
            if (p.Parent == null) container.Controls.Add(p);
            if (p.Dock == DockStyle.None) p.Dock = DockStyle.Left;
            DockHelper.DockInside(p);
        }

        public UIPanelBase FindPanel(string name)
        {
            foreach (var p in Panels.All)
            {
                if (p.Name == name) return p;
                var inner = p.Controls.Find(name, true).OfType<UIPanelBase>().FirstOrDefault();
                if (inner != null) return inner;
            }
            return null;
        }

        public void BeginPanelInfo() => dockInfo.Clear();

        public void AddDockPanelInfo(Guid id, PanelDockStyle dock, Size size, bool unused) => dockInfo[id] = Tuple.Create(dock, size);

        // Panels do not float here: a panel always stays docked.
        public void AddFloatingPanelInfo(Guid id, Point location, Size size, bool unused) { }

        /// <summary>Docks each panel as the info given under its Id says.</summary>
        public void EndPanelInfo()
        {
            foreach (var p in Panels.All)
            {
                if (!dockInfo.TryGetValue(p.Id, out var info)) continue;
                p.Dock = info.Item1 == PanelDockStyle.Right ? DockStyle.Right : info.Item1 == PanelDockStyle.Top ? DockStyle.Top
                       : info.Item1 == PanelDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Left;
                if (info.Item2.Width > 0 && info.Item2.Height > 0) p.Size = info.Item2;
                DockHelper.DockInside(p);
            }
        }

        /// <summary>
        /// All open MDI tabs always form one group in this stub; Janus lets the user split them
        /// into several tab groups.
        /// </summary>
        public MdiTabGroup[] MdiTabGroups => mdiTabs.Count == 0 ? new MdiTabGroup[0] : new[] { new MdiTabGroup(mdiTabs.ToArray()) };

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (var p in Panels.All) Place(p);
            if (TabbedMdi && container is Form f && hookedForm == null)
            {
                hookedForm = f;
                f.MdiChildActivate += (s, e) => SyncMdiTabs();
            }
        }

        private void SyncMdiTabs()
        {
            foreach (Form child in hookedForm.MdiChildren)
            {
                if (mdiTabs.Any(t => t.Form == child) || child.IsDisposed) continue;
                var tab = new MdiTab(child);
                mdiTabs.Add(tab);
                child.FormClosed += (s, e) => { mdiTabs.Remove(tab); RefreshMdiStrip(); };
                child.TextChanged += (s, e) => RefreshMdiStrip();
                MdiTabCreated?.Invoke(this, new MdiTabEventArgs(tab));
            }
            RefreshMdiStrip();
        }

        private void RefreshMdiStrip()
        {
            if (mdiStrip == null)
            {
                mdiStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
                hookedForm.Controls.Add(mdiStrip);
                DockHelper.DockInside(mdiStrip);
            }
            mdiStrip.Items.Clear();
            foreach (var tab in mdiTabs)
            {
                var form = tab.Form;
                var b = new ToolStripButton(form.Text) { Checked = hookedForm.ActiveMdiChild == form };
                b.Click += (s, e) => form.Activate();
                mdiStrip.Items.Add(b);
            }
            mdiStrip.Visible = mdiTabs.Count > 0;
        }

        // Panel layouts are not kept between runs: the designer's layout is used every time.
        public void LoadComponentSettings() { }
        public void SaveComponentSettings() { }
        public void ResetComponentSettings() { }
    }
}
