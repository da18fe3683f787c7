/*
 * Hosts a COM-visible news reader control that is started by InitialUpdate and stopped by Close.
 * InitialUpdate stores the data-engine services handed in by the host in internal fields,
 * subscribes to two preference-service events, reads stored preferences and then builds the
 * floating quote window, the filter lists, the symbol lists and the saved searches and stories.
 * Close reverses this: it writes the tab layout and active tab name back through SavePreferences,
 * stops the historic and streaming profile for every key in dictStatusOfOpenProfiles, clears both
 * profile dictionaries and detaches the event handlers. m_bInitialUpdate is true only between a
 * completed InitialUpdate and the next Close. Close dereferences fpPreferenceService and
 * spStreamingNewsSvc, so it needs InitialUpdate to have run first, or it fails with a
 * NullReferenceException.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Infragistics.Shared;
using Infragistics.Win;
using System.Drawing.Design;
using System.Windows.Forms.Layout;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDataSource;
using Application = System.Windows.Forms.Application;
using NETDataEngine;

namespace ZenleVan
{
    [ClassInterface(ClassInterfaceType.None),
    Guid("F65B3579-FEAA-4da5-BABA-1B9D195307FF"),
    ComSourceInterfaces(typeof(IPxDotNetComponent)),
    ProgId("PxDotNetControl.NewsReader")]
    public partial class PxDotNetNewsReader : System.Windows.Forms.UserControl, IPxDotNetNewsReader, NETDataEngine.IPxPreferenceServiceEvents
    {
        #region GLOBAL DECLARATIONS
        /// <summary>
        /// Preference section names passed as the first argument of SavePreferences. Close writes
        /// the tab layout and active tab name under STR_STREAMING_NEWS_TAB_PREFERENCES.
        /// </summary>
        private const string STR_STREAMING_NEWS_PREFERENCES = "StreamingNewsPreferences";
        private const string STR_STREAMING_NEWS_STORY_PREFERENCES = "StreamingNewsStoryPreferences";
        private const string STR_SHOW_DEFAULT_TAB = "SHOW_DEFAULT_TAB";
        private const string STR_EVERYSEARCHNEWTAB = "EVERYSEARCHNEWTAB";
        /// <summary>
        /// Single-character separator kept as a string, so it can be passed wherever string
        /// arguments are expected.
        /// </summary>
        private const string STR_DELIMITER = "|";
        private const string STR_STREAMING_NEWS_TAB_PREFERENCES = "StreamingNewsTabPreferences";        
        private const string STR_TRADE_PREFERENCES = "TradePreferences";
        /// <summary>
        /// Key under which Close stores the string built by CreateStringForTabSetting.
        /// </summary>
        private const string STR_DEFAULT_TABS = "DEFAULT_TABS";
        /// <summary>
        /// Key under which Close stores the TabName of the headlines control on the selected tab.
        /// </summary>
        private const string STR_ACTIVE_TAB_NAME = "ACTIVE_TAB_NAME";
        /// <summary>
        /// Key names that start with STR_CONFIG are grouped apart from the preference keys below
        /// them.
        /// </summary>
        private const string STR_CONFIG_STREAMING_NEWS = "STREAMING_NEWS";
        private const string STR_CONFIG_STREAMING_MAX_TABS = "STREAMING_MAX_TABS";
        private const string STR_CONFIG_ENABLE_STREAMING_QUOTES = "ENABLE_STREAMING_QUOTES";
        /// <summary>
        /// Keys for the individual parts of a saved search.
        /// </summary>
        private const string STR_PROFILE_NAME = "PROFILE_NAME";
        private const string STR_SYMBOLS = "SYMBOLS";
        private const string STR_KEYWORDS = "KEYWORDS";
        private const string STR_NEWS_TYPES = "NEWS_TYPES";
        private const string STR_TIMEFRAME = "TIMEFRAME";
        private const string STR_PROVIDERS = "PROVIDERS";
        private const string STR_SECTORS = "SECTORS";
        private const string STR_LISTS = "LISTS";
        private const string STR_ADVANCED_SEARCH_IND = "ADVANCED_SEARCH_IND";
        private const string STR_YES = "Y";
        private const string STR_NO = "N";
        private const string STR_TRUE = "TRUE";
        private const string STR_FALSE = "False";
        /// <summary>
        /// Keys for the story request type, story id, headline and story names.
        /// </summary>
        private const string STR_REQUEST_TYPE = "REQUEST_TYPE";
        private const string STR_STORYID = "STORYID";
        private const string STR_HEADLINE = "HEADLINE";
        private const string STR_STORY_NAME = "STORY_NAME";
        private const string STR_STORY_NEW_NAME = "STORY_NEW_NAME";
        private const string STR_FRDSLASH = "/";
        private const string STR_SPACE = " ";
        /// <summary>
        /// Suffixes begin with a space, so they can be appended straight after a time value.
        /// </summary>
        private const string STR_AM = " AM";
        private const string STR_PM = " PM";
        /// <summary>
        /// Separator characters kept as char constants for use with char-based string methods.
        /// </summary>
        private const char CHR_COMMA = ',';
        private const char CHR_SEMICOLON = ';';
        private const char CHR_COLON = ':';
        private const char CHR_DOT = '.';
        private const char CHR_OPTION = '-';
        private const string STR_DUMMYID = "DUMMY_HEADLINE";
        private const string STR_NORESULT = "No Results";
        /// <summary>
        /// Designer container for components. Dispose releases it when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region NEWSREADER_WINFORM_CONTROLS
        private Infragistics.Win.Misc.UltraDropDownButton uddbtnNewsPreferences;
        private Infragistics.Win.Misc.UltraDropDownButton uddbtnManageTabs;
        private Infragistics.Win.Misc.UltraGroupBox ugrpToolBar;
        private Infragistics.Win.Misc.UltraButton ubtnToggleAdvancedSearch;
        private Infragistics.Win.Misc.UltraGroupBox ugrpTop;
        private System.Windows.Forms.SplitContainer spltReader;
        private System.Windows.Forms.WebBrowser NewsStoryBrowser;
        private Infragistics.Win.UltraWinGrid.UltraCombo SearchCombo;
        private Infragistics.Win.Misc.UltraDropDownButton uddbtnQuickSearch;
        private Infragistics.Win.Misc.UltraDropDownButton btnSavedSearch;
        private Infragistics.Win.Misc.UltraButton AdvancedSearch;
        /// <summary>
        /// Each tab's page is expected to hold a PxDotNetNewsHeadlines control whose Name equals
        /// the tab's Key. Close looks it up that way.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabControl utabctrlProfile;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage utscpProfileTab;
        public Infragistics.Win.Misc.UltraExpandableGroupBox uexpndgrpRefineResults;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel uexpndgrppnlAdvancedSearch;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.Misc.UltraPopupControlContainer upccNewsTypes;
        private System.Windows.Forms.Panel pnlTimeFrame;
        private Infragistics.Win.Misc.UltraPopupControlContainer upccTimeFrame;
        private System.Windows.Forms.DateTimePicker dtpTimeFrameOn;
        private Infragistics.Win.Misc.UltraPopupControlContainer upccProvider;
        private System.Windows.Forms.Panel pnlProvider;
        private System.Windows.Forms.CheckBox chkProviders;
        #endregion // NEWSREADER_WINFORM_CONTROLS
        #region COMPONENT_GLOBAL_DECLARATIONS
        /// <summary>
        /// Services supplied by the host in InitialUpdate. They stay null until it runs, so any
        /// member that uses them depends on InitialUpdate having been called.
        /// </summary>
        internal NETDataEngine.IPxCTrace m_IPxTrace = null;
        internal NETDataEngine.IPxStreamingNewsService spStreamingNewsSvc = null;
        internal NETDataEngine.IPxMetricsService spMetricsService = null;
        internal NETDataEngine.IPxOrderService spOrderService = null;
        internal NETDataEngine.IPxWatchlistService spWatchListService = null;
        internal NETDataEngine.IPxService spPositionService = null;
        /// <summary>
        /// Held as the concrete FPxPreferenceService type, not the interface. The
        /// PreferenceTableSet and PreferenceSetException events are attached and detached through
        /// this type.
        /// </summary>
        internal NETDataEngine.FPxPreferenceService fpPreferenceService = null;
        internal NETDataEngine.IPxConfigurationService spConfigService = null;
        internal NETDataEngine.IPxActivateToolService spActivateToolService = null;
        internal NETDataEngine.IPxQuoteService spQuoteService = null;
        internal NETDataEngine.IPxAccountService spAccountService = null;
        #endregion // COMPONENT_GLOBAL_DECLARATIONS
        private System.Windows.Forms.RadioButton rdoTimeFrameYesterday;
        private System.Windows.Forms.RadioButton rdoTimeFrameToday;
        private System.Windows.Forms.RadioButton rdoTimeFrameAll;
        private System.Windows.Forms.RadioButton rdoTimeFrameOn;
        private System.Windows.Forms.RadioButton rdoTimeFrameLast;
        private System.Windows.Forms.RadioButton rdoTimeFrameFrom;
        private System.Windows.Forms.DateTimePicker dtpTimeFrameTo;
        private System.Windows.Forms.DateTimePicker dtpTimeFrameFrom;
        private Infragistics.Win.Misc.UltraLabel ulblTimeFrameTo;
        private System.Windows.Forms.ComboBox cmbTimeFramePeriod;
        private System.Windows.Forms.CheckBox chkNewsTypes;
        private System.Windows.Forms.CheckedListBox chkdlstNewsTypes;
        private Infragistics.Win.Misc.UltraPopupControlContainer upccQuickSearchPopup;
        /// <summary>
        /// Splitter distance recorded as the last layout step of InitialUpdate, after any tab
        /// hiding has been applied.
        /// </summary>
        public int iSplitterTop = 0;
        private System.Windows.Forms.Panel pnlSector;
        private System.Windows.Forms.CheckBox chkSector;
        private Infragistics.Win.Misc.UltraPopupControlContainer upccSector;
        private System.Windows.Forms.MenuStrip menustripQuickSave;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmQuickSearch;
        private System.Windows.Forms.ToolStripSeparator tssepQuickSearch;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmSavedSearches;
        private System.Windows.Forms.ContextMenuStrip ctxMenuStripAtRightClick;
        private System.Windows.Forms.ContextMenuStrip ctxMenuStripStoryRightClick;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmNewTab;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmNewTabEverySearch;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmCloseTabMenu;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmShowHideTabs;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmSaveSearchAs;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmSaveStoryAs;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmFindInAllAcct;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmAlert;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmBuy;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmBuyWrite;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmSell;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmDirectedTrading;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmQuote;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmLevel2;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmOptionChain;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmTimeSales;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmCharts;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmResearch;
        private System.Windows.Forms.ToolStripSeparator tlStpSpFirst;
        private System.Windows.Forms.ToolStripSeparator tlStpSpSecond;
        private System.Windows.Forms.ToolStripSeparator tlStpSpThird;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmPositionsNews;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmWatchlistNews;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmOpenOrders;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmUSMarkets;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmMergersAndAcquisitions;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmTopStories;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmEarnings;
        private System.Windows.Forms.ToolStripSeparator tlStpSpSavedSearches;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmSaveStory;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmSaveSearch;
        /// <summary>
        /// Public string field that starts out empty rather than null.
        /// </summary>
        public string strFirstSymbolOfRow = "";
        private System.Windows.Forms.Panel pnlLists;
        private Infragistics.Win.UltraWinTree.UltraTree utreePositions;
        private System.Windows.Forms.CheckBox chkPositions;
        private Infragistics.Win.Misc.UltraLabel ulblListsWatchlists;
        private Infragistics.Win.UltraWinTree.UltraTree utreeWatchlists;
        private System.Windows.Forms.CheckBox chkWatchlists;
        private Infragistics.Win.Misc.UltraLabel ulblListsPositions;
        private Infragistics.Win.Misc.UltraLabel ulblListsOpenOrder;
        private Infragistics.Win.UltraWinTree.UltraTree utreeOrders;
        private System.Windows.Forms.CheckBox chkOrders;
        private Infragistics.Win.Misc.UltraPopupControlContainer upccLists;
        private System.Windows.Forms.ToolTip tooltipShow;
        private Infragistics.Win.Misc.UltraPopupControlContainer saveSearchContainer;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmHeadlineNews;
        private Infragistics.Win.UltraWinTree.UltraTree utreeSector;
        private Infragistics.Win.Misc.UltraLabel ulblNewsTypesColon;
        private Infragistics.Win.Misc.UltraLabel ulblSectorsColon;
        private Infragistics.Win.Misc.UltraLabel ulblProvidersColon;
        private UltraTextEditor utxtSymbol;
        private System.Windows.Forms.Panel pnlGrey;
        private System.Windows.Forms.Panel pnlAdvancedToolbar;
        private System.Windows.Forms.TableLayoutPanel tlpnlAdvancedToolbar;
        private Infragistics.Win.Misc.UltraDropDownButton uddbtnNewsTypes;
        private Infragistics.Win.Misc.UltraLabel ulblNewsTypes;
        private Infragistics.Win.Misc.UltraLabel ulblTimeframe;
        private Infragistics.Win.Misc.UltraLabel ulblSector;
        private Infragistics.Win.Misc.UltraLabel ulblProvider;
        private Infragistics.Win.Misc.UltraLabel ulblLists;
        private Infragistics.Win.Misc.UltraDropDownButton uddbtnTimeFrame;
        private Infragistics.Win.Misc.UltraDropDownButton uddbtnProvider;
        private Infragistics.Win.Misc.UltraDropDownButton uddbtnSector;
        private Infragistics.Win.Misc.UltraDropDownButton uddbtnLists;
        private System.Windows.Forms.CheckBox chkTab;
        private UltraButton ubtnClear;
        private UltraButton ubtnMainSearch;
        private UltraTextEditor utxtKeywords;
        private UltraLabel ulblKeywords;
        private System.Windows.Forms.Panel pnlNewsTypes;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmUpgradesAndDowngrades;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmCorporateActions;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmInsiderTrading;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmPreMarketMovers;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmPostMarketMovers;
        private UltraButton ubtnAdvancedSearch;
        /// <summary>
        /// Set to true as the final statement of InitialUpdate and back to false at the end of
        /// Close. Any check of it made while InitialUpdate is still running sees false.
        /// </summary>
        private bool m_bInitialUpdate = false;
        private bool bDefaultSavedTabCreated = false;
        private Infragistics.Win.UltraWinTree.UltraTree utreeProvider;
        /// <summary>
        /// Passed to the FloatingQuoteWindow constructor in InitialUpdate. The value in effect is
        /// whatever it holds once ReadPreferences(0) returns.
        /// </summary>
        internal bool m_bEnableStreamingQuotes = false;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ComboBox cmbTimeFramePeriodValue;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmCopy;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private bool bHide;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmSavedStories;
        private System.Windows.Forms.ToolStripMenuItem tlStpMnItmSaveSelectedStory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private bool bIsSectorNodeUserClickEvent = false;
        private bool bIsPositionNodeUserClickEvent = false;
        private bool bIsWatchListNodeUserClickEvent = false;
        private bool bIsOrderNodeUserClickEvent = false;
        private bool bIsProviderNodeUserClickEvent = false;
        /// <summary>
        /// Copy of the bIsLinked argument to InitialUpdate. It also selects the link button image:
        /// index 0 when linked, index 1 when not.
        /// </summary>
        private bool m_bIsLinked = false;

        private bool m_bAvoidQuickSearch = false;
        private bool bIsAdvancedSearch = false;
        private  bool bIsFMDConnected = false;

        private bool m_bIsMultiCurrency = false;
        private bool bIsSeededCurrency = false;
        private UltraButton ubtnRenameStories;
        /// <summary>
        /// Public flag that starts out true.
        /// </summary>
        public bool m_bIsTradable = true;      

        private int iTotalSectorsOptions=0;
        private int iTotalWatchlistOptions=0;
        private int iTotalOpenOrdersOptions=0;
        private int iTotalPositionsOptions=0;
        private int iTotalProvidersOption=0;
        private string strStoryName = "";    
        private bool bNeedStreaming = false;
        public bool bOpenNewsToolQuickSearch = false;
        private Label lblStoryRename;
        private UltraTextEditor utxtRenameStoryName;
        private UltraButton ubtnCancelRenameStory;

        /// <summary>
        /// Initialised at construction with a default structStory instance.
        /// </summary>
        private structStory stRenameStory = new structStory();
        private int iOpenProfileCount = 0;
        /// <summary>
        /// Floating quote window created in InitialUpdate, after the preferences are read. It stays
        /// null before that call.
        /// </summary>
        private StreamingNewsFQW.FloatingQuoteWindow objFQW;
       
        protected override void Dispose(bool disposing)        
        {
           
            // The container is released only on an explicit dispose, not when called from a
            // finaliser, where disposing is false. A null container is skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
                // Forces a full garbage collection straight after the designer components are
                // released, within the same disposing branch.
                System.GC.Collect();
            }
            // The base UserControl dispose runs on both the disposing and the finaliser path,
            // after the local container has been handled.
            base.Dispose(disposing);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        #region Start and close
        /// <summary>
        /// Keeps the host's services, subscribes to the preference events, reads the preferences
        /// and fills the filter lists, the symbol lists and the saved searches and stories.
        /// </summary>
        public void InitialUpdate(IPxCTrace pTrace, IPxActivateToolService pActivateToolService, IPxStreamingNewsService spStreamingNews, IPxOrderService spOrders, IPxWatchlistService spWatchLists, IPxService spPosition, IPxPreferenceService spPreferencesSvc, IPxConfigurationService spConfigSvc, IPxQuoteService quoteService, IPxMetricsService metricsService, long lHWnd, IPxChartFilterService pChartService, bool bIsLinked, IPxAccountService pAccountService)
        {
            // The services are stored before anything else. ReadPreferences and the list-filling
            // calls below run after these assignments.
            m_IPxTrace = pTrace;
            spActivateToolService = pActivateToolService;
            spStreamingNewsSvc = spStreamingNews;
            spOrderService = spOrders;
            spWatchListService = spWatchLists;
            spPositionService = spPosition;
            // The interface argument is cast to FPxPreferenceService. An object of a different
            // class throws InvalidCastException here, before any event is attached or any
            // preference is read.
            fpPreferenceService = (FPxPreferenceService)spPreferencesSvc;
            spConfigService = spConfigSvc;
            spQuoteService = quoteService;
            spMetricsService = metricsService;
            spAccountService = pAccountService;
            // Both handlers are attached before ReadPreferences(0). Close removes the same two
            // handlers, so the pair stays balanced across one start and stop.
            fpPreferenceService.PreferenceTableSet += PreferenceTableSet;
            fpPreferenceService.PreferenceSetException += PreferenceSetException;

            ReadPreferences(0);
            // Constructed after ReadPreferences(0), so the streaming-quote flag passed in is the
            // one in effect once preferences have been read.
            objFQW = new StreamingNewsFQW.FloatingQuoteWindow(m_bEnableStreamingQuotes);
            objFQW.SetStoryPreferences(true);

            m_bIsLinked = bIsLinked;
            // Example: bIsLinked true gives imageList1.Images[0], false gives
            // imageList1.Images[1]. The image list therefore needs at least two images.
            toolStripButton4.Image = imageList1.Images[m_bIsLinked ? 0 : 1];
            SetFidelityTime(true);
            // eListToUpdate.ALL fills every filter list in one call. The symbol lists, saved
            // profiles and saved stories follow in that order.
            AddItemToList(eListToUpdate.ALL);
            FillListsWithSymbols();
            GetAllSavedProfile();
            GetAllSavedStories();
            // When bUseTabs is false, the tab strip is changed by HideShowTab before the splitter
            // distance is read on the next step.
            if (!bUseTabs)
            {
                HideShowTab();
            }
            // Read after the possible HideShowTab call, so it captures the layout that the control
            // will actually start with.
            iSplitterTop = spltReader.SplitterDistance;
            m_bInitialUpdate = true;
        }

        /// <summary>
        /// Saves the tab layout and the active tab, stops every tab's profiles and lets go of the
        /// services.
        /// </summary>
        public void Close()
        {
            // The tab layout is saved first, while every tab still exists and before any profile
            // is stopped.
            SavePreferences(STR_STREAMING_NEWS_TAB_PREFERENCES, STR_DEFAULT_TABS, CreateStringForTabSetting());
            // With no selected tab, the active tab name is not written and only the layout is
            // saved.
            if (utabctrlProfile.SelectedTab != null)
            {
                string strKey = utabctrlProfile.SelectedTab.Key;
                // The headlines control is found by the selected tab's Key in its page's Controls.
                // If no control has that name, the lookup returns null and reading TabName throws
                // NullReferenceException.
                SavePreferences(STR_STREAMING_NEWS_TAB_PREFERENCES, STR_ACTIVE_TAB_NAME, ((PxDotNetNewsHeadlines)utabctrlProfile.SelectedTab.TabPage.Controls[strKey]).TabName);
            }
            // For each open profile key, the historic profile is stopped and then the streaming
            // profile. The dictionary is only read inside the loop; changing it here would make
            // the foreach throw InvalidOperationException.
            foreach (string strKey in dictStatusOfOpenProfiles.Keys)
            {
                spStreamingNewsSvc.StopHistoricProfile(strKey);
                spStreamingNewsSvc.StopStreamingProfile(strKey);
            }
            // The dictionaries are cleared after the loop, so both are empty when Close returns.
            dictStatusOfOpenProfiles.Clear();
            dictProfilesSearchParameters.Clear();
            // Detaches exactly the two handlers that InitialUpdate attached, so the preference
            // service no longer calls into this control after Close.
            fpPreferenceService.PreferenceTableSet -= PreferenceTableSet;
            fpPreferenceService.PreferenceSetException -= PreferenceSetException;
            // Marks the control as no longer initialised. A later InitialUpdate sets it back to
            // true and attaches the handlers again.
            m_bInitialUpdate = false;
        }
        #endregion
   }
}
