/*
 * Checks what the news reader shows after its first start in a TestHost. It also checks that tabs
 * open when a host is disposed come back when a new host starts on the same store folder. The
 * first test saves a search and a story through StreamingNewsService before Ui.Run, so the reader
 * must load both from the store folder at start. The second test gives two hosts in turn one
 * temporary store folder and deletes that folder at the end.
 */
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
    /// The news reader's start (InitialUpdate and the first OpenNewsTool) and Close, in the
    /// example host on the stand-in engine.
    /// </summary>
    public class NewsReaderStartTests
    {
        /// <summary>
        /// Opens and then closes the menu's drop-down before reading it, so that any items added
        /// while the menu opens are already in DropDownItems.
        /// </summary>
        private static string[] DropDownTexts(TestHost host, string strMenu)
        {
            ToolStripMenuItem menu = Ui.Field<ToolStripMenuItem>(host.Reader, strMenu);
            menu.ShowDropDown();
            menu.HideDropDown();
            return menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void StartFillsFiltersListsSavedItemsAndTheFirstTab()
        {
            using (TestHost host = new TestHost())
            {
                // An engine on the host's own data and store folders writes the saved items before
                // the reader starts, so the reader's start has to find them there.
                StreamingNewsService engine = new StreamingNewsService(host.DataFolder, host.StoreFolder);
                FPxComDictionaryClass objDict = new FPxComDictionaryClass();
                objDict.Insert("REQUEST_TYPE", "SAVE");
                objDict.Insert("PROFILE_NAME", "My oil search");
                engine.ModifyProfileIntoDB(objDict);
                objDict.Clear();
                objDict.Insert("REQUEST_TYPE", "SAVE");
                objDict.Insert("STORY_NAME", "IBM results");
                objDict.Insert("STORYID", "N1002");
                engine.ModifyStoryIntoDB(objDict);

                Ui.Run(() =>
                {
                    host.Start();
                    Assert.Contains("Dow Jones", host.TopNodes("utreeProvider"));
                    // The sector filter tree is expected to list exactly ten top-level sectors.
                    Assert.Equal(10, host.TopNodes("utreeSector").Length);
                    Assert.Contains("Earnings Release", Ui.Field<CheckedListBox>(host.Reader, "chkdlstNewsTypes").Items.Cast<string>());
                    Assert.NotEmpty(host.TopNodes("utreePositions"));
                    Assert.NotEmpty(host.TopNodes("utreeWatchlists"));
                    Assert.NotEmpty(host.TopNodes("utreeOrders"));
                    Assert.Contains("My oil search", DropDownTexts(host, "tlStpMnItmSavedSearches"));
                    // Saved stories are listed with their expiry appended, so only the name prefix
                    // is matched.
                    Assert.Contains(DropDownTexts(host, "tlStpMnItmSavedStories"), t => t.StartsWith("IBM results (expires "));

                    // The first tab's title carries the number of grid rows; for example, 10 rows
                    // give "Headline News (10)".
                    Assert.Equal("Headline News (" + host.Grid.Rows.Count + ")", host.Tabs.Tabs[0].Text);
                    Assert.Contains("Oil producers climb as crude oil tops 90 dollars", host.Headlines);
                });
            }
        }

        [Fact]
        public void TabsSavedAtCloseComeBackAtTheNextStart()
        {
            // A fresh folder per run, shared by both hosts below, so the second start reads what
            // the first host left behind when it was disposed.
            string strStore = Path.Combine(Path.GetTempPath(), "newsreader-tests", "store-" + System.Guid.NewGuid().ToString("N"));
            using (TestHost host = new TestHost(strStore))
            {
                Ui.Run(() =>
                {
                    host.Start();
                    // Opens a second tab. The wait for two tabs makes sure it exists before the
                    // using block disposes the host.
                    host.Reader.OpenNewsTool(true, "", "Earnings", "", "Y");
                    Ui.Pump(() => host.Tabs.Tabs.Count == 2);
                });
            }
            using (TestHost host = new TestHost(strStore))
            {
                Ui.Run(() =>
                {
                    host.Start();
                    // No search is run in this host, so a second tab can only come from what the
                    // first host stored. The title is matched by prefix because it ends with a row
                    // count.
                    Ui.Pump(() => host.Tabs.Tabs.Count == 2);
                    Assert.StartsWith("Earnings", host.Tabs.Tabs[1].Text);
                });
            }
            // Both hosts are already disposed here, so the shared store folder can be removed.
            Directory.Delete(strStore, true);
        }
    }
}
