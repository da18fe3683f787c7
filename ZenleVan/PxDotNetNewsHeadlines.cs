/*
 * Shows one profile tab's news headlines in a grid bound to an UltraDataSource and turns grid
 * events into calls on the parent news reader. Selecting, double-clicking or right-clicking a row
 * asks the streaming news service for that row's story, and the Trade cell button opens a trade
 * tool or a browser trade page. Two popups save the current search or bookmark the active
 * headline; each refuses duplicate names and stops at 50 entries. Handlers share state: a right
 * mouse-down sets bRightClick for the following cell-button click, scrolling sets
 * iRowIndexAfterScroll for mapping a mouse Y to a row, and the story timer records
 * iOldSelectedIndex for the next mouse-down.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

// Infragistics
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;

using System.Collections.Specialized;  //used for NameValueCollection

using ZenleVan;
using NETDataEngine;
using NETPxCOMUtilities;
using System.Collections.Generic;

namespace ZenleVan
{
    public partial class PxDotNetNewsHeadlines : System.Windows.Forms.UserControl
    {
        //Constant Variables Starts
        private const string STR_TRADE_PREFERENCES = "TradePreferences";

        private const string STR_DEFAULT_DT_TICKET = "DEFAULT_DT_TICKET";
        /// <summary>
        /// Separator passed to the preference service when the default trade account is read.
        /// </summary>
        private const string STR_DELIMITER = "|";
        private const string STR_YES = "Y";
        /// <summary>
        /// ResourceID value that marks a placeholder row; every path that requests a story checks
        /// for it and sends nothing for such a row.
        /// </summary>
        private const string STR_DUMMYID = "DUMMY_HEADLINE";
        //Constant Variables Ends

        //Private Variables Starts
        private string strTabName;
        /// <summary>
        /// Owner of the services, the saved profile and story data and the profile tab control;
        /// almost every handler here works through it.
        /// </summary>
        private PxDotNetNewsReader objParentNewsReader;
        //Private Variables Ends

        internal NETDataEngine.IPxCTrace m_IPxTrace;
        /// <summary>
        /// Header and row heights are re-read on each mouse-down and used to turn a mouse Y
        /// coordinate into a row index.
        /// </summary>
        private int iHeaderHeight;
        private int iRowHeight;
        /// <summary>
        /// Row index computed by the last mouse-down: the visible offset, plus iRowIndexAfterScroll
        /// when a vertical scrollbar is shown. It may lie outside the rows; bOutOfRange records
        /// that case.
        /// </summary>
        public int iSelectedIndex;
        /// <summary>
        /// Set by a right mouse-down so that the ClickCellButton event that follows only clears it
        /// instead of starting a trade.
        /// </summary>
        private bool bRightClick;
        /// <summary>
        /// Index of the first row in the scroll region, updated on every scroll.
        /// </summary>
        public int iRowIndexAfterScroll;
        /// <summary>
        /// Set when any cell other than Trade is double-clicked; nothing in this class clears it.
        /// </summary>
        public bool bDblClck;
        public bool bSavedStoryClicked;
        public bool bOutOfRange;
        /// <summary>
        /// Active row index captured by the last story-timer tick; a right mouse-down on another
        /// row deselects this row before selecting the new one.
        /// </summary>
        private int iOldSelectedIndex;

        /// <summary>
        /// The parent reference and its trace object are stored first, so trace output goes through
        /// the parent's trace from the start.
        /// </summary>
        public PxDotNetNewsHeadlines(PxDotNetNewsReader oParentReader)
        {
            objParentNewsReader = oParentReader;
            m_IPxTrace = objParentNewsReader.m_IPxTrace;
            InitializeComponent();
            //This is used to set the custom comparer to sort the date time field of the headline band
            this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns["DateTime"].SortComparer = new srtComparer();
            // 100 ms debounce window between a selection change and the story request it triggers.
            timerStory.Interval = 100;
            
        }

        private void ugNewsHeadlines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Shows the Trade button only while the mouse is over the cell, instead of the Always
            // style set in the designer.
            ugNewsHeadlines.DisplayLayout.Bands[0].Columns["Trade"].ButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
        }

        public string TabName
        {
            get { return strTabName; }

            set
            {
                string strTempTabName = value;

                // Names longer than 25 characters keep their first 22 and gain "...", so the
                // result is always 25 long; a 30-character name becomes 22 characters plus "...".
                // A null value would throw on Length.
                if (strTempTabName.Length > 25)
                {
                    strTempTabName = strTempTabName.Remove(22);
                    strTempTabName += "...";
                }

                strTabName = strTempTabName;
            }
        }

        public UltraGrid GetHeadlineGrid()
        {
            // Gives the parent direct access to the grid.
            return ugNewsHeadlines;
        }

        // News Headline from
        // user double clicking a headline
        private void OnNewsHeadlinesDoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
            // The flag is set only for non-Trade cells, so double-clicking the Trade button is not
            // recorded as a headline double-click.
            if (e.Cell.Column.Header.Caption != "Trade")
            {
                bDblClck = true;
            }
            objParentNewsReader.SetContextStripMenu(3);
            // ResourceID is read through GetCellValue and cast to string. A placeholder row still
            // updates the context menu but requests no story.
            String strResourceId = (String)e.Cell.Row.GetCellValue(e.Cell.Row.Cells["ResourceID"].Column);
            if (!strResourceId.Equals(STR_DUMMYID))
            {
                // The story request holds the selected tab's key, the story id and the headline
                // text; the same three keys are built on every story-request path.
                FPxComDictionaryClass oDic = new FPxComDictionaryClass();
                NETDataEngine.IPxComDictionary iDic = (NETDataEngine.IPxComDictionary)oDic;

                iDic.Insert("REQUEST_KEY", objParentNewsReader.utabctrlProfile.SelectedTab.Key);
                iDic.Insert("STORYID", e.Cell.Row.Cells["ResourceID"].Value.ToString());
                iDic.Insert("HEADLINE", e.Cell.Row.Cells["Headline"].Value.ToString());
                objParentNewsReader.spStreamingNewsSvc.RequestNewsStory(iDic);
            }
        }

        // News Headline from
        // user clicking Search button 
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
        }

        // News Headline from
        // user clicking Clear button 
        private void btnClear_Click(object sender, System.EventArgs e)
        {
        }

        // News Headline from
        // user clicking Save Search button 
        public void SaveSearch()
        {
            try
            {
                // The popup is shown first; any later failure is only logged and leaves the popup
                // open.
                upccSaveSearch.Show();
                // The list is bound to the parent's PROFILES table and shows each PROFILE_NAME, so
                // removals made through the parent appear here once that table changes.
                lstSaveSearch.DataSource = objParentNewsReader.dsSavedProfiles.Tables["PROFILES"];
                lstSaveSearch.DisplayMember = "PROFILE_NAME";
                // Prefilled with TabName, which may already be cut to 25 characters with "...".
                // Assigning Text fires the TextChanged handler, which enables or disables Save.
                utxtSaveSearchName.Text = TabName;
                utxtSaveSearchName.Select();
            }
            catch (Exception exp)
            {
                string strLog = String.Format(objParentNewsReader.strLogFormat, "PxDotNetNewsHeadlines::SaveSearch", exp.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MaskExceptionHandling, strLog);
            }
        }

        // News Headline from
        // user clicking Save Story button 
        public void SaveStory()
        {
            try
            {
                upccSaveStory.Show();
                // The parent's binding source is pointed at its saved-story collection before the
                // list binds to it, so the list shows the current set.
                objParentNewsReader.bsSavedStories.DataSource = objParentNewsReader.nvcSavedStories;
                lstSaveStory.DataSource = objParentNewsReader.bsSavedStories;
                lstSaveStory.DisplayMember = objParentNewsReader.bsSavedStories.DataMember;

                // The selection is cleared and Remove disabled, so Remove becomes usable only
                // after the user picks an entry in the list.
                lstSaveStory.ClearSelected();
                ubtnRemoveSavedStories.Enabled = false;

                // Needs an active row. If none exists, the exception is caught and logged after
                // the popup has already been shown.
                objParentNewsReader.StoryName = ugNewsHeadlines.ActiveRow.Cells["Headline"].Value.ToString();
                utxtSaveStoryName.Text = objParentNewsReader.StoryName;
                
                utxtSaveStoryName.Select();


            }
            catch (Exception exp)
            {
                string strLog = String.Format(objParentNewsReader.strLogFormat, "PxDotNetNewsHeadlines::SaveStory", exp.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MaskExceptionHandling, strLog);
            }
        }

        // News Headline from
        // user clicking Save button in save search popup
        public void OnUbtnSaveClick(object sender, System.EventArgs e)
        {
            try
            {
                // No means "go ahead and save". Either warning box returns OK, and that path only
                // puts focus back in the name box.
                DialogResult res = DialogResult.No;

                string strProfileName = utxtSaveSearchName.Text;
                // Trimmed, so stray spaces neither make a new name nor hide a duplicate.
                strProfileName = strProfileName.Trim();

                // The duplicate check runs first; the 50-entry cap is only tested for a new name.
                if (objParentNewsReader.IsProfileExist(strProfileName))
                {
                    res = MessageBox.Show("A search with this name already exists.\nPlease change the name and click Save.", objParentNewsReader.STR_FIDELITY_ATP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (objParentNewsReader.dsSavedProfiles.Tables["PROFILES"].Rows.Count >= 50)
                {
                    res = MessageBox.Show("The maximum number of 50 searches has been reached. \nPlease delete a search before saving a new search.", objParentNewsReader.STR_FIDELITY_ATP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (res.Equals(DialogResult.OK))
                {
                    utxtSaveSearchName.Select();
                }
                else if (res.Equals(DialogResult.No))
                {
                    // Save, then reload every saved profile so the parent's data includes the new
                    // entry, then close the popup.
                    objParentNewsReader.SaveToDB(strProfileName);
                    objParentNewsReader.GetAllSavedProfile();
                    upccSaveSearch.Close();

                    /* Refresh the status of the profile that is being saved and change TabName and TabText.*/
                    if (objParentNewsReader.dictStatusOfOpenProfiles.ContainsKey(this.Name))
                    {
                        // The entry is read, changed and written back, so the dictionary holds the
                        // SAVE_SEARCH option even if the entry type is a value type.
                        PxDotNetNewsReader.structProfile structProfileTemp = objParentNewsReader.dictStatusOfOpenProfiles[this.Name];
                        structProfileTemp.eSearchOption = PxDotNetNewsReader.eSearchOptionClicked.SAVE_SEARCH;
                        objParentNewsReader.dictStatusOfOpenProfiles[this.Name] = structProfileTemp;
                        // The tab text starts with TabName, so the remaining suffix is kept and
                        // the new name, as TabName shortens it, placed in front. The suffix must
                        // be taken before TabName is reassigned.
                        string strProfileText = objParentNewsReader.utabctrlProfile.SelectedTab.Text.Substring(TabName.Length);
                        TabName = strProfileName;
                        objParentNewsReader.utabctrlProfile.SelectedTab.Text = TabName + strProfileText;
                    }
                }

            }
            catch (Exception exp)
            {
                string strLog = String.Format(objParentNewsReader.strLogFormat, "PxDotNetNewsHeadlines::OnUbtnSaveClick", exp.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MaskExceptionHandling, strLog);
            }
        }

        // News Headline from
        // user clicking Save button in save story popup
        public void OnUbtnSaveStoryClick(object sender, System.EventArgs e)
        {
            try
            {
                DialogResult res = DialogResult.No;

                string strStoryName = utxtSaveStoryName.Text;
                strStoryName = strStoryName.Trim();

                // Same flow as saving a search: trim, duplicate check, then a cap of 50 rows in
                // the STORIES table.
                if (objParentNewsReader.IsStoryExist(strStoryName))
                {
                    res = MessageBox.Show("A bookmark with this name already exists.\nPlease change the name and click Save.", objParentNewsReader.STR_FIDELITY_ATP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (objParentNewsReader.dsSavedStories.Tables["STORIES"].Rows.Count >= 50)
                {
                    res = MessageBox.Show("The maximum number of 50 bookmarks has been reached.\nPlease delete a bookmark before saving a new bookmark.", objParentNewsReader.STR_FIDELITY_ATP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (res.Equals(DialogResult.OK))
                {
                    utxtSaveStoryName.Select();
                }
                else if (res.Equals(DialogResult.No))
                {
                   

                    // All five values come from the grid's active row when Save is clicked, not
                    // from the row that was active when the popup opened.
                    String strStoryId  = ugNewsHeadlines.ActiveRow.Cells["ResourceID"].Value.ToString ();
                    String strHeadline = ugNewsHeadlines.ActiveRow.Cells["Headline"].Value.ToString();
                    String strDateTime = ugNewsHeadlines.ActiveRow.Cells["DateTime"].Value.ToString();
                    String strSymbol   = ugNewsHeadlines.ActiveRow.Cells["Symbol"].Value.ToString();
                    String strProvider = ugNewsHeadlines.ActiveRow.Cells["Provider"].Value.ToString();
                    objParentNewsReader.SaveStoryToDB(strStoryName, strStoryId, strHeadline, strDateTime, strSymbol, strProvider);
                    // Reloads the saved stories after saving so the parent's collection includes
                    // the new bookmark.
                    objParentNewsReader.GetAllSavedStories();
                                     
                    upccSaveStory.Close();
                    
                }

            }
            catch (Exception exp)
            {
                string strLog = String.Format(objParentNewsReader.strLogFormat, "PxDotNetNewsHeadlines::OnUbtnSaveStoryClick", exp.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MaskExceptionHandling, strLog);
            }
        }
        // News Headline from
        // user clicking Cancel button in save search popup
        public void OnUbtnCancelClick(object sender, System.EventArgs e)
        {
            upccSaveSearch.Close();
        }

        // user clicking Cancel button in save story popup
        public void OnUbtnCancelSaveStoryClick(object sender, System.EventArgs e)
        {
            upccSaveStory.Close();
        }
        public void OnLstSaveStory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
                        
            // Only enables Remove; SaveStory disables it again each time the popup opens.
            if (lstSaveStory.SelectedIndex != -1)
            {
                ubtnRemoveSavedStories.Enabled = true;
            }
                       
        }
        public void OnLstSaveStory_SelectedValueChanged(object sender, System.EventArgs e)      
        {
                      

        }
        public void enableGrid()
        {
            ugNewsHeadlines.Enabled = true;
        }

        public void disableGrid()
        {
            ugNewsHeadlines.Enabled = false;
        }

        public void clearGrid()
        {
            // Does nothing when the grid has no data source or no rows.
            UltraDataSource udsRowSrc = (UltraDataSource)ugNewsHeadlines.DataSource;

            if (udsRowSrc != null && udsRowSrc.Rows.Count > 0)
            {
                udsRowSrc.Rows.Clear();
            }
        }

        //user clicking Remove button in save search popup
        private void OnUbtnRemoveClick(object sender, System.EventArgs e)
        {
            try
            {
                // The list's Text is the PROFILE_NAME of the selected item. A name the parent does
                // not know is ignored.
                if (objParentNewsReader.IsProfileExist(lstSaveSearch.Text))
                {
                    objParentNewsReader.DeleteProfile(lstSaveSearch.Text);
                }
            }
            catch (Exception exp)
            {
                string strLog = String.Format(objParentNewsReader.strLogFormat, "PxDotNetNewsHeadlines::OnUbtnRemoveClick", exp.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MaskExceptionHandling, strLog);
            }
        }

        //user clicking Remove button in save Story popup
        private void OnUbtnRemoveSavedStoriesClick(object sender, System.EventArgs e)
        {
            try
            {

                // Entries can end in a 19-character expiry suffix. For example, a 27-character
                // entry gives currentIndex 8; if " (expires" starts exactly there, the last 19
                // characters are cut and the 8-character name is looked up.
                string strStoryName = lstSaveStory.Text;

                string expireText = " (expires mm/dd/yy)";
                int currentIndex = strStoryName.Length - expireText.Length;
                if ((strStoryName.Contains(" (expires ")) && (strStoryName.IndexOf(" (expires", currentIndex) == currentIndex))
                {
                    strStoryName = strStoryName.Substring(0, strStoryName.Length - expireText.Length);

                }

                // Deletes only when the stripped name matches an existing bookmark; otherwise
                // nothing happens.
                if (objParentNewsReader.IsStoryExist(strStoryName))
                    {
                        objParentNewsReader.DeleteStory(strStoryName);
                    }

            }
            catch (Exception exp)
            {
                string strLog = String.Format(objParentNewsReader.strLogFormat, "PxDotNetNewsHeadlines::OnUbtnRemoveSavedStoriesClick", exp.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MaskExceptionHandling, strLog);
            }
        }

        /// <summary>
        /// Expects three entries per column: the bare name for visible position, name+"Width" and
        /// name+"SortInd". The loop runs Count/3 times over the fixed name order, so 15 entries
        /// cover all five columns, and 6 entries cover DateTime and Symbol. A missing key throws
        /// KeyNotFoundException, which is not caught.
        /// </summary>
        public void ChangeColumnPosition(Dictionary<String, int> dictColPos)
        {
            //Key is the Column Name
            //Value is the Column Position
            string[] strColNames ={ "DateTime", "Symbol","Headline","Provider","Trade"};
            String strColKey;
            int iColumnIndex;
            for (int iColIndex = 0; iColIndex < (dictColPos.Count/3); iColIndex++)
            {
                iColumnIndex = this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[strColNames[iColIndex]].Index;
                strColKey = strColNames[iColIndex] + "Width";
                
                //Set Visible Position
                this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[iColumnIndex].Header.VisiblePosition = dictColPos[strColNames[iColIndex]];

                //Set Visible Width
                this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[iColumnIndex].Width = dictColPos[strColKey];

                strColKey = strColNames[iColIndex] + "SortInd";

                // Sort codes match those written by GetStringForTabSetting: 0 none, 1 ascending, 2
                // descending, 3 disabled; any other value falls back to ascending.
                switch (dictColPos[strColKey])
                {
                    case 0: this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[iColumnIndex].SortIndicator = SortIndicator.None;
                        break;
                    case 1: this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[iColumnIndex].SortIndicator = SortIndicator.Ascending;
                        break;
                    case 2: this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[iColumnIndex].SortIndicator = SortIndicator.Descending;
                        break;
                    case 3: this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[iColumnIndex].SortIndicator = SortIndicator.Disabled; 
                        break;
                    default: this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[iColumnIndex].SortIndicator = SortIndicator.Ascending;
                        break;
                }
                // Trade is always set to Disabled, whatever code was stored, matching the designer
                // setting for that column.
                if (strColNames[iColIndex] == "Trade")
                {
                  this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[iColumnIndex].SortIndicator = SortIndicator.Disabled;
                }
            }
        }

        /// <summary>
        /// Builds "Name,position,width,sort" for each of the five columns, joined by "%26" (a
        /// URL-encoded ampersand). For example, with designer defaults it starts
        /// "DateTime,1,165,1%26Symbol,2,155,1". The same codes are read back by
        /// ChangeColumnPosition.
        /// </summary>
        public string GetStringForTabSetting()
        {
            string[] strColNames = { "DateTime", "Symbol", "Headline", "Provider", "Trade" };
            String strTabSettings="";
            int iIndex,iVisiblePosition, iWidth;
            int iSortOrder=1;
            String strComma=",";
            String strAmp = "%26";
            for (int iColIndex = 0; iColIndex < (strColNames.Length); iColIndex++)
            {
                iIndex= this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[strColNames[iColIndex]].Index;
                iVisiblePosition=this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[iIndex].Header.VisiblePosition;
                iWidth=this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[iIndex].Width;
                if (this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[iIndex].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.None)
                {
                    iSortOrder = 0;
                }
                else if (this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[iIndex].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending)
                {
                    iSortOrder = 1;
                }
                else if (this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[iIndex].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
                {
                    iSortOrder = 2;
                }
                else if (this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[iIndex].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Disabled)
                {
                    iSortOrder = 3;
                }
                strTabSettings = strTabSettings + strColNames[iColIndex] + strComma + iVisiblePosition.ToString() + strComma + iWidth.ToString() + strComma + iSortOrder.ToString();
                if (iColIndex != strColNames.Length - 1)
                {
                    strTabSettings += strAmp;
                }
            }
            return strTabSettings;
        }

        /// <summary>
        /// Sorts the DateTime column by the hidden SortDateTime text of each row, compared with
        /// String.Compare. The sort order is therefore whatever order those strings have as text,
        /// not the order of the displayed value.
        /// </summary>
        public class srtComparer : IComparer
        {
            public srtComparer()
            {
            }
            public int Compare(Object x, Object y)
            {
                UltraGridCell l = (UltraGridCell)x;
                UltraGridCell r = (UltraGridCell)y;
                return System.String.Compare((String)l.Row.Cells["SortDateTime"].Value, (String)r.Row.Cells["SortDateTime"].Value);
            }
        }
        private void OnNewsHeadlinesClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {

            // A right mouse-down just before this event sets the flag. That click only clears the
            // flag and starts no trade.
            if (bRightClick == false)
            {
                // Only the Trade column reacts, and only when the cell's value is the text
                // "Trade".
                if (e.Cell.Column.Header.Caption == "Trade" && e.Cell.Value.Equals("Trade"))
                {
                    // Activating the row first lets the later reads of ActiveRow refer to the
                    // clicked row.
                    e.Cell.Row.Activate();

                    FPxComDictionaryClass oDic = new FPxComDictionaryClass();
                    oDic.Clear();
                    NETDataEngine.IPxComDictionary iDic = (NETDataEngine.IPxComDictionary)oDic;

                    // A null result from the parent's symbol extraction becomes "", so the checks
                    // below never see null.
                    string strSecId = objParentNewsReader.ExtractFirstSymbol(e.Cell.Row.Cells["Symbol"].Value.ToString()) ?? "";
                    string strSymbol;

                    // An empty symbol, or one starting with ".", sends "SYMBOL=" with no SYMBOL
                    // entry in the dictionary.
                    if (string.IsNullOrEmpty(strSecId) || strSecId.Substring(0, 1) == ".")
                    {
                        strSymbol = "SYMBOL=";
                    }
                    else
                    {
                        strSymbol = "SYMBOL=" + strSecId;
                        iDic.Insert("SYMBOL", strSecId);
                    }
                    short sAction = 0;

                    // For a mutual fund the trade tool is called with action 2 and
                    // "&SEC_TYPE=NEWS" is added, giving for example "SYMBOL=ABC&SEC_TYPE=NEWS";
                    // otherwise the action stays 0.
                    if (objParentNewsReader.IsMutualFund(strSecId))
                    {
                        sAction = 2;
                        strSymbol += "&SEC_TYPE=NEWS";
                    }

                    // Foreign securities open a browser trade page instead of the trade tool. The
                    // page gets a hold order against the multi-currency account that the account
                    // service derives from the default trade account preference; a null result
                    // becomes "".
                    if (objParentNewsReader.spQuoteService.IsForeignSecurity(strSecId))
                    {
                        String strTradeAccount = String.Empty;
                        objParentNewsReader.fpPreferenceService.GetPreferencesAsStrings(STR_TRADE_PREFERENCES, "DEFAULT_TRADE_ACCT", out strTradeAccount, STR_DELIMITER);

                        strTradeAccount = objParentNewsReader.spAccountService.GetSeedMultiCurrencyAccount(strTradeAccount);
                        if (strTradeAccount == null)
                        {
                            strTradeAccount = "";
                        }

                        iDic.Insert("ACCOUNT", strTradeAccount);
                        iDic.Insert("ORDER_TYPE", "H"); // Hold Order
                        iDic.Insert("SECURITY_ID", strSecId);
                        iDic.Insert("BROKERAGE_ORDER_ACTION", "");
                        iDic.Insert("BROKERAGE_ACCT_TYPE", "C");
                        iDic.Insert("URLKEY", "ACCOUNTSTRADE_TRADE_URL_NEW");

                        objParentNewsReader.spActivateToolService.InvokeHelperTool("BROWSER", 0, iDic, true);
                    }
                    else
                    {
                        iDic.Insert("DICTIONARYLIST", strSymbol);
                        objParentNewsReader.spActivateToolService.InvokeHelperTool("TRADE", sAction, iDic, false);
                        // The headline's bold is cleared only on the trade-tool path. Rows are
                        // bold by default in the designer layout.
                        ugNewsHeadlines.ActiveRow.Appearance.FontData.Bold = DefaultableBoolean.False;
                    }

                    // After either tool is invoked, the clicked row's story is also requested
                    // unless it is the placeholder row.
                    string strResourceId = (string)ugNewsHeadlines.ActiveRow.GetCellValue(ugNewsHeadlines.ActiveRow.Cells["ResourceID"].Column);
                    if (!strResourceId.Equals(STR_DUMMYID))
                    {
                        FPxComDictionaryClass oDic2 = new FPxComDictionaryClass();
                        NETDataEngine.IPxComDictionary iDic2 = (NETDataEngine.IPxComDictionary)oDic2;

                        iDic2.Insert("REQUEST_KEY", objParentNewsReader.utabctrlProfile.SelectedTab.Key);
                        iDic2.Insert("STORYID",ugNewsHeadlines.ActiveRow.Cells["ResourceID"].Value.ToString());
                        iDic2.Insert("HEADLINE", ugNewsHeadlines.ActiveRow.Cells["Headline"].Value.ToString());
                        objParentNewsReader.spStreamingNewsSvc.RequestNewsStory(iDic2);
                    }
                }
            }
            else
            {
                bRightClick = false;
            }
            objParentNewsReader.SetContextStripMenu(3);
        }

        private void OnNewsHeadlinesMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Fetch the visible position of the Trade column in the display grid
                int iVisibleColumnPosition = this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns["Trade"].Header.VisiblePosition;
                iHeaderHeight = ugNewsHeadlines.DisplayLayout.Bands[0].GetColumnHeaderHeight();
                // With no rows, reading Rows[0] throws, so the handler ends in one of the catch
                // blocks with a log entry.
                iRowHeight = ugNewsHeadlines.Rows[0].Height;

                // Until a row is activated there is no active row, and so no headline to test.
                string strHeadline = ugNewsHeadlines.ActiveRow == null ? "" : (string)ugNewsHeadlines.ActiveRow.GetCellValue(ugNewsHeadlines.ActiveRow.Cells["Headline"].Column);
                // A "No Results" active row clears the parent's first symbol, so no symbol is
                // carried over from an earlier row.
                if (strHeadline.Equals("No Results"))
                {
                    objParentNewsReader.strFirstSymbolOfRow = "";
                }


                // Right-click path: outside the Trade column it selects, activates and requests
                // the row under the pointer before the context menu is set up.
                if ((e.Button == MouseButtons.Right) && (this.ugNewsHeadlines.Rows.Count > 0))
                {
                    bRightClick = true;

                    int iTradeColumnFrom = 0;

                    // Sums the widths of the shown columns before the Trade column's visible position
                    // to find its left edge, in whatever order the columns are shown.
                    for (int intLoopCounter = 0; intLoopCounter < this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns.Count; intLoopCounter++)
                    {
                        UltraGridColumn objColumn = this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns[intLoopCounter];
                        if (!objColumn.Hidden && objColumn.Header.VisiblePosition < iVisibleColumnPosition)
                            iTradeColumnFrom = iTradeColumnFrom + objColumn.Width;
                    }
                    int iTradeColumnX1Axis = iTradeColumnFrom;
                    int iTradeColumnX2Axis = iTradeColumnX1Axis + this.ugNewsHeadlines.DisplayLayout.Bands[0].Columns["Trade"].Width;
                    /*
                     * Calculate the relative index of the row for the case where a scroll bar exists. 
                     * If scroll bar exist then the actual index will be the relative index+ index of the 1st row in the scrool region 
                     * */
                    iSelectedIndex = (e.Y - iHeaderHeight) / iRowHeight;
                    // For example, with a 20 px header, 18 px rows and a click at Y=75: (75-20)/18
                    // = 3. If the grid is scrolled so that row 10 is first, the index becomes 13.
                    if (HasVertScrollBar(this.ugNewsHeadlines))
                    {
                        iSelectedIndex += iRowIndexAfterScroll;
                    }
                    // Outside the rows, bRightClick is cleared so that the next Trade button click
                    // is not skipped.
                    if (iSelectedIndex < 0 || iSelectedIndex > (this.ugNewsHeadlines.Rows.Count - 1))
                    {
                        bRightClick = false;
                        bOutOfRange = true;
                        objParentNewsReader.SetContextStripMenu(3);
                    }
                    else
                    {
                        // Below the header and left or right of the Trade column's x-range; a
                        // right-click on the Trade column falls through to the final else.
                        if ((e.Y >= iHeaderHeight) && ((e.X < iTradeColumnX1Axis) || (e.X > iTradeColumnX2Axis)))
                        {
                            // The rightmost 15 pixels of the grid are excluded from row picking.
                            if (e.X < this.ugNewsHeadlines.Width - 15)
                            {
                                // Re-activation and the story request happen only when the pointed
                                // row is not already the active row.
                                if (this.ugNewsHeadlines.ActiveRow == null || !(this.ugNewsHeadlines.ActiveRow.Index.Equals(iSelectedIndex)))
                                {
                                    // The row recorded by the last timer tick is deselected before
                                    // the new row is selected, so only one row shows as selected.
                                    if (iOldSelectedIndex != iSelectedIndex)                                                                                                                                               
                                    {
                                        this.ugNewsHeadlines.Rows[iOldSelectedIndex].Selected = false;
                                        this.ugNewsHeadlines.Rows[iSelectedIndex].Selected = true;
                                    }                                    
                                    // Activation raises BeforeRowActivate, which also updates the
                                    // parent's first symbol from this row.
                                    this.ugNewsHeadlines.Rows[iSelectedIndex].Activate();
                                    ugNewsHeadlines.ActiveRow.Appearance.FontData.Bold = DefaultableBoolean.False;

                              
                                    string strResourceId = (string)ugNewsHeadlines.ActiveRow.GetCellValue(ugNewsHeadlines.ActiveRow.Cells["ResourceID"].Column);
                                    if (!strResourceId.Equals(STR_DUMMYID))
                                    {
                                        FPxComDictionaryClass oDic2 = new FPxComDictionaryClass();
                                        NETDataEngine.IPxComDictionary iDic2 = (NETDataEngine.IPxComDictionary)oDic2;

                                        iDic2.Insert("REQUEST_KEY", objParentNewsReader.utabctrlProfile.SelectedTab.Key);
                                        iDic2.Insert("STORYID", ugNewsHeadlines.ActiveRow.Cells["ResourceID"].Value.ToString());
                                        iDic2.Insert("HEADLINE", ugNewsHeadlines.ActiveRow.Cells["Headline"].Value.ToString());
                                        objParentNewsReader.spStreamingNewsSvc.RequestNewsStory(iDic2);//Request the story of the selected headline
                                    }
                                }

                                // Runs even when the row was already active, so the parent's first
                                // symbol always matches the row under a valid right-click.
                                if(this.ugNewsHeadlines.ActiveRow.Cells["Symbol"].Value.ToString() == String.Empty)
                                {
                                    objParentNewsReader.strFirstSymbolOfRow = "";
                                }
                                else
                                {
                                    objParentNewsReader.strFirstSymbolOfRow = objParentNewsReader.ExtractFirstSymbol(this.ugNewsHeadlines.ActiveRow.Cells["Symbol"].Value.ToString());
                                }
                                objParentNewsReader.SetContextStripMenu((int)PxDotNetNewsReader.eFromWhere.fromProfileTab);
                            }
                            else
                            {
                                bOutOfRange = true;
                                objParentNewsReader.SetContextStripMenu(3);
                            }
                        }
                        else if ((e.Y <= iHeaderHeight) || (e.X > (this.ugNewsHeadlines.Width) - 15))
                        {
                            bOutOfRange = true;
                            objParentNewsReader.SetContextStripMenu(3);
                        }
                        else
                        {
                            bOutOfRange = true;
                            objParentNewsReader.SetContextStripMenu(3);
                        }
                    }
                }
                else
                {
                    // Any other button clears a right click that no cell button has reset.
                    bRightClick = false;
                    // A click on the header or the right 15 pixels counts as out of range.
                    if ((e.Y <= iHeaderHeight) || (e.X > (this.ugNewsHeadlines.Width) - 15))
                    {
                        bOutOfRange = true;
                        objParentNewsReader.SetContextStripMenu(3);
                    }
                    else
                    {
                        /*
                         * Calculate the relative index of the row for the case where a scroll bar exists. 
                         * If scroll bar exist then the actual index will be the relative index+ index of the 1st row in the scrool region 
                         * */
                        iSelectedIndex = (e.Y - iHeaderHeight) / iRowHeight;
                        if (HasVertScrollBar(this.ugNewsHeadlines))
                        {
                            iSelectedIndex += iRowIndexAfterScroll;
                        }
                        // The row index is only recorded here; for these buttons, selection and
                        // story requests come from the grid's own selection and the story timer.
                        objParentNewsReader.SetContextStripMenu(3);
                        //To out of Range condition
                        if (iSelectedIndex < 0 || iSelectedIndex > (this.ugNewsHeadlines.Rows.Count - 1))
                        {
                            bOutOfRange = true;
                        }
                        else
                        {
                            bOutOfRange = false;
                        }
                    }
                }
            }
            catch (System.IndexOutOfRangeException exp)
            {
                string strLog = string.Format(objParentNewsReader.strLogFormat, "PxDotNetNewsHeadlines ::OnNewsHeadlinesMouseDown", exp.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MaskExceptionHandling, strLog);
            }
            catch (Exception exp)
            {
                string strLog = string.Format(objParentNewsReader.strLogFormat, "PxDotNetNewsHeadlines ::OnNewsHeadlinesMouseDown", exp.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MaskExceptionHandling, strLog);
            }
        }

        private void OnNewsHeadlinesBeforeRowActivate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // Keeps the parent's first symbol in step with whichever row is being activated, by
            // mouse, keyboard or code.
            string strSymbol = e.Row.Cells["Symbol"].Value.ToString();
            if (strSymbol == string.Empty)
            {
                objParentNewsReader.strFirstSymbolOfRow = "";
            }
            else
            {
                objParentNewsReader.strFirstSymbolOfRow = objParentNewsReader.ExtractFirstSymbol(e.Row.Cells["Symbol"].Value.ToString());
            }
           
        }
       
        private void OnNewsHeadlinesAfterRowRegionScroll(object sender, Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e)
        {
            // Deselects the row from the last mouse-down before the first visible row changes,
            // guarding against an index outside the current rows.
            if (iSelectedIndex >= 0 && iSelectedIndex < this.ugNewsHeadlines.Rows.Count)
            {
                this.ugNewsHeadlines.Rows[iSelectedIndex].Selected = false;
            }
            iRowIndexAfterScroll = e.RowScrollRegion.FirstRow.Index;
            // When the first visible row is the last row, for example row 39 of 40, the parent is
            // asked for the next page of historical results.
            if (iRowIndexAfterScroll == this.ugNewsHeadlines.DisplayLayout.Rows.Count - 1)
            {
                objParentNewsReader.RequestNextHistoricalSearch();
            }
        }

        /// <summary>
        /// This function is to handle the save search TextChanged event
        /// </summary>
        /// <param name="sender">
        /// <param name="e">
        private void OnUtxtSaveSearchNameTextChanged(object sender, System.EventArgs e)
        {
            string strProfileName = utxtSaveSearchName.Text;
            strProfileName = strProfileName.Trim();
            // A blank or whitespace-only name disables Save, so OnUbtnSaveClick only runs with a
            // non-blank trimmed name.
            if (string.IsNullOrEmpty(strProfileName))
            {
                ubtnSave.Enabled = false;
            }
            else
            {
                ubtnSave.Enabled = true;
            }
        }

        /// <summary>
        /// This function is to handle the save story TextChanged event
        /// </summary>
        /// <param name="sender">
        /// <param name="e">
        private void OnUtxtSaveStoryNameTextChanged(object sender, System.EventArgs e)
        {
            string strStoryName = utxtSaveStoryName.Text;
            strStoryName = strStoryName.Trim();
            // Same rule for the bookmark popup: Save is enabled only for a non-blank trimmed name.
            if (string.IsNullOrEmpty(strStoryName))
            {
                ubtnSaveStory.Enabled = false;
            }
            else
            {
                ubtnSaveStory.Enabled = true;
            }
        }


        //Invoked to verify if the vertical scroller is active.
        public bool HasVertScrollBar( UltraGrid ug)
        {
            // Looks for a row scrollbar element among the grid's UI elements; a scrollbar is
            // present only when such an element exists.
            return ug.DisplayLayout.UIElement.GetDescendant(typeof(RowScrollbarUIElement)) != null;
        }

        // News Headline from
        // user Changing SelectedIndex in grid        
        private void ugNewsHeadlines_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {

            // Each selection change restarts the 100 ms timer, so quick moves through many rows
            // request only the story of the row selected last.
            timerStory.Stop();
            timerStory.Start();
        }


        // News Headline from
        // user Changing SelectedIndex in grid        
        private void timerStory_Tick(object sender, System.EventArgs e)
        {

            // Stopping first makes each restart produce a single tick.
            timerStory.Stop();

            UltraDataSource udsRowSrc = (UltraDataSource)ugNewsHeadlines.DataSource;

            if (udsRowSrc != null && udsRowSrc.Rows.Count > 0)
            {


                // Needs an active row whenever the data source has rows. Clearing bold marks the
                // row as opened, since rows are bold by default.
                ugNewsHeadlines.ActiveRow.Appearance.FontData.Bold = DefaultableBoolean.False;
                // Recorded for the next right mouse-down, which deselects this row before
                // selecting another.
                iOldSelectedIndex = this.ugNewsHeadlines.ActiveRow.Index;

                string strResourceId = (string)ugNewsHeadlines.ActiveRow.GetCellValue(ugNewsHeadlines.ActiveRow.Cells["ResourceID"].Column);
                if (!strResourceId.Equals(STR_DUMMYID))
                {
                    FPxComDictionaryClass oDic2 = new FPxComDictionaryClass();
                    NETDataEngine.IPxComDictionary iDic2 = (NETDataEngine.IPxComDictionary)oDic2;

                    iDic2.Insert("REQUEST_KEY", objParentNewsReader.utabctrlProfile.SelectedTab.Key);
                    iDic2.Insert("STORYID", ugNewsHeadlines.ActiveRow.Cells["ResourceID"].Value.ToString());
                    iDic2.Insert("HEADLINE", ugNewsHeadlines.ActiveRow.Cells["Headline"].Value.ToString());
                    objParentNewsReader.spStreamingNewsSvc.RequestNewsStory(iDic2);
                }
            }

     

        }

    }
}
