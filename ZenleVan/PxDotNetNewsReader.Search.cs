using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;

using NETPxCOMUtilities;
using NETDataEngine;



namespace ZenleVan
{
    public partial class PxDotNetNewsReader
    {
        #region Private Methods
        /// <summary>
        /// To Create a String for searching news
        /// </summary>
        /// <param name="strTabKey">Tab key</param>
        /// <param name="bTranslateSymbols">true for stream symbols,false for keywords</param>
        /// <param name="eTypeOfSearch">Type of search.Streaming or Historical search</param>
        private void CreateSearchString(string strTabKey, bool bTranslateSymbols, eSearchCriteria eTypeOfSearch)
        {
            //Initializing the all the data member strings used for search
            strSymbol = string.Empty;
            strKeyword = string.Empty;
            strNewsTypes = string.Empty;
            strTimeframe = "ANY";
            strProviders = string.Empty;
            strSector = string.Empty;
            strLists = string.Empty;
            this.strTabKey = strTabKey;
            strFilterString = string.Empty;
            strAfterDate = string.Empty;
            strBeforeDate = string.Empty;
            string strMonth = string.Empty;            
            string strDay = string.Empty;
            bool bNeedSearch = true;
            bNeedStreaming = false;
            string strTypeNews;
            int iCounter = 0;


            try
            {
                //Clear the LstSybolsList On Search
                lstSymbolsLists.Clear();

                //Checking Symbol is Empty or Not
                if (utxtSymbol.TextLength > 0)
                {
                    //Symbols to Build a string
                    string[] arrSeparator = { ",", "&", "&1", "+", "-", " " };               
                    // Splitting on these separators with RemoveEmptyEntries drops runs of
                    // separators, so "IBM, MSFT" gives two symbols; "&1" never matches on its own
                    // because "&" is tried on the same input.
                    string[] strSymbols = utxtSymbol.Text.Split(arrSeparator, StringSplitOptions.RemoveEmptyEntries);
                   
                    for (int i = 0; i < strSymbols.Length; i++)
                    {
                        // Every symbol is followed by a comma, so strSymbol always ends in a
                        // trailing comma, which is trimmed before the parameters are built.
                        strSymbol = strSymbol + strSymbols[i] + ",";
                        // iCounter counts the typed symbols; it goes on counting list symbols in
                        // the translation batch loop below.
                        iCounter++;
                    }
                }
                //Symbol Translation done at a time only without worrying about the rest of the options,
                //as the rest of the options are not used while streaming news
                if (bNeedSearch)
                {
                    //If Keyword is Empty Then Don't Search
                    if (utxtKeywords.TextLength > 0)
                    {
                        string[] arrSeparator = { ",", "&", "&1", "+", "-", " " };
                        string[] strKeywords = utxtKeywords.Text.Split(arrSeparator, StringSplitOptions.RemoveEmptyEntries);
                        
                        bool bInQuotedPhrase = false;
                        //Building a string for Keywords
                        for (int iKeywordCounter = 0; iKeywordCounter < strKeywords.Length; iKeywordCounter++)
                        {
                            string strToken = strKeywords[iKeywordCounter];
                            // A token that opens with a double quote starts a quoted phrase; the
                            // tokens after it are appended without a "+" prefix until a token
                            // ending in a quote closes the phrase. A quoted single word, such as
                            // "oil", opens and closes its phrase at once.
                            if (strToken[0].Equals('"'))
                            {
                                if (bInQuotedPhrase)
                                {
                                    // If an earlier phrase was never closed, a quote is added to
                                    // close it before the new phrase starts.
                                    strKeyword += '"';
                                }
                                strKeyword = strKeyword + "+" + strToken + " ";
                                bInQuotedPhrase = !(strToken.Length > 1 && strToken[strToken.Length - 1].Equals('"'));
                            }
                            else if (strToken[strToken.Length - 1].Equals('"'))
                            {
                                strKeyword = strKeyword + strToken + " ";
                                bInQuotedPhrase = false;
                            }
                            else if (bInQuotedPhrase)
                            {
                                strKeyword = strKeyword + strToken + " ";
                            }
                            else
                            {
                                // A plain token outside a phrase is marked as required with a
                                // leading "+", e.g. oil gold gives "+oil +gold ".
                                strKeyword = strKeyword + "+" + strKeywords[iKeywordCounter] + " ";
                            }
                        }
                    }
                    

                    //Checking wheather Any time frame radio button got Checked

                    //TimeFrame For All
                    if (rdoTimeFrameAll.Checked)
                    {
                        strTimeframe = "ANY";
                        // Only ANY, TODAY and a range whose To date is today ask for streaming;
                        // the other time frames are historical only.
                        bNeedStreaming = true;
                    }
                    //TimeFrame For Today
                    else if (rdoTimeFrameToday.Checked)
                    {
                        strTimeframe = "TODAY";
                        bNeedStreaming = true;
                    }
                    //TimeFrame For Yesterday
                    else if (rdoTimeFrameYesterday.Checked)
                    {
                        strTimeframe = "YESTERDAY";
                    }
                    //TimeFrame For Last X Days/Months
                    else if (rdoTimeFrameLast.Checked)
                    {                        
                        if (cmbTimeFramePeriod.Text.Equals("Days"))
                        {
                            strTimeframe = "PASTxDAYS";
                        }
                        else if (cmbTimeFramePeriod.Text.Equals("Months"))
                        {
                            strTimeframe = "PASTxMONTHS";
                        }
                        // For the Last option the day or month count goes in the after-date field,
                        // not a calendar date.
                        strAfterDate = cmbTimeFramePeriodValue.Text;
                    }
                    //TimeFrame For On
                    else if (rdoTimeFrameOn.Checked)
                    {
                        // The date is built as yyyyMMdd by zero-padding month and day, e.g. 5
                        // March 2014 gives "20140305".
                        strTimeframe = "CUSTOM";
                        strMonth = dtpTimeFrameOn.Value.Month.ToString();
                        if (strMonth.Length < 2)
                        {
                            strMonth = "0" + strMonth;
                        }
                        strDay = dtpTimeFrameOn.Value.Day.ToString();
                        if (strDay.Length < 2)
                        {
                            strDay = "0" + strDay;
                        }
                        strAfterDate = dtpTimeFrameOn.Value.Year.ToString() + strMonth + strDay;
                    }
                    //TimeFrame For Range
                    else if (rdoTimeFrameFrom.Checked)
                    {
                        strTimeframe = "RANGE";
                        strMonth = dtpTimeFrameFrom.Value.Month.ToString();
                        if (strMonth.Length < 2)
                        {
                            strMonth = "0" + strMonth;
                        }
                        strDay = dtpTimeFrameFrom.Value.Day.ToString();
                        if (strDay.Length < 2)
                        {
                            strDay = "0" + strDay;
                        }


                        // The range start goes in the after-date field and the range end in the
                        // before-date field, both as yyyyMMdd.
                        strAfterDate = dtpTimeFrameFrom.Value.Year.ToString() + strMonth + strDay;

                        strMonth = dtpTimeFrameTo.Value.Month.ToString();
                        if (strMonth.Length < 2)
                        {
                            strMonth = "0" + strMonth;
                        }
                        strDay = dtpTimeFrameTo.Value.Day.ToString();
                        if (strDay.Length < 2)
                        {
                            strDay = "0" + strDay;
                        }

                        strBeforeDate = dtpTimeFrameTo.Value.Year.ToString() + strMonth + strDay;

                        // Need To Do Streaming If Todays Date is Inclusive on the TO Range
                        // Only the date parts are compared, so a To date of today at any time of
                        // day turns streaming on.
                        if (DateTime.Now.Date.Equals(dtpTimeFrameTo.Value.Date))
                        {
                            bNeedStreaming = true;
                        }
                    }
                    //Checking For Lists whether Position or Whether Some Specific Position Has Been Checked
                    if (chkPositions.Checked)
                    {
                        //Iterating all the node collection of the Tree
                        IterateNodes(utreePositions, ref lstSymbolsLists, true);
                    }
                    else
                    {
                        //Iterating only checked node collection of the Tree
                        IterateNodes(utreePositions, ref lstSymbolsLists, false);
                    }
                    if (chkWatchlists.Checked)
                    {
                        //Iterating all the node collection of the Tree
                        IterateNodes(utreeWatchlists, ref lstSymbolsLists, true);
                    }
                    else
                    {
                        //Iterating only checked node collection of the Tree
                        IterateNodes(utreeWatchlists, ref lstSymbolsLists, false);
                    }
                    if (chkOrders.Checked)
                    {
                        //Iterating all the node collection of the Tree
                        IterateNodes(utreeOrders, ref lstSymbolsLists, true);
                    }
                    else
                    {
                        //Iterating only checked node collection of the Tree
                        IterateNodes(utreeOrders, ref lstSymbolsLists, false);
                    }

                    foreach (string s in lstSymbolsLists)
                    {
                        // Each list symbol gets a trailing comma, so a non-empty strLists always
                        // ends with ",".
                        strLists = strLists + s + ",";
                    }

                    if (!chkNewsTypes.Checked)
                    {
                        
                        // When "all types" is checked no type filter is sent, and strNewsTypes
                        // stays empty.
                        if (!chkdlstNewsTypes.CheckedItems.Count.Equals(0))
                        {
                            foreach (int index in chkdlstNewsTypes.CheckedIndices)
                            {
                                strTypeNews = chkdlstNewsTypes.Items[index].ToString();
                                // TryGetValue sets strTypeNews to null when the display name has
                                // no code, so an unknown type adds only a space.
                                dictNewsType.TryGetValue(strTypeNews, out strTypeNews);                                
                                strNewsTypes = strNewsTypes + strTypeNews + " ";
                                strTypeNews = string.Empty;

                            }
                            strNewsTypes = strNewsTypes.TrimEnd();
                        }
                    }

                    //Checking Providers
                    if (!chkProviders.Checked && !uddbtnProvider.Text.Equals("None"))
                    {
                        strProviders = GetTreeNodeSelected(utreeProvider, dictProvidersList);
                    }

                    //Checking Sector
                    if (!chkSector.Checked && !uddbtnSector.Text.Equals("None"))
                    {
                        strSector = GetTreeNodeSelected(utreeSector, dictSector);
                    }

                }
                //Need To do Symbol Translation
                if ((iCounter > 0 || lstSymbolsLists.Count > 0) && bTranslateSymbols)
                {
                    List<string> lstSymbolsTranslated = new List<string>();                        
                    structSearchParameter objSearchParameter = new structSearchParameter();

                    strSymbol = strSymbol.ToUpper();

                    //To Do Symbol Translation for both Manual and Position Symbols
                    string strSymbols = strSymbol;
                    if (strLists.Length > 0)
                    {
                        foreach (string strList in lstSymbolsLists)
                        {
                            strSymbol =  strSymbol + strList + ",";
                            strSymbols = strSymbols + strList + ",";
                            iCounter++;
                            
                            //Translation Only for 80 Symbols At a time
                            if(iCounter > 79)
                            {
                                if (!lstSymbolsTranslated.Contains(strSymbols))
                                {
                                    // The batch's trailing comma is removed before it is queued.
                                    strSymbols = strSymbols.Remove(strSymbols.Length - 1);
                                    lstSymbolsTranslated.Add(strSymbols);
                                    strSymbols = string.Empty;
                                    iCounter = 0;
                                }
                            }
                        }
                    }

                    // Whatever is left after the last full batch is sent as a final, shorter
                    // batch.
                    if (!string.IsNullOrEmpty(strSymbols))
                    {
                        strSymbols = strSymbols.Remove(strSymbols.Length - 1);
                        lstSymbolsTranslated.Add(strSymbols);
                    }
                    // This removes the trailing comma. strSymbol is not empty here, because either
                    // typed symbols or list symbols added at least one entry.
                    strSymbol = strSymbol.Remove(strSymbol.Length-1);
                    objSearchParameter.Init(strSymbol, strKeyword, strNewsTypes, strTimeframe, strProviders, strSector, strAfterDate, strBeforeDate, strTabKey, bNeedStreaming, lstSymbolsTranslated, eTypeOfSearch);


                    //Flag to Indicate That Symbol Load Error should Be Shown Only The First Time
                    if (eSymbolTranslationOption == eSearchOptionClicked.ADVANCED_SEARCH || eSymbolTranslationOption == eSearchOptionClicked.MAIN_SEARCH)
                    {
                        objSearchParameter.IsErrorSymbolNeedDisplay = true;
                        eSymbolTranslationOption = eSearchOptionClicked.NEW_TAB;
                    }
                    
                    //Adding the parameter to Dictionary of Profile Search Parameter
                    dictProfilesSearchParameters.Add(iOpenProfileCount, objSearchParameter);

                    iOpenProfileCount = iOpenProfileCount + 1;

                    foreach (string strDisplaySymbol in lstSymbolsTranslated)
                    {
                        // Batches holding "=" are not sent for translation.
                        if (!strDisplaySymbol.Contains("="))
                        {
                            string strLog = string.Format(strLogFormat,"PxDotNetNewsReader::Requesting Symbol Translation", strDisplaySymbol);
                            m_IPxTrace.PrintCMask((MaskFlags) eMaskFlags.ePxTraceMask, strLog);                            
                            spStreamingNewsSvc.RequestSymbolTranslate(strDisplaySymbol);
                        }
                    }
                }                    
                else
                {
                    //Needs To Do Load Search
                    LoadSearch("", strKeyword, strNewsTypes, strSector, strTabKey, bNeedStreaming, strProviders, strTimeframe, strAfterDate, strBeforeDate, eTypeOfSearch);
                }
            }
            catch (System.Exception exe)
            {
                string strLog = string.Format(strLogFormat,"PxDotNetNewsReader ::CreateSearchString", exe.Message);
                m_IPxTrace.PrintCMask((MaskFlags) eMaskFlags.ePxErrorMask, strLog);
            }
        }

