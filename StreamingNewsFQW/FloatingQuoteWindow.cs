namespace StreamingNewsFQW
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// Turns a news story into the HTML page of the story pane, and keeps the floating quote
    /// window: a small tool window with the latest quote of each symbol of the story shown last.
    /// </summary>
    /// <remarks>
    /// The story XML sent by the data engine:
    /// <c>&lt;STORY&gt;&lt;HEADLINE&gt;text&lt;/HEADLINE&gt;&lt;DATETIME&gt;yyyyMMddHHmm&lt;/DATETIME&gt;
    /// &lt;PROVIDER&gt;text&lt;/PROVIDER&gt;&lt;BODY&gt;&lt;P&gt;paragraph&lt;/P&gt;...&lt;/BODY&gt;&lt;/STORY&gt;</c>.
    /// Every element may be missing; a missing one is left out of the page. Anything that does
    /// not parse, or whose root is not STORY, is shown as encoded text.
    /// The members may be called from any thread: the state is kept under a lock and the window
    /// is only touched on the thread that owns it.
    /// </remarks>
    public class FloatingQuoteWindow
    {
        #region Constants
        private const string STR_DATETIME_IN = "yyyyMMddHHmm";
        private const string STR_DATETIME_OUT = "MM/dd/yyyy hh:mm tt";
        private const string STR_HEAD = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">"
            + "<title>{0}</title><style>body{{font-family:Arial,sans-serif;font-size:10pt}} .keyword{{background-color:#ffff80}}"
            + " .up{{color:green}} .down{{color:red}} th,td{{padding:1px 6px;text-align:left}} .info span{{font-weight:bold}}</style></head>";
        #endregion

        #region Member Variables
        private readonly object m_objLock = new object();
        private readonly bool m_bStreamQuotes;
        private readonly SynchronizationContext m_syncContext;
        private bool m_bEnableFloat = false;
        private Regex m_rgxKeywords = null;
        private List<string> m_lstSymbols = new List<string>();
        private Dictionary<string, string[]> m_dictQuotes = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        private string m_strChartHtml = string.Empty;
        private string m_strQuoteHtml;
        private Form m_frmQuotes = null;
        private ListView m_lvQuotes = null;
        private Label m_lblChart = null;
        #endregion

        /// <summary>
        /// Creates the window's state; the window itself is created when it is first shown.
        /// </summary>
        /// <param name="bStreamQuotes">True when streaming quotes are on (ENABLE_STREAMING_QUOTES);
        /// when false, ticks are ignored and the window never shows.</param>
        public FloatingQuoteWindow(bool bStreamQuotes)
        {
            m_bStreamQuotes = bStreamQuotes;
            m_syncContext = SynchronizationContext.Current as WindowsFormsSynchronizationContext;
            m_strQuoteHtml = RenderQuotes();
        }

        /// <summary>
        /// The floating quote window's content as an HTML page (kept also while it is hidden).
        /// </summary>
        public string QuoteHtml
        {
            get { lock (m_objLock) { return m_strQuoteHtml; } }
        }

        /// <summary>
        /// The story page returned last, the one the story pane shows.
        /// </summary>
        public string StoryHtml { get; private set; }

        /// <summary>
        /// Sets the keywords marked in the next parsed story: comma-separated, matched as whole
        /// words, case-insensitively. Null or "" marks nothing.
        /// </summary>
        public void SetKeywords(string strKeywords)
        {
            string[] astrWords = (strKeywords ?? string.Empty).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0)
                .Distinct(StringComparer.OrdinalIgnoreCase).OrderByDescending(s => s.Length).Select(Regex.Escape).ToArray();
            m_rgxKeywords = astrWords.Length == 0 ? null
                : new Regex("(?<!\\w)(?:" + string.Join("|", astrWords) + ")(?!\\w)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }

        /// <summary>
        /// Returns the complete HTML page of a story for the story pane, and makes its symbols
        /// the ones whose quotes the floating window lists.
        /// </summary>
        /// <param name="storyXml">The story XML (format in the class remarks).</param>
        /// <param name="symbolList">Symbols, comma-separated ("IBM,MSFT"), or "".</param>
        /// <param name="newsType">News type, shown as given.</param>
        /// <param name="sectors">Sectors, shown as given.</param>
        public string ParseXMLforFloatingQuoteWindow(string storyXml, string symbolList, string newsType, string sectors)
        {
            List<string> lstSymbols = (symbolList ?? string.Empty).Split(',', ';').Select(s => s.Trim()).Where(s => s.Length > 0)
                .Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            StringBuilder sbBody = new StringBuilder();
            string strTitle = string.Empty;
            XElement xStory = ParseStory(storyXml);
            if (xStory == null)
            {
                if (!string.IsNullOrEmpty(storyXml))
                {
                    sbBody.Append("<pre class=\"rawstory\">").Append(Encode(storyXml)).Append("</pre>");
                }
            }
            else
            {
                strTitle = Text(xStory, "HEADLINE") ?? string.Empty;
                string strDateTime = Text(xStory, "DATETIME");
                DateTime dtStory;
                if (DateTime.TryParseExact(strDateTime, STR_DATETIME_IN, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtStory))
                {
                    strDateTime = dtStory.ToString(STR_DATETIME_OUT, CultureInfo.InvariantCulture);
                }
                AppendElement(sbBody, "h3", "headline", strTitle.Length == 0 ? null : Mark(strTitle));
                AppendElement(sbBody, "div", "datetime", strDateTime == null ? null : Encode(strDateTime));
                AppendElement(sbBody, "div", "provider", Text(xStory, "PROVIDER") == null ? null : Encode(Text(xStory, "PROVIDER")));
                XElement xBody = xStory.Element("BODY");
                if (xBody != null)
                {
                    sbBody.Append("<div class=\"body\">");
                    IEnumerable<string> lstParagraphs = xBody.Elements("P").Any() ? xBody.Elements("P").Select(x => x.Value) : new[] { xBody.Value };
                    foreach (string strParagraph in lstParagraphs.Select(s => s.Trim()).Where(s => s.Length > 0))
                    {
                        sbBody.Append("<p>").Append(Mark(strParagraph)).Append("</p>");
                    }
                    sbBody.Append("</div>");
                }
            }
            sbBody.Append("<div class=\"info\">");
            AppendElement(sbBody, "div", "symbols", lstSymbols.Count == 0 ? null : "<span>Symbols:</span> " + Encode(string.Join(", ", lstSymbols)));
            AppendElement(sbBody, "div", "newstype", string.IsNullOrWhiteSpace(newsType) ? null : "<span>News Type:</span> " + Encode(newsType.Trim()));
            AppendElement(sbBody, "div", "sectors", string.IsNullOrWhiteSpace(sectors) ? null : "<span>Sectors:</span> " + Encode(sectors.Trim()));
            sbBody.Append("</div>");

            lock (m_objLock)
            {
                m_lstSymbols = lstSymbols;
                m_dictQuotes = m_dictQuotes.Where(kv => lstSymbols.Contains(kv.Key, StringComparer.OrdinalIgnoreCase))
                    .ToDictionary(kv => kv.Key, kv => kv.Value, StringComparer.OrdinalIgnoreCase);
                m_strChartHtml = string.Empty;
            }
            RefreshWindow();
            StoryHtml = string.Format(STR_HEAD, Encode(strTitle)) + "<body class=\"story\">" + sbBody + "</body></html>";
            return StoryHtml;
        }

        /// <summary>
        /// Keeps the latest quote of a symbol of the current story (when streaming is on). The
        /// window shows it at the next ReadyToStream or OnQuoteTableUpdate.
        /// </summary>
        public void OnStreamingTickRecieved(string symbol, string last, string netChange, string perChange)
        {
            if (!m_bStreamQuotes || string.IsNullOrWhiteSpace(symbol))
            {
                return;
            }
            lock (m_objLock)
            {
                string strSymbol = m_lstSymbols.FirstOrDefault(s => string.Equals(s, symbol.Trim(), StringComparison.OrdinalIgnoreCase));
                if (strSymbol != null)
                {
                    m_dictQuotes[strSymbol] = new[] { last ?? string.Empty, netChange ?? string.Empty, perChange ?? string.Empty };
                }
            }
        }

        /// <summary>
        /// The quotes are ready: refreshes the window.
        /// </summary>
        public void ReadyToStream()
        {
            RefreshWindow();
        }

        /// <summary>
        /// A quote table update is complete: refreshes the window.
        /// </summary>
        public void OnQuoteTableUpdate()
        {
            RefreshWindow();
        }

        /// <summary>
        /// Turns the floating window on or off. It shows only when it is on, streaming is on and
        /// the story shown last has symbols. Closing the window turns it off.
        /// </summary>
        public void SetStoryPreferences(bool bEnableFloat)
        {
            lock (m_objLock)
            {
                m_bEnableFloat = bEnableFloat;
            }
            RefreshWindow();
        }

        /// <summary>
        /// Shows the chart data received, as text, below the quotes.
        /// </summary>
        public void ProcessReceivedData(string chartData)
        {
            SetChartHtml(string.IsNullOrEmpty(chartData) ? string.Empty : "<pre class=\"chart\">" + Encode(chartData) + "</pre>");
        }

        /// <summary>
        /// Shows the text of a failed chart request below the quotes.
        /// </summary>
        public void ChartRequestFailed(string description)
        {
            SetChartHtml("<div class=\"chartfailed\">Chart request failed" + (string.IsNullOrEmpty(description) ? "" : ": " + Encode(description)) + "</div>");
        }

        #region Helpers
        private static string Encode(string strText)
        {
            return WebUtility.HtmlEncode(strText ?? string.Empty);
        }

        /// <summary>
        /// The trimmed text of a child element, or null when it is missing or blank.
        /// </summary>
        private static string Text(XElement xParent, string strName)
        {
            string str = ((string)xParent.Element(strName) ?? string.Empty).Trim();
            return str.Length == 0 ? null : str;
        }

        private static void AppendElement(StringBuilder sb, string strTag, string strClass, string strInnerHtml)
        {
            if (strInnerHtml != null)
            {
                sb.AppendFormat("<{0} class=\"{1}\">{2}</{0}>", strTag, strClass, strInnerHtml);
            }
        }

        /// <summary>
        /// Returns the STORY element, or null when the text is not XML with a STORY root.
        /// </summary>
        private static XElement ParseStory(string strXml)
        {
            if (string.IsNullOrWhiteSpace(strXml))
            {
                return null;
            }
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(new StringReader(strXml.Trim()), settings))
                {
                    XElement xRoot = XDocument.Load(reader).Root;
                    return xRoot != null && xRoot.Name.LocalName == "STORY" ? xRoot : null;
                }
            }
            catch (XmlException)
            {
                return null;
            }
        }

        /// <summary>
        /// Encodes a text and wraps each keyword in it in &lt;b class="keyword"&gt;.
        /// </summary>
        private string Mark(string strText)
        {
            Regex rgx = m_rgxKeywords;
            if (rgx == null)
            {
                return Encode(strText);
            }
            StringBuilder sb = new StringBuilder();
            int iPos = 0;
            foreach (Match match in rgx.Matches(strText))
            {
                sb.Append(Encode(strText.Substring(iPos, match.Index - iPos)));
                sb.Append("<b class=\"keyword\">").Append(Encode(match.Value)).Append("</b>");
                iPos = match.Index + match.Length;
            }
            return sb.Append(Encode(strText.Substring(iPos))).ToString();
        }

        private static string ChangeClass(string strChange)
        {
            double dChange;
            string str = strChange.Trim().TrimEnd('%');
            if (str.StartsWith("-", StringComparison.Ordinal))
            {
                return "down";
            }
            return double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out dChange) && dChange > 0 ? "up" : "flat";
        }

        /// <summary>
        /// Renders the window's page from the state; the caller holds the lock (or is the
        /// constructor).
        /// </summary>
        private string RenderQuotes()
        {
            StringBuilder sb = new StringBuilder(string.Format(STR_HEAD, "Quotes"));
            sb.Append("<body class=\"fqw\"><table class=\"quotes\"><tr><th>Symbol</th><th>Last</th><th>Net Chg</th><th>% Chg</th></tr>");
            foreach (string strSymbol in m_lstSymbols)
            {
                string[] astrQuote;
                m_dictQuotes.TryGetValue(strSymbol, out astrQuote);
                astrQuote = astrQuote ?? new[] { string.Empty, string.Empty, string.Empty };
                sb.AppendFormat("<tr class=\"quote\"><td class=\"symbol\">{0}</td><td class=\"last\">{1}</td>"
                    + "<td class=\"netchange {4}\">{2}</td><td class=\"perchange {4}\">{3}</td></tr>",
                    Encode(strSymbol), Encode(astrQuote[0]), Encode(astrQuote[1]), Encode(astrQuote[2]), ChangeClass(astrQuote[1]));
            }
            return sb.Append("</table>").Append(m_strChartHtml).Append("</body></html>").ToString();
        }

        private void SetChartHtml(string strChartHtml)
        {
            lock (m_objLock)
            {
                m_strChartHtml = strChartHtml;
            }
            RefreshWindow();
        }

        /// <summary>
        /// Renders the page, then shows or hides the window on the thread that owns it (or on
        /// the thread that created this object, before the window exists).
        /// </summary>
        private void RefreshWindow()
        {
            lock (m_objLock)
            {
                m_strQuoteHtml = RenderQuotes();
            }
            try
            {
                Form frm = m_frmQuotes;
                if (frm != null && !frm.IsDisposed && frm.InvokeRequired)
                {
                    frm.BeginInvoke(new MethodInvoker(ShowWindow));
                }
                else if (frm == null && m_syncContext != null && SynchronizationContext.Current != m_syncContext)
                {
                    m_syncContext.Post(delegate { ShowWindow(); }, null);
                }
                else
                {
                    ShowWindow();
                }
            }
            catch (Exception)
            {
                // The window is only a view of the state: a failure to show it loses nothing.
            }
        }

        private void ShowWindow()
        {
            bool bShow;
            List<ListViewItem> lstItems = new List<ListViewItem>();
            string strChart;
            lock (m_objLock)
            {
                bShow = m_bEnableFloat && m_bStreamQuotes && m_lstSymbols.Count > 0;
                foreach (string strSymbol in m_lstSymbols)
                {
                    string[] astrQuote;
                    m_dictQuotes.TryGetValue(strSymbol, out astrQuote);
                    lstItems.Add(new ListViewItem(new[] { strSymbol }.Concat(astrQuote ?? new string[0]).ToArray()));
                }
                strChart = WebUtility.HtmlDecode(Regex.Replace(m_strChartHtml, "<[^>]+>", string.Empty));
            }
            if (!bShow)
            {
                if (m_frmQuotes != null && !m_frmQuotes.IsDisposed && m_frmQuotes.Visible)
                {
                    m_frmQuotes.Hide();
                }
                return;
            }
            if (m_frmQuotes == null || m_frmQuotes.IsDisposed)
            {
                m_frmQuotes = new Form { Text = "Quotes", FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false,
                    TopMost = true, StartPosition = FormStartPosition.WindowsDefaultLocation, ClientSize = new System.Drawing.Size(320, 160) };
                m_lvQuotes = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
                m_lvQuotes.Columns.Add("Symbol", 70);
                m_lvQuotes.Columns.Add("Last", 80);
                m_lvQuotes.Columns.Add("Net Chg", 70);
                m_lvQuotes.Columns.Add("% Chg", 70);
                m_lblChart = new Label { Dock = DockStyle.Bottom, Height = 48, AutoEllipsis = true, UseMnemonic = false };
                m_frmQuotes.Controls.Add(m_lvQuotes);
                m_frmQuotes.Controls.Add(m_lblChart);
                m_frmQuotes.FormClosing += OnQuotesFormClosing;
            }
            m_lvQuotes.Items.Clear();
            m_lvQuotes.Items.AddRange(lstItems.ToArray());
            m_lblChart.Text = strChart;
            if (!m_frmQuotes.Visible)
            {
                m_frmQuotes.Show();
            }
        }

        /// <summary>
        /// The user's close hides the window and turns the float off until SetStoryPreferences.
        /// </summary>
        private void OnQuotesFormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                lock (m_objLock)
                {
                    m_bEnableFloat = false;
                }
                m_frmQuotes.Hide();
            }
        }
        #endregion
    }
}
