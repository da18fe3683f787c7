/*
 * Manages saved searches (profiles) and saved stories, fills the lists (watchlists, positions,
 * open orders, providers, sectors, news types) that searches are built from, and finishes searches
 * once symbol translation reports back. Saved items are loaded from the streaming news service
 * into the PROFILES and STORIES tables of two DataSets. Name lookups on those tables run
 * DataTable.Select filters after single quotes are doubled. Deletes and renames send a request
 * dictionary to the service and then reload the affected table from it. Translation callbacks are
 * marshalled with BeginInvoke and work through dictProfilesSearchParameters, where each pending
 * search is either completed with LoadSearch or dropped with an error message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using NETDataEngine;
using NETPxCOMUtilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using System.Collections;

namespace ZenleVan
{
    public partial class PxDotNetNewsReader : UserControl, IPxDotNetNewsReader, NETDataEngine.IPxPreferenceServiceEvents
    {
        #region Context Menu Event Handlers

        /// <summary>
        /// Runs as the saved-stories menu opens. It first rebuilds the dropdown, then sets whether
        /// the "save selected story" item is usable from the active headline row of the selected
        /// tab. A placeholder row (ResourceID equal to STR_DUMMYID) disables the item. In every
        /// other case the item is enabled only when a streaming or FMD connection flag is set; with
        /// neither flag set, its Enabled state is left as it was.
        /// </summary>
        private void OnTlStpMnItmSavedStoriesDropDownOpening(object sender, EventArgs e)
        {
            try
            {
                SavedStoriesDropPopulate();
                // The headlines control is stored in the selected tab page's Controls under the
                // tab's own key. Any failure in this cast or the grid lookups is caught below and
                // logged as a warning.
                PxDotNetNewsHeadlines objPxDotNetNewsHeadlines = (PxDotNetNewsHeadlines)utabctrlProfile.SelectedTab.TabPage.Controls[utabctrlProfile.SelectedTab.Key];
                if (objPxDotNetNewsHeadlines != null)
                {
                    UltraGrid ugrdNews = objPxDotNetNewsHeadlines.GetHeadlineGrid();
                    UltraDataSource objUltraDataSource = (UltraDataSource)(ugrdNews.DataSource);
                    // With an empty data source or no active row there is no row to check for the
                    // placeholder, so only the connection flags decide.
                    if (objUltraDataSource.Rows.Count > 0 && ugrdNews.ActiveRow != null)
                    {
                        string strResourceID = (string)ugrdNews.ActiveRow.GetCellValue(ugrdNews.ActiveRow.Cells["ResourceID"].Column);
                        if (strResourceID.Equals(STR_DUMMYID))
                        {
                            tlStpMnItmSaveSelectedStory.Enabled = false;
                            // Returning here skips the connection check, so the item stays
                            // disabled even while connected.
                            return;
                        }
                        else if (bIsStreamingConnected || bIsFMDConnected)
                            tlStpMnItmSaveSelectedStory.Enabled = true;
                    }
                    else if (bIsStreamingConnected || bIsFMDConnected)
                        tlStpMnItmSaveSelectedStory.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                string strLog = string.Format(strLogFormat, "PxDotNetNewsReader ::OnTlStpMnItmSavedStoriesDropDownOpening", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
            }
        }

        private void OnTlStpMnItmSavedSearchesDropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The "save search" command and the separator share this dropdown with the saved
            // profiles. Only clicks on the other items, whose Text is a profile name, go on to
            // open a search.
            if (!(e.ClickedItem.Name.Equals(tlStpMnItmSaveSearch.Name) || e.ClickedItem.Name.Equals(tlStpSpSavedSearches.Name)))
            {
                spMetricsService.IncrementCounter(MetricsSectionID.NEWS, "NEWS_SAVED_SEARCH");
                // The clicked name must still be in the PROFILES table. A profile removed since
                // the menu was built does nothing here.
                if (IsProfileExist(e.ClickedItem.Text))
                {
                    bool bExistingTab;
                    // ManageTabCreation returns the key of the tab to use and reports through
                    // bExistingTab whether that tab was already open. The historical search is
                    // only started for a newly created tab, so reselecting an open profile does
                    // not run its search again.
                    string strTabKey = ManageTabCreation(e.ClickedItem.Text, eSearchOptionClicked.SAVE_SEARCH, out bExistingTab);
                    if (bExistingTab != true)
                        CreateSearchString(strTabKey, true, eSearchCriteria.HISTORICAL_SEARCH);
                }
            }
        }

        private void OnTlStpMnItmSavedStoriesDropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Every item except "save selected story" is a saved story. Its Name holds the
                // story name used as the key into the STORIES table.
                if (!e.ClickedItem.Name.Equals(tlStpMnItmSaveSelectedStory.Name))
                {
                    spMetricsService.IncrementCounter(MetricsSectionID.NEWS, "NEWS_SAVED_BOOKMARKS");
                    if (IsStoryExist(e.ClickedItem.Name))
                    {
                        string strStory_ID = "";
                        string strHeadline = "";
                        // Both values start empty. If the name matches no row, they stay empty and
                        // the request below is sent with empty id and headline.
                        GetStoryIdAndHeadline(e.ClickedItem.Name, ref strStory_ID, ref strHeadline);
                        NETPxCOMUtilities.IPxComDictionary objDict = new FPxComDictionaryClass();
                        // The same dictionary object is viewed through the NETDataEngine
                        // interface, which is the type the news service's request method takes.
                        NETDataEngine.IPxComDictionary objPxDictionary = (NETDataEngine.IPxComDictionary)objDict;
                        PxDotNetNewsHeadlines objPxDotNetNewsHeadlines = (PxDotNetNewsHeadlines)utabctrlProfile.SelectedTab.TabPage.Controls[utabctrlProfile.SelectedTab.Key];
                        if (objPxDotNetNewsHeadlines != null)
                        {
                            // The request carries an empty REQUEST_KEY together with the story id
                            // and headline taken from the saved row.
                            objPxDictionary.Insert("REQUEST_KEY", "");
                            objPxDictionary.Insert(STR_STORYID, strStory_ID);
                            objPxDictionary.Insert(STR_HEADLINE, strHeadline);
                            spStreamingNewsSvc.RequestNewsStory(objPxDictionary);
                            // Marks the headlines control so it knows the incoming story was
                            // opened from the saved list.
                            objPxDotNetNewsHeadlines.bSavedStoryClicked = true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                string strLog = string.Format(strLogFormat, "PxDotNetNewsReader::OnTlStpMnItmSavedStoriesDropDownItemClicked", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
            }
        }

        /// <summary>
        /// Event handler ubtnTimeFrame dropping down to update time in Timeframe option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUddbtnTimeFrameDroppingDown(object sender, CancelEventArgs e)
        {
            // Refreshes the time shown in the time-frame options before the dropdown is displayed.
            SetFidelityTime(false);
        }

        /// <summary>
        /// Method to update the add symbols to watchlists, positions and open orders
        /// </summary>
        private void FillListsWithSymbols()
        {
            // Runs three requests in order (watchlists, then positions, then open orders), each
            // with the streaming-news request type. Each result goes to AddNodeToLists with the
            // table name expected in that result. An exception at any step is logged and the lists
            // after it are not refreshed.
            try
            {
                FPxComDictionaryClass objPxDictionary = new FPxComDictionaryClass();
                objPxDictionary.Clear();
                NETDataEngine.IPxComDictionary objDict = (NETDataEngine.IPxComDictionary)objPxDictionary;
                objDict.Insert(STR_REQUEST_TYPE, STR_CONFIG_STREAMING_NEWS);
                object objWatchlist = spWatchListService.GetWatchlist(objDict);
                AddNodeToLists(utreeWatchlists, "Watchlist", objWatchlist);
                // The dictionary is reused, so it is cleared before each request to leave only the
                // request type in it.
                objDict.Clear();
                objDict.Insert(STR_REQUEST_TYPE, STR_CONFIG_STREAMING_NEWS);
                object objPositions = spPositionService.Requery(objDict);
                AddNodeToLists(utreePositions, "PositionTable", objPositions);
                objDict.Clear();
                objDict.Insert(STR_REQUEST_TYPE, STR_CONFIG_STREAMING_NEWS);
                object objOrders = spOrderService.Requery(objDict);
                AddNodeToLists(utreeOrders, "Order", objOrders);
            }
            catch (Exception ex)
            {
                string strLog = string.Format(strLogFormat, "PxDotNetNewsReader::FillListsWithSymbols", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
            }
        }

        /// <summary>
        /// Fills a list tree from the table of that name that a service returned: one node per
        /// list with its symbols as children. The lists and symbols together are the tree's total
        /// options.
        /// </summary>
        private void AddNodeToLists(UltraTree utreeList, string strTableName, object objLists)
        {
            // iTotalOptions counts list nodes plus symbol nodes. For example, rows (L1,A), (L1,B)
            // and (L2,C) give 2 list nodes and 3 symbols, for a total of 5.
            int iTotalOptions = 0;
            // The tree is rebuilt from scratch on every call, so stale lists and symbols do not
            // survive a refresh.
            utreeList.Nodes.Clear();
            // objLists must be a DataSet that holds a table named strTableName. A null result or a
            // missing table throws, and FillListsWithSymbols catches and logs it.
            foreach (DataRow dr in ((DataSet)objLists).Tables[strTableName].Rows)
            {
                string strListName = (string)dr["LIST_NAME"];
                UltraTreeNode ultraTreeNode = null;
                // Linear scan by key for a list node already created by an earlier row, so all
                // rows of one list end up under a single parent node.
                foreach (UltraTreeNode utnList in utreeList.Nodes)
                {
                    if (utnList.Key == strListName)
                    {
                        ultraTreeNode = utnList;
                    }
                }
                if (ultraTreeNode == null)
                {
                    ultraTreeNode = new UltraTreeNode();
                    ultraTreeNode.Key = strListName;
                    ultraTreeNode.Text = strListName;
                    utreeList.Nodes.Add(ultraTreeNode);
                    iTotalOptions++;
                }
                // A symbol node's key combines list name and symbol ("L1:A"), so the same symbol
                // can appear under different lists with distinct keys.
                ultraTreeNode.Nodes.Add(strListName + ":" + (string)dr["SYMBOL"], (string)dr["SYMBOL"]);
                iTotalOptions++;
            }
            // The total is stored by tree identity. Any tree other than the positions or
            // watchlists tree is counted as open orders. These totals are what
            // GetListsForSelectedProfile reports when a whole category is checked.
            if (utreeList == utreePositions)
            {
                iTotalPositionsOptions = iTotalOptions;
            }
            else if (utreeList == utreeWatchlists)
            {
                iTotalWatchlistOptions = iTotalOptions;
            }
            else
            {
                iTotalOpenOrdersOptions = iTotalOptions;
            }
        }

        /// <summary>
        /// Reloads the saved searches from the news service into the PROFILES table.
        /// </summary>
        public void GetAllSavedProfile()
        {
            RequerySavedItems(dsSavedProfiles, "PROFILES");
        }

        /// <summary>
        /// Reloads the saved stories from the news service into the STORIES table, and their
        /// display names, with the expiry date when there is one, into nvcSavedStories.
        /// </summary>
        public void GetAllSavedStories()
        {
            RequerySavedItems(dsSavedStories, "STORIES");
            nvcSavedStories.Clear();
            foreach (DataRow dr in dsSavedStories.Tables["STORIES"].Rows)
            {
                string strExpiryDate = dr["STORY_EXPIRY_DATE"].ToString();
                // The expiry suffix is only added when the expiry text is longer than 8
                // characters; an empty or DBNull value gives no suffix. Remove drops the two
                // characters right after the last '/', so "ab/cd/efgh" is shown as "ab/cd/gh".
                nvcSavedStories.Add((string)dr[STR_STORY_NAME] + (strExpiryDate.Length > 8 ? " (expires " + strExpiryDate.Remove(strExpiryDate.LastIndexOf('/') + 1, 2) + ")" : ""));
            }
            // Passing false tells the binding source only the list contents changed, so bound
            // controls re-read nvcSavedStories without re-reading its schema.
            bsSavedStories.ResetBindings(false);
        }

        /// <summary>
        /// Fetches the named table from the news service and refreshes the matching table in
        /// dsSaved in place. The DataSet keeps the same table object across reloads, so anything
        /// bound to it stays attached.
        /// </summary>
        private void RequerySavedItems(DataSet dsSaved, string strTableName)
        {
            FPxComDictionaryClass objPxDictionary = new FPxComDictionaryClass();
            NETDataEngine.IPxComDictionary objDict = (NETDataEngine.IPxComDictionary)objPxDictionary;
            objDict.Insert(STR_REQUEST_TYPE, strTableName);
            // The service is asked with the table name as the request type and returns a
            // DataTable.
            DataTable dtSaved = (DataTable)spStreamingNewsSvc.Requery(objDict);
            if (!dsSaved.Tables.Contains(strTableName))
            {
                // On first use only the schema is copied; rows arrive through the merge below.
                // Later lookups by strTableName rely on the returned table carrying that name.
                dsSaved.Tables.Add(dtSaved.Clone());
            }
            // Clearing before merging replaces the rows instead of adding to them, so items
            // deleted on the service side disappear locally.
            dsSaved.Tables[strTableName].Clear();
            dsSaved.Tables[strTableName].Merge(dtSaved);
        }

        #endregion

        #region Saved Profiles

        /// <summary>
        /// Event to get the lists positions, watchlists and open orders for selected save profile
        /// </summary>
        /// <param name="iSelectedNodePositions"></param>
        /// <param name="iSelectedNodeWatchLists"></param>
        /// <param name="iSelectedNodeOpenOrders"></param>
        /// <returns></returns>
        private string GetListsForSelectedProfile(ref int iSelectedNodePositions, ref int iSelectedNodeWatchLists, ref int iSelectedNodeOpenOrders)
        {
            // Builds three comma-separated parts in a fixed order: positions, watchlists, then
            // open orders, with no trailing comma. A checked "all" box writes "All" and reports
            // the category's total option count. Otherwise the part and count come from the
            // checked tree nodes. For example, positions checked, watchlists giving "X" and orders
            // checked yields "All,X,All".
            string strLists = "";
            string strComma = ",";
            try
            {
                if (chkPositions.Checked == true)
                {
                    strLists = "All";
                    strLists += strComma;
                    iSelectedNodePositions = iTotalPositionsOptions;
                }
                else
                {
                    strLists += GetNodeStatusInString(utreePositions, ref iSelectedNodePositions);
                    strLists += strComma;
                }
                if (chkWatchlists.Checked == true)
                {
                    strLists += "All";
                    strLists += strComma;
                    iSelectedNodeWatchLists = iTotalWatchlistOptions;
                }
                else
                {
                    strLists += GetNodeStatusInString(utreeWatchlists, ref iSelectedNodeWatchLists);
                    strLists += strComma;
                }
                if (chkOrders.Checked == true)
                {
                    strLists += "All";
                    iSelectedNodeOpenOrders = iTotalOpenOrdersOptions;
                }
                else
                {
                    strLists += GetNodeStatusInString(utreeOrders, ref iSelectedNodeOpenOrders);
                }
            }
            catch (Exception ex)
            {
                string strLog = string.Format(strLogFormat, "PxDotNetNewsReader::GetListsForSelectedProfile", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
            }

            // If an exception is logged, the string built so far is returned and may be missing
            // later parts.
            return strLists;
        }

        #endregion

        #region Management Function
        /// <summary>
        /// Methods to add item to provider , Sector and Newstype list
        /// </summary>
        /// <param name="eListType"></param>
        private void AddItemToList(eListToUpdate eListType)
        {
            // Fetches the requested lists from the news service first, then parses each non-empty
            // XML result and rebuilds the matching dictionary and control. ALL fetches all three
            // lists. Only ArgumentException, NullReferenceException and XmlException are caught
            // and logged; any other exception reaches the caller. A list whose parse fails part
            // way keeps the entries added before the failure.
            try
            {
                string strResult;
                Dictionary<eListToUpdate, string> dictListToBeUpdated = new Dictionary<eListToUpdate, string>();
                ICollection<eListToUpdate> colListToUpdate;
                XmlDocument xmlDocResults;
                if (eListType.Equals(eListToUpdate.ALL) || eListType.Equals(eListToUpdate.NEWS_TYPE))
                {
                    strResult = string.Empty;
                    spStreamingNewsSvc.RequestNewsTypes(out strResult);
                    // An empty or null reply skips that list, so its current contents are kept
                    // unchanged.
                    if (!string.IsNullOrEmpty(strResult))
                    {
                        dictListToBeUpdated.Add(eListToUpdate.NEWS_TYPE, strResult);
                    }

                }
                if (eListType.Equals(eListToUpdate.ALL) || eListType.Equals(eListToUpdate.PROVIDER))
                {
                    strResult = string.Empty;
                    spStreamingNewsSvc.RequestProviders(out strResult);
                    if (!string.IsNullOrEmpty(strResult))
                    {
                        dictListToBeUpdated.Add(eListToUpdate.PROVIDER, strResult);
                    }

                }
                if (eListType.Equals(eListToUpdate.ALL) || eListType.Equals(eListToUpdate.SECTOR))
                {
                    strResult = string.Empty;
                    spStreamingNewsSvc.RequestSectors(out strResult);
                    if (!string.IsNullOrEmpty(strResult))
                    {
                        dictListToBeUpdated.Add(eListToUpdate.SECTOR, strResult);
                    }
                }

                colListToUpdate = dictListToBeUpdated.Keys;
                foreach (eListToUpdate eListKey in colListToUpdate)
                {
                    strResult = String.Empty; ;
                    strResult = dictListToBeUpdated[eListKey];
                    xmlDocResults = new XmlDocument();
                    // With no resolver, the XML is loaded without fetching any external DTDs or
                    // entities.
                    xmlDocResults.XmlResolver = null;
                    if (!strResult.Equals(""))
                    {
                        // A bare '&' is not legal in XML text, so ampersands are escaped before
                        // LoadXml parses the reply.
                        if (strResult.Contains("&"))
                            strResult = strResult.Replace("&", "&amp;");
                        xmlDocResults.LoadXml(strResult);
                        // The first child of the document is the list's root element; a root with
                        // no entries leaves the current list untouched.
                        if (xmlDocResults.ChildNodes[0].HasChildNodes)
                        {
                            if (eListKey.Equals(eListToUpdate.NEWS_TYPE))
                            {
                                dictNewsType.Clear();
                                if (chkdlstNewsTypes.Items.Count > 0)
                                    chkdlstNewsTypes.Items.Clear();

                                // Each entry holds the code in child 0 and the display text in
                                // child 1. dictNewsType maps display text to code, and the checked
                                // list shows the display text.
                                foreach (XmlNode xmlNodeNEWSTYPELIST in xmlDocResults.ChildNodes[0].ChildNodes)
                                {
                                    // A top-level entry whose display text is already present is
                                    // skipped along with its nested entries.
                                    if (!dictNewsType.ContainsKey(xmlNodeNEWSTYPELIST.ChildNodes[1].InnerText))
                                    {
                                        dictNewsType.Add(xmlNodeNEWSTYPELIST.ChildNodes[1].InnerText, xmlNodeNEWSTYPELIST.ChildNodes[0].InnerText);
                                        chkdlstNewsTypes.Items.Add(xmlNodeNEWSTYPELIST.ChildNodes[1].InnerText);

                                        // Entries with more than two children carry nested
                                        // sub-entries. The loop walks every child, but only
                                        // element children with at least two children of their own
                                        // count as sub-entries. Children 0 and 1 hold only text
                                        // and are skipped.
                                        if (xmlNodeNEWSTYPELIST.ChildNodes.Count > 2)
                                        {
                                            foreach (XmlNode xmlNodeNEWSTYPE in xmlNodeNEWSTYPELIST.ChildNodes)
                                            {
                                                if (xmlNodeNEWSTYPE.HasChildNodes && xmlNodeNEWSTYPE.ChildNodes.Count > 1)
                                                {
                                                    // Here Add is called without a duplicate check. A
                                                    // repeated display text throws ArgumentException,
                                                    // which ends the whole update through the catch
                                                    // below.
                                                    dictNewsType.Add(xmlNodeNEWSTYPE.ChildNodes[1].InnerText, xmlNodeNEWSTYPE.ChildNodes[0].InnerText);
                                                    chkdlstNewsTypes.Items.Add(xmlNodeNEWSTYPE.ChildNodes[1].InnerText);
                                                }
                                            }
                                        }
                                    }
                                }
                                chkdlstNewsTypes.Refresh();
                            }
                            else if (eListKey.Equals(eListToUpdate.PROVIDER))
                            {
                                dictProvidersList.Clear();
                                // The provider count is reset together with the dictionary and
                                // tree, so it matches exactly what this reply adds.
                                iTotalProvidersOption = 0;
                                utreeProvider.Nodes.Clear();
                                foreach (XmlNode xmlNodeProvider in xmlDocResults.ChildNodes[0].ChildNodes)
                                {
                                    UltraTreeNode ultraTreeNode = new UltraTreeNode();
                                    // Tree nodes are keyed by code (child 0) and show the display
                                    // text (child 1), while dictProvidersList maps display text to
                                    // code.
                                    ultraTreeNode.Key = xmlNodeProvider.ChildNodes[0].InnerText;
                                    ultraTreeNode.Text = xmlNodeProvider.ChildNodes[1].InnerText;
                                    dictProvidersList.Add(xmlNodeProvider.ChildNodes[1].InnerText, xmlNodeProvider.ChildNodes[0].InnerText);
                                    // Top-level providers and their nested sub-providers are
                                    // counted alike. One provider with two sub-entries adds 3 to
                                    // iTotalProvidersOption.
                                    iTotalProvidersOption++;
                                    if (xmlNodeProvider.ChildNodes.Count > 2)
                                    {
                                        foreach (XmlNode xmlNodeProviderList in xmlNodeProvider.ChildNodes)
                                        {
                                            if (xmlNodeProviderList.HasChildNodes && xmlNodeProviderList.ChildNodes.Count > 1)
                                            {
                                                // Sub-entries become child nodes, again keyed by
                                                // code and shown by display text.
                                                ultraTreeNode.Nodes.Add(xmlNodeProviderList.ChildNodes[0].InnerText, xmlNodeProviderList.ChildNodes[1].InnerText);
                                                dictProvidersList.Add(xmlNodeProviderList.ChildNodes[1].InnerText, xmlNodeProviderList.ChildNodes[0].InnerText);
                                                iTotalProvidersOption++;
                                            }
                                        }
                                    }
                                    utreeProvider.Nodes.Add(ultraTreeNode);
                                }
                            }
                            else if (eListKey.Equals(eListToUpdate.SECTOR))
                            {
                                // Sectors are built the same way as providers: node key from child
                                // 0, text from child 1, dictSector from display text to code, and
                                // every node counted in iTotalSectorsOptions.
                                iTotalSectorsOptions = 0;
                                utreeSector.Nodes.Clear();
                                dictSector.Clear();
                                foreach (XmlNode xmlNodeSector in xmlDocResults.ChildNodes[0].ChildNodes)
                                {
                                    UltraTreeNode ultraTreeNode = new UltraTreeNode();
                                    ultraTreeNode.Key = xmlNodeSector.ChildNodes[0].InnerText;
                                    ultraTreeNode.Text = xmlNodeSector.ChildNodes[1].InnerText;
                                    dictSector.Add(xmlNodeSector.ChildNodes[1].InnerText, xmlNodeSector.ChildNodes[0].InnerText);
                                    iTotalSectorsOptions++;
                                    if (xmlNodeSector.ChildNodes.Count > 2)
                                    {
                                        foreach (XmlNode xmlNodeSectorList in xmlNodeSector.ChildNodes)
                                        {
                                            if (xmlNodeSectorList.HasChildNodes && xmlNodeSectorList.ChildNodes.Count > 1)
                                            {
                                                ultraTreeNode.Nodes.Add(xmlNodeSectorList.ChildNodes[0].InnerText, xmlNodeSectorList.ChildNodes[1].InnerText);
                                                dictSector.Add(xmlNodeSectorList.ChildNodes[1].InnerText, xmlNodeSectorList.ChildNodes[0].InnerText);
                                                iTotalSectorsOptions++;
                                            }
                                        }
                                    }
                                    utreeSector.Nodes.Add(ultraTreeNode);
                                }
                            }
                        }
                    }
                }
            }
            catch (ArgumentException argEx)
            {
                string strLog = string.Format(strLogFormat, "PxDotNetNewsReader::AddItemToList", argEx.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
            }
            catch (NullReferenceException nullEx)
            {
                string strLog = string.Format(strLogFormat, "PxDotNetNewsReader::AddItemToList", nullEx.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
            }
            catch (XmlException xmlEx)
            {
                string strLog = string.Format(strLogFormat, "PxDotNetNewsReader::AddItemToList", xmlEx.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
            }
        }

        /// <summary>
        /// This method check whethere the given profile name is exist or not
        /// </summary>
        /// <param name="strProfileName"></param>
        /// <returns></returns>
        public bool IsProfileExist(string strProfileName)
        {
            // Doubling single quotes lets names containing apostrophes work in the Select filter:
            // O'Neil becomes PROFILE_NAME = 'O''Neil'. There is no try block, so if the PROFILES
            // table has not been loaded yet, the exception reaches the caller.
            DataRow[] SelectedRows = null;
            PxDoubleDBSpecialChars(ref strProfileName);
            string strQuery = "PROFILE_NAME = '";
            strQuery = strQuery + strProfileName + "' ";
            SelectedRows = dsSavedProfiles.Tables["PROFILES"].Select(strQuery);
            if (SelectedRows.Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Method check whether story name is exist or not
        /// </summary>
        /// <param name="strStoryName"></param>
        /// <returns></returns>
        public bool IsStoryExist(string strStoryName)
        {
            try
            {
                // An empty name returns false without querying. A null name throws at Length, and
                // the catch below returns false.
                if (strStoryName.Length == 0)
                    return false;
                PxDoubleDBSpecialChars(ref strStoryName);
                DataRow[] SelectedRows = null;
                string strQuery = "STORY_NAME = '";
                strQuery = strQuery + strStoryName + "' ";
                SelectedRows = dsSavedStories.Tables["STORIES"].Select(strQuery);
                if (SelectedRows.Length > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                string strLog = string.Format(strLogFormat, "PxDotNetNewsReader::IsStoryExist", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
                return false;
            }
        }

        /// <summary>
        /// Get StoryId And HeadLine for the given story name
        /// </summary>
        /// <param name="strStoryName"></param>
        /// <param name="strStoryId"></param>
        /// <param name="strHeadline"></param>
        public void GetStoryIdAndHeadline(string strStoryName, ref string strStoryId, ref string strHeadline)
        {
            try
            {
                PxDoubleDBSpecialChars(ref strStoryName);
                DataRow[] SelectedRows = null;
                string strQuery = "STORY_NAME = '";
                strQuery = strQuery + strStoryName + "' ";
                SelectedRows = dsSavedStories.Tables["STORIES"].Select(strQuery);
                // If several rows match, the last row's values win. If none match, the ref
                // arguments keep whatever the caller passed in.
                foreach (DataRow dr in SelectedRows)
                {
                    strStoryId = (string)dr["STORY_ID"];
                    strHeadline = (string)dr[STR_HEADLINE];
                }
            }
            catch (Exception ex)
            {
                string strLog = string.Format(strLogFormat, "PxDotNetNewsReader::GetStoryIdAndHeadline", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
            }
        }

        /// <summary>
        /// Method to get the story details of the rename story opetion
        /// </summary>
        /// <param name="strStoryName"></param>
        /// <param name="stRenameStory"></param>
        public void GetRenameStoryDetails(string strStoryName, ref structStory stRenameStory)
        {
            try
            {
                // Fills stRenameStory from the matching STORIES row, last match winning. A DBNull
                // in any of the cast columns throws, is logged, and leaves the fields set before
                // it filled.
                PxDoubleDBSpecialChars(ref strStoryName);
                DataRow[] SelectedRows = null;
                string strQuery = "STORY_NAME = '";
                strQuery = strQuery + strStoryName + "' ";
                SelectedRows = dsSavedStories.Tables["STORIES"].Select(strQuery);
                foreach (DataRow dr in SelectedRows)
                {
                    stRenameStory.strStoryID = (string)dr["STORY_ID"];
                    stRenameStory.strHeadline = (string)dr[STR_HEADLINE];
                    stRenameStory.strStoryName = (string)dr[STR_STORY_NAME];
                    stRenameStory.strSymbol = (string)dr[STR_SYMBOLS];
                    stRenameStory.strTimeframe = (string)dr["DATE_TIME"];
                    stRenameStory.strProviders = (string)dr[STR_PROVIDERS];
                }
            }
            catch (Exception ex)
            {
                string strLog = string.Format(strLogFormat, "PxDotNetNewsReader::GetRenameStoryDetails", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
            }
        }

        /// <summary>
        /// Publlic method to fo double database special chars
        /// </summary>
        /// <param name="strStoryName"></param>
        public void PxDoubleDBSpecialChars(ref string strStoryName)
        {
            try
            {
                string strSingleQuote = "'";
                string strEscapedQuote = "''";
                // Only single quotes are doubled. A null name throws at Contains, is logged, and
                // the ref stays null.
                if (strStoryName.Contains(strSingleQuote))
                    strStoryName = strStoryName.Replace(strSingleQuote, strEscapedQuote);
            }
            catch (Exception ex)
            {
                string strLog = string.Format(strLogFormat, "PxDotNetNewsReader::PxDoubleDBSpecialChars", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
            }
        }

        /// <summary>
        /// This method will trigger when delete profile action event
        /// </summary>
        /// <param name="strProfileName"></param>
        public void DeleteProfile(string strProfileName)
        {
            // Asks the service to delete the profile, reloads PROFILES, and then finds the first
            // tab that shows this profile as an opened saved search. That tab is turned into a
            // plain new tab so it no longer refers to the deleted profile.
            NETPxCOMUtilities.IPxComDictionary objPxDictionary = new FPxComDictionaryClass();
            NETDataEngine.IPxComDictionary objDict = (NETDataEngine.IPxComDictionary)objPxDictionary;
            objDict.Insert(STR_REQUEST_TYPE, "DELETE");
            objDict.Insert(STR_PROFILE_NAME, strProfileName);

            spStreamingNewsSvc.ModifyProfileIntoDB(objDict);
            GetAllSavedProfile();

            // The scan only runs after the reload, so the profile is already gone from PROFILES
            // while the tab is being updated.
            for (int i = 0; i < utabctrlProfile.Tabs.Count; i++)
            {
                PxDotNetNewsHeadlines objPxDotNetNewsHeadlines = (PxDotNetNewsHeadlines)utabctrlProfile.Tabs[i].TabPage.Controls[utabctrlProfile.Tabs[i].Key];
                string strTabName = objPxDotNetNewsHeadlines.TabName;
                if (strTabName == strProfileName)
                {
                    if (dictStatusOfOpenProfiles.ContainsKey(objPxDotNetNewsHeadlines.Name))
                    {
                        // Only tabs opened from the saved-search menu are changed. A tab with the
                        // same name opened another way is left alone.
                        if (dictStatusOfOpenProfiles[objPxDotNetNewsHeadlines.Name].eSearchOption.Equals(eSearchOptionClicked.SAVE_SEARCH))
                        {
                            structProfile stProfile = new structProfile();
                            // The entry is read, changed and written back so that the dictionary
                            // holds the new NEW_TAB option.
                            stProfile = dictStatusOfOpenProfiles[objPxDotNetNewsHeadlines.Name];
                            stProfile.eSearchOption = eSearchOptionClicked.NEW_TAB;
                            dictStatusOfOpenProfiles[objPxDotNetNewsHeadlines.Name] = stProfile;
                            // The length check keeps Substring(0, 7) from throwing on short names.
                            // Only names starting with "Profile" go on to
                            // DeleteProfileNameReorganized; other names just stop the scan.
                            if (strTabName.Length < 7)
                                break;
                            if (!strTabName.Substring(0, 7).Equals("Profile"))
                                break;
                            DeleteProfileNameReorganized(objPxDotNetNewsHeadlines.Name, strTabName);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method will trigger when delete story action event
        /// </summary>
        /// <param name="strStoryName"></param>
        public void DeleteStory(string strStoryName)
        {
            try
            {
                // Asks the service to delete the story and reloads STORIES and the display list.
                // Then it rebinds the selected tab's saved-story list and clears its selection;
                // the remove button is disabled because nothing is selected any more.
                NETPxCOMUtilities.IPxComDictionary objPxDictionary = new FPxComDictionaryClass();
                NETDataEngine.IPxComDictionary objDict = (NETDataEngine.IPxComDictionary)objPxDictionary;
                objDict.Insert(STR_REQUEST_TYPE, "DELETE");
                objDict.Insert(STR_STORY_NAME, strStoryName);
                spStreamingNewsSvc.ModifyStoryIntoDB(objDict);
                GetAllSavedStories();
                bsSavedStories.ResetBindings(false);
                PxDotNetNewsHeadlines objPxDotNetNewsHeadlines = (PxDotNetNewsHeadlines)utabctrlProfile.SelectedTab.TabPage.Controls[utabctrlProfile.SelectedTab.Key];
                if (objPxDotNetNewsHeadlines != null)
                {
                    objPxDotNetNewsHeadlines.lstSaveStory.DataSource = bsSavedStories;
                    // DisplayMember is set from the binding source's DataMember so the list shows
                    // the same member the source is bound to.
                    objPxDotNetNewsHeadlines.lstSaveStory.DisplayMember = bsSavedStories.DataMember;
                    objPxDotNetNewsHeadlines.lstSaveStory.ClearSelected();
                    objPxDotNetNewsHeadlines.ubtnRemoveSavedStories.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                string strLog = string.Format(strLogFormat, "PxDotNetNewsReader::DeleteStory", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
            }
        }

        /// <summary>
        /// Rename Stories Clickk action
        /// </summary>
        /// <param name="strNewStoryName"></param>
        public void RenameStoriesClick(string strNewStoryName)
        {
            try
            {
                // Uses the stRenameStory field, which must already hold the story being renamed.
                // Keeping the same name does nothing, and a name that already belongs to another
                // bookmark brings up a warning instead of a rename.
                if (strNewStoryName.Equals(stRenameStory.strStoryName))
                    return;
                if (IsStoryExist(strNewStoryName))
                {
                    MessageBox.Show("A bookmark with this name already exists.\nPlease change the name and click Save.", STR_FIDELITY_ATP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                    RenameStory(strNewStoryName, stRenameStory);
            }
            catch (Exception ex)
            {
                string strLog = string.Format(strLogFormat, "PxDotNetNewsHeadlines::RenameStoriesClick", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
            }
        }

        /// <summary>
        /// Init RenameStoryStruct structure instance
        /// </summary>
        public void InitRenameStoryStruct()
        {
            // Resets all six fields of the rename record to empty strings before a new rename is
            // prepared.
            stRenameStory.Init("", "", "", "", "", "");
        }

        /// <summary>
        /// Rename Selected story
        /// </summary>
        /// <param name="strStoryName"></param>
        /// <param name="stRenameStory"></param>
        public void RenameStory(string strStoryName, structStory stRenameStory)
        {
            try
            {
                // The request carries both the current name (STR_STORY_NAME) and the new name
                // (STR_STORY_NEW_NAME) along with the rest of the saved details. STORIES is then
                // reloaded so the menu and list show the new name.
                NETPxCOMUtilities.IPxComDictionary objPxDictionary = new FPxComDictionaryClass();
                NETDataEngine.IPxComDictionary objDict = (NETDataEngine.IPxComDictionary)objPxDictionary;
                objDict.Insert(STR_REQUEST_TYPE, "RENAME");
                objDict.Insert(STR_HEADLINE, stRenameStory.strHeadline);
                objDict.Insert(STR_STORY_NAME, stRenameStory.strStoryName);
                objDict.Insert(STR_STORY_NEW_NAME, strStoryName);
                objDict.Insert(STR_SYMBOLS, stRenameStory.strSymbol);
                objDict.Insert(STR_TIMEFRAME, stRenameStory.strTimeframe);
                objDict.Insert(STR_PROVIDERS, stRenameStory.strProviders);
                objDict.Insert(STR_STORYID, stRenameStory.strStoryID);
                spStreamingNewsSvc.ModifyStoryIntoDB(objDict);
                GetAllSavedStories();
            }
            catch (Exception ex)
            {
                string strLog = string.Format(strLogFormat, "PxDotNetNewsReader::RenameeStory", ex.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
            }
        }

        #endregion

        #region TimeFrame Tab

        /// <summary>
        /// Event when the time frame Period index is changed, or Text is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCmbTimeFramePeriodTextChanged(object sender, EventArgs e)
        {
            // The typed value is kept before the item list is replaced, because clearing the items
            // can change the text.
            string strSelectedItem = cmbTimeFramePeriodValue.Text;
            cmbTimeFramePeriodValue.Items.Clear();
            // Index 1 offers month values; any other index, including none selected, offers day
            // values.
            if (cmbTimeFramePeriod.SelectedIndex.Equals(1))
            {
                cmbTimeFramePeriodValue.Items.AddRange(objMonthsValue);
            }
            else
            {
                cmbTimeFramePeriodValue.Items.AddRange(objDaysValue);
            }
            // A value is kept for months only if it is 6 or less; for days it is always kept.
            // Otherwise the value becomes 5. For example, switching to months with "10" gives "5",
            // and with "3" keeps "3". Text that is not a number throws from Convert.ToInt16 when
            // months is selected.
            if (!(string.IsNullOrEmpty(strSelectedItem)) && (cmbTimeFramePeriod.SelectedIndex.Equals(1)) && (Convert.ToInt16(strSelectedItem) <= 6))
            {
                cmbTimeFramePeriodValue.Text = strSelectedItem;
            }
            else if (cmbTimeFramePeriod.SelectedIndex.Equals(0))
            {
                cmbTimeFramePeriodValue.Text = strSelectedItem;
            }
            else
            {
                cmbTimeFramePeriodValue.Text = "5";
            }
        }
        #endregion

        #region Footer

        private void OnUbtnHowDoIClick(object sender, EventArgs e)
        {
            // The helper tool is invoked with the "HELP" command and an empty dictionary.
            NETPxCOMUtilities.IPxComDictionary objPxDictionary = new FPxComDictionaryClass();
            NETDataEngine.IPxComDictionary IPXobjDict = (NETDataEngine.IPxComDictionary)objPxDictionary;
            spActivateToolService.InvokeHelperTool("HELP", 0, IPXobjDict, false);

        }

        #endregion

        #region Event Handler for SymbolTranslation Failed and Succedded

        /// <summary>
        /// This event called upon symbol translation Failure
        /// </summary>
        /// <param name="strSymbols"></param>
        /// <param name="sErrorCode"></param>
        /// <param name="sErrorDesc"></param>
        public void OnSymbolTranslationFailed(string strSymbols, string sErrorCode, string sErrorDesc)
        {
            // The callback may arrive off the UI thread. BeginInvoke queues
            // SymbolTranslationFailedProcessor on the control's thread and returns without
            // waiting, so the pending-search dictionary and the UI are only touched there.
            SymbolTranslationFailedDelegate stf = new SymbolTranslationFailedDelegate(SymbolTranslationFailedProcessor);
            object[] obj = new object[3];
            obj[0] = strSymbols;
            obj[1] = sErrorCode;
            obj[2] = sErrorDesc;
            this.BeginInvoke(stf, obj);
        }

        /// <summary>
        /// This method process the sysmbol transltion faile event
        /// </summary>
        /// <param name="strSymbols"></param>
        /// <param name="sErrorCode"></param>
        /// <param name="sErrorDesc"></param>
        private void SymbolTranslationFailedProcessor(string strSymbols, string sErrorCode, string sErrorDesc)
        {
            // Finds the first pending search whose symbol list contains the failed symbol string.
            // It shows the error only if that search asked for it, then drops the search entirely.
            if (dictProfilesSearchParameters.Count > 0)
            {
                ICollection<int> colSearchKeys = dictProfilesSearchParameters.Keys;
                foreach (int iSearchKey in colSearchKeys)
                {
                    if (dictProfilesSearchParameters[iSearchKey].lstSymbolList.Contains(strSymbols))
                    {
                        if (dictProfilesSearchParameters[iSearchKey].IsErrorSymbolNeedDisplay)
                            FormatErrorText(strSymbols);
                        dictProfilesSearchParameters.Remove(iSearchKey);
                        // Leaving the loop right after Remove avoids continuing to enumerate a
                        // dictionary that has just changed, which would throw.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This event called upon symbol translation Success
        /// </summary>
        /// <param name="strSymbols"></param>
        /// <param name="strSubjectlist"></param>
        public void OnSymbolTranslationSuccess(string strSymbols, string strSubjectlist)
        {
            // Marshals the success callback onto the control's thread in the same way as the
            // failure callback.
            SymbolTranslationSuccessDelegate sts = new SymbolTranslationSuccessDelegate(SymbolTranslationSuccessProcessor);
            object[] obj = new object[2];
            obj[0] = strSymbols;
            obj[1] = strSubjectlist;
            this.BeginInvoke(sts, obj);
        }

        /// <summary>
        /// This method process the symbol translation success event
        /// </summary>
        /// <param name="strSymbols"></param>
        /// <param name="strSubjectlist"></param>
        private void SymbolTranslationSuccessProcessor(string strSymbols, string strSubjectlist)
        {
            try
            {
                // Finds the pending search that requested this symbol string. If none matches, the
                // callback is ignored.
                bool bSymbolExist = false;
                int iSearchKey = -1;

                if (dictProfilesSearchParameters.Count > 0)
                {
                    ICollection<int> colSearchKeys = dictProfilesSearchParameters.Keys;
                    foreach (int iSearchParamKey in colSearchKeys)
                    {
                        if (dictProfilesSearchParameters[iSearchParamKey].lstSymbolList.Contains(strSymbols))
                        {
                            bSymbolExist = true;
                            iSearchKey = iSearchParamKey;
                            break;
                        }
                    }
                }

                if (bSymbolExist)
                {
                    string[] resultSplit;
                    string[] resultSubjectSplit;
                    string[] resultSubject;
                    string strTranslatedSymbols = String.Empty;
                    string strErrorSymbols;
                    string[] arrSeparator = new string[] { "," };
                    // The symbols and subjects are compared by position. With RemoveEmptyEntries,
                    // an empty subject makes resultSubjectSplit shorter than resultSplit.
                    // resultSubject keeps those empty places so the error branch can tell which
                    // symbols failed.
                    resultSplit = strSymbols.Split(arrSeparator, StringSplitOptions.RemoveEmptyEntries);
                    resultSubjectSplit = strSubjectlist.Split(arrSeparator, StringSplitOptions.RemoveEmptyEntries);
                    resultSubject = strSubjectlist.Split(arrSeparator, StringSplitOptions.None);
                    // The success path runs when the search does not report symbol errors, or when
                    // every symbol got a subject.
                    if (!(dictProfilesSearchParameters[iSearchKey].IsErrorSymbolNeedDisplay) || (resultSplit.Length == resultSubjectSplit.Length))
                    {
                        foreach (string strSubject in resultSubjectSplit)
                        {
                            // Each subject is reduced to the part after its second '.'. For
                            // "p.q.r" this gives "r". When a ':' is present, the ".NaE" marker is
                            // removed first, so "p.q:s.NaE.t" becomes "q:s.t" and then "t". Each
                            // result is added as "/t " with a leading slash and trailing space.
                            string strTwoPartSymbol = strSubject.Substring(strSubject.IndexOf('.') + 1);
                            if (strTwoPartSymbol.Contains(":"))
                                strTwoPartSymbol = strTwoPartSymbol.Substring(0, strTwoPartSymbol.IndexOf(".NaE")) + strTwoPartSymbol.Substring(strTwoPartSymbol.IndexOf(".NaE") + ".NaE".Length);
                            strTranslatedSymbols += "/" + strTwoPartSymbol.Substring(strTwoPartSymbol.IndexOf('.') + 1) + " ";
                        }
                        structSearchParameter stTempParam = dictProfilesSearchParameters[iSearchKey];
                        if (stTempParam.lstSymbolList.Count >= 1)
                        {
                            // The translated text is added to the search, this symbol string is
                            // removed from its pending list, and the changed copy is written back
                            // to the dictionary.
                            stTempParam.strTwoPartSymbols += strTranslatedSymbols;
                            stTempParam.lstSymbolList.Remove(strSymbols);
                            dictProfilesSearchParameters[iSearchKey] = stTempParam;
                            // The search only runs once every symbol string of the search has been
                            // translated; until then it stays pending.
                            if (stTempParam.lstSymbolList.Count == 0)
                            {
                                bool bExistingTab;
                                if (dictProfilesSearchParameters[iSearchKey].IsErrorSymbolNeedDisplay)
                                {
                                    // Searches that report symbol errors get a tab created at this
                                    // point, named by CreateTabNameOnSearchClick. The others use
                                    // the tab key already stored.
                                    stTempParam.strTabKey = ManageTabCreation(CreateTabNameOnSearchClick(), eSearchOptionClicked.ADVANCED_SEARCH, out bExistingTab);

                                }
                                // TrimEnd removes the trailing space added after the last symbol
                                // before LoadSearch receives the symbols.
                                stTempParam.strTwoPartSymbols = stTempParam.strTwoPartSymbols.TrimEnd();
                                LoadSearch(stTempParam.strTwoPartSymbols, stTempParam.strKeyword, stTempParam.strNewsTypes, stTempParam.strSector,
                                stTempParam.strTabKey, stTempParam.bNeedStreaming, stTempParam.strProviders, stTempParam.strTimeframe,
                                stTempParam.strAfterDate, stTempParam.strBeforeDate, stTempParam.eTypeOfSearch);
                                // The search is complete, so it is removed from the pending list.
                                dictProfilesSearchParameters.Remove(iSearchKey);
                            }
                        }
                    }
                    else
                    {
                        strErrorSymbols = String.Empty;
                        // Collects every symbol whose subject in the same place is empty. For
                        // symbols "A,B,C" and subjects "x,,z" this gives "B, ".
                        for (int iSymbCount = 0; iSymbCount < resultSplit.Length; iSymbCount++)
                        {
                            if (resultSubject[iSymbCount].Length == 0)
                            {
                                strErrorSymbols += resultSplit[iSymbCount] + ", ";
                            }
                        }
                        // Removes the trailing ", " so the message reads "B". The failed search is
                        // then dropped without running.
                        if (strErrorSymbols.TrimEnd().EndsWith(","))
                        {
                            strErrorSymbols = strErrorSymbols.Remove(strErrorSymbols.Length - 2);
                        }
                        FormatErrorText(strErrorSymbols);
                        dictProfilesSearchParameters.Remove(iSearchKey);
                    }
                }
            }
            catch (ArgumentException argEx)
            {
                // Only ArgumentException is caught here; other exceptions are not handled in this
                // method.
                string strLog = string.Format(strLogFormat, "PxDotNetNewsReader::OnSymbolTranslationSuccess", argEx.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_WARNING, strLog);
            }
        }
        #endregion
    }
}
