// Stands in for the host's streaming news service (NETDataEngine.IPxStreamingNewsService) and the
// news server behind it: stories, code lists and symbols come from the data folder, saved searches
// and saved stories are kept in files of the store folder.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using NETDataEngine;

namespace HostServices
{
    /// <summary>A headline (OnNewsHeadlineUpdate and OnNewsHistoryHeadlineUpdate of the news reader).</summary>
    public delegate void NewsHeadlineEventHandler(string strKey, string strFilter, string strStoryID, string strDateTime, string strSymbolList, string strHeadline, string strProvider, string strSynopsis, string strStoryShown);

    /// <summary>A batch of headlines of a request key is complete (OnNewsHeadlineUpdateComplete).</summary>
    public delegate void NewsHeadlineCompleteEventHandler(string strKey);

    /// <summary>A story (OnNewsStoryUpdate).</summary>
    public delegate void NewsStoryEventHandler(string strStoryID, string strNewStory, string strRequestor, string strSymbolList, string strNewsType, string strSectors, string strHeadline, string strKeywords);

    /// <summary>A story that cannot be had (OnNewsStoryFailed).</summary>
    public delegate void NewsStoryFailedEventHandler(string strStoryID, string strErrorText, string strRequestor);

    /// <summary>The news connection status (OnNewsStatusUpdate).</summary>
    public delegate void NewsStatusEventHandler(NewsStatusCodes newStatus);

    /// <summary>A code list changed (OnNewsCodeListUpdate).</summary>
    public delegate void NewsCodeListEventHandler(string strCodeID);

    /// <summary>A translated symbol batch (OnSymbolTranslationSuccess).</summary>
    public delegate void SymbolTranslationSuccessEventHandler(string strSymbols, string strSubjectList);

    /// <summary>A symbol batch that could not be translated (OnSymbolTranslationFailed).</summary>
    public delegate void SymbolTranslationFailedEventHandler(string strSymbols, string strErrorCode, string strErrorDesc);

    /// <summary>
    /// The streaming news service. Its events are what the host forwards to the news reader.
    /// </summary>
    /// <remarks>
    /// Requests are answered at once: the events are raised on the caller's thread before the
    /// request returns (the controls marshal them with BeginInvoke). Stories appended to
    /// Data/stories.txt and changed code-list files are picked up by a timer after Start, so
    /// NewsHeadlineUpdate and NewsCodeListUpdate may also come from a thread-pool thread; with a
    /// poll interval of 0 they come only from RequestManualUpdateNews.
    /// A story's time is the time its line was read minus its MINUTES_AGO field.
    /// </remarks>
    public class StreamingNewsService : IPxStreamingNewsService, IDisposable
    {
        #region Constants
        private const string STR_DATETIME = "yyyyMMddHHmm";
        private const string STR_STORIES_FILE = "stories.txt";
        private const string STR_PROFILES_FILE = "SavedProfiles.xml";
        private const string STR_STORIES_STORE_FILE = "SavedStories.xml";
        private static readonly string[] PROFILE_COLUMNS = { "PROFILE_NAME", "SYMBOLS", "KEYWORDS", "NEWS_TYPES", "TIMEFRAME", "PROVIDERS", "SECTORS", "LISTS", "ADVANCED_SEARCH_IND" };
        private static readonly string[] STORY_COLUMNS = { "STORY_NAME", "STORY_ID", "HEADLINE", "SYMBOLS", "DATE_TIME", "PROVIDERS", "STORY_EXPIRY_DATE" };
        /// <summary>Code-list files with the id that NewsCodeListUpdate names when one changes.</summary>
        private static readonly Dictionary<string, string> CODE_LIST_FILES = new Dictionary<string, string>
        {
            { "providers.txt", "PROVIDERS" }, { "newstypes.txt", "NEWS_TYPE" }, { "sectors.txt", "SECTORS" }
        };
        #endregion

