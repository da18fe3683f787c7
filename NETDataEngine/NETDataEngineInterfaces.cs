/*
 * Declares the contracts through which the news controls reach the host's services: service
 * interfaces, F-prefixed interfaces that bundle a service with its events, event sinks with
 * matching delegates, and the enums passed to them. A service with events (preferences, chart and
 * filter) is split into calls, an event sink and an _Event interface whose events use the
 * delegates. The sink methods and the delegates share signatures, so a sink's methods can be
 * subscribed directly as handlers. The empty interfaces and enums carry only a type identity.
 */
namespace NETDataEngine {
    using System;

    /// <summary>
    /// The interfaces, delegates and enums of the data engine's type library that the wrapper
    /// classes in NETDataEngine.cs and the news controls use. Each interface holds only the members
    /// that are called through it; the host hands the controls objects that implement them.
    /// </summary>
    public interface IPxCTrace {
        /// <summary>
        /// The mask picks which trace category the text is written under; each MaskFlags value is a
        /// single bit.
        /// </summary>
        void PrintCMask(MaskFlags mask, string strText);
    }

    /// <summary>
    /// Requests pass their arguments as key/value pairs: the caller fills one of these with Insert,
    /// and Clear empties it so the same dictionary can be reused for the next request.
    /// </summary>
    public interface IPxComDictionary {
        void Insert(string strKey, string strValue);
        void Clear();
    }

    public interface IPxQuoteService {
        bool IsForeignSecurity(string bstrSecurity);
    }

    public interface IPxStreamingNewsService {
        /// <summary>
        /// Each Request call returns a bool instead of throwing, and its arguments come from the
        /// dictionary rather than from parameters.
        /// </summary>
        bool RequestNewsStory(IPxComDictionary pIPxCOMDict);
        bool RequestStreamingProfile(IPxComDictionary pIPxCOMDict);
        bool RequestHistoricalSearch(IPxComDictionary pIPxCOMDict);
        bool RequestNextHistoricalSearch(IPxComDictionary pIPxCOMDict);
        /// <summary>
        /// A profile is stopped by its key string, not by a dictionary.
        /// </summary>
        bool StopStreamingProfile(string szKey);
        bool StopHistoricProfile(string szKey);
        /// <summary>
        /// These three list requests return their whole result through the out string in one call.
        /// </summary>
        void RequestProviders(out string szProvidersList);
        void RequestNewsTypes(out string szNewsTypes);
        void RequestSectors(out string szSectors);
        void ModifyProfileIntoDB(IPxComDictionary pIPxCOMDict);
        /// <summary>
        /// Requery returns an untyped object, so the caller must cast it to the shape it expects.
        /// </summary>
        object Requery(IPxComDictionary pIPxCOMDict);
        bool RequestSymbolTranslate(string szSymbols);
        void RequestManualUpdateNews(IPxComDictionary pIPxCOMDict);
        void ModifyStoryIntoDB(IPxComDictionary pIPxCOMDict);
    }

    public interface IPxService {
        /// <summary>
        /// The symbol lookup, tax lots and time and sales interfaces all derive from this one and
        /// add nothing, so they share this single dictionary-driven Requery.
        /// </summary>
        object Requery(IPxComDictionary pIPxCOMDict);
    }

    public interface IPxStreamingService {
    }

    public interface IPxTradeService {
    }

    /// <summary>
    /// Each F-prefixed interface only inherits its service interface, adding no members.
    /// </summary>
    public interface FPxQuoteService : IPxQuoteService {
    }

    public interface FPxStreamingNewsService : IPxStreamingNewsService {
    }

    public interface FPxSymbolLookUpService : IPxService {
    }

    public interface FPxTaxLotsService : IPxService {
    }

    public interface FPxTimeSalesService : IPxService {
    }

    public interface FPxTradeService : IPxTradeService {
    }

    /// <summary>
    /// The wrapper classes declare no events, so their event interfaces stay empty.
    /// </summary>
    public interface IPxQuoteServiceEvents_Event {
    }

    public interface IPxStreamingNewsServiceEvents_Event {
    }

    public interface IPxServiceEvents_Event {
    }

    public interface IPxTaxLotsServiceEvents_Event {
    }

    public interface IPxTimeSalesServiceEvents_Event {
    }

    public interface IPxTradeServiceEvents_Event {
    }

    public interface IPxActivateToolService {
        void InvokeHelperTool(string strToolName, short sOption, IPxComDictionary pIPxCOMDict, bool bFlag);
    }

    public interface IPxPreferenceService {
        /// <summary>
        /// The getter returns its value through the out parameter, and it takes the same table, key
        /// and delimiter arguments as SetPreferences.
        /// </summary>
        void GetPreferencesAsStrings(string strTable, string strKey, out string strValue, string strDelimiter);
        void SetPreferences(string strTable, string strKey, string strValue, string strDelimiter);
    }

    /// <summary>
    /// Sink of the preference service's events, implemented by the controls.
    /// </summary>
    public interface IPxPreferenceServiceEvents {
        void PreferenceTableSet(string strPreferenceName);
        void PreferenceSetException(string strPreferenceName);
    }

    /// <summary>
    /// These delegates match the sink methods above, so a sink's methods can be attached to the
    /// events directly.
    /// </summary>
    public delegate void IPxPreferenceServiceEvents_PreferenceTableSetEventHandler(string strPreferenceName);
    public delegate void IPxPreferenceServiceEvents_PreferenceSetExceptionEventHandler(string strPreferenceName);

