using System;
using System.Runtime.InteropServices;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using NETDataEngine;

namespace ZenleVan
{
    /// <summary>
    /// Contains the methods and properties that allow an application 
    /// to communicate with a Component.
    /// </summary>
    [Guid("CAE73FF2-2D47-4677-B8EA-3E0FF12E4B0D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPxDotNetNewsReader
    {
        /// <summary>
        /// The dual interface exposes members by dispatch ID in declaration order, so reordering or
        /// inserting members here breaks COM clients built against the old layout.
        /// </summary>
        Color BackColor { get; set; }
        Color ForeColor { get; set; }
        int Top { get; set; }
        int Left { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        /// <summary>
        /// Native window handle of the control. It is read-only because the handle is created by
        /// Windows Forms.
        /// </summary>
        IntPtr Handle { get; }
        bool Visible { get; set; }
        void Show();
        void Hide();
        void Refresh();
        void Update();
        /// <summary>
        /// Must be called before the other news callbacks, since it supplies the trace, the
        /// services and the host window that the control relies on. lHWnd is a 64-bit long that
        /// carries the host window handle.
        /// </summary>
        void InitialUpdate(IPxCTrace pTrace,
                            IPxActivateToolService pActivateToolService,
                            IPxStreamingNewsService spStreamingNews,
                            IPxOrderService spOrders,
                            IPxWatchlistService spWatchLists,
                            IPxService spPosition,
                            IPxPreferenceService spPreferencesSvc,
                            IPxConfigurationService spConfigSvc,
                            IPxQuoteService quoteService,
                            IPxMetricsService metricsService, 
                            long lHWnd , 
                            IPxChartFilterService pChartService, 
                            bool bIsLinked, 
                            IPxAccountService pAccountService);
        /// <summary>
        /// Ends the control's use. Callbacks arriving after Close should not be relied on to update
        /// the view.
        /// </summary>
        void Close();

        /// <summary>
        /// This method would be called on TBL_UPDATE_COMPLETE message
        /// and it will updtae the headline view icon
        /// </summary>
        void OnQuoteTableUpdate();

        /// <summary>
        /// This method is to inform news header user control to update itself after getting tick messages
        /// </summary>
        /// <param name="strSymbol"> the symbol we are looking for to get it updated with streamign data</param>
        /// <param name="strLast"> Last data of the stream </param>
        /// <param name="strNetChange"> Net Change data of the stream </param>
        /// <param name="strPerChange"> Percent change of the stream </param>
        
        void OnStreamingTickRecieved(string strSymbol, string strLast, string strNetChange, string strPerChange);
        
        /// <summary>
        /// This method inform the news header control when the query for the symbol is resolved and data for the query is ready
        /// </summary>
        
        void ReadyToStream();
        
        /// <summary>
        /// Updates the view of news headlines
        /// </summary>
        /// <param name="strKey">
        /// Story ID
        /// </param>
        /// <param name="strFilter">
        /// Filter
        /// </param>
        /// <param name="strStoryID">
        /// Story ID
        /// </param>
        /// <param name="strDateTime">
        /// Date Time
        /// </param>
        /// <param name="strSymbolList">
        /// DJSymbol
        /// </param>        
        /// <param name="strHeadline">
        /// Headline
        /// </param>
        /// <param name="strProviderID">
        /// Provider id
        /// </param>
        /// <param name="strSynopsis">
        /// Synopsis
        /// </param>
        /// <param name="strStoryShown">
        /// StoryeShown
        /// </param>
        void OnNewsHeadlineUpdate(string strKey,
                                     string strFilter,
                                     string strStoryID,
                                     string strDateTime,
                                     string strSymbolList,
                                     string strHeadline,
                                     string strProviderID,
                                     string strSynopsis,
                                     string strStoryShown);


        /// <summary>
        /// Updates  the news headlines icon in view
        /// </summary>
        /// <param name="szKey">
        /// Story ID
        /// </param>
        /// <param name="szFilter">
        /// Filter
        /// </param>
        /// <param name="szStoryID">
        /// Story ID
        /// </param>
        /// <param name="szDateTime">
        /// Date Time
        /// </param>
        /// <param name="szSymbolList">
        /// DJSymbol
        /// </param>
        /// <param name="szHeadline">
        /// Headline
        /// </param>
        /// <param name="szProvider">
        /// Provider
        /// </param>
        /// <param name="szSynopsis">
        /// Synopsis
        /// </param>
        /// <param name="strStoryShown">
        /// StoryeShown
        /// </param>
        void OnNewsHistoryHeadlineUpdate(string szKey,
                                     string szFilter,
                                     string szStoryID,
                                     string szDateTime,
                                     string szSymbolList,
                                     string szHeadline,
                                     string szProvider,
                                     string szSynopsis,
                                     string strStoryShown);

        /// <summary>
        /// Updates a story
        /// </summary>
        /// <param name="strStoryID">
        /// The DJ story identifier
        /// </param>
        /// <param name="strNewStory">
        /// News Story
        /// </param>
        /// <param name="strRequestor">
        /// News Requester
        /// </param>
        /// <param name="strSymbolList">
        /// Symbol Associated with the story
        /// </param>
        /// <param name="strNewsType">
        /// News type associated with the story
        /// </param>
        /// <param name="strSectors">
        /// Sectors associated with this story
        /// </param>
        /// <param name="strHeadline">
        /// Headline associated with this story
        /// </param>
        /// <param name="strKeywords">
        /// Keywords associated with this story
        /// </param>        
        void OnNewsStoryUpdate(string strStoryID, string strNewStory,
                                  string strRequestor, string strSymbolList,
                                  string strNewsType, string strSectors,
                                  string strHeadline, string strKeywords);

        /// <summary>
        /// Handles the news story request failure
        /// </summary>
        /// <param name="sStoryID">
        /// The story id requested
        /// </param>
        /// <param name="sErrorText">
        /// The error from the server
        /// </param>
        /// <param name="strRequestor">
        /// The dialog that initiated
        /// </param>
        void OnNewsStoryFailed(string sStoryID, string sErrorText, string strRequestor);

        /// <summary>
        /// Updates the connection status of news connectivity. 
        /// </summary>
        /// <param name="newStatus">
        /// Current News Status.
        /// </param>
        void OnNewsStatusUpdate(NewsStatusCodes newStatus);

        /// <summary>
        /// Handles the translation failure
        /// </summary>
        /// <param name="sSymbols">
        /// The symbol requested.
        /// </param>
        /// <param name="sErrorCode">
        /// Result Code
        /// </param>
        /// <param name="sErrorDesc">
        /// Result Description.
        /// </param>
        void OnSymbolTranslationFailed(string sSymbols, string sErrorCode, string sErrorDesc);


        /// <summary>
        /// Get the subject list from the response
        /// Format the subject list to proper format
        /// Create a symbol message and update the news view.
        /// </summary>
        /// <param name="sSymbols"> The symbol requested</param>
        /// <param name="szSubjectlist">The subject list after parsing it</param>
        void OnSymbolTranslationSuccess(string sSymbols, string szSubjectlist);

        /// <summary>
        /// This function creates new news tool float window.
        /// </summary>
        /// <param name="bInitOnce">
        /// TRUE if initial search, FALSE otherwise.
        /// </param>
        /// <param name="strSymbol">
        /// initial symbol for search
        /// </param>
        /// <param name="strNewsType">
        /// Type of news to search
        /// </param>
        /// <param name="strSector">
        /// Sector to search
        /// </param>
        /// <param name="strQuickSearch">
        /// quick search string
        /// </param>        
        void OpenNewsTool(bool bInitOnce,
                            string strSymbol,
                            string strNewsType,
                            string strSector,
                            string strQuickSearch);

        /// <summary>
        /// Receives the chart data.
        /// </summary>
        void ReceivedChartData(string strChartXMLData);

        /// <summary>
        /// This method is used to update the code list
        /// </summary>
        /// <param name="strCodeID"></param>        
        void OnNewsCodeListUpdate(string strCodeID);

        /// <summary>
        /// Handles the news headline update complete condition.
        /// </summary>
        /// <param name="strKey">
        /// The channel that has been completed for headlines.
        /// </param>
        void OnNewsHeadlineUpdateComplete(string strKey);

        /// <summary>
        /// Handles the failed reason
        /// </summary>
        /// <param name="strDescription">
        /// Failed message from the server
        /// </param>
        void ChartRequestFailed(string strDescription);

        /// <summary>
        /// Call's the print method for print functionality
        /// </summary>       
        void CallPrint();
    }

    /// <summary>
    /// Source (event) interface of the news reader for COM clients; the control raises no events.
    /// </summary>
    [Guid("5B0C2E5A-7C4D-4F1E-9A1B-3D2E6F7A8B90")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPxDotNetComponent
    {
    }
}