        #region Member Variables
        private readonly object m_objLock = new object();
        private readonly string m_strDataFolder;
        private readonly string m_strStoreFolder;
        private readonly int m_iPageSize;
        private readonly int m_iPollMilliseconds;
        private readonly Dictionary<string, SymbolInfo> m_dictSymbols;
        /// <summary>All stories, newest first.</summary>
        private readonly List<Story> m_lstStories = new List<Story>();
        private readonly Dictionary<string, Story> m_dictStories = new Dictionary<string, Story>();
        /// <summary>Entries CODE, TEXT, PARENT by code-list file name.</summary>
        private readonly Dictionary<string, List<string[]>> m_dictCodeLists = new Dictionary<string, List<string[]>>();
        private readonly Dictionary<string, string> m_dictFileStamps = new Dictionary<string, string>();
        private readonly Dictionary<string, RequestState> m_dictRequests = new Dictionary<string, RequestState>();
        private int m_iNextSeq;
        private Timer m_timer;
        #endregion

        #region Events
        public event NewsHeadlineEventHandler NewsHistoryHeadlineUpdate;
        public event NewsHeadlineEventHandler NewsHeadlineUpdate;
        public event NewsHeadlineCompleteEventHandler NewsHeadlineUpdateComplete;
        public event NewsStoryEventHandler NewsStoryUpdate;
        public event NewsStoryFailedEventHandler NewsStoryFailed;
        public event NewsStatusEventHandler NewsStatusUpdate;
        public event NewsCodeListEventHandler NewsCodeListUpdate;
        public event SymbolTranslationSuccessEventHandler SymbolTranslationSuccess;
        public event SymbolTranslationFailedEventHandler SymbolTranslationFailed;
        #endregion

        /// <summary>
        /// Loads the symbols, code lists and stories of the data folder, so that the code lists
        /// can be asked for before Start.
        /// </summary>
        /// <param name="strDataFolder">Folder of symbols.txt, providers.txt, newstypes.txt, sectors.txt and stories.txt.</param>
        /// <param name="strStoreFolder">Folder of SavedProfiles.xml and SavedStories.xml (created when first saved).</param>
        /// <param name="iPageSize">Headlines per history request.</param>
        /// <param name="iPollMilliseconds">How often, after Start, the data files are checked for new stories; 0 for never.</param>
        public StreamingNewsService(string strDataFolder, string strStoreFolder, int iPageSize = 20, int iPollMilliseconds = 1000)
        {
            m_strDataFolder = strDataFolder;
            m_strStoreFolder = strStoreFolder;
            m_iPageSize = Math.Max(1, iPageSize);
            m_iPollMilliseconds = iPollMilliseconds;
            m_dictSymbols = DataFiles.ReadSymbols(strDataFolder);
            LoadChangedFiles();
        }

        /// <summary>
        /// Called by the host once it has wired the events and opened the first tab: raises
        /// NewsStatusUpdate(NsInitComplete) and starts checking the data files for new stories.
        /// </summary>
        public void Start()
        {
            NewsStatusUpdate?.Invoke(NewsStatusCodes.NsInitComplete);
            if (m_iPollMilliseconds > 0 && m_timer == null)
            {
                m_timer = new Timer(OnPollTimer, null, m_iPollMilliseconds, m_iPollMilliseconds);
            }
        }

        /// <summary>
        /// Stops the timer.
        /// </summary>
        public void Dispose()
        {
            if (m_timer != null)
            {
                m_timer.Dispose();
                m_timer = null;
            }
        }

        #region Headlines
        /// <summary>
        /// Searches the stories with the header's filters and sends the first page, newest first,
        /// as NewsHistoryHeadlineUpdate, then NewsHeadlineUpdateComplete.
        /// </summary>
        public bool RequestHistoricalSearch(IPxComDictionary pIPxCOMDict)
        {
            string strKey = DataFiles.Get(pIPxCOMDict, "REQUEST_KEY");
            Filter filter = new Filter(pIPxCOMDict);
            List<Story> lstPage;
            lock (m_objLock)
            {
                // A new search on a key ends its live profile; the controls register it again.
                RequestState state = GetState(strKey);
                state.Live = null;
                state.Sent.Clear();
                state.Pending = m_lstStories.Where(s => Matches(filter, s)).ToList();
                lstPage = NextPage(state);
            }
            RaiseHeadlines(NewsHistoryHeadlineUpdate, strKey, lstPage);
            NewsHeadlineUpdateComplete?.Invoke(strKey);
            return true;
        }

