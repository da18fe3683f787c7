// Stand-in for the Infragistics tab control (no registry serves it), written from the code's use:
// a composite control over a WinForms TabControl with string-keyed tabs, one page per tab.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTabs
{
    public enum ScrollButtonTypes { NextPrevious }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum RelativePosition { Before, After }
    public enum ViewStyle { Standard }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class SelectedTabChangedEventArgs : EventArgs { }

    /// <summary>The page of one tab: a TabPage of the inner TabControl.</summary>
    public class UltraTabPageControl : TabPage
    {
        internal readonly UltraTab Tab;
        internal UltraTabPageControl(UltraTab tab) { Tab = tab; }
    }

    /// <summary>The page of the controls shared by every tab; the control keeps it hidden.</summary>
    public class UltraTabSharedControlsPage : Panel { }

    public class UltraTabSharedControlsCollection
    {
        private readonly List<Control> controls = new List<Control>();
        /// <summary>
        /// The controls are only kept in a list and are not added to any page, whereas the
        /// library's control shows its shared controls on every tab.
        /// </summary>
        public void AddRange(Control[] items) { controls.AddRange(items); }
    }

    public class UltraTab : KeyedSubObjectBase
    {
        private readonly UltraTabControl owner;
        private bool visible = true;

        internal UltraTab(UltraTabControl owner, string key) : base(key)
        {
            this.owner = owner;
            TabPage = new UltraTabPageControl(this);
        }

        public UltraTabPageControl TabPage { get; private set; }
        public string Text { get { return TabPage.Text; } set { TabPage.Text = value; } }
        public int Index { get { return owner.Tabs.IndexOf(this); } }

        public bool Selected
        {
            get { return owner.SelectedTab == this; }
            set { if (value) owner.SelectedTab = this; }
        }

        public bool Visible
        {
            get { return visible; }
            set { if (visible != value) { visible = value; owner.SyncPages(); } }
        }

        /// <summary>The strip scrolls its header row to the selected tab by itself (seen under Mono);
        /// the code calls this on the selected tab only.</summary>
        public void EnsureTabInView() { }

        /// <summary>Moves this tab in the visual order next to another tab.</summary>
        public void Reposition(UltraTab tab, RelativePosition position) { owner.MoveTab(this, tab, position == RelativePosition.After); }
    }

    /// <summary>The tabs in the order they were added (Index order), found by key or index.</summary>
    public class UltraTabsCollection
    {
        private readonly UltraTabControl owner;
        private readonly List<UltraTab> list = new List<UltraTab>();

        internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }
        public UltraTab this[int index] { get { return list[index]; } }

        public UltraTab this[string key]
        {
            get
            {
                UltraTab tab = Find(key);
                if (tab == null) throw new KeyNotFoundException("No tab has the key '" + key + "'.");
                return tab;
            }
        }

        public bool Exists(string key) { return Find(key) != null; }

        public UltraTab Add(string key)
        {
            if (Exists(key)) throw new ArgumentException("A tab with the key '" + key + "' exists already.");
            UltraTab tab = new UltraTab(owner, key);
            list.Add(tab);
            owner.Order.Add(tab);
            owner.SyncPages();
            return tab;
        }

        public void RemoveAt(int index)
        {
            UltraTab tab = list[index];
            list.RemoveAt(index);
            owner.Order.Remove(tab);
            owner.SyncPages();
        }

        internal int IndexOf(UltraTab tab) { return list.IndexOf(tab); }

        private UltraTab Find(string key)
        {
            return key == null ? null : list.Find(t => t.Key == key);
        }
    }

    /// <summary>The visible tabs in the order their headers show.</summary>
    public class VisibleTabsCollection
    {
        private readonly List<UltraTab> list;
        internal VisibleTabsCollection(List<UltraTab> tabs) { list = tabs; }
        public int Count { get { return list.Count; } }
        public UltraTab this[int index] { get { return list[index]; } }
    }

    public class UltraTabControl : Control, ISupportInitialize
    {
        private readonly TabControl strip = new TabControl();
        internal readonly List<UltraTab> Order = new List<UltraTab>(); // visual order, hidden tabs too
        private UltraTab lastSelected, dragTab;
        private bool syncing;
        private UltraTabSharedControlsPage sharedPage;

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            SharedControls = new UltraTabSharedControlsCollection();
            strip.Dock = DockStyle.Fill;
            strip.Multiline = false;
            Controls.Add(strip);
            strip.SelectedIndexChanged += delegate { if (!syncing) RaiseIfChanged(); };
            strip.MouseDown += OnStripMouseDown;
            strip.MouseMove += OnStripMouseMove;
            strip.MouseUp += delegate { dragTab = null; };
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabsCollection Tabs { get; private set; }
        public UltraTabSharedControlsCollection SharedControls { get; private set; }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return sharedPage; }
            // Assigning a page hides it, so nothing on it is shown; in the library the shared
            // page's controls appear on each tab.
            set { sharedPage = value; if (value != null) value.Visible = false; }
        }

        public UltraTab SelectedTab
        {
            get
            {
                UltraTabPageControl page = strip.SelectedTab as UltraTabPageControl;
                return page == null ? null : page.Tab;
            }
            set
            {
                if (value != null && value.Visible && strip.TabPages.Contains(value.TabPage))
                    strip.SelectedTab = value.TabPage;
                RaiseIfChanged();
            }
        }

        public UltraTab ActiveTab { get { return SelectedTab; } }

        /// <summary>The tab whose header is under the mouse, or null.</summary>
        public UltraTab HotTrackedTab { get { return TabAt(strip.PointToClient(MousePosition)); } }

        public VisibleTabsCollection VisibleTabs
        {
            get
            {
                List<UltraTab> shown = new List<UltraTab>();
                foreach (TabPage page in strip.TabPages) shown.Add(((UltraTabPageControl)page).Tab);
                return new VisibleTabsCollection(shown);
            }
        }

        public bool AllowTabMoving { get; set; }
        /// <summary>
        /// These appearance and style settings are only stored and the inner WinForms TabControl
        /// draws without them, whereas the library's control applies them to its tab headers and
        /// tab area.
        /// </summary>
        public Appearance Appearance { get; set; }
        public int MaxTabWidth { get; set; }
        public Infragistics.Win.UltraWinTabs.ScrollButtonTypes ScrollButtonTypes { get; set; }
        public Appearance SelectedTabAppearance { get; set; }
        public DefaultableBoolean ShowTabListButton { get; set; }
        public UIElementButtonStyle TabButtonStyle { get; set; }
        public Appearance TabHeaderAreaAppearance { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public ViewStyle ViewStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is UltraTabSharedControlsPage) e.Control.Visible = false;
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            strip.ContextMenuStrip = ContextMenuStrip; // the strip covers this control
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            strip.Focus();
        }

        internal void MoveTab(UltraTab tab, UltraTab target, bool after)
        {
            if (tab == target || !Order.Contains(target)) return;
            Order.Remove(tab);
            Order.Insert(Order.IndexOf(target) + (after ? 1 : 0), tab);
            SyncPages();
        }

        /// <summary>Makes the strip's pages the visible tabs in visual order, keeping the selection where it can.</summary>
        internal void SyncPages()
        {
            UltraTab keep = SelectedTab;
            syncing = true;
            try
            {
                List<TabPage> wanted = new List<TabPage>();
                foreach (UltraTab tab in Order) if (tab.Visible) wanted.Add(tab.TabPage);
                for (int i = strip.TabPages.Count - 1; i >= 0; i--)
                    if (!wanted.Contains(strip.TabPages[i])) strip.TabPages.RemoveAt(i);
                for (int i = 0; i < wanted.Count; i++)
                {
                    if (i < strip.TabPages.Count && strip.TabPages[i] == wanted[i]) continue;
                    if (strip.TabPages.Contains(wanted[i])) strip.TabPages.Remove(wanted[i]);
                    strip.TabPages.Insert(i, wanted[i]);
                }
                if (keep != null && wanted.Contains(keep.TabPage)) strip.SelectedTab = keep.TabPage;
                else if (strip.SelectedTab == null && strip.TabCount > 0) strip.SelectedIndex = 0;
                // Mono shows and hides pages by index as the selection changes: a selected page taken out and put back
                // left another page on show.
                foreach (Control page in strip.TabPages) page.Visible = page == strip.SelectedTab;
            }
            finally { syncing = false; }
            RaiseIfChanged();
        }

        private void RaiseIfChanged()
        {
            UltraTab now = SelectedTab;
            if (now == lastSelected) return;
            lastSelected = now;
            if (SelectedTabChanged != null) SelectedTabChanged(this, new SelectedTabChangedEventArgs());
        }

        private UltraTab TabAt(Point p)
        {
            for (int i = 0; i < strip.TabCount; i++)
                if (strip.GetTabRect(i).Contains(p)) return ((UltraTabPageControl)strip.TabPages[i]).Tab;
            return null;
        }

        private void OnStripMouseDown(object sender, MouseEventArgs e)
        {
            dragTab = e.Button == MouseButtons.Left && AllowTabMoving ? TabAt(e.Location) : null;
            OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + strip.Left, e.Y + strip.Top, e.Delta));
        }

        private void OnStripMouseMove(object sender, MouseEventArgs e)
        {
            if (dragTab == null || e.Button != MouseButtons.Left) return;
            UltraTab target = TabAt(e.Location);
            if (target != null && target != dragTab)
                MoveTab(dragTab, target, Order.IndexOf(dragTab) < Order.IndexOf(target));
        }
    }
}
