/*
 * Builds the news reader's right-click menus, toolbar toggles and clipboard actions, and sets the
 * items each menu offers. The first symbol of the active row picks the trading and quote items: an
 * index, a fund, a five-character symbol ending in X, any other symbol, or none. Entitlement
 * checks read flags from the configuration service. Per-tab search state lives in structProfile
 * values kept in dictStatusOfOpenProfiles under each tab key. Because these are structs, handlers
 * copy an entry out, change the copy and write it back. Link, caption and symbol changes go to the
 * container as COM dictionaries passed to spActivateToolService.InvokeHelperTool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using ZenleVan;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using mshtml;
using NETDataEngine;
using System.Configuration;

namespace ZenleVan
{
    /// <summary>
    /// News .Net User Control.
    /// </summary>
    public partial class PxDotNetNewsReader : UserControl, IPxDotNetNewsReader, NETDataEngine.IPxPreferenceServiceEvents, IDisposable
    {

        #region Structures
        /// <summary>
        /// Search state of one open profile tab, stored in dictStatusOfOpenProfiles by tab key. The
        /// iSelectedNode* fields are counts of checked nodes in the matching trees. For example,
        /// iSelectedNodeProvider is compared with iTotalProvidersOption to decide whether the
        /// provider box reads "All", "None" or is blank.
        /// </summary>
        internal struct structProfile
        {
            public string                   strSymbol;
            public string                   strKeyword;
            public string                   strNewsTypes;
            public string                   strTimeframe;
            public string                   strProviders;
            public string                   strSector;
            public string                   strLists;
            public bool                     bAdvancedopen;      
            public int                      iSelectedNodeSector;
            public int                      iSelectedNodePositions;
            public int                      iSelectedNodeWatchLists;
            public int                      iSelectedNodeOpenOrders;
            public int                      iSelectedNodeProvider;
            public eSearchOptionClicked     eSearchOption;

            /// <summary>
            /// Copies every argument into the matching field. It resets eSearchOption to NEW_TAB,
            /// because no parameter feeds that field.
            /// </summary>
            public void Init(string strSymbol,
                              string strKeyword,
                              string strNewsTypes,
                              string strTimeframe,
                              string strProviders,
                              string strSector,
                              string strLists,
                              bool bAdvancedopen,
                              int iSelectedNodeSector,
                              int iSelectedNodePositions,
                              int iSelectedNodeWatchLists,
                              int iSelectedNodeOpenOrders,
                              int iSelectedNodeProvider)
            {
                this.strSymbol              = strSymbol;
                this.strKeyword             = strKeyword;
                this.strNewsTypes           = strNewsTypes;
                this.strTimeframe           = strTimeframe;
                this.strProviders           = strProviders;
                this.strSector              = strSector;
                this.strLists               = strLists;
                this.bAdvancedopen          = bAdvancedopen;
                this.iSelectedNodeSector    = iSelectedNodeSector;
                this.iSelectedNodePositions = iSelectedNodePositions;
                this.iSelectedNodeWatchLists= iSelectedNodeWatchLists;
                this.iSelectedNodeOpenOrders= iSelectedNodeOpenOrders;
                this.iSelectedNodeProvider  = iSelectedNodeProvider;
                this.eSearchOption          = eSearchOptionClicked.NEW_TAB;
            }
        }

        /// <summary>
        /// Plain value holder for one story's identity and the search context it came from; only
        /// Init fills it.
        /// </summary>
        public struct structStory
        {
            public String strStoryID;
            public String strHeadline;
            public String strStoryName;
            public String strSymbol;
            public String strTimeframe;
            public String strProviders;
            public void Init(String strStoryID,
                              String strHeadline,
                              String strStoryName,
                              String strSymbol,
                              String strTimeframe,
                              String strProviders)
            {
                this.strStoryID = strStoryID;
                this.strHeadline = strHeadline;
                this.strStoryName = strStoryName;
                this.strSymbol = strSymbol;
                this.strTimeframe = strTimeframe;
                this.strProviders = strProviders; 
            }
        }

        /// <summary>
        /// Inputs for one search request. lstSymbolList holds the symbols of several nodes when one
        /// action runs several searches.
        /// </summary>
        private struct structSearchParameter
        {
            public string strSymbol;
            public string strKeyword;
            public string strNewsTypes;
            public string strTimeframe;
            public string strProviders;
            public string strSector;
            public string strAfterDate;
            public string strBeforeDate;
            public string strTabKey;
            public bool bNeedStreaming;
            public List <string> lstSymbolList; //used to store multiple node symbols for multiple searches
            public string strTwoPartSymbols;
            public bool IsErrorSymbolNeedDisplay;
            public eSearchCriteria eTypeOfSearch;

            /// <summary>
            /// Besides the arguments, Init clears strTwoPartSymbols to an empty string and
            /// IsErrorSymbolNeedDisplay to false. Later steps must set these two fields after Init.
            /// The list argument is a reference type, so the struct shares the caller's list rather
            /// than holding its own copy.
            /// </summary>
            public void Init(string         strSymbol,
                             string         strKeyword,
                             string         strNewsTypes,
                             string         strTimeframe,
                             string         strProviders,
                             string         strSector,
                             string         strAfterDate,
                             string         strBeforeDate,
                             string         strTabKey,
                             bool           bNeedStreaming,
                             List <string>  lstSymbolList,
                             eSearchCriteria eTypeOfSearch)
            {
                this.strSymbol              = strSymbol;
                this.strKeyword             = strKeyword;
                this.strNewsTypes           = strNewsTypes;
                this.strTimeframe           = strTimeframe;
                this.strProviders           = strProviders;
                this.strSector              = strSector;
                this.strAfterDate           = strAfterDate;
                this.strBeforeDate          = strBeforeDate;
                this.strTabKey              = strTabKey;
                this.bNeedStreaming         = bNeedStreaming;
                this.lstSymbolList          = lstSymbolList;
                this.strTwoPartSymbols      = string.Empty;
                this.IsErrorSymbolNeedDisplay = false;
                this.eTypeOfSearch          = eTypeOfSearch;
            }
        }
        #endregion

        /// <summary>
        /// Used to set up right-click menu options.  This is called every time the menu is displayed.
        /// </summary>
        private void SetUpContextStripMenus()
        {           
            // The first character and the length of the row's first symbol classify it. A leading
            // '.' is treated as an index, a leading '-' as a fund, and a five-character symbol
            // ending in 'X' as its own kind. Anything else is an ordinary symbol. An empty symbol
            // takes the else branch further down.
            if (string.IsNullOrEmpty(strFirstSymbolOfRow) == false)
            {
                if (strFirstSymbolOfRow[0] == '.')//if Index  
                {                        
                   tlStpMnItmFindInAllAcct.Enabled      = false;
                   tlStpMnItmAlert.Enabled              = true;
                   tlStpSpSecond.Visible                = true;
                   tlStpMnItmBuy.Enabled                = false;
                   tlStpMnItmBuyWrite.Enabled           = false;
                   tlStpMnItmSell.Enabled               = false;
                   tlStpMnItmDirectedTrading.Enabled    = false;
                   tlStpSpThird.Visible                 = true;
                   tlStpMnItmQuote.Enabled              = true;
                   tlStpMnItmLevel2.Enabled             = false;
                   tlStpMnItmOptionChain.Enabled        = true;
                   tlStpMnItmTimeSales.Enabled          = false;
                   tlStpMnItmCharts.Enabled             = true;
                   tlStpMnItmResearch.Enabled           = true;                       
                }
                else if (strFirstSymbolOfRow[0] == '-')//if fund
                {                        
                   tlStpMnItmFindInAllAcct.Enabled      = true;
                   tlStpMnItmAlert.Enabled              = false;
                   tlStpSpSecond.Visible                = true;
                   tlStpMnItmBuy.Enabled                = true;
                   tlStpMnItmBuyWrite.Enabled           = true;
                   tlStpMnItmSell.Enabled               = true;
                   // Directed trading needs both opt-in flags from CheckDTO. Time and sales needs
                   // the entitlement from CheckTS, so these items can be disabled even for a fund.
                   tlStpMnItmDirectedTrading.Enabled    = CheckDTO();
                   tlStpSpThird.Visible                 = true;                        
                   tlStpMnItmQuote.Enabled              = true;
                   tlStpMnItmLevel2.Enabled             = false;
                   tlStpMnItmOptionChain.Enabled        = false;
                   tlStpMnItmTimeSales.Enabled          = CheckTS();
                   tlStpMnItmCharts.Enabled             = true;
                   tlStpMnItmResearch.Enabled           = false;                     
                }
                else if(strFirstSymbolOfRow.Length == 5 && strFirstSymbolOfRow[strFirstSymbolOfRow.Length - 1] == 'X') //if CSP
                {
                    tlStpMnItmFindInAllAcct.Enabled      =  true;
                    tlStpMnItmAlert.Enabled              =  true;
                    tlStpSpSecond.Visible                =  true;
                    tlStpMnItmBuy.Enabled                =  true;
                    tlStpMnItmBuyWrite.Enabled           =  false;
                    tlStpMnItmSell.Enabled               =  true;
                    tlStpMnItmDirectedTrading.Enabled    =  false;
                    tlStpSpThird.Visible                 =  false;
                    tlStpMnItmQuote.Enabled              =  false;
                    tlStpMnItmLevel2.Enabled             =  false;
                    tlStpMnItmOptionChain.Enabled        =  false;
                    tlStpMnItmTimeSales.Enabled          =  false;
                    tlStpMnItmCharts.Enabled             =  false;
                    tlStpMnItmResearch.Enabled           =  false;
                 }
                else//if other types of symbol
                {
                    tlStpMnItmFindInAllAcct.Enabled      =  true;
                    tlStpMnItmAlert.Enabled              =  true ;
                    tlStpSpSecond.Visible                =  true;
                    tlStpMnItmBuy.Enabled                =  true;
                    tlStpMnItmBuyWrite.Enabled           =  true;
                    tlStpMnItmSell.Enabled               =  true;
                    tlStpMnItmDirectedTrading.Enabled    =  CheckDTO();
                    tlStpSpThird.Visible                 =  true;                        
                    tlStpMnItmQuote.Enabled              =  true;
                    // Level 2 needs either the snap or the streaming entitlement checked in
                    // CheckNL2.
                    tlStpMnItmLevel2.Enabled             =  CheckNL2();
                    tlStpMnItmOptionChain.Enabled        =  true;
                    tlStpMnItmTimeSales.Enabled          =  CheckTS();
                    tlStpMnItmCharts.Enabled             =  true;
                    tlStpMnItmResearch.Enabled           =  true;
                       
                }
                // This branch only ever enables "Save story as". When neither feed is connected,
                // the item keeps whatever state an earlier call left.
                if (bIsStreamingConnected || bIsFMDConnected)
                {
                    tlStpMnItmSaveStoryAs.Enabled        =  true;
                }        
            }
            else
            {
                // With no symbol, the trade items stay enabled but all quote, chart and research
                // items are disabled, because they need a symbol to act on.
                tlStpMnItmFindInAllAcct.Enabled          =  false;
                tlStpMnItmAlert.Enabled                  =  true;
                tlStpSpSecond.Visible                    =  true;
                tlStpMnItmBuy.Enabled                    =  true;                       
                tlStpMnItmBuyWrite.Enabled               =  true;                       
                tlStpMnItmSell.Enabled                   =  true; 
                tlStpMnItmDirectedTrading.Enabled        =  CheckDTO();
                tlStpSpThird.Visible                     =  true;                     
                tlStpMnItmQuote.Enabled                  =  false;
                tlStpMnItmLevel2.Enabled                 =  false;
                tlStpMnItmOptionChain.Enabled            =  false;
                tlStpMnItmTimeSales.Enabled              =  false;
                tlStpMnItmCharts.Enabled                 =  false;
                tlStpMnItmResearch.Enabled               =  false;
                

                // A hot-tracked tab means the right-click landed on a tab header, not on a story.
                if (utabctrlProfile.HotTrackedTab != null)//when right-click on a tab and there is no story, then disable "Save selected story as".
                {
                    tlStpMnItmSaveStoryAs.Enabled = false;
                }
                else if (bIsStreamingConnected || bIsFMDConnected) { tlStpMnItmSaveStoryAs.Enabled = true; }

                try
                {
                    // Looks up the headlines control of the selected tab by the tab's key. If
                    // there is no active row or the cast fails, the exception goes to the catch
                    // below and the menu keeps its current settings.
                    PxDotNetNewsHeadlines objHeadlines = (PxDotNetNewsHeadlines)(utabctrlProfile.SelectedTab.TabPage.Controls[utabctrlProfile.SelectedTab.Key]);
                    if (objHeadlines != null)
                    {
                        string strHeadline = (string)objHeadlines.GetHeadlineGrid().ActiveRow.GetCellValue(objHeadlines.GetHeadlineGrid().ActiveRow.Cells["Headline"].Column);
                        // A row whose headline equals STR_NORESULT is the placeholder for an empty
                        // result, so there is no story to save.
                        if (strHeadline.Equals(STR_NORESULT))
                        {
                            tlStpMnItmSaveStoryAs.Enabled = false;
                        }
                    }

                }
                catch (Exception e)
                {
                    string strLog = string.Format(this.strLogFormat, "PxDotNetNewsReader::SetUpContextStripMenus", e.Message);
                    m_IPxTrace.PrintCMask(MaskFlags.IP_MASK_ERR, strLog);
                    
                }                    
                
            }
            // This runs after the per-type branches and overrides them for a foreign first symbol
            // of the row; the hidden items come back for any other symbol.
            if (spQuoteService.IsForeignSecurity(strFirstSymbolOfRow))
            {
                // Foreign securities hide the buy-write and directed trading items outright rather
                // than disabling them. Level 2 and option chain are disabled on top of the
                // per-type settings above.
                this.tlStpMnItmBuyWrite.Visible = false;
                this.tlStpMnItmDirectedTrading.Visible = false;
                this.tlStpMnItmLevel2.Enabled = false;
                this.tlStpMnItmOptionChain.Enabled = false;
            }
            else
            {
                this.tlStpMnItmBuyWrite.Visible = true;
                this.tlStpMnItmDirectedTrading.Visible = true;
            }
        }
        #region Event Handlers

        /// <summary>
        /// Saves the current state of the selected tab, then asks CreateSearchString for the next
        /// page of historical results for that tab. A missing dictionary entry, or no selected tab,
        /// throws and is logged without a search being made.
        /// </summary>
        public void RequestNextHistoricalSearch( )
        {
            try
            {
                structProfile objProf   =  dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] ;
                // objProf is a struct copy; SetProfileStatusCurrentTab fills it in by ref, and it
                // is stored back into the dictionary entry.
                SetProfileStatusCurrentTab( ref objProf);          
                dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = objProf;
                // The second argument is false here. The search type NEXT_HISTORICAL_SEARCH tells
                // CreateSearchString to continue the earlier historical request instead of
                // starting a new one.
                CreateSearchString(utabctrlProfile.SelectedTab.Key,false,eSearchCriteria.NEXT_HISTORICAL_SEARCH);               
          }
          catch (Exception ex)
          {
              string strLog = string.Format(this.strLogFormat,"PxDotNetNewsReader::OnUbtnUpdateNewsClick",ex.Message);
              m_IPxTrace.PrintCMask(MaskFlags.IP_MASK_ERR,strLog);
          }
        }

        /// <summary>
        /// Called when the print icon gets clicked on the toolstrip or the print menu option gets clicked in the context menu.     
        /// </summary>
        /// <param name="sender"> Message sender</param>
        /// <param name="e"> Event associated with mouse click</param>
        private void OnPrintClick(object sender, System.EventArgs e)
        {
            CallPrint();
        }

        /// <summary>
        /// Action to be taken when the print icon or context menu item is clicked.
        /// </summary>
        public void CallPrint()
        {
            // Opens the print dialog of the story browser, so only the displayed story is printed.
            NewsStoryBrowser.ShowPrintDialog();
        }

        /// <summary>
        /// When symbol control loses focus, check to see if the clear button needs to be disabled.
        /// </summary>
        /// <param name="sender"> Message sender</param>
        /// <param name="e"> Event associated with mouse click</param>
        private void OnUtxtSymbolLostFocus(object sender, System.EventArgs e)
        {
            // An empty symbol box may still leave other fields filled, so EnableDisableClearButton
            // decides. Any text means there is something to clear.
            if (utxtSymbol.TextLength.Equals(0))
            {
                EnableDisableClearButton();
            }
            else
            {
                if (   this.ubtnClear.Enabled == false)
                {
                    this.ubtnClear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Based off how many nodes are "All", "Composite", "Direct Items", "Stream Items" checked indicates what 
        /// should be displayed in the provider drop down box.  If all nodes are checked then display All, else
        /// display all nodes checked (comma separated)
        /// </summary>
        /// <param name="sender"> Message sender</param>
        /// <param name="e"> Event associated with mouse click</param>
        private void OnUtreeProviderBeforeCheck(object sender, BeforeCheckEventArgs e)
        {
            try
            {
                // Only checks started by a mouse press are handled. OnUtreeProviderMouseDown sets
                // the flag, and it is cleared at once so that check changes made by code,
                // including the child updates from SetChildCheckState, are not processed again.
                if (bIsProviderNodeUserClickEvent == true)
                {
                    bIsProviderNodeUserClickEvent = false;                                            
                    structProfile objProf = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];

                    int iPastSelectedNodeProvider = objProf.iSelectedNodeProvider;
                    // SetChildCheckState updates the checked-node count through the ref field of
                    // the local copy. The copy is then written back to the dictionary, because
                    // structProfile is a value type.
                    SetChildCheckState(sender, e, ref objProf.iSelectedNodeProvider);
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = objProf;

                    // The branches run in order, and the first one wins. With 4 providers, going
                    // from 4 checked to 3 clears the "All" checkbox and blanks the text. Going
                    // from 4 straight to 0 also matches this first branch, so the text becomes
                    // blank instead of "None".
                    if (iPastSelectedNodeProvider == iTotalProvidersOption && objProf.iSelectedNodeProvider < iTotalProvidersOption)
                    {
                        this.chkProviders.Checked = false;
                        this.uddbtnProvider.Text = "";
                        if (this.ubtnClear.Enabled == false)
                        {
                            this.ubtnClear.Enabled = true;
                        }
                    }
                    else if (objProf.iSelectedNodeProvider.Equals(iTotalProvidersOption))
                    {
                        this.chkProviders.Checked = true;
                        this.uddbtnProvider.Text = "All";
                        EnableDisableClearButton();
                    }
                    else if (objProf.iSelectedNodeProvider.Equals(0))
                    {
                        this.uddbtnProvider.Text = "None";
                        if (this.ubtnClear.Enabled == false)
                        {
                            this.ubtnClear.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string strLog = string.Format(this.strLogFormat, "PxDotNetNewsReader::OnUtreeProviderBeforeCheck", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.IP_MASK_ERR, strLog);
            }
        }

        /// <summary>
        /// Flag set to indicate if the click action on the node was user selected.
        /// </summary>
        /// <param name="sender"> Message sender</param>
        /// <param name="e"> Event associated with mouse click</param>
        private void OnUtreeProviderMouseDown(object sender, MouseEventArgs e)
        {
            // Marks the next BeforeCheck event as started by the user; OnUtreeProviderBeforeCheck
            // consumes and clears it.
            bIsProviderNodeUserClickEvent = true;
        }

        /// <summary>
        /// Hides/shows the Tab user control depending on bUseTabs.
        /// </summary>
        public void HideShowTab()
        {
            // The caption defaults to "News" and becomes the selected tab's name only when tabs
            // are hidden. The caption is sent to the container at the end.
            string strCaption = "News";
            if (bUseTabs == false)
            {
                // Hiding tabs moves the tab control up 27 pixels. The show branch below moves it
                // down by the same 27, so the two branches undo each other.
                utabctrlProfile.Location = new System.Drawing.Point(utabctrlProfile.Location.X, utabctrlProfile.Location.Y - 27);
                this.chkTab.Visible = false;
                chkTab.Checked = false;
                tlStpMnItmShowHideTabs.Text = "Show Tabs";
                tlStpMnItmNewTab.Enabled = false;
                tlStpMnItmCloseTabMenu.Enabled = false;
                tlStpMnItmNewTabEverySearch.Enabled = false;

                bHide = true;
                UltraTab objTab = this.utabctrlProfile.SelectedTab;

                if (objTab != null)
                {
                    PxDotNetNewsHeadlines objHeadlines = (PxDotNetNewsHeadlines)(objTab.TabPage.Controls[objTab.Key]);
                    strCaption = objHeadlines.TabName;
                }
            }
            else if (bUseTabs == true && iCallCount != 1)
            {
                utabctrlProfile.Location = new System.Drawing.Point(utabctrlProfile.Location.X, utabctrlProfile.Location.Y + 27);
                tlStpMnItmShowHideTabs.Text = "Hide Tabs";
                tlStpMnItmNewTab.Enabled = true;
                tlStpMnItmNewTabEverySearch.Enabled = true;

                // Close Tab is only offered when at least two tabs exist, so the last tab cannot
                // be closed from the menu.
                if (utabctrlProfile.Tabs.Count >= 2)
                {
                    tlStpMnItmCloseTabMenu.Enabled = true;
                }
                bHide = false;

                // If more tabs are open than m_nMaxTabs allows, the selected tab is discarded. Its
                // profile state is removed and its historic and streaming profiles are stopped by
                // key before the tab itself is removed.
                if (utabctrlProfile.Tabs.Count > m_nMaxTabs)
                {
                    // Picks the plural for the message: m_nMaxTabs of 1 gives "tab", and 5 gives
                    // "tabs".
                    string strPluralizedMaxTabs = "tab";
                    if (m_nMaxTabs > 1)
                    {
                        strPluralizedMaxTabs += "s";
                    }
                    
                    string strError = string.Format(STR_MAX_TAB_ERROR, m_nMaxTabs, strPluralizedMaxTabs);
                    MessageBox.Show(strError, STR_FIDELITY_ATP, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // The index is read before the tab is hidden, because the removal that follows
                    // needs the index of this same tab.
                    int iTabIndx = utabctrlProfile.SelectedTab.Index;
                    dictStatusOfOpenProfiles.Remove(utabctrlProfile.SelectedTab.Key);
                    spStreamingNewsSvc.StopHistoricProfile(utabctrlProfile.SelectedTab.Key);
                    spStreamingNewsSvc.StopStreamingProfile(utabctrlProfile.SelectedTab.Key);
                    this.utabctrlProfile.SelectedTab.Visible = false;
                    utabctrlProfile.Tabs.RemoveAt(iTabIndx);
                }
                strCaption = "News";
            }
            
            // Resizes the tab control so that its bottom edge stays at iSplitterTop after the
            // move. For example, with Y at 60 and iSplitterTop at 400, the height becomes 340.
            utabctrlProfile.Height = iSplitterTop - utabctrlProfile.Location.Y;
           
            //Sending Caption name to container
            NETPxCOMUtilities.IPxComDictionary objdictionary = new NETPxCOMUtilities.FPxComDictionaryClass();
            // The container reads the caption from a COM dictionary under the key "CAPTION_NAME",
            // delivered through the "CAPTION" helper tool.
            NETDataEngine.IPxComDictionary objComDictionary = (NETDataEngine.IPxComDictionary)objdictionary;
            objComDictionary.Insert("CAPTION_NAME", strCaption);
            spActivateToolService.InvokeHelperTool("CAPTION", 0, objComDictionary, false);
        }

        /// <summary>
        /// Displays the splitter in a position that was last used by the user for that profile.
        /// (keeps track per open tab)
        /// </summary>
        private void SetSplitter()
        {
            try
            {
                string strtabkey = this.utabctrlProfile.SelectedTab.Key;
                // Restores the stored profile height and splitter distance only when both differ
                // from the current ones. If either already matches, nothing changes. Errors, such
                // as there being no selected tab, are swallowed.
                if (dictSplitterParameter.ContainsKey(strtabkey))
                {
                    StructSplitterParameter objsplitter;
                    dictSplitterParameter.TryGetValue(strtabkey, out objsplitter);                  

                    if (objsplitter.iProfileSize != this.utabctrlProfile.Height && objsplitter.iSplitterHeight != this.spltReader.SplitterDistance)
                    {
                        this.utabctrlProfile.Height = objsplitter.iProfileSize;
                        this.spltReader.SplitterDistance = objsplitter.iSplitterHeight;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Keeps track of the best splitter position per open tab.
        /// </summary>
        private void CalculateSplitter()
        {
            try
            {
                string strtabkey = this.utabctrlProfile.SelectedTab.Key;
                if (dictSplitterParameter.ContainsKey(strtabkey))
                {
                    StructSplitterParameter objsplitter;
                    dictSplitterParameter.TryGetValue(strtabkey, out objsplitter);
                    
                    // Stores the current sizes only when both differ from the stored pair and
                    // neither equals the defaults iDefProfSize and iDefSplitHeight. For example,
                    // stored (300, 350), defaults (200, 250) and current (320, 360) record (320,
                    // 360). A current height of 300 or 200 instead restores the stored pair.
                    if (objsplitter.iProfileSize != this.utabctrlProfile.Height && objsplitter.iSplitterHeight != this.spltReader.SplitterDistance && this.utabctrlProfile.Height != iDefProfSize && spltReader.SplitterDistance != iDefSplitHeight)
                    {                            
                        objsplitter.iProfileSize                = this.utabctrlProfile.Height;
                        objsplitter.iSplitterHeight             = this.spltReader.SplitterDistance;
                        dictSplitterParameter[strtabkey]        = objsplitter;
                    }
                    else
                    {
                        this.utabctrlProfile.Height             = objsplitter.iProfileSize;
                        this.spltReader.SplitterDistance        = objsplitter.iSplitterHeight;  
                    }
                  
                }
            }

            catch { }
             
       }

        /// <summary>
        /// Handle the enter button if keying in the default search symbol box, else just return.
        /// </summary>
        /// <param name="sender"> Message sender</param>
        /// <param name="e"> Event associated with mouse click</param>
        private void OnUtxtSymbolKeywordKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter runs the advanced search when the refine panel is expanded, and the main
            // search otherwise. This happens before the keyword text is stripped below.
            if (e.KeyCode == Keys.Return)
            {
                if (uexpndgrpRefineResults.Expanded)
                {
                    OnUbtnAdvancedSearchClick(sender, e);
                }
                else
                {
                    OnUbtnMainSearchClick(sender, e);
                }
            }

            if (this.utxtKeywords.Text.Contains(":") ||
                    this.utxtKeywords.Text.Contains("_"))
            {
                // Unless multiple currencies are enabled, one ':' is removed from the keywords on
                // each key release. A '_' is removed only when the text has no ':'. For example,
                // "AB:C" becomes "ABC". Only the first occurrence goes per key release.
                if (!m_bIsMultiCurrency)
                {
                    string strPriceSpecialSentence = (this.utxtKeywords.Text.Contains(":")) ? ":" : "_";
                    // Joins the text before the found character with the text after it, which
                    // drops exactly that one character.
                    this.utxtKeywords.Text = this.utxtKeywords.Text.Substring(0, this.utxtKeywords.Text.IndexOf(strPriceSpecialSentence)) +
                       this.utxtKeywords.Text.Substring(this.utxtKeywords.Text.IndexOf(strPriceSpecialSentence) + 1,
                       this.utxtKeywords.TextLength - (this.utxtKeywords.Text.IndexOf(strPriceSpecialSentence) + 1));
                }

            }
            // An '=' is removed the same way on every key release, whatever the currency setting.
            if (this.utxtKeywords.Text.Contains("="))
            {
                string strAndSpecialSentence = "=";
                this.utxtKeywords.Text = this.utxtKeywords.Text.Substring(0,
                    this.utxtKeywords.Text.IndexOf(strAndSpecialSentence)) +
                    this.utxtKeywords.Text.Substring(this.utxtKeywords.Text.IndexOf(strAndSpecialSentence) + 1,
                    this.utxtKeywords.TextLength - (this.utxtKeywords.Text.IndexOf(strAndSpecialSentence) + 1));
            }
        }
        #endregion

        #region SearchFailed message box
        /// <summary>
        /// Chart service could not be reached.
        /// </summary>
        public void ChartRequestFailed(string strDescription)
        {
            // Forwards the failure description to objFQW, which handles the chart failure.
            objFQW.ChartRequestFailed(strDescription);
        }

        /// <summary>
        /// Parses the symbols and passes the result for the formatting of Error string.
        /// </summary>
        public void FormatErrorText(string strSymbols)
        {
            // Centers the symbol list and the three message lines against the longest fixed line,
            // "Please verify the symbol(s) and re-enter your", which is 45 characters long.
            string enter = "\n\n";

            string strFirstLine = "The symbol(s) you entered is not recognized: ";
            string strSecondLine = "Please verify the symbol(s) and re-enter your";
            string strThirdLine = "search.";
            string strBefCentr = "\n";

            int iMultiplier;
            int iSymbols = strSymbols.Length;
            int iMaxStrLen = strSecondLine.Length;
            int iDiffLen = iMaxStrLen - iSymbols;
            int iAdditional = 2;
            bool bSignDiff = true;

            // If the symbols are longer than that line, the fixed lines are padded instead of the
            // symbols, with a larger base of 7 spaces.
            if (iDiffLen < 0)
            {
                bSignDiff = false;
                iAdditional = 7;
            }

            iDiffLen = Math.Abs(iDiffLen);
            // For example, "ABCD, XYZ" (9 characters) gives a difference of 36, so 18 + 2 = 20
            // spaces go on each side of the symbols. A 55-character list gives 5 + 7 = 12 spaces
            // around each fixed line.
            iMultiplier = (iDiffLen / 2) + iAdditional;

            string strAdd = " ";           
            string strFrontBlank = "";

            // Calculate number of spaces to insert
            for (int ctr = 0; ctr < iMultiplier; ctr++)
            {
                strFrontBlank += strAdd;
            }

            if (bSignDiff == true)
            {
                strSymbols = strFrontBlank + strSymbols + strFrontBlank;
            }
            else
            {
                strFirstLine = strFrontBlank + strFirstLine + strFrontBlank;
                strSecondLine = strFrontBlank + strSecondLine + strFrontBlank;
                strThirdLine = strFrontBlank + strThirdLine + strFrontBlank;
            }

            string strError = strFirstLine + enter + strSymbols + enter + strSecondLine + strBefCentr + strThirdLine;

            MessageBox.Show(strError, STR_FIDELITY_ATP, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region nl2 and ts and dto extensions
        public bool CheckNL2()
        {
            // Level 2 is allowed if either the snap or the streaming flag is "True". The
            // comparison is case-sensitive, so "true" counts as not entitled.
            return spConfigService.GetUserInformation("SNAP_NASDAQ_LEVEL2").Equals("True") || spConfigService.GetUserInformation("STREAMING_NASDAQ_LEVEL2").Equals("True");                 
        }

        public bool CheckTS()
        {
            return spConfigService.GetUserInformation("TIME_AND_SALES").Equals("True");            
        }

        public bool CheckDTO()
        {
            // Directed trading needs both the opt-in flag and the enabled flag set to "True".
            return spConfigService.GetUserInformation("DT_OPTED_IN").Equals("True") && spConfigService.GetUserInformation("DT_ENABLED").Equals("True");
        }
        #endregion

        #region CopyPaste
        private void OnTlStpMnItmSelectAllClick(object sender, System.EventArgs e)
        {
            // Runs the browser's own SelectAll command on the displayed story.
            NewsStoryBrowser.Document.ExecCommand("SelectAll", false, null);
        }

        private void OnTlStpMnItmCopyClick(object sender, System.EventArgs e)
        {

            IHTMLDocument2 doc = (IHTMLDocument2)NewsStoryBrowser.Document.DomDocument;
            // Reads the current selection of the story document as a text range. A null text means
            // nothing is selected, so nothing is copied.
            IHTMLTxtRange range = (IHTMLTxtRange)doc.selection.createRange();

            if (range.text != null)
            {
                Clipboard.SetText(range.text);
            }
        }

        /// <summary>
        /// Runs when the story menu opens, so Copy is enabled only while the story has a text
        /// selection.
        /// </summary>
        private void OnCtxMenuStripStoryRightClickOpened(object sender, System.EventArgs e)
        {
            IHTMLDocument2 doc = (IHTMLDocument2)NewsStoryBrowser.Document.DomDocument;
            IHTMLTxtRange range = (IHTMLTxtRange)doc.selection.createRange();
            if (range.text != null)
            {
                this.tlStpMnItmCopy.Enabled = true;
            }
            else
            {
                this.tlStpMnItmCopy.Enabled = false;
            }
        }

        private void OnNewsStoryBrowserPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Ctrl+A and Ctrl+C repeat the Select All and Copy menu actions for keyboard users.
            if (e.Control == true && e.KeyCode == Keys.A)
            {
                NewsStoryBrowser.Document.ExecCommand("SelectAll", false, null);
            }
            else if (e.Control == true && e.KeyCode == Keys.C)
            {
                IHTMLDocument2 doc = (IHTMLDocument2)NewsStoryBrowser.Document.DomDocument;
                IHTMLTxtRange range = (IHTMLTxtRange)doc.selection.createRange();

                if (range.text != null)
                {
                    Clipboard.SetText(range.text);
                }
            }
            else if (e.Control == true && e.KeyCode == Keys.B)
            {
                return;
            }

        }
        #endregion

        #region SeedSymbol Toolstrip
        /// <summary>
        /// Returns the first symbol in the symbol box, or "" when the box is empty or fails to
        /// parse.
        /// </summary>
        public string ExtractTradeSeedSymbol()
        {
            try
            {

                if (utxtSymbol.TextLength > 0)
                {
                    // "IBM, MSFT" splits into "IBM" and "MSFT" and returns "IBM". Text made only
                    // of separators, such as ",,", leaves no entries. Indexing then throws, and
                    // the catch logs it and returns "".
                    string[] arrSeparator = new string[6] { ",", "&", "&1", "+", "-", " "};
                    string[] strSymbols = utxtSymbol.Text.Split(arrSeparator, StringSplitOptions.RemoveEmptyEntries);
                    return strSymbols[0];
                    
                }
                else
                {
                    return "";
                }

            }
            catch (Exception e)
            {
                string strError = string.Format(this.strLogFormat, "PxDotNetNewsReader::ExtractTradeSeedSymbol", e.Message);
                m_IPxTrace.PrintCMask(MaskFlags.IP_MASK_ERR, strError);
            }

            return "";

        }

        private void OnTogglelinkClicked(object sender, System.EventArgs e)
        {
            try
            {
                // Image 0 marks the linked state and image 1 the unlinked one. Switching to linked
                // also sets m_bAvoidQuickSearch.
                m_bIsLinked = !m_bIsLinked;
                //Setting images for Linked/UnLinked Button
                if (m_bIsLinked)
                {
                    this.toolStripButton4.Image = imageList1.Images[0];
                    m_bAvoidQuickSearch = true;
                }
                else
                {
                    this.toolStripButton4.Image = imageList1.Images[1];
                }

                // Tells the container that the news tool's link button was pressed, with TOOL_LINK
                // set to "NEWS".
                NETPxCOMUtilities.IPxComDictionary objdictionary = new NETPxCOMUtilities.FPxComDictionaryClass();
                NETDataEngine.IPxComDictionary objComDictionary = (NETDataEngine.IPxComDictionary)objdictionary;
                objComDictionary.Insert("TOOL_LINK", "NEWS");
                spActivateToolService.InvokeHelperTool("LINK_CLICKED", 0, objComDictionary, false);
            }
            catch
            {
                m_IPxTrace.PrintCMask(MaskFlags.IP_MASK_ERR, "PxDotNetNewsReader::OnTogglelinkClicked");

            }
        }

        public void SeedSymbol()
        {
            try
            {
                string strFirstSymbol = string.Empty;
                //Extracting symbol from Text box;
                if (string.IsNullOrEmpty(strSymbol))
                {
                    strFirstSymbol = string.Empty;
                }
                else
                {
                    strFirstSymbol = ExtractFirstSymbol(strSymbol);
                }

                // Only a non-empty first symbol is sent to linked tools, under the key "SYMBOL"
                // through the "LINK" helper tool.
                if (!string.IsNullOrEmpty(strFirstSymbol))
                {
                    NETPxCOMUtilities.IPxComDictionary objdic = new NETPxCOMUtilities.FPxComDictionaryClass();
                    NETDataEngine.IPxComDictionary objComDictionary = (NETDataEngine.IPxComDictionary)objdic;
                    objComDictionary.Insert("SYMBOL", strFirstSymbol);
                    spActivateToolService.InvokeHelperTool("LINK", 0, objComDictionary, false);
                }

            }
            catch
            {
                m_IPxTrace.PrintCMask(MaskFlags.IP_MASK_ERR, "PxDotNetNewsReader::SeedSymbol");

            }
        }

        /// <summary>
        /// Finds if symbol is a mutual fund.
        /// </summary>
        /// <param name="strSymb">Symbol passed from toolstrip interaction..</param>        
        public bool IsMutualFund(string strSymb)
        {
            // True only for exactly five characters with 'X' in the fifth place: "ABCDX" is true
            // and "ABCX" is false. A null argument throws when Length is read.
            if ((strSymb.Length == 5) && (strSymb.Substring(4, 1) == "X"))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region ContextMenu Store Button Click
        /// <summary>
        /// Called when the save selected story as option is selected from the context menu
        /// </summary>
        /// <param name="sender"> Message sender</param>
        /// <param name="e"> Event associated with mouse click</param>
        private void OnTlStpMnItmSaveSelectedStoryClick(object sender, System.EventArgs e)
        {
            // SaveStory does the work; this handler only connects the menu item to it.
            SaveStory();
        }
        #endregion 

        #region IPxDotNetNewsReader
        /// <summary>
        /// The explicit IPxDotNetNewsReader members below forward straight to the control's own
        /// position, size, visibility and painting members, so callers using the interface see the
        /// same state as the control.
        /// </summary>
        int IPxDotNetNewsReader.Top
        {
            get { return this.Top; }
            set { this.Top = value; }
        }

        int IPxDotNetNewsReader.Left
        {
            get { return this.Left; }
            set { this.Left = value; }
        }

        int IPxDotNetNewsReader.Width
        {
            get { return this.Width; }
            set { this.Width = value; }
        }

        int IPxDotNetNewsReader.Height
        {
            get { return this.Height; }
            set { this.Height = value; }
        }

        bool IPxDotNetNewsReader.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        void IPxDotNetNewsReader.Show()
        {
            this.Show();
        }

        void IPxDotNetNewsReader.Hide()
        {
            this.Hide();
        }

        void IPxDotNetNewsReader.Update()
        {
            this.Update();
        }
        #endregion

        #region InputBox
        public partial class InputBox : Form
        {   
            /// <summary>
            /// Rename dialog built from the rename controls of a newly created PxDotNetNewsReader,
            /// not of the reader that opens it. Adding those controls to this form's collection
            /// moves them out of that reader and into this form.
            /// </summary>
            private Container components = null;
            PxDotNetNewsReader objParentNewsReader;
            public InputBox()
            {
                objParentNewsReader             = new PxDotNetNewsReader();
                // Enter presses the rename button and Esc presses cancel. The rename button also
                // returns DialogResult.OK, which closes the dialog when shown modally.
                this.AcceptButton               = objParentNewsReader.ubtnRenameStories;
                this.AutoScaleBaseSize          = new System.Drawing.Size(5, 13);    
                this.CancelButton               = objParentNewsReader.ubtnCancelRenameStory;              
                this.SuspendLayout();

                objParentNewsReader.ubtnRenameStories.Anchor = AnchorStyles.Top | AnchorStyles.Right;

                objParentNewsReader.ubtnRenameStories.DialogResult = System.Windows.Forms.DialogResult.OK;
                // The click and text-change handlers are methods of this form, so the dialog's
                // behavior is defined here and not by the reader that owns the controls.
                objParentNewsReader.ubtnRenameStories.Click += new System.EventHandler(this.OnUbtnRenameStoriesClick);
                objParentNewsReader.ubtnCancelRenameStory.Click += new System.EventHandler(this.OnUbtnCancelRenameStoryClick);
                objParentNewsReader.utxtRenameStoryName.TextChanged += new System.EventHandler(this.OnUtxtRenameStoryNameTextChanged);
                  
                this.Controls.AddRange(new System.Windows.Forms.Control[] {objParentNewsReader.ubtnRenameStories,
                                                                               objParentNewsReader.lblStoryRename,
                                                                               objParentNewsReader.utxtRenameStoryName,
                                                                               objParentNewsReader.ubtnCancelRenameStory});
                this.Name = "frmSaveRenameStory";
                this.Size = new System.Drawing.Size(390, 114);
                this.TabIndex = 24;
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;               
                this.Text = "Rename";
                this.StartPosition = FormStartPosition.CenterParent;
                this.ResumeLayout(false);
                this.PerformLayout();
            }

            /// <summary>
            /// Hides the inherited parameterless Dispose and calls the protected Dispose(true)
            /// overload directly.
            /// </summary>
            public new void Dispose()
            {
                this.Dispose(true);
            }
        }
        #endregion
    }
}
