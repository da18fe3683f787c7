/*
 * Moves news search criteria between the search panel controls and a structProfile snapshot, and
 * sends saved searches and stories to the streaming news service. GetProfileStatusCurrentTab reads
 * the controls into text fields. Those fields hold words such as "All" and "None", space-separated
 * timeframe phrases or separator-joined selections. SetProfileStatusCurrentTab parses the same
 * formats back into the controls. SaveToDB writes the snapshot kept in dictStatusOfOpenProfiles
 * for the selected tab, not the live controls. The bIsSeededCurrency flag is set only while a
 * profile is restored, so the symbol handler keeps an "=" it would otherwise remove. Preference
 * callbacks call ReadPreferences, which posts HideShowTab when the use-tabs setting changes, and
 * the saved-search and saved-story menus are rebuilt from their data sets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Text;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;

using Infragistics.Win.UltraWinTree;

using ZenleVan;
using Infragistics.Win.UltraWinTabControl;

using NETDataEngine;
using NETPxCOMUtilities;

using System.Runtime.InteropServices;









namespace ZenleVan
{
    public partial class PxDotNetNewsReader : System.Windows.Forms.UserControl, IPxDotNetNewsReader, IPxPreferenceServiceEvents
    {
        /// <summary>
        /// Sets the selected profile status to the current tab
        /// </summary>
        /// <param name="stSendProfile"></param>
        private void SetProfileStatusCurrentTab(ref structProfile stSendProfile)
        {
            string[] arrSplittedArray = null;
            string strResult;
            string strError;
            string strSectorResult;
            try
            {
                arrSplittedArray = null;
                // Counts of checked tree nodes start at zero, so any part the profile leaves empty
                // or sets to "None" keeps a count of 0; only "All" or a specific selection raises
                // it.
                stSendProfile.iSelectedNodeSector = 0;
                stSendProfile.iSelectedNodePositions = 0;
                stSendProfile.iSelectedNodeWatchLists = 0;
                stSendProfile.iSelectedNodeOpenOrders = 0;
                stSendProfile.iSelectedNodeProvider = 0;

                // The search panel is reset before anything is applied, so a criterion missing
                // from the profile shows the reset state rather than a value left over from the
                // tab shown before.
                ResetSearchUI(false);

                if (!string.IsNullOrEmpty(stSendProfile.strSymbol) && (stSendProfile.strSymbol.Length > 0))
                {
                    // A symbol containing "=" raises bIsSeededCurrency before the text is
                    // assigned, so OnUtxtSymbolTextChanged keeps the "=" instead of stripping it;
                    // the finally block lowers the flag again.
                    if (stSendProfile.strSymbol.Contains("="))
                    {
                        bIsSeededCurrency = true;
                    }
                    this.utxtSymbol.Text = stSendProfile.strSymbol;
                }

                if (!string.IsNullOrEmpty(stSendProfile.strKeyword) && (stSendProfile.strKeyword.Length > 0))
                {
                    this.utxtKeywords.Text = stSendProfile.strKeyword;
                }

                if (!string.IsNullOrEmpty(stSendProfile.strNewsTypes))
                {
                    // News types go through SetCheckedList with the all-checkbox, the checked list
                    // and the drop-down button, which are the same three controls
                    // GetProfileStatusCurrentTab reads when it builds strNewsTypes.
                    SetCheckedList(stSendProfile.strNewsTypes, chkNewsTypes,chkdlstNewsTypes,uddbtnNewsTypes);
                }

                if (!string.IsNullOrEmpty(stSendProfile.strTimeframe) && stSendProfile.strTimeframe.Length > 0)
                {
                    arrSplittedArray = null;
                    // The timeframe is split on spaces with empty entries dropped, so only its
                    // first word picks the radio button; a first word matching none of the six
                    // cases leaves the timeframe controls as ResetSearchUI set them.
                    arrSplittedArray = stSendProfile.strTimeframe.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    if (arrSplittedArray.Length > 0)
                    {
                        if (arrSplittedArray[0].CompareTo("All") == 0)
                        {
                            this.rdoTimeFrameAll.Checked = true;
                            this.uddbtnTimeFrame.Text = "All Available";
                        }
                        else if (arrSplittedArray[0].CompareTo("Today") == 0)
                        {
                            this.rdoTimeFrameToday.Checked = true;
                            this.uddbtnTimeFrame.Text = "Today";
                        }
                        else if (arrSplittedArray[0].CompareTo("Yesterday") == 0)
                        {
                            this.rdoTimeFrameYesterday.Checked = true;
                            this.uddbtnTimeFrame.Text = "Yesterday";
                        }
                        else if (arrSplittedArray[0].CompareTo("Last") == 0)
                        {
                            // A "Last" phrase needs three words: the count in the second and the
                            // period in the third, e.g. "Last 3 Days" sets the value combo to "3"
                            // and the period combo to "Days". The button caption is then rebuilt
                            // from the two combos' text after assignment.
                            this.rdoTimeFrameLast.Checked = true;
                            this.cmbTimeFramePeriod.Text = arrSplittedArray[2];
                            this.cmbTimeFramePeriodValue.Text = arrSplittedArray[1];
                            this.uddbtnTimeFrame.Text = "Last " + this.cmbTimeFramePeriodValue.Text + " " + this.cmbTimeFramePeriod.Text;
                            this.cmbTimeFramePeriod.Enabled = true;
                            this.cmbTimeFramePeriodValue.Enabled = true;
                        }
                        else if (arrSplittedArray[0].CompareTo("On") == 0)
                        {
                            // "On" takes the date from the second word and writes it as picker
                            // text, which must fall within the MinDate and MaxDate range set by
                            // SetFidelityTime.
                            this.rdoTimeFrameOn.Checked = true;
                            this.dtpTimeFrameOn.Text = arrSplittedArray[1];
                            this.uddbtnTimeFrame.Text = "Custom";
                            this.dtpTimeFrameOn.Enabled = true;
                        }
                        else if (arrSplittedArray[0].CompareTo("From") == 0)
                        {
                            // "From" needs a start date in the second word and an end date in the
                            // third, matching the "From start end" string that
                            // GetProfileStatusCurrentTab writes.
                            this.rdoTimeFrameFrom.Checked = true;
                            this.dtpTimeFrameFrom.Text = arrSplittedArray[1];
                            this.dtpTimeFrameTo.Text = arrSplittedArray[2];
                            this.uddbtnTimeFrame.Text = "Custom";
                            this.dtpTimeFrameFrom.Enabled = true;
                            this.dtpTimeFrameTo.Enabled = true;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(stSendProfile.strProviders) && (stSendProfile.strProviders.Length > 0))
                {
                    arrSplittedArray = null;
                    arrSplittedArray = stSendProfile.strProviders.Split(strCommaSeparator, StringSplitOptions.RemoveEmptyEntries);

                    // Only the first entry is tested for "All" or "None"; otherwise the whole
                    // provider string goes to SetNodeStatus, which checks the named nodes, raises
                    // the count and returns the caption for the drop-down button.
                    if (arrSplittedArray[0].Equals("All"))
                    {
                        // For "All" only the selected count is set to the total; no control is
                        // touched here, so the provider checkbox and tree stay as the reset above
                        // left them.
                        stSendProfile.iSelectedNodeProvider = iTotalProvidersOption;
                    }
                    else if (arrSplittedArray[0].Equals("None"))
                    {
                        this.chkProviders.Checked = false;
                        this.uddbtnProvider.Text = "None";
                        IterateAllNodes(this.utreeProvider, CheckState.Unchecked, false);
                    }
                    else
                    {
                        strResult = string.Empty;
                        this.chkProviders.Checked = false;
                        // The all-providers checkbox is cleared first so that the tree shows only
                        // the nodes SetNodeStatus checks.
                        SetNodeStatus(this.utreeProvider, stSendProfile.strProviders, ref stSendProfile.iSelectedNodeProvider, out strResult);
                        this.uddbtnProvider.Text = strResult;
                    }
                }

                if (!string.IsNullOrEmpty(stSendProfile.strSector) && (stSendProfile.strSector.Length > 0))
                {
                    arrSplittedArray = null;
                    // Sectors follow the same three-way rule as providers: "All" sets only the
                    // count, "None" unchecks every tree node, and anything else is applied node by
                    // node through SetNodeStatus.
                    arrSplittedArray = stSendProfile.strSector.Split(strCommaSeparator, StringSplitOptions.RemoveEmptyEntries);

                    if (arrSplittedArray[0].Equals("All"))
                    {
                        stSendProfile.iSelectedNodeSector = iTotalSectorsOptions;
                    }
                    else if (arrSplittedArray[0].Equals("None"))
                    {
                        this.chkSector.Checked = false;
                        this.uddbtnSector.Text = "None";
                        IterateAllNodes(this.utreeSector, CheckState.Unchecked, false);
                    }
                    else
                    {
                        strSectorResult = string.Empty;
                        this.chkSector.Checked = false;
                        SetNodeStatus(this.utreeSector, stSendProfile.strSector, ref stSendProfile.iSelectedNodeSector, out strSectorResult);
                        this.uddbtnSector.Text = strSectorResult;
                    }
                }

                if (!string.IsNullOrEmpty(stSendProfile.strLists))
                {
                    // The lists string carries positions, watch lists and open orders together;
                    // SetListsForSelectedProfile resets and fills the three counts on the same
                    // profile passed by reference.
                    SetListsForSelectedProfile(stSendProfile.strLists, ref stSendProfile);
                }

                // Once the criteria are restored, the clear button is re-evaluated so that it is
                // disabled only when every field is back at its default.
                EnableDisableClearButton();

            }
            catch (Exception e)
            {
                // An exception stops the restore at the failing step, and controls set before it
                // keep their new values; the error is only written to the trace.
                strError = string.Format(strLogFormat, "PxDotNetNewsReader::SetProfileStatusCurrentTab", e.Message);
                m_IPxTrace.PrintCMask(MaskFlags.atpMaskException, strError);
            }
            finally
            {
                // The seeded flag is cleared once the profile has been restored, even after an
                // exception, so later typing is stripped of "=" again.
                bIsSeededCurrency = false;
            }
        }

        /// <summary>
        /// Gets the selected profile status from the current selected tab
        /// </summary>
        /// <returns></returns>
        private structProfile GetProfileStatusCurrentTab()
        {
            // Every field starts empty or at zero, and the profile is built after the try block,
            // so a failure part-way still returns a struct holding whatever was read before the
            // exception.
            string strSymbol = "";
            string strKeyword = "";
            string strNewsTypes = "";
            string strTimeframe = "";
            string strProviders = "";
            string strSector = "";
            string strLists = "";
            bool bAdvancedopen = true;

            int iSelectedNodeProvider = 0;
            int iSelectedNodeSector = 0;
            int iSelectedNodePositions = 0;
            int iSelectedNodeWatchLists = 0;
            int iSelectedNodeOpenOrders = 0;

            try
            {
                if (this.utxtSymbol.TextLength > 0)
                {
                    strSymbol = this.utxtSymbol.Text;
                }

                if (!bAdvancedopen)
                {
                    strKeyword = "";
                    strNewsTypes = "All";
                    strTimeframe = "All";
                    strProviders = "All";
                    strSector = "All";

                    iSelectedNodeSector = iTotalSectorsOptions;
                    iSelectedNodeProvider = iTotalProvidersOption;

                    strLists = "None";
                }
                else
                {


                    // Keywords and symbols are copied only when the box holds text; otherwise they
                    // stay as empty strings, which SetProfileStatusCurrentTab skips on restore.
                    if (this.utxtKeywords.TextLength > 0)
                    {
                        strKeyword = this.utxtKeywords.Text;
                    }

                    // The news-types all-checkbox wins over the list; with it unchecked and
                    // nothing ticked the value is "None", and otherwise the ticked item texts are
                    // joined.
                    if (chkNewsTypes.Checked == true)
                    {
                        strNewsTypes = "All";
                    }
                    else if (chkdlstNewsTypes.CheckedItems.Count.Equals(0))
                    {
                        strNewsTypes = "None";
                    }
                    else
                    {
                        // Each checked item is appended with the first entry of strCommaSeparator
                        // after it, in list order, which is the separator
                        // SetProfileStatusCurrentTab splits on.
                        StringBuilder strbuilder = new StringBuilder("");

                        foreach (int index in chkdlstNewsTypes.CheckedIndices)
                        {
                            strbuilder.Append(chkdlstNewsTypes.Items[index].ToString());
                            strbuilder.Append(strCommaSeparator[0]);
                        }
                        // The trailing separator is dropped, e.g. items A and B give "A",
                        // separator, "B", separator, and removing the last character leaves "A",
                        // separator, "B".
                        if (strbuilder.Length > 1)
                        {
                            strbuilder.Remove(strbuilder.Length - 1, 1);
                        }
                        strNewsTypes = strbuilder.ToString();
                    }

                    //TimeFrame
                    if (this.rdoTimeFrameAll.Checked == true)
                    {
                        strTimeframe = "All";
                    }
                    else if (this.rdoTimeFrameToday.Checked == true)
                    {
                        strTimeframe = "Today";
                    }
                    else if (this.rdoTimeFrameYesterday.Checked == true)
                    {
                        strTimeframe = "Yesterday";
                    }
                    else if (this.rdoTimeFrameLast.Checked == true)
                    {
                        // Stored as "Last", then the count, then the period, separated by single
                        // spaces, which is the word order SetProfileStatusCurrentTab reads back by
                        // index.
                        strTimeframe = "Last " + cmbTimeFramePeriodValue.Text;
                        strTimeframe = strTimeframe + " " + cmbTimeFramePeriod.Text;
                    }
                    else if (this.rdoTimeFrameOn.Checked == true)
                    {
                        // Dates are written with ToShortDateString, so their form follows the
                        // current culture and is parsed back through the picker's Text.
                        strTimeframe = "On " + dtpTimeFrameOn.Value.ToShortDateString();
                    }
                    else if (this.rdoTimeFrameFrom.Checked == true)
                    {
                        // The start and end dates are joined by one space after "From", giving
                        // exactly three words when each short date has no space of its own.
                        strTimeframe = "From " + dtpTimeFrameFrom.Value.ToShortDateString() + " " + dtpTimeFrameTo.Value.ToShortDateString();
                    }

                    //Provider
                    if (this.chkProviders.Checked == true)
                    {
                        // Checking the all-providers box records "All" with the full provider
                        // count; "None" is read from the drop-down button's caption, not from the
                        // tree.
                        strProviders = "All";
                        iSelectedNodeProvider = iTotalProvidersOption;
                    }
                    else if (this.uddbtnProvider.Text.Equals("None"))
                    {
                        strProviders = "None";
                    }
                    else
                    {
                        // For a partial selection GetNodeStatusInString builds the string from the
                        // checked tree nodes and sets the count through the ref parameter.
                        strProviders = GetNodeStatusInString(utreeProvider, ref iSelectedNodeProvider);
                    }

                    //Sector
                    if (this.chkSector.Checked == true)
                    {
                        // Sectors use the same three cases as providers, with their own checkbox,
                        // button caption and tree.
                        strSector = "All";
                        iSelectedNodeSector = iTotalSectorsOptions;
                    }
                    else if (this.uddbtnSector.Text.Equals("None"))
                    {
                        strSector = "None";
                    }
                    else
                    {
                        strSector = GetNodeStatusInString(utreeSector, ref iSelectedNodeSector);
                    }

                    // The positions, watch-list and open-order selections come back as one string,
                    // and their three counts are set through the ref arguments.
                    strLists = GetListsForSelectedProfile(ref iSelectedNodePositions, ref iSelectedNodeWatchLists, ref iSelectedNodeOpenOrders);
                }
            }
            catch (Exception e)
            {
                string strRes;
                strRes = string.Format(strLogFormat, "PxDotNetNewsReader::GetProfileStatusCurrentTab", e.Message);
                m_IPxTrace.PrintCMask(MaskFlags.atpMaskException, strRes);
            }
            finally
            {

            }
            structProfile stStatus = new structProfile();
            stStatus.Init(strSymbol, strKeyword, strNewsTypes, strTimeframe, strProviders, strSector, strLists, bAdvancedopen, iSelectedNodeSector, iSelectedNodePositions, iSelectedNodeWatchLists, iSelectedNodeOpenOrders, iSelectedNodeProvider);

            return stStatus;
        }

        /// <summary>
        /// Saves the tab content as the profile given
        /// </summary>
        /// <param name="strNameOfProfile"></param>
        public void SaveToDB(string strNameOfProfile)
        {
            try
            {
                // The request is built in a COM dictionary object and then used through the data
                // engine's dictionary interface, which ModifyProfileIntoDB takes.
                NETPxCOMUtilities.IPxComDictionary objipxcomDict = new NETPxCOMUtilities.FPxComDictionaryClass();
                NETDataEngine.IPxComDictionary objDictTemp = (NETDataEngine.IPxComDictionary)objipxcomDict;

                PxDotNetNewsHeadlines objHead = (PxDotNetNewsHeadlines)this.utabctrlProfile.SelectedTab.TabPage.Controls[this.utabctrlProfile.SelectedTab.Key];
                // Nothing is saved unless the selected tab's key has a stored snapshot, and the
                // values sent come from that snapshot, not from the controls as they stand now.
                if (dictStatusOfOpenProfiles.ContainsKey(utabctrlProfile.SelectedTab.Key))
                {
                    structProfile stTempProfile = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];
                    // The request type "SAVE" and the profile name go in first, followed by one
                    // entry for each criterion string held in the snapshot.
                    objDictTemp.Insert(STR_REQUEST_TYPE, "SAVE");
                    objDictTemp.Insert(STR_PROFILE_NAME, strNameOfProfile);

                    objDictTemp.Insert(STR_SYMBOLS, stTempProfile.strSymbol);
                    objDictTemp.Insert(STR_KEYWORDS, stTempProfile.strKeyword);
                    objDictTemp.Insert(STR_NEWS_TYPES, stTempProfile.strNewsTypes);
                    objDictTemp.Insert(STR_TIMEFRAME, stTempProfile.strTimeframe);
                    objDictTemp.Insert(STR_PROVIDERS, stTempProfile.strProviders);
                    objDictTemp.Insert(STR_SECTORS, stTempProfile.strSector);

                    objDictTemp.Insert(STR_LISTS, stTempProfile.strLists);

                    // The advanced-search flag is sent as "Y" or "N".
                    objDictTemp.Insert(STR_ADVANCED_SEARCH_IND, ((stTempProfile.bAdvancedopen.Equals(true)) ? "Y" : "N"));

                    // Any exception from the service lands in the catch below, which also skips
                    // the tab-caption step that follows.
                    spStreamingNewsSvc.ModifyProfileIntoDB(objDictTemp);

                    int iSelectedTabIndex = this.utabctrlProfile.SelectedTab.Index;
                    string strNamePreviousTab = utabctrlProfile.Tabs[iSelectedTabIndex].Text;
                    // The length test keeps Substring from throwing on captions shorter than seven
                    // characters; only captions that begin with "Profile" are passed on to
                    // SaveProfileNameReorganized.
                    if (strNamePreviousTab.Length >= 7)
                    {
                        if (strNamePreviousTab.Substring(0, 7).Equals("Profile"))
                        {
                            SaveProfileNameReorganized(iSelectedTabIndex, strNamePreviousTab);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string strError;
                strError = string.Format(strLogFormat, "PxDotNetNewsReader::SaveToDB", e.Message);
                m_IPxTrace.PrintCMask(MaskFlags.atpMaskException, strError);
            }
        }

        /// <summary>
        /// Save story to the database
        /// </summary>
        /// <param name="strStoryName"></param>
        /// <param name="strStoryID"></param>
        /// <param name="strHeadline"></param>
        /// <param name="strDateTime"></param>
        /// <param name="strSymbols"></param>
        /// <param name="strProviders"></param>
        public void SaveStoryToDB(string strStoryName, string strStoryID, string strHeadline, string strDateTime, string strSymbols, string strProviders)
        {
            try
            {
                NETPxCOMUtilities.IPxComDictionary objipxcomDict = new NETPxCOMUtilities.FPxComDictionaryClass();
                NETDataEngine.IPxComDictionary objDictTemp = (NETDataEngine.IPxComDictionary)objipxcomDict;

                // A story is saved only while the selected tab has a stored profile snapshot,
                // although none of the snapshot's values go into the request.
                if (dictStatusOfOpenProfiles.ContainsKey(utabctrlProfile.SelectedTab.Key))
                {
                    objDictTemp.Insert(STR_REQUEST_TYPE, "SAVE");
                    objDictTemp.Insert(STR_HEADLINE, strHeadline);
                    objDictTemp.Insert(STR_STORY_NAME, strStoryName);

                    objDictTemp.Insert(STR_SYMBOLS, strSymbols);
                    // The story's date and time is stored under the timeframe key, and the symbols
                    // and providers are passed through as given.
                    objDictTemp.Insert(STR_TIMEFRAME, strDateTime);
                    objDictTemp.Insert(STR_PROVIDERS, strProviders);
                    objDictTemp.Insert(STR_STORYID, strStoryID);

                    spStreamingNewsSvc.ModifyStoryIntoDB(objDictTemp);
                }
            }
            catch (Exception e)
            {
                string strError;
                strError = string.Format(strLogFormat, "PxDotNetNewsReader::SaveStoryToDB", e.Message);
                m_IPxTrace.PrintCMask(MaskFlags.atpMaskException, strError);
            }
        }

        /// <summary>
        /// Implements IPxPreferenceServices
        /// Function will be called when user saves new preference for this component.
        /// </summary>
        /// <param name="strPreferenceName"></param>
        public void PreferenceTableSet(string strPreferenceName)
        {
            // Only two preference names are handled, and any other name is ignored; general reader
            // preferences are re-read with call type 1, which can switch the tab mode.
            if (strPreferenceName == STR_STREAMING_NEWS_PREFERENCES)
            {
                ReadPreferences(1);
            }
            else if (strPreferenceName == STR_STREAMING_NEWS_STORY_PREFERENCES)
            {
                // Story preferences are passed straight to objFQW.SetStoryPreferences with true.
                objFQW.SetStoryPreferences(true);
            }
        }

        /// <summary>
        /// Implements IPxPreferenceServices
        /// Function will be called when there is an error while reading the preferences.
        /// </summary>
        /// <param name="strPreferenceName"></param>
        public void PreferenceSetException(string strPreferenceName)
        {
            // do nothing
        }


        /// <summary>
        /// Read application wide preferences.
        /// </summary>
        /// <param name="iCall"></param>
        public void ReadPreferences(int iCall)
        {
            string strNewTabPreference = string.Empty;
            string strDefaultTabPreference = string.Empty;
            string strNewTabEverySearch = "N";
            string strUseTabs = "Y";
            MethodInvoker objDelHide;

            string strConfigMaxTabs = spConfigService.GetApplicationItem(STR_CONFIG_STREAMING_NEWS, STR_CONFIG_STREAMING_MAX_TABS);
            string strConfigStreamingQuotes = spConfigService.GetApplicationItem(STR_CONFIG_STREAMING_NEWS, STR_CONFIG_ENABLE_STREAMING_QUOTES);

            // Ten tabs is the limit when the configuration has no value; a configured number
            // replaces it.
            m_nMaxTabs = 10;

            if (!string.IsNullOrEmpty(strConfigMaxTabs))
            {
                m_nMaxTabs = Convert.ToInt32(strConfigMaxTabs);

                // Zero or a negative number is raised to 1, so at least one tab is always allowed
                // once a value is configured.
                if (m_nMaxTabs <= 0)
                {
                    m_nMaxTabs = 1;
                }
            }

            // Streaming quotes stay off unless the configured text, upper-cased, equals STR_TRUE,
            // so the match ignores case.
            m_bEnableStreamingQuotes = false;

            if (!string.IsNullOrEmpty(strConfigStreamingQuotes))
            {
                strConfigStreamingQuotes = strConfigStreamingQuotes.ToUpper();
                if (strConfigStreamingQuotes.Equals(STR_TRUE))
                {
                    m_bEnableStreamingQuotes = true;
                }
            }

            try
            {
                // Both preferences are read as strings with "|" as the separator; if either call
                // throws, the error is logged and the defaults below stay in use.
                fpPreferenceService.GetPreferencesAsStrings(STR_STREAMING_NEWS_PREFERENCES, STR_EVERYSEARCHNEWTAB, out strNewTabPreference, "|");
                fpPreferenceService.GetPreferencesAsStrings(STR_STREAMING_NEWS_PREFERENCES, STR_SHOW_DEFAULT_TAB, out strDefaultTabPreference, "|");
            }
            catch (Exception e)
            {
                string strError;
                strError = string.Format(strLogFormat, "PxDotNetNewsReader::ReadPreferences", e.Message);
                m_IPxTrace.PrintCMask(MaskFlags.atpMaskException, strError);
            }

            // An empty preference keeps the default: "N" for a new tab on every search and "Y" for
            // using tabs.
            if (!string.IsNullOrEmpty(strNewTabPreference))
            {
                strNewTabEverySearch = strNewTabPreference;
            }

            if (!string.IsNullOrEmpty(strDefaultTabPreference))
            {
                strUseTabs = strDefaultTabPreference;
            }

            // Only "Y" checks the menu item; any other stored value leaves it unchecked.
            this.tlStpMnItmNewTabEverySearch.Checked = (strNewTabEverySearch == "Y" ? true : false);

            switch (iCall)
            {
                // Call while loading NR
                case 0:
                    // On load the tab setting is applied and remembered as the baseline without
                    // showing or hiding tabs.
                    bUseTabs = (strUseTabs == "Y" ? true : false);
                    bOldUseTab = bUseTabs;
                    break;

                // Call while savepref i.e NR is already loaded.
                case 1:
                    // After a save, tabs are re-laid out only when the use-tabs value differs from
                    // the remembered one; an unchanged value does nothing.
                    bUseTabs = (strUseTabs == "Y" ? true : false);
                    if (bOldUseTab != bUseTabs)
                    {
                        // iCallCount is increased and the new value becomes the baseline, so a
                        // second save with the same setting does not post HideShowTab again.
                        iCallCount = iCallCount + 1;
                        bOldUseTab = bUseTabs;

                        // BeginInvoke queues HideShowTab on the control's UI thread, so it runs
                        // after this preference callback returns, not inside it.
                        objDelHide = new MethodInvoker(HideShowTab);
                        this.BeginInvoke(objDelHide);
                    }
                    break;
            }

        }

        /// <summary>
        /// Saves the values in the given parameter to the preference table for NewsReader service
        /// </summary>
        /// <param name="strPrefName"></param>
        /// <param name="strKey"></param>
        /// <param name="strValue"></param>
        private void SavePreferences(string strPrefName, string strKey, string strValue)
        {
            try
            {
                // Preferences are written with "|" as the separator, the same one ReadPreferences
                // reads with; a failure is only traced, and the caller is not told.
                fpPreferenceService.SetPreferences(strPrefName, strKey, strValue, "|");
            }
            catch (Exception e)
            {
                string strError;
                strError = string.Format(strLogFormat, "PxDotNetNewsReader::SavePreferences", e.Message);
                m_IPxTrace.PrintCMask(MaskFlags.atpMaskException, strError);
            }

        }

        /// <summary>
        /// Method to set FidelityTime property in On, From and To fields
        /// </summary>
        /// <param name="bIsInitialCall">Boolean to indicate whether to set the value for the output</param>
        public void SetFidelityTime(bool bIsInitialCall)
        {
            DateTime datFidelityTime;

            try
            {
                // The service time sets the newest date the pickers allow.
                datFidelityTime = (DateTime)spOrderService.GetFidelityTime();
            }
            catch (Exception)
            {
                // If the service call or the cast fails, the local date with no time part is used
                // instead.
                datFidelityTime = DateTime.Today;
            }
            DateTime datPreviousYear = datFidelityTime;

            // 366 days are subtracted when the year back holds a 29 February; e.g. 1 March 2024 minus
            // 366 days gives 1 March 2023, while 1 March 2023 minus 365 days gives 1 March 2022.
            if ((datFidelityTime - datFidelityTime.AddYears(-1)).Days == 366)
            {
                datPreviousYear = datPreviousYear.Subtract(new TimeSpan(366, 0, 0, 0));
            }
            else
            {
                datPreviousYear = datPreviousYear.Subtract(new TimeSpan(365, 0, 0, 0));
            }

            // All three pickers get the same one-year window that ends at the service time, so
            // restored "On" and "From" dates must fall inside it.
            dtpTimeFrameOn.MaxDate = datFidelityTime;
            dtpTimeFrameOn.MinDate = datPreviousYear;

            // Picker values are reset to the service time only on the initial call; later calls
            // move the bounds and leave the chosen dates in place.
            if (bIsInitialCall)
                dtpTimeFrameOn.Value = datFidelityTime;

            dtpTimeFrameTo.MaxDate = datFidelityTime;
            dtpTimeFrameTo.MinDate = datPreviousYear;

            if (bIsInitialCall)
                dtpTimeFrameTo.Value = datFidelityTime;

            dtpTimeFrameFrom.MaxDate = datFidelityTime;
            dtpTimeFrameFrom.MinDate = datPreviousYear;

            if (bIsInitialCall)
                dtpTimeFrameFrom.Value = datFidelityTime;
        }

        /// <summary>
        /// Dynamically populates the drop down for Saved searches
        /// </summary>
        public void SavedSearchDropPopulate()
        {
            ToolStripItem objdropdownitem;
            string strResult;
            try
            {
                // The menu is cleared and the fixed "save search" item and separator are added
                // back first, so they stay at the top above the saved profiles.
                tlStpMnItmSavedSearches.DropDownItems.Clear();

                tlStpMnItmSavedSearches.DropDownItems.AddRange(new ToolStripItem[] { this.tlStpMnItmSaveSearch, this.tlStpSpSavedSearches });

                // With no tables, or an empty PROFILES table, the menu keeps only the two fixed
                // items.
                if ((dsSavedProfiles.Tables.Count > 0) && (dsSavedProfiles.Tables["PROFILES"].Rows.Count > 0))
                {
                    objdropdownitem = null;

                    foreach (DataRow dr in dsSavedProfiles.Tables["PROFILES"].Rows)
                    {
                        objdropdownitem = new ToolStripMenuItem();
                        // Each row adds one item whose name and caption are the profile name, and
                        // every item shares the same mouse-down handler.
                        objdropdownitem.Name = ((string)dr[STR_PROFILE_NAME]);
                        objdropdownitem.Text = ((string)dr[STR_PROFILE_NAME]);
                        objdropdownitem.MouseDown += new MouseEventHandler(OnTlStpMnItmSavedSearchMouseDown);
                        tlStpMnItmSavedSearches.DropDownItems.Add(objdropdownitem);
                    }
                }
            }
            catch (Exception e)
            {
                strResult = string.Format(strLogFormat, "PxDotNetNewsReader::SavedSearchDropPopulate", e.Message);
                m_IPxTrace.PrintCMask(MaskFlags.atpMaskException, strResult);
            }
        }

        /// <summary>
        /// Dynamically populates the drop down for Saved stories
        /// </summary>
        public void SavedStoriesDropPopulate()
        {
            ToolStripItem objdropdownitem;
            string expirydate;
            string strResult;
            try
            {
                // The story menu is rebuilt the same way, with the "save selected story" item and
                // its separator re-added before the saved stories.
                tlStpMnItmSavedStories.DropDownItems.Clear();

                tlStpMnItmSavedStories.DropDownItems.AddRange(new ToolStripItem[] { this.tlStpMnItmSaveSelectedStory, this.toolStripSeparator3 });

                // Only the STORIES table is read, and an empty table leaves just the two fixed
                // items.
                if ((dsSavedStories.Tables.Count > 0) && (dsSavedStories.Tables["STORIES"].Rows.Count > 0))
                {
                    objdropdownitem = null;

                    foreach (DataRow dr in dsSavedStories.Tables["STORIES"].Rows)
                    {
                        objdropdownitem = new ToolStripMenuItem();
                        objdropdownitem.Name = ((string)dr[STR_STORY_NAME]);
                        objdropdownitem.Text = ((string)dr[STR_STORY_NAME]);
                        expirydate = "";

                        // A null expiry is read through ToString, which gives an empty string for
                        // DBNull, so the cast is made only when a value is present.
                        if (dr["STORY_EXPIRY_DATE"].ToString() != "")
                        {
                            expirydate = ((string)dr["STORY_EXPIRY_DATE"]);
                        }
                        // Only strings longer than eight characters get a suffix; the century
                        // after the last "/" is dropped, e.g. "12/31/2025" becomes "12/31/25" and
                        // "1/15/2025" becomes "1/15/25".
                        if (expirydate.Length > 8)
                        {
                            expirydate = expirydate.Remove(expirydate.LastIndexOf('/') + 1, 2);
                            objdropdownitem.Text += " (expires ";
                            objdropdownitem.Text += expirydate;
                            objdropdownitem.Text += ")";
                        }
                        // Each story item gets the shared mouse-down handler, with or without the
                        // expiry suffix.
                        objdropdownitem.MouseDown += new MouseEventHandler(OnTlStpMnItmSavedStoryMouseDown);
                        tlStpMnItmSavedStories.DropDownItems.Add(objdropdownitem);
                    }
                }
            }
            catch (Exception e)
            {
                strResult = string.Format(strLogFormat, "PxDotNetNewsReader::SavedStoriesDropPopulate", e.Message);
                m_IPxTrace.PrintCMask(MaskFlags.atpMaskException, strResult);
            }
        }

        /// <summary>
        /// Event Handler when the symbol textbox has changed in the searchpanel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUtxtSymbolTextChanged(object sender, EventArgs e)
        {
            string strTempSeparator;
            string strSeparator;
            string strLastChar;
            string[] arrTempSeparator;

            string[] arrSplittedArray = null;
            string strResult;
            try
            {
                // An empty box skips every check, which also keeps the last-character Substring
                // from running on empty text.
                if (utxtSymbol.TextLength > 0)
                {
                    if (utxtSymbol.Text.Contains(":") || utxtSymbol.Text.Contains("_"))
                    {
                        // Unless multi-currency symbols are allowed, only the first ":" is
                        // removed, or the first "_" when there is no ":"; "AB:CD" becomes "ABCD".
                        if (!m_bIsMultiCurrency)
                        {
                            strTempSeparator = (utxtSymbol.Text.Contains(":") ? ":" : "_");
                            // The text is rebuilt from the part before the separator and
                            // everything after it, dropping exactly one character.
                            utxtSymbol.Text = utxtSymbol.Text.Substring(0, utxtSymbol.Text.IndexOf(strTempSeparator)) + utxtSymbol.Text.Substring(utxtSymbol.Text.IndexOf(strTempSeparator) + 1, utxtSymbol.TextLength - (utxtSymbol.Text.IndexOf(strTempSeparator) + 1));
                        }
                    }

                    // The first "=" is removed in the same way, except while a profile is being
                    // restored with bIsSeededCurrency raised.
                    if (utxtSymbol.Text.Contains("=") && !bIsSeededCurrency)
                    {
                        strSeparator = "=";
                        utxtSymbol.Text = utxtSymbol.Text.Substring(0, utxtSymbol.Text.IndexOf(strSeparator)) + utxtSymbol.Text.Substring(utxtSymbol.Text.IndexOf(strSeparator) + 1, utxtSymbol.TextLength - (utxtSymbol.Text.IndexOf(strSeparator) + 1));
                    }

                    // The symbol count is checked only when the last character typed is a
                    // delimiter, so it runs as a new symbol is about to begin, not on every
                    // keystroke.
                    strLastChar = utxtSymbol.Text.Substring(utxtSymbol.TextLength - 1);
                    if (strLastChar.Equals(" ") || strLastChar.Equals(",") || strLastChar.Equals("&") || strLastChar.Equals("+") || strLastChar.Equals("-") || strLastChar.Equals("("))
                    {
                        // "(" triggers the check but is not one of the split separators, so text
                        // around it counts as part of a symbol.
                        arrTempSeparator = new string[] { ",", " ", "&", "&1", "+", "-" };

                        arrSplittedArray = null;
                        arrSplittedArray = utxtSymbol.Text.Split(arrTempSeparator, StringSplitOptions.RemoveEmptyEntries);

                        // With 15 or more symbols already entered, the delimiter just typed is
                        // removed and a warning shown; e.g. fifteen symbols followed by "," give
                        // 15 parts, the comma is dropped and a sixteenth cannot be started.
                        if (arrSplittedArray.Length >= 15)
                        {
                            utxtSymbol.Text = utxtSymbol.Text.Substring(0, utxtSymbol.TextLength - 1);
                            MessageBox.Show("No more than 15 symbols can be entered per search.", STR_FIDELITY_ATP, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            catch (Exception ce)
            {
                strResult = string.Format(strLogFormat, "PxDotNetNewsReader::OnUtxtSymbolTextChanged", ce.Message);
                m_IPxTrace.PrintCMask(MaskFlags.atpMaskException, strResult);
            }
        }

        /// <summary>
        /// Sets the lists selected for the selected profile
        /// </summary>
        /// <param name="strLists"></param>
        /// <param name="stSendProfile"></param>
        private void SetListsForSelectedProfile(string strLists, ref structProfile stSendProfile)
        {
            string[] arrSplittedArray = null;
            // The three counts are cleared before parsing, so a "None" part or a failed parse
            // leaves its count at 0.
            stSendProfile.iSelectedNodePositions = 0;
            stSendProfile.iSelectedNodeWatchLists = 0;
            stSendProfile.iSelectedNodeOpenOrders = 0;
            try
            {
                // An empty string leaves the trees, checkboxes and lists button untouched.
                if (strLists.Length > 0)
                {
                    bool bHasCustomList = false;

                    // The string must hold three parts in this order: positions, watch lists, open
                    // orders; the second and third parts are read by index without a length check.
                    arrSplittedArray = strLists.Split(strCommaSeparator, StringSplitOptions.RemoveEmptyEntries);

                    if (arrSplittedArray.Length > 0)
                    {
                        // "All" checks every position node and sets the count to the total; "None"
                        // unchecks them; any other text goes to SetNodeStatus, which checks the
                        // named nodes and raises the count.
                        if (arrSplittedArray[0].Equals("All"))
                        {
                            chkPositions.Checked = true;
                            IterateAllNodes(utreePositions, CheckState.Checked, false);
                            stSendProfile.iSelectedNodePositions = iTotalPositionsOptions;

                            bHasCustomList = true;
                        }
                        else if (arrSplittedArray[0].Equals("None"))
                        {
                            chkPositions.Checked = false;
                            IterateAllNodes(utreePositions, CheckState.Unchecked, false);
                        }
                        else
                        {
                            SetNodeStatus(utreePositions, arrSplittedArray[0], ref stSendProfile.iSelectedNodePositions);
                            bHasCustomList = true;
                        }

                        // Watch lists follow the same rule as positions, using their own checkbox,
                        // tree and total.
                        if (arrSplittedArray[1].Equals("All"))
                        {
                            chkWatchlists.Checked = true;
                            bHasCustomList = true;
                            IterateAllNodes(utreeWatchlists, CheckState.Checked, false);
                            stSendProfile.iSelectedNodeWatchLists = iTotalWatchlistOptions;
                        }
                        else if (arrSplittedArray[1].Equals("None"))
                        {
                            chkWatchlists.Checked = false;
                            IterateAllNodes(utreeWatchlists, CheckState.Unchecked, false);
                        }
                        else
                        {
                            SetNodeStatus(utreeWatchlists, arrSplittedArray[1], ref stSendProfile.iSelectedNodeWatchLists);
                            bHasCustomList = true;
                        }

                        // Open orders follow the same rule, using their own checkbox, tree and
                        // total.
                        if (arrSplittedArray[2].Equals("All"))
                        {
                            chkOrders.Checked = true;
                            bHasCustomList = true;
                            IterateAllNodes(utreeOrders, CheckState.Checked, false);
                            stSendProfile.iSelectedNodeOpenOrders = iTotalOpenOrdersOptions;
                        }
                        else if (arrSplittedArray[2].Equals("None"))
                        {
                            chkOrders.Checked = false;
                            IterateAllNodes(utreeOrders, CheckState.Unchecked, false);
                        }
                        else
                        {
                            SetNodeStatus(utreeOrders, arrSplittedArray[2], ref stSendProfile.iSelectedNodeOpenOrders);
                            bHasCustomList = true;
                        }

                    }

                    // The button reads "Custom" when any of the three parts is "All" or a specific
                    // selection, and "None" only when all three are "None".
                    if (bHasCustomList)
                    {
                        uddbtnLists.Text = "Custom";
                    }
                    else
                    {
                        uddbtnLists.Text = "None";
                    }

                }
            }
            catch (Exception e)
            {
                string strReturnValue;
                strReturnValue = string.Format(strLogFormat, "PxDotNetNewsReader::SetListsForSelectedProfile", e.Message);
                m_IPxTrace.PrintCMask(MaskFlags.atpMaskException, strReturnValue);
            }
        }

        /// <summary>
        /// Enables/Disables the clear search criteria button
        /// </summary>
        private void EnableDisableClearButton()
        {
            string strRMessage;
            try
            {

                // The button is disabled only when the symbol box is empty and every other
                // criterion shows its default caption; any difference enables it.
                if (utxtSymbol.TextLength.Equals(0))
                {
                    // These captions must match the ones the restore and reset code writes ("All",
                    // "All Available", "None"), or the button stays enabled on a default search.
                    if (utxtKeywords.TextLength.Equals(0) && uddbtnNewsTypes.Text.Equals("All") && uddbtnProvider.Text.Equals("All") &&
                        uddbtnTimeFrame.Text.Equals("All Available") && uddbtnSector.Text.Equals("All") && uddbtnLists.Text.Equals("None"))
                    {
                        ubtnClear.Enabled = false;
                    }
                    else if (!ubtnClear.Enabled)
                    {
                        ubtnClear.Enabled = true;
                    }
                }
                else if (!ubtnClear.Enabled)
                {
                    ubtnClear.Enabled = true;
                }
            }
            catch (Exception ce)
            {
                strRMessage = string.Format(strLogFormat, "PxDotNetNewsReader::EnableDisableClearButton", ce.Message);
                m_IPxTrace.PrintCMask(MaskFlags.atpMaskException, strRMessage);
            }
        }

        /// <summary>
        ///Event handler to enable/disable on changing keyword
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUtxtKeywordsLostFocus(object sender, EventArgs e)
        {
            // Non-empty keywords enable the button at once; when they are empty, all criteria are
            // checked again, since keywords may have been the only non-default field.
            if (utxtKeywords.TextLength.Equals(0))
            {
                EnableDisableClearButton();
            }
            else
            {
                if (!ubtnClear.Enabled)
                {
                    ubtnClear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// EventHandler dynamically populates the drop down for Saved searches on drop down opening 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTlStpMnItmSavedSearchesDropDownOpening(object sender, EventArgs e)
        {
            // The "save search" item is enabled again and the list rebuilt each time the menu
            // opens, so it shows dsSavedProfiles as it is at that moment.
            tlStpMnItmSaveSearch.Enabled = true;
            SavedSearchDropPopulate();
        }
    }
}
