// Stands in for the host's configuration service (NETDataEngine.IPxConfigurationService): the
// application items and user information that the host reads from its settings.
using System;
using System.Collections.Generic;
using NETDataEngine;

namespace HostServices
{
    /// <summary>
    /// The configuration service: values from the dictionaries the host gives, "" when missing.
    /// </summary>
    public class ConfigurationService : IPxConfigurationService
    {
        private readonly Dictionary<string, string> m_dictApplicationItems;
        private readonly Dictionary<string, string> m_dictUserInformation;

        /// <param name="dictApplicationItems">Application items keyed "SECTION/ITEM", e.g. "STREAMING_NEWS/STREAMING_MAX_TABS".</param>
        /// <param name="dictUserInformation">User information keyed by item, e.g. "TIME_AND_SALES".</param>
        public ConfigurationService(IDictionary<string, string> dictApplicationItems, IDictionary<string, string> dictUserInformation)
        {
            m_dictApplicationItems = new Dictionary<string, string>(dictApplicationItems ?? new Dictionary<string, string>(), StringComparer.OrdinalIgnoreCase);
            m_dictUserInformation = new Dictionary<string, string>(dictUserInformation ?? new Dictionary<string, string>(), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The application item "SECTION/ITEM", or "".
        /// </summary>
        public string GetApplicationItem(string strSection, string strItem)
        {
            return Lookup(m_dictApplicationItems, strSection + "/" + strItem);
        }

        /// <summary>
        /// The user information item, or "".
        /// </summary>
        public string GetUserInformation(string strItem)
        {
            return Lookup(m_dictUserInformation, strItem ?? string.Empty);
        }

        private static string Lookup(Dictionary<string, string> dictValues, string strKey)
        {
            string strValue;
            return dictValues.TryGetValue(strKey, out strValue) && strValue != null ? strValue : string.Empty;
        }
    }
}
