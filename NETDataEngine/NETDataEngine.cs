/*
 * Declares runtime-callable wrappers for six creatable COM classes: quote streaming, streaming
 * news, symbol lookup, tax lots, time and sales, and trade services. Each class carries its CLSID
 * and event source list. Each implements a service interface, its coclass interface and a
 * generated event interface, and every method is an extern the runtime routes to the native
 * object. Each class's Init receives a connection object, an engine object and a trace object, and
 * the trade Init takes two extra arguments. Most requests pass an IPxComDictionary and get back a
 * raw IUnknown, a BSTR string or a bool.
 */
namespace NETDataEngine {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Runtime-callable wrapper for a COM class; the Guid is its CLSID, and changing it makes
    /// creation bind to a different registered class or fail with a COMException. Every member is
    /// an InternalCall extern with no managed body, so the runtime forwards each call to the COM
    /// object through the interfaces this class implements. Their signatures must match those
    /// interfaces exactly, or calls land on the wrong slot. ClassInterfaceType.None means no class
    /// interface is generated, and TypeLibTypeFlags.FCanCreate marks the class as creatable with new.
    /// The ComSourceInterfaces string is a null-separated list ended by a double null, and its
    /// listed events are surfaced through IPxQuoteServiceEvents_Event.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1E216E81-918E-11D5-9607-0050DAB76BC5")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("NETDataEngine.IPxQuoteServiceEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FPxQuoteServiceClass : IPxQuoteService, FPxQuoteService, IPxQuoteServiceEvents_Event {
        /// <summary>
        /// Both of the first two arguments are marshaled as plain IUnknown pointers, so any COM
        /// object, or a managed object exposed through a COM callable wrapper, passes without a
        /// QueryInterface on the managed side. The trace argument is marshaled as the IPxCTrace
        /// interface pointer itself, so the object passed has to provide that interface. A null
        /// reference in any of the three arrives as a null pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Init([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIConnection, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIJetEngine, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxCTrace pIPxCTrace);
        
        /// <summary>
        /// The enum comes back through an out parameter as its underlying integer. ComAliasName
        /// only records the type library alias in metadata and does not change marshaling. A
        /// failing HRESULT is turned into a managed exception, and the out value should not be read
        /// after that.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetQuoteUpdateInterval([System.Runtime.InteropServices.ComAliasNameAttribute("NETDataEngine.QuoteUpdateInterval")] out NETDataEngine.QuoteUpdateInterval pQuoteUpdateInterval);
        
        /// <summary>
        /// The enum goes in by value as its integer, so a value outside the declared members still
        /// crosses the boundary unchanged and is judged only by the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetQuoteUpdateInterval([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("NETDataEngine.QuoteUpdateInterval")] NETDataEngine.QuoteUpdateInterval QuoteUpdateInterval);
        
        /// <summary>
        /// The dictionary goes in as an IPxComDictionary interface pointer, and the result comes
        /// back as a raw IUnknown wrapped in a runtime object. Callers cast it to the interface
        /// they expect, and that cast runs a QueryInterface. If the object lacks the interface, the
        /// cast throws InvalidCastException rather than returning null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object Request([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Has the same signature as Request: dictionary in, raw IUnknown out. Code that switches
        /// between the two calls needs no change to how it handles the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object Requery([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);
        
        /// <summary>
        /// The cookie crosses as a plain 32-bit integer with no conversion. Its meaning lives
        /// entirely on the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetStreamingCookie([System.Runtime.InteropServices.InAttribute()] int cookie);

        /// <summary>
        /// The dictionary and a 32-bit integer are both passed by value. A window handle held as
        /// IntPtr has to be narrowed to int by the caller before this call, and the marshaler does
        /// no handle conversion of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartStreamingEx([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict, [System.Runtime.InteropServices.InAttribute()] int hNotifyWnd);

        /// <summary>
        /// Takes no arguments. Any failure shows up only as an exception mapped from the returned
        /// HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopStreaming();

