using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using NETDataEngine;
using System.Drawing.Drawing2D;
using Infragistics.Shared;
using Infragistics.Win.Misc;

namespace ZenleVan
{
    public partial class PxDotNetNewsReader : System.Windows.Forms.UserControl, IPxDotNetNewsReader, IPxPreferenceServiceEvents
    {
            #region FORM TO ADD NEW SEARCH CRITERIA WHILE RENAMING NEWS STORIES

            public partial class InputBox : System.Windows.Forms.Form
            {
                /// <summary>
                /// Releases the designer components and then chains to the base form, so the
                /// dialog's controls and handles go away with it.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                    if (disposing)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                            // A full collection is forced only when there were components to
                            // dispose. It runs on every Dispose(true) call that reaches this
                            // branch.
                            System.GC.Collect();
                        }
                        // The hidden reader that lent its rename controls goes with the dialog.
                        objParentNewsReader.Dispose();
                    }
                    base.Dispose(disposing);
                    // Finalization is suppressed even when Dispose is entered with disposing
                    // false, so no finalizer runs for this instance after any Dispose call.
                    System.GC.SuppressFinalize(this);
                }

                /// <summary>
                /// Shows the rename dialog modally and returns the entered name. The result has OK
                /// false and a null Text unless the dialog closes with DialogResult.OK.
                /// </summary>
                public InputBoxResult Show(string defaultResponse)
                {
                    InputBoxResult result = new InputBoxResult();
                    try
                    {

                        // The text box belongs to the parent news reader, not to this form, so
                        // objParentNewsReader must be set before Show is called. If it is null,
                        // the NullReferenceException lands in the catch below, and logging through
                        // the parent again throws out of this method.
                        objParentNewsReader.utxtRenameStoryName.Text = defaultResponse;
                        // Blocks until the dialog closes. Only an OK result copies the text, so
                        // closing by any other path leaves result.OK false.
                        DialogResult dlgResult = this.ShowDialog();
                        if (dlgResult == DialogResult.OK)
                        {
                            // Reads the untrimmed text. The trimmed copy is only used for
                            // validation in the click and text-changed handlers, so leading and
                            // trailing spaces reach the caller.
                            result.Text = objParentNewsReader.utxtRenameStoryName.Text;
                            result.OK = true;
                        }
                        return result;
                    }
                    catch (Exception ex)
                    {
                        // The logged method name here is the cancel handler's name, so a trace
                        // entry from Show reads as if it came from OnUbtnCancelRenameStoryClick.
                        string strTrace = string.Format(objParentNewsReader.strLogFormat, "PxDotNetNewsHeadlines.InputBox::OnUbtnCancelRenameStoryClick", ex.Message);
                        objParentNewsReader.m_IPxTrace.PrintCMask(MaskFlags.cmaskOnlyForDebugging, strTrace);
                    }
                    return result;
                }

                /// <summary>
                /// Closes the dialog only when the name has visible characters. For example, "   "
                /// trims to empty and the dialog stays open. The returned DialogResult then depends
                /// on the button's DialogResult setting.
                /// </summary>
                private void OnUbtnRenameStoriesClick(object sender, System.EventArgs e)
                {
                    try
                    {
                        string strInput = objParentNewsReader.utxtRenameStoryName.Text;
                        strInput = strInput.Trim();
                        if (!String.IsNullOrEmpty(strInput))
                        {
                            this.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        string strTrace = string.Format(objParentNewsReader.strLogFormat, "PxDotNetNewsHeadlines.InputBox::OnUbtnRenameStoriesClick", ex.Message);
                        objParentNewsReader.m_IPxTrace.PrintCMask(MaskFlags.cmaskOnlyForDebugging, strTrace);
                    }
                }

                /// <summary>
                /// Closes first and then resets the parent's rename state, so the parent's
                /// InitRenameStoryStruct runs after the modal loop has been told to end.
                /// </summary>
                private void OnUbtnCancelRenameStoryClick(object sender, System.EventArgs e)
                {
                    try
                    {
                        this.Close();
                        objParentNewsReader.InitRenameStoryStruct();
                    }
                    catch (Exception ex)
                    {
                        string strTrace = string.Format(objParentNewsReader.strLogFormat, "PxDotNetNewsHeadlines.InputBox::OnUbtnCancelRenameStoryClick", ex.Message);
                        objParentNewsReader.m_IPxTrace.PrintCMask(MaskFlags.cmaskOnlyForDebugging, strTrace);
                    }
                }

                /// <summary>
                /// Keeps the rename button disabled while the name is empty or whitespace only,
                /// matching the check in OnUbtnRenameStoriesClick.
                /// </summary>
                private void OnUtxtRenameStoryNameTextChanged(object sender, System.EventArgs e)
                {
                    string strName = objParentNewsReader.utxtRenameStoryName.Text;
                    strName = strName.Trim();
                    if (string.IsNullOrEmpty(strName))
                    {
                        objParentNewsReader.ubtnRenameStories.Enabled = false;
                    }
                    else
                    {
                        objParentNewsReader.ubtnRenameStories.Enabled = true;
                    }
                }
            }

            #endregion

            //structure to input box result
            public struct InputBoxResult
            {
                /// <summary>
                /// True only when the dialog closed with DialogResult.OK. Text is meaningful only
                /// in that case and is null otherwise.
                /// </summary>
                public bool OK;
                public string Text;
            }

            #region Events

            /// <summary>
            /// This event informs event sinks to create news tool window for the
            /// given arguments
            /// </summary>			
            /// <param name="bInitOnce">
            /// TRUE if initial search, FALSE otherwise.
            /// </param>
            /// <param name="strSymbol">
            /// Symbol to base news search on.
            /// </param>
            /// <param name="strNewsType">
            /// News Type to base news search on.
            /// </param>
            /// <param name="strSector">
            /// Sector to base news search on.
            /// </param>
            /// <param name="strQuickSearch">
            /// Quick search text.
            /// </param>
            public delegate void OpenNewsToolDelegate(bool bInitOnce,
                                                            string strSymbol,
                                                            string strNewsType,
                                                            string strSector,
                                                            string strQuickSearch);

            #endregion Events

            #region Delegates

            /// <summary>
            /// Updates the current view of a news headline.
            /// </summary>
            /// <param name="szKey">
            /// Story ID
            /// </param>
            /// <param name="szFilter">
            /// Filter
            /// </param>    
            /// <param name="szStoryID">
            /// Story ID
            /// </param>
            /// <param name="szDateTime">
            /// Date and time
            /// </param>
            /// <param name="szSymbolList">
            /// DJSymbol
            /// </param>
            /// <param name="szHeadLine">
            /// Headline
            /// </param>
            /// <param name="szProvider">
            /// Source
            /// </param>
            /// <param name="szSynopsis">
            /// Synopsis
            /// </param>
            public delegate void NewsHeadlineUpdateDelegate(string szKey,
                                                            string szFilter,
                                                            string szStoryID,
                                                            string szDateTime,
                                                            string szSymbolList,
                                                            string szHeadLine,
                                                            string szProvider,
                                                            string szSynopsis,
                                                            string strStoryShown);
            /// <summary>
            /// news history icon update
            /// </summary>
            /// <param name="szKey">
            /// Story ID
            /// </param>
            /// <param name="szFilter">
            /// Filter
            /// </param>    
            /// <param name="szStoryID">
            /// Story ID
            /// </param>
            /// <param name="szDateTime">
            /// Time
            /// </param>
            /// <param name="szSymbolList">
            /// DJSymbol
            /// </param>
            /// <param name="szHeadLine">
            /// Headline
            /// </param>
            /// <param name="szProvider">
            /// Source
            /// </param>
            /// <param name="szSynopsis">
            /// Synopsis
            /// </param>
            public delegate void NewsHistoryHeadlineUpdateDelegate(string szKey,
                                                                   string szFilter,
                                                                   string szStoryID,
                                                                   string szDateTime,
                                                                   string szSymbolList,
                                                                   string szHeadLine,
                                                                   string szProvider,
                                                                   string szSynopsis,
                                                                   string strStoryShown);

            /// <summary>
            /// This event informs event sinks that any headlines update for the news header have been completed.
            /// </summary>
            /// <param name="strKey">
            /// Identifies the headlines channel that has been completed
            /// </param>
            public delegate void NewsHeadlineUpdateCompleteDelegate(string strKey);

            /// <summary>
            /// The news connection status has changed; https, connection ,stop connection code
            /// sends news status code to update the conditions.
            /// </summary>
            /// <param name="newStatus">
            /// Current News Status
            /// </param>
            /// <seealso cref="NETDataEngine.NewsStatusCodes"/>
            public delegate void NewsStatusUpdateDelegate(NewsStatusCodes newStatus);

            /// <summary>
            /// The full http/fsn based story is ready to be displayed.
            /// </summary>
            /// <param name="strStoryID">
            /// DJ story identifier
            /// </param>
            /// <param name="strNewStoryXml">
            /// News story text in xml form
            /// </param>
            /// <param name="strSymbolList">
            /// Symbol associated with this story
            /// </param>
            /// <param name="strNewsType">
            /// News type associated with this story
            /// </param>
            /// <param name="strSectors">
            /// Sectors associated with this story
            /// </param>
            /// <param name="strHeadline">
            /// Headline associated with this story
            /// </param>
            /// <param name="strKeywords">
            /// Keywords associated with this story
            /// </param>
            public delegate void NewsStoryUpdateDelegate(string strStoryID, string strNewStoryXml,
                                                            string strSymbolList, string strNewsType,
                                                            string strSectors, string strHeadline,
                                                            string strKeywords);
            /// <summary>
            /// A story that was previously requested failed for some reason
            /// </summary>
            /// <param name="sStoryID">
            /// Story id
            /// </param>
            /// <param name="sErrorText">
            /// The error message explaining why
            /// </param>
            public delegate void NewsStoryFailedDelegate(string sStoryID, string sErrorText);

            /// <summary>
            /// The request the user made to do symbol translation has failed.
            /// </summary>
            /// <param name="strSymbols">
            ///The symbol requested and now failed.
            /// </param>
            /// <param name="sErrorCode">
            /// Error Code
            /// </param>
            /// <param name="sErrorDesc">
            /// Error Description
            /// </param>
            public delegate void SymbolTranslationFailedDelegate(string strSymbols, string sErrorCode, string sErrorDesc);

            /// <summary>
            /// The request the user made to translate a certain symbol is successful.
            /// </summary>
            /// <param name="strSymbols">
            /// The symbol requested.
            /// </param>
            /// <param name="strSubjectlist">
            /// Subject list information.
            /// </param>
            public delegate void SymbolTranslationSuccessDelegate(string strSymbols, string strSubjectlist);

            #endregion Delegates

            #region Structures

            /// <summary>
            /// Selects which filter list to refresh. ALL follows SECTOR and is the value 3.
            /// </summary>
            enum eListToUpdate
            {
                PROVIDER = 0,
                NEWS_TYPE,
                SECTOR,
                ALL
            };

            /// <summary>
            /// Explicit values fix the meaning of each member when it is stored or passed as an
            /// integer. Reordering the members would leave those values unchanged.
            /// </summary>
            public enum eSearchCriteria
            {
               NEXT_HISTORICAL_SEARCH = 0,
               UPDATE_NEWS_MANUALLY = 1,
               HISTORICAL_SEARCH = 2
            }

            /// <summary>
            /// Snapshot of one tree node's display state, so it can be restored after the tree is
            /// rebuilt.
            /// </summary>
            public struct structNodeStatus
            {
                public bool bExpanded;//node is in expanded state or not
                public bool bCheckBoxState; //to find whether the check box associated to the node is checked or not
                public bool bHasChild;//to find out whether the node has child or not
                /// <summary>
                /// Holds the child index as a string, not as a number.
                /// </summary>
                public string strChildInfo;//this is for child index
            }

            /// <summary>
            /// Identifies which search entry point started a search. The values run 0 to 4 in
            /// declaration order, so inserting a member shifts every later value.
            /// </summary>
            internal enum eSearchOptionClicked
            {
                QUICK_SEARCH = 0,
                SAVE_SEARCH,
                MAIN_SEARCH,
                ADVANCED_SEARCH,
                NEW_TAB
            }

            /// <summary>
            /// Where a context menu request comes from; any other value removes the menu.
            /// </summary>
            internal enum eFromWhere
            {
                fromProfileTab = 1,
                fromProfileTabMouseDown
            }
            #endregion
            
            #region STRUCTURE FOR SPLITTER UPDATE
            /// <summary>
            /// Used during splitter value updation
            /// </summary>
            
            struct StructSplitterParameter
            {
                /// <summary>
                /// Height of the splitter area, used together with iProfileSize when the splitter
                /// position is recomputed.
                /// </summary>
                public int iSplitterHeight;
                /// <summary>
                /// Size of the profile pane that sits alongside the splitter.
                /// </summary>
                public int iProfileSize;   
            }
            #endregion
    }
}
