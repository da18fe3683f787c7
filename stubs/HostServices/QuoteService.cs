// Stands in for the host's quote service (NETDataEngine.IPxQuoteService) and its streaming quotes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NETDataEngine;

namespace HostServices
{
    /// <summary>A streaming quote (OnStreamingTickRecieved of the controls).</summary>
    public delegate void StreamingTickEventHandler(string strSymbol, string strLast, string strNetChange, string strPerChange);

    /// <summary>A quote notification without data (ReadyToStream, OnQuoteTableUpdate).</summary>
    public delegate void QuoteNotificationEventHandler();

    /// <summary>
    /// The quote service over Data/symbols.txt. Tick (driven by the host, e.g. from a timer)
    /// moves the prices and raises the events the host forwards, on the caller's thread.
    /// </summary>
    public class QuoteService : IPxQuoteService
    {
        private readonly object m_objLock = new object();
        private readonly Dictionary<string, SymbolInfo> m_dictSymbols;
        private readonly Dictionary<string, double> m_dictLast;
        private readonly Random m_random = new Random(7);
        private bool m_bReady;

        /// <param name="strDataFolder">Folder of symbols.txt.</param>
        public QuoteService(string strDataFolder)
        {
            m_dictSymbols = DataFiles.ReadSymbols(strDataFolder);
            m_dictLast = m_dictSymbols.Values.ToDictionary(s => s.Symbol, s => s.Last);
        }

        /// <summary>A new price of a symbol: last, net change and percent change, signed, two decimals.</summary>
        public event StreamingTickEventHandler StreamingTick;

        /// <summary>Raised once, at the first Tick, before its quotes.</summary>
        public event QuoteNotificationEventHandler ReadyToStream;

        /// <summary>Raised after the quotes of each Tick.</summary>
        public event QuoteNotificationEventHandler QuoteTableUpdate;

        /// <summary>
        /// True for a security marked foreign in the data (NESN); false for others and unknowns.
        /// </summary>
        public bool IsForeignSecurity(string bstrSecurity)
        {
            SymbolInfo info;
            return bstrSecurity != null && m_dictSymbols.TryGetValue(bstrSecurity.Trim(), out info) && info.Foreign;
        }

        /// <summary>
        /// Moves each symbol's price by up to half a percent and raises StreamingTick for each
        /// (net and percent change against the data file's price), then QuoteTableUpdate.
        /// </summary>
        public void Tick()
        {
            List<string[]> lstTicks = new List<string[]>();
            bool bFirst;
            lock (m_objLock)
            {
                bFirst = !m_bReady;
                m_bReady = true;
                foreach (SymbolInfo info in m_dictSymbols.Values)
                {
                    double dLast = Math.Round(m_dictLast[info.Symbol] * (1 + (m_random.NextDouble() - 0.5) / 100), 2);
                    m_dictLast[info.Symbol] = dLast;
                    lstTicks.Add(new[] { info.Symbol, dLast.ToString("0.00", CultureInfo.InvariantCulture),
                        (dLast - info.Last).ToString("+0.00;-0.00;0.00", CultureInfo.InvariantCulture),
                        ((dLast - info.Last) / info.Last * 100).ToString("+0.00;-0.00;0.00", CultureInfo.InvariantCulture) });
                }
            }
            if (bFirst)
            {
                ReadyToStream?.Invoke();
            }
            foreach (string[] astrTick in lstTicks)
            {
                StreamingTick?.Invoke(astrTick[0], astrTick[1], astrTick[2], astrTick[3]);
            }
            QuoteTableUpdate?.Invoke();
        }
    }
}