        /// <summary>
        /// Sends the next page of the key's last search (its filters, not the header's), then
        /// NewsHeadlineUpdateComplete; after the last page only the complete event.
        /// </summary>
        public bool RequestNextHistoricalSearch(IPxComDictionary pIPxCOMDict)
        {
            string strKey = DataFiles.Get(pIPxCOMDict, "REQUEST_KEY");
            List<Story> lstPage = new List<Story>();
            RequestState state;
            lock (m_objLock)
            {
                if (m_dictRequests.TryGetValue(strKey, out state) && state.Pending != null)
                {
                    lstPage = NextPage(state);
                }
            }
            RaiseHeadlines(NewsHistoryHeadlineUpdate, strKey, lstPage);
            NewsHeadlineUpdateComplete?.Invoke(strKey);
            return state != null;
        }

        /// <summary>
        /// Registers the header as the key's live profile: stories that arrive from now on and
        /// match it are sent as NewsHeadlineUpdate.
        /// </summary>
        public bool RequestStreamingProfile(IPxComDictionary pIPxCOMDict)
        {
            lock (m_objLock)
            {
                RequestState state = GetState(DataFiles.Get(pIPxCOMDict, "REQUEST_KEY"));
                state.Live = new Filter(pIPxCOMDict);
                state.FirstNewSeq = m_iNextSeq;
            }
            return true;
        }

        /// <summary>
        /// Ends the key's history paging.
        /// </summary>
        public bool StopHistoricProfile(string szKey)
        {
            return StopProfile(szKey, true);
        }

        /// <summary>
        /// Ends the key's live profile.
        /// </summary>
        public bool StopStreamingProfile(string szKey)
        {
            return StopProfile(szKey, false);
        }

        /// <summary>
        /// Reads new stories from the data file, then sends every live profile the stories that
        /// arrived since it was registered and that it has not had yet. The dictionary is ignored.
        /// </summary>
        public void RequestManualUpdateNews(IPxComDictionary pIPxCOMDict)
        {
            Refresh();
        }
        #endregion

        #region Stories and lists
        /// <summary>
        /// Sends the story STORYID as NewsStoryUpdate (news types and sectors as display texts
        /// joined with ", "), or NewsStoryFailed with an error text for an unknown id.
        /// </summary>
        public bool RequestNewsStory(IPxComDictionary pIPxCOMDict)
        {
            string strStoryID = DataFiles.Get(pIPxCOMDict, "STORYID");
            Story story;
            string strXml = null, strSymbols = null, strTypes = null, strSectors = null;
            lock (m_objLock)
            {
                if (m_dictStories.TryGetValue(strStoryID, out story))
                {
                    strXml = StoryXml(story);
                    strSymbols = SymbolList(story);
                    strTypes = string.Join(", ", story.NewsTypes.Select(c => CodeText("newstypes.txt", c)));
                    strSectors = string.Join(", ", story.Sectors.Select(c => CodeText("sectors.txt", c)));
                }
            }
            if (story == null)
            {
                NewsStoryFailed?.Invoke(strStoryID, "The story " + strStoryID + " is not available.", string.Empty);
                return false;
            }
            NewsStoryUpdate?.Invoke(story.Id, strXml, string.Empty, strSymbols, strTypes, strSectors, story.Headline, string.Empty);
            return true;
        }

        /// <summary>
        /// The providers as XML (nested providers inside their parent entry).
        /// </summary>
        public void RequestProviders(out string szProvidersList)
        {
            szProvidersList = CodeListXml("providers.txt", "PROVIDERS", "PROVIDER");
        }

        /// <summary>
        /// The news types as XML.
        /// </summary>
        public void RequestNewsTypes(out string szNewsTypes)
        {
            szNewsTypes = CodeListXml("newstypes.txt", "NEWSTYPES", "NEWSTYPE");
        }

