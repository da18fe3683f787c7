namespace PxStoryReader
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Resources;
    using Microsoft.Win32;
    using NETDataEngine;
    using NETPxCOMUtilities;

    /// <summary>
    /// Interface of StoryReaderComponent used by StoryControl in VB6.
    /// Because it is an interface, the VB6 StoryControl dll and this .Net dll can be redistributed independently. 
    /// (VB6 dlls are used to access quote dlls and .Net dlls are used to display stories in the story control window)
    /// </summary>
    [Guid("A4E5ADA8-C3F5-4401-A90D-EA8303FD0EC0"),
    InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPxStoryReader
    {
        /// <summary>
        /// This is a dual COM interface whose vtable follows declaration order. Reordering or
        /// inserting members, or changing a signature, breaks callers built against it.
        /// </summary>
        void OnStreamingTickRecieved(string strSymbol, string strLast, string strNetChange, string strPerChange);

        void SetUpStandAloneStory(NETDataEngine.IPxCTrace pTrace, NETDataEngine.IPxActivateToolService theActivateToolService, NETDataEngine.IPxStreamingNewsService theStreamingService, NETDataEngine.IPxQuoteService theQuoteService, NETDataEngine.IPxPreferenceService thePreferenceService,  string strSymbol, string strStoryID, string strNewStoryXml, string strSymbolList, string strNewsType, string strSectors, string strKeywords, long lHWnd, NETDataEngine.IPxChartFilterService pChartService, bool bStreamQuotes, NETDataEngine.IPxAccountService pAccountService);

        void ReadyToStream();

        void OnQuoteTableUpdate();

        void Close();

        /// <summary>
        /// Add new members only after this one.
        /// </summary>
        void CallPrint();

    }

    /// <summary>
    /// Source (event) interface of the story reader for COM clients; the control raises no events.
    /// </summary>
    [Guid("0E7C1D2B-6A4F-4B8E-8C3D-2F1A9B7E5D64"),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPxStoryReaderComponent
    {
    }
}
