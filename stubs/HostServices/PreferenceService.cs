// Stands in for the host's preference service (NETDataEngine.FPxPreferenceService): string values
// by table and key, kept in Preferences.xml of the store folder.
using System.Data;
using System.IO;
using System.Linq;
using NETDataEngine;

namespace HostServices
{
    /// <summary>
    /// The preference service. SetPreferences raises PreferenceTableSet on the caller's thread.
    /// </summary>
    public class PreferenceService : FPxPreferenceService
    {
        private static readonly string[] COLUMNS = { "TABLE_NAME", "KEY_NAME", "VALUE" };
        private readonly object m_objLock = new object();
        private readonly string m_strPath;

        /// <summary>
        /// Keeps the preferences in Preferences.xml of the store folder (created when first set).
        /// </summary>
        public PreferenceService(string strStoreFolder)
        {
            m_strPath = Path.Combine(strStoreFolder, "Preferences.xml");
        }

        /// <summary>
        /// Raised after a value of the table was set.
        /// </summary>
        public event IPxPreferenceServiceEvents_PreferenceTableSetEventHandler PreferenceTableSet;

        /// <summary>
        /// Raised instead when the preference file could not be written.
        /// </summary>
        public event IPxPreferenceServiceEvents_PreferenceSetExceptionEventHandler PreferenceSetException;

        /// <summary>
        /// The value of the key in the table, or "" when there is none. The delimiter is ignored.
        /// </summary>
        public void GetPreferencesAsStrings(string strTable, string strKey, out string strValue, string strDelimiter)
        {
            lock (m_objLock)
            {
                DataRow drValue = Find(Load(), strTable, strKey);
                strValue = drValue == null ? string.Empty : (string)drValue["VALUE"];
            }
        }

        /// <summary>
        /// Stores the value of the key in the table, then raises PreferenceTableSet(table). The
        /// delimiter is ignored.
        /// </summary>
        public void SetPreferences(string strTable, string strKey, string strValue, string strDelimiter)
        {
            try
            {
                lock (m_objLock)
                {
                    DataTable dtPreferences = Load();
                    DataRow drValue = Find(dtPreferences, strTable, strKey) ?? dtPreferences.Rows.Add(strTable ?? string.Empty, strKey ?? string.Empty);
                    drValue["VALUE"] = strValue ?? string.Empty;
                    DataFiles.SaveTable(dtPreferences, m_strPath);
                }
            }
            catch (IOException)
            {
                PreferenceSetException?.Invoke(strTable);
                return;
            }
            PreferenceTableSet?.Invoke(strTable);
        }

        private DataTable Load()
        {
            return DataFiles.LoadTable(m_strPath, "PREFERENCES", COLUMNS);
        }

        private static DataRow Find(DataTable dtPreferences, string strTable, string strKey)
        {
            return dtPreferences.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["TABLE_NAME"] == strTable && (string)r["KEY_NAME"] == strKey);
        }
    }
}
