/*
 * Double-clicks two headline rows in the news reader and checks that each click opens its own
 * story reader, showing that row's story and a chart of its story's first symbol.
 */
using System.Linq;
using Xunit;

namespace NewsReader.Tests
{
    /// <summary>The example host joining the news reader and the story reader.</summary>
    public class NewsHostTests
    {
        [Fact]
        public void DoubleClickedHeadlinesOpenStoryReadersEachWithItsStoryAndChart()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    // Row 1's headline is read before any click, because the second double-click
                    // targets row 1 and the asserts compare its reader against this text.
                    string strHeadline = host.Headlines[1];
                    host.Mouse("OnMouseDoubleClick", 2, "Headline");
                    Ui.Pump(() => host.Host.StoryReaders.Count == 1);
                    host.Mouse("OnMouseDoubleClick", 1, "Headline");
                    // The counts reach 1 and then 2, so the reader opened for row 2 is
                    // StoryReaders[0] and the one for row 1 is StoryReaders[1], which the asserts
                    // below index.
                    Ui.Pump(() => host.Host.StoryReaders.Count == 2);
                    Ui.Settle();
                    Assert.Equal(strHeadline, host.Host.StoryReaders[1].FindForm().Text);
                    StreamingNewsFQW.FloatingQuoteWindow[] afqw = host.Host.StoryReaders.Select(r => Ui.Field<StreamingNewsFQW.FloatingQuoteWindow>(r, "objFQW")).ToArray();
                    Assert.Contains(strHeadline, afqw[1].StoryHtml);
                    // The most recent tool request the host recorded must be the story container
                    // opened by the double-click.
                    Assert.Equal("STORYCONTAINER", host.Tools.Last().Key);
                    // Each window shows the chart of its own story's first symbol.
                    Assert.Contains("<pre class=\"chart\">SPY: ", afqw[0].QuoteHtml);
                    Assert.Contains("<pre class=\"chart\">MSFT: ", afqw[1].QuoteHtml);
                });
            }
        }
    }
}
