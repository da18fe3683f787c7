/*
 * Drives the news reader's tab strip: it opens tabs on request from a host application, saves the
 * layout of quick-search and saved-search tabs to a preference string, and rebuilds those tabs
 * from it. It also turns search-tree check states into a pipe-delimited string and back.
 * OpenNewsTool queues OpenNewsToolProcessor onto the control's thread. That method picks a tab
 * name and news filter, creates or reuses a tab, and may call ReadPreferencesForTabs to bring back
 * saved tabs. CreateStringForTabSetting and ReadPreferencesForTabs share one text format and the
 * dictSplitterParameter map keyed by tab key, so a change to one side must be mirrored in the
 * other. Splitter handlers keep the profile tab control's height tied to the last splitter
 * position, held in iSplitterTop.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System.Runtime.InteropServices;
using Infragistics.Win;
using System.Xml.Schema;
using System.Xml.XPath;
using Infragistics.Win.UltraWinTree;

using NETDataEngine;
using NETPxCOMUtilities;
using StreamingNewsFQW;
using Infragistics.Win.UltraWinEditors;

namespace ZenleVan
{
    public partial class PxDotNetNewsReader : UserControl, IPxDotNetNewsReader, NETDataEngine.IPxPreferenceServiceEvents
    {
        #region Delegates


        /// <summary>
        /// Routes the right-click menu of the profile tab control. Both profile-tab cases relabel
        /// the "find in all accounts" item and attach ctxMenuStripAtRightClick; any other value
        /// detaches the menu, so right-click shows nothing.
        /// </summary>
        public void SetContextStripMenu(int iCase)
        {
            switch (iCase)
            {
                case (int)eFromWhere.fromProfileTab:
                case (int)eFromWhere.fromProfileTabMouseDown:
                    // With an empty strFirstSymbolOfRow the label is generic; with, say, "XYZ" it
                    // reads "Find XYZ in all accounts". Mouse-down clears the symbol first, so
                    // right-clicking a tab gives the generic text.
                    tlStpMnItmFindInAllAcct.Text = String.IsNullOrEmpty(strFirstSymbolOfRow) ? "Find in all accounts" : "Find " + strFirstSymbolOfRow + " in all accounts";
                    SetUpContextStripMenus();
                    utabctrlProfile.ContextMenuStrip = ctxMenuStripAtRightClick;
                    break;
                default:
                    utabctrlProfile.ContextMenuStrip = null;
                    break;
            }//end switch
        }

        /// <summary>
        /// Runs on mouse-down over the tab strip, before the context menu opens, so the menu acts
        /// on the tab under the pointer rather than the one that was already selected.
        /// </summary>
        private void OnUtabctrlProfileMouseDown(object sender, MouseEventArgs e)
        {
            if (utabctrlProfile.HotTrackedTab != null)
            {
                // Selecting the hot-tracked tab here makes a right-click on an unselected tab
                // target that tab.
                utabctrlProfile.SelectedTab = utabctrlProfile.HotTrackedTab;
            }
            // Clearing the symbol makes SetContextStripMenu show the generic "Find in all
            // accounts" label for a tab click.
            strFirstSymbolOfRow = "";
            if (utabctrlProfile.Tabs.Count == 1)
            {
                // The last tab cannot be closed.
                tlStpMnItmCloseTabMenu.Enabled = false;
            }
            SetContextStripMenu((int)eFromWhere.fromProfileTabMouseDown);
            SetSplitter();
        }

        /// <summary>
        /// Records where the user dropped the splitter and sizes the tab control to end there; for
        /// example, SplitY 300 with the tab control at Y 40 gives a height of 260. iSplitterTop is
        /// kept so OnUtabctrlProfileSizeChanged can restore the same bottom edge later.
        /// </summary>
        private void OnSpltReaderSplitterMoved(object sender, SplitterEventArgs e)
        {
            iSplitterTop = e.SplitY;
            utabctrlProfile.Height = e.SplitY - utabctrlProfile.Location.Y;
            CalculateSplitter();
        }

        /// <summary>
        /// Whenever the tab control is resized by anything else, its height is forced back to reach
        /// the stored splitter top, keeping the tab control and splitter aligned.
        /// </summary>
        private void OnUtabctrlProfileSizeChanged(object sender, EventArgs e)
        {
            utabctrlProfile.Height = iSplitterTop - utabctrlProfile.Location.Y;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// This method is to Open News Tool with the parameters passed from the host application
        /// </summary>
        public void OpenNewsTool(bool bInitOnce, string strSymbol, string strNewsType, string strSector, string strQuickSearch)
        {
            // BeginInvoke posts OpenNewsToolProcessor to the thread that owns this control and
            // returns at once, so the host may call from any thread. The tab work runs later in
            // the message loop, and exceptions raised there do not reach the caller. The control's
            // handle must exist for BeginInvoke to succeed.
            OpenNewsToolDelegate objNewsToolDelegate = new OpenNewsToolDelegate(OpenNewsToolProcessor);
            this.BeginInvoke(objNewsToolDelegate, bInitOnce, strSymbol, strNewsType, strSector, strQuickSearch);
        }

        /// <summary>
        /// Turns the host's request into a tab. The name comes from the first non-empty value of
        /// symbol, news type and sector, or is generated when all are empty; the news type is
        /// mapped to category names, and the search option decides whether the tab is quick or
        /// advanced. It then creates or reuses the tab, starts a historical search for new tabs,
        /// and resets the splitter to defaults.
        /// </summary>
        private void OpenNewsToolProcessor(bool bInitOnce, string strSymbol, string strNewsType, string strSector, string strQuickSearch)
        {
            string strTabName = "";
            structProfile objStruProfile = new structProfile();
            objStruProfile.strSymbol = strSymbol;
            objStruProfile.strNewsTypes = strNewsType;
            objStruProfile.strSector = strSector;

            // An init-once request with no symbol, type or sector has nothing to show, so no tab
            // is opened.
            if ((string.IsNullOrEmpty(strSymbol) && string.IsNullOrEmpty(strNewsType) && string.IsNullOrEmpty(strSector)) && bInitOnce == true)
            {
                return;
            }

            // Symbol wins over news type, which wins over sector: symbol "XYZ" with type
            // "Earnings" names the tab "XYZ" and leaves strNewsTypes as "Earnings", unmapped.
            if (!string.IsNullOrEmpty(strSymbol))
            {
                strTabName = strSymbol;
            }
            else if (!string.IsNullOrEmpty(strNewsType))
            {
                strTabName = strNewsType;

                // Host labels are translated into the category names used in searches; for
                // example, "Economy" becomes "US Economic News" while the tab keeps the label
                // "Economy". A label not listed here passes through unchanged. Most of these
                // labels map the same way in MappingofUIforQuickSearch, so the two tables need to
                // be kept in step.
                if (strNewsType == "Headline News")
                {
                    objStruProfile.strNewsTypes = "US Markets,Top News";
                }
                else if (strNewsType == "Stock News")
                {
                    objStruProfile.strNewsTypes = "US Markets";
                }
                else if (strNewsType == "Breaking News")
                {
                    objStruProfile.strNewsTypes = "Top News";
                }
                else if (strNewsType == "Market Commentary")
                {
                    objStruProfile.strNewsTypes = "Opinion";
                }
                else if (strNewsType == "Economy")
                {
                    objStruProfile.strNewsTypes = "US Economic News";
                }
                else if (strNewsType == "IPO")
                {
                    objStruProfile.strNewsTypes = "Initial Public Offerings";
                }
                else if (strNewsType == "Earnings")
                {
                    objStruProfile.strNewsTypes = "Earnings Release";
                }
                else if (strNewsType == "Corporate Actions")
                {
                    objStruProfile.strNewsTypes = "Corporate Events";
                }
                else if (strNewsType == "Fixed Income")
                {
                    objStruProfile.strNewsTypes = "Bonds";
                }
                else if (strNewsType == "Foreign Exchange")
                {
                    objStruProfile.strNewsTypes = "Currency News";
                }
                else if (strNewsType == "SEC Filings")
                {
                    objStruProfile.strNewsTypes = "Insider Trading";
                }
            }
            else if (!string.IsNullOrEmpty(strSector))
            {
                strTabName = strSector;
            }
            else
            {
                // With no criteria at all, the symbol and keyword boxes are cleared first, and
                // CreateTabNameOnSearchClick then supplies the tab name.
                utxtSymbol.Text = "";
                utxtKeywords.Text = "";
                strTabName = CreateTabNameOnSearchClick();
            }

            eSearchOptionClicked eSearchOption;
            // Only a "Y" flag gives a quick search, and m_bAvoidQuickSearch can veto it.
            // bOpenNewsToolQuickSearch and strOpenNewsToolTabName are read by
            // ReadPreferencesForTabs, so it does not restore a saved copy of this same
            // quick-search tab.
            if (strQuickSearch == "Y" && !m_bAvoidQuickSearch)
            {
                eSearchOption = eSearchOptionClicked.QUICK_SEARCH;
                bOpenNewsToolQuickSearch = true;
            }
            else
            {
                bOpenNewsToolQuickSearch = false;
                eSearchOption = eSearchOptionClicked.ADVANCED_SEARCH;
                objStruProfile.eSearchOption = eSearchOption;
                // Only the advanced path stores the built profile, with its mapped news types, as
                // the current tab's status; the veto flag is then cleared so it affects just one
                // request.
                SetProfileStatusCurrentTab(ref objStruProfile);
                m_bAvoidQuickSearch = false;
            }
            strOpenNewsToolTabName = strTabName;

            string strTabKey;
            bool bExistingTab = false;
            // A request that is not init-once always creates a fresh tab. An init-once request
            // goes through ManageTabCreation, which may hand back an existing tab and report this
            // through bExistingTab.
            if (bInitOnce != true)
            {
                strTabKey = CreateTab(strTabName, eSearchOption, true);
            }
            else
            {
                strTabKey = ManageTabCreation(strTabName, eSearchOption, out bExistingTab);
            }

            // A reused tab already has its search, so a historical search string is built only for
            // a new tab.
            if (!bExistingTab)
            {
                CreateSearchString(strTabKey, true, eSearchCriteria.HISTORICAL_SEARCH);
            }

            if (bInitOnce != true)
            {
                // After a fresh tab is made, saved tabs are rebuilt from preferences, then the tab
                // whose name matches this request is selected and focused. An index of -1 means no
                // tab has that name, and the selection stays put.
                ReadPreferencesForTabs();
                int iExistingIndex = GetIndexForExistingTab(strTabName);
                if (iExistingIndex != -1)
                {
                    utabctrlProfile.SelectedTab = utabctrlProfile.Tabs[iExistingIndex];
                    utabctrlProfile.Focus();
                }
            }

            // The tab control and splitter return to their default sizes. The defaults are
            // recorded for this tab key only if the key has no splitter values yet, so values
            // restored by ReadPreferencesForTabs are kept.
            utabctrlProfile.Height = iDefProfSize;
            spltReader.SplitterDistance = iDefSplitHeight;
            StructSplitterParameter objSplitParam;
            objSplitParam.iProfileSize = iDefProfSize;
            objSplitParam.iSplitterHeight = iDefSplitHeight;
            if (!dictSplitterParameter.ContainsKey(strTabKey))
            {
                dictSplitterParameter.Add(strTabKey, objSplitParam);
            }
        }

        /// <summary>
        /// Builds the string ReadPreferencesForTabs parses: "TABLAYOUT=&amp;" followed by one entry
        /// per visible quick-search or saved-search tab, each
        /// "TABNAME%3D&lt;name&gt;&amp;GRIDLAYOUT%3D&lt;grid&gt;&amp;SPLITINFO%3D&lt;profile
        /// size&gt;,&lt;splitter height&gt;" ended by "=". For example, a tab "A&amp;B" with sizes
        /// 200 and 150 adds "TABNAME%3DA%26B&amp;GRIDLAYOUT%3D...&amp;SPLITINFO%3D200,150=". Tabs
        /// with other search options, and tabs absent from dictStatusOfOpenProfiles, are left out.
        /// </summary>
        private string CreateStringForTabSetting()
        {
            string strTabInfo = string.Empty;
            string strEqualAnd = "=&";
            string strEqualAndPer = "%3D";
            string strEqual = "=";
            string strAnd = "&";
            string strTabName = "TABNAME";
            string strGridLayout = "GRIDLAYOUT";
            string strTabLayout = "TABLAYOUT";
            string strSplitInfo = "SPLITINFO";
            string strComma = ",";

            // Only visible tabs are walked, in display order, so hidden tabs are not saved and the
            // restore order follows the strip.
            VisibleTabsCollection objVisibleTabs = utabctrlProfile.VisibleTabs;
            int icount = objVisibleTabs.Count;
            PxDotNetNewsHeadlines objNewsHeadline = null;
            for (int iLoop = 0; iLoop < icount; iLoop++)
            {
                try
                {
                    objNewsHeadline = null;
                    string strKey = objVisibleTabs[iLoop].Key;
                    // The headline control on each tab page is stored under the tab's own key; its
                    // TabName and grid layout text feed the entry.
                    objNewsHeadline = (PxDotNetNewsHeadlines)objVisibleTabs[iLoop].TabPage.Controls[strKey];
                    if (dictStatusOfOpenProfiles.ContainsKey(strKey))
                    {
                        if (dictStatusOfOpenProfiles[strKey].eSearchOption == eSearchOptionClicked.QUICK_SEARCH
                            || dictStatusOfOpenProfiles[strKey].eSearchOption == eSearchOptionClicked.SAVE_SEARCH)
                        {
                            StructSplitterParameter objSplitParam;
                            // A tab with no recorded splitter values gets the struct's zero
                            // defaults, written as "0,0".
                            dictSplitterParameter.TryGetValue(strKey, out objSplitParam);

                            // "%", "&" and "=" in the tab name are escaped, so that
                            // ReadPreferencesForTabs can split the tabs and their fields and
                            // unescape the name.
                            strTabInfo = strTabInfo + strTabName + strEqualAndPer + objNewsHeadline.TabName.Replace("%", "%25").Replace(strAnd, "%26").Replace(strEqual, strEqualAndPer)
                                + strAnd + strGridLayout + strEqualAndPer + objNewsHeadline.GetStringForTabSetting()
                                + strAnd + strSplitInfo + strEqualAndPer + objSplitParam.iProfileSize.ToString() + strComma + objSplitParam.iSplitterHeight.ToString();
                            // Each entry, the last included, ends in "=". The reader splits with
                            // RemoveEmptyEntries and drops the empty piece after the final one.
                            if (iLoop != (iLoop - 1))
                            {
                                strTabInfo = strTabInfo + strEqual;
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    // A failure on one tab is logged and the loop goes on, so the other tabs are
                    // still saved.
                    string strTraceLog = string.Format(this.strLogFormat, "CreateStringForTabSetting ", exp.Message);
                    m_IPxTrace.PrintCMask(MaskFlags.MERROR, strTraceLog);
                }
            }
            // The "TABLAYOUT" header and "=&" come first so the reader can take everything after
            // the first "=&". With no qualifying tabs the result is just "TABLAYOUT=&".
            strTabInfo = strTabLayout + strEqualAnd + strTabInfo;

            return strTabInfo;
        }


        /// <summary>
        /// This method will get stored preferences and create tabs
        /// </summary>
        public void ReadPreferencesForTabs()
        {
            // Rebuilds the saved tabs from the STR_DEFAULT_TABS preference, reversing
            // CreateStringForTabSetting. The text after "=&" is split into tab entries on "=",
            // each entry into fields on "&", and each field into name and value on its first
            // "%3D". A tab is skipped when it is the quick-search tab OpenNewsToolProcessor has
            // just opened. Any parse failure ends the restore and is logged, leaving the tabs
            // built so far in place.
            try
            {
                string strStoredPreferencesArray = string.Empty;
                string strLastActiveTabName = string.Empty;
                string[] arraySplitter = null;
                Dictionary<string, string> dictTabParam = new Dictionary<string, string>();

                fpPreferenceService.GetPreferencesAsStrings(STR_STREAMING_NEWS_TAB_PREFERENCES, STR_DEFAULT_TABS, out strStoredPreferencesArray, "|");
                fpPreferenceService.GetPreferencesAsStrings(STR_STREAMING_NEWS_TAB_PREFERENCES, STR_ACTIVE_TAB_NAME, out strLastActiveTabName, "|");

                string[] strEqualAndSeparator = { "=&" };
                arraySplitter = strStoredPreferencesArray.Split(strEqualAndSeparator, StringSplitOptions.None);
                // Index 1 is the text after the "TABLAYOUT=&" header. A stored value without "=&"
                // makes this throw, and the catch logs it before any tab is created.
                strStoredPreferencesArray = arraySplitter[1];
                string[] strEqualSeparator = {"="};
                // RemoveEmptyEntries drops the empty piece after the trailing "=", and an empty
                // tab list yields no entries and no tabs.
                arraySplitter = strStoredPreferencesArray.Split(strEqualSeparator, StringSplitOptions.RemoveEmptyEntries);
                int iArrayEqualCount = arraySplitter.Length;

                for (int iEqualCount = 0; iEqualCount < iArrayEqualCount; iEqualCount++)
                {
                    // dictTabParam is reused for each tab, so it is cleared first; a repeated
                    // field name within one entry makes Add throw and ends the restore.
                    dictTabParam.Clear();
                    string strTab = arraySplitter[iEqualCount];
                    string[] arrayAndSplitter = null;
                    string[] strAndSeparator = { "&" };

                    arrayAndSplitter = strTab.Split(strAndSeparator, StringSplitOptions.None);

                    string[] strEqandPerSeparator = { "%3D" };
                    int iArrayAndCount = arrayAndSplitter.Length;
                    for (int iAndCount = 0; iAndCount < iArrayAndCount; iAndCount++)
                    {
                        string[] arrayEqandPerSplitter = null;
                        // Each pair is split on "%3D" so that a plain "=" can act as the separator
                        // between tabs. Only the first "%3D" splits, as the escaped tab name may
                        // hold more.
                        arrayEqandPerSplitter = arrayAndSplitter[iAndCount].Split(strEqandPerSeparator, 2, StringSplitOptions.None);
                        dictTabParam.Add(arrayEqandPerSplitter[0], arrayEqandPerSplitter[1]);
                    }

                    // Reverses the escaping CreateStringForTabSetting applied, turning "A%26B"
                    // back into "A&B".
                    string strSearchTabName = Uri.UnescapeDataString(dictTabParam["TABNAME"]);

                    // A tab of the same name that OpenNewsToolProcessor has just opened as a quick
                    // search is not restored again, so the freshly opened tab is not duplicated.
                    if (!((strSearchTabName == strOpenNewsToolTabName) && bOpenNewsToolQuickSearch))
                    {
                        string strGridLayout = dictTabParam["GRIDLAYOUT"];

                        string strSearchEncodedAnd = "%26";
                        string strReplaceAnd = "&";

                        // The grid text keeps its own "&" escaped as "%26" so the entry split on
                        // "&" leaves it whole. It is unescaped here and then split into one item
                        // per column.
                        strGridLayout = strGridLayout.Replace(strSearchEncodedAnd, strReplaceAnd);
                        string[] arrayGridLayoutFullSplitter = null;
                        strAndSeparator[0] = "&";
                        int iArrayAndFullCount = 0;
                        arrayGridLayoutFullSplitter = strGridLayout.Split(strAndSeparator, StringSplitOptions.None);
                        iArrayAndFullCount = arrayGridLayoutFullSplitter.Length;

                        // dictGridLayout is cleared for each tab and filled just before CreateTab,
                        // so at that point it holds only this tab's columns.
                        dictGridLayout.Clear();
                        string[] arrCommaSeparator = {","};
                        for (int iAndCount = 0; iAndCount < iArrayAndFullCount; iAndCount++)
                        {
                            string[] arrayCommaSplitter = null;
                            // Each column item holds four comma fields: key, a value stored under
                            // the key, width and sort indicator. For example, "Time,0,120,1" puts
                            // Time=0, TimeWidth=120 and TimeSortInd=1 in dictGridLayout. A
                            // non-numeric field or a repeated key throws and ends the restore.
                            arrayCommaSplitter = arrayGridLayoutFullSplitter[iAndCount].Split(arrCommaSeparator, StringSplitOptions.None);
                            string strColumnKey = "";
                            strColumnKey = arrayCommaSplitter[0] + "Width";
                            dictGridLayout.Add(arrayCommaSplitter[0], System.Convert.ToInt32(arrayCommaSplitter[1]));
                            dictGridLayout.Add(strColumnKey, System.Convert.ToInt32(arrayCommaSplitter[2]));

                            strColumnKey = "";
                            strColumnKey = arrayCommaSplitter[0] + "SortInd";
                            dictGridLayout.Add(strColumnKey, System.Convert.ToInt32(arrayCommaSplitter[3]));
                        }

                        eSearchOptionClicked eSearchOption;
                        // Names listed in lstDefaultValues are restored as quick searches and all
                        // other names as saved searches.
                        if (lstDefaultValues.Contains(strSearchTabName))
                        {
                            eSearchOption = eSearchOptionClicked.QUICK_SEARCH;
                        }
                        else
                        {
                            eSearchOption = eSearchOptionClicked.SAVE_SEARCH;
                        }
                        // The tab is created before its splitter values are stored because the key
                        // they are kept under comes from CreateTab.
                        string strTabKey = CreateTab(strSearchTabName, eSearchOption, true);

                        string strSplitInfo = dictTabParam["SPLITINFO"];
                        string[] strSplitInfoSplitter = null;
                        arrCommaSeparator[0] = ",";
                        strSplitInfoSplitter = strSplitInfo.Split(arrCommaSeparator, StringSplitOptions.None);
                        StructSplitterParameter objSplitParam;
                        // Both sizes are parsed as 16-bit integers, so a stored value above 32767
                        // or a non-number throws and ends the restore.
                        objSplitParam.iProfileSize = System.Convert.ToInt16(strSplitInfoSplitter[0]);
                        objSplitParam.iSplitterHeight = System.Convert.ToInt16(strSplitInfoSplitter[1]);
                        dictSplitterParameter.Add(strTabKey, objSplitParam);

                        // Each restored tab starts its own historical search.
                        CreateSearchString(strTabKey, true, eSearchCriteria.HISTORICAL_SEARCH);
                    }
                }
                bDefaultSavedTabCreated = true;
            }
            catch (Exception exp)
            {
                string strLog = string.Format(strLogFormat, "ReadPreferencesForTabs ", exp.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MERROR, strLog);
            }
            // Set after the try as well, so the flag is true whether or not the restore failed
            // part-way.
            bDefaultSavedTabCreated = true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Overload for callers that need only the checks and the count; it discards the name of
        /// the first checked node.
        /// </summary>
        private void SetNodeStatus(UltraTree utreeUISearch, string strNodeStatus, ref int iSelectedNodeCount)
        {
            string strFirstNodeName = string.Empty;
            SetNodeStatus(utreeUISearch, strNodeStatus, ref iSelectedNodeCount, out strFirstNodeName);
        }

        /// <summary>
        /// This will set the tree nodes and checkstate based on string from Preferences.
        /// </summary>
        /// <param name="utreeUISearch"></param>
        /// <param name="strNodeStatus"></param>
        private void SetNodeStatus(UltraTree utreeUISearch, string strNodeStatus, ref int iSelectedNodeCount, out string strFirstNodeName)
        {
            // Restores check and expansion states of a search tree from a string of the form
            // GetNodeStatusInString writes. Every node it checks is added to iSelectedNodeCount,
            // and the first checked node's text is returned. A string with one entry names a
            // single node to check; a longer one is read as groups of five fields per top-level
            // node. dictTempNodeStatus and lstChildInfo are shared scratch collections and are
            // cleared on entry.
            structNodeStatus objNodeStatus;
            objNodeStatus = new structNodeStatus();
            string strTempNodeName;
            string[] ArrayProfileNodes = null;
            string[] ArrayChildInfo = null;
            dictTempNodeStatus.Clear();
            lstChildInfo.Clear();
            strFirstNodeName = string.Empty;

            IterateAllNodes(utreeUISearch, CheckState.Unchecked, false);
            ArrayProfileNodes = strNodeStatus.Split(strPipeSeparator, StringSplitOptions.RemoveEmptyEntries);

            // A single entry checks the top-level node with that text together with all its
            // children, then stops. For example, "Energy" checks Energy and counts 1 plus its
            // children.
            if (ArrayProfileNodes.Length == 1)
            {
                foreach (UltraTreeNode nodeParent in utreeUISearch.Nodes)
                {
                    // Supporting the "None" condition for News Position only
                    // Supporting the "ALL" condition for Sector and News Position (This is supported by Iteration of all nodes) - Default screen.
                    if (ArrayProfileNodes[0] == nodeParent.Text)
                    {
                        nodeParent.CheckedState = CheckState.Checked;
                        strFirstNodeName = nodeParent.Text;
                        iSelectedNodeCount++;
                        
                        if (nodeParent.HasNodes)
                        {
                            foreach (UltraTreeNode nodeChild in nodeParent.Nodes)
                            {
                                nodeChild.CheckedState = CheckState.Checked;
                                iSelectedNodeCount++;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // Until a match is found, each non-matching parent's children are
                        // searched, and the first child with that text is checked. Once
                        // strFirstNodeName is set, later parents' children are no longer searched,
                        // though a later top-level node with the text would still be checked.
                        if (strFirstNodeName == string.Empty)
                        {
                            foreach (UltraTreeNode nodeChild in nodeParent.Nodes)
                            {
                                if (ArrayProfileNodes[0] == nodeChild.Text)
                                {
                                    nodeChild.CheckedState = CheckState.Checked;
                                    strFirstNodeName = nodeChild.Text;
                                    iSelectedNodeCount++;
                                    break;
                                }
                            }
                        }
                    }
                }//end foreach
            }
            else if (ArrayProfileNodes.Length > 1)
            {
                // Fields come in groups of five: name, check state, expanded, has-children and the
                // child list. For example, "Lists|Unchecked|True|True|A:B" gives one group. A
                // group whose fields do not parse, or whose name repeats, throws and is skipped by
                // the empty catch.
                for (int rowcnt = 0; rowcnt < ArrayProfileNodes.Length - 1; rowcnt = rowcnt + 5)
                {
                    try
                    {
                        strTempNodeName = ArrayProfileNodes[rowcnt];
                        // Only the exact text "Checked" counts as checked; any other state text
                        // reads as unchecked.
                        objNodeStatus.bCheckBoxState = ArrayProfileNodes[rowcnt + 1] == "Checked" ? true : false;
                        // These fields are the "True"/"False" text of the bool values
                        // GetNodeStatusInString wrote, which Convert.ToBoolean parses.
                        objNodeStatus.bExpanded = Convert.ToBoolean(ArrayProfileNodes[rowcnt + 2]);
                        objNodeStatus.bHasChild = Convert.ToBoolean(ArrayProfileNodes[rowcnt + 3]);
                        objNodeStatus.strChildInfo = ArrayProfileNodes[rowcnt + 4];
                        dictTempNodeStatus.Add(strTempNodeName, objNodeStatus);
                    }
                    catch
                    {
                    }
                }//end for

                // Nodes not named in the string keep the state they already had. strFirstNodeName
                // becomes the first checked node in tree order, with a parent coming before its
                // children.
                bool bNodeFoundFlag = false;
                foreach (UltraTreeNode nodeParent in utreeUISearch.Nodes)
                {
                    if (dictTempNodeStatus.ContainsKey(nodeParent.Text))
                    {
                        if (dictTempNodeStatus[nodeParent.Text].bCheckBoxState)
                        {
                            iSelectedNodeCount++;
                            nodeParent.CheckedState = CheckState.Checked;
                            if (!bNodeFoundFlag)
                            {
                                strFirstNodeName = nodeParent.Text;
                                bNodeFoundFlag = true;
                            }
                        }
                        // Expansion is restored for every listed parent, checked or not.
                        nodeParent.Expanded = dictTempNodeStatus[nodeParent.Text].bExpanded;
                        if (dictTempNodeStatus[nodeParent.Text].bHasChild)
                        {
                            lstChildInfo.Clear();
                            // The child list is split on strColonSeparator and deduplicated. Each
                            // child whose text is in it is checked and counted, even when the
                            // parent itself is unchecked.
                            ArrayChildInfo = dictTempNodeStatus[nodeParent.Text].strChildInfo.Split(strColonSeparator, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string strChild in ArrayChildInfo)
                            {
                                if(!lstChildInfo.Contains(strChild))
                                    lstChildInfo.Add(strChild);
                            }

                            foreach (UltraTreeNode nodeChild in nodeParent.Nodes)
                            {
                                if (lstChildInfo.Contains(nodeChild.Text))
                                {
                                    iSelectedNodeCount++;
                                    nodeChild.CheckedState = CheckState.Checked;
                                    if (!bNodeFoundFlag)
                                    {
                                        strFirstNodeName = nodeChild.Text;
                                        bNodeFoundFlag = true;
                                    }
                                }                    
                            }
                        }
                    }
                }//end foreach
            }
        }

        /// <summary>
        /// This will store all the selectednodes details in string format
        /// </summary>
        /// <param name="utreeUISearch"></param>
        /// <returns></returns>
        private string GetNodeStatusInString(UltraTree utreeUISearch, ref int iSelectedNodeCount)
        {
            // Writes the checked state of a search tree as text for SetNodeStatus to read back,
            // adding each checked parent and child to iSelectedNodeCount. Each top-level node is
            // written as "text|state|expanded|hasNodes|" followed by its checked children joined
            // by ":", or by "NoChild" for a checked leaf. A parent with children but none of them
            // checked is left out, even if it is checked itself, and an unchecked leaf is left
            // out. For example, a checked leaf "Energy" gives
            // "Energy|Checked|False|False|NoChild".
            StringBuilder sbAllTempNodeInfo = new StringBuilder();
            StringBuilder sbChildInfo = new StringBuilder();
            StringBuilder sbConvertedStringForNodeStatus = new StringBuilder();
            string strTempDelimiter = "|";
            string strChildDelimiter = ":";

            foreach (UltraTreeNode nodeParent in utreeUISearch.Nodes)
            {
                // The per-node buffers are reused, so they are emptied before each node.
                if (sbAllTempNodeInfo.Length > 0)
                    sbAllTempNodeInfo.Length = 0;

                if (nodeParent.CheckedState.Equals(System.Windows.Forms.CheckState.Checked))
                    iSelectedNodeCount++;

                sbAllTempNodeInfo.Append(nodeParent.Text).Append(strTempDelimiter).Append(nodeParent.CheckedState).Append(strTempDelimiter);
                sbAllTempNodeInfo.Append(nodeParent.Expanded).Append(strTempDelimiter).Append(nodeParent.HasNodes).Append(strTempDelimiter);

                if (nodeParent.HasNodes)
                {
                    if (sbChildInfo.Length > 0)
                        sbChildInfo.Length = 0;

                    foreach (UltraTreeNode nodeChild in nodeParent.Nodes)
                    {
                        if (nodeChild.CheckedState.Equals(System.Windows.Forms.CheckState.Checked))
                        {
                            iSelectedNodeCount++;
                            sbChildInfo.Append(nodeChild.Text).Append(strChildDelimiter);
                        }
                    }

                    if (sbChildInfo.Length > 0)
                    {
                        sbConvertedStringForNodeStatus.Append(sbAllTempNodeInfo).Append(sbChildInfo);
                        // Drops the ":" after the last child and adds the "|" that separates this
                        // group from the next.
                        sbConvertedStringForNodeStatus.Remove(sbConvertedStringForNodeStatus.Length - 1, 1);
                        sbConvertedStringForNodeStatus.Append(strTempDelimiter);
                    }
                }
                else
                {
                    if (nodeParent.CheckedState.Equals(System.Windows.Forms.CheckState.Checked))
                        sbConvertedStringForNodeStatus.Append(sbAllTempNodeInfo).Append("NoChild").Append(strTempDelimiter);
                }
            }

            // Removes the "|" after the last group, so groups are separated but the string does
            // not end in one.
            if (sbConvertedStringForNodeStatus.Length > 1)
            {
                sbConvertedStringForNodeStatus.Remove(sbConvertedStringForNodeStatus.Length - 1, 1);
            }

            // This is for when nothing is selected in the tree view. so USP can easily parse and populate the tree view as per preferenceence
            else
            {
                if (sbConvertedStringForNodeStatus.Length > 0)
                    sbConvertedStringForNodeStatus.Length = 0;

                // "None," has no pipe, so SetNodeStatus reads it through its one-entry path.
                sbConvertedStringForNodeStatus.Append("None,");
            }

            return sbConvertedStringForNodeStatus.ToString();
        }

        /// <summary>
        /// This method is to get the treenode in string [positions don't exist format : holdings, positions exist format : positions... whereas for sector,opendorder,watchlist will have string in ] format
        /// This method is invoked from tool tip
        /// </summary>
        /// <param name="utreeUISearch"></param>
        /// <param name="dictReference"></param>
        /// <returns></returns>
        private string GetTreeNodeSelected(UltraTree utreeUISearch, Dictionary<string, string> dictReference)
        {
            // Builds a space-separated list of the dictReference values for the checked nodes. A
            // checked top-level node stands for itself and its children are not looked at; for an
            // unchecked parent, each checked child is looked up. A node text missing from
            // dictReference adds only a space, and with nothing checked the result is a single
            // space.
            StringBuilder sbTreeNodeSelected = new StringBuilder();
            string strAppendNodeValue = string.Empty;

            foreach (UltraTreeNode nodeParent in utreeUISearch.Nodes)
            {
                strAppendNodeValue = string.Empty;
                if (nodeParent.CheckedState == CheckState.Checked)
                {
                    strAppendNodeValue = string.Empty;
                    dictReference.TryGetValue(nodeParent.Text, out strAppendNodeValue);
                    sbTreeNodeSelected.Append(strAppendNodeValue).Append(" ");
                }
                else if (nodeParent.HasNodes)
                {
                    foreach (UltraTreeNode nodeChild in nodeParent.Nodes)
                    {
                        if (nodeChild.CheckedState.Equals(CheckState.Checked))
                        {
                            strAppendNodeValue = string.Empty;
                            dictReference.TryGetValue(nodeChild.Text, out strAppendNodeValue);
                            sbTreeNodeSelected.Append(strAppendNodeValue).Append(" ");
                        }
                    }
                }
            }
            // The trailing space is removed when there is more than one character; a shorter
            // result gets a space appended.
            if (sbTreeNodeSelected.Length > 1)
                sbTreeNodeSelected.Remove(sbTreeNodeSelected.Length - 1, 1);
            else
                sbTreeNodeSelected.Append(" ");
            
            return sbTreeNodeSelected.ToString();
        }

        /// <summary>
        /// The name is used as a setting string and also we would like to move to switch in future. We are
        /// using if else statements as a tempory solution
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        private structProfile MappingofUIforQuickSearch(string strName)
        {
            // Builds the default filter for a quick-search tab from its name. Every field starts
            // at "All" or empty, and at most one field then changes: news-type names map to
            // categories, the three list names set strLists, and sector names set strSector. An
            // unknown name keeps all defaults. For example, "Watchlist News" gives strLists
            // "None,All,None" with everything else at its default.
            structProfile objStruProfile;
            objStruProfile = new structProfile();

            #region Default Values For Us
            objStruProfile.bAdvancedopen = true;
            objStruProfile.iSelectedNodeOpenOrders = 0;
            objStruProfile.iSelectedNodePositions = 0;
            objStruProfile.iSelectedNodeSector = 0;
            objStruProfile.iSelectedNodeWatchLists = 0;
            objStruProfile.strKeyword = string.Empty;
            objStruProfile.strSymbol = string.Empty;
            objStruProfile.strProviders = "All";
            objStruProfile.strSector = "All";
            objStruProfile.strTimeframe = "All";
            objStruProfile.strLists = "";
            objStruProfile.strNewsTypes = "All";
            #endregion
            if (strName.Equals("Headline News"))
            {
                objStruProfile.strNewsTypes = "US Markets,Top News";
            }
            else if (strName.Equals("Positions News"))
            {
                // The first of the three strLists values is set to "All" by "Positions News", the
                // second by "Watchlist News" and the third by "Open Orders News".
                objStruProfile.strLists = "All,None,None";
            }
            else if (strName.Equals("Watchlist News"))
            {
                objStruProfile.strLists = "None,All,None";
            }
            else if (strName.Equals("Open Orders News"))
            {
                objStruProfile.strLists = "None,None,All";
            }
            else if (strName.Equals("Top Stories"))
            {
                objStruProfile.strNewsTypes = "Top News";
            }
            else if (strName.Equals("US Markets"))
            {
                objStruProfile.strNewsTypes = "US Markets";
            }
            else if (strName.Equals("Earnings"))
            {
                objStruProfile.strNewsTypes = "Earnings Release";
            }
            else if (strName.Equals("Mergers and Acquisitions"))
            {
                objStruProfile.strNewsTypes = "Corporate Events: Mergers and Acquisitions";
            }
            else if (strName.Equals("Upgrades and Downgrades"))
            {
                objStruProfile.strNewsTypes = "Ratings: Upgrades and Downgrades";
            }
            else if (strName.Equals("Corporate Actions"))
            {
                objStruProfile.strNewsTypes = "Corporate Events";
            }
            else if (strName.Equals("Insider Trading"))
            {
                objStruProfile.strNewsTypes = "Insider Trading";
            }
            else if (strName.Equals("Pre Market Movers"))
            {
                objStruProfile.strNewsTypes = "Pre-Market Movers";
            }
            else if (strName.Equals("Post Market Movers"))
            {
                objStruProfile.strNewsTypes = "Post-Market Movers";
            }
            else if (strName.Equals("Stock News"))
            {
                objStruProfile.strNewsTypes = "US Markets";
            }
            else if (strName.Equals("Breaking News"))
            {
                objStruProfile.strNewsTypes = "Top News";
            }
            else if (strName.Equals("Market Commentary"))
            {
                objStruProfile.strNewsTypes = "Opinion";
            }
            else if (strName.Equals("Economy"))
            {
                objStruProfile.strNewsTypes = "US Economic News";
            }
            else if (strName.Equals("IPO"))
            {
                objStruProfile.strNewsTypes = "Initial Public Offerings";
            }
            else if (strName.Equals("Fixed Income"))
            {
                objStruProfile.strNewsTypes = "Bonds";
            }
            else if (strName.Equals("Foreign Exchange"))
            {
                objStruProfile.strNewsTypes = "Currency News";
            }
            else if (strName.Equals("SEC Filings"))
            {
                objStruProfile.strNewsTypes = "Insider Trading";
            }
            else if (strName.Equals("Energy"))
            {
                objStruProfile.strSector = "Energy";
            }
            else if (strName.Equals("Materials"))
            {
                objStruProfile.strSector = "Materials";
            }
            else if (strName.Equals("Consumer Discretionary"))
            {
                objStruProfile.strSector = "Consumer Discretionary";
            }
            else if (strName.Equals("Industrials"))
            {
                objStruProfile.strSector = "Industrials";
            }
            else if (strName.Equals("Consumer Staples"))
            {
                objStruProfile.strSector = "Consumer Staples";
            }
            else if (strName.Equals("Health Care"))
            {
                objStruProfile.strSector = "Health Care";
            }
            else if (strName.Equals("Financials"))
            {
                objStruProfile.strSector = "Financials";
            }
            else if (strName.Equals("Information Technology"))
            {
                objStruProfile.strSector = "Information Technology";
            }
            else if (strName.Equals("Telecommunication Services") || strName.Equals("Telecommunication Serv..."))
            {
                // The name cut short with "..." is accepted as well and maps to the same sector.
                objStruProfile.strSector = "Telecommunication Services";
            }
            else if (strName.Equals("Utilities"))
            {
                objStruProfile.strSector = "Utilities";
            }

            return objStruProfile;
        }

        /// <summary>
        /// Opens the quick search chosen from the drop-down, counting the use in the metrics
        /// service first. The item's display text becomes the tab name, and ManageTabCreation
        /// reports through bTabExists whether that tab was already there; only a new tab gets a
        /// historical search string.
        /// </summary>
        private void OnTlStpMnItmQuickSearchDropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            spMetricsService.IncrementCounter((MetricsSectionID)eURLId.ItemProcessing, "NEWS_QUICK_SEARCH");

            bool bTabExists;
            string strTabNewKey = ManageTabCreation(e.ClickedItem.Text, eSearchOptionClicked.QUICK_SEARCH, out bTabExists);
            
            if (!bTabExists)
            {
                CreateSearchString(strTabNewKey, true, eSearchCriteria.HISTORICAL_SEARCH);
            }
        }

        /// <summary>
        /// Asks the streaming news service for a manual update, passing a newly made COM dictionary
        /// to which nothing is added here. The dictionary is created through the NETPxCOMUtilities
        /// interface and cast to the NETDataEngine one the service takes. Any failure is logged
        /// rather than escaping the click event.
        /// </summary>
        private void OnUbtnUpdateNewsClick(object sender, EventArgs e)
        {
            try
            {
                NETPxCOMUtilities.IPxComDictionary objTempIPxComDictionary = new FPxComDictionaryClass();
                NETDataEngine.IPxComDictionary LPODictionary = (NETDataEngine.IPxComDictionary)objTempIPxComDictionary;
                spStreamingNewsSvc.RequestManualUpdateNews(LPODictionary);
            }
            catch (Exception exp)
            {
                string strTraceLog = string.Format(this.strLogFormat, "PxDotNetNewsReader::OnUbtnUpdateNewsClick", exp.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MERROR, strTraceLog);
            }
        }

        /// <summary>
        /// In case of quick search, keywords are not displayed on UI.
        /// This method fetches keywords from respective profile.
        /// </summary>
        /// <returns>formatted string</returns>
        private string FetchKeywords()
        {
            // Rebuilds the keyword list of the selected tab's profile, which quick search does not
            // show, as comma-separated words. Commas, spaces and the listed symbols are treated as
            // breaks and dropped, so "oil & \"crude\" -gas" becomes "oil,crude,gas"; an empty
            // keyword gives an empty string. Only ArgumentOutOfRangeException is caught and
            // logged.
            string strKeywordsTmp = "";
            string[] strKeywordArray = null;
            string[] strDelimiters = { ",", " ", "&", "&1", "\"", "+", "-" };
            try
            {
                string strKeywords = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key].strKeyword;
                if (strKeywords.Length > 0)
                {
                    strKeywordArray = strKeywords.Split(strDelimiters, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string strOneKeyword in strKeywordArray)
                    {
                        if (strKeywordsTmp == "")
                            strKeywordsTmp = strOneKeyword;
                        else
                            strKeywordsTmp = strKeywordsTmp + "," + strOneKeyword;
                    }//end foreach
                }
            }
            catch (ArgumentOutOfRangeException outOfRangeException)
            {
                string strTraceLog = string.Format(this.strLogFormat, "PxDotNetNewsReader::FetchKeywords", outOfRangeException.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MERROR, strTraceLog);
            }
            return strKeywordsTmp;
        }

        /// <summary>
        /// Passes the received chart XML unchanged to objFQW for processing.
        /// </summary>
        public void ReceivedChartData(string strChartXMLData)
        {
            objFQW.ProcessReceivedData(strChartXMLData);
        }
        #endregion
    }
}