    public interface IPxPreferenceServiceEvents_Event {
        event IPxPreferenceServiceEvents_PreferenceTableSetEventHandler PreferenceTableSet;
        event IPxPreferenceServiceEvents_PreferenceSetExceptionEventHandler PreferenceSetException;
    }

    /// <summary>
    /// Combines the calls and the events, so one reference to the service is enough to call it and
    /// to subscribe to it.
    /// </summary>
    public interface FPxPreferenceService : IPxPreferenceService, IPxPreferenceServiceEvents_Event {
    }

    public interface IPxConfigurationService {
        string GetApplicationItem(string strSection, string strItem);
        string GetUserInformation(string strItem);
    }

    public interface IPxMetricsService {
        void IncrementCounter(MetricsSectionID section, string strCounter);
    }

    public interface IPxOrderService {
        object GetFidelityTime();
        object Requery(IPxComDictionary pIPxCOMDict);
    }

    public interface IPxWatchlistService {
        object GetWatchlist(IPxComDictionary pIPxCOMDict);
    }

    public interface IPxAccountService {
        string GetSeedMultiCurrencyAccount(string strAccount);
    }

    public interface IPxChartFilterService {
        /// <summary>
        /// iData is the integer that ChartDataReceived delivers; passing it back here retrieves
        /// that result's data as a string.
        /// </summary>
        void GetChartDataForFQW(int iData, out string strData);
    }

    /// <summary>
    /// Sink of the chart and filter service's events, implemented by the story reader.
    /// </summary>
    public interface IPxChartFilterServiceEvents {
        void ChartDataReceived(string strResult, int iData);
        void ChartRequestFailed(int nErrorCode, string strDescription, string strResult, int lpChartData);
        void FilterDataReceived(string bstrResult);
        void ChartObservationDataUpdated(string symbol, string type);
        void FilterRequestFailed(int nErrorCode, string bstrDescription, string bstrResult);
    }

    public delegate void IPxChartFilterServiceEvents_ChartDataReceivedEventHandler(string strResult, int iData);
    public delegate void IPxChartFilterServiceEvents_ChartRequestFailedEventHandler(int nErrorCode, string strDescription, string strResult, int lpChartData);
    public delegate void IPxChartFilterServiceEvents_FilterDataReceivedEventHandler(string bstrResult);
    public delegate void IPxChartFilterServiceEvents_ChartObservationDataUpdatedEventHandler(string symbol, string type);
    public delegate void IPxChartFilterServiceEvents_FilterRequestFailedEventHandler(int nErrorCode, string bstrDescription, string bstrResult);

    public interface IPxChartFilterServiceEvents_Event {
        event IPxChartFilterServiceEvents_ChartDataReceivedEventHandler ChartDataReceived;
        event IPxChartFilterServiceEvents_ChartRequestFailedEventHandler ChartRequestFailed;
        event IPxChartFilterServiceEvents_FilterDataReceivedEventHandler FilterDataReceived;
        event IPxChartFilterServiceEvents_ChartObservationDataUpdatedEventHandler ChartObservationDataUpdated;
        event IPxChartFilterServiceEvents_FilterRequestFailedEventHandler FilterRequestFailed;
    }

    public interface FPxChartFilterService : IPxChartFilterService, IPxChartFilterServiceEvents_Event {
    }

    /// <summary>
    /// Bits run from 0x1 up to 0x400, so the values can be OR-ed together without overlap.
    /// </summary>
    public enum MaskFlags {
        ERRORS = 0x1,
        IP_MASK_ERR = 0x2,
        MASK_TRACE_POSITION_CALC_ERROR = 0x4,
        MASK_WARNING = 0x8,
        MERROR = 0x10,
        MaskExceptionHandling = 0x20,
        TRC_ATP_Error = 0x40,
        TRC_ATP_Warn = 0x80,
        atpMaskException = 0x100,
        cmaskOnlyForDebugging = 0x200,
        m_logERROR = 0x400,
    }

    /// <summary>
    /// ePxErrorMask has the same value as ERRORS (0x1), while ePxTraceMask (0x800) lies above every
    /// MaskFlags bit.
    /// </summary>
    public enum eMaskFlags {
        ePxErrorMask = 0x1,
        ePxTraceMask = 0x800,
    }

    /// <summary>
    /// The values are implicit: NEWS is 0 and PX_NEWS_METRICS_SECTION is 1.
    /// </summary>
    public enum MetricsSectionID {
        NEWS,
        PX_NEWS_METRICS_SECTION,
    }

    public enum eURLId {
        ItemProcessing,
    }

    /// <summary>
    /// The implicit values run from 0 to 4 in the order written, so reordering or inserting members
    /// changes the numbers sent.
    /// </summary>
    public enum NewsStatusCodes {
        NsInitComplete,
        NsKeyComplete,
        NsKeyUnavailable,
        NsKeyUnregistered,
        NsLostHistoryHeadlines,
    }

    /// <summary>
    /// An enum with no members still has the value 0 as its default.
    /// </summary>
    public enum QuoteUpdateInterval {
    }

    public enum tagQuoteIntervalizationOptions {
    }

    public enum tagNewsUpdateInterval {
    }

    public enum Services {
    }
}
