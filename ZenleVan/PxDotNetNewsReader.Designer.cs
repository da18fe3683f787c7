namespace ZenleVan
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.UltraWinTabs;
    using Infragistics.Win.UltraWinTabControl;

    using NETDataEngine;

    using System.Drawing.Imaging;




    public partial class PxDotNetNewsReader : System.Windows.Forms.UserControl, IPxDotNetNewsReader, IPxPreferenceServiceEvents
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.Override treeOverride1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PxDotNetNewsReader));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override treeOverride2 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override treeOverride3 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override treeOverride4 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override treeOverride5 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1_1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1_2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1_3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15_1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15_2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15_3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15_4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15_5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15_6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15_7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1_12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance_a_1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1_13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1_10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1_11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1_4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1_5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand4 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Band 1");
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand5 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Band 2");
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand6 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Band 3");
            Infragistics.Win.Appearance appearance1_6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1_7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1_8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1_9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this.ulblNewsTypesColon = new Infragistics.Win.Misc.UltraLabel();
            this.chkNewsTypes = new System.Windows.Forms.CheckBox();
            this.chkdlstNewsTypes = new System.Windows.Forms.CheckedListBox();
            this.upccSector = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.pnlSector = new System.Windows.Forms.Panel();
            this.ulblSectorsColon = new Infragistics.Win.Misc.UltraLabel();
            this.utreeSector = new Infragistics.Win.UltraWinTree.UltraTree();
            this.chkSector = new System.Windows.Forms.CheckBox();
            this.upccNewsTypes = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.pnlNewsTypes = new System.Windows.Forms.Panel();
            this.uddbtnNewsPreferences = new Infragistics.Win.Misc.UltraDropDownButton();
            this.uddbtnManageTabs = new Infragistics.Win.Misc.UltraDropDownButton();
            this.ugrpToolBar = new Infragistics.Win.Misc.UltraGroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.ubtnMainSearch = new Infragistics.Win.Misc.UltraButton();
            this.utxtSymbol = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pnlGrey = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.menustripQuickSave = new System.Windows.Forms.MenuStrip();
            this.tlStpMnItmQuickSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmHeadlineNews = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmPositionsNews = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmWatchlistNews = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmOpenOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.tssepQuickSearch = new System.Windows.Forms.ToolStripSeparator();
            this.tlStpMnItmTopStories = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmUSMarkets = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmEarnings = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmMergersAndAcquisitions = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmUpgradesAndDowngrades = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmCorporateActions = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmInsiderTrading = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmPreMarketMovers = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmPostMarketMovers = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmSavedSearches = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmSaveSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpSpSavedSearches = new System.Windows.Forms.ToolStripSeparator();
            this.tlStpMnItmSavedStories = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmSaveSelectedStory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ubtnRenameStories = new Infragistics.Win.Misc.UltraButton();
            this.lblStoryRename = new System.Windows.Forms.Label();
            this.utxtRenameStoryName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ubtnCancelRenameStory = new Infragistics.Win.Misc.UltraButton();
            this.ubtnToggleAdvancedSearch = new Infragistics.Win.Misc.UltraButton();
            this.upccQuickSearchPopup = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.upccTimeFrame = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.pnlTimeFrame = new System.Windows.Forms.Panel();
            this.cmbTimeFramePeriodValue = new System.Windows.Forms.ComboBox();
            this.cmbTimeFramePeriod = new System.Windows.Forms.ComboBox();
            this.dtpTimeFrameTo = new System.Windows.Forms.DateTimePicker();
            this.dtpTimeFrameFrom = new System.Windows.Forms.DateTimePicker();
            this.ulblTimeFrameTo = new Infragistics.Win.Misc.UltraLabel();
            this.rdoTimeFrameFrom = new System.Windows.Forms.RadioButton();
            this.rdoTimeFrameOn = new System.Windows.Forms.RadioButton();
            this.rdoTimeFrameLast = new System.Windows.Forms.RadioButton();
            this.rdoTimeFrameYesterday = new System.Windows.Forms.RadioButton();
            this.rdoTimeFrameToday = new System.Windows.Forms.RadioButton();
            this.rdoTimeFrameAll = new System.Windows.Forms.RadioButton();
            this.dtpTimeFrameOn = new System.Windows.Forms.DateTimePicker();
            this.upccProvider = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.pnlProvider = new System.Windows.Forms.Panel();
            this.utreeProvider = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ulblProvidersColon = new Infragistics.Win.Misc.UltraLabel();
            this.chkProviders = new System.Windows.Forms.CheckBox();
            this.upccLists = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.pnlLists = new System.Windows.Forms.Panel();
            this.ulblListsOpenOrder = new Infragistics.Win.Misc.UltraLabel();
            this.utreeOrders = new Infragistics.Win.UltraWinTree.UltraTree();
            this.chkOrders = new System.Windows.Forms.CheckBox();
            this.ulblListsWatchlists = new Infragistics.Win.Misc.UltraLabel();
            this.utreeWatchlists = new Infragistics.Win.UltraWinTree.UltraTree();
            this.chkWatchlists = new System.Windows.Forms.CheckBox();
            this.ulblListsPositions = new Infragistics.Win.Misc.UltraLabel();
            this.utreePositions = new Infragistics.Win.UltraWinTree.UltraTree();
            this.chkPositions = new System.Windows.Forms.CheckBox();
            this.ugrpTop = new Infragistics.Win.Misc.UltraGroupBox();
            this.uexpndgrpRefineResults = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.uexpndgrppnlAdvancedSearch = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tlpnlAdvancedToolbar = new System.Windows.Forms.TableLayoutPanel();
            this.utxtKeywords = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblKeywords = new Infragistics.Win.Misc.UltraLabel();
            this.uddbtnNewsTypes = new Infragistics.Win.Misc.UltraDropDownButton();
            this.ulblNewsTypes = new Infragistics.Win.Misc.UltraLabel();
            this.ulblTimeframe = new Infragistics.Win.Misc.UltraLabel();
            this.ulblSector = new Infragistics.Win.Misc.UltraLabel();
            this.ulblProvider = new Infragistics.Win.Misc.UltraLabel();
            this.ulblLists = new Infragistics.Win.Misc.UltraLabel();
            this.uddbtnTimeFrame = new Infragistics.Win.Misc.UltraDropDownButton();
            this.uddbtnProvider = new Infragistics.Win.Misc.UltraDropDownButton();
            this.uddbtnSector = new Infragistics.Win.Misc.UltraDropDownButton();
            this.uddbtnLists = new Infragistics.Win.Misc.UltraDropDownButton();
            this.chkTab = new System.Windows.Forms.CheckBox();
            this.ubtnAdvancedSearch = new Infragistics.Win.Misc.UltraButton();
            this.ubtnClear = new Infragistics.Win.Misc.UltraButton();
            this.pnlAdvancedToolbar = new System.Windows.Forms.Panel();
            this.utabctrlProfile = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.utscpProfileTab = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ctxMenuStripAtRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tlStpMnItmNewTab = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmNewTabEverySearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmCloseTabMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmShowHideTabs = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmSaveSearchAs = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmSaveStoryAs = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmSaveStory = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpSpFirst = new System.Windows.Forms.ToolStripSeparator();
            this.tlStpMnItmFindInAllAcct = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpSpSecond = new System.Windows.Forms.ToolStripSeparator();
            this.tlStpMnItmBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmBuyWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmSell = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmDirectedTrading = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpSpThird = new System.Windows.Forms.ToolStripSeparator();
            this.tlStpMnItmQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmLevel2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmOptionChain = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmTimeSales = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmCharts = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmResearch = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.AdvancedSearch = new Infragistics.Win.Misc.UltraButton();
            this.spltReader = new System.Windows.Forms.SplitContainer();
            this.NewsStoryBrowser = new System.Windows.Forms.WebBrowser();
            this.ctxMenuStripStoryRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tlStpMnItmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tlStpMnItmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.SearchCombo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.uddbtnQuickSearch = new Infragistics.Win.Misc.UltraDropDownButton();
            this.btnSavedSearch = new Infragistics.Win.Misc.UltraDropDownButton();
            this.tooltipShow = new System.Windows.Forms.ToolTip(this.components);
            this.saveSearchContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlSector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utreeSector)).BeginInit();
            this.pnlNewsTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpToolBar)).BeginInit();
            this.ugrpToolBar.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSymbol)).BeginInit();
            this.pnlGrey.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.menustripQuickSave.SuspendLayout();
            this.pnlTimeFrame.SuspendLayout();
            this.pnlProvider.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utreeProvider)).BeginInit();
            this.pnlLists.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utreeOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utreeWatchlists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utreePositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpTop)).BeginInit();
            this.ugrpTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uexpndgrpRefineResults)).BeginInit();
            this.uexpndgrpRefineResults.SuspendLayout();
            this.uexpndgrppnlAdvancedSearch.SuspendLayout();
            this.tlpnlAdvancedToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKeywords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utabctrlProfile)).BeginInit();
            this.utabctrlProfile.SuspendLayout();
            this.utscpProfileTab.SuspendLayout();
            this.ctxMenuStripAtRightClick.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.spltReader.Panel1.SuspendLayout();
            this.spltReader.Panel2.SuspendLayout();
            this.spltReader.SuspendLayout();
            this.ctxMenuStripStoryRightClick.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SearchCombo)).BeginInit();
            this.SuspendLayout();
            // 
            // ulblNewsTypesColon
            // 
            this.ulblNewsTypesColon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblNewsTypesColon.Location = new System.Drawing.Point(10, 8);
            this.ulblNewsTypesColon.Name = "ulblNewsTypesColon";
            this.ulblNewsTypesColon.Size = new System.Drawing.Size(79, 14);
            this.ulblNewsTypesColon.TabIndex = 6;
            this.ulblNewsTypesColon.Text = "News Types:";
            // 
            // chkNewsTypes
            // 
            this.chkNewsTypes.AutoSize = true;
            this.chkNewsTypes.Checked = true;
            this.chkNewsTypes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNewsTypes.Location = new System.Drawing.Point(105, 8);
            this.chkNewsTypes.Name = "chkNewsTypes";
            this.chkNewsTypes.Size = new System.Drawing.Size(99, 17);
            this.chkNewsTypes.TabIndex = 3;
            this.chkNewsTypes.Text = "All News Types";
            this.chkNewsTypes.UseVisualStyleBackColor = true;
            this.chkNewsTypes.Click += new System.EventHandler(this.OnChkNewsTypesClick);
            // 
            // chkdlstNewsTypes
            // 
            this.chkdlstNewsTypes.CheckOnClick = true;
            this.chkdlstNewsTypes.Location = new System.Drawing.Point(10, 30);
            this.chkdlstNewsTypes.Name = "chkdlstNewsTypes";
            this.chkdlstNewsTypes.Size = new System.Drawing.Size(194, 109);
            this.chkdlstNewsTypes.TabIndex = 2;
            this.chkdlstNewsTypes.ThreeDCheckBoxes = true;
            this.chkdlstNewsTypes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.OnChkdlstNewsTypesItemCheck);
            // 
            // upccSector
            // 
            this.upccSector.PopupControl = this.pnlSector;
            // 
            // pnlSector
            // 
            this.pnlSector.BackColor = System.Drawing.Color.LightGray;
            this.pnlSector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSector.Controls.Add(this.ulblSectorsColon);
            this.pnlSector.Controls.Add(this.utreeSector);
            this.pnlSector.Controls.Add(this.chkSector);
            this.pnlSector.Location = new System.Drawing.Point(714, 0);
            this.pnlSector.Name = "pnlSector";
            this.pnlSector.Size = new System.Drawing.Size(212, 166);
            this.pnlSector.TabIndex = 4;
            this.pnlSector.Visible = false;
            // 
            // lblStoryRename
            // 
            this.lblStoryRename.AutoSize = true;
            this.lblStoryRename.Location = new System.Drawing.Point(8, 14);
            this.lblStoryRename.Name = "lblStoryRename";
            this.lblStoryRename.Size = new System.Drawing.Size(65, 13);
            this.lblStoryRename.TabIndex = 7;
            this.lblStoryRename.Text = "&New name:";
            // 
            // utxtRenameStoryName
            // 
            this.utxtRenameStoryName.Location = new System.Drawing.Point(72, 10);
            this.utxtRenameStoryName.MaxLength = 25;
            this.utxtRenameStoryName.Name = "utxtRenameStoryName";
            this.utxtRenameStoryName.Size = new System.Drawing.Size(300, 21);
            this.utxtRenameStoryName.TabIndex = 0;
            this.utxtRenameStoryName.Text = "";
            // 
            // ubtnRenameStories
            // 
            this.ubtnRenameStories.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ubtnRenameStories.Location = new System.Drawing.Point(240, 49);
            this.ubtnRenameStories.Name = "ubtnRenameStories";
            this.ubtnRenameStories.Size = new System.Drawing.Size(60, 21);
            this.ubtnRenameStories.TabIndex = 5;
            this.ubtnRenameStories.Text = "Save";
            // 
            // ubtnCancelRenameStory
            // 
            this.ubtnCancelRenameStory.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ubtnCancelRenameStory.Location = new System.Drawing.Point(310, 49);
            this.ubtnCancelRenameStory.Name = "ubtnCancelRenameStory";
            this.ubtnCancelRenameStory.Size = new System.Drawing.Size(60, 21);
            this.ubtnCancelRenameStory.TabIndex = 5;
            this.ubtnCancelRenameStory.Text = "Cancel";
            // 
            // ulblSectorsColon
            // 
            this.ulblSectorsColon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblSectorsColon.Location = new System.Drawing.Point(9, 9);
            this.ulblSectorsColon.Name = "ulblSectorsColon";
            this.ulblSectorsColon.Size = new System.Drawing.Size(90, 13);
            this.ulblSectorsColon.TabIndex = 6;
            this.ulblSectorsColon.Text = "Sectors:";
            // 
            // utreeSector
            // 
            this.utreeSector.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utreeSector.Location = new System.Drawing.Point(9, 30);
            this.utreeSector.Name = "utreeSector";
            this.utreeSector.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            treeOverride1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            treeOverride1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnDisplay;
            this.utreeSector.Override = treeOverride1;
            this.utreeSector.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.utreeSector.Size = new System.Drawing.Size(191, 124);
            this.utreeSector.TabIndex = 4;
            this.utreeSector.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnUtreeSectorMouseDown);
            this.utreeSector.BeforeCheck += new Infragistics.Win.UltraWinTree.BeforeCheckEventHandler(this.OnUtreeSectorBeforeCheck);
            // 
            // chkSector
            // 
            this.chkSector.AutoSize = true;
            this.chkSector.Checked = true;
            this.chkSector.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSector.Location = new System.Drawing.Point(105, 7);
            this.chkSector.Name = "chkSector";
            this.chkSector.Size = new System.Drawing.Size(76, 17);
            this.chkSector.TabIndex = 3;
            this.chkSector.Text = "All Sectors";
            this.chkSector.UseVisualStyleBackColor = true;
            this.chkSector.Click += new System.EventHandler(this.OnChkSectorClick);
            // 
            // upccNewsTypes
            // 
            this.upccNewsTypes.PopupControl = this.pnlNewsTypes;
            // 
            // pnlNewsTypes
            // 
            this.pnlNewsTypes.BackColor = System.Drawing.Color.LightGray;
            this.pnlNewsTypes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNewsTypes.Controls.Add(this.ulblNewsTypesColon);
            this.pnlNewsTypes.Controls.Add(this.chkNewsTypes);
            this.pnlNewsTypes.Controls.Add(this.chkdlstNewsTypes);
            this.pnlNewsTypes.Location = new System.Drawing.Point(40, 0);
            this.pnlNewsTypes.Name = "pnlNewsTypes";
            this.pnlNewsTypes.Size = new System.Drawing.Size(216, 166);
            this.pnlNewsTypes.TabIndex = 3;
            this.pnlNewsTypes.Visible = false;
            // 
            // uddbtnNewsPreferences
            // 
            this.uddbtnNewsPreferences.Anchor = AnchorStyles.Right | AnchorStyles.Top;

            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.uddbtnNewsPreferences.Appearance = appearance7;
            this.uddbtnNewsPreferences.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.uddbtnNewsPreferences.Location = new System.Drawing.Point(799, 15);
            this.uddbtnNewsPreferences.Name = "uddbtnNewsPreferences";
            this.uddbtnNewsPreferences.Size = new System.Drawing.Size(117, 23);

            this.uddbtnNewsPreferences.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.uddbtnNewsPreferences.TabIndex = 10;
            this.uddbtnNewsPreferences.Text = "News Preferences";
            this.uddbtnNewsPreferences.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // uddbtnManageTabs
            // 
            this.uddbtnManageTabs.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.ForeColor = System.Drawing.Color.White;
            this.uddbtnManageTabs.Appearance = appearance5;
            this.uddbtnManageTabs.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ButtonSoft;
            this.uddbtnManageTabs.Location = new System.Drawing.Point(697, 15);
            this.uddbtnManageTabs.Name = "uddbtnManageTabs";
            this.uddbtnManageTabs.Size = new System.Drawing.Size(99, 23);

            this.uddbtnManageTabs.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.uddbtnManageTabs.TabIndex = 9;
            this.uddbtnManageTabs.Text = "Manage Tabs";
            this.uddbtnManageTabs.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ugrpToolBar
            // 
            this.ugrpToolBar.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            appearance2.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance2.BackColor2 = System.Drawing.Color.WhiteSmoke;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            appearance2.BorderColor3DBase = System.Drawing.Color.Silver;
            this.ugrpToolBar.Appearance = appearance2;
            this.ugrpToolBar.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            appearance10.BackColor = System.Drawing.Color.Gainsboro;
            appearance10.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            this.ugrpToolBar.ContentAreaAppearance = appearance10;
            this.ugrpToolBar.Controls.Add(this.toolStrip1);
            this.ugrpToolBar.Controls.Add(this.ubtnMainSearch);
            this.ugrpToolBar.Controls.Add(this.utxtSymbol);
            this.ugrpToolBar.Controls.Add(this.pnlGrey);
            this.ugrpToolBar.Controls.Add(this.menustripQuickSave);
            this.ugrpToolBar.Controls.Add(this.ubtnToggleAdvancedSearch);
            this.ugrpToolBar.Location = new System.Drawing.Point(-1, 0);
            this.ugrpToolBar.Name = "ugrpToolBar";
            this.ugrpToolBar.Size = new System.Drawing.Size(934, 37);
            this.ugrpToolBar.TabIndex = 8;
            this.ugrpToolBar.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.Gainsboro;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButton1,this.toolStripButton2,this.toolStripButton3 });
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(861, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(72, 36);
            this.toolStrip1.TabIndex = 19;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Teal;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 33);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Update News";
            this.toolStripButton1.Click += new System.EventHandler(this.OnUbtnUpdateNewsClick);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Teal;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 33);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.ToolTipText = "How do I?";
            this.toolStripButton2.Click += new System.EventHandler(this.OnUbtnHowDoIClick);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Teal;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 33);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Print";
            this.toolStripButton3.Click += new System.EventHandler(this.OnPrintClick);
            // 
            // ubtnMainSearch
            // 
            appearance8.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance8.BackColorDisabled2 = System.Drawing.Color.Transparent;
            appearance8.ForeColorDisabled = System.Drawing.Color.Gainsboro;
            this.ubtnMainSearch.Appearance = appearance8;
            this.ubtnMainSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ubtnMainSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ubtnMainSearch.Location = new System.Drawing.Point(126, 7);
            this.ubtnMainSearch.Name = "ubtnMainSearch";
            this.ubtnMainSearch.Size = new System.Drawing.Size(55, 23);
            this.ubtnMainSearch.TabIndex = 17;
            this.ubtnMainSearch.Text = "Search";
            this.tooltipShow.SetToolTip(this.ubtnMainSearch, "New Search based only on Symbols or Keywords");          
            this.ubtnMainSearch.Click += new System.EventHandler(this.OnUbtnMainSearchClick);
            // 
            // utxtSymbol
            // 
            this.utxtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.utxtSymbol.Location = new System.Drawing.Point(34, 8);
            this.utxtSymbol.Name = "utxtSymbol";
            this.utxtSymbol.NullText = "Enter Symbols";
            this.utxtSymbol.Size = new System.Drawing.Size(86, 21);
            this.utxtSymbol.TabIndex = 12;
            this.tooltipShow.SetToolTip(this.utxtSymbol, "Enter Symbols and click the Search button.");            
            this.utxtSymbol.TextChanged += new System.EventHandler(this.OnUtxtSymbolTextChanged);
            this.utxtSymbol.Leave += new System.EventHandler(this.OnUtxtSymbolLostFocus);
            this.utxtSymbol.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnUtxtSymbolKeywordKeyUp);
            // 
            // pnlGrey
            // 
            this.pnlGrey.BackColor = System.Drawing.Color.LightSlateGray;
            this.pnlGrey.Controls.Add(this.toolStrip2);
            this.pnlGrey.Location = new System.Drawing.Point(10, 2);
            this.pnlGrey.Name = "pnlGrey";
            this.pnlGrey.Size = new System.Drawing.Size(113, 36);
            this.pnlGrey.TabIndex = 11;
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.BackColor = System.Drawing.Color.LightSlateGray;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButton4 });
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip2.Location = new System.Drawing.Point(1, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip2.Size = new System.Drawing.Size(392, 36);
            this.toolStrip2.Stretch = true;
            this.toolStrip2.TabIndex = 20;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton4.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 36);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.Click += new System.EventHandler(this.OnTogglelinkClicked);
            // 
            // menustripQuickSave
            // 
            this.menustripQuickSave.BackColor = System.Drawing.Color.Transparent;
            this.menustripQuickSave.Dock = System.Windows.Forms.DockStyle.None;
            this.menustripQuickSave.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.menustripQuickSave.GripMargin = new System.Windows.Forms.Padding(0);
            this.menustripQuickSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStpMnItmQuickSearch,
            this.tlStpMnItmSavedSearches,
            this.tlStpMnItmSavedStories});
            this.menustripQuickSave.Location = new System.Drawing.Point(313, 6);
            this.menustripQuickSave.Name = "menustripQuickSave";
            this.menustripQuickSave.Padding = new System.Windows.Forms.Padding(0);
            this.menustripQuickSave.Size = new System.Drawing.Size(206, 24);
            this.menustripQuickSave.TabIndex = 10;
            // 
            // tlStpMnItmQuickSearch
            // 
            this.tlStpMnItmQuickSearch.AutoSize = false;
            this.tlStpMnItmQuickSearch.BackColor = System.Drawing.Color.Transparent;
            this.tlStpMnItmQuickSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStpMnItmHeadlineNews,
            this.tlStpMnItmPositionsNews,
            this.tlStpMnItmWatchlistNews,
            this.tlStpMnItmOpenOrders,
            this.tssepQuickSearch,
            this.tlStpMnItmTopStories,
            this.tlStpMnItmUSMarkets,
            this.tlStpMnItmEarnings,
            this.tlStpMnItmMergersAndAcquisitions,
            this.tlStpMnItmUpgradesAndDowngrades,
            this.tlStpMnItmCorporateActions,
            this.tlStpMnItmInsiderTrading,
            this.tlStpMnItmPreMarketMovers,
            this.tlStpMnItmPostMarketMovers});
            this.tlStpMnItmQuickSearch.Image = ((System.Drawing.Image)(resources.GetObject("tlStpMnItmQuickSearch.Image")));
            this.tlStpMnItmQuickSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tlStpMnItmQuickSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlStpMnItmQuickSearch.Name = "tlStpMnItmQuickSearch";
            this.tlStpMnItmQuickSearch.Size = new System.Drawing.Size(100, 24);
            this.tlStpMnItmQuickSearch.Text = "Quick Searches";
            this.tlStpMnItmQuickSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tlStpMnItmQuickSearch.ToolTipText = "Select from predefined news searches";
            this.tlStpMnItmQuickSearch.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnTlStpMnItmQuickSearchDropDownItemClicked);
            // 
            // tlStpMnItmHeadlineNews
            // 
            this.tlStpMnItmHeadlineNews.Name = "tlStpMnItmHeadlineNews";
            this.tlStpMnItmHeadlineNews.Size = new System.Drawing.Size(215, 22);
            this.tlStpMnItmHeadlineNews.Text = "Headline News";
            // 
            // tlStpMnItmPositionsNews
            // 
            this.tlStpMnItmPositionsNews.Name = "tlStpMnItmPositionsNews";
            this.tlStpMnItmPositionsNews.Size = new System.Drawing.Size(215, 22);
            this.tlStpMnItmPositionsNews.Text = "Positions News";
            //
            //tlStpMnItmWatchlistNews
            //
            this.tlStpMnItmWatchlistNews.Name = "tlStpMnItmWatchlistNews";
            this.tlStpMnItmWatchlistNews.Size = new System.Drawing.Size(215, 22);
            this.tlStpMnItmWatchlistNews.Text = "Watchlist News";
            //
            //tlStpMnItmOpenOrders
            //
            this.tlStpMnItmOpenOrders.Name = "tlStpMnItmOpenOrders";
            this.tlStpMnItmOpenOrders.Size = new System.Drawing.Size(215, 22);
            this.tlStpMnItmOpenOrders.Text = "Open Orders News";
            // 
            // tssepQuickSearch
            // 
            this.tssepQuickSearch.Name = "tssepQuickSearch";
            this.tssepQuickSearch.Size = new System.Drawing.Size(212, 6);
            // 
            // tlStpMnItmTopStories
            // 
            this.tlStpMnItmTopStories.Name = "tlStpMnItmTopStories";
            this.tlStpMnItmTopStories.Size = new System.Drawing.Size(215, 22);
            this.tlStpMnItmTopStories.Text = "Top Stories";
            // 
            // tlStpMnItmUSMarkets
            // 
            this.tlStpMnItmUSMarkets.Name = "tlStpMnItmUSMarkets";
            this.tlStpMnItmUSMarkets.Size = new System.Drawing.Size(215, 22);
            this.tlStpMnItmUSMarkets.Text = "US Markets";
            // 
            // tlStpMnItmEarnings
            // 
            this.tlStpMnItmEarnings.Name = "tlStpMnItmEarnings";
            this.tlStpMnItmEarnings.Size = new System.Drawing.Size(215, 22);
            this.tlStpMnItmEarnings.Text = "Earnings";
            // 
            // tlStpMnItmMergersAndAcquisitions
            // 
            this.tlStpMnItmMergersAndAcquisitions.Name = "tlStpMnItmMergersAndAcquisitions";
            this.tlStpMnItmMergersAndAcquisitions.Size = new System.Drawing.Size(215, 22);
            this.tlStpMnItmMergersAndAcquisitions.Text = "Mergers and Acquisitions";
            // 
            // tlStpMnItmUpgradesAndDowngrades
            // 
            this.tlStpMnItmUpgradesAndDowngrades.Name = "tlStpMnItmUpgradesAndDowngrades";
            this.tlStpMnItmUpgradesAndDowngrades.Size = new System.Drawing.Size(215, 22);
            this.tlStpMnItmUpgradesAndDowngrades.Text = "Upgrades and Downgrades";
            // 
            // tlStpMnItmCorporateActions
            // 
            this.tlStpMnItmCorporateActions.Name = "tlStpMnItmCorporateActions";
            this.tlStpMnItmCorporateActions.Size = new System.Drawing.Size(215, 22);
            this.tlStpMnItmCorporateActions.Text = "Corporate Actions";
            // 
            // tlStpMnItmInsiderTrading
            // 
            this.tlStpMnItmInsiderTrading.Name = "tlStpMnItmInsiderTrading";
            this.tlStpMnItmInsiderTrading.Size = new System.Drawing.Size(215, 22);
            this.tlStpMnItmInsiderTrading.Text = "Insider Trading";
            // 
            // tlStpMnItmPreMarketMovers
            // 
            this.tlStpMnItmPreMarketMovers.Name = "tlStpMnItmPreMarketMovers";
            this.tlStpMnItmPreMarketMovers.Size = new System.Drawing.Size(215, 22);
            this.tlStpMnItmPreMarketMovers.Text = "Pre Market Movers";
            // 
            // tlStpMnItmPostMarketMovers
            // 
            this.tlStpMnItmPostMarketMovers.Name = "tlStpMnItmPostMarketMovers";
            this.tlStpMnItmPostMarketMovers.Size = new System.Drawing.Size(215, 22);
            this.tlStpMnItmPostMarketMovers.Text = "Post Market Movers";
            // 
            // tlStpMnItmSavedSearches
            // 
            this.tlStpMnItmSavedSearches.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStpMnItmSaveSearch,
            this.tlStpSpSavedSearches});
            this.tlStpMnItmSavedSearches.Image = ((System.Drawing.Image)(resources.GetObject("tlStpMnItmSavedSearches.Image")));
            this.tlStpMnItmSavedSearches.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tlStpMnItmSavedSearches.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlStpMnItmSavedSearches.Name = "tlStpMnItmSavedSearches";
            this.tlStpMnItmSavedSearches.Size = new System.Drawing.Size(104, 24);
            this.tlStpMnItmSavedSearches.Text = "Saved Searches";
            this.tlStpMnItmSavedSearches.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tlStpMnItmSavedSearches.ToolTipText = "Select from searches you have saved.";
            this.tlStpMnItmSavedSearches.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnTlStpMnItmSavedSearchesDropDownItemClicked);
            this.tlStpMnItmSavedSearches.DropDownOpening += new System.EventHandler(this.OnTlStpMnItmSavedSearchesDropDownOpening);
            // 
            // tlStpMnItmSaveSearch
            // 
            this.tlStpMnItmSaveSearch.Name = "tlStpMnItmSaveSearch";
            this.tlStpMnItmSaveSearch.Size = new System.Drawing.Size(172, 22);
            this.tlStpMnItmSaveSearch.Text = "Save Search As...";
            this.tlStpMnItmSaveSearch.Click += new System.EventHandler(this.OnTlStpMnItmSaveSearchClick);
            // 
            // tlStpSpSavedSearches
            // 
            this.tlStpSpSavedSearches.Name = "tlStpSpSavedSearches";
            this.tlStpSpSavedSearches.Size = new System.Drawing.Size(169, 6);
            // 
            // tlStpMnItmSavedStories
            // 
            this.tlStpMnItmSavedStories.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStpMnItmSaveSelectedStory,
            this.toolStripSeparator3});
            this.tlStpMnItmSavedStories.Image = ((System.Drawing.Image)(resources.GetObject("tlStpMnItmSavedSearches.Image")));
            this.tlStpMnItmSavedStories.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tlStpMnItmSavedStories.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tlStpMnItmSavedStories.Name = "tlStpMnItmSavedStories";
            this.tlStpMnItmSavedStories.Size = new System.Drawing.Size(93, 24);
            this.tlStpMnItmSavedStories.Text = "Bookmarks";
            this.tlStpMnItmSavedStories.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tlStpMnItmSavedStories.ToolTipText = "Select from stories you have saved.";
            this.tlStpMnItmSavedStories.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnTlStpMnItmSavedStoriesDropDownItemClicked);
            this.tlStpMnItmSavedStories.DropDownOpening += new System.EventHandler(this.OnTlStpMnItmSavedStoriesDropDownOpening);
            // 
            // tlStpMnItmSaveSelectedStory
            // 
            this.tlStpMnItmSaveSelectedStory.Name = "tlStpMnItmSaveSelectedStory";
            this.tlStpMnItmSaveSelectedStory.Size = new System.Drawing.Size(194, 22);
            this.tlStpMnItmSaveSelectedStory.Text = "Bookmark Selected Story";
            this.tlStpMnItmSaveSelectedStory.Click += new System.EventHandler(this.OnTlStpMnItmSaveSelectedStoryClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(191, 6);
            // 
            // ubtnToggleAdvancedSearch
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.ubtnToggleAdvancedSearch.Appearance = appearance12;
            this.ubtnToggleAdvancedSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ubtnToggleAdvancedSearch.Location = new System.Drawing.Point(185, 7);
            this.ubtnToggleAdvancedSearch.Name = "ubtnToggleAdvancedSearch";
            this.ubtnToggleAdvancedSearch.Size = new System.Drawing.Size(129, 23);
            this.ubtnToggleAdvancedSearch.TabIndex = 1;
            this.ubtnToggleAdvancedSearch.Text = "Advanced Search >>";
            this.tooltipShow.SetToolTip(this.ubtnToggleAdvancedSearch, "Add additional search criteria for a New Search"); 
            this.ubtnToggleAdvancedSearch.Click += new System.EventHandler(this.OnUbtnToggleAdvancedSearchClick);
            // 
            // upccTimeFrame
            // 
            this.upccTimeFrame.PopupControl = this.pnlTimeFrame;
            // 
            // pnlTimeFrame
            // 
            this.pnlTimeFrame.BackColor = System.Drawing.Color.LightGray;
            this.pnlTimeFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTimeFrame.Controls.Add(this.cmbTimeFramePeriodValue);
            this.pnlTimeFrame.Controls.Add(this.cmbTimeFramePeriod);
            this.pnlTimeFrame.Controls.Add(this.dtpTimeFrameTo);
            this.pnlTimeFrame.Controls.Add(this.dtpTimeFrameFrom);
            this.pnlTimeFrame.Controls.Add(this.ulblTimeFrameTo);
            this.pnlTimeFrame.Controls.Add(this.rdoTimeFrameFrom);
            this.pnlTimeFrame.Controls.Add(this.rdoTimeFrameOn);
            this.pnlTimeFrame.Controls.Add(this.rdoTimeFrameLast);
            this.pnlTimeFrame.Controls.Add(this.rdoTimeFrameYesterday);
            this.pnlTimeFrame.Controls.Add(this.rdoTimeFrameToday);
            this.pnlTimeFrame.Controls.Add(this.rdoTimeFrameAll);
            this.pnlTimeFrame.Controls.Add(this.dtpTimeFrameOn);
            this.pnlTimeFrame.Location = new System.Drawing.Point(245, 0);
            this.pnlTimeFrame.Name = "pnlTimeFrame";
            this.pnlTimeFrame.Size = new System.Drawing.Size(200, 166);
            this.pnlTimeFrame.TabIndex = 1;
            this.pnlTimeFrame.Visible = false;
            // 
            // cmbTimeFramePeriodValue
            // 
            this.cmbTimeFramePeriodValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeFramePeriodValue.Enabled = false;
            this.cmbTimeFramePeriodValue.FormattingEnabled = true;
            this.cmbTimeFramePeriodValue.Items.AddRange(new object[] {
            "5"});
            this.cmbTimeFramePeriodValue.Location = new System.Drawing.Point(72, 91);
            this.cmbTimeFramePeriodValue.Name = "cmbTimeFramePeriodValue";
            this.cmbTimeFramePeriodValue.Size = new System.Drawing.Size(43, 21);
            this.cmbTimeFramePeriodValue.TabIndex = 14;
            // 
            // cmbTimeFramePeriod
            // 
            this.cmbTimeFramePeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeFramePeriod.Enabled = false;
            this.cmbTimeFramePeriod.FormattingEnabled = true;
            this.cmbTimeFramePeriod.Items.AddRange(new object[] {
            "Days",
            "Months"});
            this.cmbTimeFramePeriod.Location = new System.Drawing.Point(121, 91);
            this.cmbTimeFramePeriod.Name = "cmbTimeFramePeriod";
            this.cmbTimeFramePeriod.Size = new System.Drawing.Size(68, 21);
            this.cmbTimeFramePeriod.TabIndex = 13;
            this.cmbTimeFramePeriod.Tag = "Days";
            this.cmbTimeFramePeriod.TextChanged += new System.EventHandler(this.OnCmbTimeFramePeriodTextChanged);
            // 
            // dtpTimeFrameTo
            // 
            this.dtpTimeFrameTo.CustomFormat = "MM/dd/yyyy";
            this.dtpTimeFrameTo.Enabled = false;
            this.dtpTimeFrameTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeFrameTo.Location = new System.Drawing.Point(72, 138);
            this.dtpTimeFrameTo.MaxDate = new System.DateTime(2999, 12, 31, 0, 0, 0, 0);
            this.dtpTimeFrameTo.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTimeFrameTo.Name = "dtpTimeFrameTo";
            this.dtpTimeFrameTo.Size = new System.Drawing.Size(117, 20);
            this.dtpTimeFrameTo.TabIndex = 11;
            // 
            // dtpTimeFrameFrom
            // 
            this.dtpTimeFrameFrom.CustomFormat = "MM/dd/yyyy";
            this.dtpTimeFrameFrom.Enabled = false;
            this.dtpTimeFrameFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeFrameFrom.Location = new System.Drawing.Point(72, 117);
            this.dtpTimeFrameFrom.MaxDate = new System.DateTime(2999, 12, 31, 0, 0, 0, 0);
            this.dtpTimeFrameFrom.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTimeFrameFrom.Name = "dtpTimeFrameFrom";
            this.dtpTimeFrameFrom.Size = new System.Drawing.Size(117, 20);
            this.dtpTimeFrameFrom.TabIndex = 10;
            // 
            // ulblTimeFrameTo
            // 
            this.ulblTimeFrameTo.Location = new System.Drawing.Point(33, 140);
            this.ulblTimeFrameTo.Name = "ulblTimeFrameTo";
            this.ulblTimeFrameTo.Size = new System.Drawing.Size(52, 17);
            this.ulblTimeFrameTo.TabIndex = 9;
            this.ulblTimeFrameTo.Text = "To";
            // 
            // rdoTimeFrameFrom
            // 
            this.rdoTimeFrameFrom.AutoSize = true;
            this.rdoTimeFrameFrom.Location = new System.Drawing.Point(16, 117);
            this.rdoTimeFrameFrom.Name = "rdoTimeFrameFrom";
            this.rdoTimeFrameFrom.Size = new System.Drawing.Size(48, 17);
            this.rdoTimeFrameFrom.TabIndex = 8;
            this.rdoTimeFrameFrom.Text = "From";
            this.rdoTimeFrameFrom.UseVisualStyleBackColor = true;
            this.rdoTimeFrameFrom.Click += new System.EventHandler(this.OnRdoTimeFrameClick);
            // 
            // rdoTimeFrameOn
            // 
            this.rdoTimeFrameOn.AutoSize = true;
            this.rdoTimeFrameOn.Location = new System.Drawing.Point(16, 65);
            this.rdoTimeFrameOn.Name = "rdoTimeFrameOn";
            this.rdoTimeFrameOn.Size = new System.Drawing.Size(39, 17);
            this.rdoTimeFrameOn.TabIndex = 7;
            this.rdoTimeFrameOn.Text = "On";
            this.rdoTimeFrameOn.UseVisualStyleBackColor = true;
            this.rdoTimeFrameOn.Click += new System.EventHandler(this.OnRdoTimeFrameClick);
            // 
            // rdoTimeFrameLast
            // 
            this.rdoTimeFrameLast.AutoSize = true;
            this.rdoTimeFrameLast.Location = new System.Drawing.Point(16, 91);
            this.rdoTimeFrameLast.Name = "rdoTimeFrameLast";
            this.rdoTimeFrameLast.Size = new System.Drawing.Size(45, 17);
            this.rdoTimeFrameLast.TabIndex = 6;
            this.rdoTimeFrameLast.Text = "Last";
            this.rdoTimeFrameLast.UseVisualStyleBackColor = true;
            this.rdoTimeFrameLast.Click += new System.EventHandler(this.OnRdoTimeFrameClick);
            // 
            // rdoTimeFrameYesterday
            // 
            this.rdoTimeFrameYesterday.AutoSize = true;
            this.rdoTimeFrameYesterday.Location = new System.Drawing.Point(16, 42);
            this.rdoTimeFrameYesterday.Name = "rdoTimeFrameYesterday";
            this.rdoTimeFrameYesterday.Size = new System.Drawing.Size(72, 17);
            this.rdoTimeFrameYesterday.TabIndex = 5;
            this.rdoTimeFrameYesterday.Text = "Yesterday";
            this.rdoTimeFrameYesterday.UseVisualStyleBackColor = true;
            this.rdoTimeFrameYesterday.Click += new System.EventHandler(this.OnRdoTimeFrameClick);
            // 
            // rdoTimeFrameToday
            // 
            this.rdoTimeFrameToday.AutoSize = true;
            this.rdoTimeFrameToday.Location = new System.Drawing.Point(16, 24);
            this.rdoTimeFrameToday.Name = "rdoTimeFrameToday";
            this.rdoTimeFrameToday.Size = new System.Drawing.Size(55, 17);
            this.rdoTimeFrameToday.TabIndex = 4;
            this.rdoTimeFrameToday.Text = "Today";
            this.rdoTimeFrameToday.UseVisualStyleBackColor = true;
            this.rdoTimeFrameToday.Click += new System.EventHandler(this.OnRdoTimeFrameClick);
            // 
            // rdoTimeFrameAll
            // 
            this.rdoTimeFrameAll.AutoSize = true;
            this.rdoTimeFrameAll.Checked = true;
            this.rdoTimeFrameAll.Location = new System.Drawing.Point(16, 5);
            this.rdoTimeFrameAll.Name = "rdoTimeFrameAll";
            this.rdoTimeFrameAll.Size = new System.Drawing.Size(36, 17);
            this.rdoTimeFrameAll.TabIndex = 3;
            this.rdoTimeFrameAll.TabStop = true;
            this.rdoTimeFrameAll.Text = "All";
            this.rdoTimeFrameAll.UseVisualStyleBackColor = true;
            this.rdoTimeFrameAll.Click += new System.EventHandler(this.OnRdoTimeFrameClick);
            // 
            // dtpTimeFrameOn
            // 
            this.dtpTimeFrameOn.CustomFormat = "MM/dd/yyyy";
            this.dtpTimeFrameOn.Enabled = false;
            this.dtpTimeFrameOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeFrameOn.Location = new System.Drawing.Point(72, 65);
            this.dtpTimeFrameOn.MaxDate = new System.DateTime(2999, 12, 31, 0, 0, 0, 0);
            this.dtpTimeFrameOn.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpTimeFrameOn.Name = "dtpTimeFrameOn";
            this.dtpTimeFrameOn.Size = new System.Drawing.Size(117, 20);
            this.dtpTimeFrameOn.TabIndex = 2;
            // 
            // upccProvider
            // 
            this.upccProvider.PopupControl = this.pnlProvider;
            // 
            // pnlProvider
            // 
            this.pnlProvider.BackColor = System.Drawing.Color.LightGray;
            this.pnlProvider.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProvider.Controls.Add(this.utreeProvider);
            this.pnlProvider.Controls.Add(this.ulblProvidersColon);
            this.pnlProvider.Controls.Add(this.chkProviders);
            this.pnlProvider.Location = new System.Drawing.Point(473, 0);
            this.pnlProvider.Name = "pnlProvider";
            this.pnlProvider.Size = new System.Drawing.Size(212, 166);
            this.pnlProvider.TabIndex = 2;
            this.pnlProvider.Visible = false;
            // 
            // utreeProvider
            // 
            this.utreeProvider.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utreeProvider.Location = new System.Drawing.Point(9, 30);
            this.utreeProvider.Name = "utreeProvider";
            this.utreeProvider.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            treeOverride2.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            treeOverride2.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnDisplay;
            this.utreeProvider.Override = treeOverride2;
            this.utreeProvider.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.utreeProvider.ShowRootLines = false;
            this.utreeProvider.Size = new System.Drawing.Size(191, 124);
            this.utreeProvider.TabIndex = 7;
            this.utreeProvider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnUtreeProviderMouseDown);
            this.utreeProvider.BeforeCheck += new Infragistics.Win.UltraWinTree.BeforeCheckEventHandler(this.OnUtreeProviderBeforeCheck);
            // 
            // ulblProvidersColon
            // 
            this.ulblProvidersColon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblProvidersColon.Location = new System.Drawing.Point(9, 7);
            this.ulblProvidersColon.Name = "ulblProvidersColon";
            this.ulblProvidersColon.Size = new System.Drawing.Size(90, 17);
            this.ulblProvidersColon.TabIndex = 6;
            this.ulblProvidersColon.Text = "Providers:";
            // 
            // chkProviders
            // 
            this.chkProviders.AutoSize = true;
            this.chkProviders.Checked = true;
            this.chkProviders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProviders.Location = new System.Drawing.Point(105, 7);
            this.chkProviders.Name = "chkProviders";
            this.chkProviders.Size = new System.Drawing.Size(84, 17);
            this.chkProviders.TabIndex = 3;
            this.chkProviders.Text = "All Providers";
            this.chkProviders.UseVisualStyleBackColor = true;
            this.chkProviders.Click += new System.EventHandler(this.OnChkProvidersClick);
            // 
            // upccLists
            // 
            this.upccLists.PopupControl = this.pnlLists;
            // 
            // pnlLists
            // 
            this.pnlLists.BackColor = System.Drawing.Color.LightGray;
            this.pnlLists.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLists.Controls.Add(this.ulblListsOpenOrder);
            this.pnlLists.Controls.Add(this.utreeOrders);
            this.pnlLists.Controls.Add(this.chkOrders);
            this.pnlLists.Controls.Add(this.ulblListsWatchlists);
            this.pnlLists.Controls.Add(this.utreeWatchlists);
            this.pnlLists.Controls.Add(this.chkWatchlists);
            this.pnlLists.Controls.Add(this.ulblListsPositions);
            this.pnlLists.Controls.Add(this.utreePositions);
            this.pnlLists.Controls.Add(this.chkPositions);
            this.pnlLists.Location = new System.Drawing.Point(451, 8);
            this.pnlLists.Name = "pnlLists";
            this.pnlLists.Size = new System.Drawing.Size(212, 324);
            this.pnlLists.TabIndex = 5;
            this.pnlLists.Visible = false;
            // 
            // ulblListsOpenOrder
            // 
            this.ulblListsOpenOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblListsOpenOrder.Location = new System.Drawing.Point(9, 212);
            this.ulblListsOpenOrder.Name = "ulblListsOpenOrder";
            this.ulblListsOpenOrder.Size = new System.Drawing.Size(90, 13);
            this.ulblListsOpenOrder.TabIndex = 11;
            this.ulblListsOpenOrder.Text = "Open Orders:";
            // 
            // utreeOrders
            // 
            this.utreeOrders.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utreeOrders.Location = new System.Drawing.Point(9, 230);
            this.utreeOrders.Name = "utreeOrders";
            this.utreeOrders.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            treeOverride3.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            treeOverride3.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnDisplay;
            this.utreeOrders.Override = treeOverride3;
            this.utreeOrders.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.utreeOrders.Size = new System.Drawing.Size(191, 74);
            this.utreeOrders.TabIndex = 10;
            this.utreeOrders.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnUtreeOrdersMouseDown);
            this.utreeOrders.BeforeCheck += new Infragistics.Win.UltraWinTree.BeforeCheckEventHandler(this.OnUtreeOrdersBeforeCheck);
            // 
            // chkOrders
            // 
            this.chkOrders.AutoSize = true;
            this.chkOrders.Location = new System.Drawing.Point(105, 211);
            this.chkOrders.Name = "chkOrders";
            this.chkOrders.Size = new System.Drawing.Size(100, 17);
            this.chkOrders.TabIndex = 9;
            this.chkOrders.Text = "All Open Orders";
            this.chkOrders.UseVisualStyleBackColor = true;
            this.chkOrders.Click += new System.EventHandler(this.OnChkOrdersClick);
            // 
            // ulblListsWatchlists
            // 
            this.ulblListsWatchlists.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblListsWatchlists.Location = new System.Drawing.Point(9, 109);
            this.ulblListsWatchlists.Name = "ulblListsWatchlists";
            this.ulblListsWatchlists.Size = new System.Drawing.Size(90, 13);
            this.ulblListsWatchlists.TabIndex = 8;
            this.ulblListsWatchlists.Text = "Watchlists:";
            // 
            // utreeWatchlists
            // 
            this.utreeWatchlists.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utreeWatchlists.Location = new System.Drawing.Point(9, 127);
            this.utreeWatchlists.Name = "utreeWatchlists";
            this.utreeWatchlists.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            treeOverride4.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            treeOverride4.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnDisplay;
            this.utreeWatchlists.Override = treeOverride4;
            this.utreeWatchlists.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.utreeWatchlists.Size = new System.Drawing.Size(191, 74);
            this.utreeWatchlists.TabIndex = 7;
            this.utreeWatchlists.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnUtreeWatchlistsMouseDown);
            this.utreeWatchlists.BeforeCheck += new Infragistics.Win.UltraWinTree.BeforeCheckEventHandler(this.OnUtreeWatchlistsBeforeCheck);
            // 
            // chkWatchlists
            // 
            this.chkWatchlists.AutoSize = true;
            this.chkWatchlists.Location = new System.Drawing.Point(105, 108);
            this.chkWatchlists.Name = "chkWatchlists";
            this.chkWatchlists.Size = new System.Drawing.Size(89, 17);
            this.chkWatchlists.TabIndex = 6;
            this.chkWatchlists.Text = "All Watchlists";
            this.chkWatchlists.UseVisualStyleBackColor = true;
            this.chkWatchlists.Click += new System.EventHandler(this.OnChkWatchlistClick);
            // 
            // ulblListsPositions
            // 
            this.ulblListsPositions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblListsPositions.Location = new System.Drawing.Point(9, 6);
            this.ulblListsPositions.Name = "ulblListsPositions";
            this.ulblListsPositions.Size = new System.Drawing.Size(90, 13);
            this.ulblListsPositions.TabIndex = 5;
            this.ulblListsPositions.Text = "Positions:";
            // 
            // utreePositions
            // 
            this.utreePositions.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utreePositions.Location = new System.Drawing.Point(9, 24);
            this.utreePositions.Name = "utreePositions";
            this.utreePositions.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            treeOverride5.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            treeOverride5.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnDisplay;
            this.utreePositions.Override = treeOverride5;
            this.utreePositions.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.utreePositions.Size = new System.Drawing.Size(191, 74);
            this.utreePositions.TabIndex = 4;
            this.utreePositions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnUtreePositionsMouseDown);
            this.utreePositions.BeforeCheck += new Infragistics.Win.UltraWinTree.BeforeCheckEventHandler(this.OnUtreePositionsBeforeCheck);
            // 
            // chkPositions
            // 
            this.chkPositions.AutoSize = true;
            this.chkPositions.Location = new System.Drawing.Point(105, 5);
            this.chkPositions.Name = "chkPositions";
            this.chkPositions.Size = new System.Drawing.Size(82, 17);
            this.chkPositions.TabIndex = 3;
            this.chkPositions.Text = "All Positions";
            this.chkPositions.UseVisualStyleBackColor = true;
            this.chkPositions.Click += new System.EventHandler(this.OnChkPositionsClick);
            // 
            // ugrpTop
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(89)))), ((int)(((byte)(143)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.ugrpTop.Appearance = appearance1;
            this.ugrpTop.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ugrpTop.Controls.Add(this.ugrpToolBar);
            this.ugrpTop.Controls.Add(this.uexpndgrpRefineResults);
            this.ugrpTop.Controls.Add(this.utabctrlProfile);
            this.ugrpTop.Controls.Add(this.uddbtnNewsPreferences);
            this.ugrpTop.Controls.Add(this.uddbtnManageTabs);
            this.ugrpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugrpTop.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugrpTop.Location = new System.Drawing.Point(0, 0);
            this.ugrpTop.Name = "ugrpTop";
            this.ugrpTop.Size = new System.Drawing.Size(932, 346);
            this.ugrpTop.TabIndex = 1;
            // 
            // uexpndgrpRefineResults
            // 
            this.uexpndgrpRefineResults.AllowDrop = true;
            this.uexpndgrpRefineResults.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            appearance1_1.BackColor = System.Drawing.Color.Gray;
            appearance1_1.BackColor2 = System.Drawing.Color.DimGray;
            appearance1_1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.uexpndgrpRefineResults.Appearance = appearance1_1;
            this.uexpndgrpRefineResults.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            appearance1_2.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance1_2.BackColor2 = System.Drawing.Color.DarkGray;
            appearance1_2.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance1_2.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance1_2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1_2.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance1_2.BorderColor3DBase = System.Drawing.Color.WhiteSmoke;
            this.uexpndgrpRefineResults.ContentAreaAppearance = appearance1_2;
            this.uexpndgrpRefineResults.Controls.Add(this.uexpndgrppnlAdvancedSearch);
            this.uexpndgrpRefineResults.Expanded = false;
            this.uexpndgrpRefineResults.ExpandedSize = new System.Drawing.Size(951, 82);
            this.uexpndgrpRefineResults.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Far;
            this.uexpndgrpRefineResults.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance1_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            appearance1_3.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance1_3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.uexpndgrpRefineResults.HeaderAppearance = appearance1_3;
            this.uexpndgrpRefineResults.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uexpndgrpRefineResults.Location = new System.Drawing.Point(-1, 3);
            this.uexpndgrpRefineResults.Margin = new System.Windows.Forms.Padding(0);
            this.uexpndgrpRefineResults.Name = "uexpndgrpRefineResults";
            this.uexpndgrpRefineResults.Size = new System.Drawing.Size(951, 23);
            this.uexpndgrpRefineResults.TabIndex = 12;
            this.uexpndgrpRefineResults.Text = "Refine Results";
            // 
            // uexpndgrppnlAdvancedSearch
            // 
            this.uexpndgrppnlAdvancedSearch.AllowDrop = true;
            this.uexpndgrppnlAdvancedSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uexpndgrppnlAdvancedSearch.Controls.Add(this.tlpnlAdvancedToolbar);
            this.uexpndgrppnlAdvancedSearch.Controls.Add(this.pnlAdvancedToolbar);
            this.uexpndgrppnlAdvancedSearch.Location = new System.Drawing.Point(-10000, -10000);
            this.uexpndgrppnlAdvancedSearch.Margin = new System.Windows.Forms.Padding(0);
            this.uexpndgrppnlAdvancedSearch.Name = "uexpndgrppnlAdvancedSearch";
            this.uexpndgrppnlAdvancedSearch.Size = new System.Drawing.Size(949, 62);
            this.uexpndgrppnlAdvancedSearch.TabIndex = 0;
            this.uexpndgrppnlAdvancedSearch.Visible = false;
            // 
            // tlpnlAdvancedToolbar
            // 
            this.tlpnlAdvancedToolbar.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right);
            this.tlpnlAdvancedToolbar.AutoScroll = true;
            this.tlpnlAdvancedToolbar.AutoSize = true;
            this.tlpnlAdvancedToolbar.BackColor = System.Drawing.Color.LightSlateGray;
            this.tlpnlAdvancedToolbar.ColumnCount = 11;
           this.tlpnlAdvancedToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpnlAdvancedToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpnlAdvancedToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpnlAdvancedToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpnlAdvancedToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpnlAdvancedToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tlpnlAdvancedToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpnlAdvancedToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpnlAdvancedToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpnlAdvancedToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpnlAdvancedToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tlpnlAdvancedToolbar.Controls.Add(this.utxtKeywords, 0, 1);
            this.tlpnlAdvancedToolbar.Controls.Add(this.ulblKeywords, 0, 0);
            this.tlpnlAdvancedToolbar.Controls.Add(this.uddbtnNewsTypes, 1, 1);
            this.tlpnlAdvancedToolbar.Controls.Add(this.ulblNewsTypes, 1, 0);
            this.tlpnlAdvancedToolbar.Controls.Add(this.ulblTimeframe, 2, 0);
            this.tlpnlAdvancedToolbar.Controls.Add(this.ulblSector, 4, 0);
            this.tlpnlAdvancedToolbar.Controls.Add(this.ulblProvider, 3, 0);
            this.tlpnlAdvancedToolbar.Controls.Add(this.ulblLists, 5, 0);
            this.tlpnlAdvancedToolbar.Controls.Add(this.uddbtnTimeFrame, 2, 1);
            this.tlpnlAdvancedToolbar.Controls.Add(this.uddbtnProvider, 3, 1);
            this.tlpnlAdvancedToolbar.Controls.Add(this.uddbtnSector, 4, 1);
            this.tlpnlAdvancedToolbar.Controls.Add(this.uddbtnLists, 5, 1);
            this.tlpnlAdvancedToolbar.Controls.Add(this.chkTab, 10, 1);
            this.tlpnlAdvancedToolbar.Controls.Add(this.ubtnAdvancedSearch, 8, 1);
            this.tlpnlAdvancedToolbar.Controls.Add(this.ubtnClear, 9, 1);
            this.tlpnlAdvancedToolbar.ForeColor = System.Drawing.Color.Black;
            this.tlpnlAdvancedToolbar.Location = new System.Drawing.Point(9, 15);
            this.tlpnlAdvancedToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.tlpnlAdvancedToolbar.Name = "tlpnlAdvancedToolbar";
            this.tlpnlAdvancedToolbar.RowCount = 2;
            this.tlpnlAdvancedToolbar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41.86047F));
            this.tlpnlAdvancedToolbar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 58.13953F));
            this.tlpnlAdvancedToolbar.Size = new System.Drawing.Size(697, 45);
            this.tlpnlAdvancedToolbar.TabIndex = 13;
            // 
            // utxtKeywords
            // 
            this.utxtKeywords.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.utxtKeywords.Location = new System.Drawing.Point(8, 18);
            this.utxtKeywords.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.utxtKeywords.Name = "utxtKeywords";
            this.utxtKeywords.NullText = "Enter Keywords";
            appearance14.FontData.BoldAsString = STR_FALSE;
            this.utxtKeywords.NullTextAppearance = appearance14;
            this.utxtKeywords.Size = new System.Drawing.Size(104, 22);
            this.utxtKeywords.TabIndex = 32;
            this.tooltipShow.SetToolTip(this.utxtKeywords, "Enter Keywords and click the Search button.");
            this.utxtKeywords.Leave += new System.EventHandler(this.OnUtxtKeywordsLostFocus);
             this.utxtKeywords.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnUtxtSymbolKeywordKeyUp);
            // 
            // ulblKeywords
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.BackColor2 = System.Drawing.Color.Transparent;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.ForeColor = System.Drawing.Color.White;
            appearance15.TextHAlignAsString = "Center";
            appearance15.TextVAlignAsString = "Bottom";
            this.ulblKeywords.Appearance = appearance15;
            this.ulblKeywords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulblKeywords.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ulblKeywords.Location = new System.Drawing.Point(8, 1);
            this.ulblKeywords.Margin = new System.Windows.Forms.Padding(8, 1, 1, 0);
            this.ulblKeywords.Name = "ulblKeywords";
            this.ulblKeywords.Size = new System.Drawing.Size(111, 17);
            this.ulblKeywords.TabIndex = 31;
            this.ulblKeywords.Text = "Keywords";
            // 
            // uddbtnNewsTypes
            // 
            appearance15_1.BackColor = System.Drawing.Color.White;
            appearance15_1.BorderColor = System.Drawing.Color.RoyalBlue;
            appearance15_1.ForeColor = System.Drawing.Color.Black;
            appearance15_1.TextHAlignAsString = "Left";
            appearance15_1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uddbtnNewsTypes.Appearance = appearance15_1;
            this.uddbtnNewsTypes.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.uddbtnNewsTypes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uddbtnNewsTypes.Location = new System.Drawing.Point(123, 21);
            this.uddbtnNewsTypes.Name = "uddbtnNewsTypes";
            this.uddbtnNewsTypes.PopupItemKey = "pnlNewsTypes";
            this.uddbtnNewsTypes.PopupItemProvider = this.upccNewsTypes;
            this.uddbtnNewsTypes.Size = new System.Drawing.Size(82, 18);
            this.uddbtnNewsTypes.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.uddbtnNewsTypes.TabIndex = 29;
            this.uddbtnNewsTypes.Text = "All";
            this.tooltipShow.SetToolTip(this.uddbtnNewsTypes, "Select news types and click search above.");
            this.uddbtnNewsTypes.ClosedUp += new System.EventHandler(this.OnUddbtnNewsTypesClosedUp);
            // 
            // ulblNewsTypes
            // 
            appearance15_2.BackColor = System.Drawing.Color.Transparent;
            appearance15_2.BackColor2 = System.Drawing.Color.Transparent;
            appearance15_2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15_2.ForeColor = System.Drawing.Color.White;
            appearance15_2.TextHAlignAsString = "Center";
            appearance15_2.TextVAlignAsString = "Bottom";
            this.ulblNewsTypes.Appearance = appearance15_2;
            this.ulblNewsTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulblNewsTypes.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ulblNewsTypes.Location = new System.Drawing.Point(121, 1);
            this.ulblNewsTypes.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.ulblNewsTypes.Name = "ulblNewsTypes";
            this.ulblNewsTypes.Size = new System.Drawing.Size(88, 17);
            this.ulblNewsTypes.TabIndex = 4;
            this.ulblNewsTypes.Text = "News Types";
            // 
            // ulblTimeframe
            // 
            appearance15_3.BackColor = System.Drawing.Color.Transparent;
            appearance15_3.BackColor2 = System.Drawing.Color.Transparent;
            appearance15_3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15_3.ForeColor = System.Drawing.Color.White;
            appearance15_3.TextHAlignAsString = "Center";
            appearance15_3.TextVAlignAsString = "Bottom";
            this.ulblTimeframe.Appearance = appearance15_3;
            this.ulblTimeframe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulblTimeframe.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ulblTimeframe.Location = new System.Drawing.Point(211, 1);
            this.ulblTimeframe.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.ulblTimeframe.Name = "ulblTimeframe";
            this.ulblTimeframe.Size = new System.Drawing.Size(88, 17);
            this.ulblTimeframe.TabIndex = 5;
            this.ulblTimeframe.Text = "Timeframe";
            // 
            // ulblSector
            // 
            appearance15_4.BackColor = System.Drawing.Color.Transparent;
            appearance15_4.BackColor2 = System.Drawing.Color.Transparent;
            appearance15_4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15_4.ForeColor = System.Drawing.Color.White;
            appearance15_4.TextHAlignAsString = "Center";
            appearance15_4.TextVAlignAsString = "Bottom";
            this.ulblSector.Appearance = appearance15_4;
            this.ulblSector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulblSector.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ulblSector.Location = new System.Drawing.Point(391, 1);
            this.ulblSector.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.ulblSector.Name = "ulblSector";
            this.ulblSector.Size = new System.Drawing.Size(88, 17);
            this.ulblSector.TabIndex = 7;
            this.ulblSector.Text = "Sectors";
            // 
            // ulblProvider
            // 
            appearance15_5.BackColor = System.Drawing.Color.Transparent;
            appearance15_5.BackColor2 = System.Drawing.Color.Transparent;
            appearance15_5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15_5.ForeColor = System.Drawing.Color.White;
            appearance15_5.TextHAlignAsString = "Center";
            appearance15_5.TextVAlignAsString = "Bottom";
            this.ulblProvider.Appearance = appearance15_5;
            this.ulblProvider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulblProvider.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ulblProvider.Location = new System.Drawing.Point(301, 1);
            this.ulblProvider.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.ulblProvider.Name = "ulblProvider";
            this.ulblProvider.Size = new System.Drawing.Size(88, 17);
            this.ulblProvider.TabIndex = 6;
            this.ulblProvider.Text = "Providers";
            // 
            // ulblLists
            // 
            appearance15_6.BackColor = System.Drawing.Color.Transparent;
            appearance15_6.BackColor2 = System.Drawing.Color.Transparent;
            appearance15_6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15_6.ForeColor = System.Drawing.Color.White;
            appearance15_6.TextHAlignAsString = "Center";
            appearance15_6.TextVAlignAsString = "Bottom";
            this.ulblLists.Appearance = appearance15_6;
            this.ulblLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulblLists.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ulblLists.Location = new System.Drawing.Point(481, 1);
            this.ulblLists.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.ulblLists.Name = "ulblLists";
            this.ulblLists.Size = new System.Drawing.Size(90, 17);
            this.ulblLists.TabIndex = 8;
            this.ulblLists.Text = "Lists";
            // 
            // uddbtnTimeFrame
            // 
            appearance15_7.BackColor = System.Drawing.Color.White;
            appearance15_7.BorderColor = System.Drawing.Color.RoyalBlue;
            appearance15_7.ForeColor = System.Drawing.Color.Black;
            appearance15_7.TextHAlignAsString = "Left";
            appearance15_7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uddbtnTimeFrame.Appearance = appearance15_7;
            this.uddbtnTimeFrame.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.uddbtnTimeFrame.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uddbtnTimeFrame.Location = new System.Drawing.Point(215, 21);
            this.uddbtnTimeFrame.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.uddbtnTimeFrame.Name = "uddbtnTimeFrame";
            this.uddbtnTimeFrame.PopupItemKey = "pnlTimeFrame";
            this.uddbtnTimeFrame.PopupItemProvider = this.upccTimeFrame;
            this.uddbtnTimeFrame.Size = new System.Drawing.Size(82, 18);
            this.uddbtnTimeFrame.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.uddbtnTimeFrame.TabIndex = 21;
            this.uddbtnTimeFrame.Text = "Any";
            this.tooltipShow.SetToolTip(this.uddbtnTimeFrame, "Select a timeframe and click search above.");
            this.uddbtnTimeFrame.DroppingDown += new System.ComponentModel.CancelEventHandler(this.OnUddbtnTimeFrameDroppingDown);
            this.uddbtnTimeFrame.ClosedUp += new System.EventHandler(this.OnUddbtnTimeFrameClosed);
            // 
            // uddbtnProvider
            // 
            appearance1_12.BackColor = System.Drawing.Color.White;
            appearance1_12.BorderColor = System.Drawing.Color.RoyalBlue;
            appearance1_12.ForeColor = System.Drawing.Color.Black;
            appearance1_12.TextHAlignAsString = "Left";
            appearance1_12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uddbtnProvider.Appearance = appearance1_12;
            this.uddbtnProvider.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.uddbtnProvider.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uddbtnProvider.Location = new System.Drawing.Point(305, 21);
            this.uddbtnProvider.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.uddbtnProvider.Name = "uddbtnProvider";
            this.uddbtnProvider.PopupItemKey = "pnlProvider";
            this.uddbtnProvider.PopupItemProvider = this.upccProvider;
            this.uddbtnProvider.Size = new System.Drawing.Size(82, 18);
            this.uddbtnProvider.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.uddbtnProvider.TabIndex = 22;
            this.uddbtnProvider.Text = "All";
            this.tooltipShow.SetToolTip(this.uddbtnProvider, "Select providers and click search above.");
            this.uddbtnProvider.ClosedUp += new System.EventHandler(this.OnUddbtnProviderClosedUp);
            // 
            // uddbtnSector
            // 
            appearance_a_1.BackColor = System.Drawing.Color.White;
            appearance_a_1.BorderColor = System.Drawing.Color.RoyalBlue;
            appearance_a_1.ForeColor = System.Drawing.Color.Black;
            appearance_a_1.TextHAlignAsString = "Left";
            this.uddbtnSector.Appearance = appearance_a_1;
            this.uddbtnSector.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.uddbtnSector.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uddbtnSector.Location = new System.Drawing.Point(395, 21);
            this.uddbtnSector.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.uddbtnSector.Name = "uddbtnSector";
            this.uddbtnSector.PopupItemKey = "pnlSector";
            this.uddbtnSector.PopupItemProvider = this.upccSector;
            this.uddbtnSector.Size = new System.Drawing.Size(82, 18);
            this.uddbtnSector.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.uddbtnSector.TabIndex = 23;
            this.uddbtnSector.Text = "All";
            this.tooltipShow.SetToolTip(this.uddbtnSector, "Select sectors and click search above.");
            this.uddbtnSector.ClosedUp += new System.EventHandler(this.OnUddbtnSectorClosedUp);
            // 
            // uddbtnLists
            // 
            appearance1_13.BackColor = System.Drawing.Color.White;
            appearance1_13.BorderColor = System.Drawing.Color.RoyalBlue;
            appearance1_13.ForeColor = System.Drawing.Color.Black;
            appearance1_13.TextHAlignAsString = "Left";
            this.uddbtnLists.Appearance = appearance1_13;
            this.uddbtnLists.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.uddbtnLists.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uddbtnLists.Location = new System.Drawing.Point(485, 21);
            this.uddbtnLists.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.uddbtnLists.Name = "uddbtnLists";
            this.uddbtnLists.PopupItemKey = "pnlLists";
            this.uddbtnLists.PopupItemProvider = this.upccLists;
            this.uddbtnLists.Size = new System.Drawing.Size(82, 18);
            this.uddbtnLists.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.uddbtnLists.TabIndex = 24;
            this.uddbtnLists.Text = "None";
            this.tooltipShow.SetToolTip(this.uddbtnLists, "Select from your lists and click search above.");
            this.uddbtnLists.DroppingDown += new System.ComponentModel.CancelEventHandler(this.OnUddbtnListsDroppingDown);
            // 
            // chkTab
            // 
            this.chkTab.AutoSize = true;
            this.chkTab.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTab.Location = new System.Drawing.Point(689, 21);
            this.chkTab.Name = "chkTab";
            this.chkTab.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.chkTab.Size = new System.Drawing.Size(5, 17);
            this.chkTab.TabIndex = 27;
            this.chkTab.Text =  "Results in new tab";
            this.chkTab.UseVisualStyleBackColor = true;
            this.chkTab.Visible = false;
            // 
            // ubtnAdvancedSearch
            // 
            appearance1_10.BackColor = System.Drawing.Color.White;
            appearance1_10.FontData.BoldAsString = "True";
            appearance1_10.ForeColor = System.Drawing.Color.Black;
            this.ubtnAdvancedSearch.Appearance = appearance1_10;
            this.ubtnAdvancedSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ubtnAdvancedSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ubtnAdvancedSearch.Location = new System.Drawing.Point(580, 18);
            this.ubtnAdvancedSearch.Margin = new System.Windows.Forms.Padding(0);
            this.ubtnAdvancedSearch.Name = "ubtnAdvancedSearch";
            this.ubtnAdvancedSearch.Size = new System.Drawing.Size(55, 23);
            this.ubtnAdvancedSearch.TabIndex = 30;
            this.ubtnAdvancedSearch.Text = "Search";
            this.tooltipShow.SetToolTip(this.ubtnAdvancedSearch, "New Search based on Symbols, Keywords, and selected criteria.");
            this.ubtnAdvancedSearch.Click += new System.EventHandler(this.OnUbtnAdvancedSearchClick);
            // 
            // ubtnClear
            // 
            appearance1_11.BackColor = System.Drawing.Color.White;
            appearance1_11.ForeColor = System.Drawing.Color.Black;
            appearance1_11.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.ubtnClear.Appearance = appearance1_11;
            this.ubtnClear.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.ubtnClear.Enabled = false;
            this.ubtnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ubtnClear.Location = new System.Drawing.Point(643, 18);
            this.ubtnClear.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.ubtnClear.Name = "ubtnClear";
            this.ubtnClear.Size = new System.Drawing.Size(43, 23);
            this.ubtnClear.TabIndex = 17;
            this.ubtnClear.Text =  "Clear";
            this.tooltipShow.SetToolTip(this.ubtnClear, "Clear all search criteria.");
            this.ubtnClear.Click += new System.EventHandler(this.OnUbtnClearClick);
            // 
            // pnlAdvancedToolbar
            // 
            this.pnlAdvancedToolbar.BackColor =  System.Drawing.Color.WhiteSmoke;
            this.pnlAdvancedToolbar.Location = new System.Drawing.Point(9, 13);
            this.pnlAdvancedToolbar.Name = "pnlAdvancedToolbar";
            this.pnlAdvancedToolbar.Size = new System.Drawing.Size(222, 41);
            this.pnlAdvancedToolbar.TabIndex = 12;
            // 
            // utabctrlProfile
            // 
            this.utabctrlProfile.AllowTabMoving = true;
            this.utabctrlProfile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.utabctrlProfile.Appearance = appearance16;
            this.utabctrlProfile.Controls.Add(this.utscpProfileTab);
            this.utabctrlProfile.Location = new System.Drawing.Point(-1, 40);
            this.utabctrlProfile.Margin = new System.Windows.Forms.Padding(0);
            this.utabctrlProfile.MaxTabWidth = 220;
            this.utabctrlProfile.Name = "utabctrlProfile";
            this.utabctrlProfile.ScrollButtonTypes = Infragistics.Win.UltraWinTabs.ScrollButtonTypes.NextPrevious;
            appearance1_4.BackColor = System.Drawing.Color.Gainsboro;
            appearance1_4.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance1_4.ForeColor = System.Drawing.Color.Black;
            this.utabctrlProfile.SelectedTabAppearance = appearance1_4;
            this.utabctrlProfile.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.pnlLists,
            this.pnlSector,
            this.pnlNewsTypes,
            this.pnlProvider,
            this.pnlTimeFrame});
            this.utabctrlProfile.SharedControlsPage = this.utscpProfileTab;
            this.utabctrlProfile.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.utabctrlProfile.Size = new System.Drawing.Size(934, 255);
            this.utabctrlProfile.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            appearance1_5.BackColor = System.Drawing.Color.Transparent;
            this.utabctrlProfile.TabHeaderAreaAppearance = appearance1_5;
            this.utabctrlProfile.TabIndex = 11;
            this.utabctrlProfile.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.utabctrlProfile.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Standard;
            this.utabctrlProfile.SizeChanged += new System.EventHandler(this.OnUtabctrlProfileSizeChanged);
            this.utabctrlProfile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnUtabctrlProfileMouseDown);
            this.utabctrlProfile.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.OnUtabctrlSelectedTabChanged);
            // 
            // utscpProfileTab
            // 
            this.utscpProfileTab.AutoScroll = true;
            this.utscpProfileTab.Controls.Add(this.pnlLists);
            this.utscpProfileTab.Controls.Add(this.pnlSector);
            this.utscpProfileTab.Controls.Add(this.pnlNewsTypes);
            this.utscpProfileTab.Controls.Add(this.pnlProvider);
            this.utscpProfileTab.Controls.Add(this.pnlTimeFrame);
            this.utscpProfileTab.Location = new System.Drawing.Point(2, 21);
            this.utscpProfileTab.Name = "utscpProfileTab";
            this.utscpProfileTab.Size = new System.Drawing.Size(930, 232);
            // 
            // ctxMenuStripAtRightClick
            // 
            this.ctxMenuStripAtRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStpMnItmNewTab,
            this.tlStpMnItmNewTabEverySearch,
            this.tlStpMnItmCloseTabMenu,
            this.tlStpMnItmShowHideTabs,
            this.tlStpMnItmSaveSearchAs,
            this.tlStpMnItmSaveStoryAs,
            this.tlStpSpFirst,
            this.tlStpMnItmFindInAllAcct,
            this.tlStpMnItmAlert,
            this.tlStpSpSecond,
            this.tlStpMnItmBuy,
            this.tlStpMnItmBuyWrite,
            this.tlStpMnItmSell,
            this.tlStpMnItmDirectedTrading,
            this.tlStpSpThird,
            this.tlStpMnItmQuote,
            this.tlStpMnItmLevel2,
            this.tlStpMnItmOptionChain,
            this.tlStpMnItmTimeSales,
            this.tlStpMnItmCharts,
            this.tlStpMnItmResearch});
            this.ctxMenuStripAtRightClick.Name = "RightClickMenu";
            this.ctxMenuStripAtRightClick.Size = new System.Drawing.Size(193, 396);
            // 
            // tlStpMnItmNewTab
            // 
            this.tlStpMnItmNewTab.Name = "tlStpMnItmNewTab";
            this.tlStpMnItmNewTab.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmNewTab.Text = "New Tab";
            this.tlStpMnItmNewTab.Click += new System.EventHandler(this.OnTlStpMnItmNewTabClick);
            // 
            // tlStpMnItmNewTabEverySearch
            // 
            this.tlStpMnItmNewTabEverySearch.Name = "tlStpMnItmNewTabEverySearch";
            this.tlStpMnItmNewTabEverySearch.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmNewTabEverySearch.Text = "New Tab Every Search";
            this.tlStpMnItmNewTabEverySearch.Click += new System.EventHandler(this.OnTlStpMnItmNewTabEverySearchClick);    
            // 
            // tlStpMnItmCloseTabMenu
            // 
            this.tlStpMnItmCloseTabMenu.Name = "tlStpMnItmCloseTabMenu";
            this.tlStpMnItmCloseTabMenu.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmCloseTabMenu.Text = "Close Tab";
            this.tlStpMnItmCloseTabMenu.Click += new System.EventHandler(this.OnTlStpMnItmCloseTabMenuClick);
            // 
            // tlStpMnItmShowHideTabs
            // 
            this.tlStpMnItmShowHideTabs.Name = "tlStpMnItmShowHideTabs";
            this.tlStpMnItmShowHideTabs.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmShowHideTabs.Text = "Hide Tabs";
            this.tlStpMnItmShowHideTabs.Click += new System.EventHandler(this.OnTlStpMnItmShowHideTabsClick);
            // 
            // tlStpMnItmSaveSearchAs
            // 
            this.tlStpMnItmSaveSearchAs.Name = "tlStpMnItmSaveSearchAs";
            this.tlStpMnItmSaveSearchAs.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmSaveSearchAs.Text = "Save Search As...";
            this.tlStpMnItmSaveSearchAs.Click += new System.EventHandler(this.OnTlStpMnItmSaveSearchAsClick);
            //
            // tlStpMnItmSaveStory
            //
            this.tlStpMnItmSaveStory.Name = "tlStpMnItmSaveStory";
            this.tlStpMnItmSaveStory.Size = new System.Drawing.Size(196, 22);
            this.tlStpMnItmSaveStory.Text = "Save Story As...";
            //  
            // tlStpMnItmSaveStoryAs
            // 
            this.tlStpMnItmSaveStoryAs.Name = "tlStpMnItmSaveStoryAs";
            this.tlStpMnItmSaveStoryAs.Size = new System.Drawing.Size(196, 22);
            this.tlStpMnItmSaveStoryAs.Text = "Save Bookmark";
            this.tlStpMnItmSaveStoryAs.Click += new System.EventHandler(this.OnTlStpMnItmSaveStoryAsClick); 
            // 
            // tlStpSpFirst
            // 
            this.tlStpSpFirst.Name = "tlStpSpFirst";
            this.tlStpSpFirst.Size = new System.Drawing.Size(189, 6);
            // 
            // tlStpMnItmFindInAllAcct
            // 
            this.tlStpMnItmFindInAllAcct.Name = "tlStpMnItmFindInAllAcct";
            this.tlStpMnItmFindInAllAcct.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmFindInAllAcct.Text = "Find XYZ in all accounts";
            this.tlStpMnItmFindInAllAcct.Click += new System.EventHandler(this.OnTlStpMnItmFindInAllAcctClick);
            // 
            // tlStpMnItmAlert
            // 
            this.tlStpMnItmAlert.Name = "tlStpMnItmAlert";
            this.tlStpMnItmAlert.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmAlert.Text = "Alerts";
            this.tlStpMnItmAlert.Click += new System.EventHandler(this.OnTlStpMnItmAlertClick);
            // 
            // tlStpSpSecond
            // 
            this.tlStpSpSecond.Name = "tlStpSpSecond";
            this.tlStpSpSecond.Size = new System.Drawing.Size(189, 6);
            // 
            // tlStpMnItmBuy
            // 
            this.tlStpMnItmBuy.Name = "tlStpMnItmBuy";
            this.tlStpMnItmBuy.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmBuy.Text = "Buy";
            this.tlStpMnItmBuy.Click += new System.EventHandler(this.OnTlStpMnItmBuyClick);
            // 
            // tlStpMnItmBuyWrite
            // 
            this.tlStpMnItmBuyWrite.Name = "tlStpMnItmBuyWrite";
            this.tlStpMnItmBuyWrite.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmBuyWrite.Text = "Buy Write";
            this.tlStpMnItmBuyWrite.Click += new System.EventHandler(this.OnTlStpMnItmBuyWriteClick);
            // 
            // tlStpMnItmSell
            // 
            this.tlStpMnItmSell.Name = "tlStpMnItmSell";
            this.tlStpMnItmSell.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmSell.Text = "Sell";
            this.tlStpMnItmSell.Click += new System.EventHandler(this.OnTlStpMnItmSellClick);
            // 
            // tlStpMnItmDirectedTrading
            // 
            this.tlStpMnItmDirectedTrading.Name = "tlStpMnItmDirectedTrading";
            this.tlStpMnItmDirectedTrading.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmDirectedTrading.Text = "Directed Trading";
            this.tlStpMnItmDirectedTrading.Click += new System.EventHandler(this.OnTlStpMnItmDirectedTradingClick);
            // 
            // tlStpSpThird
            // 
            this.tlStpSpThird.Name = "tlStpSpThird";
            this.tlStpSpThird.Size = new System.Drawing.Size(189, 6);
            // 
            // tlStpMnItmQuote
            // 
            this.tlStpMnItmQuote.Name = "tlStpMnItmQuote";
            this.tlStpMnItmQuote.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmQuote.Text = "Quote";
            this.tlStpMnItmQuote.Click += new System.EventHandler(this.OnTlStpMnItmQuoteClick);
            // 
            // tlStpMnItmLevel2
            // 
            this.tlStpMnItmLevel2.Name = "tlStpMnItmLevel2";
            this.tlStpMnItmLevel2.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmLevel2.Text = "Level 2";
            this.tlStpMnItmLevel2.Click += new System.EventHandler(this.OnTlStpMnItmLevel2Click);
            // 
            // tlStpMnItmOptionChain
            // 
            this.tlStpMnItmOptionChain.Name = "tlStpMnItmOptionChain";
            this.tlStpMnItmOptionChain.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmOptionChain.Text = "Option Chain";
            this.tlStpMnItmOptionChain.Click += new System.EventHandler(this.OnTlStpMnItmOptionChainClick);
            // 
            // tlStpMnItmTimeSales
            // 
            this.tlStpMnItmTimeSales.Name = "tlStpMnItmTimeSales";
            this.tlStpMnItmTimeSales.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmTimeSales.Text = "Time && Sales";
            this.tlStpMnItmTimeSales.Click += new System.EventHandler(this.OnTlStpMnItmTimeSalesClick);
            // 
            // tlStpMnItmCharts
            // 
            this.tlStpMnItmCharts.Name = "tlStpMnItmCharts";
            this.tlStpMnItmCharts.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmCharts.Text = "Charts";
            this.tlStpMnItmCharts.Click += new System.EventHandler(this.OnTlStpMnItmChartsClick);
            // 
            // tlStpMnItmResearch
            // 
            this.tlStpMnItmResearch.Name = "tlStpMnItmResearch";
            this.tlStpMnItmResearch.Size = new System.Drawing.Size(192, 22);
            this.tlStpMnItmResearch.Text = "Research";
            this.tlStpMnItmResearch.Click += new System.EventHandler(this.OnTlStpMnItmResearchClick);
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.ChildBands.AddRange(new object[] {
            ultraDataBand4,
            ultraDataBand5,
            ultraDataBand6});
            this.ultraDataSource1.UseBindingSource = true;
            // 
            // AdvancedSearch
            // 
            this.AdvancedSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.AdvancedSearch.Location = new System.Drawing.Point(219, 8);
            this.AdvancedSearch.Name = "AdvancedSearch";
            this.AdvancedSearch.Size = new System.Drawing.Size(112, 23);
            this.AdvancedSearch.TabIndex = 5;
            this.AdvancedSearch.Text = "Advanced Search";
            this.AdvancedSearch.Visible = false;
            // 
            // spltReader
            // 
            this.spltReader.BackColor = System.Drawing.Color.Transparent;
            this.spltReader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spltReader.Cursor = System.Windows.Forms.Cursors.Default;
            this.spltReader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltReader.ForeColor = System.Drawing.SystemColors.ControlText;
            this.spltReader.Location = new System.Drawing.Point(0, 0);
            this.spltReader.Name = "spltReader";
            this.spltReader.Orientation = Orientation.Horizontal;
            // 
            // spltReader.Panel1
            // 
            this.spltReader.Panel1.AutoScroll = true;
            this.spltReader.Panel1.Controls.Add(this.ugrpTop);
            this.spltReader.Panel1MinSize = 100;
            // 
            // spltReader.Panel2
            // 
            this.spltReader.Panel2.Controls.Add(this.NewsStoryBrowser);
            this.spltReader.Panel2MinSize = 50;
            this.spltReader.Size = new System.Drawing.Size(934, 539);
            this.spltReader.SplitterDistance = 348;
            this.spltReader.SplitterWidth = 5;
            this.spltReader.TabIndex = 4;
            this.spltReader.SplitterMoved += new SplitterEventHandler(this.OnSpltReaderSplitterMoved);
            // 
            // NewsStoryBrowser
            // 
            this.NewsStoryBrowser.AllowWebBrowserDrop = false;
            this.NewsStoryBrowser.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom)
           | AnchorStyles.Left)
           | AnchorStyles.Right);
            this.NewsStoryBrowser.ContextMenuStrip = this.ctxMenuStripStoryRightClick;
            this.NewsStoryBrowser.IsWebBrowserContextMenuEnabled = false;
            this.NewsStoryBrowser.Location = new System.Drawing.Point(0, 0);
            this.NewsStoryBrowser.Margin = new System.Windows.Forms.Padding(0);
            this.NewsStoryBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.NewsStoryBrowser.Name = "NewsStoryBrowser";
            this.NewsStoryBrowser.Size = new System.Drawing.Size(932, 185);
            this.NewsStoryBrowser.TabIndex = 0;
            this.NewsStoryBrowser.Url = new System.Uri("", System.UriKind.Relative);
            this.NewsStoryBrowser.WebBrowserShortcutsEnabled = false;
            this.NewsStoryBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(this.OnNewsStoryBrowserPreviewKeyDown);
            // 
            // ctxMenuStripStoryRightClick
            // 
            this.ctxMenuStripStoryRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStpMnItmSelectAll,
            this.tlStpMnItmCopy});
            this.ctxMenuStripStoryRightClick.Name = "contextMenuStrip1";
            this.ctxMenuStripStoryRightClick.Size = new System.Drawing.Size(122, 48);
            this.ctxMenuStripStoryRightClick.Opened += new System.EventHandler(this.OnCtxMenuStripStoryRightClickOpened);
            // 
            // tlStpMnItmSelectAll
            // 
            this.tlStpMnItmSelectAll.Name = "tlStpMnItmSelectAll";
            this.tlStpMnItmSelectAll.Size = new System.Drawing.Size(121, 22);
            this.tlStpMnItmSelectAll.Text = "Select All";
            this.tlStpMnItmSelectAll.Click += new System.EventHandler(this.OnTlStpMnItmSelectAllClick);
            // 
            // tlStpMnItmCopy
            // 
            this.tlStpMnItmCopy.Name = "tlStpMnItmCopy";
            this.tlStpMnItmCopy.Size = new System.Drawing.Size(121, 22);
            this.tlStpMnItmCopy.Text = "Copy";
            this.tlStpMnItmCopy.Click += new System.EventHandler(this.OnTlStpMnItmCopyClick);
            // 
            // SearchCombo
            // 
            this.SearchCombo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            appearance1_6.BackColor = System.Drawing.SystemColors.Window;
            appearance1_6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.SearchCombo.DisplayLayout.Appearance = appearance1_6;
            this.SearchCombo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.SearchCombo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1_7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1_7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1_7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1_7.BorderColor = System.Drawing.SystemColors.Window;
            this.SearchCombo.DisplayLayout.GroupByBox.Appearance = appearance1_7;
            appearance1_8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.SearchCombo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance1_8;
            this.SearchCombo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance1_9.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance1_9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1_9.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance1_9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.SearchCombo.DisplayLayout.GroupByBox.PromptAppearance = appearance1_9;
            this.SearchCombo.DisplayLayout.MaxColScrollRegions = 1;
            this.SearchCombo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SearchCombo.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.SearchCombo.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.SearchCombo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.SearchCombo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.SearchCombo.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.SearchCombo.DisplayLayout.Override.CellAppearance = appearance20;
            this.SearchCombo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.SearchCombo.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.SearchCombo.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.SearchCombo.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.SearchCombo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.SearchCombo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.SearchCombo.DisplayLayout.Override.RowAppearance = appearance23;
            this.SearchCombo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.SearchCombo.DisplayLayout.Override.TemplateAddRowAppearance = appearance4;
            this.SearchCombo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.SearchCombo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.SearchCombo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.SearchCombo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.SearchCombo.Location = new System.Drawing.Point(86, 8);
            this.SearchCombo.Name = "SearchCombo";
            this.SearchCombo.Size = new System.Drawing.Size(127, 22);
            this.SearchCombo.TabIndex = 6;
            // 
            // uddbtnQuickSearch
            // 
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uddbtnQuickSearch.Appearance = appearance24;
            this.uddbtnQuickSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.uddbtnQuickSearch.Location = new System.Drawing.Point(364, 7);
            this.uddbtnQuickSearch.Name = "uddbtnQuickSearch";
            this.uddbtnQuickSearch.Size = new System.Drawing.Size(96, 23);
            this.uddbtnQuickSearch.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.uddbtnQuickSearch.TabIndex = 7;
            this.uddbtnQuickSearch.Text = "Quick Search";
            this.uddbtnQuickSearch.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.uddbtnQuickSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btnSavedSearch
            // 
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSavedSearch.Appearance = appearance25;
            this.btnSavedSearch.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnSavedSearch.Location = new System.Drawing.Point(466, 8);
            this.btnSavedSearch.Name = "btnSavedSearch";
            this.btnSavedSearch.Size = new System.Drawing.Size(100, 23);
            this.btnSavedSearch.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            this.btnSavedSearch.TabIndex = 8;
            this.btnSavedSearch.Text = "Saved Search"; 
            this.btnSavedSearch.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.btnSavedSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "linked.bmp");
            this.imageList1.Images.SetKeyName(1, "unlinked.bmp");
            // 
            // PxDotNetNewsReader
            // 
            this.Controls.Add(this.spltReader);
            this.Controls.Add(this.SearchCombo);
            this.Controls.Add(this.uddbtnQuickSearch);
            this.Controls.Add(this.btnSavedSearch);
            this.Controls.Add(this.AdvancedSearch);
            this.Name = "PxDotNetNewsReader";
            this.Size = new System.Drawing.Size(934, 539);
            this.pnlSector.ResumeLayout(false);
            this.pnlSector.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utreeSector)).EndInit();
            this.pnlNewsTypes.ResumeLayout(false);
            this.pnlNewsTypes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpToolBar)).EndInit();
            this.ugrpToolBar.ResumeLayout(false);
            this.ugrpToolBar.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSymbol)).EndInit();
            this.pnlGrey.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.menustripQuickSave.ResumeLayout(false);
            this.menustripQuickSave.PerformLayout();
            this.pnlTimeFrame.ResumeLayout(false);
            this.pnlTimeFrame.PerformLayout();
            this.pnlProvider.ResumeLayout(false);
            this.pnlProvider.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utreeProvider)).EndInit();
            this.pnlLists.ResumeLayout(false);
            this.pnlLists.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utreeOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utreeWatchlists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utreePositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpTop)).EndInit();
            this.ugrpTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uexpndgrpRefineResults)).EndInit();
            this.uexpndgrpRefineResults.ResumeLayout(false);
            this.uexpndgrppnlAdvancedSearch.ResumeLayout(false);
            this.uexpndgrppnlAdvancedSearch.PerformLayout();
            this.tlpnlAdvancedToolbar.ResumeLayout(false);
            this.tlpnlAdvancedToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKeywords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utabctrlProfile)).EndInit();
            this.utabctrlProfile.ResumeLayout(false);
            this.utscpProfileTab.ResumeLayout(false);
            this.ctxMenuStripAtRightClick.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.spltReader.Panel1.ResumeLayout(false);
            this.spltReader.Panel2.ResumeLayout(false);
            this.spltReader.ResumeLayout(false);
            this.ctxMenuStripStoryRightClick.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SearchCombo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