        /// <summary>
        /// The sectors as XML.
        /// </summary>
        public void RequestSectors(out string szSectors)
        {
            szSectors = CodeListXml("sectors.txt", "SECTORS", "SECTOR");
        }

        /// <summary>
        /// Translates a comma-separated batch: SymbolTranslationSuccess(batch, subjects) with one
        /// "E.&lt;exchange&gt;.&lt;symbol&gt;" entry per symbol in order, "" for an unknown one;
        /// SymbolTranslationFailed for an empty batch.
        /// </summary>
        public bool RequestSymbolTranslate(string szSymbols)
        {
            string strBatch = szSymbols ?? string.Empty;
            if (strBatch.Trim().Length == 0)
            {
                SymbolTranslationFailed?.Invoke(strBatch, "1", "No symbols to translate.");
                return false;
            }
            string strSubjects = string.Join(",", strBatch.Split(',').Select(s =>
            {
                SymbolInfo info;
                return m_dictSymbols.TryGetValue(s.Trim(), out info) ? "E." + info.Exchange + "." + info.Symbol : string.Empty;
            }));
            SymbolTranslationSuccess?.Invoke(strBatch, strSubjects);
            return true;
        }
        #endregion

        #region Saved searches and stories
        /// <summary>
        /// REQUEST_TYPE SAVE stores the profile (replacing one of the same PROFILE_NAME), DELETE
        /// removes it.
        /// </summary>
        public void ModifyProfileIntoDB(IPxComDictionary pIPxCOMDict)
        {
            string strType = DataFiles.Get(pIPxCOMDict, "REQUEST_TYPE");
            lock (m_objLock)
            {
                DataTable dtProfiles = LoadStore(STR_PROFILES_FILE, "PROFILES", PROFILE_COLUMNS);
                RemoveRows(dtProfiles, "PROFILE_NAME", DataFiles.Get(pIPxCOMDict, "PROFILE_NAME"));
                if (strType == "SAVE")
                {
                    dtProfiles.Rows.Add(PROFILE_COLUMNS.Select(c => (object)DataFiles.Get(pIPxCOMDict, c)).ToArray());
                }
                if (strType == "SAVE" || strType == "DELETE")
                {
                    DataFiles.SaveTable(dtProfiles, Path.Combine(m_strStoreFolder, STR_PROFILES_FILE));
                }
            }
        }

