// Stand-in for the Infragistics text editor (no registry serves it), written from the code's use:
// a TextBox whose NullText shows as a placeholder without being its Text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        private readonly Label placeholder = new Label();

        public UltraTextEditor()
        {
            placeholder.AutoSize = false;
            placeholder.Location = new Point(1, 1);
            placeholder.ForeColor = SystemColors.GrayText;
            placeholder.BackColor = SystemColors.Window;
            placeholder.Visible = false;
            placeholder.Click += delegate { Focus(); };
            Controls.Add(placeholder);
        }

        /// <summary>Shown in grey while the editor is empty and has no focus; Text stays "".</summary>
        public string NullText
        {
            get { return placeholder.Text; }
            set { placeholder.Text = value; UpdatePlaceholder(); }
        }

        public Appearance NullTextAppearance { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        private void UpdatePlaceholder()
        {
            placeholder.Font = Font;
            placeholder.Size = new Size(Math.Max(0, ClientSize.Width - 2), Math.Max(0, ClientSize.Height - 2));
            placeholder.Visible = !string.IsNullOrEmpty(placeholder.Text) && TextLength == 0 && !Focused;
        }

        protected override void OnTextChanged(EventArgs e) { UpdatePlaceholder(); base.OnTextChanged(e); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); UpdatePlaceholder(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); UpdatePlaceholder(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); UpdatePlaceholder(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); UpdatePlaceholder(); }
    }
}
