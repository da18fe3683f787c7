using System.Linq;
using Xunit;

namespace NewsReader.Tests
{
    /// <summary>The example host joining the news reader and the story reader.</summary>
    public class NewsHostTests
    {
        [Fact]
        public void DoubleClickedHeadlineOpensAStoryReaderWithThatStory()
        {
            using (TestHost host = new TestHost())
            {
                Ui.Run(() =>
                {
                    host.Start();
                    string strHeadline = host.Headlines[1];
                    host.Mouse("OnMouseDoubleClick", 1, "Headline");
                    Ui.Pump(() => host.Host.StoryReaders.Count == 1);
                    Assert.Equal(strHeadline, host.Host.StoryReaders[0].FindForm().Text);
                    Assert.Contains(strHeadline, Ui.Field<StreamingNewsFQW.FloatingQuoteWindow>(host.Host.StoryReaders[0], "objFQW").StoryHtml);
                    Assert.Equal("STORYCONTAINER", host.Tools.Last().Key);
                });
            }
        }
    }
}
