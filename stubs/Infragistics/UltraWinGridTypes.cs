// Stand-in for the Infragistics Windows Forms controls (no registry serves them), written from the code's use:
// the UltraWinGrid enums, event arguments and delegates.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    // Enums: the values the code uses, with Default as the unset value where one is needed.
    public enum Activation { AllowEdit, NoEdit }
    /// <summary>
    /// Each enum lists only some of the library's members, so names the library has (such as
    /// AllowAddNew.No) are missing here, and the numbers behind the names need not match the
    /// library's.
    /// </summary>
    public enum AllowAddNew { Default, Yes }
    public enum AllowRowSummaries { Default, True }
    public enum AutoFitStyle { None, ResizeAllColumns }
    public enum ButtonDisplayStyle { OnMouseEnter, Always }
    public enum CellClickAction { Default, EditAndSelectText }
    public enum ColumnAutoSizeMode { Default, AllRowsInBand }
    public enum ColumnStyle { Default, Button }
    public enum FixedRowIndicator { Default, None }
    public enum FixedRowSortOrder { Default, FixOrder }
    public enum FixedRowStyle { Default, Top }
    public enum HeaderClickAction { Default, SortSingle, SortMulti }
    public enum RowSelectorHeaderStyle { Default, None }
    public enum RowSizing { Default, AutoFixed }
    public enum ScrollBounds { Default, ScrollToFill }
    public enum ScrollStyle { Default, Immediate }
    public enum SelectType { Default, None, ExtendedAutoDrag }
    public enum SortIndicator { None, Ascending, Descending, Disabled }
    public enum SummaryDisplayAreas { Default, None }
    public enum TabNavigation { Default, NextControl }
    public enum TipStyle { Default, Show }
    public enum ViewStyleBand { Default, OutlookGroupBy }

    public class AfterSelectChangeEventArgs : EventArgs { }

    /// <summary>Named only by a handler the designer never wires.</summary>
    public class InitializeLayoutEventArgs : EventArgs { }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public class DoubleClickCellEventArgs : EventArgs
    {
        public DoubleClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }

    public class RowScrollRegionEventArgs : EventArgs
    {
        public RowScrollRegionEventArgs(RowScrollRegion region) { RowScrollRegion = region; }
        public RowScrollRegion RowScrollRegion { get; private set; }
    }

    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void RowScrollRegionEventHandler(object sender, RowScrollRegionEventArgs e);
}