        /// <summary>
        /// To Iterate all Tree nodes
        /// </summary>
        /// <param name="utreeList">Collection of Nodes</param>
        /// <param name="lstSymbols">List of Symbol</param>
        /// <param name="allChecked">Flag for indicating All the nodes checked or only Checked Nodes</param>
        private void IterateNodes(UltraTree utreeList, ref List<string> lstSymbols, bool allChecked)
        {
            try
            {
                if (!allChecked)
                {
                    foreach (UltraTreeNode node in utreeList.Nodes)
                    {
                        if (node.HasNodes)
                        {
                            foreach (UltraTreeNode subNode in node.Nodes)
                            {
                                if (subNode.CheckedState == CheckState.Checked)
                                {
                                    if (!lstSymbols.Contains(subNode.Text))
                                    {
                                        lstSymbols.Add(subNode.Text);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (UltraTreeNode node in utreeList.Nodes)
                    {
                        if (node.HasNodes)
                        {
                            foreach (UltraTreeNode subNode in node.Nodes)
                            {
                                if (!lstSymbols.Contains(subNode.Text))
                                {
                                    lstSymbols.Add(subNode.Text);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception exe)
            {
                string strLog = string.Format(strLogFormat,"PxDotNetNewsReader::IterateNodes", exe.Message);
                m_IPxTrace.PrintCMask((MaskFlags) eMaskFlags.ePxErrorMask, strLog);
            }
        }



        /// <summary>
        /// To Load Profile To Search
        /// </summary>
        /// <param name="strSymbol">Symbol string</param>
        /// <param name="strKeyword">keyword string</param>
        /// <param name="strNewsTypes">NewsTypes</param>
        /// <param name="strSectors">Sector</param>
        /// <param name="strGuid">TabKey</param>
        /// <param name="bNeedStreaming">Do Streaming</param>
        /// <param name="strProviders">Providers</param>
        /// <param name="strTimeFrame">Timeframe</param>
        /// <param name="strAfterDate">From Date</param>
        /// <param name="strBeforeDate">To Date</param>
        public void LoadSearch(string strSymbol, string strKeyword, string strNewsTypes, string strSectors, string strGuid, bool bNeedStreaming, string strProviders, string strTimeFrame, string strAfterDate, string strBeforeDate, eSearchCriteria eTypeOfSearch)
        {
            // Requests are dropped until the initial update has run.
            if (!m_bInitialUpdate)
            {
                return;
            }
            try
            {
                // One header dictionary is shared by the historical and streaming requests.
                NETDataEngine.IPxComDictionary comHeaderInfo = (NETDataEngine.IPxComDictionary)new FPxComDictionaryClass();
                comHeaderInfo.Insert("REQUEST_KEY", strGuid);
                comHeaderInfo.Insert(STR_SYMBOLS, strSymbol);
                comHeaderInfo.Insert(STR_KEYWORDS, strKeyword);
                comHeaderInfo.Insert("NEWSTYPE", strNewsTypes); 
                comHeaderInfo.Insert(STR_SECTORS, strSectors);
                comHeaderInfo.Insert(STR_PROVIDERS, strProviders);
                comHeaderInfo.Insert("DATE_TYPE", strTimeFrame);
                comHeaderInfo.Insert("AFTER_DATE", strAfterDate);
                comHeaderInfo.Insert("BEFORE_DATE", strBeforeDate);

                string strLog = string.Format(strLogFormat,"PxDotNetNewsReader::LoadSearch", strGuid);
                m_IPxTrace.PrintCMask((MaskFlags) eMaskFlags.ePxTraceMask, strLog);

                //Sending for history to server
                try
                {
                    // Paging and manual-refresh requests never start streaming, whatever the
                    // caller passed.
                    switch (eTypeOfSearch)
                    {
                        case eSearchCriteria.NEXT_HISTORICAL_SEARCH:
                            bNeedStreaming = false;
                            spStreamingNewsSvc.RequestNextHistoricalSearch(comHeaderInfo);                            
                            break;

                        case eSearchCriteria.UPDATE_NEWS_MANUALLY:
                            bNeedStreaming = false;
                            spStreamingNewsSvc.RequestManualUpdateNews(comHeaderInfo);
                            break;

                        default:
                            spStreamingNewsSvc.RequestHistoricalSearch(comHeaderInfo);
                            break;
                    }
                }
                catch (System.Exception exe)
                {
                    strLog = string.Format(strLogFormat,"PxDotNetNewsReader ::LoadSearch For History", exe.Message);
                    m_IPxTrace.PrintCMask((MaskFlags) eMaskFlags.ePxErrorMask, strLog);
                }

                //Sending for Streaming to server
                try
                {
                    if (bNeedStreaming)
                    {
                        spStreamingNewsSvc.RequestStreamingProfile(comHeaderInfo);
                    }
                }
                catch (System.Exception exe)
                {
                    strLog = string.Format(strLogFormat,"PxDotNetNewsReader ::LoadSearch For Streaming", exe.Message);
                    m_IPxTrace.PrintCMask((MaskFlags) eMaskFlags.ePxErrorMask, strLog);
                }
            }
            catch (System.Exception exe)
            {
                string strLog = string.Format(strLogFormat,"PxDotNetNewsReader ::LoadSearch", exe.Message);
                m_IPxTrace.PrintCMask((MaskFlags) eMaskFlags.ePxErrorMask, strLog);
            }
        }

        /// <summary>
        /// Event handler for Check Changed of NewsTypes check box
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        public void OnChkNewsTypesClick(object sender, EventArgs e)
        {
            // Checking the box checks every news type and shows "All"; unchecking it clears them
            // and shows "None".
            if (chkNewsTypes.Checked)
            {                
                //Need to Check all the News Types
                for (int counter = 0; counter < chkdlstNewsTypes.Items.Count; counter++)
                {
                    chkdlstNewsTypes.SetItemChecked(counter, true);
                }

                uddbtnNewsTypes.Text = "All";


                //Enabling Clear Button against Checkbox Event
                EnableDisableClearButton();

            }
            else
            {
                //Need to display None in the User Droped Down Button Control
                foreach (int index in new System.Collections.ArrayList(chkdlstNewsTypes.CheckedIndices))
                {                    
                    chkdlstNewsTypes.SetItemChecked(index, false);                    
                    // "None" is set only inside the loop, so it stays as it was when no items were
                    // checked.
                    uddbtnNewsTypes.Text = "None";                    
                }
                if (!ubtnClear.Enabled)
                {
                    ubtnClear.Enabled = true;
                }
            }            
            
        }

        /// <summary>
        /// Event handler for CheckChanged of Providers check box
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event</param>
        public void OnChkProvidersClick(object sender, EventArgs e)
        {

            try
            {
                //Get Profile Status Details for the Selected Tab
                structProfile objProfileStatus = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];

                //Checking Whethe Chekbox for Providers Has Been Checked
                if (chkProviders.Checked)
                {
                    //Iterating all the nodes of the Provider Tree
                    IterateAllNodes(utreeProvider, CheckState.Checked, false);
                    
                    //Assigning total Provider Node Collection to the Selected Node Provider
                    objProfileStatus.iSelectedNodeProvider = iTotalProvidersOption;
                    // structProfile is stored back after the change because reading it from the
                    // dictionary gave a copy.
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = objProfileStatus;
                  
                    //Assigning All Text to the Provider User Droped Down Button Control
                    uddbtnProvider.Text = "All";

                    //Enabling Clear Button against Checkbox Event
                    EnableDisableClearButton();
                }
                else
                {

                    //Node Selected in the Provider Node is Assigned to Zero
                    objProfileStatus.iSelectedNodeProvider = 0;

                    //Iterating all the nodes of the Provider Tree
                    IterateAllNodes(utreeProvider, CheckState.Unchecked, false);
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = objProfileStatus;
                    
                    //Assigning None Text to the Provider User Droped Down Button Control
                    uddbtnProvider.Text = "None";
                    // Unchecking always leaves Clear enabled, while checking lets
                    // EnableDisableClearButton decide.
                    if (!ubtnClear.Enabled)
                    {
                        ubtnClear.Enabled = true;
                    }
                }

            }
            catch (System.Exception exe)
            {
                string strLog = string.Format(strLogFormat,"PxDotNetNewsReader ::OnChkProvidersClick", exe.Message);
                m_IPxTrace.PrintCMask((MaskFlags) eMaskFlags.ePxErrorMask, strLog);
            }

        }

        /// <summary>
        /// Event handler for CheckChanged of Sector checkbox
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event</param>
        public void OnChkSectorClick(object sender, EventArgs e)
        {
            try
            {
                //Get the Profile Status for the Selected Tab
                structProfile objProfileStatus = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];                
                
                //Checking Whether Sector Checkbox Has Been Checked
                if (chkSector.Checked)
                {
                    //Iterating all the Nodes of the Sector Tree
                    IterateAllNodes(utreeSector, CheckState.Checked, false);


                    //Assigning Total Sector Node Collection to the Selected Node Sector
                    objProfileStatus.iSelectedNodeSector = iTotalSectorsOptions;
                    // Written back because the struct read from the dictionary is a copy.
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = objProfileStatus;
                  

                    //Assigning All Text to the Sector User Drop Down Button Control
                    uddbtnSector.Text = "All";

                    //Enabling Clear Button against Checkbox Event
                    EnableDisableClearButton();
                }

                
                else
                {
                    //Selected Sector Node Collection is Assigned to Zero
                    objProfileStatus.iSelectedNodeSector = 0;

                    //Iterating all the Nodes of the Sector Tree
                    IterateAllNodes(utreeSector, CheckState.Unchecked, false);
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = objProfileStatus;
                    
                    //Assigning None Text to the Sector User Droped Down Control                  
                    uddbtnSector.Text = "None";
                    
                    if (!ubtnClear.Enabled)
                    {
                        ubtnClear.Enabled = true;
                    }
                }                
            }
            catch (System.Exception exe)
            {
                string strLog = string.Format(strLogFormat,"PxDotNetNewsReader ::OnChkSectorClick", exe.Message);
                m_IPxTrace.PrintCMask((MaskFlags) eMaskFlags.ePxErrorMask, strLog);

            }
        }

        /// <summary>
        /// Function to handle advance search button click event
        /// </summary>
        /// <param name="sender">Object refrence of the affected object</param>
        /// <param name="e">Event args from the ClickEvent</param>
        private void OnUbtnAdvancedSearchClick(object sender, EventArgs e)
        {
            bIsAdvancedSearch = true;
            // The metrics counter is raised before any validation, so every click is counted.
            spMetricsService.IncrementCounter(MetricsSectionID.PX_NEWS_METRICS_SECTION, "NEWS_ADVANCED_SEARCH");
            if (utxtSymbol.TextLength > 0)
            {
                //Flag for indicating Advanced Search Symbol Translation
                eSymbolTranslationOption = eSearchOptionClicked.ADVANCED_SEARCH;

                //If Symbol is Available then Call for Symbol Translation
                CreateSearchString(string.Empty, true, eSearchCriteria.HISTORICAL_SEARCH);
                
                if (m_bIsLinked)
                {
                    // When linked, the typed symbol is also seeded out.
                    SeedSymbol();
                }
            }
            else
            {
                //No Symbol Available Need to Create A Tab and Do Stream and Historical Call
                bool bTabAlreadyPresent;
                // Without a symbol the tab is created here and its key is passed, so the search
                // goes straight to LoadSearch.
                string strTabName = CreateTabNameOnSearchClick();
                string strKey = ManageTabCreation(strTabName, eSearchOptionClicked.ADVANCED_SEARCH, out bTabAlreadyPresent);                
                CreateSearchString(strKey, true, eSearchCriteria.HISTORICAL_SEARCH);
            }
        }

        /// <summary>
        /// Function to handle Expand/Contract of advance search expand group button click event
        /// </summary>
        /// <param name="sender">Object refrence of the affected object</param>
        /// <param name="e">Event args from the ClickEvent</param>
        private void OnUbtnToggleAdvancedSearchClick(object sender, EventArgs e)
        {

            if (uexpndgrpRefineResults.Expanded)
            {
                uexpndgrpRefineResults.Expanded = false;
                ubtnToggleAdvancedSearch.Text = "Advanced Search >>";
                ubtnMainSearch.Enabled = true;
                // The tab control moves down 49 pixels when the refine panel opens and back up
                // when it closes; the two branches must use the same offset.
                utabctrlProfile.Location = new Point(utabctrlProfile.Location.X, utabctrlProfile.Location.Y - 49);
                pnlGrey.BackColor = Color.Gainsboro;
                toolStripButton4.BackColor = Color.Gainsboro;
                
                toolStrip2.BackColor = Color.Gainsboro;
            }
            else
            {
                uexpndgrpRefineResults.Expanded = true;
                ubtnToggleAdvancedSearch.Text = "Advanced Search <<";
                // The main search button is turned off while the advanced panel is open, so only
                // one search entry is active.
                ubtnMainSearch.Enabled = false;
                utabctrlProfile.Location = new Point(utabctrlProfile.Location.X, utabctrlProfile.Location.Y + 49);
                pnlGrey.BackColor = Color.LightSlateGray;
                toolStripButton4.BackColor = Color.LightSlateGray;
                
                toolStrip2.BackColor = Color.LightSlateGray;
            }

            //Height of the tab control based on the gap between the top and bottom of the News Reader
            utabctrlProfile.Height = iSplitterTop - utabctrlProfile.Location.Y;


        }

        /// <summary>
        /// Function to handle search button click event (uses the value in symbols text box, creates/updates a tab for it)
        /// </summary>
        /// <param name="sender">Object refrence of the affected object</param>
        /// <param name="e">Event args from the ClickEvent</param>
        private void OnUbtnMainSearchClick(object sender, EventArgs e)
        {
            spMetricsService.IncrementCounter(MetricsSectionID.PX_NEWS_METRICS_SECTION, "NEWS_SIMPLE_SEARCH");
            // The search UI is reset before the search string is read from the controls.
            ResetSearchUI(true);
            if (utxtSymbol.TextLength > 0)
            {   
                //Flag for indicating Main Search Symbol Translation
                eSymbolTranslationOption = eSearchOptionClicked.MAIN_SEARCH;
                CreateSearchString(string.Empty,true, eSearchCriteria.HISTORICAL_SEARCH);
                if (m_bIsLinked)
                {
                    SeedSymbol();
                }
            }
            else
            {
                //Symbol is Empty, Need to Create A Tab and Do the Search
                bool bTabAlreadyPresent;                
                string strTabName = CreateTabNameOnSearchClick();
                string strTabKey = ManageTabCreation(strTabName, eSearchOptionClicked.MAIN_SEARCH, out bTabAlreadyPresent);
                CreateSearchString(strTabKey,true, eSearchCriteria.HISTORICAL_SEARCH);
            }
        }



        /// <summary>
        /// Event handler for the change of the selected tab
        /// </summary>
        /// <param name="sender">Object refrence of the affected object</param>
        /// <param name="e">Event args from the Tab Switch Event</param>
        private void OnUtabctrlSelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Tab changes are ignored until the default saved tab exists, which skips the events
            // raised while tabs are first built.
            if(bDefaultSavedTabCreated)
            {
                try
                {
                    //Checking Whether the profile for the tab selected has been Created
                    if (dictStatusOfOpenProfiles.ContainsKey(utabctrlProfile.SelectedTab.Key))
                    {
                        structProfile objProfileStatus = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];
                        // The struct is passed by ref and written back, because the dictionary
                        // holds a copy.
                        SetProfileStatusCurrentTab(ref objProfileStatus);
                        dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = objProfileStatus;
                    }

                    //To Set the height of the tab control based on the gap with the spliter control
                    utabctrlProfile.Height = iSplitterTop - utabctrlProfile.Location.Y;

                    // Each tab page holds its headlines control under the same key as the tab.
                    PxDotNetNewsHeadlines focusHeadlines = (PxDotNetNewsHeadlines)utabctrlProfile.SelectedTab.TabPage.Controls[utabctrlProfile.SelectedTab.Key];

                    // The caption is updated only when bHide is set.
                    if (bHide)
                    {
                        //Updating the caption with the name of the selected tab
                        NETDataEngine.IPxComDictionary objComDictionary = (NETDataEngine.IPxComDictionary)new FPxComDictionaryClass();
                        objComDictionary.Insert("CAPTION_NAME", focusHeadlines.TabName);                        
                        spActivateToolService.InvokeHelperTool("CAPTION", 0, objComDictionary, false);
                    }
                    //Requesting the story of the active headline of the selected tab
                    UltraDataSource dsGridDataSource = (UltraDataSource) focusHeadlines.GetHeadlineGrid().DataSource;
                    if ((dsGridDataSource.Rows.Count > 0) && (focusHeadlines.GetHeadlineGrid().ActiveRow != null))
                    {
                        string strResourceID = (string) focusHeadlines.GetHeadlineGrid().ActiveRow.GetCellValue(focusHeadlines.GetHeadlineGrid().ActiveRow.Cells["ResourceID"].Column);
                        string strSymbol = (string)focusHeadlines.GetHeadlineGrid().ActiveRow.GetCellValue(focusHeadlines.GetHeadlineGrid().ActiveRow.Cells["Symbol"].Column);

                        // Rows with the dummy resource ID are placeholders, so no story is
                        // requested for them.
                        if(!strResourceID.Equals(STR_DUMMYID))
                        {
                            //Requesting the news story of the selected row
                            NETDataEngine.IPxComDictionary comHeaderInfo = (NETDataEngine.IPxComDictionary)new FPxComDictionaryClass();
                            comHeaderInfo.Insert("REQUEST_KEY", utabctrlProfile.SelectedTab.Key);
                            comHeaderInfo.Insert(STR_STORYID, focusHeadlines.GetHeadlineGrid().ActiveRow.Cells["ResourceID"].Value.ToString());
                            comHeaderInfo.Insert(STR_HEADLINE, focusHeadlines.GetHeadlineGrid().ActiveRow.Cells["Headline"].Value.ToString());                            
                            spStreamingNewsSvc.RequestNewsStory(comHeaderInfo);
                        }
                        //Getting the first symbol from the row that has been selected
                        if (string.IsNullOrEmpty(strSymbol))
                        {
                            strFirstSymbolOfRow = "";
                        }
                        else
                        {
                            // strFirstSymbolOfRow is reset to empty when the row has no symbol, so
                            // it is not left from an earlier tab.
                            strFirstSymbolOfRow = ExtractFirstSymbol(strSymbol);
                        }
                    }

                }
                catch (System.Exception exe)
                {
                    string strLog = string.Format(strLogFormat,"PxDotNetNewsReader::OnUtabctrlSelectedTabChanged", exe.Message);
                    m_IPxTrace.PrintCMask((MaskFlags) eMaskFlags.ePxErrorMask, strLog);
                }
            }
        }

        /// <summary>
        /// Event Handler for Tool Strip Menu Item Save Search Click
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void OnTlStpMnItmSaveSearchClick(object sender, System.EventArgs e)
        {  
            SaveSearch();
        }

        /// <summary>
        /// Function For Saving the profiles
        /// </summary>
        public void SaveSearch()
        {
            // Saves the profile of the selected tab only; this throws if no tab is selected.
            PxDotNetNewsHeadlines focusHeadlines = (PxDotNetNewsHeadlines)utabctrlProfile.SelectedTab.TabPage.Controls[utabctrlProfile.SelectedTab.Key];
            focusHeadlines.SaveSearch();
        }

        /// <summary>
        /// Event handler for CheckChanged of Positions checkbox
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event</param>
        private void OnChkPositionsClick(object sender, EventArgs e)
        {
            try
            {
                //Get the Profile Status for the Selected Tab
                structProfile objProfileStatus = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];
                //Checking Whether Position Checkbox Has Been Checked
                if (chkPositions.Checked)
                {
                    //Selected Position Node Has Been Assigned With Total Position Value
                    objProfileStatus.iSelectedNodePositions = iTotalPositionsOptions;
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = objProfileStatus;
                    
                    //Iterating all the Nodes of the Position Tree
                    IterateAllNodes(utreePositions, CheckState.Checked, false);
                    
                    //Assigning Custom Text to the User Drop Down Button Control
                    uddbtnLists.Text = "Custom";

                    //Enabling Clear Button against Checkbox Event
                    ubtnClear.Enabled = true;
                }
                else
                {
                    //Selected Position Node is Assigned to Zero
                    objProfileStatus.iSelectedNodePositions = 0;

                    //Iterating all the Nodes of the Position Tree
                    IterateAllNodes(utreePositions, CheckState.Unchecked, false);
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = objProfileStatus;                    
                }
                // "None" is shown only when no positions, watchlists or orders are selected,
                // either by checkbox or by node count.
                if (objProfileStatus.iSelectedNodePositions.Equals(0) && objProfileStatus.iSelectedNodeWatchLists.Equals(0) && objProfileStatus.iSelectedNodeOpenOrders.Equals(0) && !(chkPositions.Checked || chkWatchlists.Checked||chkOrders.Checked))
                {
                    //Assigning None Text to the User Drop Down Control
                    uddbtnLists.Text = "None";

                    //Enabling Clear Button against Checkbox Event
                    EnableDisableClearButton();
                }



            }
            catch (System.Exception exe)
            {
                string strLog = string.Format(strLogFormat,"PxDotNetNewsReader::OnChkPositionsClick", exe.Message);
                m_IPxTrace.PrintCMask((MaskFlags) eMaskFlags.ePxErrorMask, strLog);
            }


        }
        #endregion

    }
}
