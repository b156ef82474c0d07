// Stand-in for the Janus tab control (UITab, UITabPage; not the maker's code): written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
    public class TabEventArgs : EventArgs
    {
        public TabEventArgs(UITabPage page) { Page = page; }
        public UITabPage Page { get; }
    }

    public delegate void TabEventHandler(object sender, TabEventArgs e);

    public class UITabPage : TabPage
    {
    }

    /// <summary>A tab control of UITabPages; ShowTabs false hides the tab headers.</summary>
    public class UITab : TabControl, System.ComponentModel.ISupportInitialize
    {
        private bool showTabs = true;

        public event TabEventHandler SelectedTabChanged;

        public new UITabPage SelectedTab
        {
            get { return base.SelectedTab as UITabPage; }
            set { base.SelectedTab = value; }
        }

        public bool ShowTabs
        {
            get { return showTabs; }
            set
            {
                showTabs = value;
                Appearance = value ? TabAppearance.Normal : TabAppearance.FlatButtons;
                SizeMode = value ? TabSizeMode.Normal : TabSizeMode.Fixed;
                // Here the headers are squeezed to one pixel high rather than removed.
                ItemSize = value ? new Size(58, 18) : new Size(0, 1);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedTabChanged?.Invoke(this, new TabEventArgs(SelectedTab));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
