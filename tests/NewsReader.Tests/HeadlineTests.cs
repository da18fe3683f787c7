/*
 * The tests drive the news reader inside a TestHost, each body run through Ui.Run, and check what
 * a user would see: grid rows, headline texts, tab titles, the story pane's HTML, menu states and
 * the messages the host collects. Actions go in as a user would cause them: the reader's event
 * handlers called by name, mouse events on rows and tabs, scroll bar and column header events
 * raised by reflection, and new stories appended to stories.txt in the data folder followed by a
 * manual update request. Tests wait for a condition with Ui.Pump or with Ui.Settle before
 * asserting. They read results back from the grid, the tab control, the news service's events or
 * the saved preferences.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NETPxCOMUtilities;
using Xunit;

namespace NewsReader.Tests
{
    /// <summary>
    /// The news reader's headlines, stories, tabs, paging, sorting and close, in the example host
    /// on the stand-in engine.
    /// </summary>
    public class HeadlineTests
    {
        /// <summary>Clicks a menu item of the news reader through its handler.</summary>
        private static void Click(TestHost host, string strHandler)
        {
            // The handler is looked up by name on the reader and gets a null sender with
            // EventArgs.Empty; the Ui.Settle(200) after it is what lets callers assert straight
            // after Click with no wait of their own.
            Ui.Call(host.Reader, strHandler, null, EventArgs.Empty);
            Ui.Settle(200);
        }

        /// <summary>A left click on a headline of the selected tab.</summary>
        private static void SelectRow(TestHost host, int iRow)
        {
            // Down, up and click follow in the order a real click raises them, each with the row
            // index and the Headline column.
            host.Mouse("OnMouseDown", iRow, "Headline");
            host.Mouse("OnMouseUp", iRow, "Headline");
            host.Mouse("OnMouseClick", iRow, "Headline");
        }

        private static T Field<T>(TestHost host, string strField)
        {
            // Reads a private member of the reader by name, such as a menu item or editor that the
            // test then checks or drives.
            return Ui.Field<T>(host.Reader, strField);
        }

        private static List<string> Column(TestHost host, string strColumn)
        {
            // Takes each row's cell of the given column as text in the grid's current row order,
            // so comparing the list with a sorted copy of itself checks the sort; every cell must
            // hold a value, since ToString is called on it.
            return Enumerable.Range(0, host.Grid.Rows.Count).Select(i => host.Grid.Rows[i].Cells[strColumn].Value.ToString()).ToList();
        }

        /// <summary>The story ids the engine sent and the error texts it gave, as the host forwards them.</summary>
        private static List<string> Stories(TestHost host)
        {
            // The handlers are attached when this is called, so only stories sent afterwards land
            // in the list; a failure adds "id: text", which tells a failed request apart from a
            // delivered one within the same list.
            List<string> lstStories = new List<string>();
            host.Host.NewsService.NewsStoryUpdate += (id, xml, req, syms, types, sectors, headline, keys) => lstStories.Add(id);
            host.Host.NewsService.NewsStoryFailed += (id, text, req) => lstStories.Add(id + ": " + text);
            return lstStories;
        }

        private static string Preference(TestHost host, string strKey)
        {
            string strValue;
            // DEFAULT_TABS and ACTIVE_TAB_NAME are read from the StreamingNewsTabPreferences group
            // and every other key from StreamingNewsPreferences, through a new PreferenceService
            // over the test's store folder with "|" as the separator.
            new HostServices.PreferenceService(host.StoreFolder).GetPreferencesAsStrings(strKey == "DEFAULT_TABS" || strKey == "ACTIVE_TAB_NAME" ? "StreamingNewsTabPreferences" : "StreamingNewsPreferences", strKey, out strValue, "|");
            return strValue;
        }

        private static void OpenQuickSearch(TestHost host, string strName)
        {
            // The count is taken first so the wait below can tell when exactly one tab has been
            // added.
            int iTabs = host.Tabs.Tabs.Count;
            host.Reader.OpenNewsTool(true, "", strName, "", "Y");
            // The new tab must be selected and its title must start with the name and " (", e.g.
            // "Earnings (" for Earnings, so a tab whose title has no count yet does not end the
            // wait.
            Ui.Pump(() => host.Tabs.Tabs.Count == iTabs + 1 && host.Tabs.SelectedTab.Text.StartsWith(strName + " ("));
            Ui.Settle();
        }

        [Fact]
        public void HistoryHeadlinesComeNewestFirstWithTheCountInTheTabTitle()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    // Headline News is the quick search of the news types US Markets and Top News.
                    List<string> lstTimes = Column(host, "SortDateTime");
                    // The SortDateTime texts must equal their own ordinal descending order, so
                    // newest first is checked only as far as these texts sort by time as plain
                    // strings.
                    Assert.Equal(lstTimes.OrderByDescending(t => t, StringComparer.Ordinal), lstTimes);
                    Assert.Equal(10, host.Grid.Rows.Count);
                    // The tab title carries the row count in parentheses: 10 rows give "Headline
                    // News (10)".
                    Assert.Equal("Headline News (10)", host.Tabs.SelectedTab.Text);
                    Assert.Equal("Oil producers climb as crude oil tops 90 dollars", host.Headlines[0]);
                    // One known headline of the data must be left out of this tab's results.
                    Assert.DoesNotContain("Nestle sets date for capital markets day", host.Headlines);
                    // Symbol holds a story's symbols joined by commas.
                    Assert.Equal("XOM,CVX", host.Grid.Rows[0].Cells["Symbol"].Value);
                });
            }
        }

        [Fact]
        public void StreamedHeadlineGoesToTheTabsItMatches()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    OpenQuickSearch(host, "Earnings");
                    // The Earnings row count is kept so its title can be checked unchanged after
                    // the stream.
                    int iEarnings = host.Grid.Rows.Count;
                    // Top News: Headline News has it, Earnings not.
                    StreamStory(host, "N2001|0|IBM|DJN|TOP|45|Fresh headline on IBM cloud deal|IBM signed a cloud contract.");
                    // The wait is on the Headline News title going from 10 to 11, which shows the
                    // streamed story reached that tab while Earnings is selected.
                    Ui.Pump(() => host.Tabs.Tabs[0].Text == "Headline News (11)");
                    Ui.Settle();
                    // Earnings keeps its old count, so the story was not added to every tab.
                    Assert.Equal("Earnings (" + iEarnings + ")", host.Tabs.Tabs[1].Text);
                    host.Tabs.SelectedTab = host.Tabs.Tabs[0];
                    Ui.Settle();
                    // Back on tab 0, the streamed headline is the top row, in keeping with newest
                    // first.
                    Assert.Equal("Fresh headline on IBM cloud deal", host.Headlines[0]);
                });
            }
        }

        [Fact]
        public void SelectedHeadlineIsRequestedAndItsPageGoesToTheStoryPane()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    List<string> lstStories = Stories(host);
                    SelectRow(host, 2);
                    // The click leads to the story request; the wait ends once the service reports
                    // a story or a failure.
                    Ui.Pump(() => lstStories.Count > 0);
                    Ui.Settle();
                    // Exactly one story, the one with row 2's ResourceID, is sent: selecting a row
                    // requests only that row's story.
                    Assert.Equal(new[] { host.Grid.Rows[2].Cells["ResourceID"].Value.ToString() }, lstStories);
                    // The story pane's HTML holds both the headline and text from the story's
                    // body.
                    Assert.Contains(host.Headlines[2], host.Fqw.StoryHtml);
                    Assert.Contains("Initial claims for unemployment benefits", host.Fqw.StoryHtml);
                });
            }
        }

        [Fact]
        public void StoryTheEngineCannotFindLeavesThePageAndShowsItsErrorText()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    // The page shown for the first headline is kept, to check later that the
                    // failed request leaves it in place.
                    string strPage = host.Fqw.StoryHtml;
                    Assert.Contains(host.Headlines[0], strPage);
                    List<string> lstStories = Stories(host);
                    // A headline whose story the engine no longer has.
                    Ui.Field<Infragistics.Win.UltraWinDataSource.UltraDataRow>(host.Grid.Rows[3], "<Data>k__BackingField").SetCellValue("ResourceID", "N9999");
                    Ui.Settle();
                    SelectRow(host, 3);
                    Ui.Pump(() => lstStories.Count > 0);
                    Ui.Settle();
                    // Mono's WebBrowser keeps no document: the error text goes to DocumentText.
                    Assert.Equal(new[] { "N9999: The story N9999 is not available." }, lstStories);
                    Assert.Equal(strPage, host.Fqw.StoryHtml);
                });
            }
        }

        [Fact]
        public void SearchWithNoResultShowsNoResultsUntilAMatchingHeadlineStreamsIn()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    List<string> lstStories = Stories(host);
                    // The keywords editor is set and the advanced search is clicked, which must
                    // open a second tab.
                    Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(host, "utxtKeywords").Text = "volcano";
                    Click(host, "OnUbtnAdvancedSearchClick");
                    Ui.Pump(() => host.Tabs.Tabs.Count == 2);
                    Ui.Settle();
                    // A search without results shows one placeholder row reading No Results, and
                    // the title then carries no count.
                    Assert.Equal(new[] { "No Results" }, host.Headlines);
                    Assert.Equal(host.Page.TabName, host.Tabs.SelectedTab.Text);
                    // No story is requested for the placeholder row.
                    Assert.Empty(lstStories);

                    // The headline says Volcano while the keyword is volcano, so the match has to
                    // ignore case for this test to pass.
                    StreamStory(host, "N2004|0|IBM|DJN|TOP|45|Volcano delays IBM data center shipments|Ash closed airports.");
                    Ui.Pump(() => host.Grid.Rows.Count == 1 && host.Headlines[0] != "No Results");
                    // The placeholder is gone and the title gains "(1)" for the one real row.
                    Assert.Equal(host.Page.TabName + " (1)", host.Tabs.SelectedTab.Text);
                });
            }
        }

        /// <summary>The request keys of the streamed headlines the engine sends from now on.</summary>
        private static List<string> StreamedKeys(TestHost host)
        {
            List<string> lstKeys = new List<string>();
            // Only the request key, the first of the handler's nine arguments, is kept, so a test
            // can see which tabs' requests still receive streamed headlines.
            host.Host.NewsService.NewsHeadlineUpdate += (key, filter, id, time, syms, headline, provider, synopsis, shown) => lstKeys.Add(key);
            return lstKeys;
        }

        private static void StreamStory(TestHost host, string strLine)
        {
            // The line is appended to stories.txt in the host's data folder, and the manual update
            // request with an empty dictionary is what the tests rely on to make the engine send
            // it; Ui.Settle follows so callers can check right away.
            File.AppendAllText(Path.Combine(host.DataFolder, "stories.txt"), strLine + Environment.NewLine);
            host.Host.NewsService.RequestManualUpdateNews(new FPxComDictionaryClass());
            Ui.Settle();
        }

        /// <summary>A right mouse button down on the selected tab, as before its menu opens.</summary>
        private static void RightClickTab(TestHost host)
        {
            // The sender is the tab control and the point (20, 10) lies on the tab headers; the
            // reader sets up its tab menu on this, for example whether Close Tab is enabled, which
            // is why tests call it before checking that menu.
            Ui.Call(host.Reader, "OnUtabctrlProfileMouseDown", host.Tabs, new MouseEventArgs(MouseButtons.Right, 1, 20, 10, 0));
        }

        [Fact]
        public void NewTabAndCloseTabStopTheClosedTabsProfilesAndKeepTheLastTab()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    ToolStripMenuItem mnuClose = Field<ToolStripMenuItem>(host, "tlStpMnItmCloseTabMenu");
                    RightClickTab(host);
                    // With only Headline News open, Close Tab is disabled, so the last tab cannot
                    // be closed.
                    Assert.False(mnuClose.Enabled);
                    string strHeadlineKey = host.Tabs.SelectedTab.Key;
                    OpenQuickSearch(host, "Earnings");
                    string strEarningsKey = host.Tabs.SelectedTab.Key;
                    Assert.True(mnuClose.Enabled);
                    // Listening starts after both tabs exist, so the list holds only headlines
                    // streamed from here on.
                    List<string> lstKeys = StreamedKeys(host);

                    RightClickTab(host);
                    Click(host, "OnTlStpMnItmCloseTabMenuClick");
                    RightClickTab(host);
                    Assert.Equal(1, host.Tabs.Tabs.Count);
                    Assert.Equal("Headline News (10)", host.Tabs.Tabs[0].Text);
                    Assert.False(mnuClose.Enabled);
                    // A story streamed after the close reaches only the Headline News request key,
                    // not the closed Earnings one, so closing stopped that tab's profiles.
                    StreamStory(host, "N2002|0|IBM|BW|ERN TOP|45|IBM beats estimates again|Revenue rose.");
                    Assert.Equal(new[] { strHeadlineKey }, lstKeys);

                    Click(host, "OnTlStpMnItmNewTabClick");
                    Assert.Equal(2, host.Tabs.Tabs.Count);
                    // A new tab is titled "new tab" with no count and shows the No Results
                    // placeholder until a search fills it.
                    Assert.Equal("new tab", host.Tabs.SelectedTab.Text);
                    Assert.Equal(new[] { "No Results" }, host.Headlines);
                    Assert.True(mnuClose.Enabled);
                });
            }
        }

        /// <summary>Starts the host with the configuration's maximum number of tabs set.</summary>
        private static void StartWithMaxTabs(TestHost host, string strMaxTabs)
        {
            // The defaults are copied into a new dictionary, so the shared DefaultApplicationItems
            // stay unchanged for other tests.
            Dictionary<string, string> dictItems = new Dictionary<string, string>(TestHost.DefaultApplicationItems);
            // The limit goes in as text under the STREAMING_NEWS/STREAMING_MAX_TABS item.
            dictItems["STREAMING_NEWS/STREAMING_MAX_TABS"] = strMaxTabs;
            host.Start(dictItems);
        }

        [Fact]
        public void TabPastTheMaximumIsRefusedWithAMessage()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    StartWithMaxTabs(host, "2");
                    Click(host, "OnTlStpMnItmNewTabClick");
                    // With a limit of 2 the first New Tab makes the second tab, and this second
                    // one is refused with a single message that states the limit.
                    Click(host, "OnTlStpMnItmNewTabClick");
                    Ui.Pump(() => host.Messages.Count > 0);
                    Assert.Equal(2, host.Tabs.Tabs.Count);
                    Assert.Contains("The maximum number of 2 tabs has been reached", host.Messages.Single());
                });
            }
        }

        [Fact]
        public void NewTabEverySearchIsSavedAndDecidesWhetherASearchReusesTheTab()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    Click(host, "OnTlStpMnItmNewTabClick");
                    Click(host, "OnTlStpMnItmNewTabEverySearchClick");
                    Assert.True(Field<ToolStripMenuItem>(host, "tlStpMnItmNewTabEverySearch").Checked);
                    // Turning the option on checks its menu item and stores Y, and the main search
                    // that follows opens a third tab with 20 rows.
                    Assert.Equal("Y", Preference(host, "EVERYSEARCHNEWTAB"));
                    Click(host, "OnUbtnMainSearchClick");
                    Ui.Pump(() => host.Tabs.Tabs.Count == 3 && host.Grid.Rows.Count == 20);

                    Click(host, "OnTlStpMnItmNewTabEverySearchClick");
                    // Turned off, the option is stored as N and a search reuses the selected tab:
                    // the tab count and the selected key stay the same.
                    Assert.Equal("N", Preference(host, "EVERYSEARCHNEWTAB"));
                    string strKey = host.Tabs.SelectedTab.Key;
                    Click(host, "OnUbtnMainSearchClick");
                    Assert.Equal(3, host.Tabs.Tabs.Count);
                    Assert.Equal(strKey, host.Tabs.SelectedTab.Key);
                });
            }
        }

        [Fact]
        public void ShowHideTabsTakesEffectThroughThePreferenceEvent()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    ToolStripMenuItem mnuShowHide = Field<ToolStripMenuItem>(host, "tlStpMnItmShowHideTabs");
                    Click(host, "OnTlStpMnItmShowHideTabsClick");
                    // Hiding tabs stores N, renames the menu item to Show Tabs, disables New Tab
                    // and ends with a CAPTION tool update that names the default tab; showing them
                    // again undoes each of these.
                    Assert.Equal("N", Preference(host, "SHOW_DEFAULT_TAB"));
                    Assert.Equal("Show Tabs", mnuShowHide.Text);
                    Assert.False(Field<ToolStripMenuItem>(host, "tlStpMnItmNewTab").Enabled);
                    Assert.Equal("CAPTION", host.Tools.Last().Key);
                    Assert.Equal("Headline News", host.Tools.Last().Value["CAPTION_NAME"]);

                    Click(host, "OnTlStpMnItmShowHideTabsClick");
                    Assert.Equal("Y", Preference(host, "SHOW_DEFAULT_TAB"));
                    Assert.Equal("Hide Tabs", mnuShowHide.Text);
                    Assert.True(Field<ToolStripMenuItem>(host, "tlStpMnItmNewTab").Enabled);
                    Assert.Equal("News", host.Tools.Last().Value["CAPTION_NAME"]);
                });
            }
        }

        [Fact]
        public void ShowingTabsPastTheMaximumDropsTheSelectedTabWithItsProfiles()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    StartWithMaxTabs(host, "1");
                    Click(host, "OnTlStpMnItmShowHideTabsClick");
                    // Hidden tabs allow one more: a search from the default tab opens it.
                    Click(host, "OnUbtnMainSearchClick");
                    Ui.Pump(() => host.Tabs.Tabs.Count == 2 && host.Grid.Rows.Count == 20);
                    // The tab the search opened is the one expected to go when tabs are shown
                    // again with a limit of 1.
                    string strDropped = host.Tabs.SelectedTab.Key;
                    List<string> lstKeys = StreamedKeys(host);

                    Click(host, "OnTlStpMnItmShowHideTabsClick");
                    Ui.Pump(() => host.Messages.Count > 0);
                    // With a limit of 1 the message says "tab", in the singular.
                    Assert.Contains("The maximum number of 1 tab has been reached", host.Messages.Single());
                    Assert.Equal(1, host.Tabs.Tabs.Count);
                    // The remaining tab is not the dropped one, and only its request key gets the
                    // streamed story, so the dropped tab's profiles were stopped.
                    Assert.NotEqual(strDropped, host.Tabs.Tabs[0].Key);
                    StreamStory(host, "N2005|0|IBM|BW|ERN TOP|45|IBM beats estimates again|Revenue rose.");
                    Assert.Equal(new[] { host.Tabs.Tabs[0].Key }, lstKeys);
                });
            }
        }

        private static string[] TabTexts(TestHost host)
        {
            return Enumerable.Range(0, host.Tabs.Tabs.Count).Select(i => host.Tabs.Tabs[i].Text).ToArray();
        }

        [Fact]
        public void ProfileTabsAreRenamedPastNineAndPastAGapInTheirNumbers()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    // The limit of 12 leaves room for Headline News, ten profile tabs and one new
                    // tab.
                    StartWithMaxTabs(host, "12");
                    Click(host, "OnTlStpMnItmNewTabEverySearchClick");
                    // With a new tab for every search, search i opens "Profile i" with 20 rows,
                    // for i from 1 to 10; the wait checks count and title together.
                    for (int i = 1; i <= 10; i++)
                    {
                        Click(host, "OnUbtnMainSearchClick");
                        Ui.Pump(() => host.Tabs.Tabs.Count == i + 1 && host.Tabs.SelectedTab.Text == "Profile " + i + " (20)");
                    }
                    // A search without a name on Profile 9 gives it a new profile name, and Profile 10 takes Profile 9.
                    Click(host, "OnTlStpMnItmNewTabEverySearchClick");
                    // Index 9 is Profile 9, since index 0 holds Headline News.
                    host.Tabs.SelectedTab = host.Tabs.Tabs[9];
                    Ui.Settle();
                    Click(host, "OnUbtnMainSearchClick");
                    Assert.Equal("Profile 9 (20)", host.Tabs.Tabs[10].Text);

                    // A saved search named Profile 15 leaves a gap that no renumbering closes; a new tab is last.
                    Click(host, "OnTlStpMnItmNewTabClick");
                    // Each pair is a tab index and the name typed into the save page: index 10 is
                    // saved as Profile 15 first, then index 1 as Oil news.
                    foreach (string[] astrSave in new[] { new[] { "10", "Profile 15" }, new[] { "1", "Oil news" } })
                    {
                        host.Tabs.SelectedTab = host.Tabs.Tabs[int.Parse(astrSave[0])];
                        Ui.Settle();
                        Click(host, "OnTlStpMnItmSaveSearchAsClick");
                        // The name goes into utxtSaveSearchName on host.Page and the page's save
                        // handler is called directly.
                        Ui.Field<Control>(host.Page, "utxtSaveSearchName").Text = astrSave[1];
                        Ui.Call(host.Page, "OnUbtnSaveClick", null, EventArgs.Empty);
                    }
                    // With Profile 1 renamed to Oil news, the other numbered tabs read Profile 1
                    // to 8 in tab order while Profile 15 keeps its number, and the new tab stays
                    // last.
                    Assert.Equal(new[] { "Headline News (10)", "Oil news (20)", "Profile 1 (20)", "Profile 2 (20)", "Profile 3 (20)", "Profile 4 (20)", "Profile 5 (20)",
                        "Profile 6 (20)", "Profile 7 (20)", "Profile 8 (20)", "Profile 15 (20)", "new tab" }, TabTexts(host));
                });
            }
        }

        [Fact]
        public void SwitchingTabsBringsBackTheTabsFiltersAndStory()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    OpenQuickSearch(host, "Earnings");
                    Infragistics.Win.Misc.UltraDropDownButton btnNewsTypes = Field<Infragistics.Win.Misc.UltraDropDownButton>(host, "uddbtnNewsTypes");
                    // The news types button follows the selected tab: Earnings Release on the
                    // Earnings tab, US Markets back on Headline News.
                    Assert.Equal("Earnings Release", btnNewsTypes.Text);
                    List<string> lstStories = Stories(host);

                    host.Tabs.SelectedTab = host.Tabs.Tabs[0];
                    // Switching tabs requests the active row's story again; the wait is for that
                    // request.
                    Ui.Pump(() => lstStories.Count > 0);
                    Ui.Settle();
                    Assert.Equal("US Markets", btnNewsTypes.Text);
                    // The last story sent is the active row's, and its headline is in the story
                    // pane.
                    Assert.Equal(host.Grid.ActiveRow.Cells["ResourceID"].Value, lstStories.Last());
                    Assert.Contains(host.Grid.ActiveRow.Cells["Headline"].Value.ToString(), host.Fqw.StoryHtml);
                });
            }
        }

        [Fact]
        public void ScrollingToTheLastRowBringsTheNextPageOfHistory()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    // A search with no criteria: every story, 20 a page.
                    Click(host, "OnUbtnMainSearchClick");
                    Ui.Pump(() => host.Grid.Rows.Count == 20);
                    Ui.Settle();
                    // The page's TabName is the name given to the searched tab and is used for the
                    // title checks.
                    string strName = host.Page.TabName;
                    Assert.Equal(strName + " (20)", host.Tabs.SelectedTab.Text);
                    // A sector unchecked, and not searched, is set back with the tab's profile by the next page.
                    UncheckFirstSector(host);
                    // The down arrow of the scroll bar, clicked until the last row is the first shown.
                    ScrollBar sbVertical = VerticalScrollBar(host);
                    // At most 40 small steps, stopping once the row count moves off 20; each step
                    // sets Value, raises Scroll with the old and new values and settles.
                    for (int i = 0; i < 40 && host.Grid.Rows.Count == 20; i++)
                    {
                        int iOld = sbVertical.Value;
                        // Math.Min keeps the value at or below Maximum.
                        sbVertical.Value = Math.Min(sbVertical.Maximum, iOld + sbVertical.SmallChange);
                        RaiseScroll(sbVertical, new ScrollEventArgs(ScrollEventType.SmallIncrement, iOld, sbVertical.Value));
                        Ui.Settle(30);
                    }
                    // The next page brings the rows to 37, so this search has 17 more stories
                    // after the first 20.
                    Ui.Pump(() => host.Grid.Rows.Count == 37);
                    Ui.Settle();
                    Assert.Equal(strName + " (37)", host.Tabs.SelectedTab.Text);
                    // Index 36 is the last row of the second page.
                    Assert.Equal("Intel unit prices initial public offering", host.Headlines[36]);
                    List<string> lstTimes = Column(host, "SortDateTime");
                    // The appended page keeps the newest-first order across both pages.
                    Assert.Equal(lstTimes.OrderByDescending(t => t, StringComparer.Ordinal), lstTimes);
                    // chkSector is checked again after the next page, and a second uncheck clears
                    // it, so the box follows the sector tree.
                    Assert.True(Field<CheckBox>(host, "chkSector").Checked);
                    UncheckFirstSector(host);
                    Assert.False(Field<CheckBox>(host, "chkSector").Checked);
                });
            }
        }

        private static void UncheckFirstSector(TestHost host)
        {
            // The tree's mouse-down handler runs first with a left button at (0, 0), as before a
            // real check change; the first node is then unchecked through CheckedState, which
            // raises the tree's BeforeCheck.
            Ui.Call(host.Reader, "OnUtreeSectorMouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Field<Infragistics.Win.UltraWinTree.UltraTree>(host, "utreeSector").Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().First().CheckedState = CheckState.Unchecked;
            Ui.Settle(100);
        }

        [Fact]
        public void ScrollingByTheTrackToTheLastRowBringsTheNextPageOfHistory()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    Click(host, "OnUbtnMainSearchClick");
                    Ui.Pump(() => host.Grid.Rows.Count == 20);
                    Ui.Settle();
                    // Clicks on the track under the thumb until the thumb is at the end, as the scroll bar takes them:
                    // Scroll, then the value.
                    ScrollBar sbVertical = VerticalScrollBar(host);
                    // Loops while the value is below the last value the thumb can reach, Maximum -
                    // LargeChange + 1; e.g. Maximum 99 and LargeChange 20 give 80, reached from 0
                    // in steps of 20, 40, 60 and 80.
                    while (sbVertical.Value < sbVertical.Maximum - sbVertical.LargeChange + 1)
                    {
                        // iNew is capped at that same end value, so the last step lands on it
                        // exactly.
                        int iOld = sbVertical.Value, iNew = Math.Min(sbVertical.Maximum - sbVertical.LargeChange + 1, iOld + sbVertical.LargeChange);
                        RaiseScroll(sbVertical, new ScrollEventArgs(ScrollEventType.LargeIncrement, iOld, iNew));
                        sbVertical.Value = iNew;
                        Ui.Settle(30);
                    }
                    // Paging by the track gives the same 37 rows and last headline as paging by
                    // the arrow.
                    Ui.Pump(() => host.Grid.Rows.Count == 37);
                    Assert.Equal("Intel unit prices initial public offering", host.Headlines[36]);
                });
            }
        }

        /// <summary>The vertical scroll bar of the selected tab's grid.</summary>
        private static ScrollBar VerticalScrollBar(TestHost host)
        {
            // The grid's private field "view" and the DataGridView's non-public VerticalScrollBar
            // property are read by reflection; if either name is not found, this fails at run
            // time.
            DataGridView view = Ui.Field<DataGridView>(host.Grid, "view");
            return (ScrollBar)typeof(DataGridView).GetProperty("VerticalScrollBar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
        }

        /// <summary>Raises the scroll bar's Scroll, as a user's click on it does.</summary>
        private static void RaiseScroll(ScrollBar sbVertical, ScrollEventArgs e)
        {
            // Invoking the protected OnScroll raises Scroll without changing Value, which is why
            // the callers set Value themselves.
            typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sbVertical, new object[] { e });
        }

        /// <summary>A left click on a column header of the selected tab's grid.</summary>
        private static void ClickHeader(TestHost host, string strColumn)
        {
            DataGridView view = Ui.Field<DataGridView>(host.Grid, "view");
            // The column index of the named column and row -1, the header row, with a left button
            // at (5, 5) as the click's details.
            typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view,
                new object[] { new DataGridViewCellMouseEventArgs(view.Columns[strColumn].Index, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
            Ui.Settle();
        }

        [Fact]
        public void HeaderClickSortsAndDateTimeSortsByTime()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    List<string> lstTimes = Column(host, "SortDateTime");
                    // The first click sorts by time ascending, even though the DateTime texts
                    // themselves do not sort that way.
                    ClickHeader(host, "DateTime");
                    // "12/13 11:36 AM" is earlier than "12/13 07:06 PM" though it sorts after it as text.
                    Assert.Equal(lstTimes.OrderBy(t => t, StringComparer.Ordinal), Column(host, "SortDateTime"));
                    // A second click on the same header turns back to descending, the starting
                    // order, and a click on Headline sorts the headlines ascending by ordinal.
                    ClickHeader(host, "DateTime");
                    Assert.Equal(lstTimes, Column(host, "SortDateTime"));
                    ClickHeader(host, "Headline");
                    Assert.Equal(host.Headlines.OrderBy(h => h, StringComparer.Ordinal), host.Headlines);
                });
            }
        }

        [Fact]
        public void CloseSavesTheTabLayoutAndActiveTabAndStopsTheProfiles()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    OpenQuickSearch(host, "Earnings");
                    host.Tabs.SelectedTab = host.Tabs.Tabs[0];
                    Ui.Settle();
                    // Listening starts with Earnings open and Headline News selected again, so the
                    // empty list at the end shows that closing stopped every profile.
                    List<string> lstKeys = StreamedKeys(host);
                    host.Host.Close();
                    Ui.Settle();
                    string strTabs = Preference(host, "DEFAULT_TABS");
                    // DEFAULT_TABS lists each tab as a TABLAYOUT entry whose TABNAME and
                    // GRIDLAYOUT parts are URL-encoded (%3D for "="), Headline News first and then
                    // Earnings.
                    Assert.StartsWith("TABLAYOUT=&TABNAME%3DHeadline News&GRIDLAYOUT%3D", strTabs);
                    Assert.Contains("=TABNAME%3DEarnings&GRIDLAYOUT%3D", strTabs);
                    // ACTIVE_TAB_NAME holds the name of the tab selected at close, without its
                    // count.
                    Assert.Equal("Headline News", Preference(host, "ACTIVE_TAB_NAME"));
                    StreamStory(host, "N2003|0|IBM|BW|ERN TOP|45|IBM beats estimates again|Revenue rose.");
                    Assert.Empty(lstKeys);
                });
            }
        }
    }
}
