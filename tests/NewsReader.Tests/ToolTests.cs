/*
 * These tests drive the news reader inside TestHost on the UI thread through Ui.Run. They reach
 * private controls with Ui.Field and simulate mouse events with host.Mouse, then check which tools
 * the host was asked to open, captured as strings in call order by RecordTools. Tests that change
 * the data files first dispose the news service, so only their own manual update reads the
 * appended lines. Each test builds its own TestHost in a using block, so the static list of menu
 * item names is the only state the tests share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using NETDataEngine;
using NETPxCOMUtilities;
using Xunit;

namespace NewsReader.Tests
{
    /// <summary>
    /// The news reader's symbol tools (Trade button, headline menu), the engine's status and code
    /// lists, the toolbar, Copy and Select All, and the quotes and charts of the floating quote
    /// window, in the example host on the stand-in engine.
    /// </summary>
    public class ToolTests
    {
        /// <summary>
        /// Private field names of the symbol menu items, in the order the first test clicks them
        /// and expects records. A later test filters this array by Enabled and compares the result
        /// in the same order, so reordering it changes both expectations.
        /// </summary>
        private static readonly string[] MENU_ITEMS = { "tlStpMnItmFindInAllAcct", "tlStpMnItmAlert", "tlStpMnItmBuy", "tlStpMnItmBuyWrite", "tlStpMnItmSell",
            "tlStpMnItmDirectedTrading", "tlStpMnItmQuote", "tlStpMnItmLevel2", "tlStpMnItmOptionChain", "tlStpMnItmTimeSales", "tlStpMnItmCharts", "tlStpMnItmResearch" };

        /// <summary>Records each tool the host is asked to open as the trace writes it: "TOOL option flag {KEY=value; ...}".</summary>
        private static List<string> RecordTools(TestHost host)
        {
            List<string> lstTools = new List<string>();
            // Only tools opened after this subscription are recorded, so anything opened during
            // Start is left out. The expected strings rely on the dictionary's string form being
            // KEY=value pairs joined by "; ", and on the flag printing as True or False.
            host.Host.ActivateToolService.ToolInvoked += (strTool, sOption, objDict, bFlag) => lstTools.Add(strTool + " " + sOption + " " + bFlag + " {" + objDict + "}");
            return lstTools;
        }

        private static ToolStripMenuItem Item(TestHost host, string strName)
        {
            // The menu items are looked up by their private field name on the reader, so renaming
            // a field there breaks every test that uses this helper.
            return Ui.Field<ToolStripMenuItem>(host.Reader, strName);
        }

        /// <summary>The row of the selected tab whose symbols start with the symbol.</summary>
        private static int Row(TestHost host, string strFirstSymbol)
        {
            for (int i = 0; i < host.Grid.Rows.Count; i++)
            {
                // A comma is added to both sides so that only a whole first symbol matches. For a
                // cell "MSFTX,AAPL", searching "MSFT" compares "MSFTX,AAPL," with "MSFT," and
                // fails, while a single-symbol cell "MSFT" becomes "MSFT," and matches.
                if ((host.Grid.Rows[i].Cells["Symbol"].Value.ToString() + ",").StartsWith(strFirstSymbol + ","))
                {
                    return i;
                }
            }
            // Failing here names the missing symbol instead of letting a later assertion fail on a
            // wrong row.
            throw new InvalidOperationException("no row of " + strFirstSymbol);
        }

        private static void RightClick(TestHost host, int iRow)
        {
            // A right button down on the Headline cell opens the menu; the short settle lets the
            // opening handlers set each item's text, Enabled and Available before the test reads
            // them.
            host.Mouse("OnMouseDown", iRow, "Headline", MouseButtons.Right);
            Ui.Settle(100);
        }

        /// <summary>Stops the engine's polling, so that only the requests of the test read the data files.</summary>
        private static void StopPolling(TestHost host)
        {
            // After the service is disposed, lines appended to the data files appear only through
            // an explicit RequestManualUpdateNews call.
            host.Host.NewsService.Dispose();
            Ui.Settle(100);
        }

        private static void Append(TestHost host, string strFile, string strLine)
        {
            // Each call adds exactly one pipe-separated record line, ended by the platform
            // newline.
            File.AppendAllText(Path.Combine(host.DataFolder, strFile), strLine + Environment.NewLine);
        }

        [Fact]
        public void HeadlineMenuOpensEachToolWithTheRowsFirstSymbol()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    List<string> lstTools = RecordTools(host);
                    RightClick(host, Row(host, "MSFT"));
                    // The menu shown on a headline is compared by identity with the one attached
                    // to the tab control.
                    Assert.Same(Ui.Field<ContextMenuStrip>(host.Reader, "ctxMenuStripAtRightClick"), host.Tabs.ContextMenuStrip);
                    Assert.Equal("Find MSFT in all accounts", Item(host, "tlStpMnItmFindInAllAcct").Text);
                    // The item name is passed as the message, so a failure tells which item was
                    // disabled or hidden.
                    Assert.All(MENU_ITEMS, s => Assert.True(Item(host, s).Enabled && Item(host, s).Available, s));
                    foreach (string strItem in MENU_ITEMS)
                    {
                        // PerformClick runs each handler synchronously, so lstTools gains one
                        // entry per click in MENU_ITEMS order.
                        Item(host, strItem).PerformClick();
                    }
                    // The third field is True for positions, directed trading, quotes, level 2,
                    // option chain, time and sales, charts and research, and False for alerts and
                    // trades. Buy write opens TRADE with option 1 and an empty dictionary, and Buy
                    // and Sell produce identical records.
                    Assert.Equal(new[]
                    {
                        "POSINACCOUNTS 0 True {SYMBOL=MSFT}",
                        "ALERTS 0 False {SYMBOL=MSFT}",
                        "TRADE 0 False {SYMBOL=MSFT; DICTIONARYLIST=SYMBOL=MSFT}",
                        "TRADE 1 False {}",
                        "TRADE 0 False {SYMBOL=MSFT; DICTIONARYLIST=SYMBOL=MSFT}",
                        "DIRECTTRADE 0 True {}",
                        "QUOTES 0 True {SYMBOL=MSFT}",
                        "LEVEL2 0 True {SYMBOL=MSFT}",
                        "OPTIONCHAIN 0 True {SYMBOL=MSFT}",
                        "TIMEANDSALES 0 True {SYMBOL=MSFT}",
                        "CHARTS 0 True {SYMBOL=MSFT; TIME=1dy; FREQ=1mi}",
                        "RESEARCH 0 True {URLKEY=RESEARCH_SNAPSHOT_URL; SYMBOL=MSFT}",
                    }, lstTools);
                });
            }
        }

        [Fact]
        public void TradeButtonTradesItsRowEvenRightAfterARightClick()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    List<string> lstTools = RecordTools(host);
                    // The right-click on MSFT comes first, so the SPY trade shows that the menu's
                    // row does not carry over to the Trade button.
                    RightClick(host, Row(host, "MSFT"));
                    int iRow = Row(host, "SPY");
                    // Down, up and click are sent in the order a real click produces them.
                    host.Mouse("OnMouseDown", iRow, "Trade");
                    host.Mouse("OnMouseUp", iRow, "Trade");
                    host.Mouse("OnMouseClick", iRow, "Trade");
                    Ui.Settle();
                    Assert.Equal(new[] { "TRADE 0 False {SYMBOL=SPY; DICTIONARYLIST=SYMBOL=SPY}" }, lstTools);
                    Assert.Contains("US jobless claims", host.Fqw.StoryHtml);
                });
            }
        }

        [Fact]
        public void MenuItemsFollowTheUserInformationAndAForeignRow()
        {
            // Every user information key is kept but set to "False", which removes all
            // entitlements.
            Dictionary<string, string> dictNoEntitlements = TestHost.DefaultUserInformation.ToDictionary(kv => kv.Key, kv => "False");
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start(null, dictNoEntitlements);
                    List<string> lstTools = RecordTools(host);
                    RightClick(host, Row(host, "MSFT"));
                    Assert.False(Item(host, "tlStpMnItmLevel2").Enabled);
                    Assert.False(Item(host, "tlStpMnItmTimeSales").Enabled);
                    Assert.False(Item(host, "tlStpMnItmDirectedTrading").Enabled);
                    // Without entitlements, level 2, time and sales and directed trading are
                    // disabled, while the option chain stays enabled.
                    Assert.True(Item(host, "tlStpMnItmOptionChain").Enabled);

                    // The foreign security NESN, in a quick search; the search box stays empty.
                    host.Host.PreferenceService.SetPreferences("TradePreferences", "DEFAULT_TRADE_ACCT", "A10000001", "|");
                    // Corporate actions opens a second tab, which Pump then waits to see selected
                    // and holding more than one row.
                    Item(host, "tlStpMnItmCorporateActions").PerformClick();
                    Ui.Pump(() => host.Tabs.Tabs.Count == 2 && host.Tabs.SelectedTab.Index == 1 && host.Grid.Rows.Count > 1);
                    RightClick(host, Row(host, "NESN"));
                    // For the foreign row, buy write and directed trading are hidden rather than
                    // disabled, and the option chain is disabled.
                    Assert.False(Item(host, "tlStpMnItmBuyWrite").Available);
                    Assert.False(Item(host, "tlStpMnItmDirectedTrading").Available);
                    Assert.False(Item(host, "tlStpMnItmOptionChain").Enabled);
                    Item(host, "tlStpMnItmSell").PerformClick();
                    // Selling a foreign row opens the BROWSER tool with the order fields and a
                    // trade URL key instead of TRADE.
                    Assert.Equal("BROWSER 0 True {SYMBOL=NESN; ACCOUNT=M10000001; ORDER_TYPE=H; SECURITY_ID=NESN; BROKERAGE_ORDER_ACTION=S; BROKERAGE_ACCT_TYPE=C; URLKEY=ACCOUNTSTRADE_TRADE_URL_NEW}", lstTools.Last());

                    // The domestic DUK row on the same tab brings the hidden and disabled items
                    // back.
                    RightClick(host, Row(host, "DUK"));
                    Assert.True(Item(host, "tlStpMnItmBuyWrite").Available);
                    Assert.True(Item(host, "tlStpMnItmDirectedTrading").Available);
                    Assert.True(Item(host, "tlStpMnItmOptionChain").Enabled);

                    // A row without a symbol ("No Results" of a new tab) keeps only the symbol-free items.
                    Item(host, "tlStpMnItmNewTab").PerformClick();
                    Ui.Pump(() => host.Tabs.Tabs.Count == 3 && host.Tabs.SelectedTab.Index == 2);
                    // Row 0 of the new tab is its "No Results" row, which has no symbol.
                    RightClick(host, 0);
                    Assert.Equal("Find in all accounts", Item(host, "tlStpMnItmFindInAllAcct").Text);
                    // Where keeps the array's order, so the enabled items must come out exactly as
                    // alert, buy, buy write and sell.
                    Assert.Equal(new[] { "tlStpMnItmAlert", "tlStpMnItmBuy", "tlStpMnItmBuyWrite", "tlStpMnItmSell" }, MENU_ITEMS.Where(s => Item(host, s).Enabled));
                    Assert.False(Item(host, "tlStpMnItmSaveStoryAs").Enabled);
                    Item(host, "tlStpMnItmBuy").PerformClick();
                    // Buy still opens TRADE, with an empty symbol inside the dictionary list and
                    // no SYMBOL key of its own.
                    Assert.Equal("TRADE 0 False {DICTIONARYLIST=SYMBOL=}", lstTools.Last());
                });
            }
        }

        [Fact]
        public void NewsStatusTurnsBookmarkingOffAndOnAndRefreshesProviders()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    // An unavailable key disables both save items; lost history headlines enables
                    // them again; an unregistered key disables them again; and the Complete status
                    // enables them and refreshes the providers.
                    host.Reader.OnNewsStatusUpdate(NewsStatusCodes.NsKeyUnavailable);
                    Ui.Settle();
                    Assert.False(Item(host, "tlStpMnItmSaveSelectedStory").Enabled);
                    RightClick(host, 1);
                    Assert.False(Item(host, "tlStpMnItmSaveStoryAs").Enabled);

                    host.Reader.OnNewsStatusUpdate(NewsStatusCodes.NsLostHistoryHeadlines);
                    Ui.Settle();
                    Assert.True(Item(host, "tlStpMnItmSaveSelectedStory").Enabled);
                    host.Reader.OnNewsStatusUpdate(NewsStatusCodes.NsKeyUnregistered);
                    Ui.Settle();
                    Assert.False(Item(host, "tlStpMnItmSaveStoryAs").Enabled);

                    // The engine learns of a provider without telling the code list.
                    StopPolling(host);
                    // The reader's code-list handler is removed, so the manual update cannot
                    // refresh the provider tree; only the Complete status can add Zeta News.
                    host.Host.NewsService.NewsCodeListUpdate -= host.Reader.OnNewsCodeListUpdate;
                    Append(host, "providers.txt", "ZZN|Zeta News|");
                    host.Host.NewsService.RequestManualUpdateNews(new FPxComDictionaryClass());
                    Assert.DoesNotContain("Zeta News", host.TopNodes("utreeProvider"));
                    host.Reader.OnNewsStatusUpdate(NewsStatusCodes.NsKeyComplete);
                    Ui.Settle();
                    Assert.Contains("Zeta News", host.TopNodes("utreeProvider"));
                    Assert.True(Item(host, "tlStpMnItmSaveSelectedStory").Enabled);
                    Assert.True(Item(host, "tlStpMnItmSaveStoryAs").Enabled);
                });
            }
        }

        [Fact]
        public void CodeListUpdatesRefreshNewsTypesAndSectorsKeepingTheTabsChoice()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    StopPolling(host);
                    Append(host, "newstypes.txt", "ZZT|Zeta Type|");
                    Append(host, "sectors.txt", "60|Real Estate|");
                    // The empty dictionary asks for a plain update. The code-list handler is still
                    // subscribed here, so the news type list and the sector tree take in the
                    // appended lines.
                    host.Host.NewsService.RequestManualUpdateNews(new FPxComDictionaryClass());
                    CheckedListBox chkdlstNewsTypes = Ui.Field<CheckedListBox>(host.Reader, "chkdlstNewsTypes");
                    Assert.Contains("Zeta Type", chkdlstNewsTypes.Items.Cast<string>());
                    // The refresh keeps the tab's checked news types: the same two, in this order.
                    Assert.Equal(new[] { "US Markets", "Top News" }, chkdlstNewsTypes.CheckedItems.Cast<string>());
                    Assert.Contains("Real Estate", host.TopNodes("utreeSector"));
                    // The existing providers survive the refresh alongside the new sector.
                    Assert.Contains("Dow Jones", host.TopNodes("utreeProvider"));
                });
            }
        }

        [Fact]
        public void ToolbarUpdatesNewsOpensHelpAndTogglesTheLink()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    List<string> lstTools = RecordTools(host);
                    StopPolling(host);
                    int iRows = host.Grid.Rows.Count;
                    Append(host, "stories.txt", "N2001|0|IBM|DJN|TOP|45|IBM wins a cloud contract|The contract runs five years.");
                    // The first toolbar button requests an update, and Pump waits for exactly one
                    // more row.
                    Ui.Field<ToolStripButton>(host.Reader, "toolStripButton1").PerformClick();
                    Ui.Pump(() => host.Grid.Rows.Count == iRows + 1);
                    // The new story is shown first, and the tab title counts all rows in
                    // parentheses.
                    Assert.Equal("IBM wins a cloud contract", host.Headlines[0]);
                    Assert.Equal("Headline News (" + (iRows + 1) + ")", host.Tabs.Tabs[0].Text);

                    // The second button records HELP, and the link button swaps its image and
                    // records LINK_CLICKED for the news tool.
                    Ui.Field<ToolStripButton>(host.Reader, "toolStripButton2").PerformClick();
                    ToolStripButton btnLink = Ui.Field<ToolStripButton>(host.Reader, "toolStripButton4");
                    System.Drawing.Image imgLinked = btnLink.Image;
                    btnLink.PerformClick();
                    Assert.NotSame(imgLinked, btnLink.Image);
                    Assert.Equal(new[] { "HELP 0 False {}", "LINK_CLICKED 0 False {TOOL_LINK=NEWS}" }, lstTools);

                    // Unlinked, a search seeds no symbol to the linked tools; linked again, it does.
                    Ui.Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(host.Reader, "utxtSymbol").Text = "IBM";
                    // This search runs while unlinked and must record nothing; the second search,
                    // after relinking, records LINK with the symbol.
                    Ui.Field<Infragistics.Win.Misc.UltraButton>(host.Reader, "ubtnMainSearch").PerformClick();
                    Ui.Pump(() => host.Tabs.Tabs.Count == 2);
                    btnLink.PerformClick();
                    Ui.Field<Infragistics.Win.Misc.UltraButton>(host.Reader, "ubtnMainSearch").PerformClick();
                    Ui.Settle();
                    // Skip(2) drops the HELP and first LINK_CLICKED records already checked above.
                    Assert.Equal(new[] { "LINK_CLICKED 0 False {TOOL_LINK=NEWS}", "LINK 0 False {SYMBOL=IBM}" }, lstTools.Skip(2));
                });
            }
        }

        [Fact]
        public void PrintRunsToThePrintDialogOfTheStoryPane()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    // Mono's WebBrowser has no print dialog: the call ends there.
                    NotImplementedException e = Assert.Throws<NotImplementedException>(() => Ui.Field<ToolStripButton>(host.Reader, "toolStripButton3").PerformClick());
                    // The stack trace shows that the print button went through the reader's
                    // CallPrint down to the browser's print dialog.
                    Assert.Contains("WebBrowser.ShowPrintDialog", e.StackTrace);
                    Assert.Contains("PxDotNetNewsReader.CallPrint", e.StackTrace);
                });
            }
        }

        [Fact]
        public void CopyAndSelectAllGoToTheStoryPanesDocument()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    WebBrowser browser = Ui.Field<WebBrowser>(host.Reader, "NewsStoryBrowser");
                    // The story pane's own menu offers only Select All and Copy, in this order.
                    Assert.Equal(new[] { "Select All", "Copy" }, browser.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                    // Mono's WebBrowser keeps no document, so each way in stops at Document.
                    Assert.Null(browser.Document);
                    Assert.Throws<NullReferenceException>(() => Item(host, "tlStpMnItmSelectAll").PerformClick());
                    Assert.Throws<NullReferenceException>(() => Item(host, "tlStpMnItmCopy").PerformClick());
                    foreach (Keys key in new[] { Keys.A, Keys.C })
                    {
                        // Ui.Call invokes the handler by reflection, so the exception thrown
                        // inside arrives wrapped in TargetInvocationException, with the
                        // NullReferenceException as its inner exception.
                        TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => Ui.Call(browser, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Control | key)));
                        Assert.IsType<NullReferenceException>(e.InnerException);
                    }
                });
            }
        }

        [Fact]
        public void QuotesAndChartsReachTheFloatingQuoteWindow()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    // Waiting until the story pane shows the first headline ensures the window has
                    // its symbols before Tick pushes prices.
                    Ui.Pump(() => host.Fqw.StoryHtml != null && host.Fqw.StoryHtml.Contains(host.Headlines[0]));
                    host.Host.QuoteService.Tick();
                    string strHtml = host.Fqw.QuoteHtml;
                    // The pattern requires a last price with exactly two decimal places for each
                    // symbol of the story.
                    Assert.Matches("<td class=\"symbol\">XOM</td><td class=\"last\">[0-9]+\\.[0-9]{2}</td>", strHtml);
                    Assert.Matches("<td class=\"symbol\">CVX</td><td class=\"last\">[0-9]+\\.[0-9]{2}</td>", strHtml);
                    // IBM is absent from the quote table, so only the story's symbols are quoted.
                    Assert.DoesNotContain(">IBM<", strHtml);
                    Assert.True(Ui.Field<Form>(host.Fqw, "m_frmQuotes").Visible);

                    host.Host.ChartService.RequestChart("XOM");
                    // A successful chart request adds a pre block for the symbol to the quote
                    // pane.
                    Assert.Contains("<pre class=\"chart\">XOM: ", host.Fqw.QuoteHtml);
                    host.Host.ChartService.RequestChart("ZZZ");
                    // A failed request shows the error message, and no chart block remains in the
                    // pane.
                    Assert.Contains("Chart request failed: No chart data for symbol ZZZ.", host.Fqw.QuoteHtml);
                    Assert.DoesNotContain("class=\"chart\"", host.Fqw.QuoteHtml);
                });
            }
        }

        [Fact]
        public void TicksStayOutWhenStreamingQuotesAreOff()
        {
            // The defaults are copied, so changing the flag does not alter the shared static
            // dictionary used by other tests.
            Dictionary<string, string> dictQuotesOff = new Dictionary<string, string>(TestHost.DefaultApplicationItems);
            dictQuotesOff["STREAMING_NEWS/ENABLE_STREAMING_QUOTES"] = "false";
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start(dictQuotesOff);
                    Ui.Pump(() => host.Fqw.StoryHtml != null && host.Fqw.StoryHtml.Contains(host.Headlines[0]));
                    host.Host.QuoteService.Tick();
                    // With streaming quotes off, a tick leaves the last cell empty while the
                    // symbol row still appears.
                    Assert.Contains("<td class=\"symbol\">XOM</td><td class=\"last\"></td>", host.Fqw.QuoteHtml);
                });
            }
        }
    }
}
