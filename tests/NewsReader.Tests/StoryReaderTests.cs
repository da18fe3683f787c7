/*
 * Tests of the story reader as the host opens it. Each test starts a TestHost inside Ui.Run, so
 * all window work happens on the shared UI thread. It then opens story N1002 through OpenStory and
 * inspects the reader's private controls with Ui.Field. OpenStory fills a dictionary from the news
 * service's story event, passes that same dictionary to the STORYCONTAINER helper tool, and
 * returns the newest reader the host lists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using NETPxCOMUtilities;
using Xunit;

namespace NewsReader.Tests
{
    /// <summary>
    /// The story reader, opened by the example host for the STORYCONTAINER tool with a story of
    /// the stand-in engine.
    /// </summary>
    public class StoryReaderTests
    {
        /// <summary>Asks the engine for the story and hands it to the host as the news reader does.</summary>
        private static PxStoryReader.PxStoryReader OpenStory(TestHost host, string strStoryId, string strKeywords)
        {
            FPxComDictionaryClass objDict = new FPxComDictionaryClass();
            // The handler is attached before the request is made, so the story event raised for it
            // is not missed.
            host.Host.NewsService.NewsStoryUpdate += (strId, strXml, strRequestor, strSymbols, strNewsType, strSectors, strHeadline, strKw) =>
            {
                // SYMBOL keeps only the text before the first '.' of the whole symbol string; for
                // "IBM.N;MSFT.O" that is "IBM".
                objDict.Insert("SYMBOL", strSymbols.Split('.')[0]);
                objDict.Insert("STORYID", strId);
                objDict.Insert("STORYTEXT", strXml);
                objDict.Insert("HEADLINE", strHeadline);
                // Each ';'-separated symbol loses its '.' suffix, so "IBM.N;MSFT.O" becomes
                // "IBM,MSFT".
                objDict.Insert("SYMBOLLIST", string.Join(",", strSymbols.Split(';').Select(s => s.Split('.')[0])));
                objDict.Insert("NEWSTYPE", strNewsType);
                objDict.Insert("SECTORS", strSectors);
                // Keywords come from the caller, not the event; the reader marks them in the
                // story, as the first test checks for "revenue".
                objDict.Insert("KEYWORDS", strKeywords);
            };
            // The request dictionary carries only the story id.
            FPxComDictionaryClass objRequest = new FPxComDictionaryClass();
            objRequest.Insert("STORYID", strStoryId);
            host.Host.NewsService.RequestNewsStory(objRequest);
            host.Host.ActivateToolService.InvokeHelperTool("STORYCONTAINER", 0, objDict, true);
            Ui.Settle();
            // Settle lets posted work finish first, so the last entry is the reader this call
            // opened.
            return host.Host.StoryReaders.Last();
        }

        private static StreamingNewsFQW.FloatingQuoteWindow Fqw(PxStoryReader.PxStoryReader reader)
        {
            // The reader's floating quote window, held in its private field objFQW.
            return Ui.Field<StreamingNewsFQW.FloatingQuoteWindow>(reader, "objFQW");
        }

        [Fact]
        public void StoryIsShownWithItsSymbolsAndMarkedKeywords()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    PxStoryReader.PxStoryReader reader = OpenStory(host, "N1002", "revenue");
                    string strHtml = Fqw(reader).StoryHtml;
                    Assert.Contains("<h3 class=\"headline\">IBM reports quarterly", strHtml);
                    Assert.Contains("<b class=\"keyword\">revenue</b>", strHtml);
                    Assert.Contains("<span>Symbols:</span> IBM", strHtml);
                    Assert.Contains("<p>", strHtml);
                    // Placed away from its window's corner and resized, the reader keeps its toolbar at its own top-left.
                    reader.Dock = DockStyle.None;
                    reader.Location = new System.Drawing.Point(40, 30);
                    reader.Width -= 50;
                    // The toolbar's location is relative to the reader, so it stays at (0,0) after
                    // the move and the 50-pixel shrink.
                    Assert.Equal(System.Drawing.Point.Empty, Ui.Field<Panel>(reader, "pnlReaderToolBar").Location);
                });
            }
        }

        [Fact]
        public void TicksAndChartDataReachTheFloatingQuoteWindow()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    PxStoryReader.PxStoryReader reader = OpenStory(host, "N1002", "");
                    StreamingNewsFQW.FloatingQuoteWindow fqw = Fqw(reader);
                    // Waiting for the IBM chart first ensures the quote window is live before the
                    // tick is sent.
                    Ui.Pump(() => fqw.QuoteHtml.Contains("<pre class=\"chart\">IBM: "));
                    host.Host.QuoteService.Tick();
                    Assert.Matches("<td class=\"symbol\">IBM</td><td class=\"last\">[0-9.]+</td>", fqw.QuoteHtml);

                    // A chart request for an unknown symbol must still reach the quote window, as
                    // a chartfailed block.
                    Ui.Field<HostServices.ChartService>(reader, "fpChartService").RequestChart("NOSUCH");
                    Ui.Pump(() => fqw.QuoteHtml.Contains("<div class=\"chartfailed\">"));
                });
            }
        }

        [Fact]
        public void HowDoIInvokesHelp()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    PxStoryReader.PxStoryReader reader = OpenStory(host, "N1002", "");
                    Ui.Field<UltraButton>(reader, "ubtnHowDoI").PerformClick();
                    // Tools records invoked tools in order, so the last one is what the button
                    // invoked.
                    Assert.Equal("HELP", host.Tools.Last().Key);
                });
            }
        }

        [Fact]
        public void FloatShowsWithTheStoryUntilClosed()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    PxStoryReader.PxStoryReader reader = OpenStory(host, "N1002", "");
                    StreamingNewsFQW.FloatingQuoteWindow fqw = Fqw(reader);
                    Assert.True(Ui.Field<Form>(fqw, "m_frmQuotes").Visible);

                    reader.FindForm().Close();
                    Ui.Settle();
                    // Closing the form must also drop the reader from the host's list and hide its
                    // quote form.
                    Assert.DoesNotContain(reader, host.Host.StoryReaders);
                    Assert.False(Ui.Field<Form>(fqw, "m_frmQuotes").Visible);
                    // The null check comes after floating is switched back on, so the closed
                    // reader must not regain a quote window.
                    host.Host.PreferenceService.SetPreferences("StreamingNewsStoryPreferences", "ENABLE_FLOAT", "Y", "|");
                    Assert.Null(Ui.Field<object>(reader, "objFQW"));
                });
            }
        }
    }
}
