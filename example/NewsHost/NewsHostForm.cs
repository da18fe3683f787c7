/*
 * Runs the news reader inside a window, building each host service from a data folder, a store
 * folder and configuration dictionaries. News events go straight to the reader, while quote and
 * chart events pass through this form so that they can fan out. Each event is delivered to the
 * news reader and then to every story reader opened from a STORYCONTAINER request, and those
 * readers stay listed until their window closes. A UI timer drives the quote ticks. The news
 * service is started only after the reader is initialized, and shutdown runs in the reverse order.
 */
namespace NewsHost
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using HostServices;
    using NETPxCOMUtilities;
    using ZenleVan;

    /// <summary>
    /// The example host's window: it does what the host desktop does for the news reader and the
    /// story reader, on the stand-in services of stubs/, and no more.
    /// </summary>
    public class NewsHostForm : Form
    {
        public readonly TraceService Trace;
        public readonly ActivateToolService ActivateToolService;
        public readonly StreamingNewsService NewsService;
        public readonly OrderService OrderService;
        public readonly WatchlistService WatchlistService;
        public readonly PositionService PositionService;
        public readonly PreferenceService PreferenceService;
        public readonly ConfigurationService ConfigurationService;
        public readonly QuoteService QuoteService;
        public readonly MetricsService MetricsService;
        public readonly ChartService ChartService;
        public readonly AccountService AccountService;
        public readonly PxDotNetNewsReader NewsReader = new PxDotNetNewsReader();
        /// <summary>
        /// Only the readers whose windows are still open are kept here, so streaming events fan out
        /// to live readers only.
        /// </summary>
        public readonly List<PxStoryReader.PxStoryReader> StoryReaders = new List<PxStoryReader.PxStoryReader>();
        /// <summary>
        /// This is the Windows Forms timer, so QuoteService.Tick and every handler it triggers run
        /// on the UI thread.
        /// </summary>
        private readonly Timer m_tmrQuotes = new Timer();
        /// <summary>
        /// Kept so that each story window can build a chart service of its own over the same data.
        /// </summary>
        private readonly string m_strDataFolder;

        public NewsHostForm(string strDataFolder, string strStoreFolder, IDictionary<string, string> dictApplicationItems, IDictionary<string, string> dictUserInformation, int iQuoteTickSeconds)
        {
            m_strDataFolder = strDataFolder;
            Trace = new TraceService();
            ActivateToolService = new ActivateToolService(Trace);
            // The preference service reads only the store folder; the news service takes both
            // folders.
            NewsService = new StreamingNewsService(strDataFolder, strStoreFolder);
            OrderService = new OrderService(strDataFolder);
            WatchlistService = new WatchlistService(strDataFolder);
            PositionService = new PositionService(strDataFolder);
            PreferenceService = new PreferenceService(strStoreFolder);
            ConfigurationService = new ConfigurationService(dictApplicationItems, dictUserInformation);
            QuoteService = new QuoteService(strDataFolder);
            MetricsService = new MetricsService();
            ChartService = new ChartService(strDataFolder);
            AccountService = new AccountService(strDataFolder);

            Text = "News";
            Width = 1000;
            Height = 750;
            NewsReader.Dock = DockStyle.Fill;
            Controls.Add(NewsReader);

            // The handlers are attached here, before NewsService.Start in OnLoad, so the reader
            // receives everything the service raises once it starts.
            NewsService.NewsHistoryHeadlineUpdate += NewsReader.OnNewsHistoryHeadlineUpdate;
            NewsService.NewsHeadlineUpdate += NewsReader.OnNewsHeadlineUpdate;
            NewsService.NewsHeadlineUpdateComplete += NewsReader.OnNewsHeadlineUpdateComplete;
            NewsService.NewsStoryUpdate += NewsReader.OnNewsStoryUpdate;
            NewsService.NewsStoryFailed += NewsReader.OnNewsStoryFailed;
            NewsService.NewsStatusUpdate += NewsReader.OnNewsStatusUpdate;
            NewsService.NewsCodeListUpdate += NewsReader.OnNewsCodeListUpdate;
            NewsService.SymbolTranslationSuccess += NewsReader.OnSymbolTranslationSuccess;
            NewsService.SymbolTranslationFailed += NewsReader.OnSymbolTranslationFailed;
            // Quote and chart events are routed through this form's handlers rather than attached
            // directly, because they must also reach the story readers.
            QuoteService.StreamingTick += OnStreamingTick;
            QuoteService.ReadyToStream += OnReadyToStream;
            QuoteService.QuoteTableUpdate += OnQuoteTableUpdate;
            ChartService.ChartDataReceived += OnChartDataReceived;
            ChartService.ChartRequestFailed += OnChartRequestFailed;
            ActivateToolService.ToolInvoked += OnToolInvoked;

            // Math.Max keeps the interval at 1000 ms or more, because a Forms timer rejects
            // intervals below 1; for example, 5 seconds gives 5000 ms.
            m_tmrQuotes.Interval = Math.Max(1, iQuoteTickSeconds) * 1000;
            m_tmrQuotes.Tick += delegate { QuoteService.Tick(); };
            // A tick setting of zero or less leaves the timer off, so no quotes stream.
            m_tmrQuotes.Enabled = iQuoteTickSeconds > 0;
        }

        /// <summary>
        /// Starts the news reader once its window exists: the services, the first tab, then the
        /// engine's status.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // By OnLoad the window handle exists, so it can be passed here as a 64-bit value.
            NewsReader.InitialUpdate(Trace, ActivateToolService, NewsService, OrderService, WatchlistService, PositionService, PreferenceService, ConfigurationService, QuoteService, MetricsService, Handle.ToInt64(), ChartService, true, AccountService);
            NewsReader.OpenNewsTool(false, "", "Headline News", "", "Y");
            // The service starts last, so its first events find the reader initialized and a tab
            // already open.
            NewsService.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The timer stops first so that no tick reaches a closed reader, and the reader closes
            // before the service it uses is disposed.
            m_tmrQuotes.Stop();
            NewsReader.Close();
            NewsService.Dispose();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// A story container (a double-clicked headline, an opened bookmark) opens a story reader
        /// with a chart service of its own, and requests the chart of the story's first symbol;
        /// the host's other tools are only traced by the activate-tool service.
        /// </summary>
        private void OnToolInvoked(string strToolName, short sOption, FPxComDictionaryClass objDict, bool bFlag)
        {
            // The comparison is exact and case-sensitive.
            if (strToolName != "STORYCONTAINER")
            {
                return;
            }
            PxStoryReader.PxStoryReader objReader = new PxStoryReader.PxStoryReader();
            ChartService objChartService = new ChartService(m_strDataFolder);
            Form frmStory = new Form();
            frmStory.Text = objDict["HEADLINE"];
            frmStory.Width = 700;
            frmStory.Height = 550;
            objReader.Dock = DockStyle.Fill;
            frmStory.Controls.Add(objReader);
            // The reader is removed from the list before it closes, so fan-out never reaches a
            // closed reader.
            frmStory.FormClosed += delegate
            {
                StoryReaders.Remove(objReader);
                objReader.Close();
            };
            // Showing the form with this form as its owner creates the handle passed below and
            // keeps the story window tied to the main window.
            frmStory.Show(this);
            // The setting is upper-cased before comparing, so "true", "True" and "TRUE" all turn
            // streaming quotes on.
            objReader.SetUpStandAloneStory(Trace, ActivateToolService, NewsService, QuoteService, PreferenceService, objDict["SYMBOL"], objDict["STORYID"], objDict["STORYTEXT"], objDict["SYMBOLLIST"], objDict["NEWSTYPE"], objDict["SECTORS"], objDict["KEYWORDS"], frmStory.Handle.ToInt64(), objChartService, ConfigurationService.GetApplicationItem("STREAMING_NEWS", "ENABLE_STREAMING_QUOTES").ToUpper() == "TRUE", AccountService);
            // The reader is added only after setup, so it receives no tick before it is ready.
            StoryReaders.Add(objReader);
            // Only the first symbol is charted: "IBM,MSFT" gives "IBM".
            objChartService.RequestChart(objDict["SYMBOL"].Split(',')[0]);
        }

        private void OnStreamingTick(string strSymbol, string strLast, string strNetChange, string strPerChange)
        {
            // The news reader is updated first, then each story reader in the order the readers
            // were opened.
            NewsReader.OnStreamingTickRecieved(strSymbol, strLast, strNetChange, strPerChange);
            foreach (PxStoryReader.PxStoryReader objReader in StoryReaders)
            {
                objReader.OnStreamingTickRecieved(strSymbol, strLast, strNetChange, strPerChange);
            }
        }

        private void OnReadyToStream()
        {
            NewsReader.ReadyToStream();
            foreach (PxStoryReader.PxStoryReader objReader in StoryReaders)
            {
                objReader.ReadyToStream();
            }
        }

        private void OnQuoteTableUpdate()
        {
            NewsReader.OnQuoteTableUpdate();
            foreach (PxStoryReader.PxStoryReader objReader in StoryReaders)
            {
                objReader.OnQuoteTableUpdate();
            }
        }

        /// <summary>
        /// The news reader takes chart results from its host; each story reader subscribes to its
        /// own chart service.
        /// </summary>
        private void OnChartDataReceived(string strResult, int iData)
        {
            string strChartData;
            // The iData from the event is handed back to the service to retrieve the chart text.
            ChartService.GetChartDataForFQW(iData, out strChartData);
            NewsReader.ReceivedChartData(strChartData);
        }

        private void OnChartRequestFailed(int nErrorCode, string strDescription, string strResult, int lpChartData)
        {
            // Only the description is passed on; the error code and the result are dropped.
            NewsReader.ChartRequestFailed(strDescription);
        }
    }
}
