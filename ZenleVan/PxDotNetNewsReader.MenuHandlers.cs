/*
 * Event handlers for the news reader's menus, check boxes, drop-down buttons and filter trees,
 * plus a few pass-through calls for streaming quotes. Per-tab filter state sits in
 * dictStatusOfOpenProfiles, keyed by the selected tab's key. Handlers read that entry into a
 * local, change its selected-node counts, and write it back under the same key. Context-menu items
 * build an IPxComDictionary of parameters, mostly from strFirstSymbolOfRow, and hand it to
 * spActivateToolService.InvokeHelperTool with a tool name and option. Most handlers catch every
 * exception and log it through m_IPxTrace instead of letting it reach the UI.
 */
using System;
using System.Collections.Generic;
using NETDataEngine;
using NETPxCOMUtilities;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using Infragistics.Shared;

namespace ZenleVan
{
    public partial class PxDotNetNewsReader : UserControl, IPxDotNetNewsReader, IPxPreferenceServiceEvents
    {
        /// <summary>
        /// Runs after the click, so chkWatchlists.Checked already holds the new state. Checking
        /// selects every watchlist node and sets the tab's count to the total. Unchecking zeroes
        /// the count and clears the nodes. The shared test below then decides whether the Lists
        /// caption becomes "None".
        /// </summary>
        private void OnChkWatchlistClick(object sender, EventArgs e)
        {
            try
            {
                // The indexer throws KeyNotFoundException if the selected tab has no profile
                // entry; the catch below logs it and the handler does nothing else.
                structProfile sProfile = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];
                if (chkWatchlists.Checked == true)
                {
                    //chk box was unchecked and click event is raised to check it 
                    //hence all the watchlists need to be checked
                    sProfile.iSelectedNodeWatchLists = iTotalWatchlistOptions;
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = sProfile;

                    // Only the two top levels are checked, and they are collapsed because
                    // bExpanded is false.
                    IterateAllNodes(utreeWatchlists, CheckState.Checked, false);
                    // Any selection from the lists is shown as "Custom"; only the combined empty
                    // test below switches it back to "None".
                    uddbtnLists.Text = "Custom";

                    ubtnClear.Enabled = true;
                }
                else
                {
                    // The unchecking branch leaves the caption alone; it can only change through
                    // the all-empty test that follows.
                    sProfile.iSelectedNodeWatchLists = 0;
                    IterateAllNodes(utreeWatchlists, CheckState.Unchecked, false);
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = sProfile;
                }

                //if all three sets lists checkboxes are uncheked set the button's caption to None
                if (sProfile.iSelectedNodePositions.Equals(0) &&
                    sProfile.iSelectedNodeWatchLists.Equals(0) &&
                    sProfile.iSelectedNodeOpenOrders.Equals(0) &&
                    !chkPositions.Checked &&
                    !chkWatchlists.Checked &&
                    !chkOrders.Checked)
                {
                    // Reached only when all three stored counts are 0 and all three "all" check
                    // boxes are off. For example, a zero positions count with chkPositions still
                    // checked keeps the current caption.
                    uddbtnLists.Text = "None";
                    // The Clear button state is recomputed by EnableDisableClearButton rather than
                    // set directly, as the checking branch does.
                    EnableDisableClearButton();
                }
            }
            catch (Exception ex)
            {
                // strLogFormat receives the method name and the exception message, in that order.
                string strMsg = string.Format(strLogFormat, "PxDotNetNewsReader::OnChkWatchlistClick", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.m_logERROR, strMsg);
            }
        }

