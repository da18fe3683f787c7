// Stand-in for the Infragistics Misc controls (no registry serves them), written from the code's use:
// buttons, labels, group boxes, the expandable group box and drop-down panels on WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle { Group, None, RoundedSolid }
    public enum GroupBoxExpansionIndicator { Far }
    public enum GroupBoxViewStyle { Office2007 }
    public enum SplitButtonDisplayStyle { DropDownButtonOnly }

    /// <summary>A Button (so it serves as a form's AcceptButton/CancelButton) showing its Appearance's image.</summary>
    public class UltraButton : Button
    {
        private Appearance appearance;

        // Mono lays a button's text out in the client area less 4 px a side and draws whole lines only, so a button under
        // about 22 px high showed no text: the negative padding gives the text the client area.
        public UltraButton() { Padding = new Padding(-4); }

        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; Image = value == null ? null : value.Image as Image; }
        }

        public UIElementButtonStyle ButtonStyle { get; set; }
        public Color ImageTransparentColor { get; set; }
        public bool ShowOutline { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }

    public class UltraLabel : Label
    {
        public Appearance Appearance { get; set; }
    }

    public class UltraGroupBox : Panel, ISupportInitialize
    {
        public Appearance Appearance { get; set; }
        public new GroupBoxBorderStyle BorderStyle { get; set; }
        public Appearance ContentAreaAppearance { get; set; }
        public UIElementBorderStyle HeaderBorderStyle { get; set; }
        public GroupBoxViewStyle ViewStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraExpandableGroupBoxPanel : Panel { }

    /// <summary>A header strip with the text over an UltraExpandableGroupBoxPanel that shows only when expanded.</summary>
    public class UltraExpandableGroupBox : Control, ISupportInitialize
    {
        private const int HeaderHeight = 20;
        private bool expanded;
        private int collapsedHeight = HeaderHeight;

        public Appearance Appearance { get; set; }
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public Appearance ContentAreaAppearance { get; set; }
        public Size ExpandedSize { get; set; }
        public GroupBoxExpansionIndicator ExpansionIndicator { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public UIElementBorderStyle HeaderBorderStyle { get; set; }

        /// <summary>Expanding grows the box to ExpandedSize's height and shows the panel; collapsing shrinks it back.
        /// The width follows the layout (anchoring) either way.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                Height = value ? ExpandedSize.Height : collapsedHeight;
                PerformLayout();
                Invalidate();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (expanded) ExpandedSize = Size;
            else collapsedHeight = Height;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            foreach (Control child in Controls)
            {
                if (!(child is UltraExpandableGroupBoxPanel)) continue;
                if (expanded) child.SetBounds(1, HeaderHeight, Math.Max(0, Width - 2), Math.Max(0, Height - HeaderHeight));
                child.Visible = expanded;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle header = new Rectangle(0, 0, Width, HeaderHeight);
            Color back = HeaderAppearance != null && !HeaderAppearance.BackColor.IsEmpty ? HeaderAppearance.BackColor : SystemColors.ControlLight;
            using (Brush brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, header);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - 24, HeaderHeight), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, expanded ? "\u25B2" : "\u25BC", Font, new Rectangle(Width - 20, 0, 16, HeaderHeight),
                ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }

    /// <summary>Shows its PopupControl in a borderless window that takes the keyboard; it stays open until a click
    /// in another form, Esc or Close(). (A ToolStripDropDown neither took the keyboard nor closed on outside clicks under Mono.)</summary>
    public class UltraPopupControlContainer : Component, IMessageFilter
    {
        private Form window;

        public UltraPopupControlContainer() { }
        public UltraPopupControlContainer(IContainer container) { if (container != null) container.Add(this); }

        public Control PopupControl { get; set; }

        internal bool IsOpen { get { return window != null && window.Visible; } }
        internal event EventHandler ClosedUp;

        /// <summary>Opens the popup at the mouse position.</summary>
        public void Show() { Open(Form.ActiveForm, Cursor.Position); }

        public void Close()
        {
            if (!IsOpen) return;
            Application.RemoveMessageFilter(this);
            window.Hide();
            if (ClosedUp != null) ClosedUp(this, EventArgs.Empty);
        }

        internal void ShowUnder(Control owner) { Open(owner.FindForm(), owner.PointToScreen(new Point(0, owner.Height))); }

        private void Open(Form owner, Point screen)
        {
            if (PopupControl == null || IsOpen) return;
            if (window == null)
            {
                window = new Form();
                window.FormBorderStyle = FormBorderStyle.None;
                window.ShowInTaskbar = false;
                window.StartPosition = FormStartPosition.Manual;
                window.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Close(); } };
            }
            if (PopupControl.Parent != window)
            {
                window.Controls.Clear();
                PopupControl.Location = Point.Empty; // its place on the page it came from means nothing here
                window.Controls.Add(PopupControl);
            }
            PopupControl.Visible = true;
            window.ClientSize = PopupControl.Size;
            window.Location = screen;
            if (owner != null && owner != window && window.Owner != owner) window.Owner = owner;
            window.Show();
            Application.RemoveMessageFilter(this);
            Application.AddMessageFilter(this);
        }

        /// <summary>Closes the popup on a mouse press in another form (a list or calendar dropped from the panel is no form) and on Esc.</summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            const int WM_KEYDOWN = 0x100, WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_MBUTTONDOWN = 0x207,
                WM_NCLBUTTONDOWN = 0xA1, WM_NCRBUTTONDOWN = 0xA4;
            if (!IsOpen) return false;
            switch (m.Msg)
            {
                case WM_LBUTTONDOWN: case WM_RBUTTONDOWN: case WM_MBUTTONDOWN: case WM_NCLBUTTONDOWN: case WM_NCRBUTTONDOWN:
                    Control top = Control.FromChildHandle(m.HWnd);
                    while (top != null && top.Parent != null) top = top.Parent;
                    if (top is Form && top != window) Close();
                    return false;
                case WM_KEYDOWN:
                    if (((Keys)(int)m.WParam & Keys.KeyCode) != Keys.Escape) return false;
                    Close();
                    return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && window != null) { Application.RemoveMessageFilter(this); window.Dispose(); }
            base.Dispose(disposing);
        }
    }

    /// <summary>A button whose click opens the panel of its PopupItemProvider under it.</summary>
    public class UltraDropDownButton : Button
    {
        private DateTime closedAt = DateTime.MinValue;
        private Appearance appearance;

        // The text gets the client area as in UltraButton, less 12 px for the arrow, and ends in "..." when it is too long.
        public UltraDropDownButton() { Padding = new Padding(-4, -4, 8, -4); AutoEllipsis = true; }

        public event CancelEventHandler DroppingDown;
        public event EventHandler ClosedUp;

        /// <summary>TextHAlignAsString "Left" puts the text at the left.</summary>
        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; TextAlign = value != null && value.TextHAlignAsString == "Left" ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter; }
        }

        public UIElementButtonStyle ButtonStyle { get; set; }
        public object PopupItemKey { get; set; }
        public object PopupItemProvider { get; set; }
        public SplitButtonDisplayStyle Style { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            UltraPopupControlContainer popup = PopupItemProvider as UltraPopupControlContainer;
            // The click that closed this button's own popup does not open it again.
            if (popup == null || popup.IsOpen || (DateTime.UtcNow - closedAt).TotalMilliseconds < 300) return;
            CancelEventArgs args = new CancelEventArgs();
            if (DroppingDown != null) DroppingDown(this, args);
            if (args.Cancel) return;
            popup.ClosedUp += OnPopupClosedUp;
            popup.ShowUnder(this);
        }

        private void OnPopupClosedUp(object sender, EventArgs e)
        {
            ((UltraPopupControlContainer)sender).ClosedUp -= OnPopupClosedUp;
            closedAt = DateTime.UtcNow;
            if (ClosedUp != null) ClosedUp(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - 12, y = Height / 2 - 2; // the drop-down arrow
            e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }
    }
}
