namespace ZenleVan
{
    partial class PxDotNetNewsHeadlines
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlNewsHeadlinesFill;
        private Infragistics.Win.Misc.UltraGroupBox ugrpNewsHeadlinesFill;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugNewsHeadlines;
        private System.Windows.Forms.ToolTip tltpNewsHeadlines;
        private Infragistics.Win.Misc.UltraPopupControlContainer upccSaveSearch;
        private Infragistics.Win.Misc.UltraPopupControlContainer upccSaveStory;
        private System.Diagnostics.EventLog elNewsHeadlines;
        private System.Windows.Forms.Panel pnlSaveSearch;
        private System.Windows.Forms.Panel pnlSaveStory;
        private Infragistics.Win.Misc.UltraButton ubtnSave;
        private Infragistics.Win.Misc.UltraButton ubtnSaveStory;
        private System.Windows.Forms.ListBox lstSaveSearch;
        public System.Windows.Forms.ListBox lstSaveStory;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraButton ubtnCancelSaveStory;
        private System.Windows.Forms.Label lblSearchName;
        private System.Windows.Forms.Label lblStoryName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSaveSearchName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSaveStoryName;
        private Infragistics.Win.Misc.UltraButton ubtnRemove;
        public Infragistics.Win.Misc.UltraButton ubtnRemoveSavedStories;
        private System.Windows.Forms.Label lblSaveSearchAs;
        private System.Windows.Forms.Label lblSaveStoryAs;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udtsrcNewsHeadlines;
        private System.Windows.Forms.Timer timerStory;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                System.GC.Collect();
            }
            base.Dispose(disposing);
            System.GC.SuppressFinalize(this);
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ResourceID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateTime");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Symbol");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Headline");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Provider");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Trade");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SortDateTime");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ResourceID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DateTime");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Symbol");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Headline");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Provider");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Trade");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SortDateTime");
            this.pnlNewsHeadlinesFill = new System.Windows.Forms.Panel();
            this.pnlSaveStory = new System.Windows.Forms.Panel();
            this.ugrpNewsHeadlinesFill = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlSaveSearch = new System.Windows.Forms.Panel();
            this.lblSaveSearchAs = new System.Windows.Forms.Label();
            this.lblSaveStoryAs = new System.Windows.Forms.Label();
            this.ubtnRemove = new Infragistics.Win.Misc.UltraButton();
            this.ubtnRemoveSavedStories = new Infragistics.Win.Misc.UltraButton();
            this.lblSearchName = new System.Windows.Forms.Label();
            this.lblStoryName = new System.Windows.Forms.Label();
            this.utxtSaveSearchName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtSaveStoryName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancelSaveStory = new Infragistics.Win.Misc.UltraButton();
            this.lstSaveSearch = new System.Windows.Forms.ListBox();
            this.lstSaveStory = new System.Windows.Forms.ListBox();
            this.ubtnSave = new Infragistics.Win.Misc.UltraButton();
            this.ubtnSaveStory = new Infragistics.Win.Misc.UltraButton();
            this.ugNewsHeadlines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.udtsrcNewsHeadlines = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.upccSaveSearch = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.upccSaveStory = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.tltpNewsHeadlines = new System.Windows.Forms.ToolTip(this.components);
            this.elNewsHeadlines = new System.Diagnostics.EventLog();
            this.timerStory = new System.Windows.Forms.Timer(this.components);
            this.pnlNewsHeadlinesFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpNewsHeadlinesFill)).BeginInit();
            this.ugrpNewsHeadlinesFill.SuspendLayout();
            this.pnlSaveSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSaveSearchName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSaveStoryName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugNewsHeadlines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtsrcNewsHeadlines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elNewsHeadlines)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlNewsHeadlinesFill
            // 
            this.pnlNewsHeadlinesFill.Controls.Add(this.ugrpNewsHeadlinesFill);
            this.pnlNewsHeadlinesFill.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlNewsHeadlinesFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNewsHeadlinesFill.Location = new System.Drawing.Point(0, 0);
            this.pnlNewsHeadlinesFill.Name = "pnlNewsHeadlinesFill";
            this.pnlNewsHeadlinesFill.Size = new System.Drawing.Size(1127, 504);
            this.pnlNewsHeadlinesFill.TabIndex = 0;
            // 
            // ugrpNewsHeadlinesFill
            // 
            this.ugrpNewsHeadlinesFill.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Gainsboro;
            this.ugrpNewsHeadlinesFill.Appearance = appearance1;
            this.ugrpNewsHeadlinesFill.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Group;
            this.ugrpNewsHeadlinesFill.Controls.Add(this.pnlSaveSearch);
            this.ugrpNewsHeadlinesFill.Controls.Add(this.ugNewsHeadlines);
            this.ugrpNewsHeadlinesFill.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugrpNewsHeadlinesFill.Location = new System.Drawing.Point(0, 0);
            this.ugrpNewsHeadlinesFill.Margin = new System.Windows.Forms.Padding(0);
            this.ugrpNewsHeadlinesFill.Name = "ugrpNewsHeadlinesFill";
            this.ugrpNewsHeadlinesFill.Size = new System.Drawing.Size(1127, 504);
            this.ugrpNewsHeadlinesFill.TabIndex = 8;
            // 
            // pnlSaveSearch
            // 
            this.pnlSaveSearch.BackColor = System.Drawing.Color.LightGray;
            this.pnlSaveSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSaveSearch.Controls.Add(this.lblSaveSearchAs);
            this.pnlSaveSearch.Controls.Add(this.ubtnRemove);
            this.pnlSaveSearch.Controls.Add(this.lblSearchName);
            this.pnlSaveSearch.Controls.Add(this.utxtSaveSearchName);
            this.pnlSaveSearch.Controls.Add(this.ubtnCancel);
            this.pnlSaveSearch.Controls.Add(this.lstSaveSearch);
            this.pnlSaveSearch.Controls.Add(this.ubtnSave);
            this.pnlSaveSearch.Location = new System.Drawing.Point(65, 51);
            this.pnlSaveSearch.Name = "pnlSaveSearch";
            this.pnlSaveSearch.Size = new System.Drawing.Size(312, 244);
            this.pnlSaveSearch.TabIndex = 24;
            this.pnlSaveSearch.Visible = false;
            //
            //pnlSaveStory
            //
            this.pnlSaveStory.BackColor = System.Drawing.Color.LightGray;
            this.pnlSaveStory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSaveStory.Controls.Add(this.lblSaveStoryAs);
            this.pnlSaveStory.Controls.Add(this.ubtnRemoveSavedStories);
            this.pnlSaveStory.Controls.Add(this.lblStoryName);
            this.pnlSaveStory.Controls.Add(this.utxtSaveStoryName);
            this.pnlSaveStory.Controls.Add(this.ubtnCancelSaveStory);
            this.pnlSaveStory.Controls.Add(this.lstSaveStory);
            this.pnlSaveStory.Controls.Add(this.ubtnSaveStory);
            this.pnlSaveStory.Location = new System.Drawing.Point(65, 51);
            this.pnlSaveStory.Name = "pnlSaveStory";
            this.pnlSaveStory.Size = new System.Drawing.Size(362, 244);
            this.pnlSaveStory.TabIndex = 24;
            this.pnlSaveStory.Visible = false;
            // 
            // lblSaveSearchAs
            // 
            this.lblSaveSearchAs.AutoSize = true;
            this.lblSaveSearchAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveSearchAs.Location = new System.Drawing.Point(10, 8);
            this.lblSaveSearchAs.Name = "lblSaveSearchAs";
            this.lblSaveSearchAs.Size = new System.Drawing.Size(98, 13);
            this.lblSaveSearchAs.TabIndex = 9;
            this.lblSaveSearchAs.Text = "Save Search As";
            //
            //lblSaveStoryAs
            //
            this.lblSaveStoryAs.AutoSize = true;
            this.lblSaveStoryAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveStoryAs.Location = new System.Drawing.Point(10, 8);
            this.lblSaveStoryAs.Name = "lblSaveStoryAs";
            this.lblSaveStoryAs.Size = new System.Drawing.Size(98, 13);
            this.lblSaveStoryAs.TabIndex = 9;
            this.lblSaveStoryAs.Text = "Save Bookmark";
            // 
            // ubtnRemove
            // 
            this.ubtnRemove.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ubtnRemove.Location = new System.Drawing.Point(242, 31);
            this.ubtnRemove.Name = "ubtnRemove";
            this.ubtnRemove.Size = new System.Drawing.Size(58, 21);
            this.ubtnRemove.TabIndex = 5;
            this.ubtnRemove.Text = "Remove";
            this.ubtnRemove.Click += new System.EventHandler(this.OnUbtnRemoveClick);
            //
            //ubtnRemoveSavedStories
            //
            this.ubtnRemoveSavedStories.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ubtnRemoveSavedStories.Location = new System.Drawing.Point(292, 31);
            this.ubtnRemoveSavedStories.Name = "ubtnRemoveSavedStories";
            this.ubtnRemoveSavedStories.Size = new System.Drawing.Size(58, 21);
            this.ubtnRemoveSavedStories.TabIndex = 5;
            this.ubtnRemoveSavedStories.Text = "Remove";
            this.ubtnRemoveSavedStories.Enabled = false;
            this.ubtnRemoveSavedStories.Click += new System.EventHandler(this.OnUbtnRemoveSavedStoriesClick);
            // 
            // lblSearchName
            // 
            this.lblSearchName.AutoSize = true;
            this.lblSearchName.Location = new System.Drawing.Point(8, 191);
            this.lblSearchName.Name = "lblSearchName";
            this.lblSearchName.Size = new System.Drawing.Size(75, 13);
            this.lblSearchName.TabIndex = 7;
            this.lblSearchName.Text = "Search Name:";
            //
            //lblStoryName
            //
            this.lblStoryName.AutoSize = true;
            this.lblStoryName.Location = new System.Drawing.Point(8, 191);
            this.lblStoryName.Name = "lblStoryName";
            this.lblStoryName.Size = new System.Drawing.Size(75, 13);
            this.lblStoryName.TabIndex = 7;
            this.lblStoryName.Text = "Name:";
            // 
            // utxtSaveSearchName
            // 
            this.utxtSaveSearchName.Location = new System.Drawing.Point(83, 186);
            this.utxtSaveSearchName.MaxLength = 25;
            this.utxtSaveSearchName.Name = "utxtSaveSearchName";
            this.utxtSaveSearchName.Size = new System.Drawing.Size(148, 21);
            this.utxtSaveSearchName.TabIndex = 0;
            this.utxtSaveSearchName.Text = "name of current search";
            this.utxtSaveSearchName.TextChanged += new System.EventHandler(this.OnUtxtSaveSearchNameTextChanged);
            //
            // utxtSaveStoryName
            //
            this.utxtSaveStoryName.Location = new System.Drawing.Point(83, 186);
            this.utxtSaveStoryName.MaxLength = 25;
            this.utxtSaveStoryName.Name = "utxtSaveStoryName";
            this.utxtSaveStoryName.Size = new System.Drawing.Size(148, 21);
            this.utxtSaveStoryName.TabIndex = 0;
            this.utxtSaveStoryName.Text = "name of current Story";
            this.utxtSaveStoryName.TextChanged += new System.EventHandler(this.OnUtxtSaveStoryNameTextChanged);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ubtnCancel.Location = new System.Drawing.Point(242, 213);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(58, 21);
            this.ubtnCancel.TabIndex = 3;
            this.ubtnCancel.Text = "Cancel";
            this.ubtnCancel.Click += new System.EventHandler(this.OnUbtnCancelClick);
            //
            //ubtnCancelSaveStory
            //
            this.ubtnCancelSaveStory.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ubtnCancelSaveStory.Location = new System.Drawing.Point(292, 213);
            this.ubtnCancelSaveStory.Name = "ubtnCancelSaveStory";
            this.ubtnCancelSaveStory.Size = new System.Drawing.Size(58, 21);
            this.ubtnCancelSaveStory.TabIndex = 3;
            this.ubtnCancelSaveStory.Text = "Cancel";
            this.ubtnCancelSaveStory.Click += new System.EventHandler(this.OnUbtnCancelSaveStoryClick);
            // 
            // lstSaveSearch
            // 
            this.lstSaveSearch.FormattingEnabled = true;
            this.lstSaveSearch.Location = new System.Drawing.Point(11, 31);
            this.lstSaveSearch.Name = "lstSaveSearch";
            this.lstSaveSearch.Size = new System.Drawing.Size(220, 147);
            this.lstSaveSearch.TabIndex = 4;
            // 
            // lstSaveStory
            // 
            this.lstSaveStory.FormattingEnabled = true;
            this.lstSaveStory.Location = new System.Drawing.Point(11, 31);
            this.lstSaveStory.Name = "lstSaveStory";
            this.lstSaveStory.Size = new System.Drawing.Size(270, 147);
            this.lstSaveStory.TabIndex = 4;
            this.lstSaveStory.HorizontalScrollbar = true;
            this.lstSaveSearch.ScrollAlwaysVisible = false;
            this.lstSaveStory.SelectedIndexChanged += new System.EventHandler(this.OnLstSaveStory_SelectedIndexChanged);
            this.lstSaveStory.SelectedValueChanged += new System.EventHandler(this.OnLstSaveStory_SelectedValueChanged);

            // 
            // ubtnSave
            // 
            this.ubtnSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ubtnSave.Location = new System.Drawing.Point(242, 185);
            this.ubtnSave.Name = "ubtnSave";
            this.ubtnSave.Size = new System.Drawing.Size(58, 22);
            this.ubtnSave.TabIndex = 2;
            this.ubtnSave.Text = "Save";
            this.ubtnSave.Click += new System.EventHandler(this.OnUbtnSaveClick);
            //
            //ubtnSaveStory
            //
            this.ubtnSaveStory.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ubtnSaveStory.Location = new System.Drawing.Point(292, 185);
            this.ubtnSaveStory.Name = "ubtnSaveStory";
            this.ubtnSaveStory.Size = new System.Drawing.Size(58, 22);
            this.ubtnSaveStory.TabIndex = 2;
            this.ubtnSaveStory.Text = "Save";
            this.ubtnSaveStory.Click += new System.EventHandler(this.OnUbtnSaveStoryClick);
            // 
            // ugNewsHeadlines
            // 
            this.ugNewsHeadlines.AllowDrop = true;
            this.ugNewsHeadlines.DataSource = this.udtsrcNewsHeadlines;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugNewsHeadlines.DisplayLayout.Appearance = appearance2;
            this.ugNewsHeadlines.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 71;
            ultraGridColumn2.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance3.TextHAlignAsString = "Left";
            ultraGridColumn2.CellAppearance = appearance3;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 165;
            ultraGridColumn3.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance4.TextHAlignAsString = "Center";
            ultraGridColumn3.CellAppearance = appearance4;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 155;
            ultraGridColumn4.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance5.TextHAlignAsString = "Left";
            ultraGridColumn4.CellAppearance = appearance5;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 366;
            ultraGridColumn5.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance6.TextHAlignAsString = "Center";
            ultraGridColumn5.CellAppearance = appearance6;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 161;
            ultraGridColumn6.AutoEdit = false;
            ultraGridColumn6.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance7.TextHAlignAsString = "Center";
            ultraGridColumn6.CellAppearance = appearance7;
            ultraGridColumn6.Header.Fixed = true;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.LockedWidth = true;
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn6.Width = 100;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 88;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            ultraGridBand1.ScrollTipField = "DateTime";
            this.ugNewsHeadlines.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugNewsHeadlines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugNewsHeadlines.DisplayLayout.CaptionAppearance = appearance8;
            this.ugNewsHeadlines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugNewsHeadlines.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugNewsHeadlines.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.ugNewsHeadlines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugNewsHeadlines.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.ugNewsHeadlines.DisplayLayout.MaxRowScrollRegions = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugNewsHeadlines.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance13.BackColor = System.Drawing.Color.RoyalBlue;
            appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugNewsHeadlines.DisplayLayout.Override.ActiveRowAppearance = appearance13;
            this.ugNewsHeadlines.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ugNewsHeadlines.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugNewsHeadlines.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
            this.ugNewsHeadlines.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.ugNewsHeadlines.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugNewsHeadlines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.ugNewsHeadlines.DisplayLayout.Override.BorderStyleHeader = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ugNewsHeadlines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.ugNewsHeadlines.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisWord;
            this.ugNewsHeadlines.DisplayLayout.Override.CellAppearance = appearance15;
            this.ugNewsHeadlines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugNewsHeadlines.DisplayLayout.Override.CellPadding = 0;
            appearance16.BackColor = System.Drawing.SystemColors.Highlight;
            this.ugNewsHeadlines.DisplayLayout.Override.EditCellAppearance = appearance16;
            this.ugNewsHeadlines.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this.ugNewsHeadlines.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.ugNewsHeadlines.DisplayLayout.Override.FixedRowStyle = Infragistics.Win.UltraWinGrid.FixedRowStyle.Top;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.ugNewsHeadlines.DisplayLayout.Override.GroupByRowAppearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.Silver;
            appearance18.BackColor2 = System.Drawing.Color.Silver;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance18.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance18.TextHAlignAsString = "Center";
            this.ugNewsHeadlines.DisplayLayout.Override.HeaderAppearance = appearance18;
            this.ugNewsHeadlines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ugNewsHeadlines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ugNewsHeadlines.DisplayLayout.Override.RowAlternateAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.FontData.BoldAsString = "True";
            this.ugNewsHeadlines.DisplayLayout.Override.RowAppearance = appearance20;
            this.ugNewsHeadlines.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.None;
            this.ugNewsHeadlines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugNewsHeadlines.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            this.ugNewsHeadlines.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugNewsHeadlines.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugNewsHeadlines.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugNewsHeadlines.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            this.ugNewsHeadlines.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugNewsHeadlines.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
            this.ugNewsHeadlines.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.ugNewsHeadlines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            appearance22.ForeColor = System.Drawing.Color.White;
            this.ugNewsHeadlines.DisplayLayout.SplitterBarVerticalAppearance = appearance22;
            this.ugNewsHeadlines.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ugNewsHeadlines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugNewsHeadlines.Font = new System.Drawing.Font("Arial", 9F);
            this.ugNewsHeadlines.Location = new System.Drawing.Point(1, 0);
            this.ugNewsHeadlines.MinimumSize = new System.Drawing.Size(0, 40);
            this.ugNewsHeadlines.Name = "ugNewsHeadlines";
            this.ugNewsHeadlines.Size = new System.Drawing.Size(1125, 503);
            this.ugNewsHeadlines.TabIndex = 8;
            this.ugNewsHeadlines.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ugNewsHeadlines.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnNewsHeadlinesMouseDown);
            this.ugNewsHeadlines.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugNewsHeadlines_AfterSelectChange);
            this.ugNewsHeadlines.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.OnNewsHeadlinesClickCellButton);
            this.ugNewsHeadlines.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.OnNewsHeadlinesDoubleClickCell);
            this.ugNewsHeadlines.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.OnNewsHeadlinesBeforeRowActivate);
            this.ugNewsHeadlines.AfterRowRegionScroll += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.OnNewsHeadlinesAfterRowRegionScroll);
            //
            // udtsrcNewsHeadlines
            //
            this.udtsrcNewsHeadlines.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7});
            this.udtsrcNewsHeadlines.UseBindingSource = true;
            // 
            // upccSaveSearch
            // 
            this.upccSaveSearch.PopupControl = this.pnlSaveSearch;
            //
            // upccSaveStory
            //
            this.upccSaveStory.PopupControl = this.pnlSaveStory;
            // 
            // tltpNewsHeadlines
            // 
            this.tltpNewsHeadlines.AutoPopDelay = 10000;
            this.tltpNewsHeadlines.InitialDelay = 500;
            this.tltpNewsHeadlines.ReshowDelay = 0;
            // 
            // elNewsHeadlines
            // 
            this.elNewsHeadlines.SynchronizingObject = this;
            // 
            // timerStory
            // 
            this.timerStory.Tick += new System.EventHandler(this.timerStory_Tick);
            // 
            // PxDotNetNewsHeadlines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlNewsHeadlinesFill);
            this.Name = "PxDotNetNewsHeadlines";
            this.Size = new System.Drawing.Size(1127, 504);
            this.pnlNewsHeadlinesFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugrpNewsHeadlinesFill)).EndInit();
            this.ugrpNewsHeadlinesFill.ResumeLayout(false);
            this.pnlSaveSearch.ResumeLayout(false);
            this.pnlSaveSearch.PerformLayout();
            this.pnlSaveStory.ResumeLayout(false);
            this.pnlSaveStory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSaveSearchName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSaveStoryName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugNewsHeadlines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtsrcNewsHeadlines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elNewsHeadlines)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