        /// <summary>
        /// REQUEST_TYPE SAVE stores the story (STORYID as STORY_ID, TIMEFRAME as DATE_TIME,
        /// expiring 30 days later), DELETE removes STORY_NAME, RENAME gives it STORY_NEW_NAME.
        /// </summary>
        public void ModifyStoryIntoDB(IPxComDictionary pIPxCOMDict)
        {
            string strType = DataFiles.Get(pIPxCOMDict, "REQUEST_TYPE");
            string strName = DataFiles.Get(pIPxCOMDict, "STORY_NAME");
            lock (m_objLock)
            {
                DataTable dtStories = LoadStore(STR_STORIES_STORE_FILE, "STORIES", STORY_COLUMNS);
                if (strType == "SAVE" || strType == "DELETE")
                {
                    RemoveRows(dtStories, "STORY_NAME", strName);
                }
                if (strType == "SAVE")
                {
                    dtStories.Rows.Add(strName, DataFiles.Get(pIPxCOMDict, "STORYID"), DataFiles.Get(pIPxCOMDict, "HEADLINE"),
                        DataFiles.Get(pIPxCOMDict, "SYMBOLS"), DataFiles.Get(pIPxCOMDict, "TIMEFRAME"), DataFiles.Get(pIPxCOMDict, "PROVIDERS"),
                        DateTime.Today.AddDays(30).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
                }
                else if (strType == "RENAME")
                {
                    foreach (DataRow drStory in dtStories.Rows.Cast<DataRow>().Where(r => (string)r["STORY_NAME"] == strName))
                    {
                        drStory["STORY_NAME"] = DataFiles.Get(pIPxCOMDict, "STORY_NEW_NAME");
                    }
                }
                if (strType == "SAVE" || strType == "DELETE" || strType == "RENAME")
                {
                    DataFiles.SaveTable(dtStories, Path.Combine(m_strStoreFolder, STR_STORIES_STORE_FILE));
                }
            }
        }

        /// <summary>
        /// REQUEST_TYPE PROFILES: the saved searches as a DataTable named PROFILES; STORIES: the
        /// saved stories as a DataTable named STORIES (string columns, no DBNull); else null.
        /// </summary>
        public object Requery(IPxComDictionary pIPxCOMDict)
        {
            string strType = DataFiles.Get(pIPxCOMDict, "REQUEST_TYPE");
            lock (m_objLock)
            {
                if (strType == "PROFILES")
                {
                    return LoadStore(STR_PROFILES_FILE, "PROFILES", PROFILE_COLUMNS);
                }
                if (strType == "STORIES")
                {
                    return LoadStore(STR_STORIES_STORE_FILE, "STORIES", STORY_COLUMNS);
                }
            }
            return null;
        }
        #endregion

        #region Helpers
        private RequestState GetState(string strKey)
        {
            RequestState state;
            if (!m_dictRequests.TryGetValue(strKey, out state))
            {
                state = new RequestState();
                m_dictRequests.Add(strKey, state);
            }
            return state;
        }

        private List<Story> NextPage(RequestState state)
        {
            List<Story> lstPage = state.Pending.Take(m_iPageSize).ToList();
            state.Pending.RemoveRange(0, lstPage.Count);
            state.Sent.UnionWith(lstPage.Select(s => s.Id));
            return lstPage;
        }

        private bool StopProfile(string strKey, bool bHistoric)
        {
            lock (m_objLock)
            {
                RequestState state;
                if (strKey == null || !m_dictRequests.TryGetValue(strKey, out state))
                {
                    return false;
                }
                if (bHistoric)
                {
                    state.Pending = null;
                }
                else
                {
                    state.Live = null;
                }
                if (state.Pending == null && state.Live == null)
                {
                    m_dictRequests.Remove(strKey);
                }
                return true;
            }
        }

        private void OnPollTimer(object objState)
        {
            try
            {
                Refresh();
            }
            catch (IOException)
            {
                // A data file being rewritten is read again at the next tick.
            }
        }

        /// <summary>
        /// Reloads changed data files, raises NewsCodeListUpdate for each changed code list and
        /// sends the live profiles the new stories they match.
        /// </summary>
        private void Refresh()
        {
            List<string> lstChangedLists;
            List<KeyValuePair<string, Story>> lstHeadlines = new List<KeyValuePair<string, Story>>();
            lock (m_objLock)
            {
                lstChangedLists = LoadChangedFiles();
                foreach (KeyValuePair<string, RequestState> kvRequest in m_dictRequests.Where(kv => kv.Value.Live != null))
                {
                    RequestState state = kvRequest.Value;
                    foreach (Story story in m_lstStories.Where(s => s.Seq >= state.FirstNewSeq && !state.Sent.Contains(s.Id) && Matches(state.Live, s)).Reverse())
                    {
                        state.Sent.Add(story.Id);
                        lstHeadlines.Add(new KeyValuePair<string, Story>(kvRequest.Key, story));
                    }
                }
            }
            foreach (string strCodeID in lstChangedLists)
            {
                NewsCodeListUpdate?.Invoke(strCodeID);
            }
            foreach (KeyValuePair<string, Story> kvHeadline in lstHeadlines)
            {
                RaiseHeadlines(NewsHeadlineUpdate, kvHeadline.Key, new[] { kvHeadline.Value });
            }
        }

        /// <summary>
        /// Reads the code lists and stories whose file changed since the last call; returns the
        /// ids of the code lists that changed after the first load.
        /// </summary>
        private List<string> LoadChangedFiles()
        {
            List<string> lstChanged = new List<string>();
            foreach (string strFile in CODE_LIST_FILES.Keys.Concat(new[] { STR_STORIES_FILE }))
            {
                FileInfo fiData = new FileInfo(Path.Combine(m_strDataFolder, strFile));
                string strStamp = fiData.LastWriteTimeUtc.Ticks + ":" + fiData.Length, strOld;
                if (m_dictFileStamps.TryGetValue(strFile, out strOld) && strOld == strStamp)
                {
                    continue;
                }
                m_dictFileStamps[strFile] = strStamp;
                if (strFile == STR_STORIES_FILE)
                {
                    LoadNewStories();
                    continue;
                }
                m_dictCodeLists[strFile] = DataFiles.ReadLines(m_strDataFolder, strFile).Where(a => a.Length >= 2)
                    .Select(a => new[] { a[0], a[1], a.Length > 2 ? a[2] : string.Empty }).ToList();
                if (strOld != null)
                {
                    lstChanged.Add(CODE_LIST_FILES[strFile]);
                }
            }
            return lstChanged;
        }

        /// <summary>
        /// Adds the stories of Data/stories.txt whose id is new:
        /// ID|MINUTES_AGO|SYMBOLS|PROVIDER|NEWS_TYPES|SECTORS|HEADLINE|BODY (paragraphs split by '~').
        /// </summary>
        private void LoadNewStories()
        {
            DateTime dtNow = DateTime.Now;
            foreach (string[] astrFields in DataFiles.ReadLines(m_strDataFolder, STR_STORIES_FILE))
            {
                int iMinutesAgo;
                if (astrFields.Length < 8 || m_dictStories.ContainsKey(astrFields[0]) || !int.TryParse(astrFields[1], out iMinutesAgo))
                {
                    continue;
                }
                Story story = new Story
                {
                    Id = astrFields[0],
                    Time = dtNow.AddMinutes(-iMinutesAgo),
                    Symbols = DataFiles.Words(astrFields[2].ToUpperInvariant()),
                    Provider = astrFields[3],
                    NewsTypes = DataFiles.Words(astrFields[4]),
                    Sectors = DataFiles.Words(astrFields[5]),
                    Headline = astrFields[6],
                    Paragraphs = string.Join("|", astrFields.Skip(7)).Split('~').Select(p => p.Trim()).Where(p => p.Length > 0).ToArray(),
                    Seq = m_iNextSeq++
                };
                story.Text = story.Headline + " " + string.Join(" ", story.Paragraphs);
                m_dictStories.Add(story.Id, story);
                m_lstStories.Add(story);
            }
            m_lstStories.Sort((a, b) => a.Time != b.Time ? b.Time.CompareTo(a.Time) : b.Seq.CompareTo(a.Seq));
        }

        private bool Matches(Filter filter, Story story)
        {
            return story.Time >= filter.From && story.Time < filter.To
                && (filter.Symbols.Count == 0 || story.Symbols.Any(filter.Symbols.Contains))
                && (filter.NewsTypes == null || story.NewsTypes.Any(c => InCodes(filter.NewsTypes, c, "newstypes.txt")))
                && (filter.Sectors == null || story.Sectors.Any(c => InCodes(filter.Sectors, c, "sectors.txt")))
                && (filter.Providers == null || InCodes(filter.Providers, story.Provider, "providers.txt"))
                && filter.Keywords.All(k => k.IsMatch(story.Text));
        }

        /// <summary>
        /// True when the code or one of its parents is in the set.
        /// </summary>
        private bool InCodes(HashSet<string> setCodes, string strCode, string strFile)
        {
            for (int iDepth = 0; strCode.Length > 0 && iDepth < 10; iDepth++)
            {
                if (setCodes.Contains(strCode))
                {
                    return true;
                }
                string[] astrEntry = m_dictCodeLists[strFile].FirstOrDefault(e => e[0] == strCode);
                strCode = astrEntry == null ? string.Empty : astrEntry[2];
            }
            return false;
        }

        private string CodeText(string strFile, string strCode)
        {
            string[] astrEntry = m_dictCodeLists[strFile].FirstOrDefault(e => e[0] == strCode);
            return astrEntry == null ? strCode : astrEntry[1];
        }

        /// <summary>
        /// &lt;ROOT&gt;&lt;ENTRY&gt;&lt;CODE&gt;c&lt;/CODE&gt;&lt;NAME&gt;text&lt;/NAME&gt;[nested ENTRY…]&lt;/ENTRY&gt;…&lt;/ROOT&gt;,
        /// with no prolog and the texts as they are (a raw '&amp;' included, as the controls expect).
        /// </summary>
        private string CodeListXml(string strFile, string strRoot, string strEntry)
        {
            StringBuilder sbXml = new StringBuilder();
            lock (m_objLock)
            {
                sbXml.Append('<').Append(strRoot).Append('>');
                AppendEntries(sbXml, m_dictCodeLists[strFile], string.Empty, strEntry);
                sbXml.Append("</").Append(strRoot).Append('>');
            }
            return sbXml.ToString();
        }

        private static void AppendEntries(StringBuilder sbXml, List<string[]> lstEntries, string strParent, string strEntry)
        {
            foreach (string[] astrEntry in lstEntries.Where(e => e[2] == strParent))
            {
                sbXml.Append('<').Append(strEntry).Append("><CODE>").Append(astrEntry[0]).Append("</CODE><NAME>").Append(astrEntry[1]).Append("</NAME>");
                AppendEntries(sbXml, lstEntries, astrEntry[0], strEntry);
                sbXml.Append("</").Append(strEntry).Append('>');
            }
        }

        /// <summary>
        /// The story's symbols as "IBM.N;MSFT.O".
        /// </summary>
        private string SymbolList(Story story)
        {
            return string.Join(";", story.Symbols.Select(s =>
            {
                SymbolInfo info;
                return m_dictSymbols.TryGetValue(s, out info) ? s + "." + info.Exchange : s;
            }));
        }

        private string StoryXml(Story story)
        {
            StringBuilder sbXml = new StringBuilder("<STORY><HEADLINE>").Append(SecurityElement.Escape(story.Headline))
                .Append("</HEADLINE><DATETIME>").Append(story.Time.ToString(STR_DATETIME, CultureInfo.InvariantCulture))
                .Append("</DATETIME><PROVIDER>").Append(SecurityElement.Escape(CodeText("providers.txt", story.Provider))).Append("</PROVIDER><BODY>");
            foreach (string strParagraph in story.Paragraphs)
            {
                sbXml.Append("<P>").Append(SecurityElement.Escape(strParagraph)).Append("</P>");
            }
            return sbXml.Append("</BODY></STORY>").ToString();
        }

        private void RaiseHeadlines(NewsHeadlineEventHandler handler, string strKey, IEnumerable<Story> lstStories)
        {
            foreach (Story story in lstStories)
            {
                string strSymbols, strProvider;
                lock (m_objLock)
                {
                    strSymbols = SymbolList(story);
                    strProvider = CodeText("providers.txt", story.Provider);
                }
                handler?.Invoke(strKey, string.Empty, story.Id, story.Time.ToString(STR_DATETIME, CultureInfo.InvariantCulture),
                    strSymbols, story.Headline, strProvider, string.Empty, "N");
            }
        }

        private DataTable LoadStore(string strFile, string strName, string[] astrColumns)
        {
            return DataFiles.LoadTable(Path.Combine(m_strStoreFolder, strFile), strName, astrColumns);
        }

        private static void RemoveRows(DataTable dtTable, string strColumn, string strValue)
        {
            foreach (DataRow drRow in dtTable.Rows.Cast<DataRow>().Where(r => (string)r[strColumn] == strValue).ToList())
            {
                dtTable.Rows.Remove(drRow);
            }
        }
        #endregion

        #region Nested types
        private sealed class Story
        {
            public string Id;
            public DateTime Time;
            public string[] Symbols;
            public string Provider;
            public string[] NewsTypes;
            public string[] Sectors;
            public string Headline;
            public string[] Paragraphs;
            public string Text;
            public int Seq;
        }

        /// <summary>
        /// What the service keeps per REQUEST_KEY.
        /// </summary>
        private sealed class RequestState
        {
            /// <summary>The matches of the last history search not sent yet; null when stopped.</summary>
            public List<Story> Pending;
            /// <summary>The live profile; null when none.</summary>
            public Filter Live;
            /// <summary>Stories loaded from this sequence number on are new to the live profile.</summary>
            public int FirstNewSeq;
            public HashSet<string> Sent = new HashSet<string>();
        }

        /// <summary>
        /// The filters of a search header.
        /// </summary>
        private sealed class Filter
        {
            public HashSet<string> Symbols;
            /// <summary>Null: every code; an empty set (the header sent " "): none.</summary>
            public HashSet<string> NewsTypes, Sectors, Providers;
            public List<Regex> Keywords = new List<Regex>();
            public DateTime From = DateTime.MinValue;
            public DateTime To = DateTime.MaxValue;

            public Filter(IPxComDictionary pIPxCOMDict)
            {
                Symbols = new HashSet<string>(DataFiles.Words(DataFiles.Get(pIPxCOMDict, "SYMBOLS").Replace('/', ' ').ToUpperInvariant()));
                NewsTypes = Codes(DataFiles.Get(pIPxCOMDict, "NEWSTYPE"));
                Sectors = Codes(DataFiles.Get(pIPxCOMDict, "SECTORS"));
                Providers = Codes(DataFiles.Get(pIPxCOMDict, "PROVIDERS"));
                // "+oil +gold " or +"crude oil" : every word or quoted phrase must be in the story.
                foreach (Match match in Regex.Matches(DataFiles.Get(pIPxCOMDict, "KEYWORDS").Replace('+', ' '), "\"([^\"]*)\"?|[^\\s\"]+"))
                {
                    string strTerm = (match.Groups[1].Success ? match.Groups[1].Value : match.Value).Trim();
                    if (strTerm.Length > 0)
                    {
                        Keywords.Add(new Regex("(?<!\\w)" + Regex.Escape(strTerm).Replace("\\ ", "\\s+") + "(?!\\w)", RegexOptions.IgnoreCase));
                    }
                }
                SetDates(DataFiles.Get(pIPxCOMDict, "DATE_TYPE"), DataFiles.Get(pIPxCOMDict, "AFTER_DATE"), DataFiles.Get(pIPxCOMDict, "BEFORE_DATE"));
            }

            private static HashSet<string> Codes(string strCodes)
            {
                return strCodes.Length == 0 ? null : new HashSet<string>(DataFiles.Words(strCodes));
            }

            /// <summary>
            /// TODAY, YESTERDAY: that day; PASTxDAYS/PASTxMONTHS: the last AFTER_DATE days or
            /// months; CUSTOM: the day AFTER_DATE; RANGE: AFTER_DATE to BEFORE_DATE inclusive;
            /// anything else (ANY): no limit.
            /// </summary>
            private void SetDates(string strType, string strAfter, string strBefore)
            {
                int iCount;
                DateTime dtDate;
                switch (strType)
                {
                    case "TODAY":
                        From = DateTime.Today;
                        To = From.AddDays(1);
                        break;
                    case "YESTERDAY":
                        From = DateTime.Today.AddDays(-1);
                        To = DateTime.Today;
                        break;
                    case "PASTxDAYS":
                    case "PASTxMONTHS":
                        if (int.TryParse(strAfter, out iCount))
                        {
                            From = strType == "PASTxDAYS" ? DateTime.Now.AddDays(-iCount) : DateTime.Now.AddMonths(-iCount);
                        }
                        break;
                    case "CUSTOM":
                    case "RANGE":
                        if (ParseDate(strAfter, out dtDate))
                        {
                            From = dtDate;
                            To = dtDate.AddDays(1);
                        }
                        if (strType == "RANGE")
                        {
                            To = ParseDate(strBefore, out dtDate) ? dtDate.AddDays(1) : DateTime.MaxValue;
                        }
                        break;
                }
            }

            private static bool ParseDate(string strDate, out DateTime dtDate)
            {
                return DateTime.TryParseExact(strDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtDate);
            }
        }
        #endregion
    }
}