        /// <summary>
        /// Mirrors OnChkWatchlistClick for the open-orders tree, using iTotalOpenOrdersOptions and
        /// the iSelectedNodeOpenOrders count.
        /// </summary>
        private void OnChkOrdersClick(object sender, EventArgs e)
        {
            try
            {
                structProfile sProfile = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];
                if (chkOrders.Checked == true)
                {
                    //chk box was unchecked and click event is raised to check it 
                    //hence all the open orders should be checked
                    sProfile.iSelectedNodeOpenOrders = iTotalOpenOrdersOptions;
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = sProfile;

                    IterateAllNodes(utreeOrders, CheckState.Checked, false);
                    uddbtnLists.Text = "Custom";

                    ubtnClear.Enabled = true;
                }
                else
                {
                    // The count is zeroed before the write-back below, so the stored entry matches
                    // the cleared tree.
                    sProfile.iSelectedNodeOpenOrders = 0;
                    IterateAllNodes(utreeOrders, CheckState.Unchecked, false);
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = sProfile;
                }

                //if all three sets lists checkboxes are uncheked set the button's caption to None
                if (sProfile.iSelectedNodePositions.Equals(0) &&
                    sProfile.iSelectedNodeWatchLists.Equals(0) &&
                    sProfile.iSelectedNodeOpenOrders.Equals(0) &&
                    !chkPositions.Checked &&
                    !chkWatchlists.Checked &&
                    !chkOrders.Checked)
                {
                    uddbtnLists.Text = "None";
                    EnableDisableClearButton();
                }
            }
            catch (Exception ex)
            {
                string strMsg = string.Format(strLogFormat, "PxDotNetNewsReader::OnChkOrdersClick", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.m_logERROR, strMsg);
            }
        }

        /// <summary>
        /// Passing false also clears the symbol box. Clear is disabled again here because
        /// ResetSearchUI skips its own disable if it throws partway through.
        /// </summary>
        private void OnUbtnClearClick(object sender, EventArgs e)
        {
            ResetSearchUI(false);
            ubtnClear.Enabled = false;
        }

        /// <summary>
        /// Asks for a unique name starting from "new tab". With bCallFromProfile false, the first
        /// try is "new tab" itself; if it clashes, "new tab 1" is tried, then "new tab 2", and so
        /// on.
        /// </summary>
        private void OnTlStpMnItmNewTabClick(object sender, EventArgs e)
        {
            string strTabName = "new tab";

            strTabName = GetNewNameForDupName(strTabName, false);
            CreateTab(strTabName, eSearchOptionClicked.NEW_TAB, false);

            // A count of exactly 2 means a second tab now exists, so closing becomes possible. The
            // close handler turns the item off again when it closes down to one tab.
            if (utabctrlProfile.Tabs.Count == 2 && bUseTabs == true)
            {
                tlStpMnItmCloseTabMenu.Enabled = true;
            }
        }

        /// <summary>
        /// The check mark is flipped here by code, and the saved value reflects the new state: "Y"
        /// when it is now checked, "N" when it is now unchecked.
        /// </summary>
        private void OnTlStpMnItmNewTabEverySearchClick(object sender, EventArgs e)
        {
            string strNewTabEverySearch = "Y";
            if (tlStpMnItmNewTabEverySearch.Checked)
            {
                tlStpMnItmNewTabEverySearch.Checked = false;
                strNewTabEverySearch = "N";
            }
            else
            {
                tlStpMnItmNewTabEverySearch.Checked = true;
            }
            SavePreferences(STR_STREAMING_NEWS_PREFERENCES, STR_EVERYSEARCHNEWTAB, strNewTabEverySearch);
        }


        /// <summary>
        /// These three public members only forward quote-table, tick and ready notifications to
        /// objFQW, with no checks or state of their own.
        /// </summary>
        public void OnQuoteTableUpdate()
        {
            objFQW.OnQuoteTableUpdate();
        }
        public void OnStreamingTickRecieved(string strSymbol, string strLast, string strNetChange, string strPerChange)
        {
            objFQW.OnStreamingTickRecieved(strSymbol, strLast, strNetChange, strPerChange);
        }
        public void ReadyToStream()
        {
            objFQW.ReadyToStream();
        }
        
        /// <summary>
        /// The index and text are read before anything is removed. After RemoveAt, SelectedTab
        /// would refer to a different tab.
        /// </summary>
        private void OnTlStpMnItmCloseTabMenuClick(object sender, EventArgs e)
        {
            int iIndex = utabctrlProfile.SelectedTab.Index;
            string strName = utabctrlProfile.Tabs[iIndex].Text;

            // The count is tested before removal. A count of 2 here leaves one tab afterwards, so
            // the close item is disabled.
            if (utabctrlProfile.Tabs.Count == 2)
            {
                tlStpMnItmCloseTabMenu.Enabled = false;
            }

            // Order matters: the profile state and the historic and streaming feeds are released
            // using SelectedTab.Key while that tab is still selected, and only then is the tab
            // hidden and removed.
            dictStatusOfOpenProfiles.Remove(utabctrlProfile.SelectedTab.Key);
            spStreamingNewsSvc.StopHistoricProfile(utabctrlProfile.SelectedTab.Key);
            spStreamingNewsSvc.StopStreamingProfile(utabctrlProfile.SelectedTab.Key);
            utabctrlProfile.SelectedTab.Visible = false;
            utabctrlProfile.Tabs.RemoveAt(iIndex);

            // The length guard keeps Substring(0, 7) from throwing on short names such as "news".
            // A tab named "Profile 3" passes the test and has the profile names after it
            // reorganized from its old index.
            if (strName.Length >= 7)
            {
                string strSubWord = strName.Substring(0, 7); //extracting 7 characters from the start

                //the reorg should not be done for non-profile type tabs
                if (strSubWord.Equals("Profile"))
                {
                    ProfileNameReorganized(iIndex, strName);
                }
            }
        }

        /// <summary>
        /// Only the preference is saved, chosen from the menu text as it is now ("Hide Tabs" saves
        /// "N"). The menu text is not changed here.
        /// </summary>
        private void OnTlStpMnItmShowHideTabsClick(object sender, EventArgs e)
        {
            if (tlStpMnItmShowHideTabs.Text == "Hide Tabs")
            {
                SavePreferences(STR_STREAMING_NEWS_PREFERENCES, STR_SHOW_DEFAULT_TAB, "N");
            }
            else
            {
                SavePreferences(STR_STREAMING_NEWS_PREFERENCES, STR_SHOW_DEFAULT_TAB, "Y");
            }
        }

        private void OnTlStpMnItmSaveSearchAsClick(object sender, EventArgs e)
        {
            SaveSearch();
        }

        private void OnTlStpMnItmSaveStoryAsClick(object sender, EventArgs e)
        {
            SaveStory();
        }

        /// <summary>
        /// Finds the headlines control on the selected tab page by the tab key. If that control is
        /// not a PxDotNetNewsHeadlines, the cast throws and the error is logged.
        /// </summary>
        public void SaveStory()
        {
            try
            {
                PxDotNetNewsHeadlines page = (PxDotNetNewsHeadlines)utabctrlProfile.SelectedTab.TabPage.Controls[utabctrlProfile.SelectedTab.Key];
                if (page != null)
                {
                    page.SaveStory();
                }
            }
            catch (Exception ex)
            {
                string strMsg = string.Format(strLogFormat, "PxDotNetNewsReader::SaveStory", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.m_logERROR, strMsg);
            }
        }

        /// <summary>
        /// SYMBOL is inserted only when a row symbol exists. The POSINACCOUNTS tool then gets an
        /// empty dictionary rather than an empty symbol.
        /// </summary>
        private void OnTlStpMnItmFindInAllAcctClick(object sender, EventArgs e)
        {
            NETDataEngine.IPxComDictionary iParams;

            FPxComDictionaryClass objParams = new FPxComDictionaryClass();
            iParams = (NETDataEngine.IPxComDictionary)objParams;

            if (!string.IsNullOrEmpty(strFirstSymbolOfRow))
            {
                iParams.Insert("SYMBOL", strFirstSymbolOfRow);
            }

            spActivateToolService.InvokeHelperTool("POSINACCOUNTS", 0, iParams, true);
        }

        private void OnTlStpMnItmAlertClick(object sender, EventArgs e)
        {
            NETDataEngine.IPxComDictionary iParams;

            FPxComDictionaryClass objParams = new FPxComDictionaryClass();
            iParams = (NETDataEngine.IPxComDictionary)objParams;
            // Unlike the Find handler, SYMBOL is always inserted, as an empty string when no row
            // symbol is set.
            iParams.Insert("SYMBOL", strFirstSymbolOfRow == null ? "" : strFirstSymbolOfRow);
            spActivateToolService.InvokeHelperTool("ALERTS", 0, iParams, false);
        }

        /// <summary>
        /// Builds two parameter forms: an IPxComDictionary and a query-style strDictionaryList
        /// string. Which one is used depends on whether the symbol is a foreign security.
        /// </summary>
        private void OnTlStpMnItmBuyClick(object sender, EventArgs e)
        {
            NETDataEngine.IPxComDictionary iParams;

            FPxComDictionaryClass objParams = new FPxComDictionaryClass();
            iParams = (NETDataEngine.IPxComDictionary)objParams;
            String strDictionaryList;
            String strRowSymbol;
            short sToolOption = 0;
            strRowSymbol = strFirstSymbolOfRow == null ? "" : strFirstSymbolOfRow;

            //symbol
            if (string.IsNullOrEmpty(strRowSymbol) || strRowSymbol.Substring(0, 1) == ".")
            {
                // Empty symbols and symbols starting with "." both give "SYMBOL=" with no SYMBOL
                // entry in the dictionary. For example, "IBM" gives "SYMBOL=IBM", while ".SPX"
                // gives "SYMBOL=".
                strDictionaryList = "SYMBOL=";
            }
            else
            {
                strDictionaryList = "SYMBOL=" + strRowSymbol;
                iParams.Insert("SYMBOL", strRowSymbol);
            }

            //if it is a mutual fund remove dlg has to appear
            if (IsMutualFund(strRowSymbol))
            {
                // Mutual funds switch the trade tool option from 0 to 2 and extend the string. For
                // example, "ABCDX" becomes "SYMBOL=ABCDX&SEC_TYPE=NEWS&ACTION=B".
                sToolOption = 2;
                strDictionaryList += "&SEC_TYPE=NEWS&ACTION=B";
            }

            //urlKey
            if (spQuoteService.IsForeignSecurity(strRowSymbol))
            {
                String strAccountSeed = String.Empty;
                // The default trade account preference is read using "|" as the separator, then
                // mapped to a multi-currency seed account. A null result becomes an empty ACCOUNT
                // value.
                fpPreferenceService.GetPreferencesAsStrings(STR_TRADE_PREFERENCES, "DEFAULT_TRADE_ACCT", out strAccountSeed, "|");
                strAccountSeed = spAccountService.GetSeedMultiCurrencyAccount(strAccountSeed);
                if (strAccountSeed == null)
                {
                    strAccountSeed = "";
                }
                iParams.Insert("ACCOUNT", strAccountSeed);
                iParams.Insert("ORDER_TYPE", "H");
                // SECURITY_ID takes strRowSymbol unchanged. In this branch, strDictionaryList and
                // sToolOption are never used, because the BROWSER tool is opened with option 0.
                iParams.Insert("SECURITY_ID", strRowSymbol);
                iParams.Insert("BROKERAGE_ORDER_ACTION", "B");
                iParams.Insert("BROKERAGE_ACCT_TYPE", "C");
                iParams.Insert("URLKEY", "ACCOUNTSTRADE_TRADE_URL_NEW");
                spActivateToolService.InvokeHelperTool("BROWSER", 0, iParams, true);
            }
            else
            {
                // For non-foreign symbols, only the DICTIONARYLIST string (plus SYMBOL when set)
                // goes to the TRADE tool, along with the chosen option.
                iParams.Insert("DICTIONARYLIST", strDictionaryList);
                spActivateToolService.InvokeHelperTool("TRADE", sToolOption, iParams, false);
            }
        }

        /// <summary>
        /// Opens the TRADE tool with option 1 and an empty dictionary, so no row symbol is passed.
        /// </summary>
        private void OnTlStpMnItmBuyWriteClick(object sender, EventArgs e)
        {
            NETDataEngine.IPxComDictionary iParams;

            FPxComDictionaryClass objParams = new FPxComDictionaryClass();
            iParams = (NETDataEngine.IPxComDictionary)objParams;
            spActivateToolService.InvokeHelperTool("TRADE", 1, iParams, false);
        }

        /// <summary>
        /// Same flow as the Buy handler, but every action value is "S" instead of "B".
        /// </summary>
        private void OnTlStpMnItmSellClick(object sender, EventArgs e)
        {
            NETDataEngine.IPxComDictionary iParams;

            FPxComDictionaryClass objParams = new FPxComDictionaryClass();
            iParams = (NETDataEngine.IPxComDictionary)objParams;
            String strDictionaryList;
            String strRowSymbol;
            short sToolOption = 0;
            strRowSymbol = strFirstSymbolOfRow == null ? "" : strFirstSymbolOfRow;
            if (string.IsNullOrEmpty(strRowSymbol) || strRowSymbol.Substring(0, 1) == ".")
            {
                strDictionaryList = "SYMBOL=";
            }
            else
            {
                strDictionaryList = "SYMBOL=" + strRowSymbol;
                iParams.Insert("SYMBOL", strRowSymbol);
            }

            //if it is a mutual fund remove dlg has to appear
            if (IsMutualFund(strRowSymbol))
            {
                sToolOption = 2; //2 -> indicates M
                strDictionaryList += "&SEC_TYPE=NEWS&ACTION=S";
            }

            //urlKey
            if (spQuoteService.IsForeignSecurity(strRowSymbol))
            {
                String strAccountSeed = String.Empty;
                fpPreferenceService.GetPreferencesAsStrings(STR_TRADE_PREFERENCES, "DEFAULT_TRADE_ACCT", out strAccountSeed, "|");
                strAccountSeed = spAccountService.GetSeedMultiCurrencyAccount(strAccountSeed);
                if (strAccountSeed == null)
                {
                    strAccountSeed = "";
                }
                iParams.Insert("ACCOUNT", strAccountSeed);
                iParams.Insert("ORDER_TYPE", "H");
                iParams.Insert("SECURITY_ID", strRowSymbol);
                iParams.Insert("BROKERAGE_ORDER_ACTION", "S");
                iParams.Insert("BROKERAGE_ACCT_TYPE", "C");
                iParams.Insert("URLKEY", "ACCOUNTSTRADE_TRADE_URL_NEW");
                spActivateToolService.InvokeHelperTool("BROWSER", 0, iParams, true);
            }
            else
            {
                iParams.Insert("DICTIONARYLIST", strDictionaryList);
                spActivateToolService.InvokeHelperTool("TRADE", sToolOption, iParams, false);
            }
        }

        /// <summary>
        /// DIRECTTRADE gets an empty dictionary, so the row symbol is not passed.
        /// </summary>
        private void OnTlStpMnItmDirectedTradingClick(object sender, EventArgs e)
        {
            NETDataEngine.IPxComDictionary iParams;

            FPxComDictionaryClass objParams = new FPxComDictionaryClass();
            iParams = (NETDataEngine.IPxComDictionary)objParams;
            spActivateToolService.InvokeHelperTool("DIRECTTRADE", 0, iParams, true);
        }

        /// <summary>
        /// Quote, Level 2, option chain and time-and-sales all insert SYMBOL, using an empty string
        /// when none is set, and pass true as the last argument.
        /// </summary>
        private void OnTlStpMnItmQuoteClick(object sender, EventArgs e)
        {
            NETDataEngine.IPxComDictionary iParams;

            FPxComDictionaryClass objParams = new FPxComDictionaryClass();
            iParams = (NETDataEngine.IPxComDictionary)objParams;
            iParams.Insert("SYMBOL", strFirstSymbolOfRow == null ? "" : strFirstSymbolOfRow);
            spActivateToolService.InvokeHelperTool("QUOTES", 0, iParams, true);
        }

        private void OnTlStpMnItmLevel2Click(object sender, EventArgs e)
        {
            NETDataEngine.IPxComDictionary iParams;

            FPxComDictionaryClass objParams = new FPxComDictionaryClass();
            iParams = (NETDataEngine.IPxComDictionary)objParams;
            iParams.Insert("SYMBOL", strFirstSymbolOfRow == null ? "" : strFirstSymbolOfRow);
            spActivateToolService.InvokeHelperTool("LEVEL2", 0, iParams, true);
        }

        private void OnTlStpMnItmOptionChainClick(object sender, EventArgs e)
        {
            NETDataEngine.IPxComDictionary iParams;

            FPxComDictionaryClass objParams = new FPxComDictionaryClass();
            iParams = (NETDataEngine.IPxComDictionary)objParams;
            iParams.Insert("SYMBOL", strFirstSymbolOfRow == null ? "" : strFirstSymbolOfRow);
            spActivateToolService.InvokeHelperTool("OPTIONCHAIN", 0, iParams, true);
        }

        private void OnTlStpMnItmTimeSalesClick(object sender, EventArgs e)
        {
            NETDataEngine.IPxComDictionary iParams;

            FPxComDictionaryClass objParams = new FPxComDictionaryClass();
            iParams = (NETDataEngine.IPxComDictionary)objParams;
            iParams.Insert("SYMBOL", strFirstSymbolOfRow == null ? "" : strFirstSymbolOfRow);
            spActivateToolService.InvokeHelperTool("TIMEANDSALES", 0, iParams, true);
        }

        /// <summary>
        /// SYMBOL is optional here, but the fixed TIME and FREQ values are sent on every call.
        /// </summary>
        private void OnTlStpMnItmChartsClick(object sender, EventArgs e)
        {
            NETDataEngine.IPxComDictionary iParams;

            FPxComDictionaryClass objParams = new FPxComDictionaryClass();
            iParams = (NETDataEngine.IPxComDictionary)objParams;
            if (!string.IsNullOrEmpty(strFirstSymbolOfRow))
            {
                iParams.Insert("SYMBOL", strFirstSymbolOfRow);
            }
            iParams.Insert("TIME", "1dy");
            iParams.Insert("FREQ", "1mi");
            spActivateToolService.InvokeHelperTool("CHARTS", 0, iParams, true);
        }

        /// <summary>
        /// URLKEY is always set, so the RESEARCH tool gets a key even when there is no symbol.
        /// </summary>
        private void OnTlStpMnItmResearchClick(object sender, EventArgs e)
        {
            NETDataEngine.IPxComDictionary iParams;

            FPxComDictionaryClass objParams = new FPxComDictionaryClass();
            iParams = (NETDataEngine.IPxComDictionary)objParams;
            iParams.Insert("URLKEY", "RESEARCH_SNAPSHOT_URL");
            if (!string.IsNullOrEmpty(strFirstSymbolOfRow))
            {
                iParams.Insert("SYMBOL", strFirstSymbolOfRow);
            }
            spActivateToolService.InvokeHelperTool("RESEARCH", 0, iParams, true);
        }

        /// <summary>
        /// Exact, case-sensitive match against the first four entries of strDefaultTab. This
        /// assumes the array holds at least four entries; a shorter array would throw
        /// IndexOutOfRangeException.
        /// </summary>
        private bool IsDefaultTab(string strTabName)
        {
            for (int iItr = 0; iItr < 4; iItr++)
            {
                if (strDefaultTab[iItr] == strTabName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a name not used by any open tab whose profile is not SAVE_SEARCH; saved-search
        /// tabs never count as clashes. Each time a clash is found, the counter goes up and every
        /// tab is scanned again. With bCallFromProfile true and "Profile 1" and "Profile 2" open,
        /// the result is "Profile 3". With false, the bare name is returned when it is free.
        /// </summary>
        private string GetNewNameForDupName(string strOldTabName, bool bCallFromProfile)
        {
            int iTotalTabCount = utabctrlProfile.Tabs.Count;
            string strTabName = strOldTabName;
            int iDupCounter = 0;

            if (bCallFromProfile)
            {
                //for profile tab name should start with "Profile 1"
                iDupCounter = 1;
                strTabName = strOldTabName + " " + iDupCounter.ToString();
            }

            bool bFound = true;

            while (bFound)
            {
                bFound = false;

                for (int iItr = 0; iItr < iTotalTabCount; iItr++)
                {
                    // Controls[key] looks the control up by name, so page.Name equals the tab key.
                    // That makes page.Name valid for indexing dictStatusOfOpenProfiles; a tab
                    // without an entry would throw.
                    PxDotNetNewsHeadlines page = (PxDotNetNewsHeadlines)utabctrlProfile.Tabs[iItr].TabPage.Controls[utabctrlProfile.Tabs[iItr].Key];
                    string strTabText = page.TabName;
                    if (dictStatusOfOpenProfiles[page.Name].eSearchOption != eSearchOptionClicked.SAVE_SEARCH)//Transient tab's have lesser priority in duplicate tab's that need to be removed. 						
					{
						if (strTabName == strTabText)
						{
							bFound = true;
						}
					}
                }
                // The suffix is always rebuilt from the original name, so the result is "name 2",
                // never "name 1 2".
                if (bFound)
                {
                    iDupCounter++;
                    strTabName = strOldTabName + " " + iDupCounter.ToString();
                }
                else
                {
                    break;
                }
            }

            return strTabName;
        }

        private int GetIndexForExistingTab(string strTabName)
        {
            string strMatchingTab = strTabName;
            int iTotalTabCount = utabctrlProfile.Tabs.Count;

            // Names longer than 25 characters are cut to 22 and given "..." so they match the
            // truncated TabName. For example, a 30-character name becomes its first 22 characters
            // plus "...", which is 25 characters.
            if (strMatchingTab.Length > 25) //16 (avg No. of chars in Symbol Title) + 9 (for " News For:" others). Tab name gets truncated if its longer than 
            {
                strMatchingTab = strMatchingTab.Remove(22);  //25 characters. This is internal behavior of infragistics control
                strMatchingTab = strMatchingTab + "...";
            }

            // Returns the index of the first tab whose TabName matches exactly, or -1. There is no
            // catch here, so errors from the cast go to the caller.
            for (int iItr = 0; iItr < iTotalTabCount; iItr++)
            {
                PxDotNetNewsHeadlines page = (PxDotNetNewsHeadlines)utabctrlProfile.Tabs[iItr].TabPage.Controls[utabctrlProfile.Tabs[iItr].Key];
                string strTabText = page.TabName;
                if (strMatchingTab == strTabText)
                {
                    return iItr;
                }
            }
            return -1;
        }

        /// <summary>
        /// Only acts when the "all news types" box is off. The caption becomes the first checked
        /// item's text, or "None" if nothing is checked. When the box is on, the caption is left as
        /// it is.
        /// </summary>
        public void OnUddbtnNewsTypesClosedUp(object sender, EventArgs e)
        {
            if (chkNewsTypes.Checked == false && chkdlstNewsTypes.CheckedItems.Count > 0)
            {
                uddbtnNewsTypes.Text = chkdlstNewsTypes.CheckedItems[0].ToString();
                return;
            }
            if (chkNewsTypes.Checked == false && chkdlstNewsTypes.CheckedItems.Count.Equals(0))
            {
                uddbtnNewsTypes.Text = "None";
                return;
            }

        }
        /// <summary>
        /// With the "all providers" box off, the caption becomes the first checked node in tree
        /// order. A checked top-level node wins before its children are examined. If nothing is
        /// checked, the caption is unchanged.
        /// </summary>
        public void OnUddbtnProviderClosedUp(object sender, EventArgs e)
        {
            try
            {
                bool bBreak = false;
                if (chkProviders.Checked.Equals(false))
                {
                    foreach (UltraTreeNode first in utreeProvider.Nodes)
                    {
                        if (first.CheckedState.Equals(CheckState.Checked))
                        {
                            uddbtnProvider.Text = first.Text;
                            break;
                        }
                        foreach (UltraTreeNode second in first.Nodes)
                        {
                            if (second.CheckedState.Equals(CheckState.Checked))
                            {
                                uddbtnProvider.Text = second.Text;
                                bBreak = true;
                                break;
                            }
                        }
                        // The inner break only leaves the child loop, so bBreak is needed to stop
                        // the outer loop as well.
                        if (bBreak)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = string.Format(strLogFormat, "PxDotNetNewsReader::OnUddbtnProviderClosedUp", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.m_logERROR, strMsg);
            }
        }

        /// <summary>
        /// Acts only on the first BeforeCheck after a mouse down. Clearing the flag first makes any
        /// further BeforeCheck events skip this logic until the user clicks again.
        /// </summary>
        private void OnUtreeSectorBeforeCheck(object sender, BeforeCheckEventArgs e)
        {
            try
            {
                //code below is required to check whether selection of of node in check box is triggered by user click event or not
                if (bIsSectorNodeUserClickEvent == true)
                {
                    bIsSectorNodeUserClickEvent = false;
                    structProfile sProfile = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];

                    // The old count is kept so the code can tell when the user leaves the
                    // all-selected state. With a total of 10, going from 10 to 9 takes the first
                    // branch. Landing on 10 shows "All", and landing on 0 shows "None". Other
                    // partial counts, such as 4 to 5, leave the caption unchanged.
                    int iOldValue = sProfile.iSelectedNodeSector;
                    // SetChildCheckState updates the count through ref on the local copy, which is
                    // then stored back under the same key.
                    SetChildCheckState(sender, e, ref sProfile.iSelectedNodeSector);
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = sProfile;

                    if (iOldValue == iTotalSectorsOptions && sProfile.iSelectedNodeSector < iTotalSectorsOptions)
                    {
                        chkSector.Checked = false;
                        // The caption is blanked rather than set to "Custom" when the user leaves
                        // "All".
                        uddbtnSector.Text = "";
                        if (!ubtnClear.Enabled)
                        {
                            ubtnClear.Enabled = true;
                        }
                    }
                    else
                    {
                        if (sProfile.iSelectedNodeSector.Equals(iTotalSectorsOptions))
                        {
                            chkSector.Checked = true;
                            uddbtnSector.Text = "All";
                            EnableDisableClearButton();
                        }
                        else
                        {
                            if (sProfile.iSelectedNodeSector.Equals(0))
                            {
                                uddbtnSector.Text = "None";
                                if (!ubtnClear.Enabled)
                                {
                                    ubtnClear.Enabled = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = string.Format(strLogFormat, "PxDotNetNewsReader::OnUtreeSectorBeforeCheck", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.m_logERROR, strMsg);
            }
        }

        private void OnUtreeSectorMouseDown(object sender, MouseEventArgs e)
        {
            /*
               This event is triggered when user clicks mouse on list box. 
               This happens when he selects new value from the list. we need to set a flag here that will be used
               in beforecheck event
            */
            bIsSectorNodeUserClickEvent = true;
        }
        /// <summary>
        /// ItemCheck is raised before the item's state changes, so CheckedItems does not yet
        /// include the item being checked. With 5 items and 4 already checked, checking the fifth
        /// sees 4, which equals 5 - 1, and switches the caption to "All".
        /// </summary>
        private void OnChkdlstNewsTypesItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (e.CurrentValue.Equals(CheckState.Checked) && e.NewValue.Equals(CheckState.Unchecked))
                {
                    // Unchecking any item while the "all" box is on turns that box off, sets the
                    // caption to "None" and enables Clear.
                    if (chkNewsTypes.Checked == true)
                    {
                        chkNewsTypes.Checked = false;
                        ubtnClear.Enabled = true;
                        uddbtnNewsTypes.Text = "None";
                    }
                }
                else if (e.CurrentValue.Equals(CheckState.Unchecked) && e.NewValue.Equals(CheckState.Checked))
                {
                    if (chkdlstNewsTypes.CheckedItems.Count.Equals((chkdlstNewsTypes.Items.Count) - 1)) //-1 as N/A is excluded
                    {
                        chkNewsTypes.Checked = true;
                        uddbtnNewsTypes.Text = "All";
                        EnableDisableClearButton();
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = string.Format(strLogFormat, "PxDotNetNewsReader::OnChkdlstNewsTypesItemCheck", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.m_logERROR, strMsg);
            }
        }

        /// <summary>
        /// Restores default filters. News types, providers and sectors are fully checked;
        /// positions, watchlists and orders are fully unchecked with the Lists caption "None". The
        /// time frame returns to "All Available" with its inputs disabled. Passing true keeps the
        /// symbol text and clears everything else.
        /// </summary>
        private void ResetSearchUI(bool bFromMainSearch)
        {

            //only if overlay is clicked every control shd be reset. reset from H-push is called from many other places. 
            //so reistng symbol only when someone has clicked on clearbtn
            try
            {
                if (!bFromMainSearch)
                {
                    utxtSymbol.Text = "";
                }
                utxtKeywords.Text = "";

                // The "all" box is checked before the items, so the item-check handler's
                // unchecked-to-checked path sees the box already on.
                uddbtnNewsTypes.Text = "All";				
				chkNewsTypes.Checked = true;				
				for (int iNewsItr = 0; iNewsItr < chkdlstNewsTypes.Items.Count; iNewsItr++)
				{
					chkdlstNewsTypes.SetItemChecked(iNewsItr, true);
                }
                uddbtnProvider.Text = "All";
                chkProviders.Checked = true;
                //set all providers childs checkboxes
                IterateAllNodes(utreeProvider, CheckState.Checked, false);

                cmbTimeFramePeriod.Enabled = false;
                // Index 0 and the value "5" are the default period selection shown, while the
                // controls stay disabled.
                cmbTimeFramePeriod.SelectedIndex = 0;

                cmbTimeFramePeriodValue.Enabled = false;
                cmbTimeFramePeriodValue.Text = "5";

                dtpTimeFrameOn.Enabled = false;
                // ResetText is followed by setting Text to the picker's current Value in short
                // date format, so the box shows a date rather than blank text.
                dtpTimeFrameOn.ResetText();
                dtpTimeFrameOn.Text = dtpTimeFrameOn.Value.ToShortDateString();

                dtpTimeFrameFrom.Enabled = false;
                dtpTimeFrameFrom.ResetText();
                dtpTimeFrameFrom.Text = dtpTimeFrameFrom.Value.ToShortDateString();

                dtpTimeFrameTo.Enabled = false;
                dtpTimeFrameTo.ResetText();
                dtpTimeFrameTo.Text = dtpTimeFrameTo.Value.ToShortDateString();

                rdoTimeFrameAll.Checked = true;
                uddbtnTimeFrame.Text = "All Available";

                uddbtnSector.Text = "All";
                chkSector.Checked = true;
                IterateAllNodes(utreeSector, CheckState.Checked, false);

                uddbtnLists.Text = "None";
                chkPositions.Checked = false;
                IterateAllNodes(utreePositions, CheckState.Unchecked, false);

                chkWatchlists.Checked = false;
                IterateAllNodes(utreeWatchlists, CheckState.Unchecked, false);

                chkOrders.Checked = false;
                IterateAllNodes(utreeOrders, CheckState.Unchecked, false);

                // Clear is disabled last, so it is only turned off if every reset step above
                // succeeded.
                ubtnClear.Enabled = false;

            }
            catch (Exception ex)
            {
                string strMsg = string.Format(strLogFormat, "PxDotNetNewsReader::ResetSearchUI", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.m_logERROR, strMsg);
            }
        }
        /// <summary>
        /// Sets the check state and expansion of the top two levels only; deeper nodes are not
        /// touched. Every caller here passes false, so the nodes also end up collapsed. An
        /// exception stops the walk partway through and is logged.
        /// </summary>
        private void IterateAllNodes(UltraTree utreeList, CheckState nodeState, bool bExpanded)
        {
            try
            {
                foreach (UltraTreeNode first in utreeList.Nodes)
                {
                    first.CheckedState = nodeState;
                    first.Expanded = bExpanded;
                    foreach (UltraTreeNode second in first.Nodes)
                    {
                        second.CheckedState = nodeState;
                        second.Expanded = bExpanded;
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = string.Format(strLogFormat, "PxDotNetNewsReader::IterateAllNodes", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.m_logERROR, strMsg);
            }
        }
    }
}
