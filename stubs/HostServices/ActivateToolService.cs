// Stands in for the host's activate-tool service (NETDataEngine.IPxActivateToolService), through
// which the controls open the host's other tools (story window, trade tickets, quotes, charts...).
using NETDataEngine;
using NETPxCOMUtilities;

namespace HostServices
{
    /// <summary>A tool the controls asked the host to open.</summary>
    public delegate void ToolInvokedEventHandler(string strToolName, short sOption, FPxComDictionaryClass objDict, bool bFlag);

    /// <summary>
    /// The activate-tool service: traces each call and hands it to the host as ToolInvoked (on
    /// the caller's thread). The host opens the story reader for STORYCONTAINER; the other tools
    /// are not rebuilt.
    /// </summary>
    public class ActivateToolService : IPxActivateToolService
    {
        private readonly IPxCTrace m_IPxTrace;

        /// <param name="pTrace">Where each call is written.</param>
        public ActivateToolService(IPxCTrace pTrace)
        {
            m_IPxTrace = pTrace;
        }

        /// <summary>
        /// Raised for each InvokeHelperTool call, with its dictionary (an empty one when the
        /// caller's dictionary is not an FPxComDictionaryClass).
        /// </summary>
        public event ToolInvokedEventHandler ToolInvoked;

        /// <summary>
        /// Writes "InvokeHelperTool tool option flag {KEY=value; ...}" to the trace and raises
        /// ToolInvoked.
        /// </summary>
        public void InvokeHelperTool(string strToolName, short sOption, NETDataEngine.IPxComDictionary pIPxCOMDict, bool bFlag)
        {
            FPxComDictionaryClass objDict = pIPxCOMDict as FPxComDictionaryClass ?? new FPxComDictionaryClass();
            if (m_IPxTrace != null)
            {
                m_IPxTrace.PrintCMask(MaskFlags.cmaskOnlyForDebugging, "InvokeHelperTool " + strToolName + " " + sOption + " " + bFlag + " {" + objDict + "}");
            }
            ToolInvoked?.Invoke(strToolName ?? string.Empty, sOption, objDict, bFlag);
        }
    }
}
