// Stand-in for the Infragistics Windows Forms controls (no registry serves them), written from the code's use:
// UltraDataSource, a row store whose band schema is set by the designer and whose rows an UltraGrid shows.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>Holds rows of cell values keyed by column key; tells a bound grid about every change.</summary>
    public class UltraDataSource : Component, ISupportInitialize
    {
        private readonly UltraDataBand band;
        private readonly UltraDataRowsCollection rows;

        public UltraDataSource()
        {
            band = new UltraDataBand("Band 0");
            band.Owner = this;
            rows = new UltraDataRowsCollection(this);
        }

        public UltraDataSource(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public UltraDataBand Band { get { return band; } }
        public UltraDataRowsCollection Rows { get { return rows; } }
        public bool UseBindingSource { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        // Change notification for the bound grid.
        internal event EventHandler SchemaChanged;
        internal event Action<UltraDataRow> RowAdded;
        internal event Action<UltraDataRow, string> CellChanged;
        internal event EventHandler RowsCleared;

        internal void OnSchemaChanged() { if (SchemaChanged != null) SchemaChanged(this, EventArgs.Empty); }
        internal void OnRowAdded(UltraDataRow row) { if (RowAdded != null) RowAdded(row); }
        internal void OnCellChanged(UltraDataRow row, string key) { if (CellChanged != null) CellChanged(row, key); }
        internal void OnRowsCleared() { if (RowsCleared != null) RowsCleared(this, EventArgs.Empty); }
    }

    public class UltraDataBand
    {
        private readonly UltraDataColumnsCollection columns;
        private readonly UltraDataBandsCollection childBands = new UltraDataBandsCollection();

        public UltraDataBand(string key)
        {
            Key = key;
            columns = new UltraDataColumnsCollection(this);
        }

        internal string Key { get; private set; }
        public UltraDataColumnsCollection Columns { get { return columns; } }
        /// <summary>Kept only: the code never fills child bands.</summary>
        public UltraDataBandsCollection ChildBands { get { return childBands; } }

        internal UltraDataSource Owner { get; set; }
    }

    public class UltraDataBandsCollection
    {
        private readonly List<UltraDataBand> items = new List<UltraDataBand>();

        public void AddRange(object[] bands)
        {
            foreach (object b in bands) items.Add((UltraDataBand)b);
        }
    }

    public class UltraDataColumn
    {
        public UltraDataColumn(string key) { Key = key; }
        internal string Key { get; private set; }
    }

    public class UltraDataColumnsCollection
    {
        private readonly UltraDataBand band;
        private readonly List<UltraDataColumn> items = new List<UltraDataColumn>();

        internal UltraDataColumnsCollection(UltraDataBand band) { this.band = band; }

        internal int Count { get { return items.Count; } }
        internal UltraDataColumn this[int index] { get { return items[index]; } }

        public void AddRange(object[] columns)
        {
            foreach (object c in columns)
            {
                UltraDataColumn col = c as UltraDataColumn ?? new UltraDataColumn(Convert.ToString(c));
                if (Exists(col.Key)) throw new ArgumentException("Column '" + col.Key + "' already exists.");
                items.Add(col);
            }
            if (band.Owner != null) band.Owner.OnSchemaChanged();
        }

        internal bool Exists(string key)
        {
            return items.Exists(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>One row of the data source: cell values by column key (null until set).</summary>
    public class UltraDataRow
    {
        private readonly UltraDataSource owner;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal UltraDataRow(UltraDataSource owner) { this.owner = owner; }

        public void SetCellValue(string key, object value)
        {
            if (!owner.Band.Columns.Exists(key)) throw new ArgumentException("Column '" + key + "' does not exist.", "key");
            values[key] = value;
            owner.OnCellChanged(this, key);
        }

        internal object GetCellValue(string key)
        {
            object v;
            return key != null && values.TryGetValue(key, out v) ? v : null;
        }
    }

    public class UltraDataRowsCollection
    {
        private readonly UltraDataSource owner;
        private readonly List<UltraDataRow> items = new List<UltraDataRow>();

        internal UltraDataRowsCollection(UltraDataSource owner) { this.owner = owner; }

        public int Count { get { return items.Count; } }

        /// <summary>Appends an empty row; the bound grid shows it at once.</summary>
        public UltraDataRow Add()
        {
            UltraDataRow row = new UltraDataRow(owner);
            items.Add(row);
            owner.OnRowAdded(row);
            return row;
        }

        public void Clear()
        {
            items.Clear();
            owner.OnRowsCleared();
        }

        internal IList<UltraDataRow> Items { get { return items; } }
    }
}
