// Stands in for the host's usage metrics service (NETDataEngine.IPxMetricsService).
using System.Collections.Generic;
using NETDataEngine;

namespace HostServices
{
    /// <summary>
    /// The metrics service: counts IncrementCounter calls per section and counter name.
    /// </summary>
    public class MetricsService : IPxMetricsService
    {
        private readonly Dictionary<string, int> m_dictCounts = new Dictionary<string, int>();

        /// <summary>
        /// Adds one to the counter.
        /// </summary>
        public void IncrementCounter(MetricsSectionID section, string strCounter)
        {
            lock (m_dictCounts)
            {
                m_dictCounts[section + "/" + strCounter] = GetCount(section, strCounter) + 1;
            }
        }

        /// <summary>
        /// How often the counter was incremented.
        /// </summary>
        public int GetCount(MetricsSectionID section, string strCounter)
        {
            lock (m_dictCounts)
            {
                int iCount;
                return m_dictCounts.TryGetValue(section + "/" + strCounter, out iCount) ? iCount : 0;
            }
        }
    }
}
