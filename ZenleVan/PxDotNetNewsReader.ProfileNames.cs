/*
 * Keeps the number-based names of the profile tabs in utabctrlProfile in order when tabs are
 * closed, saved, deleted or duplicated, and handles the filter lists, saved-search and saved-story
 * menus, headline formatting and headline-update completion for the same form. The renaming
 * methods share one parsing step: drop "Profile", cut at the first "(", and read the rest as an
 * Int16, with -1 or the catch standing for "no number". Each tab's PxDotNetNewsHeadlines control
 * sits in its tab page under the tab key, and its TabName holds the tab text without the "(...)"
 * suffix. Per-tab settings, including the search option, are read from dictStatusOfOpenProfiles by
 * tab key. Exceptions are written through m_IPxTrace with strLogFormat and are not rethrown,
 * except where the code returns a fallback name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NETDataEngine;
using System.Drawing;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using NETPxCOMUtilities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using mshtml;
using Microsoft.Win32;
using System.Security;



namespace ZenleVan
{
    public partial class PxDotNetNewsReader
    {
        #region Methods

        /// <summary>
        /// Shifts later tab names down one step from the name passed in. Each non-saved-search tab
        /// numbered N+1 takes the base name of tab N, keeps its own "(...)" suffix, and hands its
        /// old text on as the name for N+2. Example: "Profile 3" is passed, and the tabs are
        /// "Profile 4 (x)" then "Profile 5". The first becomes "Profile 3 (x)" and the second
        /// "Profile 4", both in one pass.
        /// </summary>
        private void ProfileNameReorganized(int iSelectedTab, string strSelectedTabName)
        {
            try
            {
                int iTabCount = utabctrlProfile.Tabs.Count;
                string strTabName = String.Empty;
                string strSelectedTabNameProp = "Profile";
                int iTabNumber = 0;
                int iNextTabNumber = 0;
                int iTab = 0;
                bool toContinueReOrg = true;
                bool toChange = true;
                string strTempTabname = String.Empty;

                // strTempTabname keeps the full name, suffix included, that is handed to the next
                // tab in the chain.
                strTempTabname = strSelectedTabName;
                strSelectedTabName = strSelectedTabName.Replace(strSelectedTabNameProp, "");
                if (strSelectedTabName.Contains("("))
                {
                    strSelectedTabName = strSelectedTabName.Remove(strSelectedTabName.IndexOf('('));
                }
                // After "Profile" and anything from "(" onward are dropped, a value such as " 3 "
                // is left, and Convert.ToInt16 accepts the surrounding spaces. A name with no
                // number throws into the catch, so no tab is renamed.
                iNextTabNumber = Convert.ToInt16(strSelectedTabName);


                while (toContinueReOrg)
                {
                    toChange = true;
                    // Holds the chain number at the start of the pass, so the check after the pass
                    // can tell whether this pass renamed any tab.
                    int iPassStartNumber = iNextTabNumber;
                    for (int iTabLoop = 0; iTabLoop < iTabCount; iTabLoop++)
                    {
                        strTabName = utabctrlProfile.Tabs[iTabLoop].Text;
                        string strOriginalTabName = strTabName;
                        // Only text that contains "Profile" is cut down, so a tab whose whole text
                        // is a number, such as "7", still parses below and can join the chain.
                        if (strTabName.Contains("Profile"))
                        {

                            strTabName = strTabName.Replace(strSelectedTabNameProp, "");
                            if (strTabName.Contains("("))
                            {
                                strTabName = strTabName.Remove(strTabName.IndexOf('('));
                            }
                        }
                        try
                        {
                            // Text that is not a number, or is outside the Int16 range, throws
                            // here; it becomes -1 and the tab is skipped.
                            iTab = Convert.ToInt16(strTabName);
                        }
                        catch
                        {
                            iTab = -1;
                        }
                        if (iTab != -1)
                        {
                            iTabNumber = Convert.ToInt16(strTabName);
                            //K: 3/10 - Saved profiie will have info about date. So will give different number.
                            if (!dictStatusOfOpenProfiles[utabctrlProfile.Tabs[iTabLoop].Key].eSearchOption.Equals(eSearchOptionClicked.SAVE_SEARCH))
                            {
                                if ((iNextTabNumber + 1) == iTabNumber)
                                {//K: 1/10 - Saved profile will have info in name. For actual Profilename, need to extrat first part of profile name
                                    // The headlines control is found in the tab page's Controls
                                    // under the same key as the tab.
                                    PxDotNetNewsHeadlines dotNetNewsHeadlines = (PxDotNetNewsHeadlines)utabctrlProfile.Tabs[iTabLoop].TabPage.Controls[utabctrlProfile.Tabs[iTabLoop].Key];
                                    if (strOriginalTabName.Contains("("))
                                    {
                                        // strExtractedInfo is this tab's own suffix, from its
                                        // first "(" to the end, such as " (x)". It stays with the
                                        // tab while the name in front of it changes.
                                        string strExtractedInfo = utabctrlProfile.Tabs[iTabLoop].Text.Substring(utabctrlProfile.Tabs[iTabLoop].Text.IndexOf('('));
                                        if (strTempTabname.Contains("("))
                                        {
                                            utabctrlProfile.Tabs[iTabLoop].Text = strTempTabname.Remove(strTempTabname.IndexOf('(')) + strExtractedInfo;
                                        }
                                        else
                                        {
                                            utabctrlProfile.Tabs[iTabLoop].Text = strTempTabname + strExtractedInfo;
                                        }

                                    }
                                    else
                                    {
                                        if (strTempTabname.Contains("("))
                                        {
                                            utabctrlProfile.Tabs[iTabLoop].Text = strTempTabname.Remove(strTempTabname.IndexOf('('));
                                        }
                                        else
                                        {
                                            utabctrlProfile.Tabs[iTabLoop].Text = strTempTabname;
                                        }
                                    }


                                    // Only the base name, with the suffix cut off and spaces
                                    // trimmed, goes into TabName.
                                    if (strTempTabname.Contains("("))
                                    {
                                        strTempTabname = strTempTabname.Remove(strTempTabname.IndexOf('('));
                                    }

                                    strTempTabname = strTempTabname.Trim();
                                    dotNetNewsHeadlines.TabName = strTempTabname;
                                    strSelectedTabName = strTempTabname;
                                    // This tab's old full text becomes the name for the next tab,
                                    // and its number becomes the new N, so each rename moves the
                                    // chain on by one.
                                    strTempTabname = strOriginalTabName;
                                    iNextTabNumber = iTabNumber;

                                }
                                else if ((iNextTabNumber + 1) < iTabNumber)
                                {
                                    // A gap in numbering, such as a tab above N+1, clears toChange
                                    // so the outer loop scans the tabs again if this pass renamed
                                    // a tab.
                                    toChange = false;
                                }
                                // Reaching the last tab through a tab that is not a saved search
                                // ends the while loop after this pass. If the last tab is a saved
                                // search or has no number, this never runs, and the check after
                                // the pass decides whether the loop stops.
                                if (iTabLoop == iTabCount - 1) { toContinueReOrg = false; }
                            }

                        }

                    }
                    // With no gap seen, one pass is enough and the loop stops here; so does a pass
                    // that renamed no tab, since the next pass would find the same gap again.
                    if (toChange || iNextTabNumber == iPassStartNumber)
                    {
                        break;
                    }
                }

            }
            catch (Exception ExceptionSource)
            {
                string strLogString = String.Format(strLogFormat, "PxDotNetNewsReader::ProfileNameReorganized", ExceptionSource.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_TRACE_POSITION_CALC_ERROR, strLogString);
            }
        }
        /// <summary>
        /// Same renumbering as ProfileNameReorganized, but saved-search tabs are renumbered too,
        /// because there is no SAVE_SEARCH check.
        /// </summary>
        private void SaveProfileNameReorganized(int iSelectedTab, string strSelectedTabName)
        {
            try
            {
                int iTabCount = utabctrlProfile.Tabs.Count;
                string strTabName = String.Empty;
                string strSelectedTabNameProp = "Profile";
                int iTabNumber = 0;

                int iNextTabNumber = 0;
                int iTab = 0;
                bool toContinueReOrg = true;
                bool toChange = true;
                string strTempTabname = String.Empty;

                strTempTabname = strSelectedTabName;
                strSelectedTabName = strSelectedTabName.Replace(strSelectedTabNameProp, "");
                if (strSelectedTabName.Contains("("))
                {
                    strSelectedTabName = strSelectedTabName.Remove(strSelectedTabName.IndexOf('('));
                }
                // The same parse as in ProfileNameReorganized: with "Profile 3 (x)" passed, the
                // chain starts at 3, and a name with no number goes to the catch.
                iNextTabNumber = Convert.ToInt16(strSelectedTabName);


                while (toContinueReOrg)
                {
                    toChange = true;
                    int iPassStartNumber = iNextTabNumber;
                    for (int iTabLoop = 0; iTabLoop < iTabCount; iTabLoop++)
                    {
                        strTabName = utabctrlProfile.Tabs[iTabLoop].Text;
                        string strOriginalTabName = strTabName;
                        if (strTabName.Contains("Profile"))
                        {

                            strTabName = strTabName.Replace(strSelectedTabNameProp, "");
                            if (strTabName.Contains("("))
                            {
                                strTabName = strTabName.Remove(strTabName.IndexOf('('));
                            }
                        }
                        try
                        {
                            iTab = Convert.ToInt16(strTabName);
                        }
                        catch
                        {
                            iTab = -1;
                        }
                        if (iTab != -1)
                        {
                            iTabNumber = Convert.ToInt16(strTabName);
                            // Saved-search tabs are not excluded here, so a saved-search tab
                            // numbered N+1 is renamed like any other and keeps its own suffix.
                            if ((iNextTabNumber + 1) == iTabNumber)
                            {//K: 1/10 - Saved profile will have info in name. For actual Profilename, need to extrat first part of profile name
                                PxDotNetNewsHeadlines dotNetNewsHeadlines = (PxDotNetNewsHeadlines)utabctrlProfile.Tabs[iTabLoop].TabPage.Controls[utabctrlProfile.Tabs[iTabLoop].Key];
                                if (strOriginalTabName.Contains("("))
                                {
                                    string strExtractedInfo = utabctrlProfile.Tabs[iTabLoop].Text.Substring(utabctrlProfile.Tabs[iTabLoop].Text.IndexOf('('));
                                    if (strTempTabname.Contains("("))
                                    {
                                        utabctrlProfile.Tabs[iTabLoop].Text = strTempTabname.Remove(strTempTabname.IndexOf('(')) + strExtractedInfo;
                                    }
                                    else
                                    {
                                        utabctrlProfile.Tabs[iTabLoop].Text = strTempTabname + strExtractedInfo;
                                    }
                                }
                                else
                                {
                                    if (strTempTabname.Contains("("))
                                    {
                                        utabctrlProfile.Tabs[iTabLoop].Text = strTempTabname.Remove(strTempTabname.IndexOf('('));
                                    }
                                    else
                                    {
                                        utabctrlProfile.Tabs[iTabLoop].Text = strTempTabname;
                                    }
                                }
                                // The trim runs only when a suffix was cut. A name passed in
                                // without "(" goes into TabName as it stands, spaces included.
                                if (strTempTabname.Contains("("))
                                {
                                    strTempTabname = strTempTabname.Remove(strTempTabname.IndexOf('('));
                                    strTempTabname = strTempTabname.Trim();
                                }
                                dotNetNewsHeadlines.TabName = strTempTabname;
                                strSelectedTabName = strTempTabname;
                                strTempTabname = strOriginalTabName;
                                iNextTabNumber = iTabNumber;

                            }
                            else if ((iNextTabNumber + 1) < iTabNumber)
                            {
                                // A number above N+1 marks a gap. If a rename also happened in
                                // this pass, another pass follows, unless the last tab has already
                                // ended the loop.
                                toChange = false;
                            }
                            // Every numbered tab counts here, so a numbered last tab always ends
                            // the while loop after the current pass.
                            if (iTabLoop == iTabCount - 1) { toContinueReOrg = false; }
                        }

                    }
                    // The same stop rule as in ProfileNameReorganized: a pass with no gap, or a
                    // pass that renamed nothing, ends the loop.
                    if (toChange || iNextTabNumber == iPassStartNumber)
                    {
                        break;
                    }
                }

            }
            catch (Exception ExceptionSource)
            {
                string strLogString = String.Format(strLogFormat, "PxDotNetNewsReader::SaveProfileNameReorganized", ExceptionSource.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_TRACE_POSITION_CALC_ERROR, strLogString);

            }
        }

        /// <summary>
        /// Gives the tab with key strkey the name "Profile M+1", where M is the highest number
        /// among the other tabs' names, and keeps the text that follows its current TabName.
        /// Example: other tabs "Profile 1", "Profile 4" and "Markets" give M = 4, so "Profile 2
        /// (x)" becomes "Profile 5 (x)". With no numbered tab, M stays 0 and the name is "Profile
        /// 1".
        /// </summary>
        private void DeleteProfileNameReorganized(string strkey, string strSelectedTabName)
        {
            try
            {
                string strTabName = String.Empty;
                string strSelectedTabNameProp = "Profile";
                int iNextTabNumber = 0;

                int iTabCount = utabctrlProfile.Tabs.Count;
                int iTab = 0;
                string strOldname = strkey;
                for (int iTabLoop = 0; iTabLoop < iTabCount; iTabLoop++)
                {
                    // The tab being renamed is skipped, so its own number cannot raise M.
                    if (utabctrlProfile.Tabs[iTabLoop].Key != strkey)
                    {
                        strTabName = utabctrlProfile.Tabs[iTabLoop].Text;
                        if (strTabName.Contains("Profile"))
                        {

                            strTabName = strTabName.Replace(strSelectedTabNameProp, "");
                            if (strTabName.Contains("("))
                            {
                                strTabName = strTabName.Remove(strTabName.IndexOf('('));
                            }
                        }
                        try
                        {
                            iTab = Convert.ToInt16(strTabName);
                        }
                        catch
                        {
                            iTab = -1;
                        }

                        // Names with no number give -1 and are ignored. Since M starts at 0,
                        // numbers at or below zero never raise it.
                        if (iTab != -1)
                        {
                            if (iNextTabNumber < iTab)
                            {
                                iNextTabNumber = iTab;
                            }
                        }
                    }
                }
                PxDotNetNewsHeadlines dotNetNewsHeadlines = (PxDotNetNewsHeadlines)utabctrlProfile.Tabs[strOldname].TabPage.Controls[strOldname];

                // The suffix is whatever follows the old TabName in the tab text. If TabName is
                // longer than the text, Substring throws; the error is logged and the tab is left
                // unchanged.
                string strExtractedInfo = utabctrlProfile.Tabs[strOldname].Text.Substring(dotNetNewsHeadlines.TabName.Length);
                strSelectedTabNameProp = strSelectedTabNameProp + " " + (iNextTabNumber + 1);
                utabctrlProfile.Tabs[strOldname].Text = strSelectedTabNameProp + strExtractedInfo;
                strSelectedTabNameProp = strSelectedTabNameProp.Trim();
                // TabName gets the new name without the suffix, so it stays a prefix of the tab
                // text for later suffix cuts.
                dotNetNewsHeadlines.TabName = strSelectedTabNameProp;


            }
            catch (Exception ExceptionSource)
            {
                string strLogString = String.Format(strLogFormat, "PxDotNetNewsReader::DeleteProfileNameReorganized", ExceptionSource.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_TRACE_POSITION_CALC_ERROR, strLogString);
            }
        }

        /// <summary>
        /// Returns a new "Profile N" name for the tab with key strkey and stores it as that tab's
        /// TabName. A saved-search tab gets one more than the highest "Profile" number among the
        /// other tabs. Any other tab hands its name down the chain of following numbers, as
        /// ProfileNameReorganized does, and takes the last number of that chain. A name without
        /// "Profile", and any exception, fall back to GetNewNameForDupName("Profile", true).
        /// </summary>
        private string GetNewProfileNameForDupName(string strkey)
        {
            int iTabCount = utabctrlProfile.Tabs.Count;
            string strTabName = String.Empty;
            string strSelectedTabNameProp = "Profile";
            int iTabNumber = 0;
            int iTab = 0;
            bool toContinueReOrg = true;
            bool toChange = true;
            string strTempTabname = String.Empty;
            string strOriginalTabName = String.Empty;
            PxDotNetNewsHeadlines dotNetNewsHeadlines = (PxDotNetNewsHeadlines)utabctrlProfile.Tabs[strkey].TabPage.Controls[strkey];
            string strSelectedTabName = String.Empty;
            string strExtractedInfo;
            try
            {
                strSelectedTabName = dotNetNewsHeadlines.TabName;

                strTempTabname = dotNetNewsHeadlines.TabName;
                // A TabName without "Profile" returns the fallback at once, and this method leaves
                // TabName untouched.
                if (!strTempTabname.Contains("Profile"))
                {
                    return GetNewNameForDupName(strSelectedTabNameProp, true);
                }
                strSelectedTabName = strSelectedTabName.Replace(strSelectedTabNameProp, "");
                if (strSelectedTabName.Contains("("))
                {
                    strSelectedTabName = strSelectedTabName.Remove(strSelectedTabName.IndexOf('('));
                }
                // The result is not kept. This only makes a name with no number throw into the
                // catch, which gives it the next free "Profile" name as a name without "Profile".
                Convert.ToInt16(strSelectedTabName);

                // The control was looked up from Controls by name strkey, so its Name is the tab
                // key for dictStatusOfOpenProfiles.
                if (dictStatusOfOpenProfiles[dotNetNewsHeadlines.Name].eSearchOption.Equals(eSearchOptionClicked.SAVE_SEARCH))
                {
                    iTab = 0;
                    for (int iTabLoop = 0; iTabLoop < iTabCount; iTabLoop++)
                    {
                        if (utabctrlProfile.Tabs[iTabLoop].Key != dotNetNewsHeadlines.Name)
                        {
                            strTabName = utabctrlProfile.Tabs[iTabLoop].Text;
                            if (strTabName.Contains("Profile"))
                            {

                                strTabName = strTabName.Replace(strSelectedTabNameProp, "");
                                if (strTabName.Contains("("))
                                {
                                    strTabName = strTabName.Remove(strTabName.IndexOf('('));
                                }
                                // This parse has no local catch. A "Profile" tab whose remainder
                                // is not a number sends the whole call to the outer catch and to
                                // the fallback name.
                                int iProfileNumber = Convert.ToInt16(strTabName);
                                if (iProfileNumber > iTab)
                                    iTab = iProfileNumber;
                            }

                        }
                    }
                    // Example: other tabs "Profile 1", "Profile 6 (x)" and "Markets" give a
                    // highest number of 6, so the saved-search tab gets "Profile 7".
                    iTab = iTab + 1;
                }

                else
                {
                    // Outside saved searches, the chain starts from this tab's own number.
                    iTab = Convert.ToInt16(strSelectedTabName);
                    while (toContinueReOrg)
                    {
                        toChange = true;
                        int iPassStartNumber = iTab;
                        for (int iTabLoop = 0; iTabLoop < iTabCount; iTabLoop++)
                        {

                            strTabName = utabctrlProfile.Tabs[iTabLoop].Text;
                            strOriginalTabName = strTabName;

                            if (strTabName.Contains("Profile"))
                            {

                                strTabName = strTabName.Replace(strSelectedTabNameProp, "");
                                if (strTabName.Contains("("))
                                {
                                    strTabName = strTabName.Remove(strTabName.IndexOf('('));
                                }

                            }
                            try
                            {
                                iTabNumber = Convert.ToInt16(strTabName);
                            }
                            catch
                            {
                                iTabNumber = -1;
                            }
                            if (iTabNumber != -1)
                            {
                                iTabNumber = Convert.ToInt16(strTabName);
                                //K: 3/10 - Saved profiie will have info about date. So will give different number.
                                if (!dictStatusOfOpenProfiles[utabctrlProfile.Tabs[iTabLoop].Key].eSearchOption.Equals(eSearchOptionClicked.SAVE_SEARCH))
                                {
                                    // Example: for "Profile 2", with other tabs "Profile 3 (x)"
                                    // and "Profile 4", the first becomes "Profile 2 (x)" and the
                                    // second "Profile 3". iTab ends at 4, so this method returns
                                    // "Profile 4".
                                    if ((iTab + 1) == iTabNumber)
                                    {//K: 1/10 - Saved profile will have info in name. For actual Profilename, need to extrat first part of profile name
                                        PxDotNetNewsHeadlines dotNetNextHeadlines = (PxDotNetNewsHeadlines)utabctrlProfile.Tabs[iTabLoop].TabPage.Controls[utabctrlProfile.Tabs[iTabLoop].Key];

                                        // Only the base name is written: any suffix on the name
                                        // being handed down is cut and trimmed first.
                                        if (strTempTabname.Contains("("))
                                        {
                                            strTempTabname = strTempTabname.Remove(strTempTabname.IndexOf('('));
                                            strTempTabname = strTempTabname.Trim();
                                        }
                                        // The tab text starts with its TabName "Profile N", so
                                        // the suffix is the text after that name, whatever the
                                        // number of digits.
                                        strExtractedInfo = utabctrlProfile.Tabs[iTabLoop].Text.Substring(dotNetNextHeadlines.TabName.Length);
                                        utabctrlProfile.Tabs[iTabLoop].Text = strTempTabname + strExtractedInfo;
                                        dotNetNextHeadlines.TabName = strTempTabname;
                                        strSelectedTabName = strTempTabname;
                                        // The renamed tab's old text, suffix included, becomes the
                                        // name for the next link in the chain.
                                        strTempTabname = strOriginalTabName;
                                        iTab = iTabNumber;
                                    }
                                    else if ((iTab + 1) < iTabNumber)
                                    {
                                        toChange = false;
                                    }
                                    if (iTabLoop == iTabCount - 1) { toContinueReOrg = false; }
                                }
                            }

                        }
                        if (toChange || iTab == iPassStartNumber)
                        {
                            break;
                        }
                    }

                }
            }

            catch (Exception ExceptionSource)
            {
                string strLogString = String.Format(strLogFormat, "PxDotNetNewsReader::GetNewProfileNameForDupName", ExceptionSource.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_TRACE_POSITION_CALC_ERROR, strLogString);
                return GetNewNameForDupName(strSelectedTabNameProp, true);
            }

            // Reached only when no exception occurred. iTab holds the number from whichever branch
            // ran, such as 4 giving "Profile 4".
            strSelectedTabNameProp = strSelectedTabNameProp + " " + iTab;
            strSelectedTabNameProp = strSelectedTabNameProp.Trim();
            // For the tab with key strkey, this method sets only TabName, not the tab's text.
            dotNetNewsHeadlines.TabName = strSelectedTabNameProp;

            return strSelectedTabNameProp;
        }
        //Related to Update News Filters
        public void OnNewsCodeListUpdate(string strCodeID)
        {
            if (strCodeID.Equals("NEWS_TYPE")) //News Type
            {
                AddItemToList(eListToUpdate.NEWS_TYPE);
                PxDotNetNewsReader.structProfile structObject = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];

                // Every item is checked first, so a profile whose stored value starts with "All"
                // ends up fully checked; SetCheckedList leaves the list as it is in that case.
                for (int iItem = 0; iItem < chkdlstNewsTypes.Items.Count; iItem++)
                {
                    chkdlstNewsTypes.SetItemChecked(iItem, true);
                }
                SetCheckedList(structObject.strNewsTypes, chkNewsTypes, chkdlstNewsTypes, uddbtnNewsTypes);

            }
            else if (strCodeID.Equals(STR_SECTORS)) //SECTORS
            {
                AddItemToList(eListToUpdate.SECTOR);
                structProfile structObject = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];

                if (structObject.strSector.Length > 0)
                {
                    string[] arrstr = null;
                    arrstr = structObject.strSector.Split(strCommaSeparator, StringSplitOptions.RemoveEmptyEntries);

                    // Only the first comma-separated entry decides between "All", "None" and an
                    // explicit list of sectors.
                    if (arrstr[0].Equals("All"))
                    {
                        IterateAllNodes(utreeSector, CheckState.Checked, false);
                        // With every node checked, the selected-node count is set to the total
                        // number of sector options.
                        structObject.iSelectedNodeSector = iTotalSectorsOptions;
                    }
                    else if (arrstr[0].Equals("None"))
                    {
                        chkSector.Checked = false;
                        uddbtnSector.Text = "None";
                        IterateAllNodes(utreeSector, CheckState.Unchecked, false);

                    }
                    else
                    {
                        string strNodeTextBuffer = string.Empty;

                        chkSector.Checked = false;
                        // SetNodeStatus checks the listed nodes, updates the selected-node count
                        // through ref and returns the text for the drop-down button.
                        SetNodeStatus(utreeSector, structObject.strSector, ref structObject.iSelectedNodeSector, out strNodeTextBuffer);
                        uddbtnSector.Text = strNodeTextBuffer;
                    }
                }
            }
            AddItemToList(eListToUpdate.PROVIDER);
            structProfile structObject1 = dictStatusOfOpenProfiles[utabctrlProfile.SelectedTab.Key];
            // Provider choices are re-applied only when the profile has a stored provider string.
            // Otherwise the tree stays as AddItemToList rebuilt it.
            if (!string.IsNullOrEmpty(structObject1.strProviders) && structObject1.strProviders.Length > 0)
            {
                string[] arrstr1 = null;
                arrstr1 = structObject1.strProviders.Split(strCommaSeparator, StringSplitOptions.RemoveEmptyEntries);

                if (arrstr1[0].Equals("All"))
                {
                    IterateAllNodes(utreeProvider, CheckState.Checked, false);
                    structObject1.iSelectedNodeProvider = iTotalProvidersOption;
                }
                else if (arrstr1[0].Equals("None"))
                {
                    chkProviders.Checked = false;
                    uddbtnProvider.Text = "None";
                    IterateAllNodes(utreeProvider, CheckState.Unchecked, false);

                }
                else
                {
                    string strNodeTextBuffer = string.Empty;
                    chkProviders.Checked = false;
                    SetNodeStatus(utreeProvider, structObject1.strProviders, ref structObject1.iSelectedNodeProvider, out strNodeTextBuffer);
                    uddbtnProvider.Text = strNodeTextBuffer;
                }
            }
        }
        /// <summary>
        /// Applies a comma-separated selection to a checked list box, its "All" check box and its
        /// drop-down button. Example: "A,Z,C" with items "C" and "A" unchecks everything, checks
        /// "A" and "C", and shows "A", the first listed entry that matched. An empty string changes
        /// nothing, and a first entry of "All" leaves the list untouched.
        /// </summary>
        private void SetCheckedList(string strToSet, CheckBox chkAllOption, CheckedListBox chkdlstList, UltraDropDownButton uddbtnList)
        {
            string[] arrstr = null;
            if (strToSet.Length > 0)
            {
                arrstr = strToSet.Split(strCommaSeparator, StringSplitOptions.RemoveEmptyEntries);
                if (arrstr.Length > 0)
                {
                    if (!arrstr[0].Equals("All"))
                    {
                        chkAllOption.Checked = false;
                        uddbtnList.Text = "";
                        // CheckedIndices is copied into an ArrayList first, because unchecking
                        // items changes that collection while it is being enumerated.
                        foreach (int item in new System.Collections.ArrayList(chkdlstList.CheckedIndices))
                        {
                            chkdlstList.SetItemChecked(item, false);
                        }
                    }

                    // "None" leaves every item unchecked and shows "None" on the button.
                    if (arrstr[0].Equals("None"))
                    {
                        uddbtnList.Text = "None";
                        return;
                    }

                    if (!arrstr[0].Equals("All"))
                    {
                        bool blStatus = false;
                        if (chkdlstList.Items.Count > 0)
                        {
                            for (int i = 0; i < arrstr.Length; i++)
                            {
                                // Items are matched by exact text, and entries with no matching
                                // item are skipped.
                                int index = chkdlstList.Items.IndexOf(arrstr[i]);
                                if (index > -1)
                                {
                                    chkdlstList.SetItemChecked(index, true);
                                    if (!blStatus)
                                    {
                                        uddbtnList.Text = arrstr[i];
                                        blStatus = true;
                                    }
                                }
                            }
                        }
                    }

                }
            }

        }
        /// <summary>
        /// On a right-click on a saved-search menu item, shows a context menu with one "Delete"
        /// item at the cursor.
        /// </summary>
        private void OnTlStpMnItmSavedSearchMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ContextMenuStrip menu = new ContextMenuStrip();

                menu.Items.Add("Delete");

                Point ptBuffer = MousePosition;
                // Auto-close is turned off while the context menu is shown, so the saved-searches
                // drop-down does not close, and it is turned back on right after.
                tlStpMnItmSavedSearches.DropDown.AutoClose = false;
                menu.Show(ptBuffer.X, ptBuffer.Y);
                menu.Update();
                tlStpMnItmSavedSearches.DropDown.AutoClose = true;

                // OnTlStpMnItmDeleteClick reads the clicked saved-search item back from Tag.
                menu.Tag = sender;
                menu.ItemClicked += new ToolStripItemClickedEventHandler(OnTlStpMnItmDeleteClick);
                // The menu is disposed once it has closed and its click has been handled.
                menu.Closed += delegate { BeginInvoke(new MethodInvoker(menu.Dispose)); };
            }
        }
        private void OnTlStpMnItmDeleteClick(object sender, ToolStripItemClickedEventArgs e)
        {
            // Every click on this menu deletes, since "Delete" is its only item. The menu item's
            // Name is the key used both to remove it from the drop-down and in DeleteProfile.
            ToolStripMenuItem tsmiBuffer = (ToolStripMenuItem)((ContextMenuStrip)sender).Tag;
            tlStpMnItmSavedSearches.DropDownItems.RemoveByKey(tsmiBuffer.Name);
            DeleteProfile(tsmiBuffer.Name);
        }

        /// <summary>
        /// On a right-click on a saved-story menu item, shows a "Delete" and "Rename" context menu
        /// at the cursor, with the story item kept in Tag.
        /// </summary>
        private void OnTlStpMnItmSavedStoryMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ContextMenuStrip menu = new ContextMenuStrip();

                menu.Items.Add("Delete");
                menu.Items.Add("Rename");

                Point ptBuffer = MousePosition;
                // As with saved searches, the saved-stories drop-down is kept open while the
                // context menu is shown.
                tlStpMnItmSavedStories.DropDown.AutoClose = false;
                menu.Show(ptBuffer.X, ptBuffer.Y);
                menu.Update();
                tlStpMnItmSavedStories.DropDown.AutoClose = true;

                menu.Tag = sender;
                menu.ItemClicked += new ToolStripItemClickedEventHandler(OnTlStpMnItmSavedStoryRightClick);
                // The menu is disposed once it has closed and its click has been handled.
                menu.Closed += delegate { BeginInvoke(new MethodInvoker(menu.Dispose)); };
            }

        }
        private void OnTlStpMnItmSavedStoryRightClick(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ToolStripMenuItem tsmiBuffer = (ToolStripMenuItem)((ContextMenuStrip)sender).Tag;
                // Dispatch uses the item text, so these labels must match the strings added in
                // OnTlStpMnItmSavedStoryMouseDown.
                switch (e.ClickedItem.ToString())
                {
                    case "Delete":
                        tlStpMnItmSavedStories.DropDownItems.RemoveByKey(tsmiBuffer.Name);
                        DeleteStory(tsmiBuffer.Name);
                        break;
                    case "Rename":
                        // This fills stRenameStory before the dialog opens, so RenameStoriesClick
                        // can use it.
                        GetRenameStoryDetails(tsmiBuffer.Name, ref stRenameStory);
                        tlStpMnItmSavedStories.DropDown.Close();
                        InputBox objInputBox = new InputBox();
                        // The input box opens with the story item's Name. Cancel or empty text
                        // leaves the story unchanged.
                        InputBoxResult RenameResult = objInputBox.Show(tsmiBuffer.Name);
                        if (RenameResult.OK == true && !string.IsNullOrEmpty(RenameResult.Text))
                        {
                            RenameStoriesClick(RenameResult.Text);
                        }
                        // The input box is disposed whether or not the rename went ahead. If a
                        // call before it throws, the catch logs the error instead.
                        objInputBox.Dispose();
                        break;
                }
            }
            catch (Exception ExceptionSource)
            {
                string strLogString = String.Format(strLogFormat, "PxDotNetNewsReader::OnTlStpMnItmSavedStoryRightClick", ExceptionSource.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_TRACE_POSITION_CALC_ERROR, strLogString);
            }
        }
        /// <summary>
        /// Rewrites both ref strings in place for display. Symbols lose everything from their last
        /// dot and are joined with commas, and a packed timestamp becomes two pairs of digits
        /// joined by "/" followed by a 12-hour time. An exception is logged and leaves unprocessed
        /// strings as they were. The symbol list may already be rewritten when the time part fails.
        /// </summary>
        private void FormatHeadlineInfo(ref string strSymbolList, ref string strDateTime)
        {
            try
            {
                if (strSymbolList.Length > 0)
                {
                    string strSymbol = null;
                    // Example: "A.N;B;;C.X.Y" becomes "A,B,C.X". A list with no non-empty token
                    // leaves strSymbol null, so strSymbolList becomes null.
                    foreach (string strToken in strSymbolList.Split(CHR_SEMICOLON))
                    {
                        if (strToken.Length > 0)
                        {
                            string strTokenSymbol;
                            int iDotIndex = strToken.LastIndexOf(".");
                            // A dot at position 0 is kept, because only iDotIndex > 0 strips the
                            // suffix.
                            if (iDotIndex > 0)
                            {
                                strTokenSymbol = strToken.Substring(0, iDotIndex);
                            }
                            else
                            {
                                strTokenSymbol = strToken;
                            }
                            if (!string.IsNullOrEmpty(strTokenSymbol))
                            {
                                if (!string.IsNullOrEmpty(strSymbol))
                                {
                                    strSymbol = strSymbol + ',';
                                }
                                strSymbol = strSymbol + strTokenSymbol;
                            }

                        }

                    }
                    strSymbolList = strSymbol;
                }

                if (strDateTime.Length > 0)
                {
                    string strDate = null;
                    // Characters 0–3 are skipped, 4–7 give the two pairs, 8–9 the hour and 10–11
                    // the minute. A string shorter than 12 characters throws, the error is logged,
                    // and strDateTime is left unchanged.
                    string strTime = strDateTime.Substring(4);

                    strDate = strTime.Substring(0, 2);
                    strDate += "/";
                    strDate += strTime.Substring(2, 2);
                    strDate += " ";

                    // Example: "000003051435" gives "03/05 02", then the first strColonSeparator
                    // entry, "35" and STR_PM.
                    string strHr = strDateTime.Substring(8, 2);
                    if (strHr.Length > 0 && strTime.Length > 0)
                    {
                        if (Convert.ToInt32(strHr) >= 12)
                        {
                            // For hours 13–23, 12 is subtracted and the result padded to two
                            // digits, so 14 gives "02". Hour 12 stays 12 with PM.
                            strHr = (Convert.ToInt32(strHr) != 12) ? Convert.ToString(Convert.ToInt32(strHr) - 12) : strHr;
                            strHr = (strHr.Length == 1) ? "0" + strHr : strHr;
                            strDate += strHr;
                            strDate += strColonSeparator[0] + strTime.Substring(6, 2) + STR_PM;
                        }
                        else
                        {
                            // Hour 00 is shown as 12 with AM. Hours 01–11 keep their leading zero,
                            // such as "09".
                            strHr = (Convert.ToInt32(strHr) == 0) ? "12" : strHr;
                            strDate += strHr;
                            strDate += strColonSeparator[0] + strTime.Substring(6, 2) + STR_AM;
                        }
                        strDateTime = strDate;
                    }
                }

            }
            catch (Exception ExceptionSource)
            {
                string strLogString = String.Format(strLogFormat, "PxDotNetNewsReader::FormatHeadlineInfo", ExceptionSource.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_TRACE_POSITION_CALC_ERROR, strLogString);
            }
        }
        /// <summary>
        /// Returns the text before the first comma, so "A,B" gives "A". A string without a comma is
        /// returned whole, and an empty string gives null.
        /// </summary>
        public string ExtractFirstSymbol(string strSymbol)
        {
            string strSymbl = null;
            if (strSymbol.Length > 0)
            {
                if (strSymbol.Contains(strCommaSeparator[0]))
                {
                    strSymbl = strSymbol.Substring(0, strSymbol.IndexOf(','));

                }
                else
                {
                    strSymbl = strSymbol;
                }
            }
            return (strSymbl);
        }
        //4564- Handle OnNewsHeadlineUpdateComplete calls.
        public void OnNewsHeadlineUpdateComplete(string strKey)
        {
            // Keys of tabs that do not exist are ignored. For other keys the work is posted with
            // BeginInvoke onto the form's thread and runs later, not within this call.
            if (utabctrlProfile.Tabs.Exists(strKey))
            {
                NewsHeadlineUpdateCompleteDelegate d = new NewsHeadlineUpdateCompleteDelegate(NewsHeadlineUpdateCompleteProcessor);
                this.BeginInvoke(d, new object[] { strKey });
            }
        }

        private void NewsHeadlineUpdateCompleteProcessor(string strKey)
        {
            try
            {

                // The tab can be closed before this posted call runs. Then the lookup throws and
                // the error is logged.
                PxDotNetNewsHeadlines dotNetNewsHeadlines = (PxDotNetNewsHeadlines)utabctrlProfile.Tabs[strKey].TabPage.Controls[strKey];
                UltraGrid ugrid = dotNetNewsHeadlines.GetHeadlineGrid();

                // The Trade column shows its cell buttons at all times, not only while a cell is
                // being edited.
                ugrid.DisplayLayout.Bands[0].Columns["Trade"].ButtonDisplayStyle = ButtonDisplayStyle.Always;

                ugrid.DisplayLayout.Bands[0].Columns["DateTime"].SortIndicator = SortIndicator.None;
                ugrid.DisplayLayout.Bands[0].Columns["Headline"].SortIndicator = SortIndicator.None;
                // Of these three columns, only SortDateTime keeps a sort indicator, set to
                // descending.
                ugrid.DisplayLayout.Bands[0].Columns["SortDateTime"].SortIndicator = SortIndicator.Descending;


                // The first row is made active. With no rows this throws, the catch logs it, and
                // no story is requested.
                ugrid.Rows[0].Activate();
                // A story is requested only for the tab that is currently active, and only when
                // its active row's ResourceID is not STR_DUMMYID.
                if (utabctrlProfile.ActiveTab.Key.Equals(strKey))
                {
                    if (dotNetNewsHeadlines.GetHeadlineGrid().ActiveRow != null)
                    {
                        string strStoryId = (string)dotNetNewsHeadlines.GetHeadlineGrid().ActiveRow.GetCellValue(dotNetNewsHeadlines.GetHeadlineGrid().ActiveRow.Cells["ResourceID"].Column);
                        if (!strStoryId.Equals(STR_DUMMYID))
                        {
                            // The request carries the selected tab's key together with the active
                            // row's story ID and headline, all read from the grid cells.
                            NETDataEngine.IPxComDictionary dictStoryDetails = (NETDataEngine.IPxComDictionary)new NETPxCOMUtilities.FPxComDictionaryClass();
                            dictStoryDetails.Insert("REQUEST_KEY", utabctrlProfile.SelectedTab.Key);
                            dictStoryDetails.Insert(STR_STORYID, dotNetNewsHeadlines.GetHeadlineGrid().ActiveRow.Cells["ResourceID"].Value.ToString() + "");
                            dictStoryDetails.Insert(STR_HEADLINE, dotNetNewsHeadlines.GetHeadlineGrid().ActiveRow.Cells["Headline"].Value.ToString() + "");

                            spStreamingNewsSvc.RequestNewsStory(dictStoryDetails);
                        }
                    }
                }
            }
            catch (Exception ExceptionSource)
            {
                string strLogString = String.Format(strLogFormat, "PxDotNetNewsReader::OnNewsHeadlineUpdateComplete", ExceptionSource.Message);
                m_IPxTrace.PrintCMask(MaskFlags.MASK_TRACE_POSITION_CALC_ERROR, strLogString);
            }

        }
        #endregion
    }
}
