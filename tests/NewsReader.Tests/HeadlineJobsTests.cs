using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using NETPxCOMUtilities;
using Xunit;

namespace NewsReader.Tests
{
    /// <summary>
    /// The news reader's headlines, stories, tabs, paging, sorting and close, in the example host
    /// on the stand-in engine.
    /// </summary>
    public class HeadlineJobsTests
    {
        private const string STR_NEW_STORY = "N2001|0|IBM|DJN|TOP|45|Fresh headline on IBM cloud deal|IBM signed a cloud contract.";

        /// <summary>Clicks a menu item of the news reader through its handler.</summary>
        private static void Click(TestHost host, string strHandler)
        {
            Ui.Call(host.Reader, strHandler, null, EventArgs.Empty);
            Ui.Settle(200);
        }

        private static T Item<T>(TestHost host, string strField)
        {
            return Ui.Field<T>(host.Reader, strField);
        }

        private static List<string> Column(TestHost host, string strColumn)
        {
            return Enumerable.Range(0, host.Grid.Rows.Count).Select(i => host.Grid.Rows[i].Cells[strColumn].Value.ToString()).ToList();
        }

        /// <summary>The story ids the engine sent and the error texts it gave, as the host forwards them.</summary>
        private static List<string> Stories(TestHost host)
        {
            List<string> lstStories = new List<string>();
            host.Host.NewsService.NewsStoryUpdate += (id, xml, req, syms, types, sectors, headline, keys) => lstStories.Add(id);
            host.Host.NewsService.NewsStoryFailed += (id, text, req) => lstStories.Add(id + ": " + text);
            return lstStories;
        }

        private static string Preference(TestHost host, string strKey)
        {
            string strValue;
            new HostServices.PreferenceService(host.StoreFolder).GetPreferencesAsStrings(strKey == "DEFAULT_TABS" || strKey == "ACTIVE_TAB_NAME" ? "StreamingNewsTabPreferences" : "StreamingNewsPreferences", strKey, out strValue, "|");
            return strValue;
        }

        private static void OpenQuickSearch(TestHost host, string strName)
        {
            int iTabs = host.Tabs.Tabs.Count;
            host.Reader.OpenNewsTool(true, "", strName, "", "Y");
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
                    Assert.Equal(lstTimes.OrderByDescending(t => t, StringComparer.Ordinal), lstTimes);
                    Assert.Equal(10, host.Grid.Rows.Count);
                    Assert.Equal("Headline News (10)", host.Tabs.SelectedTab.Text);
                    Assert.Equal("Oil producers climb as crude oil tops 90 dollars", host.Headlines[0]);
                    Assert.DoesNotContain("Nestle sets date for capital markets day", host.Headlines);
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
                    int iEarnings = host.Grid.Rows.Count;
                    File.AppendAllText(Path.Combine(host.DataFolder, "stories.txt"), STR_NEW_STORY + Environment.NewLine);
                    host.Host.NewsService.RequestManualUpdateNews(new FPxComDictionaryClass());
                    Ui.Pump(() => host.Tabs.Tabs[0].Text == "Headline News (11)");
                    Ui.Settle();
                    Assert.Equal("Earnings (" + iEarnings + ")", host.Tabs.Tabs[1].Text);
                    host.Tabs.SelectedTab = host.Tabs.Tabs[0];
                    Ui.Settle();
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
                    host.Mouse("OnMouseDown", 2, "Headline");
                    host.Mouse("OnMouseUp", 2, "Headline");
                    host.Mouse("OnMouseClick", 2, "Headline");
                    Ui.Pump(() => lstStories.Count > 0);
                    Ui.Settle();
                    Assert.Equal(new[] { host.Grid.Rows[2].Cells["ResourceID"].Value.ToString() }, lstStories);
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
                    string strPage = host.Fqw.StoryHtml;
                    Assert.Contains(host.Headlines[0], strPage);
                    List<string> lstStories = Stories(host);
                    // A headline whose story the engine no longer has.
                    Ui.Field<Infragistics.Win.UltraWinDataSource.UltraDataRow>(host.Grid.Rows[3], "<Data>k__BackingField").SetCellValue("ResourceID", "N9999");
                    Ui.Settle();
                    host.Mouse("OnMouseDown", 3, "Headline");
                    host.Mouse("OnMouseUp", 3, "Headline");
                    host.Mouse("OnMouseClick", 3, "Headline");
                    Ui.Pump(() => lstStories.Count > 0);
                    Ui.Settle();
                    // Mono's WebBrowser keeps no document: the error text goes to DocumentText.
                    Assert.Equal(new[] { "N9999: The story N9999 is not available." }, lstStories);
                    Assert.Equal(strPage, host.Fqw.StoryHtml);
                });
            }
        }
    }
}
