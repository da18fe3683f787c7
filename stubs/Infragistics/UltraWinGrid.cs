// Stand-in for the Infragistics Windows Forms controls (no registry serves them), written from the code's use:
// UltraGrid (a DataGridView in unbound mode, filled from an UltraDataSource), its layout objects, and UltraCombo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A grid of the rows of an UltraDataSource: by-key column layout, sorting, activation, selection, events.</summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        private readonly GridView view = new GridView();
        private readonly UltraGridLayout layout;
        private readonly Dictionary<UltraDataRow, UltraGridRow> rowMap = new Dictionary<UltraDataRow, UltraGridRow>();
        private object dataSource;
        private UltraDataSource source;
        private bool initializing, sortDirty, sorting, flushPosted, selectPosted, scrollPosted, baselinePosted;
        private int quiet;      // > 0 while the grid itself changes rows, selection or the current row
        private UltraGridRow lastActive;
        private string lastSelection = "";
        private int lastFirstRow = -1;
        private long sequence;  // add order, the last sort key
        private Font boldFont;

        public UltraGrid()
        {
            layout = new UltraGridLayout(this);
            view.Dock = DockStyle.Fill;
            // Users can never add or delete rows here, whatever the Override's AllowAddNew and
            // AllowDelete say; in Infragistics those settings can give the grid an add-row and let
            // the user delete rows.
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AllowUserToResizeRows = false;
            view.AllowUserToOrderColumns = true;
            // Every cell is read-only in this stub, whatever the Override's AllowUpdate or a
            // column's CellActivation and AutoEdit say; in Infragistics those settings decide
            // whether and how the user can edit a cell.
            view.ReadOnly = true;
            view.RowHeadersVisible = false;
            view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            view.BackgroundColor = SystemColors.Window;
            view.SelectionChanged += delegate { if (quiet == 0) Post(ref selectPosted, CheckSelection); };
            view.CurrentCellChanged += OnViewCurrentCellChanged;
            view.MouseDoubleClick += OnViewMouseDoubleClick;
            view.CellMouseClick += OnViewCellMouseClick;
            view.ColumnHeaderMouseClick += OnViewHeaderClick;
            view.Scroll += delegate { if (quiet == 0) Post(ref scrollPosted, CheckScroll); };
            view.CellFormatting += OnViewCellFormatting;
            MouseEventHandler forward = delegate(object s, MouseEventArgs e)
            {
                OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + view.Left, e.Y + view.Top, e.Delta));
            };
            view.MouseDown += forward;
            view.FillerMouseDown += forward;
            Controls.Add(view);
        }

        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event RowEventHandler BeforeRowActivate;
        public event CellEventHandler ClickCellButton;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event RowScrollRegionEventHandler AfterRowRegionScroll;

        public UltraGridLayout DisplayLayout { get { return layout; } }
        public RowsCollection Rows { get { return layout.Rows; } }
        public DefaultableBoolean UseFlatMode { get; set; }

        /// <summary>The UltraDataSource whose rows are shown; read back as the same instance.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                Unhook();
                dataSource = value;
                source = value as UltraDataSource;
                if (source != null)
                {
                    source.SchemaChanged += OnSourceSchemaChanged;
                    source.RowAdded += OnSourceRowAdded;
                    source.CellChanged += OnSourceCellChanged;
                    source.RowsCleared += OnSourceRowsCleared;
                }
                Rebuild();
            }
        }

        private void Unhook()
        {
            if (source == null) return;
            source.SchemaChanged -= OnSourceSchemaChanged;
            source.RowAdded -= OnSourceRowAdded;
            source.CellChanged -= OnSourceCellChanged;
            source.RowsCleared -= OnSourceRowsCleared;
            source = null;
        }

        /// <summary>The row of the current cell, or null.</summary>
        public UltraGridRow ActiveRow
        {
            // ActiveRow has no setter in this stub; in Infragistics assigning a row to ActiveRow
            // activates it, which here goes through UltraGridRow.Activate.
            get { return view.CurrentRow == null ? null : view.CurrentRow.Tag as UltraGridRow; }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }

        internal GridView View { get { return view; } }
        internal bool VerticalScrollBarVisible { get { return view.VerticalScrollVisible; } }

        /// <summary>Makes the DataGridView columns from band 0 (matched to the data source by key) and reloads the rows.</summary>
        internal void Rebuild()
        {
            if (initializing) return;
            BeginQuiet();
            try
            {
                UltraGridBand band = layout.Bands.EnsureBand();
                if (source != null)
                {
                    UltraDataColumnsCollection dataColumns = source.Band.Columns;
                    for (int i = 0; i < dataColumns.Count; i++)
                        if (band.Columns.Find(dataColumns[i].Key) == null) band.Columns.Add(new UltraGridColumn(dataColumns[i].Key));
                }
                foreach (UltraGridColumn c in band.Columns.Items) c.Detach();
                view.Rows.Clear();
                view.Columns.Clear();
                rowMap.Clear();
                foreach (UltraGridColumn c in band.Columns.Items) view.Columns.Add(c.Attach());
                view.ResetRows();
                view.SetDisplayOrder(band.Columns.Items.OrderBy(c => c.Header.Position).ThenBy(c => c.Index).Select(c => c.ViewColumn).ToList());
                view.MultiSelect = layout.Override.SelectTypeRow != SelectType.None;
                view.RowHeadersVisible = layout.Override.RowSelectors == DefaultableBoolean.True;
                if (source != null)
                    foreach (UltraDataRow r in source.Rows.Items) OnSourceRowAdded(r);
                foreach (UltraGridColumn c in band.Columns.Items) c.UpdateGlyph();
                view.FitFiller();
            }
            finally { EndQuiet(); }
            MarkSortDirty();
        }

        private void OnSourceSchemaChanged(object sender, EventArgs e) { Rebuild(); }

        private void OnSourceRowAdded(UltraDataRow data)
        {
            if (initializing || view.Columns.Count == 0) return;
            BeginQuiet();
            try
            {
                DataGridViewRow viewRow = view.AddDataRow();
                UltraGridRow row = new UltraGridRow(this, data, viewRow, sequence++);
                viewRow.Tag = row;
                rowMap[data] = row;
                foreach (DataGridViewColumn vc in view.Columns) viewRow.Cells[vc.Index].Value = data.GetCellValue(vc.Name);
                view.FitFiller();
            }
            finally { EndQuiet(); }
            MarkSortDirty();
        }

        private void OnSourceCellChanged(UltraDataRow data, string key)
        {
            UltraGridRow row;
            if (!rowMap.TryGetValue(data, out row)) return;
            DataGridViewColumn vc = view.Columns[key];
            if (vc != null) row.ViewRow.Cells[vc.Index].Value = data.GetCellValue(key);
            MarkSortDirty();
        }

        private void OnSourceRowsCleared(object sender, EventArgs e)
        {
            BeginQuiet();
            try { view.ResetRows(); rowMap.Clear(); view.FitFiller(); }
            finally { EndQuiet(); }
        }

        internal void MarkSortDirty()
        {
            sortDirty = true;
            if (flushPosted || !IsHandleCreated) return;
            flushPosted = true;
            BeginInvoke((MethodInvoker)delegate { flushPosted = false; if (!IsDisposed) EnsureSorted(); });
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (sortDirty) MarkSortDirty();
        }

        /// <summary>Puts the rows in the order of the band's sorted columns (IG order: first sorted column first).</summary>
        internal void EnsureSorted()
        {
            if (!sortDirty || sorting) return;
            sortDirty = false;
            UltraGridBand band = layout.Bands.Count > 0 ? layout.Bands[0] : null;
            if (band == null || band.SortedColumns.Count == 0 || view.DataRowCount < 2) return;
            sorting = true;
            BeginQuiet();
            try
            {
                // Mono's Sort drops the current cell: the active row comes back without scrolling to it.
                DataGridViewCell current = view.CurrentCell;
                view.Sort(new RowComparer(band.SortedColumns.ToArray()));
                if (current != null && view.CurrentCell == null) view.RestoreCurrentCell(current);
            }
            finally { EndQuiet(); sorting = false; }
            foreach (UltraGridColumn c in band.Columns.Items) c.UpdateGlyph();
        }

        /// <summary>Makes the row current (and selected); quietly, that is without raising the user events, unless told.</summary>
        internal void SetCurrentRow(UltraGridRow row, bool quietly = true)
        {
            DataGridViewColumn first = view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            if (first == null || row == null) return;
            if (quietly) BeginQuiet();
            try { view.CurrentCell = row.ViewRow.Cells[first.Index]; }
            finally { if (quietly) EndQuiet(); }
        }

        private void BeginQuiet() { quiet++; }

        // What the grid's own changes did to the selection and scrolling is taken as known (once per batch).
        private void EndQuiet()
        {
            if (--quiet == 0) Post(ref baselinePosted, TakeBaseline);
        }

        private void TakeBaseline()
        {
            baselinePosted = false;
            lastSelection = SelectionKey();
            UltraGridRow first = FirstVisibleRow();
            lastFirstRow = first == null ? -1 : first.ViewRow.Index;
        }

        private void Post(ref bool posted, Action action)
        {
            if (posted || !IsHandleCreated) return;
            posted = true;
            BeginInvoke((MethodInvoker)delegate { if (!IsDisposed) action(); });
        }

        private string SelectionKey()
        {
            return string.Join(",", view.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Tag is UltraGridRow).Select(r => ((UltraGridRow)r.Tag).Sequence).OrderBy(n => n));
        }

        // AfterSelectChange once per user change of the selected rows, after the DataGridView settled.
        private void CheckSelection()
        {
            selectPosted = false;
            string key = SelectionKey();
            if (key == lastSelection) return;
            lastSelection = key;
            if (AfterSelectChange != null) AfterSelectChange(this, new AfterSelectChangeEventArgs());
        }

        // AfterRowRegionScroll when scrolling brought another row to the top (on the grid's Scroll: Mono's DataGridView
        // moves its top row there, also while the bar's value stays at its end).
        private void CheckScroll()
        {
            scrollPosted = false;
            quiet++;  // the settling's own Scrolls post no check
            view.SettleTopRow();
            quiet--;
            UltraGridRow first = FirstVisibleRow();
            if (first == null || first.ViewRow.Index == lastFirstRow) return;
            lastFirstRow = first.ViewRow.Index;
            if (AfterRowRegionScroll != null) AfterRowRegionScroll(this, new RowScrollRegionEventArgs(new RowScrollRegion(first)));
        }

        private UltraGridRow FirstVisibleRow()
        {
            if (view.DataRowCount == 0 || !view.IsHandleCreated) return null;
            return RowAt(view.TopRowIndex);
        }

        internal void RunQuiet(Action action)
        {
            BeginQuiet();
            try { action(); }
            finally { EndQuiet(); }
        }

        internal void RaiseBeforeRowActivate(UltraGridRow row)
        {
            if (BeforeRowActivate != null) BeforeRowActivate(this, new RowEventArgs(row));
        }

        private UltraGridRow RowAt(int index)
        {
            return index >= 0 && index < view.Rows.Count ? view.Rows[index].Tag as UltraGridRow : null;
        }

        private UltraGridCell CellAt(int rowIndex, int columnIndex)
        {
            UltraGridRow row = RowAt(rowIndex);
            if (row == null || columnIndex < 0) return null;
            return row.Cells[view.Columns[columnIndex].Name];
        }

        // The user moved the current row: BeforeRowActivate for the new row (raised once it is current).
        private void OnViewCurrentCellChanged(object sender, EventArgs e)
        {
            if (view.CurrentRow != null && view.IsFiller(view.CurrentRow.Index))
            {
                if (quiet == 0) BeginInvoke((MethodInvoker)delegate { if (!IsDisposed && view.DataRowCount > 0) SetCurrentRow(RowAt(view.DataRowCount - 1), false); });
                return;
            }
            UltraGridRow row = ActiveRow;
            bool changed = row != null && row != lastActive;
            lastActive = row;
            if (changed && quiet == 0) RaiseBeforeRowActivate(row);
        }

        private void OnViewMouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = view.HitTest(e.X, e.Y);
            UltraGridCell cell = hit.Type == DataGridViewHitTestType.Cell ? CellAt(hit.RowIndex, hit.ColumnIndex) : null;
            if (e.Button == MouseButtons.Left && cell != null && DoubleClickCell != null) DoubleClickCell(this, new DoubleClickCellEventArgs(cell));
        }

        // A click of either button on a button cell raises ClickCellButton (the caller ignores right clicks itself).
        private void OnViewCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell != null && cell.Column.Style == ColumnStyle.Button && ClickCellButton != null)
                ClickCellButton(this, new CellEventArgs(cell));
        }

        private void OnViewHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            HeaderClickAction action = layout.Override.HeaderClickAction;
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0) return;
            UltraGridBand band = layout.Bands[0];
            UltraGridColumn column = band.Columns.Find(view.Columns[e.ColumnIndex].Name);
            if (column == null || column.SortIndicator == SortIndicator.Disabled) return;
            SortIndicator next = column.SortIndicator == SortIndicator.Ascending ? SortIndicator.Descending : SortIndicator.Ascending;
            if (action == HeaderClickAction.SortSingle || (ModifierKeys & Keys.Control) == 0)
                foreach (UltraGridColumn c in band.Columns.Items)
                    if (c != column && c.SortIndicator != SortIndicator.Disabled) c.SortIndicator = SortIndicator.None;
            column.SortIndicator = next;
            EnsureSorted();
        }

        // Per-row bold: the row's own Appearance.FontData.Bold, else the Override's RowAppearance.
        private void OnViewCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            UltraGridRow row = RowAt(e.RowIndex);
            if (row == null) return;
            DefaultableBoolean bold = row.BoldSetting;
            if (bold == DefaultableBoolean.Default && layout.Override.RowAppearance != null)
                bold = layout.Override.RowAppearance.FontData.Bold;
            Font font = e.CellStyle.Font ?? view.Font;
            if (bold == DefaultableBoolean.True && !font.Bold)
            {
                if (boldFont == null || boldFont.Name != font.Name || boldFont.Size != font.Size)
                {
                    if (boldFont != null) boldFont.Dispose();
                    boldFont = new Font(font, font.Style | FontStyle.Bold);
                }
                e.CellStyle.Font = boldFont;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Unhook();
                if (boldFont != null) boldFont.Dispose();
            }
            base.Dispose(disposing);
        }

        private sealed class RowComparer : IComparer
        {
            private readonly UltraGridColumn[] columns;
            public RowComparer(UltraGridColumn[] columns) { this.columns = columns; }

            public int Compare(object x, object y)
            {
                UltraGridRow a = ((DataGridViewRow)x).Tag as UltraGridRow, b = ((DataGridViewRow)y).Tag as UltraGridRow;
                if (a == null || b == null) return a == b ? 0 : a == null ? 1 : -1;  // the filler row stays last
                foreach (UltraGridColumn c in columns)
                {
                    int result = c.CompareRows(a, b);
                    if (result != 0) return c.SortIndicator == SortIndicator.Descending ? -result : result;
                }
                return a.Sequence.CompareTo(b.Sequence);
            }
        }
    }

    /// <summary>The hosted DataGridView. It ends in a blank filler row, shown while the rows overflow, so that the
    /// last row can be scrolled to the top as with Infragistics' default ScrollBounds (the code loads more history then).</summary>
    internal sealed class GridView : DataGridView
    {
        private DataGridViewRow filler;

        public GridView()
        {
            DoubleBuffered = true;
        }

        public event MouseEventHandler FillerMouseDown;

        public bool VerticalScrollVisible { get { return VerticalScrollBar.Visible; } }
        public int DataRowCount { get { return filler == null ? Rows.Count : Rows.Count - 1; } }
        public bool IsFiller(int rowIndex) { return filler != null && rowIndex == filler.Index; }

        /// <summary>Removes every row but a new filler.</summary>
        public void ResetRows()
        {
            Rows.Clear();
            filler = null;
            if (Columns.Count == 0) return;
            DataGridViewRow row = new DataGridViewRow();
            for (int i = 0; i < Columns.Count; i++) row.Cells.Add(new DataGridViewTextBoxCell());  // no button
            row.ReadOnly = true;
            row.Visible = false;
            filler = Rows[Rows.Add(row)];
        }

        public DataGridViewRow AddDataRow()
        {
            if (filler == null) return Rows[Rows.Add()];
            int index = filler.Index;
            Rows.Insert(index, 1);
            return Rows[index];
        }

        /// <summary>Shows the filler, one screen less one row high, while the rows do not fit.</summary>
        public void FitFiller()
        {
            if (filler == null) return;
            int rowHeight = DataRowCount > 0 ? Rows[0].Height : RowTemplate.Height;
            int dataAreaHeight = ClientSize.Height - (ColumnHeadersVisible ? ColumnHeadersHeight : 0) - (HorizontalScrollBar.Visible ? HorizontalScrollBar.Height : 0);
            bool overflow = DataRowCount * rowHeight > dataAreaHeight;
            if (overflow) filler.Height = Math.Max(filler.MinimumHeight, dataAreaHeight - rowHeight);
            if (filler.Visible != overflow) filler.Visible = overflow;
        }

        /// <summary>In one Scroll Mono's DataGridView moves its top row at most as far as the rows shown from the old top row
        /// allow, so a track click, a thumb drag or the wheel stopped short of the last row; the same Scroll, raised again
        /// until the top row stays, puts it where the scroll bar's value says.</summary>
        public void SettleTopRow()
        {
            System.Reflection.MethodInfo onScroll = typeof(ScrollBar).GetMethod("OnScroll", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            for (int i = 0, row = TopRowIndex, last = -2; i < Rows.Count && VerticalScrollBar.Visible && row != last; i++)
            {
                last = row;
                onScroll.Invoke(VerticalScrollBar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, VerticalScrollBar.Value) });
                row = TopRowIndex;
            }
        }

        /// <summary>The index of the row under the top edge of the data area (Mono does not keep FirstDisplayedScrollingRowIndex).</summary>
        public int TopRowIndex
        {
            get { return HitTest(Math.Min(3, Math.Max(0, Width - 1)), (ColumnHeadersVisible ? ColumnHeadersHeight : 0) + 2).RowIndex; }
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            FitFiller();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (filler != null && filler.Visible && HitTest(e.X, e.Y).RowIndex == filler.Index)
            {
                if (FillerMouseDown != null) FillerMouseDown(this, e);  // reported, but the filler is never selected
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (IsFiller(e.RowIndex))
            {
                using (Brush b = new SolidBrush(BackgroundColor)) e.Graphics.FillRectangle(b, e.CellBounds);
                e.Handled = true;
                return;
            }
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewTextBoxColumn && e.FormattedValue is string)
            {
                // Drawn as Mono draws a text cell, but with NoPrefix: Mono took "&" for a mnemonic and dropped it.
                e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.ContentForeground);
                TextRenderer.DrawText(e.Graphics, (string)e.FormattedValue, e.CellStyle.Font, new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 2, e.CellBounds.Height - 2),
                    (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.TextBoxControl | TextFormatFlags.NoPrefix);
                e.Handled = true;
                return;
            }
            base.OnCellPainting(e);
        }

        public void RestoreCurrentCell(DataGridViewCell cell)
        {
            SetCurrentCellAddressCore(cell.ColumnIndex, cell.RowIndex, true, false, false);
        }

        private static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>Shows the columns in this order. .NET shifts the other columns when one moves; Mono only
        /// re-sorts by DisplayIndex (ties by column index), so there each column is sent to the end in turn.</summary>
        public void SetDisplayOrder(IList<DataGridViewColumn> order)
        {
            for (int i = 0; i < order.Count; i++) order[i].DisplayIndex = OnMono ? Columns.Count + i : i;
        }

        /// <summary>Moves one column to a display position, the others keeping their order.</summary>
        public void MoveColumn(DataGridViewColumn column, int position)
        {
            List<DataGridViewColumn> order = Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
            order.Remove(column);
            order.Insert(Math.Max(0, Math.Min(position, order.Count)), column);
            SetDisplayOrder(order);
        }
    }

    /// <summary>A combo box styled like the grid; only its designer settings are used.</summary>
    public class UltraCombo : ComboBox, ISupportInitialize
    {
        /// <summary>
        /// In Infragistics an UltraCombo drops down a grid of its data source's rows in columns;
        /// this stub is a plain ComboBox, its DisplayLayout is tied to no grid, and CharacterCasing
        /// and DisplayStyle are only stored.
        /// </summary>
        private readonly UltraGridLayout layout = new UltraGridLayout(null);
        public UltraGridLayout DisplayLayout { get { return layout; } }
        public CharacterCasing CharacterCasing { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraGridLayout
    {
        private readonly UltraGrid grid;
        private readonly BandsCollection bands;
        private readonly RowsCollection rows;
        private readonly UltraGridOverride over = new UltraGridOverride();
        private readonly GroupByBox groupByBox = new GroupByBox();
        private readonly UIElement element;

        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            bands = new BandsCollection(this);
            rows = new RowsCollection(grid);
            element = new LayoutUIElement(grid);
        }

        internal UltraGrid Grid { get { return grid; } }

        public BandsCollection Bands { get { return bands; } }
        public BandsCollection BandsSerializer { get { return bands; } }
        public RowsCollection Rows { get { return rows; } }
        public UltraGridOverride Override { get { return over; } }
        public GroupByBox GroupByBox { get { return groupByBox; } }
        /// <summary>The grid's element: holds a RowScrollbarUIElement while the vertical scrollbar shows.</summary>
        public UIElement UIElement { get { return element; } }

        /// <summary>
        /// These layout settings are only stored in this stub. In Infragistics they shape the grid:
        /// AutoFitStyle can fit the columns to the grid's width, CaptionVisible shows a caption
        /// bar, and MaxColScrollRegions and MaxRowScrollRegions let the user split the grid into
        /// several scroll regions (here there is always one).
        /// </summary>
        public Appearance Appearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance CaptionAppearance { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public Appearance SplitterBarVerticalAppearance { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }

        private sealed class LayoutUIElement : UIElement
        {
            private readonly UltraGrid grid;
            public LayoutUIElement(UltraGrid grid) { this.grid = grid; }

            public override UIElement GetDescendant(Type type)
            {
                if (type == typeof(RowScrollbarUIElement))
                    return grid != null && grid.VerticalScrollBarVisible ? new RowScrollbarUIElement() : null;
                return base.GetDescendant(type);
            }
        }
    }

    /// <summary>Stands for the grid's vertical row scrollbar.</summary>
    public class RowScrollbarUIElement : UIElement
    {
        internal RowScrollbarUIElement() { }
    }

    /// <summary>Appearance and behaviour defaults of the grid; HeaderClickAction, SelectTypeRow, RowSelectors and RowAppearance are honoured.</summary>
    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleHeader { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public Appearance EditCellAppearance { get; set; }
        public FixedRowIndicator FixedRowIndicator { get; set; }
        public FixedRowSortOrder FixedRowSortOrder { get; set; }
        public FixedRowStyle FixedRowStyle { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public Appearance RowAlternateAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public RowSizing RowSizing { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeGroupByRow { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
        public TipStyle TipStyleScroll { get; set; }
    }

    public class GroupByBox
    {
        /// <summary>
        /// The group-by box settings are only stored and no group-by box is shown in this stub; in
        /// Infragistics the box above the rows takes dragged column headers and groups the rows by
        /// them.
        /// </summary>
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance PromptAppearance { get; set; }
    }

    public class BandsCollection
    {
        private readonly UltraGridLayout layout;
        private readonly List<UltraGridBand> items = new List<UltraGridBand>();
        private bool firstIsDefault;  // band 0 was made from the data source, so the designer's band replaces it

        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }

        public UltraGridBand this[int index]
        {
            get
            {
                if (index == 0) EnsureBand();
                return items[index];
            }
        }

        internal int Count { get { return items.Count; } }

        public void Add(UltraGridBand band)
        {
            band.Layout = layout;
            if (firstIsDefault) items.RemoveAt(0);
            firstIsDefault = false;
            items.Add(band);
            if (layout.Grid != null) layout.Grid.Rebuild();
        }

        internal UltraGridBand EnsureBand()
        {
            if (items.Count == 0)
            {
                items.Add(new UltraGridBand("Band 0", -1) { Layout = layout });
                firstIsDefault = true;
            }
            return items[0];
        }
    }

    public class UltraGridBand
    {
        private readonly ColumnsCollection columns;

        /// <summary>
        /// The key and parentIndex are ignored in this stub; in Infragistics the band keeps the key
        /// as its Key and the index links it to its parent band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
            columns = new ColumnsCollection(this);
            SortedColumns = new List<UltraGridColumn>();
        }

        public ColumnsCollection Columns { get { return columns; } }
        /// <summary>
        /// ScrollTipField is only stored here; in Infragistics that field's value shows in a tip
        /// while the scroll thumb is dragged.
        /// </summary>
        public string ScrollTipField { get; set; }

        /// <summary>Height in pixels of the column header row, with the grid's top border: where the rows start.</summary>
        public int GetColumnHeaderHeight()
        {
            GridView view = Grid == null ? null : Grid.View;
            if (view == null) return 20;
            return (view.ColumnHeadersVisible ? view.ColumnHeadersHeight : 0) + (view.BorderStyle == BorderStyle.None ? 0 : 1);
        }

        internal UltraGridLayout Layout { get; set; }
        internal UltraGrid Grid { get { return Layout == null ? null : Layout.Grid; } }
        /// <summary>Columns with an Ascending or Descending indicator, in the order they were sorted.</summary>
        internal List<UltraGridColumn> SortedColumns { get; private set; }
    }

    public class ColumnsCollection
    {
        private readonly UltraGridBand band;
        private readonly List<UltraGridColumn> items = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand band) { this.band = band; }

        public int Count { get { return items.Count; } }
        public UltraGridColumn this[int index] { get { return items[index]; } }

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn c = Find(key);
                if (c == null) throw new ArgumentException("Column '" + key + "' does not exist.", "key");
                return c;
            }
        }

        public void AddRange(object[] columns)
        {
            foreach (object c in columns) Add((UltraGridColumn)c);
        }

        internal void Add(UltraGridColumn column)
        {
            column.Band = band;
            items.Add(column);
            if (column.SortIndicator == SortIndicator.Ascending || column.SortIndicator == SortIndicator.Descending)
                band.SortedColumns.Add(column);
        }

        internal List<UltraGridColumn> Items { get { return items; } }
        internal int IndexOf(UltraGridColumn column) { return items.IndexOf(column); }
        internal UltraGridColumn Find(string key)
        {
            return items.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class UltraGridColumn
    {
        private readonly ColumnHeader header;
        private int width = 100;
        private bool hidden;
        private SortIndicator sortIndicator = SortIndicator.None;

        public UltraGridColumn(string key)
        {
            Key = key;
            header = new ColumnHeader(this);
        }

        internal string Key { get; private set; }
        internal UltraGridBand Band { get; set; }
        internal DataGridViewColumn ViewColumn { get; private set; }

        public ColumnHeader Header { get { return header; } }
        public int Index { get { return Band == null ? -1 : Band.Columns.IndexOf(this); } }
        /// <summary>
        /// Only ColumnStyle.Button changes the cell type here, and every other style gives a text
        /// column; in Infragistics the other styles, such as a check box or a drop-down, show and
        /// edit the cell in that style.
        /// </summary>
        public ColumnStyle Style { get; set; }
        public IComparer SortComparer { get; set; }
        public bool AutoEdit { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public Activation CellActivation { get; set; }
        public Appearance CellAppearance { get; set; }
        /// <summary>
        /// LockedWidth is only stored here, so the user can still resize the column; in
        /// Infragistics it keeps the user from changing the column's width.
        /// </summary>
        public bool LockedWidth { get; set; }

        public int Width
        {
            get { return ViewColumn != null ? ViewColumn.Width : width; }
            set { width = value; if (ViewColumn != null) ViewColumn.Width = Math.Max(value, ViewColumn.MinimumWidth); }
        }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; if (ViewColumn != null) ViewColumn.Visible = !value; }
        }

        /// <summary>None and Disabled leave the sort; Ascending and Descending sort the rows by this column (hidden ones too).</summary>
        public SortIndicator SortIndicator
        {
            get { return sortIndicator; }
            set
            {
                sortIndicator = value;
                if (Band == null) return;
                bool sorts = value == SortIndicator.Ascending || value == SortIndicator.Descending;
                if (!sorts) Band.SortedColumns.Remove(this);
                else if (!Band.SortedColumns.Contains(this)) Band.SortedColumns.Add(this);
                UpdateGlyph();
                if (Band.Grid != null) Band.Grid.MarkSortDirty();
            }
        }

        internal DataGridViewColumn Attach()
        {
            DataGridViewColumn vc = Style == ColumnStyle.Button ? (DataGridViewColumn)new DataGridViewButtonColumn() : new DataGridViewTextBoxColumn();
            vc.Name = Key;
            vc.HeaderText = header.Caption;
            vc.SortMode = DataGridViewColumnSortMode.Programmatic;
            vc.Width = Math.Max(width, vc.MinimumWidth);
            vc.Visible = !hidden;
            ViewColumn = vc;
            return vc;
        }

        internal void Detach()
        {
            if (ViewColumn == null) return;
            width = ViewColumn.Width;
            header.Position = ViewColumn.DisplayIndex;
            ViewColumn = null;
        }

        internal void UpdateGlyph()
        {
            if (ViewColumn == null || ViewColumn.DataGridView == null) return;
            ViewColumn.HeaderCell.SortGlyphDirection = sortIndicator == SortIndicator.Ascending ? SortOrder.Ascending
                : sortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
        }

        /// <summary>The SortComparer gets the two UltraGridCells; otherwise the values are compared.</summary>
        internal int CompareRows(UltraGridRow a, UltraGridRow b)
        {
            if (SortComparer != null) return SortComparer.Compare(a.Cells[Key], b.Cells[Key]);
            object x = a.GetCellValue(this), y = b.GetCellValue(this);
            if (x == null || x is DBNull) return y == null || y is DBNull ? 0 : -1;
            if (y == null || y is DBNull) return 1;
            if (x is string || y is string || x.GetType() != y.GetType())
                return StringComparer.CurrentCultureIgnoreCase.Compare(x.ToString(), y.ToString());
            return Comparer.Default.Compare(x, y);
        }
    }

    public class ColumnHeader
    {
        private readonly UltraGridColumn column;
        private string caption;

        internal ColumnHeader(UltraGridColumn column) { this.column = column; }

        /// <summary>The header text; the column key unless set.</summary>
        public string Caption
        {
            get { return caption ?? column.Key; }
            set { caption = value; if (column.ViewColumn != null) column.ViewColumn.HeaderText = Caption; }
        }

        /// <summary>
        /// Fixed is only stored here; in Infragistics a fixed header keeps its column in view while
        /// the other columns scroll sideways.
        /// </summary>
        public bool Fixed { get; set; }

        /// <summary>Display order among all the band's columns, hidden ones included.</summary>
        public int VisiblePosition
        {
            get { return column.ViewColumn != null ? column.ViewColumn.DisplayIndex : Position; }
            set
            {
                Position = value;
                DataGridViewColumn vc = column.ViewColumn;
                if (vc != null && vc.DataGridView != null) ((GridView)vc.DataGridView).MoveColumn(vc, value);
            }
        }

        internal int Position { get; set; }
    }

    /// <summary>The grid's rows in display order (after sorting).</summary>
    public class RowsCollection
    {
        private readonly UltraGrid grid;

        internal RowsCollection(UltraGrid grid) { this.grid = grid; }

        public int Count { get { return grid == null ? 0 : grid.View.DataRowCount; } }

        public UltraGridRow this[int index]
        {
            get
            {
                if (grid == null || index < 0 || index >= Count) throw new IndexOutOfRangeException("Row index " + index + " is out of range.");
                grid.EnsureSorted();
                return (UltraGridRow)grid.View.Rows[index].Tag;
            }
        }
    }

    public class UltraGridRow
    {
        private readonly UltraGrid grid;
        private readonly CellsCollection cells;
        private Appearance appearance;

        internal UltraGridRow(UltraGrid grid, UltraDataRow data, DataGridViewRow viewRow, long sequence)
        {
            this.grid = grid;
            Data = data;
            ViewRow = viewRow;
            Sequence = sequence;
            cells = new CellsCollection(this);
        }

        internal UltraDataRow Data { get; private set; }
        internal DataGridViewRow ViewRow { get; private set; }
        internal long Sequence { get; private set; }
        internal DefaultableBoolean BoldSetting { get { return appearance == null ? DefaultableBoolean.Default : appearance.FontData.Bold; } }
        internal UltraGrid Grid { get { return grid; } }

        /// <summary>This row's own appearance; FontData.Bold is honoured (it overrides the Override's RowAppearance).</summary>
        public Appearance Appearance
        {
            get
            {
                if (appearance == null) appearance = new Appearance();
                // Whatever the caller sets is painted at the next repaint of the row.
                if (ViewRow.Index >= 0 && grid.View.IsHandleCreated) grid.View.InvalidateRow(ViewRow.Index);
                return appearance;
            }
        }

        public CellsCollection Cells { get { return cells; } }
        public int Height { get { return ViewRow.Height; } }
        public int Index { get { grid.EnsureSorted(); return ViewRow.Index; } }

        public bool Selected
        {
            get { return ViewRow.Selected; }
            set { grid.RunQuiet(delegate { ViewRow.Selected = value; }); }
        }

        /// <summary>Makes this the ActiveRow (raising BeforeRowActivate) and scrolls it into view.</summary>
        public bool Activate()
        {
            grid.EnsureSorted();
            if (grid.ActiveRow == this) return true;
            grid.RaiseBeforeRowActivate(this);
            grid.SetCurrentRow(this);
            return grid.ActiveRow == this;
        }

        public object GetCellValue(UltraGridColumn column)
        {
            return Data.GetCellValue(column.Key);
        }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row) { this.row = row; }

        public UltraGridCell this[string key]
        {
            get
            {
                UltraGridColumn column = row.Grid.DisplayLayout.Bands[0].Columns[key];
                UltraGridCell cell;
                if (!cells.TryGetValue(column, out cell)) cells[column] = cell = new UltraGridCell(row, column);
                return cell;
            }
        }
    }

    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }

        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        /// <summary>The value stored in the data source (null until set).</summary>
        public object Value { get { return Row.GetCellValue(Column); } }
    }

    public class RowScrollRegion
    {
        internal RowScrollRegion(UltraGridRow firstRow) { FirstRow = firstRow; }
        /// <summary>The first row shown.</summary>
        public UltraGridRow FirstRow { get; private set; }
    }
}
