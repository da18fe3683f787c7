// Stands in for the host's chart and filter service (NETDataEngine.FPxChartFilterService): chart
// data made from the prices of Data/symbols.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using NETDataEngine;

namespace HostServices
{
    /// <summary>
    /// The chart service. RequestChart (called by the host) announces the chart data with
    /// ChartDataReceived(symbol, id) on the caller's thread; GetChartDataForFQW(id) hands it over.
    /// </summary>
    public class ChartService : FPxChartFilterService
    {
        private readonly Dictionary<string, SymbolInfo> m_dictSymbols;
        private readonly Dictionary<int, string> m_dictChartData = new Dictionary<int, string>();
        private int m_iLastId;

        /// <param name="strDataFolder">Folder of symbols.txt.</param>
        public ChartService(string strDataFolder)
        {
            m_dictSymbols = DataFiles.ReadSymbols(strDataFolder);
        }

        /// <summary>Chart data is ready: the symbol and the id to fetch it with.</summary>
        public event IPxChartFilterServiceEvents_ChartDataReceivedEventHandler ChartDataReceived;

        /// <summary>A chart request failed: code 1, a description, "" and 0.</summary>
        public event IPxChartFilterServiceEvents_ChartRequestFailedEventHandler ChartRequestFailed;

        /// <summary>Never raised (no filters here).</summary>
        public event IPxChartFilterServiceEvents_FilterDataReceivedEventHandler FilterDataReceived { add { } remove { } }

        /// <summary>Never raised.</summary>
        public event IPxChartFilterServiceEvents_ChartObservationDataUpdatedEventHandler ChartObservationDataUpdated { add { } remove { } }

        /// <summary>Never raised.</summary>
        public event IPxChartFilterServiceEvents_FilterRequestFailedEventHandler FilterRequestFailed { add { } remove { } }

        /// <summary>
        /// The chart data announced under the id, or "" for an unknown id.
        /// </summary>
        public void GetChartDataForFQW(int iData, out string strData)
        {
            lock (m_dictChartData)
            {
                if (!m_dictChartData.TryGetValue(iData, out strData))
                {
                    strData = string.Empty;
                }
            }
        }

        /// <summary>
        /// Makes the symbol's chart of the last ten days as text, "IBM: 12/05 185.20, 12/06 ..." (oldest
        /// first, the last one the data file's price), and raises ChartDataReceived; ChartRequestFailed
        /// for an unknown symbol.
        /// </summary>
        public void RequestChart(string strSymbol)
        {
            SymbolInfo info;
            if (strSymbol == null || !m_dictSymbols.TryGetValue(strSymbol.Trim(), out info))
            {
                ChartRequestFailed?.Invoke(1, "No chart data for symbol " + strSymbol + ".", string.Empty, 0);
                return;
            }
            StringBuilder sbChart = new StringBuilder(info.Symbol).Append(":");
            int iPhase = 0;
            foreach (char c in info.Symbol)
            {
                iPhase += c;
            }
            for (int iDaysAgo = 9; iDaysAgo >= 0; iDaysAgo--)
            {
                double dPrice = info.Last * (1 + 0.02 * Math.Sin(iPhase + iDaysAgo) * iDaysAgo / 9);
                sbChart.Append(iDaysAgo == 9 ? " " : ", ").Append(DateTime.Today.AddDays(-iDaysAgo).ToString("MM/dd", CultureInfo.InvariantCulture)).Append(" ")
                    .Append(dPrice.ToString("0.00", CultureInfo.InvariantCulture));
            }
            int iId;
            lock (m_dictChartData)
            {
                iId = ++m_iLastId;
                m_dictChartData[iId] = sbChart.ToString();
            }
            ChartDataReceived?.Invoke(info.Symbol, iId);
        }
    }
}