        /// <summary>
        /// Takes the same IPxComDictionary parameter shape as RemoveSubscription below. A caller
        /// can build one dictionary and pass it to either call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddSubscription([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Mirrors AddSubscription parameter for parameter. Nothing is returned beyond success or
        /// an exception from the HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveSubscription([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// The flag arrives as a raw signed byte, not a marshaled bool, so no true/false
        /// normalization happens. Test it against zero rather than against a specific nonzero
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void IsStreamingActive(out sbyte pbIsStreamingActive);

        /// <summary>
        /// Has no parameters. Paired with ResumeStreaming below, which has the same empty
        /// signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SuspendStreaming();

        /// <summary>
        /// Has no parameters and no result. Errors surface only as exceptions mapped from the
        /// HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResumeStreaming();

        /// <summary>
        /// The returned BSTR is copied into a managed string and then freed by the marshaler, so
        /// the caller owns nothing native. A null BSTR comes back as a null string reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetStreamingServer();
        /// <summary>
        /// The five out values are written in declaration order: two 32-bit ints, an unsigned
        /// 32-bit count and two doubles. This order and these widths have to match the COM method
        /// exactly, or the values land in the wrong variables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetStreamingMetrics(out int plCurrentCPU, out int plCurrentInterval, out uint pdwTotalTicks, out double pdfTicksPerSymbol, out double pdfTicksPerSymbolPerSecond);
        /// <summary>
        /// The options value goes in by value, followed by two 32-bit integers named as a minimum
        /// and a maximum. Nothing in this signature checks that the first is not greater than the
        /// second.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetStreamingOptions([System.Runtime.InteropServices.InAttribute()] NETDataEngine.tagQuoteIntervalizationOptions intervalizationOptions, [System.Runtime.InteropServices.InAttribute()] int lMinIntervalTime, [System.Runtime.InteropServices.InAttribute()] int lMaxIntervalTime);
        /// <summary>
        /// Returns a single BSTR converted to a managed string. Whatever list structure it holds is
        /// encoded inside the string and has to be parsed by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetPreviousStreamingSymbolList();

        /// <summary>
        /// The latency goes in as a 32-bit integer. Its units are not stated in this signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetTickDeliveryLatency([System.Runtime.InteropServices.InAttribute()] int lLatency);

        /// <summary>
        /// The string is marshaled as a BSTR allocated for the call and released afterwards. The
        /// bool result uses the default COM interop form, VARIANT_BOOL, which is converted back to
        /// a managed bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsForeignSecurity([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSecurity);

