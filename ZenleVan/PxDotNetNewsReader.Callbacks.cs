/*
 * Hosts a tabbed news reader whose tabs each hold a headline grid, and feeds those grids and a
 * story browser from news callbacks. CreateTab adds a uniquely keyed tab holding a headline page,
 * seeds it with a placeholder row and records its profile and splitter sizes. The public On...
 * callbacks drop events until m_bInitialUpdate is set, then use BeginInvoke to run the matching
 * ...Processor on the control's thread. Each processor finds the tab's page through the shared tab
 * key, since each page is named after its tab key. Status updates switch the save-story menu items
 * and the connection flags, and reapply the selected profile's provider choices.
 */
namespace ZenleVan
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.UltraWinTabControl;
    using NETDataEngine;
    using NETPxCOMUtilities;
    using StreamingNewsFQW;

    public partial class PxDotNetNewsReader : UserControl, IPxDotNetNewsReader, IPxPreferenceServiceEvents
    {
        /// <summary>
        /// Display name of a story, limited to 25 characters when set.
        /// </summary>
        public string StoryName
        {
            get { return strStoryName;}
            set 
            { 
                // For a 30-character value, Remove(22) keeps the first 22 characters and the "..."
                // suffix brings the result to exactly 25. Values of 25 characters or fewer are
                // stored unchanged.
                string strNew = value;
                //Check that text has 25 chars max and add an ellipsis if necessary
                if (strNew.Length > 25)
                {
                    strNew = strNew.Remove(22);
                    strNew += "...";
                }
                strStoryName = strNew;
            }
        }

        /// <summary>
        /// Filled by the constructor with default tab and profile names, the first four matching
        /// strDefaultTab.
        /// </summary>
        List<string> lstDefaultValues = new List<string>();
        /// <summary>
        /// Column positions that CreateTab applies only to the page built on the first call.
        /// </summary>
        public Dictionary<string, int> dictGridLayout = new Dictionary<string, int>();
        /// <summary>
        /// Log line pattern: {0} is the method name and {1} is the exception message.
        /// </summary>
        internal String strLogFormat = "{0} - {1}";
        internal DataSet dsSavedProfiles = new DataSet();
        internal DataSet dsSavedStories = new DataSet();
        public ArrayList nvcSavedStories = new ArrayList();
        public BindingSource bsSavedStories = new BindingSource();
        internal String STR_FIDELITY_ATP = "Northwind Active Trader Pro®";
        /// <summary>
        /// {0} takes m_nMaxTabs and {1} takes "tab" or "tabs", as chosen in CreateTab.
        /// </summary>
        internal String STR_MAX_TAB_ERROR = "The maximum number of {0} {1} has been reached. You must close a tab" +
                                     " or disable the New Tab Every Search preference via right click.";
        /// <summary>
        /// Upper bound on open tabs that CreateTab enforces; it is raised by one while bHide is
        /// set.
        /// </summary>
        private int m_nMaxTabs = 10;
        public string[] strDefaultTab = new string[] { "Headline News", "Positions News", "Watchlist News", "Open Orders News" };

        private Boolean bIsStreamingConnected = true;
        /// <summary>
        /// Separator arrays for string.Split; strCommaSeparator splits a profile's provider list.
        /// </summary>
        private string[] strCommaSeparator = new string[] { "," };
        private string[] strPipeSeparator = new string[] { "|" };
        private string[] strColonSeparator = new string[] { ":" };

        private string strSymbol = String.Empty;
        private string strKeyword = String.Empty;
        private string strNewsTypes = String.Empty;
        /// <summary>
        /// Timeframe filter, which starts as "ANY" while the other search filters start empty.
        /// </summary>
        private string strTimeframe = "ANY";
        private string strProviders = String.Empty;
        private string strSector = String.Empty;
        private string strLists = String.Empty;
        private string strFilterString = String.Empty;
        private string strAfterDate = String.Empty;
        private string strBeforeDate = String.Empty;
        private string strTabKey = string.Empty;
        private Boolean bUseTabs = true;
        private Boolean bOldUseTab = true;
        private int iCallCount = 1;
        /// <summary>
        /// Default profile size and splitter height that CreateTab stores for every tab it opens
        /// after the first.
        /// </summary>
        private int iDefProfSize = 215;
        private int iDefSplitHeight = 255;
        public string strOpenNewsToolTabName = "";
        private object[] objDaysValue = new object[] {"1","2","3","4","5","6","7","8","9","10" };
        private object[] objMonthsValue = new object[] { "1", "2", "3", "4", "5", "6" };

        /// <summary>
        /// Per-tab profile state keyed by tab key; the status processor reads the selected tab's
        /// entry from it.
        /// </summary>
        internal Dictionary<String, structProfile> dictStatusOfOpenProfiles = new Dictionary<String, structProfile>();

        private Dictionary<string, string> dictProvidersList = new Dictionary<string, string>();
        private Dictionary<string, string> dictNewsType = new Dictionary<string, string>();
        private Dictionary<string, string> dictSector = new Dictionary<string, string>();
        private Dictionary<string, structNodeStatus> dictTempNodeStatus = new Dictionary<string, structNodeStatus>();

        private List<string> lstChildInfo = new List<string>();
        private List<string> lstSymbolsLists = new List<string>();

        /// <summary>
        /// Splitter sizes keyed by tab key; the first tab never gets an entry here from CreateTab.
        /// </summary>
        private Dictionary<string, StructSplitterParameter> dictSplitterParameter = new Dictionary<string, StructSplitterParameter>();
        private Dictionary<Int32, structSearchParameter> dictProfilesSearchParameters = new Dictionary<int, structSearchParameter>();

        /// <summary>
        /// Starts as NEW_TAB.
        /// </summary>
        eSearchOptionClicked eSymbolTranslationOption = eSearchOptionClicked.NEW_TAB;

        #region Constructor

        /// <summary>
        /// Starts with m_bInitialUpdate false, so every headline, history and story callback is
        /// ignored until it is set to true.
        /// </summary>
        public PxDotNetNewsReader()
        {
            m_bInitialUpdate = false;
            InitializeComponent();
            bIsSectorNodeUserClickEvent = false;
            bIsPositionNodeUserClickEvent = false;
            bIsWatchListNodeUserClickEvent = false;
            bIsOrderNodeUserClickEvent = false;
            bIsProviderNodeUserClickEvent = false;
            // The link flag starts true, while quick search and all node-click flags start false.
            m_bIsLinked = true;
            m_bAvoidQuickSearch = false;

            pnlGrey.BackColor = Color.Gainsboro;
            toolStripButton4.BackColor = Color.Gainsboro;
            toolStrip2.BackColor = Color.Gainsboro;

            toolStripButton4.AutoToolTip = false;

            uexpndgrpRefineResults.Expanded = false;

            // Option counters start at zero; the provider counter is read later when "All"
            // providers is applied.
            iTotalSectorsOptions = 0;
            iTotalWatchlistOptions = 0;
            iTotalOpenOrdersOptions = 0;
            iTotalPositionsOptions = 0;
            iTotalProvidersOption = 0;

            // The first four names are the same as strDefaultTab.
            lstDefaultValues.Add("Headline News");
            lstDefaultValues.Add("Positions News");
            lstDefaultValues.Add("Watchlist News");
            lstDefaultValues.Add("Open Orders News");
            lstDefaultValues.Add("Top Stories");
            lstDefaultValues.Add("US Markets");
            lstDefaultValues.Add("Earnings");
            lstDefaultValues.Add("Mergers and Acquisitions");
            lstDefaultValues.Add("Upgrades and Downgrades");
            lstDefaultValues.Add("Corporate Actions");
            lstDefaultValues.Add("Insider Trading");
            lstDefaultValues.Add("Pre Market Movers");
            lstDefaultValues.Add("Post Market Movers");
            lstDefaultValues.Add("Stock News");
            lstDefaultValues.Add("Breaking News");
            lstDefaultValues.Add("Market Commentary");
            lstDefaultValues.Add("Economy");
            lstDefaultValues.Add("IPO");
            lstDefaultValues.Add("Fixed Income");
            lstDefaultValues.Add("Foreign Exchange");
            lstDefaultValues.Add("SEC Filings");
            lstDefaultValues.Add("Energy");
            lstDefaultValues.Add("Materials");
            lstDefaultValues.Add("Industrials");
            lstDefaultValues.Add("Consumer Discretionary");
            lstDefaultValues.Add("Consumer Staples");
            lstDefaultValues.Add("Health Care");
            lstDefaultValues.Add("Financials");
            lstDefaultValues.Add("Information Technology");
            // Stored already cut to 25 characters with an ellipsis, the same form the StoryName
            // setter produces.
            lstDefaultValues.Add("Telecommunication Serv...");
            lstDefaultValues.Add("Utilities");
        }
        #endregion

        #region TabMethods

        /// <summary>
        /// Returns the new tab's key, or "" when the tab limit is reached; callers must check for
        /// "". bFirstCall marks the initial tab: it skips reading the selected tab, applies
        /// dictGridLayout and gets no splitter entry or repositioning.
        /// </summary>
        private string CreateTab(string strTabName, eSearchOptionClicked eOptionSelected, bool bFirstCall)
        {
            string strNewTabKey;
            int iTabCount = utabctrlProfile.Tabs.Count;
            string strCurrentTabKey = "";
            // The selected tab is read only after the first call, because it is needed later to
            // position the new tab.
            if (!bFirstCall)
            {
                strCurrentTabKey = utabctrlProfile.SelectedTab.Key;
            }

            int iMaxTabs;
            // With m_nMaxTabs = 10 and bHide set, the check below allows creation while fewer than
            // 11 tabs exist; without bHide it stops at 10.
            if (bHide)
                iMaxTabs = m_nMaxTabs + 1;
            else
                iMaxTabs = m_nMaxTabs;

            if (iTabCount < iMaxTabs)
            {
                // A GUID serves both as the tab key and as the page's Name; the processors rely on
                // this to find the page via Controls[key].
                string strKey = Guid.NewGuid().ToString();
                PxDotNetNewsHeadlines page = new PxDotNetNewsHeadlines(this);
                page.Dock = DockStyle.Fill;
                page.Name = strKey;
                page.TabName = strTabName;
                utabctrlProfile.Tabs.Add(strKey);
                if (bFirstCall)
                {
                    page.ChangeColumnPosition(dictGridLayout);
                }
                utabctrlProfile.Tabs[strKey].Text = page.TabName;
                utabctrlProfile.Tabs[strKey].TabPage.Controls.Add(page);
                // Selecting the new tab here makes the SelectedTab reads below refer to it.
                utabctrlProfile.Tabs[strKey].Selected = true;
                strNewTabKey = strKey;

                if (!bFirstCall)
                {
                    //Place the new tab next to the one that was selected
                    UltraTab objCurrentTab = utabctrlProfile.Tabs[strCurrentTabKey];
                    // Without this call the new tab would stay where Tabs.Add placed it instead of
                    // next to the tab that was selected.
                    utabctrlProfile.Tabs[strKey].Reposition(objCurrentTab, RelativePosition.After);
                }

                // The close-tab menu item is enabled when a second tab appears and tabs are in
                // use.
                if (utabctrlProfile.Tabs.Count == 2 && bUseTabs)
                {
                    tlStpMnItmCloseTabMenu.Enabled = true;
                }

                // Records the tab's search option and name under its key so later status updates
                // can read its profile.
                UpdateToOpenProfileDictionary(utabctrlProfile.Tabs[strNewTabKey].Key, eOptionSelected, strTabName);

                //Add "No Results" row
                UltraGrid gridObject = page.GetHeadlineGrid();
                UltraDataSource dsGridDataSource = ((UltraDataSource)gridObject.DataSource);
                UltraDataRow objDataRow = dsGridDataSource.Rows.Add();
                objDataRow.SetCellValue("ResourceID", STR_DUMMYID);
                objDataRow.SetCellValue("DateTime", "");
                objDataRow.SetCellValue("Symbol", "");
                objDataRow.SetCellValue("Headline", STR_NORESULT);
                objDataRow.SetCellValue("Provider", "");
                objDataRow.SetCellValue("Trade", "");

                if (!bFirstCall)
                {
                    StructSplitterParameter objSplitterParameter = new StructSplitterParameter();
                    objSplitterParameter.iProfileSize = iDefProfSize;
                    objSplitterParameter.iSplitterHeight = iDefSplitHeight;
                    // Add would throw on a duplicate key, but each key is a fresh GUID.
                    dictSplitterParameter.Add(strNewTabKey, objSplitterParameter);
                    // Scrolls the tab strip so the new tab is visible.
                    utabctrlProfile.SelectedTab.EnsureTabInView();
                }
            }
            else
            {
                string strTabWord = "tab";
                // With m_nMaxTabs = 10 the message reads "10 tabs"; with 1 it would read "1 tab".
                if (m_nMaxTabs > 1)
                {
                    strTabWord += "s";
                }
                string strMessage = string.Format(STR_MAX_TAB_ERROR, m_nMaxTabs, strTabWord);
                MessageBox.Show(strMessage, STR_FIDELITY_ATP, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // An empty key tells the caller that no tab was created.
                strNewTabKey = "";
            }
            return strNewTabKey;
        }
        #endregion

        #region CallbackMethods

        /// <summary>
        /// Runs on whatever thread raises the event; events for unknown tab keys are dropped, and
        /// accepted ones are queued to the UI thread without waiting.
        /// </summary>
        public void OnNewsHeadlineUpdate(String strKey, String strFilter, String strStoryID, String strDateTime, String strSymbolList, string strHeadLine, String strProvider, String strSynopsis, String strStoryShown)
        {
            if (!m_bInitialUpdate)
                return;

            if (utabctrlProfile.Tabs.Exists(strKey))
            {
                NewsHeadlineUpdateDelegate objDelegate = new NewsHeadlineUpdateDelegate(NewsHeadlineUpdateProcessor);
                this.BeginInvoke(objDelegate, new object[] { strKey, strFilter, strStoryID, strDateTime, strSymbolList, strHeadLine, strProvider, strSynopsis, strStoryShown });
            }
        }

        /// <summary>
        /// Same gating and queuing as OnNewsHeadlineUpdate, but hands off to the history processor.
        /// </summary>
        public void OnNewsHistoryHeadlineUpdate(String szKey, String szFilter, String szStoryID, String szDateTime, String szSymbolList, string szHeadLine, String szProvider, String szSynopsis, String strStoryShown)
        {
            if (!m_bInitialUpdate)
                return;

            if (utabctrlProfile.Tabs.Exists(szKey))
            {
                NewsHistoryHeadlineUpdateDelegate objDelegate = new NewsHistoryHeadlineUpdateDelegate(NewsHistoryHeadlineUpdateProcessor);
                this.BeginInvoke(objDelegate, new object[] { szKey, szFilter, szStoryID, szDateTime, szSymbolList, szHeadLine, szProvider, szSynopsis, strStoryShown });
            }
        }
        /// <summary>
        /// Adds one live headline row to the tab keyed by szKey and refreshes the count shown on
        /// the tab. Any exception is caught and only traced, so a failed update does not disturb
        /// the UI thread.
        /// </summary>
        private void NewsHeadlineUpdateProcessor(string szKey, string szFilter, String szStoryID, String szDateTime, String szSymbolList, string szHeadLine, String szProvider, String szSynopsis, String strStoryShown)
        {
            try
            {
                // The raw date string is kept for sorting before FormatHeadlineInfo rewrites
                // szDateTime for display.
                string strSortDateTime = szDateTime;
                //Function to format the display of the headline info
                FormatHeadlineInfo(ref szSymbolList, ref szDateTime);

                PxDotNetNewsHeadlines page = (PxDotNetNewsHeadlines)utabctrlProfile.Tabs[szKey].TabPage.Controls[szKey];
                UltraGrid gridObject = page.GetHeadlineGrid();
                UltraDataSource dsGridDataSource = ((UltraDataSource)gridObject.DataSource);

                int iRowCount = dsGridDataSource.Rows.Count;
                // Only a single row can be the placeholder, so the check runs only when exactly
                // one row exists.
                if (iRowCount.Equals(1))
                {
                    string strDummyID = (string)gridObject.Rows[0].GetCellValue(gridObject.Rows[0].Cells["ResourceID"].Column);
                    if (strDummyID.Equals(STR_DUMMYID))
                    {
                        //Remove "No Results" row
                        dsGridDataSource.Rows.Clear();
                    }
                }
                UltraDataRow objDataRow = dsGridDataSource.Rows.Add();

                objDataRow.SetCellValue("ResourceID", szStoryID);
                objDataRow.SetCellValue("DateTime", szDateTime);
                objDataRow.SetCellValue("Symbol", szSymbolList);
                Encoding objEncoding = Encoding.GetEncoding(1252);
                // Takes the text's code page 1252 bytes and decodes them as UTF-8, which turns
                // UTF-8 text that was read as 1252 back into the intended characters.
                szHeadLine = Encoding.UTF8.GetString(objEncoding.GetBytes(szHeadLine));
                objDataRow.SetCellValue("Headline", szHeadLine);
                objDataRow.SetCellValue("Provider", szProvider);
                objDataRow.SetCellValue("Trade", "Trade");
                objDataRow.SetCellValue("SortDateTime", strSortDateTime);

                // Stories already shown are un-bolded; here the first displayed row is taken to be
                // the new one.
                if (strStoryShown.Equals("Y"))
                {
                    gridObject.DisplayLayout.Rows[0].Appearance.FontData.Bold = DefaultableBoolean.False;
                }

                //Update Tab Name to display the count
                string strTabName = page.TabName + " (" + dsGridDataSource.Rows.Count.ToString() + ")";
                utabctrlProfile.Tabs[szKey].Text = strTabName;

                // The Trade button is always shown, and only SortDateTime carries a descending
                // sort indicator, which is the raw date kept above.
                gridObject.DisplayLayout.Bands[0].Columns["Trade"].ButtonDisplayStyle = ButtonDisplayStyle.Always;
                gridObject.DisplayLayout.Bands[0].Columns["DateTime"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
                gridObject.DisplayLayout.Bands[0].Columns["Headline"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
                gridObject.DisplayLayout.Bands[0].Columns["SortDateTime"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            }
            catch
            {
                m_IPxTrace.PrintCMask(MaskFlags.TRC_ATP_Error, "PxDotNetNewsReader::NewsHeadlineUpdateProcessor");
            }
        }

        /// <summary>
        /// Same flow as NewsHeadlineUpdateProcessor for history headlines, except that it does not
        /// change column sort or button settings.
        /// </summary>
        private void NewsHistoryHeadlineUpdateProcessor(string szKey, string szFilter, String szStoryID, String szDateTime, String szSymbolList, string szHeadLine, String szProvider, String szSynopsis, String strStoryShown)
        {
            try
            {
                string strSortDateTime = szDateTime;
                //Function to format the display of the headline info
                FormatHeadlineInfo(ref szSymbolList, ref szDateTime);

                PxDotNetNewsHeadlines page = (PxDotNetNewsHeadlines)utabctrlProfile.Tabs[szKey].TabPage.Controls[szKey];
                UltraGrid gridObject = page.GetHeadlineGrid();
                UltraDataSource dsGridDataSource = ((UltraDataSource)gridObject.DataSource);

                int iRowCount = dsGridDataSource.Rows.Count;
                if (iRowCount.Equals(1))
                {
                    string strDummyID = (string)gridObject.Rows[0].GetCellValue(gridObject.Rows[0].Cells["ResourceID"].Column);
                    if (strDummyID.Equals(STR_DUMMYID))
                    {
                        //Remove "No Results" row
                        dsGridDataSource.Rows.Clear();
                    }
                }
                UltraDataRow objDataRow = dsGridDataSource.Rows.Add();

                objDataRow.SetCellValue("ResourceID", szStoryID);
                objDataRow.SetCellValue("DateTime", szDateTime);
                objDataRow.SetCellValue("Symbol", szSymbolList);
                Encoding objEncoding = Encoding.GetEncoding(1252);
                szHeadLine = Encoding.UTF8.GetString(objEncoding.GetBytes(szHeadLine));
                objDataRow.SetCellValue("Headline", szHeadLine);
                objDataRow.SetCellValue("Provider", szProvider);
                objDataRow.SetCellValue("Trade", "Trade");
                objDataRow.SetCellValue("SortDateTime", strSortDateTime);

                if (strStoryShown.Equals("Y"))
                {
                    // History rows are added below the newer ones, so the new row is found by
                    // its story id.
                    for (int iRow = 0; iRow < gridObject.DisplayLayout.Rows.Count; iRow++)
                    {
                        if (szStoryID.Equals(gridObject.DisplayLayout.Rows[iRow].GetCellValue(gridObject.DisplayLayout.Rows[iRow].Cells["ResourceID"].Column)))
                            gridObject.DisplayLayout.Rows[iRow].Appearance.FontData.Bold = DefaultableBoolean.False;
                    }
                }

                //Update Tab Name to display the count
                string strTabName = page.TabName + " (" + dsGridDataSource.Rows.Count.ToString() + ")";
                utabctrlProfile.Tabs[szKey].Text = strTabName;

            }
            catch
            {
                m_IPxTrace.PrintCMask(MaskFlags.TRC_ATP_Error, "PxDotNetNewsReader::NewsHistoryHeadlineUpdateProcessor");
            }
        }

        /// <summary>
        /// Stories requested with "FROM_POPUP" as requestor are ignored here; the requestor itself
        /// is not passed to the processor.
        /// </summary>
        public void OnNewsStoryUpdate(String strStoryID, String strNewStoryXml, String strRequestor, String strSymbolList, String strNewsType, String strSectors, String strHeadline, String strKeywords)
        {
            if (!m_bInitialUpdate)
                return;

            if (strRequestor == "FROM_POPUP")
                return;
                
            NewsStoryUpdateDelegate objDelegate = new NewsStoryUpdateDelegate(NewsStoryUpdateProcessor);
            this.BeginInvoke(objDelegate, new object[] { strStoryID, strNewStoryXml, strSymbolList, strNewsType, strSectors, strHeadline, strKeywords });

        }

        /// <summary>
        /// Shows a fetched story. An empty story body does nothing. The story goes to the helper
        /// tool when the selected page flagged a double-click or a saved-story click, and otherwise
        /// to the embedded browser.
        /// </summary>
        private void NewsStoryUpdateProcessor(string strStoryID, string strNewStoryXml, string strSymbolList, string strNewsType, string strSectors, string strHeadline, string strKeywords)
        {
            try
            {
                if (strNewStoryXml.Length > 0)
                {
                    // Keywords go to objFQW before parsing so ParseXMLforFloatingQuoteWindow sees
                    // the current set, and also go into the dictionary.
                    string strTempKeywords = FetchKeywords();
                    objFQW.SetKeywords(strTempKeywords);

                    string strDummy = "";
                    // Only the symbol list needs formatting here, so a throwaway date string is
                    // passed.
                    FormatHeadlineInfo(ref strSymbolList, ref strDummy);
                    // Assumes the story belongs to the selected tab's page, whose flags decide
                    // where it is shown.
                    PxDotNetNewsHeadlines page = (PxDotNetNewsHeadlines)utabctrlProfile.SelectedTab.TabPage.Controls[utabctrlProfile.SelectedTab.Key];
                    
                    NETDataEngine.IPxComDictionary dictValue;
                    FPxComDictionaryClass objDict = new FPxComDictionaryClass();
                    dictValue = (NETDataEngine.IPxComDictionary)objDict;

                    // Same code page 1252 to UTF-8 re-decoding as the headline processors, applied
                    // to both headline and story text.
                    Encoding objEncoding = Encoding.GetEncoding(1252);
                    strHeadline = Encoding.UTF8.GetString(objEncoding.GetBytes(strHeadline));
                    strNewStoryXml = Encoding.UTF8.GetString(objEncoding.GetBytes(strNewStoryXml));

                    // Each null value becomes "" so every key is present in the dictionary handed
                    // to the helper tool.
                    dictValue.Insert("SYMBOL", strSymbolList == null ? "" : strSymbolList);
                    dictValue.Insert(STR_STORYID, strStoryID == null ? "" : strStoryID);
                    dictValue.Insert("STORYTEXT", strNewStoryXml == null ? "" : strNewStoryXml);
                    dictValue.Insert(STR_HEADLINE, strHeadline == null ? "" : strHeadline);
                    dictValue.Insert("SYMBOLLIST", strSymbolList == null ? "" : strSymbolList);
                    dictValue.Insert("NEWSTYPE", strNewsType == null ? "" : strNewsType);
                    dictValue.Insert(STR_SECTORS, strSectors == null ? "" : strSectors);
                    dictValue.Insert(STR_KEYWORDS, strTempKeywords == null ? "" : strTempKeywords);
                    // A double-click opens the helper and still falls through to render the story
                    // in the browser; each flag is reset so the next story is not routed the same
                    // way.
                    if (page.bDblClck)
                    {
                        //Invoke helper as per double click
                        spActivateToolService.InvokeHelperTool("STORYCONTAINER", 0, dictValue, true);
                        page.bDblClck = false;
                    }
                    else if (page.bSavedStoryClicked)
                    {
                        spActivateToolService.InvokeHelperTool("STORYCONTAINER", 0, dictValue, true);
                        page.bSavedStoryClicked = false;
                        //No need to send the data to webbrowser
                        return;
                    }
                    // Reached for a double-click or when neither flag is set.
                    NewsStoryBrowser.DocumentText = objFQW.ParseXMLforFloatingQuoteWindow(strNewStoryXml, strSymbolList, strNewsType, strSectors);
                }
            }
            catch (Exception ex)
            {
                string strErrorLog = string.Format(strLogFormat, "PxDotNetNewsReader::NewsStoryUpdateProcessor", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.TRC_ATP_Error, strErrorLog);
            }
        }

        /// <summary>
        /// Uses the same gating as OnNewsStoryUpdate: dropped before initial update or for popup
        /// requests.
        /// </summary>
        public void OnNewsStoryFailed(String sStoryID, String sErrorText, String strRequestor)
        {
            if (!m_bInitialUpdate)
                return;

            if (strRequestor == "FROM_POPUP")
                return;

            NewsStoryFailedDelegate objDelegate = new NewsStoryFailedDelegate(NewsStoryFailedProcessor);
            this.BeginInvoke(objDelegate, new object[] { sStoryID, sErrorText });
        }

        /// <summary>
        /// Clears both routing flags so the next story is not sent to the helper by a stale click.
        /// Error text, when present, replaces the browser content; otherwise only a warning is
        /// traced.
        /// </summary>
        private void NewsStoryFailedProcessor(string sStoryID, string sErrorText)
        {
            PxDotNetNewsHeadlines page = (PxDotNetNewsHeadlines)utabctrlProfile.SelectedTab.TabPage.Controls[utabctrlProfile.SelectedTab.Key];
            page.bDblClck = page.bSavedStoryClicked = false;
            if (sErrorText.Length > 0)
            {
                NewsStoryBrowser.DocumentText = sErrorText;
            }
            else
            {
                m_IPxTrace.PrintCMask(MaskFlags.TRC_ATP_Warn, "PxDotNetNewsReader::NewsStoryFailedProcessor - Story request failed");
            }
        }

        /// <summary>
        /// Status changes are queued to the UI thread without the m_bInitialUpdate check the other
        /// callbacks apply.
        /// </summary>
        public void OnNewsStatusUpdate(NewsStatusCodes newStatus)
        {
            NewsStatusUpdateDelegate objDelegate = new NewsStatusUpdateDelegate(NewsStatusUpdateProcessor);
            this.BeginInvoke(objDelegate, new object[] { newStatus });
        }

        /// <summary>
        /// Sets bIsStreamingConnected, bIsFMDConnected and the two save-story menu items from the
        /// status code; codes not listed leave everything unchanged. KeyComplete: streaming on, FMD
        /// off, saving on. KeyUnavailable: streaming and saving off, FMD untouched.
        /// KeyUnregistered: all off. LostHistoryHeadlines: streaming off, FMD on, saving on.
        /// </summary>
        private void NewsStatusUpdateProcessor(NewsStatusCodes newStatus)
        {
            switch (newStatus)
            {
                //KeyCompleted
                case NewsStatusCodes.NsInitComplete:
                // Init and key completion share this branch, so both refresh the provider tree.
                case NewsStatusCodes.NsKeyComplete:
                    {
                        SetFidelityTime(false);

                        //Update all the required Nodes
                       AddItemToList(eListToUpdate.PROVIDER);
                        // Indexing throws if the selected tab has no profile entry; CreateTab
                        // records one for each tab it creates.
                        structProfile sProfile = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];
                        if (!string.IsNullOrEmpty(sProfile.strProviders) && sProfile.strProviders.Length > 0)
                        {
                            string[] strProvider = null;
                            // Only the first comma-separated entry is checked for "All" or "None";
                            // for example "All,X" is treated as All.
                            strProvider = sProfile.strProviders.Split(strCommaSeparator, StringSplitOptions.RemoveEmptyEntries);
                            if (strProvider[0].Equals("All"))
                            {
                                IterateAllNodes(utreeProvider, CheckState.Checked, false);
                                // With every node checked, the selected count equals the total
                                // provider options.
                                sProfile.iSelectedNodeProvider = iTotalProvidersOption;
                            }
                            else if (strProvider[0].Equals("None"))
                            {
                                chkProviders.Checked = false;
                                uddbtnProvider.Text = "None";
                                IterateAllNodes(utreeProvider, CheckState.Unchecked, false);
                            }
                            else
                            {
                                //Selecting node for the profile based on it's last selection
                                string strProvidersText = string.Empty;
                                chkProviders.Checked = false;
                                // Checks the nodes named in the profile's provider string, updates
                                // the selected count and returns the text for the dropdown button.
                                SetNodeStatus(utreeProvider, sProfile.strProviders, ref sProfile.iSelectedNodeProvider, out strProvidersText);
                                uddbtnProvider.Text = strProvidersText;
                            }
                        }

                        bIsStreamingConnected = true;
                        bIsFMDConnected = false;
                        tlStpMnItmSaveStoryAs.Enabled = true;
                        tlStpMnItmSaveSelectedStory.Enabled = true;

                        break;
                    }
                    //NsKeyUnavailable
                case NewsStatusCodes.NsKeyUnavailable:
                    {
                        //Disable saving stories
                        bIsStreamingConnected = false;
                        tlStpMnItmSaveStoryAs.Enabled = false;
                        tlStpMnItmSaveSelectedStory.Enabled = false;

                        break;
                    }
                case NewsStatusCodes.NsKeyUnregistered:
                    {
                        //Disable saving stories
                        bIsStreamingConnected = false;
                        bIsFMDConnected = false;
                        tlStpMnItmSaveStoryAs.Enabled = false;
                        tlStpMnItmSaveSelectedStory.Enabled = false;

                        break;
                    }

                case NewsStatusCodes.NsLostHistoryHeadlines:
                    {
                        bIsStreamingConnected = false;
                        // Saving stays enabled here, unlike the two key failure codes above.
                        bIsFMDConnected = true;
                        tlStpMnItmSaveStoryAs.Enabled = true;
                        tlStpMnItmSaveSelectedStory.Enabled = true;

                        break;
                    }
            }
        }
        #endregion
    }
}
