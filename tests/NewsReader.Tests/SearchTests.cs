/*
 * Drives the news reader's search, quick search, saved search and bookmark features by calling its
 * event handlers by name through Ui.Call. Each test then reads the outcome from the selected tab's
 * title, the order of ResourceID values in the grid, the tool requests and messages the host
 * records, and the XML files in the store folder. Helpers here fake what the controls would do:
 * they type into fields, check tree nodes, open drop-downs, click menu items, and build
 * right-click menus whose Tag carries the chosen saved item. Rename answers a dialog from a timer
 * started before the click that shows it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HostServices;
using Infragistics.Win.UltraWinTree;
using NETPxCOMUtilities;
using Xunit;

namespace NewsReader.Tests
{
    /// <summary>
    /// The news reader's searches and saved items in the example host on the
    /// stand-in engine: simple, advanced and quick searches, OpenNewsTool, saved searches and
    /// saved stories.
    /// </summary>
    public class SearchTests
    {
        /// <summary>Sends a handler its event, as the control it is wired to would, and lets the engine answer.</summary>
        private static void Click(object obj, string strHandler, object sender = null, EventArgs e = null)
        {
            // Handlers always get non-null event arguments. EventArgs.Empty is used when the
            // caller passes none.
            Ui.Call(obj, strHandler, sender, e ?? EventArgs.Empty);
            Ui.Settle();
        }

        private static void Type(TestHost host, string strField, string strText)
        {
            // Sets the control's Text directly without raising key events, so a search is only run
            // by the Click that follows.
            Ui.Field<Control>(host.Reader, strField).Text = strText;
        }

        /// <summary>Checks a node of a refine tree with the mouse and closes its drop-down.</summary>
        private static void CheckNode(TestHost host, string strTree, string strText, string strMouseDown, string strClosedUp)
        {
            // The mouse-down handler is raised before the node is checked so the reader is in the
            // same state as after a real click on the tree. The closed-up handler then applies the
            // checked node to the filter and its button text.
            Ui.Call(host.Reader, strMouseDown, null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Ui.Field<UltraTree>(host.Reader, strTree).Nodes.Cast<UltraTreeNode>().First(n => n.Text == strText).CheckedState = CheckState.Checked;
            Click(host.Reader, strClosedUp);
        }

        private static string Tab(TestHost host)
        {
            return host.Tabs.SelectedTab.Text;
        }

        private static string[] Ids(TestHost host)
        {
            // Values are read row by row in grid order, so comparing against an array also checks
            // the order of the results.
            return Enumerable.Range(0, host.Grid.Rows.Count).Select(i => host.Grid.Rows[i].Cells["ResourceID"].Value.ToString()).ToArray();
        }

        private static string[] Symbols(TestHost host)
        {
            // A row's Symbol cell can hold several symbols separated by commas; for example, a
            // story on both IBM and MSFT holds "IBM,MSFT".
            return Enumerable.Range(0, host.Grid.Rows.Count).Select(i => host.Grid.Rows[i].Cells["Symbol"].Value.ToString()).ToArray();
        }

        private static ToolStripItem[] MenuItems(TestHost host, string strMenu)
        {
            ToolStripMenuItem menu = Ui.Field<ToolStripMenuItem>(host.Reader, strMenu);
            // Like DropDownTexts in the start tests, the drop-down is opened once so that items
            // filled on opening are present before they are read.
            menu.ShowDropDown();
            menu.HideDropDown();
            return menu.DropDownItems.Cast<ToolStripItem>().ToArray();
        }

        /// <summary>Clicks the item of a drop-down menu whose text starts with the given text.</summary>
        private static void MenuClick(TestHost host, string strMenu, string strHandler, string strText)
        {
            // Matching by prefix lets saved stories be picked by name even though their menu text
            // ends with "(expires ...)".
            ToolStripItem item = MenuItems(host, strMenu).First(i => i.Text.StartsWith(strText));
            // The sender is the drop-down's own menu, and the clicked item travels in
            // ToolStripItemClickedEventArgs, as the real drop-down would send them.
            Click(host.Reader, strHandler, Ui.Field<ToolStripMenuItem>(host.Reader, strMenu), new ToolStripItemClickedEventArgs(item));
        }

        /// <summary>Picks Delete or Rename on the right-click menu of a saved item.</summary>
        private static void RightMenuClick(TestHost host, string strMenu, string strHandler, string strItem, string strChoice)
        {
            // A throwaway context menu stands in as the sender. The handler gets the saved item to
            // act on from its Tag and the action from the text of the clicked item, "Delete" or
            // "Rename".
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Tag = MenuItems(host, strMenu).First(i => i.Text.StartsWith(strItem));
            Click(host.Reader, strHandler, menu, new ToolStripItemClickedEventArgs(new ToolStripMenuItem(strChoice)));
        }

        private static string Store(TestHost host, string strFile)
        {
            string strPath = Path.Combine(host.StoreFolder, strFile);
            // A missing file reads as "", so DoesNotContain checks also pass when the store has
            // never been written.
            return File.Exists(strPath) ? File.ReadAllText(strPath) : "";
        }

        [Fact]
        public void SimpleSearchTranslatesTheSymbolsOpensAResultsTabAndSeedsTheLinkedTool()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    // Two symbols in any case, separated by a comma and a space; the asserts show
                    // they are upper-cased and both are searched.
                    Type(host, "utxtSymbol", "ibm, msft");
                    Click(host.Reader, "OnUbtnMainSearchClick");

                    Assert.Equal(2, host.Tabs.Tabs.Count);
                    // The title takes the first symbol as typed plus "..." for the rest, then the
                    // hit count: "ibm" plus "..." with 5 rows gives "ibm... (5)".
                    Assert.Equal("ibm... (5)", Tab(host));
                    Assert.Equal(new[] { "N1002", "N1003", "N1020", "N1028", "N1036" }, Ids(host));
                    Assert.All(Symbols(host), s => Assert.True(s.Contains("IBM") || s.Contains("MSFT")));
                    // The search also sends exactly one LINK tool request, seeded with the first
                    // symbol in upper case.
                    KeyValuePair<string, Dictionary<string, string>> link = host.Tools.Single(t => t.Key == "LINK");
                    Assert.Equal("IBM", link.Value["SYMBOL"]);
                });
            }
        }

        [Fact]
        public void AnUnknownSymbolIsNamedAndAnEmptySearchFindsAllNews()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    Type(host, "utxtSymbol", "IBM ZZZQ");
                    Click(host.Reader, "OnUbtnMainSearchClick");
                    // The message is raised asynchronously, so the test waits for it before
                    // reading it.
                    Ui.Pump(() => host.Messages.Count == 1);
                    Assert.Contains("not recognized", host.Messages[0]);
                    Assert.Contains("ZZZQ", host.Messages[0]);
                    // Only the unrecognized symbol is named; IBM, which is known, must not appear
                    // in the message.
                    Assert.DoesNotContain("IBM", host.Messages[0]);
                    // With an unrecognized symbol no results tab opens, so only the first tab
                    // remains.
                    Assert.Equal(1, host.Tabs.Tabs.Count);

                    Type(host, "utxtSymbol", "");
                    // Pressing Return in the symbol box runs the search just like the search
                    // button.
                    Click(host.Reader, "OnUtxtSymbolKeywordKeyUp", null, new KeyEventArgs(Keys.Return));
                    Assert.Equal(2, host.Tabs.Tabs.Count);
                    // With no symbol and no keyword the tab gets a generic "Profile 1" title; 20
                    // rows is all the news, starting with N1001.
                    Assert.Equal("Profile 1 (20)", Tab(host));
                    Assert.Equal("N1001", Ids(host)[0]);
                });
            }
        }

        [Fact]
        public void AdvancedSearchByKeywordsAndNewsTypesThenClear()
        {
            using (TestHost host = new TestHost())
            {
                // Crude and oil, but not the phrase "crude oil".
                File.AppendAllText(Path.Combine(host.DataFolder, "stories.txt"), "N2010|50|XOM|DJN|ERN|10|Exxon output steady|Crude supplies rose while oil demand held." + Environment.NewLine);
                Ui.Run(() =>
                {
                    host.Start();
                    Click(host.Reader, "OnUbtnToggleAdvancedSearchClick");
                    Type(host, "utxtKeywords", "oil");
                    Ui.Field<CheckBox>(host.Reader, "chkNewsTypes").Checked = false;
                    // Unchecking the "all" box clears every news type and shows "None" until types
                    // are picked one by one.
                    Click(host.Reader, "OnChkNewsTypesClick");
                    Assert.Equal("None", Ui.Field<Control>(host.Reader, "uddbtnNewsTypes").Text);
                    CheckedListBox lstTypes = Ui.Field<CheckedListBox>(host.Reader, "chkdlstNewsTypes");
                    Assert.Empty(lstTypes.CheckedItems);
                    lstTypes.SetItemChecked(lstTypes.Items.IndexOf("Top News"), true);
                    lstTypes.SetItemChecked(lstTypes.Items.IndexOf("US Markets"), true);
                    Click(host.Reader, "OnUtxtSymbolKeywordKeyUp", null, new KeyEventArgs(Keys.Return));

                    // The keyword "oil" limited to Top News and US Markets matches three stories,
                    // titled with the keyword and the count.
                    Assert.Equal("oil (3)", Tab(host));
                    Assert.Equal(new[] { "N1001", "N1011", "N1033" }, Ids(host));

                    // Clear resets the keywords and turns every filter back to All, with every
                    // news type checked again.
                    Click(host.Reader, "OnUbtnClearClick");
                    Assert.Equal("", Ui.Field<Control>(host.Reader, "utxtKeywords").Text);
                    Assert.Equal("All", Ui.Field<Control>(host.Reader, "uddbtnNewsTypes").Text);
                    Assert.Equal(lstTypes.Items.Count, lstTypes.CheckedItems.Count);

                    // A quoted word, then a quoted phrase: both are required.
                    Type(host, "utxtKeywords", "\"oil\" \"crude oil\"");
                    Click(host.Reader, "OnUtxtSymbolKeywordKeyUp", null, new KeyEventArgs(Keys.Return));
                    // With all types allowed again, only stories having both "oil" and the exact
                    // phrase "crude oil" are left, so N2010 drops out.
                    Assert.Equal(new[] { "N1001", "N1033" }, Ids(host));
                });
            }
        }

        [Fact]
        public void AdvancedSearchByTimeframeProvidersSectorsAndLists()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    Click(host.Reader, "OnUbtnToggleAdvancedSearchClick");
                    Click(host.Reader, "OnUbtnClearClick");
                    // Picks the relative timeframe, then the first period entry with value 1, and
                    // the closed handler writes the choice onto the timeframe button.
                    Ui.Field<RadioButton>(host.Reader, "rdoTimeFrameLast").PerformClick();
                    Ui.Field<ComboBox>(host.Reader, "cmbTimeFramePeriod").SelectedIndex = 0;
                    Click(host.Reader, "OnCmbTimeFramePeriodTextChanged");
                    Ui.Field<ComboBox>(host.Reader, "cmbTimeFramePeriodValue").SelectedItem = "1";
                    Click(host.Reader, "OnUddbtnTimeFrameClosed");
                    // The button text is built from the value and the period: value "1" and the
                    // first period give "Last 1 Days".
                    Assert.Equal("Last 1 Days", Ui.Field<Control>(host.Reader, "uddbtnTimeFrame").Text);
                    Click(host.Reader, "OnUbtnAdvancedSearchClick");
                    // One day back leaves 16 of the 20 stories.
                    Assert.Equal("Profile 1 (16)", Tab(host));

                    Click(host.Reader, "OnUbtnClearClick");
                    Ui.Field<CheckBox>(host.Reader, "chkProviders").Checked = false;
                    Click(host.Reader, "OnChkProvidersClick");
                    // With the providers box unchecked no provider is selected, so checking
                    // Business Wire makes it the only one.
                    CheckNode(host, "utreeProvider", "Business Wire", "OnUtreeProviderMouseDown", "OnUddbtnProviderClosedUp");
                    Assert.Equal("Business Wire", Ui.Field<Control>(host.Reader, "uddbtnProvider").Text);
                    Click(host.Reader, "OnUbtnAdvancedSearchClick");
                    Assert.Equal(new[] { "N1002", "N1012", "N1021", "N1029", "N1037" }, Ids(host));

                    Click(host.Reader, "OnUbtnClearClick");
                    Ui.Field<CheckBox>(host.Reader, "chkSector").Checked = false;
                    Click(host.Reader, "OnChkSectorClick");
                    CheckNode(host, "utreeSector", "Health Care", "OnUtreeSectorMouseDown", "OnUddbtnSectorClosedUp");
                    Assert.Equal("Health Care", Ui.Field<Control>(host.Reader, "uddbtnSector").Text);
                    Click(host.Reader, "OnUbtnAdvancedSearchClick");
                    Assert.Equal(new[] { "N1009", "N1024", "N1029" }, Ids(host));

                    Click(host.Reader, "OnUbtnClearClick");
                    // Unlike the other filters, the orders list is switched on by checking its
                    // box, and it limits results to symbols with open orders.
                    Ui.Field<CheckBox>(host.Reader, "chkOrders").Checked = true;
                    Click(host.Reader, "OnChkOrdersClick");
                    Click(host.Reader, "OnUbtnAdvancedSearchClick");
                    Assert.Equal(new[] { "N1001", "N1003", "N1010", "N1020", "N1028", "N1033", "N1037" }, Ids(host));
                    // Each row must list at least one of MSFT, INTC or CVX among its
                    // comma-separated symbols.
                    Assert.All(Symbols(host), s => Assert.Contains(s.Split(','), new[] { "MSFT", "INTC", "CVX" }.Contains));
                });
            }
        }

        [Fact]
        public void AFilterOfNoneLeavesThatFilterOut()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    Click(host.Reader, "OnUbtnToggleAdvancedSearchClick");
                    Click(host.Reader, "OnUbtnClearClick");
                    Type(host, "utxtKeywords", "shares");
                    Click(host.Reader, "OnUbtnAdvancedSearchClick");
                    // The keyword-only results are kept to compare with the run after the filters
                    // are emptied.
                    string[] astrAll = Ids(host);
                    Assert.NotEmpty(astrAll);
                    foreach (string strFilter in new[] { "Providers", "Sector", "NewsTypes" })
                    {
                        // Each filter's "all" box is unchecked and its click handler called, built
                        // from the filter name, e.g. chkSector and OnChkSectorClick.
                        Ui.Field<CheckBox>(host.Reader, "chk" + strFilter).Checked = false;
                        Click(host.Reader, "OnChk" + strFilter + "Click");
                    }
                    Assert.Equal("None", Ui.Field<Control>(host.Reader, "uddbtnProvider").Text);
                    Assert.Equal("None", Ui.Field<Control>(host.Reader, "uddbtnSector").Text);
                    Click(host.Reader, "OnUbtnAdvancedSearchClick");
                    // A filter left at None does not restrict anything, so the results equal the
                    // keyword-only search.
                    Assert.Equal(astrAll, Ids(host));
                });
            }
        }

        [Fact]
        public void QuickSearchesOpenTheirTabsAndTheHostOpensSearches()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    // The expected menu order and hit count of every quick search, used in order
                    // to check the menu and each resulting tab title.
                    Dictionary<string, int> dictExpected = new Dictionary<string, int>
                    {
                        { "Headline News", 10 }, { "Positions News", 14 }, { "Watchlist News", 10 }, { "Open Orders News", 7 },
                        { "Top Stories", 4 }, { "US Markets", 8 }, { "Earnings", 5 }, { "Mergers and Acquisitions", 3 },
                        { "Upgrades and Downgrades", 3 }, { "Corporate Actions", 6 }, { "Insider Trading", 2 },
                        { "Pre Market Movers", 2 }, { "Post Market Movers", 2 },
                    };
                    // Separators are skipped so that only the search entries are compared, in menu
                    // order.
                    Assert.Equal(dictExpected.Keys, MenuItems(host, "tlStpMnItmQuickSearch").Where(i => !(i is ToolStripSeparator)).Select(i => i.Text));
                    foreach (KeyValuePair<string, int> kv in dictExpected)
                    {
                        MenuClick(host, "tlStpMnItmQuickSearch", "OnTlStpMnItmQuickSearchDropDownItemClicked", kv.Key);
                        Assert.Equal(kv.Key + " (" + kv.Value + ")", Tab(host));
                    }
                    MenuClick(host, "tlStpMnItmQuickSearch", "OnTlStpMnItmQuickSearchDropDownItemClicked", "Insider Trading");
                    // Runs Insider Trading again to check its two rows by id and order, not just
                    // by count.
                    Assert.Equal(new[] { "N1007", "N1024" }, Ids(host));

                    // A search opened by the host with symbol AAPL gets a tab titled with that
                    // symbol; Ui.Settle is given extra time before the tab is read.
                    host.Reader.OpenNewsTool(true, "AAPL", "", "", "N");
                    Ui.Settle(500);
                    Assert.Equal("AAPL (3)", Tab(host));
                    Assert.All(Symbols(host), s => Assert.Contains("AAPL", s));
                    // Another host-opened search, this one with Earnings in the second argument,
                    // matches the Earnings quick search with 5 rows.
                    host.Reader.OpenNewsTool(true, "", "Earnings", "", "Y");
                    Ui.Settle(500);
                    Assert.Equal("Earnings (5)", Tab(host));
                });
            }
        }

        [Fact]
        public void SavedSearchIsSavedRunAndDeleted()
        {
            using (TestHost host = new TestHost())
            {
                StreamingNewsService engine = new StreamingNewsService(host.DataFolder, host.StoreFolder);
                // Forty-eight searches are stored before start, so the cap of 50 is reached after
                // two more saves.
                for (int i = 1; i <= 48; i++)
                {
                    FPxComDictionaryClass objDict = new FPxComDictionaryClass();
                    objDict.Insert("REQUEST_TYPE", "SAVE");
                    objDict.Insert("PROFILE_NAME", "Search " + i);
                    engine.ModifyProfileIntoDB(objDict);
                }
                Ui.Run(() =>
                {
                    host.Start();
                    Click(host.Reader, "OnUbtnToggleAdvancedSearchClick");
                    Type(host, "utxtKeywords", "oil");
                    Click(host.Reader, "OnUbtnAdvancedSearchClick");
                    Click(host.Reader, "OnTlStpMnItmSaveSearchAsClick");
                    Control txtName = Ui.Field<Control>(host.Page, "utxtSaveSearchName");
                    // The save-as box is prefilled with the current search's keyword.
                    Assert.Equal("oil", txtName.Text);
                    txtName.Text = "  ";
                    // A name of only spaces keeps Save disabled; any real text enables it.
                    Assert.False(Ui.Field<Control>(host.Page, "ubtnSave").Enabled);
                    txtName.Text = "Oil news";
                    Assert.True(Ui.Field<Control>(host.Page, "ubtnSave").Enabled);
                    Click(host.Page, "OnUbtnSaveClick");
                    // Saving renames the current tab to the saved name, keeping its count of 3.
                    Assert.Equal("Oil news (3)", Tab(host));
                    Assert.Contains("<PROFILE_NAME>Oil news</PROFILE_NAME>", Store(host, "SavedProfiles.xml"));
                    Assert.Contains("<KEYWORDS>oil</KEYWORDS>", Store(host, "SavedProfiles.xml"));
                    Assert.Contains(MenuItems(host, "tlStpMnItmSavedSearches"), i => i.Text == "Oil news");

                    Click(host.Reader, "OnTlStpMnItmSaveSearchAsClick");
                    // Saving again under the unchanged name "Oil news" is refused with a message.
                    Click(host.Page, "OnUbtnSaveClick");
                    Ui.Pump(() => host.Messages.Count == 1);
                    Assert.Contains("A search with this name already exists", host.Messages[0]);
                    Ui.Field<Control>(host.Page, "utxtSaveSearchName").Text = "Search 49";
                    // "Search 49" is the 50th saved search (48 seeded plus "Oil news" plus this
                    // one), so the next save, "Search 51", is over the limit and is not written.
                    Click(host.Page, "OnUbtnSaveClick");
                    Ui.Field<Control>(host.Page, "utxtSaveSearchName").Text = "Search 51";
                    Click(host.Page, "OnUbtnSaveClick");
                    Ui.Pump(() => host.Messages.Count == 2);
                    Assert.Contains("maximum number of 50 searches", host.Messages[1]);
                    Assert.DoesNotContain("Search 51", Store(host, "SavedProfiles.xml"));

                    Click(host.Reader, "OnUbtnClearClick");
                    // An Earnings tab is selected first, so running the saved search has to show
                    // its own tab and rows, not Earnings.
                    MenuClick(host, "tlStpMnItmQuickSearch", "OnTlStpMnItmQuickSearchDropDownItemClicked", "Earnings");
                    MenuClick(host, "tlStpMnItmSavedSearches", "OnTlStpMnItmSavedSearchesDropDownItemClicked", "Oil news");
                    Assert.Equal("Oil news (3)", Tab(host));
                    Assert.Equal(new[] { "N1001", "N1011", "N1033" }, Ids(host));

                    // Deleting from the right-click menu removes the search from both the store
                    // file and the menu.
                    RightMenuClick(host, "tlStpMnItmSavedSearches", "OnTlStpMnItmDeleteClick", "Oil news", "Delete");
                    Assert.DoesNotContain("Oil news", Store(host, "SavedProfiles.xml"));
                    Assert.DoesNotContain(MenuItems(host, "tlStpMnItmSavedSearches"), i => i.Text == "Oil news");
                });
            }
        }

        [Fact]
        public void ASavedSearchRunNextToTheSelectedTabShowsItsOwnHeadlines()
        {
            using (TestHost host = new TestHost())
            {
                FPxComDictionaryClass objDict = new FPxComDictionaryClass();
                objDict.Insert("REQUEST_TYPE", "SAVE");
                objDict.Insert("PROFILE_NAME", "Oil news");
                objDict.Insert("KEYWORDS", "oil");
                // The saved search is written straight to the store before start, holding only the
                // keyword "oil".
                new StreamingNewsService(host.DataFolder, host.StoreFolder).ModifyProfileIntoDB(objDict);
                Ui.Run(() =>
                {
                    host.Start();
                    MenuClick(host, "tlStpMnItmQuickSearch", "OnTlStpMnItmQuickSearchDropDownItemClicked", "Earnings");
                    // Going back to the first tab puts the selection on a different tab from the
                    // newest one before the saved search runs.
                    host.Tabs.SelectedTab = host.Tabs.Tabs[0];
                    Ui.Settle();
                    MenuClick(host, "tlStpMnItmSavedSearches", "OnTlStpMnItmSavedSearchesDropDownItemClicked", "Oil news");
                    // Run from here the search finds 4 stories, one more than the saved search in
                    // SavedSearchIsSavedRunAndDeleted, which was saved without a Clear first.
                    Assert.Equal("Oil news (4)", Tab(host));
                    // The page on show, of the three, is the selected tab's.
                    Assert.Same(host.Tabs.SelectedTab.TabPage, Enumerable.Range(0, 3).Select(i => host.Tabs.Tabs[i].TabPage).Single(p => p.Visible));
                    Assert.Equal(new[] { "N1001", "N1011", "N1019", "N1033" }, Ids(host));
                });
            }
        }

        [Fact]
        public void ASavedSearchTabClosedWithTheReaderComesBackWithItsOwnCriteria()
        {
            string strStore = Path.Combine(Path.GetTempPath(), "newsreader-tests", "store-" + Guid.NewGuid().ToString("N"));
            using (TestHost host = new TestHost(strStore))
            {
                Ui.Run(() =>
                {
                    host.Start();
                    Click(host.Reader, "OnUbtnToggleAdvancedSearchClick");
                    Click(host.Reader, "OnUbtnClearClick");
                    Type(host, "utxtKeywords", "oil");
                    Click(host.Reader, "OnUbtnAdvancedSearchClick");
                    Click(host.Reader, "OnTlStpMnItmSaveSearchAsClick");
                    // A name containing "&" and "=" checks that it survives being written to the
                    // store and read back.
                    Ui.Field<Control>(host.Page, "utxtSaveSearchName").Text = "Oil & gas = news";
                    Click(host.Page, "OnUbtnSaveClick");
                    Assert.Equal("Oil & gas = news (4)", Tab(host));
                });
            }
            using (TestHost host = new TestHost(strStore))
            {
                Ui.Run(() =>
                {
                    host.Start();
                    // The second host must restore the saved search's tab with its own criteria,
                    // giving the same four rows as before the close.
                    Ui.Pump(() => host.Tabs.Tabs.Count == 2);
                    host.Tabs.SelectedTab = host.Tabs.Tabs[1];
                    Ui.Settle();
                    Assert.Equal("Oil & gas = news (4)", Tab(host));
                    Assert.Equal(new[] { "N1001", "N1011", "N1019", "N1033" }, Ids(host));
                });
            }
            // Both hosts are disposed by now, so the temporary store can be deleted.
            Directory.Delete(strStore, true);
        }

        [Fact]
        public void SelectedStoryIsBookmarkedOpenedRenamedAndDeleted()
        {
            using (TestHost host = new TestHost())
            {
                // A bookmark whose expiry date has a one-digit month, before another.
                StreamingNewsService engine = new StreamingNewsService(host.DataFolder, host.StoreFolder);
                // Two bookmarks are saved; the expiry of the first is then rewritten.
                foreach (string strName in new[] { "Old one", "Other" })
                {
                    FPxComDictionaryClass objDict = new FPxComDictionaryClass();
                    objDict.Insert("REQUEST_TYPE", "SAVE");
                    objDict.Insert("STORY_NAME", strName);
                    engine.ModifyStoryIntoDB(objDict);
                }
                string strStories = Path.Combine(host.StoreFolder, "SavedStories.xml");
                // Replacing only the first match changes just the first bookmark's expiry to a
                // one-digit month.
                File.WriteAllText(strStories, new System.Text.RegularExpressions.Regex("<STORY_EXPIRY_DATE>[^<]*").Replace(File.ReadAllText(strStories), "<STORY_EXPIRY_DATE>1/15/2027", 1));
                Ui.Run(() =>
                {
                    host.Start();
                    // The menu shows the date with a two-digit year: 1/15/2027 is listed as
                    // "1/15/27".
                    Assert.Contains(MenuItems(host, "tlStpMnItmSavedStories"), i => i.Text == "Old one (expires 1/15/27)");
                    Assert.Contains(MenuItems(host, "tlStpMnItmSavedStories"), i => i.Text.StartsWith("Other (expires "));
                    host.Mouse("OnMouseDown", 1, "Headline");
                    // A mouse down and up on row 1 selects that story for the save command.
                    host.Mouse("OnMouseUp", 1, "Headline");
                    Ui.Settle();
                    string strHeadline = host.Headlines[1];
                    string strId = Ids(host)[1];
                    Click(host.Reader, "OnTlStpMnItmSaveSelectedStoryClick");
                    // The name is prefilled with the headline's first 22 characters plus "...".
                    Assert.Equal(strHeadline.Substring(0, 22) + "...", Ui.Field<Control>(host.Page, "utxtSaveStoryName").Text);
                    Ui.Field<Control>(host.Page, "utxtSaveStoryName").Text = "My story";
                    Click(host.Page, "OnUbtnSaveStoryClick");
                    Assert.Contains("<STORY_NAME>My story</STORY_NAME>", Store(host, "SavedStories.xml"));
                    // The bookmark stores the grid row's ResourceID as its story id.
                    Assert.Contains("<STORY_ID>" + strId + "</STORY_ID>", Store(host, "SavedStories.xml"));
                    Assert.Contains(MenuItems(host, "tlStpMnItmSavedStories"), i => i.Text.StartsWith("My story (expires "));
                    Click(host.Reader, "OnTlStpMnItmSaveSelectedStoryClick");
                    // Opening the save dialog again lists both the new bookmark and the one with
                    // the rewritten date.
                    Assert.Contains(host.Page.lstSaveStory.Items.Cast<object>(), i => i.ToString().StartsWith("My story (expires "));
                    Assert.Contains(host.Page.lstSaveStory.Items.Cast<object>(), i => i.ToString() == "Old one (expires 1/15/27)");
                    Click(host.Page, "OnUbtnCancelSaveStoryClick");

                    MenuClick(host, "tlStpMnItmSavedStories", "OnTlStpMnItmSavedStoriesDropDownItemClicked", "My story");
                    // Opening the bookmark sends a STORYCONTAINER tool request carrying the stored
                    // story id and opens a story reader showing that story.
                    Ui.Pump(() => host.Host.StoryReaders.Count == 1);
                    Assert.Equal("STORYCONTAINER", host.Tools.Last().Key);
                    Assert.Equal(strId, host.Tools.Last().Value["STORYID"]);
                    Assert.Contains(strHeadline, Ui.Field<StreamingNewsFQW.FloatingQuoteWindow>(host.Host.StoryReaders[0], "objFQW").StoryHtml);

                    // A name of only spaces leaves Rename disabled, so the dialog is cancelled and
                    // the stored name stays as it was.
                    Rename(host, "My story", "   ", false);
                    Assert.Contains("<STORY_NAME>My story</STORY_NAME>", Store(host, "SavedStories.xml"));
                    Rename(host, "My story", "Renamed story", true);
                    Assert.Contains("<STORY_NAME>Renamed story</STORY_NAME>", Store(host, "SavedStories.xml"));
                    // Renaming changes only the name; the story id stays the same.
                    Assert.Contains("<STORY_ID>" + strId + "</STORY_ID>", Store(host, "SavedStories.xml"));

                    // Delete removes the bookmark from both the store file and the menu.
                    RightMenuClick(host, "tlStpMnItmSavedStories", "OnTlStpMnItmSavedStoryRightClick", "Renamed story", "Delete");
                    Assert.DoesNotContain("Renamed story", Store(host, "SavedStories.xml"));
                    Assert.DoesNotContain(MenuItems(host, "tlStpMnItmSavedStories"), i => i.Text.StartsWith("Renamed story"));
                });
            }
        }

        [Fact]
        public void AfterABookmarkOfAMissingStoryAClickShowsTheHeadlinesStoryInThePane()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    // The bookmark is taken from whichever story is selected at start, with no
                    // click on a row first.
                    Click(host.Reader, "OnTlStpMnItmSaveSelectedStoryClick");
                    Ui.Field<Control>(host.Page, "utxtSaveStoryName").Text = "Gone";
                    Click(host.Page, "OnUbtnSaveStoryClick");
                    // The engine no longer has the bookmarked story.
                    Ui.Field<System.Data.DataSet>(host.Reader, "dsSavedStories").Tables["STORIES"].Rows[0]["STORY_ID"] = "N9999";
                    MenuClick(host, "tlStpMnItmSavedStories", "OnTlStpMnItmSavedStoriesDropDownItemClicked", "Gone");
                    // The tool count before the click is kept, so the test can check that the
                    // headline click sends no new tool request.
                    int iTools = host.Tools.Count;
                    host.Mouse("OnMouseDown", 2, "Headline");
                    host.Mouse("OnMouseUp", 2, "Headline");
                    // After opening the missing bookmark, clicking row 2 must still show that
                    // headline's story in the reader's own pane.
                    Ui.Pump(() => host.Fqw.StoryHtml.Contains(host.Headlines[2]));
                    Ui.Settle();
                    Assert.Equal(iTools, host.Tools.Count);
                });
            }
        }

        /// <summary>
        /// Picks Rename on a bookmark and answers the rename dialog: types the name, then clicks
        /// Rename when it is enabled, else Cancel. Asserts whether Rename was enabled.
        /// </summary>
        private static void Rename(TestHost host, string strOld, string strNew, bool bEnabled)
        {
            // Stays null if the dialog never appears, so the final assert then fails whatever was
            // expected.
            bool? bWasEnabled = null;
            // Started before the click because the click only returns once the dialog is closed.
            // The timer checks for the dialog every 50 ms while the dialog is open.
            Timer tmrDialog = new Timer { Interval = 50 };
            tmrDialog.Tick += delegate
            {
                Form frmRename = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "frmSaveRenameStory");
                if (frmRename == null)
                {
                    return;
                }
                // Stops before acting so the dialog is answered only once.
                tmrDialog.Stop();
                Control[] acontrols = frmRename.Controls.Cast<Control>().ToArray();
                acontrols.First(c => c.Name == "utxtRenameStoryName").Text = strNew;
                Button btnRename = (Button)acontrols.First(c => c.Name == "ubtnRenameStories");
                bWasEnabled = btnRename.Enabled;
                ((Button)(btnRename.Enabled ? btnRename : acontrols.First(c => c.Name == "ubtnCancelRenameStory"))).PerformClick();
            };
            tmrDialog.Start();
            RightMenuClick(host, "tlStpMnItmSavedStories", "OnTlStpMnItmSavedStoryRightClick", strOld, "Rename");
            // Disposed after the click returns, since the dialog has closed by then.
            tmrDialog.Dispose();
            Assert.Equal(bEnabled, bWasEnabled);
        }
    }
}