        /// <summary>
        /// A BSTR goes in and a BSTR comes out. Both are handled by the marshaler, so no manual
        /// SysFreeString is needed on either side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCurrencyDetails([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string p_bstrSymbol);
    }
    
    /// <summary>
    /// Built on the same pattern as the quote wrapper above, with its own CLSID. Its events are
    /// exposed through IPxStreamingNewsServiceEvents_Event. The order of the attributes here is not
    /// significant.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("NETDataEngine.IPxStreamingNewsServiceEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("E1341DA6-FB36-42D6-8F7E-C86B6EA35E87")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FPxStreamingNewsServiceClass : IPxStreamingNewsService, FPxStreamingNewsService, IPxStreamingNewsServiceEvents_Event {
        /// <summary>
        /// Has the same three-argument shape as the quote service Init. The two IUnknown objects
        /// and the IPxCTrace pointer are marshaled identically, so one set of collaborators can be
        /// handed to both services.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Init([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIConnection, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIJetEngine, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxCTrace pIPxCTrace);
        
        /// <summary>
        /// Returns a bool marshaled as VARIANT_BOOL. A false result is a normal return, while a
        /// failing HRESULT becomes an exception, so callers handle both outcomes separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RequestNewsStory([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Has the same dictionary-in, bool-out shape as RequestNewsStory. Only the COM method it
        /// reaches differs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RequestPopupNewsStory([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Takes the dictionary as an interface pointer and returns a VARIANT_BOOL-marshaled bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RequestStreamingProfile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Matches RequestNextHistoricalSearch parameter for parameter. Both take an
        /// IPxComDictionary and return a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RequestHistoricalSearch([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Takes a dictionary in and returns a bool. It has the same signature as
        /// RequestHistoricalSearch above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RequestNextHistoricalSearch([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// The key goes in as a BSTR. This call takes a plain string where the start calls take a
        /// dictionary, so the caller has to keep whatever key string applies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool StopStreamingProfile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string szKey);

        /// <summary>
        /// Has the same string-key, bool-result shape as StopStreamingProfile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool StopHistoricProfile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string szKey);

        /// <summary>
        /// The list goes in as one BSTR, so any separator format is decided by the COM side and not
        /// checked here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RequestStreamingQuoteProfile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string szQuoteList);

        /// <summary>
        /// Has the same single-BSTR signature as RequestStreamingQuoteProfile, and returns a
        /// VARIANT_BOOL-marshaled bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool StopStreamingQuoteProfile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string szQuoteList);

        /// <summary>
        /// The story identifier goes in as a BSTR. Nothing is returned except errors mapped from
        /// the HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetAlertShownFieldValue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string szStoryID);

        /// <summary>
        /// Takes no arguments and returns nothing. It is one of the few calls in this wrapper with
        /// no input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ProcessOutboundQueuedMessages();

        /// <summary>
        /// The list comes back through an out BSTR that the marshaler converts and frees. A null
        /// BSTR yields a null string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RequestProviders([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string szProvidersList);

        /// <summary>
        /// Returns an out BSTR, the same as RequestProviders and RequestSectors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RequestNewsTypes([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string szNewsTypes);

        /// <summary>
        /// Returns the string through an out parameter instead of a return value, because this
        /// signature does not use a retval slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RequestSectors([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string szSectors);

        /// <summary>
        /// Takes a dictionary in and returns nothing. Failures surface only as exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ModifyProfileIntoDB([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Has the same signature as the quote service Requery: dictionary in, raw IUnknown out, to
        /// be cast by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object Requery([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// The symbols go in as one BSTR, and the result comes back as a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RequestSymbolTranslate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string szSymbols);

        /// <summary>
        /// The interval type goes in by value with no ComAliasName, unlike the quote service
        /// interval setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetNewsUpdateInterval([System.Runtime.InteropServices.InAttribute()] NETDataEngine.tagNewsUpdateInterval newsInterval);

        /// <summary>
        /// The query text is passed unchanged as a BSTR. This wrapper does no escaping or
        /// validation of it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ExecuteDBQuery([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string szQuery);

        /// <summary>
        /// Takes a dictionary in and returns nothing. Errors surface only from the HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RequestManualUpdateNews([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Takes no arguments and returns a VARIANT_BOOL-marshaled bool. Compare the quote service,
        /// which reports its own streaming state through an out byte.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsNewsStreaming();
        /// <summary>
        /// Returns a BSTR that is converted to a managed string and freed by the marshaler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetStreamingServer();

        /// <summary>
        /// The second argument is a 32-bit int, not a bool, so callers pass numeric values
        /// directly. No bool conversion is applied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UpdateNewsViewed([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bzSymbol, [System.Runtime.InteropServices.InAttribute()] int bViewed);

        /// <summary>
        /// The story identifier goes in as a BSTR, and a VARIANT_BOOL-marshaled bool comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsNewsRead([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string szStoryID);
        
        /// <summary>
        /// Takes a dictionary in with no return value, in the same shape as ModifyProfileIntoDB.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ModifyStoryIntoDB([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);
    }
    
    /// <summary>
    /// Creatable wrapper whose service interface is IPxService, which the tax lots and time and
    /// sales wrappers also implement. Its events are raised through IPxServiceEvents_Event.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("0A50CC21-96EB-11D5-8332-00B0D0663639")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("NETDataEngine.IPxServiceEvents\0\0")]
    public class FPxSymbolLookUpServiceClass : IPxService, FPxSymbolLookUpService, IPxServiceEvents_Event {
        /// <summary>
        /// Has the same three-argument Init signature as the quote and news services.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Init([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIConnection, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIJetEngine, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxCTrace pIPxCTrace);
        
        /// <summary>
        /// Takes a dictionary in and returns a raw IUnknown, which the caller casts to the
        /// interface it needs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object Request([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Has the same signature as Request. The returned IUnknown is handled the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object Requery([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);
    }
    
    /// <summary>
    /// Tax lots wrapper that shares the IPxService interface with the symbol lookup and time and
    /// sales wrappers, but has its own CLSID and its own event interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("NETDataEngine.IPxTaxLotsServiceEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("813FABCE-68EF-4759-95B9-3AF1EB44C492")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FPxTaxLotsServiceClass : IPxService, FPxTaxLotsService, IPxTaxLotsServiceEvents_Event {
        /// <summary>
        /// Has the same three-argument Init shape as the other IPxService wrappers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Init([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIConnection, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIJetEngine, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxCTrace pIPxCTrace);
        
        /// <summary>
        /// Takes a dictionary in and returns a raw IUnknown that must be cast by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object Request([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Mirrors Request. The IUnknown result has to be cast before use, and a failed cast
        /// throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object Requery([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);
    }
    
    /// <summary>
    /// Time and sales wrapper that implements IPxService and also IPxStreamingService. It adds
    /// Activate, Deactivate and SubscribeForFpsFields beyond the Init, Request and Requery trio it
    /// shares with the other IPxService wrappers.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("9999C240-98A3-11D5-9841-00B0D066364A")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("NETDataEngine.IPxTimeSalesServiceEvents\0\0")]
    public class FPxTimeSalesServiceClass : IPxService, FPxTimeSalesService, IPxTimeSalesServiceEvents_Event, IPxStreamingService {
        /// <summary>
        /// Has the same three-argument Init signature as the other IPxService wrappers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Init([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIConnection, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIJetEngine, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxCTrace pIPxCTrace);
        
        /// <summary>
        /// Takes a dictionary in and returns a raw IUnknown result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object Request([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Has the same signature as Request in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object Requery([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Takes no parameters. It is paired with Deactivate, which has the same empty signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Activate();

        /// <summary>
        /// Takes no parameters and returns nothing. Failures are surfaced through the HRESULT as
        /// exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Deactivate();
        
        /// <summary>
        /// The field list goes in as one BSTR, so its internal format is interpreted only by the
        /// COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SubscribeForFpsFields([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string fields);
    }
    
    /// <summary>
    /// Trade wrapper whose Init signature differs from every other class here. Its events are
    /// exposed through IPxTradeServiceEvents_Event.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C44C8B48-8049-11D5-95FB-0050DAB76BC5")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("NETDataEngine.IPxTradeServiceEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FPxTradeServiceClass : IPxTradeService, FPxTradeService, IPxTradeServiceEvents_Event {
        /// <summary>
        /// Takes five arguments rather than three. The extra ones are a Services enum, passed as
        /// its integer, and another raw IUnknown object. Code that initializes services uniformly
        /// therefore cannot treat this class like the others.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Init([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIConnection, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIJetEngine, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxCTrace pIPxCTrace, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("NETDataEngine.Services")] NETDataEngine.Services TradeSvcCode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pIDataEngine);

        /// <summary>
        /// The dictionary and a bool go in, and the bool uses the default VARIANT_BOOL marshaling.
        /// The result comes back as a BSTR converted to a managed string, which is null if the COM
        /// side returns a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string EnterTrade([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict, [System.Runtime.InteropServices.InAttribute()] bool bExecute);

        /// <summary>
        /// Has the same dictionary-in, IUnknown-out shape as Requery on the other services.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object Requery([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Returns a raw IUnknown from a dictionary request, which the caller casts to the
        /// interface it expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetSelectedTaxLot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Has the same signature as GetSelectedTaxLot: dictionary in, IUnknown out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetRecentSymbols([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);

        /// <summary>
        /// Takes a dictionary and returns nothing, unlike EnterTrade, which also takes a bool and
        /// returns a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void EnterPreTrade([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IPxComDictionary pIPxCOMDict);
    }
}
