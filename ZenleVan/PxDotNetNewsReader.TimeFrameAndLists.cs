/*
 * Handles the news reader's time-frame, lists and sector filter controls, and picks and names the
 * tab that a search fills. The time-frame radio buttons choose which date inputs are enabled and
 * what caption the drop-down button shows. Check changes in the positions, watchlist and order
 * trees update per-tab counts kept in dictStatusOfOpenProfiles under the selected tab's key, and a
 * tree's MouseDown flag must be set first or its BeforeCheck handler does nothing.
 * ManageTabCreation reuses a matching or current tab or calls CreateTab, and records the tab's
 * filter state through UpdateToOpenProfileDictionary. CreateTabNameOnSearchClick derives the
 * caption from the symbol and keyword boxes. Where a method catches an exception, it writes the
 * message to the trace under the ERRORS mask and does not rethrow.
 */
using System.Windows.Forms;
using System;
using NETDataEngine;
using System.Xml.Serialization;
using System.ComponentModel;

using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDataSource;
using NETPxCOMUtilities;
using System.Security.Policy;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;


namespace ZenleVan
{
    public partial class PxDotNetNewsReader : UserControl,
                                              IPxDotNetNewsReader,
                                              IPxPreferenceServiceEvents
    {

        #region GENERIC UTILITY FUNCTIONS

        //whenever the date filter is selected we need to enable to disable right control under it.
        private void OnRdoTimeFrameClick(object sender, EventArgs e)
        {
            //Disable all controls first
            try
            {
                // Every date input starts disabled, so only the inputs for the checked option end
                // up enabled; for example, moving from From to Today leaves both range pickers
                // off.
                cmbTimeFramePeriod.Enabled = false;
                cmbTimeFramePeriodValue.Enabled = false;
                dtpTimeFrameOn.Enabled = false;
                dtpTimeFrameFrom.Enabled = false;
                dtpTimeFrameTo.Enabled = false;

                // The sender must be a RadioButton; the options are told apart only by the
                // button's Name.
                RadioButton objRadioButton = (RadioButton)sender;

                // Any button other than All turns the Clear button on, and this test does not look
                // at Checked.
                if (objRadioButton.Name.CompareTo("rdoTimeFrameAll") != 0)
                {
                    if (ubtnClear.Enabled == false)
                    {
                        ubtnClear.Enabled = true;
                    }
                }
                // Each branch acts only for the button that is now checked. All, Today and
                // Yesterday set their caption here, while Last, On and From only enable inputs and
                // get their caption in OnUddbtnTimeFrameClosed.
                if (objRadioButton.Name.CompareTo("rdoTimeFrameAll") == 0 && objRadioButton.Checked == true)
                {
                    uddbtnTimeFrame.Text = "All Available";
                    EnableDisableClearButton();
                }
                else if (objRadioButton.Name.CompareTo("rdoTimeFrameToday") == 0 && objRadioButton.Checked == true)
                {
                    uddbtnTimeFrame.Text = "Today";
                }
                else if (objRadioButton.Name.CompareTo("rdoTimeFrameYesterday") == 0 && objRadioButton.Checked == true)
                {
                    uddbtnTimeFrame.Text = "Yesterday";
                }
                else if (objRadioButton.Name.CompareTo("rdoTimeFrameLast") == 0 && objRadioButton.Checked == true)
                {
                    cmbTimeFramePeriod.Enabled = true;
                    cmbTimeFramePeriodValue.Enabled = true;
                }
                else if (objRadioButton.Name.CompareTo("rdoTimeFrameOn") == 0 && objRadioButton.Checked == true)
                {
                    dtpTimeFrameOn.Enabled = true;
                }
                else if (objRadioButton.Name.CompareTo("rdoTimeFrameFrom") == 0 && objRadioButton.Checked == true)
                {
                    dtpTimeFrameFrom.Enabled = true;
                    dtpTimeFrameTo.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // A failed cast of sender lands here after all five inputs have already been
                // disabled.
                String strMessage = String.Format(strLogFormat, "PxDotNetNewsReader::OnRdoTimeFrameClick", (ex.Message));
                m_IPxTrace.PrintCMask(MaskFlags.ERRORS, strMessage);
            }
        }

        /// <summary>
        /// Sets the caption for the options whose text depends on the entered values; All, Today
        /// and Yesterday keep the caption set when they were clicked.
        /// </summary>
        public void OnUddbtnTimeFrameClosed(Object sender, EventArgs e)
        {
            if (rdoTimeFrameLast.Checked)
            {
                // Example: with "3" in the value combo and "Days" in the period combo the caption
                // becomes "Last 3 Days".
                uddbtnTimeFrame.Text = "Last " + cmbTimeFramePeriodValue.Text + " " + cmbTimeFramePeriod.Text;
            }
            else if (rdoTimeFrameOn.Checked)
            {
                uddbtnTimeFrame.Text = "Custom";
            }
            else if (rdoTimeFrameFrom.Checked)
            {
                uddbtnTimeFrame.Text = "Custom";
            }
        }

        /// <summary>
        /// These flags mark that the next BeforeCheck on that tree follows a mouse press; the
        /// matching BeforeCheck handler clears the flag before it does any work.
        /// </summary>
        private void OnUtreePositionsMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bIsPositionNodeUserClickEvent = true;
        }

        private void OnUtreeWatchlistsMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bIsWatchListNodeUserClickEvent = true;
        }

