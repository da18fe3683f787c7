namespace PxStoryReader
{
    partial class PxStoryReader
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PxStoryReader));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.pnlReaderToolBar = new System.Windows.Forms.Panel();
            this.ubtnHowDoI = new Infragistics.Win.Misc.UltraButton();
            this.ubtnPrint = new Infragistics.Win.Misc.UltraButton();
            this.wbwsrReaderBrowser = new System.Windows.Forms.WebBrowser();
            this.ctxMenuStripStoryRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tlStpMnItmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlReaderToolBar.SuspendLayout();
            this.ctxMenuStripStoryRightClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlReaderToolBar
            // 
            this.pnlReaderToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlReaderToolBar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlReaderToolBar.Controls.Add(this.ubtnHowDoI);
            this.pnlReaderToolBar.Controls.Add(this.ubtnPrint);
            this.pnlReaderToolBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlReaderToolBar.ForeColor = System.Drawing.Color.RoyalBlue;
            this.pnlReaderToolBar.Location = new System.Drawing.Point(0, 2);
            this.pnlReaderToolBar.Name = "pnlReaderToolBar";
            this.pnlReaderToolBar.Size = new System.Drawing.Size(508, 33);
            this.pnlReaderToolBar.TabIndex = 0;
            // 
            // ubtnHowDoI
            // 
            this.ubtnHowDoI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.ubtnHowDoI.Appearance = appearance1;
            this.ubtnHowDoI.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ubtnHowDoI.ImageTransparentColor = System.Drawing.Color.Teal;
            this.ubtnHowDoI.Location = new System.Drawing.Point(450, 4);
            this.ubtnHowDoI.Margin = new System.Windows.Forms.Padding(0);
            this.ubtnHowDoI.Name = "ubtnHowDoI";
            this.ubtnHowDoI.ShowOutline = false;
            this.ubtnHowDoI.Size = new System.Drawing.Size(26, 26);
            this.ubtnHowDoI.TabIndex = 10;
            this.toolTip1.SetToolTip(this.ubtnHowDoI, "How Do I?");
            this.ubtnHowDoI.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubtnHowDoI.Click += new System.EventHandler(this.OnUbtnHowDoIClick);
            // 
            // ubtnPrint
            // 
            this.ubtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.ubtnPrint.Appearance = appearance2;
            this.ubtnPrint.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ubtnPrint.ImageTransparentColor = System.Drawing.Color.Teal;
            this.ubtnPrint.Location = new System.Drawing.Point(476, 4);
            this.ubtnPrint.Margin = new System.Windows.Forms.Padding(0);
            this.ubtnPrint.Name = "ubtnPrint";
            this.ubtnPrint.ShowOutline = false;
            this.ubtnPrint.Size = new System.Drawing.Size(26, 26);
            this.ubtnPrint.TabIndex = 9;
            this.toolTip1.SetToolTip(this.ubtnPrint, "Print");
            this.ubtnPrint.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubtnPrint.Click += new System.EventHandler(this.OnPrintClick);
            // 
            // wbwsrReaderBrowser
            // 
            this.wbwsrReaderBrowser.AllowWebBrowserDrop = false;
            this.wbwsrReaderBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wbwsrReaderBrowser.ContextMenuStrip = this.ctxMenuStripStoryRightClick;
            this.wbwsrReaderBrowser.IsWebBrowserContextMenuEnabled = false;
            this.wbwsrReaderBrowser.Location = new System.Drawing.Point(1, 34);
            this.wbwsrReaderBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbwsrReaderBrowser.Name = "wbwsrReaderBrowser";
            this.wbwsrReaderBrowser.Size = new System.Drawing.Size(507, 320);
            this.wbwsrReaderBrowser.TabIndex = 1;
            this.wbwsrReaderBrowser.WebBrowserShortcutsEnabled = false;
            this.wbwsrReaderBrowser.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnWbwsrReaderBrowserPreviewKeyDown);
            // 
            // ctxMenuStripStoryRightClick
            // 
            this.ctxMenuStripStoryRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStpMnItmSelectAll,
            this.tlStpMnItmCopy});
            this.ctxMenuStripStoryRightClick.Name = "contextMenuStrip1";
            this.ctxMenuStripStoryRightClick.Size = new System.Drawing.Size(153, 70);
            this.ctxMenuStripStoryRightClick.Opened += new System.EventHandler(this.OnCtxMenuStripStoryRightClickOpened);
            // 
            // tlStpMnItmSelectAll
            // 
            this.tlStpMnItmSelectAll.Name = "tlStpMnItmSelectAll";
            this.tlStpMnItmSelectAll.Size = new System.Drawing.Size(152, 22);
            this.tlStpMnItmSelectAll.Text = "Select All";
            this.tlStpMnItmSelectAll.Click += new System.EventHandler(this.OnTlStpMnItmSelectAllClick);
            // 
            // tlStpMnItmCopy
            // 
            this.tlStpMnItmCopy.Name = "tlStpMnItmCopy";
            this.tlStpMnItmCopy.Size = new System.Drawing.Size(152, 22);
            this.tlStpMnItmCopy.Text = "Copy";
            this.tlStpMnItmCopy.Click += new System.EventHandler(this.OnTlStpMnItmCopyClick);
            // 
            // PxStoryReader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wbwsrReaderBrowser);
            this.Controls.Add(this.pnlReaderToolBar);
            this.Name = "PxStoryReader";
            this.Size = new System.Drawing.Size(508, 354);
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            this.pnlReaderToolBar.ResumeLayout(false);
            this.ctxMenuStripStoryRightClick.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlReaderToolBar;
        private System.Windows.Forms.WebBrowser wbwsrReaderBrowser;
        private Infragistics.Win.Misc.UltraButton ubtnPrint;
        private Infragistics.Win.Misc.UltraButton ubtnHowDoI;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip ctxMenuStripStoryRightClick;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmCopy;
    }
}
