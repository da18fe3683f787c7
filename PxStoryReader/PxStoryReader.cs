/*
 * Shows one news story for a COM client, such as the VB6 story control, inside a WebBrowser. The
 * client first calls SetUpStandAloneStory, which keeps the host's services, subscribes to
 * preference and chart events, and renders the story XML as HTML through a
 * StreamingNewsFQW.FloatingQuoteWindow held in objFQW. Quote ticks, table updates, chart data and
 * preference changes are then passed on to that window, so every forwarding call needs objFQW set.
 * Close undoes the subscriptions and drops the references. The toolbar, context menu and Ctrl
 * shortcuts provide help, printing, select all and copy.
 */
namespace PxStoryReader
{
    using System;
    using Infragistics.Win.Misc;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using NETDataEngine;
    using NETPxCOMUtilities;

    /// <summary>
    /// Visual class for StoryReader - it does not have its own window.
    /// </summary>
    [Guid("71BAAD8C-D22A-4be6-8735-4853FFABBAC2"),
    ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(IPxStoryReaderComponent)),
    ProgId("PxStoryControl.StoryReader")]
    public partial class PxStoryReader
        : UserControl, IPxStoryReader, IPxPreferenceServiceEvents, IPxChartFilterServiceEvents
    {
        #region Constants
        /// <summary>
        /// Preference name compared in PreferenceTableSet; only a change to this table makes the
        /// floating quote window reload its story preferences.
        /// </summary>
        private const string STR_STREAMING_NEWS_STORY_PREFERENCES = "StreamingNewsStoryPreferences";
        private const string STR_ENABLE_FLOAT = "ENABLE_FLOAT";
        private const string STR_DELIMITER = "|";
        #endregion
        #region Member Variables

        internal NETDataEngine.IPxCTrace m_IPxTrace = null;
        internal NETDataEngine.IPxComDictionary spComDictStoryReader = null;
        internal IPxActivateToolService spActivateToolService = null;
        internal IPxQuoteService spQuoteService = null;
        internal IPxStreamingNewsService spStreamingNewsService = null;

        /// <summary>
        /// The concrete preference and chart service classes are kept because their .NET events and
        /// GetChartDataForFQW are reached through them, not through the interfaces.
        /// </summary>
        internal FPxPreferenceService fpPreferenceService = null;
        internal FPxChartFilterService fpChartService = null;
        internal IPxChartFilterService pChartSvc = null;
        private IPxAccountService spAccountService = null;

        /// <summary>
        /// Builds the story HTML and receives every quote and chart update; it is created in
        /// SetUpStandAloneStory and set back to null in Close.
        /// </summary>
        private StreamingNewsFQW.FloatingQuoteWindow objFQW;
        #endregion

        /// <summary>
        /// Passes the tick straight through, so this and the next two forwarding methods need
        /// SetUpStandAloneStory to have run first; otherwise objFQW is null.
        /// </summary>
        public void OnStreamingTickRecieved(string strSymbol, string strLast, string strNetChange,string strPerChange)
        {
            objFQW.OnStreamingTickRecieved(strSymbol, strLast, strNetChange,strPerChange);
        }

        public void ReadyToStream()
        {
            objFQW.ReadyToStream();
        }

        public void OnQuoteTableUpdate()
        {
            objFQW.OnQuoteTableUpdate();
        }



        public PxStoryReader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the host's services, subscribes to the preference and chart events and shows the
        /// story through the floating quote window.
        /// </summary>
        public void SetUpStandAloneStory(NETDataEngine.IPxCTrace pTrace, NETDataEngine.IPxActivateToolService theActivateToolService, NETDataEngine.IPxStreamingNewsService theStreamingService, NETDataEngine.IPxQuoteService theQuoteService, NETDataEngine.IPxPreferenceService thePreferenceService, string strSymbol, string strStoryID, string strNewStoryXml, string strSymbolList, string strNewsType, string strSectors, string strKeywords, long lHWnd, NETDataEngine.IPxChartFilterService pChartService, bool bStreamQuotes, NETDataEngine.IPxAccountService pAccountService)
        {
            m_IPxTrace = pTrace;
            spActivateToolService = theActivateToolService;
            spStreamingNewsService = theStreamingService;
            spQuoteService = theQuoteService;
            // A direct cast, so it throws InvalidCastException if the host passes a preference
            // service that is not an FPxPreferenceService; the chart service cast below behaves
            // the same way.
            fpPreferenceService = (FPxPreferenceService)thePreferenceService;
            pChartSvc = pChartService;
            fpChartService = (FPxChartFilterService)pChartService;
            spAccountService = pAccountService;
            // Runs after both concrete services are assigned, because SubscribeEvents adds
            // handlers through fpPreferenceService and fpChartService.
            SubscribeEvents(true);

            objFQW = new StreamingNewsFQW.FloatingQuoteWindow(bStreamQuotes);
            // Passing true loads the story preferences into the window before the story is parsed.
            objFQW.SetStoryPreferences(true);
            objFQW.SetKeywords(strKeywords);
            // Setting DocumentText replaces any page already loaded, so calling this method again
            // shows the new story.
            this.wbwsrReaderBrowser.DocumentText = objFQW.ParseXMLforFloatingQuoteWindow(strNewStoryXml, strSymbolList, strNewsType, strSectors);
        }

        /// <summary>
        /// Unsubscribes from the services' events and lets go of what SetUpStandAloneStory took.
        /// </summary>
        public void Close()
        {
            // Must run before the service fields are set to null below, because unsubscribing
            // removes the handlers through those same fields.
            SubscribeEvents(false);
            objFQW.SetStoryPreferences(false);
            objFQW = null;
            m_IPxTrace = null;
            spActivateToolService = null;
            spStreamingNewsService = null;
            spQuoteService = null;
            fpPreferenceService = null;
            pChartSvc = null;
            fpChartService = null;
            spAccountService = null;
        }

        /// <summary>
        /// Adds or removes the same seven handlers. Calls should come in pairs, because each extra
        /// subscribe makes every event call its handler one more time.
        /// </summary>
        private void SubscribeEvents(bool bSubscribe)
        {
            if (bSubscribe)
            {
                fpPreferenceService.PreferenceTableSet += PreferenceTableSet;
                fpPreferenceService.PreferenceSetException += PreferenceSetException;
                fpChartService.ChartDataReceived += ChartDataReceived;
                fpChartService.ChartRequestFailed += ChartRequestFailed;
                fpChartService.FilterDataReceived += FilterDataReceived;
                fpChartService.ChartObservationDataUpdated += ChartObservationDataUpdated;
                fpChartService.FilterRequestFailed += FilterRequestFailed;
            }
            else
            {
                fpPreferenceService.PreferenceTableSet -= PreferenceTableSet;
                fpPreferenceService.PreferenceSetException -= PreferenceSetException;
                fpChartService.ChartDataReceived -= ChartDataReceived;
                fpChartService.ChartRequestFailed -= ChartRequestFailed;
                fpChartService.FilterDataReceived -= FilterDataReceived;
                fpChartService.ChartObservationDataUpdated -= ChartObservationDataUpdated;
                fpChartService.FilterRequestFailed -= FilterRequestFailed;
            }
        }

        private void OnSizeChanged(object sender, System.EventArgs e)
        {
            // Pins the toolbar panel to the control's client origin whenever the control is
            // resized.
            this.pnlReaderToolBar.Location = new System.Drawing.Point(this.ClientRectangle.X, this.ClientRectangle.Y);
        }
       
        public void PreferenceTableSet(string strPreferenceName)
        {
            // Change notifications for other preference tables are ignored.
            if(strPreferenceName == STR_STREAMING_NEWS_STORY_PREFERENCES)
            {
                objFQW.SetStoryPreferences(true);
            }

            
        }

        public delegate void ProcessChartReceivedDataDelegate(string strChartData);

        public void ChartDataReceived(string strResult, int iData)
        {

            // Any exception from fetching the data or from BeginInvoke is caught and dropped, so a
            // failed chart update never reaches the service that raised the event.
            try
            {
                string strChartReceivedData = string.Empty;
                PxStoryReader.ProcessChartReceivedDataDelegate delegate_ProcessReceivedData = new PxStoryReader.ProcessChartReceivedDataDelegate(this.ProcessChartReceivedData);
                // Uses the iData value from the event to fetch the chart data as a string for the
                // floating quote window.
                this.fpChartService.GetChartDataForFQW(iData, out strChartReceivedData);
                // The chart service may raise this event off the UI thread, so the data is handed
                // to ProcessChartReceivedData on the control's thread. BeginInvoke needs the
                // control's window handle to exist.
                this.BeginInvoke(delegate_ProcessReceivedData, new object[] { strChartReceivedData });
            }
            catch
            { }
            
        }

        public void ProcessChartReceivedData(string strChartData)
        {
            this.objFQW.ProcessReceivedData(strChartData);
        }

        public delegate void ProcessChartRequestFailedDelegate(string strDescription);
        /// <summary>
        /// Passes only strDescription on; the error code, result and data arguments are not used.
        /// </summary>
        public void ChartRequestFailed(int nErrorCode, string strDescription, string strResult, int lpChartData)
        {
            PxStoryReader.ProcessChartRequestFailedDelegate delegate_RequestFailure = new PxStoryReader.ProcessChartRequestFailedDelegate(this.ProcessChartRequestFailed);

            // No try/catch here, unlike ChartDataReceived, so a BeginInvoke failure goes back to
            // the event source.
            this.BeginInvoke(delegate_RequestFailure, new object[] { strDescription });
        }

        public void ProcessChartRequestFailed(string strDescription)
        {
            objFQW.ChartRequestFailed(strDescription);
        }

        public void PreferenceSetException(string strPreferenceName)
        {
        }

        #region Event Handlers
        /// <summary>
        /// Sends an invoke helper request for the help tool.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void OnbtnHowDoIClick(object sender, EventArgs e)
        {
            FPxComDictionaryClass objParams = new FPxComDictionaryClass();
            NETDataEngine.IPxComDictionary spParams = (NETDataEngine.IPxComDictionary)objParams;
            // Asks the host to open the "HELP" helper tool, passing an empty parameter dictionary.
            spActivateToolService.InvokeHelperTool("HELP", 0, spParams, false);
        }

        private void OnPrintClick(object sender, EventArgs e)
        {
            this.CallPrint();
        }
        #endregion

        public void CallPrint()
        {
            // Opens the browser's print dialog for the current story; the Print button reaches
            // this method through OnPrintClick, and COM clients call it directly.
            this.wbwsrReaderBrowser.ShowPrintDialog();

        }

        private void OnUbtnHowDoIClick(object sender, EventArgs e)
        {
            FPxComDictionaryClass objParams = new FPxComDictionaryClass();
            NETDataEngine.IPxComDictionary spParams = (NETDataEngine.IPxComDictionary)objParams;
            spActivateToolService.InvokeHelperTool("HELP", 0, spParams, false);
        }

        public void FilterDataReceived(string bstrResult)
        {

        }

        public void ChartObservationDataUpdated(string symbol, string type)
        {

        }

        public void FilterRequestFailed(int nErrorCode, string bstrDescription, string bstrResult)
        {
        }

        #region Right Click Menu Methods

        private void OnCtxMenuStripStoryRightClickOpened(object sender, System.EventArgs e)
        {
                // Gets the MSHTML document behind the managed wrapper, because the current text
                // selection is read through IHTMLTxtRange.
                mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)this.wbwsrReaderBrowser.Document.DomDocument;
                mshtml.IHTMLTxtRange selection = (mshtml.IHTMLTxtRange)doc.selection.createRange();

                // Copy is enabled only when the selection range reports non-null text; otherwise
                // it is disabled.
                if (selection.text != null)
                {
                    this.tlStpMnItmCopy.Enabled = true;
                }
            else
            {
                this.tlStpMnItmCopy.Enabled = false;
            }
        }


        private void OnTlStpMnItmCopyClick(object sender, System.EventArgs e)
        {
            mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)this.wbwsrReaderBrowser.Document.DomDocument;
            mshtml.IHTMLTxtRange selection = (mshtml.IHTMLTxtRange)doc.selection.createRange();

            if (selection.text != null)
            {
                Clipboard.SetText(selection.text);
            }
        }

        private void OnTlStpMnItmSelectAllClick(object sender, System.EventArgs e)
        {
            // Uses the browser's own SelectAll command, so the selection covers the whole story
            // document.
            this.wbwsrReaderBrowser.Document.ExecCommand("SelectAll", false, null); 
       
        }

        private void OnWbwsrReaderBrowserPreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // The designer turns off the browser's built-in shortcuts, so Ctrl+A and Ctrl+C are
            // handled here with the same actions as the context menu. Any other key, with or
            // without Ctrl, does nothing.
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.A:
                        this.wbwsrReaderBrowser.Document.ExecCommand("SelectAll", false, null);
                        break;

                    // Ctrl+B is caught and does nothing.
                    case Keys.B:
                        break;

                    case Keys.C:
                        // Copies the selection the same way OnTlStpMnItmCopyClick does; nothing is
                        // put on the clipboard when the range's text is null.
                        mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)this.wbwsrReaderBrowser.Document.DomDocument;
                        mshtml.IHTMLTxtRange selection = (mshtml.IHTMLTxtRange)doc.selection.createRange();

                        if (selection.text != null)
                        {
                            Clipboard.SetText(selection.text);
                        }
                        break;
                }
            }
        }
        #endregion
    }
}