        private void OnUtreeOrdersMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bIsOrderNodeUserClickEvent = true;
        }

        private void OnUtreePositionsBeforeCheck(object sender, BeforeCheckEventArgs e)
        {
            try
            {
                // Only a check change that follows a mouse press is counted. The flag is cleared
                // first, so changes made while SetChildCheckState runs, or without a mouse press,
                // are not counted here.
                if (bIsPositionNodeUserClickEvent == true)
                {
                    bIsPositionNodeUserClickEvent = false;
                    // The counts are kept per tab under the selected tab's key; if the key is
                    // missing, the lookup throws and the catch logs it.
                    structProfile sProfile = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];
                    int iPreviousCount = sProfile.iSelectedNodePositions;

                    // Adjusts the positions count for the node and for any child or parent whose
                    // state SetChildCheckState changes.
                    SetChildCheckState(sender, e, ref sProfile.iSelectedNodePositions);

                    // Stores the profile with its new count back under the tab key.
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = sProfile;

                    // Keeps the Positions check box in step with the tree: with 6 options, going
                    // from 6 selected to 4 unchecks it, and reaching 6 checks it.
                    if (iPreviousCount == iTotalPositionsOptions && sProfile.iSelectedNodePositions < iTotalPositionsOptions)
                    {
                        chkPositions.Checked = false;
                    }
                    else if (sProfile.iSelectedNodePositions.Equals(iTotalPositionsOptions))
                    {
                        chkPositions.Checked = true;
                    }

                    // A nonzero count means a custom list selection. None is shown only when all
                    // three trees have no selection and none of the three check boxes is checked.
                    if (sProfile.iSelectedNodePositions > 0)
                    {
                        uddbtnLists.Text = "Custom";
                        ubtnClear.Enabled = true;
                    }
                    else if (
                    sProfile.iSelectedNodePositions.Equals(0)
                    && sProfile.iSelectedNodeWatchLists.Equals(0)
                    && sProfile.iSelectedNodeOpenOrders.Equals(0)
                    && !chkPositions.Checked
                    && !chkWatchlists.Checked
                    && !chkOrders.Checked
                    )
                    {
                        uddbtnLists.Text = "None";
                        EnableDisableClearButton();
                    }
                }
            }
            catch (Exception ex)
            {
                String strMessage = String.Format(strLogFormat, "PxDotNetNewsReader::OnUtreePositionsBeforeCheck", (ex.Message));
                m_IPxTrace.PrintCMask(MaskFlags.ERRORS, strMessage);
            }
        }

        private void OnUtreeWatchlistsBeforeCheck(object sender, BeforeCheckEventArgs e)
        {
            try
            {
                if (bIsWatchListNodeUserClickEvent == true)
                {
                    // Same flow as the positions handler, applied to the watchlist tree, its count
                    // and chkWatchlists.
                    bIsWatchListNodeUserClickEvent = false;
                    structProfile sProfile = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];
                    int iPreviousCount = sProfile.iSelectedNodeWatchLists;
                    SetChildCheckState(sender, e, ref sProfile.iSelectedNodeWatchLists);
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = sProfile;

                    if (iPreviousCount == iTotalWatchlistOptions && sProfile.iSelectedNodeWatchLists < iTotalWatchlistOptions)
                    {
                        chkWatchlists.Checked = false;
                    }
                    else if (sProfile.iSelectedNodeWatchLists.Equals(iTotalWatchlistOptions))
                    {
                        chkWatchlists.Checked = true;
                    }

                    if (sProfile.iSelectedNodeWatchLists > 0)
                    {
                        uddbtnLists.Text = "Custom";
                        ubtnClear.Enabled = true;
                    }
                    else if (
                    sProfile.iSelectedNodePositions.Equals(0)
                    && sProfile.iSelectedNodeWatchLists.Equals(0)
                    && sProfile.iSelectedNodeOpenOrders.Equals(0)
                    && !chkPositions.Checked
                    && !chkWatchlists.Checked
                    && !chkOrders.Checked
                    )
                    {
                        uddbtnLists.Text = "None";
                        EnableDisableClearButton();
                    }
                }
            }
            catch (Exception ex)
            {
                String strMessage = String.Format(strLogFormat, "PxDotNetNewsReader::OnUtreeWatchlistsBeforeCheck", (ex.Message));
                m_IPxTrace.PrintCMask(MaskFlags.ERRORS, strMessage);
            }
        }

        private void OnUtreeOrdersBeforeCheck(object sender, BeforeCheckEventArgs e)
        {
            try
            {
                if (bIsOrderNodeUserClickEvent == true)
                {
                    // Same flow as the positions handler, applied to the order tree, its count and
                    // chkOrders.
                    bIsOrderNodeUserClickEvent = false;

                    structProfile sProfile = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];
                    int iPreviousCount = sProfile.iSelectedNodeOpenOrders;

                    SetChildCheckState(sender, e, ref sProfile.iSelectedNodeOpenOrders);
                    dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = sProfile;

                    if (iPreviousCount == iTotalOpenOrdersOptions && sProfile.iSelectedNodeOpenOrders < iTotalOpenOrdersOptions)
                    {
                        chkOrders.Checked = false;
                    }
                    else if (sProfile.iSelectedNodeOpenOrders.Equals(iTotalOpenOrdersOptions))
                    {
                        chkOrders.Checked = true;
                    }

                    if (sProfile.iSelectedNodeOpenOrders > 0)
                    {
                        uddbtnLists.Text = "Custom";
                        ubtnClear.Enabled = true;
                    }
                    else if (
                    sProfile.iSelectedNodePositions.Equals(0)
                    && sProfile.iSelectedNodeWatchLists.Equals(0)
                    && sProfile.iSelectedNodeOpenOrders.Equals(0)
                    && !chkPositions.Checked
                    && !chkWatchlists.Checked
                    && !chkOrders.Checked
                    )
                    {
                        uddbtnLists.Text = "None";
                        EnableDisableClearButton();
                    }
                }
            }
            catch (Exception ex)
            {
                String strMessage = String.Format(strLogFormat, "PxDotNetNewsReader::OnUtreeOrdersBeforeCheck", (ex.Message));
                m_IPxTrace.PrintCMask(MaskFlags.ERRORS, strMessage);
            }
        }


        /// <summary>
        /// Keeps parent and child check states consistent and moves the caller's count by one for
        /// each node whose state changes, parents included. It reads the node's current state and
        /// e.NewValue before the change takes effect.
        /// </summary>
        private void SetChildCheckState(Object sender, BeforeCheckEventArgs e, ref int iSelectedNodeCount)
        {
            try
            {
                // An unchecked parent becoming checked adds itself and each child that is still
                // unchecked, then checks those children. Example: a parent with 3 children, 1
                // already checked, adds 3.
                if (e.TreeNode.CheckedState.Equals(CheckState.Unchecked) && e.NewValue.Equals(CheckState.Checked) && e.TreeNode.HasNodes)
                {
                    iSelectedNodeCount++;
                    //Parent node
                    foreach (UltraTreeNode objNode in e.TreeNode.Nodes)
                    {
                        if (objNode.CheckedState.Equals(CheckState.Unchecked))
                        {
                            iSelectedNodeCount++;
                            objNode.CheckedState = CheckState.Checked;
                        }
                    }
                }
                else if (e.TreeNode.CheckedState.Equals(CheckState.Checked) && e.NewValue.Equals(CheckState.Unchecked) && e.TreeNode.HasNodes)
                {
                    // A checked parent becoming unchecked subtracts itself and each child that was
                    // checked, then unchecks those children.
                    iSelectedNodeCount--;
                    //Parent node
                    foreach (UltraTreeNode objNode in e.TreeNode.Nodes)
                    {
                        if (objNode.CheckedState.Equals(CheckState.Checked))
                        {
                            iSelectedNodeCount--;
                            objNode.CheckedState = CheckState.Unchecked;
                        }
                    }
                }
                else if (e.TreeNode.CheckedState.Equals(CheckState.Checked) && e.NewValue.Equals(CheckState.Unchecked) && !e.TreeNode.HasNodes)
                {
                    // A checked leaf becoming unchecked subtracts one; a checked parent can no
                    // longer be fully checked, so it is unchecked and one more is subtracted.
                    iSelectedNodeCount--;
                    //Parent node
                    if (e.TreeNode.Parent != null)
                    {
                        if (e.TreeNode.Parent.CheckedState.Equals(CheckState.Checked))
                        {
                            e.TreeNode.Parent.CheckedState = CheckState.Unchecked;
                            iSelectedNodeCount--;
                        }
                    }
                }
                else
                {
                    // Any other change, chiefly an unchecked leaf becoming checked, adds one. The
                    // parent is then checked and counted when no sibling is still unchecked.
                    iSelectedNodeCount++;
                    //Parent node
                    if (e.TreeNode.Parent != null)
                    {
                        // This flag becomes true as soon as any other sibling is still unchecked.
                        // The parent is checked only when the flag stays false.
                        bool bSiblingUnchecked = false;
                        //Check all nodes are checked - if not ur done
                        foreach (UltraTreeNode objNode in e.TreeNode.Parent.Nodes)
                        {
                            // Siblings are told apart from the node by Text, so a sibling with the
                            // same text is skipped as if it were the node. Example: children A, B
                            // and C with B and C checked; checking A adds 1, finds no unchecked
                            // sibling, checks the parent and adds 1 more.
                            if (!e.TreeNode.Text.Equals(objNode.Text) && objNode.CheckedState.Equals(CheckState.Unchecked))
                            {
                                bSiblingUnchecked = true;
                                break;
                            }
                        }
                        if (bSiblingUnchecked == false)
                        {
                            e.TreeNode.Parent.CheckedState = CheckState.Checked;
                            iSelectedNodeCount++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String strMessage = String.Format(strLogFormat, "PxDotNetNewsReader::SetChildCheckState", (ex.Message));
                m_IPxTrace.PrintCMask(MaskFlags.ERRORS, strMessage);
            }
        }

        /// <summary>
        /// When the Sector check box is off, the caption becomes the text of the first checked node
        /// found. The scan goes through top-level nodes in order and, under each unchecked one,
        /// through its children. With nothing checked the caption stays as it was.
        /// </summary>
        private void OnUddbtnSectorClosedUp(Object sender, EventArgs e)
        {
            try
            {
                bool bCheckedChildFound = false;
                if (chkSector.Checked.Equals(false))
                {
                    foreach (UltraTreeNode objParentNode in utreeSector.Nodes)
                    {
                        if (objParentNode.CheckedState.Equals(CheckState.Checked))
                        {
                            uddbtnSector.Text = objParentNode.Text;
                            break;
                        }
                        else
                        {
                            foreach (UltraTreeNode objChildNode in objParentNode.Nodes)
                            {
                                if (objChildNode.CheckedState.Equals(CheckState.Checked))
                                {
                                    uddbtnSector.Text = objChildNode.Text;
                                    // This flag is set when a checked child is found.
                                    // It is used to break out of the outer loop as well.
                                    bCheckedChildFound = true;
                                    break;
                                }
                            }
                            if (bCheckedChildFound)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                String strMessage = String.Format(strLogFormat, "PxDotNetNewsReader::OnUddbtnSectorClosedUp", (ex.Message));
                m_IPxTrace.PrintCMask(MaskFlags.ERRORS, strMessage);
            }
        }

        /// <summary>
        /// Refills the list trees each time the Lists drop-down opens while keeping the tab's
        /// selection. The status string is read before FillListsWithSymbols runs and applied after
        /// it into the tab's profile, which is then stored back. The three counts passed by ref are
        /// local and are not used afterward.
        /// </summary>
        private void OnUddbtnListsDroppingDown(object sender, CancelEventArgs e)
        {
            try
            {
                int iSelectedNodePositions = 0;
                int iSelectedNodeWatchLists = 0;
                int iSelectedNodeOpenOrders = 0;

                string strListStatus = GetListsForSelectedProfile(ref iSelectedNodePositions, ref iSelectedNodeWatchLists, ref iSelectedNodeOpenOrders);

                FillListsWithSymbols();
                structProfile sProfile = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];
                SetListsForSelectedProfile(strListStatus, ref sProfile);

                dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key] = sProfile;
            }
            catch (Exception ex)
            {
                String strMessage = String.Format(strLogFormat, "PxDotNetNewsReader::OnUddbtnListsDroppingDown", (ex.Message));
                m_IPxTrace.PrintCMask(MaskFlags.ERRORS, strMessage);
            }
        }

        #endregion


        #region STATUS INFORMATION UTILITY FUNCTIONS

        //By defalut each tab will be created based with its caption set by profile name
        //if duplicate tab is found it will be add and will be checked for whether the duplicates already savailable or not.
        private string ManageTabCreation(string strTabName, eSearchOptionClicked eOption, out bool bRequestNotRequired)
        {
            
            // Returns the key of the tab the search should fill, and sets bRequestNotRequired when
            // an existing tab with the same name and search option is selected instead. Each tab
            // page holds a PxDotNetNewsHeadlines control stored under the tab's key.
            PxDotNetNewsHeadlines objCurrentHeadline = (PxDotNetNewsHeadlines)utabctrlProfile.SelectedTab.TabPage.Controls[utabctrlProfile.SelectedTab.Key];
            string strCurrentTabKey = string.Empty;
            bool bFoundReUsableEmptyTab = false;

            bRequestNotRequired = false;
            // bShowTabs is true when the menu item reads "Show Tabs". Together with New Tab Every
            // Search being unchecked, it decides whether a tab may be reused.
            bool bShowTabs = (tlStpMnItmShowHideTabs.Text == "Show Tabs") ? true : false;
            // The duplicate lookup always runs for saved and quick searches. For other searches it
            // runs only when reuse is allowed and the current tab is a default one.
            if (((bShowTabs || !tlStpMnItmNewTabEverySearch.Checked) && IsDefaultTab(objCurrentHeadline.TabName)) ||
                 (eOption.Equals(eSearchOptionClicked.SAVE_SEARCH) || eOption.Equals(eSearchOptionClicked.QUICK_SEARCH)))
            {
                //If dup. tabs are available then - reuse available tab opened by the same search option.
                for (int i = 0; i < utabctrlProfile.Tabs.Count; ++i)
                {
                    PxDotNetNewsHeadlines objHeadline = (PxDotNetNewsHeadlines)utabctrlProfile.Tabs[i].TabPage.Controls[utabctrlProfile.Tabs[i].Key];
                    string strTabText = objHeadline.TabName;

                    if (strTabName == strTabText)
                    {
                        if (dictStatusOfOpenProfiles.ContainsKey(utabctrlProfile.Tabs[i].Key))
                        {
                            // A tab matches only when both its headline name and its stored search
                            // option agree, so a quick search and a saved search with the same
                            // name get separate tabs.
                            if (dictStatusOfOpenProfiles[utabctrlProfile.Tabs[i].Key].eSearchOption.Equals(eOption))
                            {
                                utabctrlProfile.SelectedTab = utabctrlProfile.Tabs[i];
                                strCurrentTabKey = utabctrlProfile.SelectedTab.Key;

                                //to make the tab visible in the tab control - even for auto-created tabs
                                utabctrlProfile.SelectedTab.EnsureTabInView();

                                bFoundReUsableEmptyTab = true;
                                bRequestNotRequired = true;//if the tab is already open then we dont need to search
                                break;
                            }
                        }
                    }
                }

                // With no duplicate and reuse allowed, a non-default current tab is renamed and
                // emptied; a default current tab falls through to a new tab instead.
                if (!bFoundReUsableEmptyTab && !IsDefaultTab(objCurrentHeadline.TabName)&&(bShowTabs || !tlStpMnItmNewTabEverySearch.Checked)) // select the current tab only if it is not the default one - else open a new tab.
                {
                    bFoundReUsableEmptyTab = true;
                    string strPreviousTabName = objCurrentHeadline.TabName;
                    utabctrlProfile.SelectedTab.Text = strTabName;
                    objCurrentHeadline.TabName = strTabName;
                    strCurrentTabKey = utabctrlProfile.SelectedTab.Key;

                    objCurrentHeadline.clearGrid();
                    UpdateToOpenProfileDictionary(strCurrentTabKey, eOption, strTabName);

                    // After clearing, one placeholder row with STR_DUMMYID and STR_NORESULT is
                    // added so the grid is not left empty.
                    UltraGrid ugrdNews = objCurrentHeadline.GetHeadlineGrid();

                    UltraDataSource objSource = (UltraDataSource)ugrdNews.DataSource;
                    UltraDataRow objRow = objSource.Rows.Add();
                    objRow.SetCellValue("ResourceID", STR_DUMMYID);
                    objRow.SetCellValue("DateTime", "");
                    objRow.SetCellValue("Symbol", "");
                    objRow.SetCellValue("Headline", STR_NORESULT);
                    objRow.SetCellValue("Provider", "");
                    objRow.SetCellValue("Trade", "");

                    // When the renamed tab's old name contains "Profile", ProfileNameReorganized
                    // is called with 1 and that old name.
                    if (strPreviousTabName.Contains("Profile")) ProfileNameReorganized(1, strPreviousTabName);
                }
            }
            else if (bShowTabs || !tlStpMnItmNewTabEverySearch.Checked)
            {
                // Reached for main, advanced and new-tab searches on a non-default tab with reuse
                // allowed: the current tab is reused without any duplicate lookup, then cleared
                // and given the same placeholder row.
                bFoundReUsableEmptyTab = true;
                utabctrlProfile.SelectedTab.Text = strTabName;
                objCurrentHeadline.TabName = strTabName;
                strCurrentTabKey = utabctrlProfile.SelectedTab.Key;

                objCurrentHeadline.clearGrid();
                UpdateToOpenProfileDictionary(strCurrentTabKey, eOption, strTabName);
                UltraGrid ugrdNews = objCurrentHeadline.GetHeadlineGrid();
                UltraDataSource objSource = (UltraDataSource)ugrdNews.DataSource; 
                UltraDataRow objRow = objSource.Rows.Add();
                objRow.SetCellValue("ResourceID", STR_DUMMYID);
                objRow.SetCellValue("DateTime", "");
                objRow.SetCellValue("Symbol", "");
                objRow.SetCellValue("Headline", STR_NORESULT);
                objRow.SetCellValue("Provider", "");
                objRow.SetCellValue("Trade", "");

            }

            //if reusable tab not found - create new tab
            if (!bFoundReUsableEmptyTab)
            {
                // A new tab is created and the profile area and splitter go back to their default
                // sizes. Example: a quick search with New Tab Every Search checked, bShowTabs
                // false and no matching tab ends up here.
                strCurrentTabKey = CreateTab(strTabName, eOption, false);

                utabctrlProfile.Height = iDefProfSize;
                spltReader.SplitterDistance = iDefSplitHeight;
            }

            return strCurrentTabKey;
        }


        private void UpdateToOpenProfileDictionary(string strGuid, eSearchOptionClicked eUserClickedOption, string strTabName)
        {
            try
            {

                // Builds the filter state from the source that the option names, tags it with that
                // option, and adds or replaces the entry for the tab keyed by strGuid.
                structProfile objProfile = new structProfile();
                switch (eUserClickedOption)
                {
                    case eSearchOptionClicked.SAVE_SEARCH:
                        System.Data.DataRow[] dRow = null;
                        string strWhereFilter = "PROFILE_NAME = '";
                        // Single quotes are doubled for the DataTable.Select expression, so Tech's
                        // gives PROFILE_NAME = 'Tech''s'; a null name is treated as empty.
                        strWhereFilter += (strTabName ?? string.Empty).Replace("'", "''") + "' ";
                        dRow = dsSavedProfiles.Tables["PROFILES"].Select(strWhereFilter);

                        // With no matching row the profile keeps its default values. With several
                        // rows, each is applied in turn and the last one's values remain. The five
                        // counts start at zero.
                        foreach (System.Data.DataRow dProfile in dRow)
                        {
                            string strSymbol = (string)dProfile[STR_SYMBOLS];
                            string strKeyWords = (string)dProfile[STR_KEYWORDS];
                            string strNewsTypes = (string)dProfile[STR_NEWS_TYPES];
                            string strTimeFrame = (string)dProfile[STR_TIMEFRAME];
                            string strProviders = (string)dProfile[STR_PROVIDERS];
                            string strSectors = (string)dProfile[STR_SECTORS];
                            string strLists = (string)dProfile[STR_LISTS];
                            string strAdvancedSearchInd = (string)dProfile[STR_ADVANCED_SEARCH_IND];
                            // Only the exact value "Y" marks an advanced search.
                            bool bIsAdvancedSearch = (strAdvancedSearchInd == "Y") ? true : false;

                            objProfile.Init(strSymbol, strKeyWords, strNewsTypes, strTimeFrame, strProviders, strSectors, strLists, bIsAdvancedSearch, 0, 0, 0, 0, 0);
                            SetProfileStatusCurrentTab(ref objProfile);
                        }
                        break;

                    case eSearchOptionClicked.QUICK_SEARCH:
                        objProfile = this.MappingofUIforQuickSearch(strTabName);
                        this.SetProfileStatusCurrentTab(ref objProfile);
                        break;

                    case eSearchOptionClicked.MAIN_SEARCH:
                    case eSearchOptionClicked.ADVANCED_SEARCH:
                        objProfile = GetProfileStatusCurrentTab();
                        break;

                    case eSearchOptionClicked.NEW_TAB:
                        //Reset UI - if user clicked tab.
                        this.ResetSearchUI(false);
                        objProfile = GetProfileStatusCurrentTab();
                        break;
                }

                // Every case is tagged with the option that was clicked, which ManageTabCreation
                // compares when it looks for a reusable tab.
                objProfile.eSearchOption = eUserClickedOption;

                // The entry is keyed by the tab's Key. An existing entry is replaced; otherwise
                // one is added, unless strGuid is empty.
                if (dictStatusOfOpenProfiles.ContainsKey((utabctrlProfile.Tabs[strGuid]).Key))
                {
                    dictStatusOfOpenProfiles[utabctrlProfile.Tabs[strGuid].Key] = objProfile;
                }
                else if (!strGuid.Equals(""))
                {
                    dictStatusOfOpenProfiles.Add((utabctrlProfile.Tabs[strGuid]).Key, objProfile);
                }


            }
            catch (Exception ex)
            {
                String strMessage = String.Format(strLogFormat, "PxDotNetNewsReader::UpdateToOpenProfileDictionary", (ex.Message));
                m_IPxTrace.PrintCMask(MaskFlags.ERRORS, strMessage);
            }
        }

        private string CreateTabNameOnSearchClick()
        {
            //Name for the tab will symbol/Key word - in order. Same name form same type will be re using the same tabs.


            string[] strSymbolSeparators = { ",", " ", "&", "&1", "+", "-" };

            // Builds the caption from the first symbol and the first keyword, joined by a space,
            // and falls back to a generated Profile name when both are empty.
            string[] strKeywordSeparators = { ",", " ", "&", "&1", "\"", "+", "-" };
            string[] arrStrTabName = null;
            string strTabName = "";
            string strDefaultName = "Profile";
            try
            {

               
                // The trimmed text is written back, so the symbol box itself loses its leading and
                // trailing spaces.
                utxtSymbol.Text = utxtSymbol.Text.Trim();
                if (utxtSymbol.TextLength > 0)
                {
                    arrStrTabName = utxtSymbol.Text.Split(strSymbolSeparators, StringSplitOptions.RemoveEmptyEntries);
                    if (arrStrTabName.Length > 0)
                    {
                        strTabName = arrStrTabName[0];
                        // Example: symbols "IBM, MSFT" give "IBM...", but an advanced search shows
                        // only "IBM".
                        if (arrStrTabName.Length > 1 && !bIsAdvancedSearch)
                        {
                            strTabName += "...";
                        }
                    }
                }
                if (utxtKeywords.TextLength > 0)
                {

                    // Keywords also split on double quotes and spaces; with the symbols above, the
                    // keywords "rate cut" in quotes give "IBM... rate".
                    arrStrTabName = utxtKeywords.Text.Split(strKeywordSeparators, StringSplitOptions.RemoveEmptyEntries);
                    if (arrStrTabName.Length > 0)
                    {
                        if (!strTabName.Equals(""))
                        {
                            strTabName = strTabName + " ";
                        }
                        strTabName = strTabName + arrStrTabName[0];
                    }
                }
               

                // bIsAdvancedSearch affects only this one naming and is reset here; an exception
                // above skips the reset.
                bIsAdvancedSearch = false;
            }
            catch (Exception ex)
            {
                String strMessage = String.Format(strLogFormat, "PxDotNetNewsReader::CreateTabNameOnSearchClick", (ex.Message));
                m_IPxTrace.PrintCMask(MaskFlags.ERRORS, strMessage);

            }

            if (strTabName.Equals(""))
            {
                try
                {
                    PxDotNetNewsHeadlines objHeadline = (PxDotNetNewsHeadlines)utabctrlProfile.SelectedTab.TabPage.Controls[utabctrlProfile.SelectedTab.Key];
                    // With New Tab Every Search checked or a default current tab, a new unique
                    // Profile name is generated; otherwise GetNewProfileNameForDupName supplies a
                    // name for the current tab.
                    if(tlStpMnItmNewTabEverySearch.Checked || IsDefaultTab(objHeadline.TabName))
                    {
                        strTabName = GetNewNameForDupName(strDefaultName, true);
                    }
                    else if (!tlStpMnItmNewTabEverySearch.Checked)
                    {
                        strTabName = GetNewProfileNameForDupName(utabctrlProfile.SelectedTab.Key);
                    }
                    else
                    {
                        strTabName = objHeadline.TabName;
                    }
                }
                catch
                {
                    // Any failure while reading the current tab falls back to a generated Profile
                    // name.
                    strTabName = GetNewNameForDupName(strDefaultName, true);

                }
            }
            return strTabName;
        }



        #endregion
    }
}
