// Stands in for NETPxCOMUtilities (the host's COM utility library): the key/value dictionary that
// carries every request and tool parameter between the controls and the host's services.
using System.Collections.Generic;
using System.Linq;

namespace NETPxCOMUtilities
{
    /// <summary>
    /// The library's own dictionary interface. The controls only hold the dictionary through it
    /// and cast it to NETDataEngine.IPxComDictionary to fill it, so it declares no member.
    /// </summary>
    public interface IPxComDictionary
    {
    }

    /// <summary>
    /// A string dictionary that implements both dictionary interfaces. Insert replaces the value
    /// of a key that is already there; keys keep the order of their first Insert.
    /// </summary>
    public class FPxComDictionaryClass : IPxComDictionary, NETDataEngine.IPxComDictionary
    {
        private readonly Dictionary<string, string> m_dictValues = new Dictionary<string, string>();
        private readonly List<string> m_lstKeys = new List<string>();

        /// <summary>
        /// The value of a key, or "" when the key is missing.
        /// </summary>
        public string this[string strKey]
        {
            get
            {
                string strValue;
                return strKey != null && m_dictValues.TryGetValue(strKey, out strValue) ? strValue : string.Empty;
            }
        }

        /// <summary>
        /// The keys in the order they were first inserted.
        /// </summary>
        public IList<string> Keys
        {
            get { return m_lstKeys.AsReadOnly(); }
        }

        /// <summary>
        /// The number of keys.
        /// </summary>
        public int Count
        {
            get { return m_lstKeys.Count; }
        }

        /// <summary>
        /// Sets the value of a key; null becomes "".
        /// </summary>
        public void Insert(string strKey, string strValue)
        {
            strKey = strKey ?? string.Empty;
            if (!m_dictValues.ContainsKey(strKey))
            {
                m_lstKeys.Add(strKey);
            }
            m_dictValues[strKey] = strValue ?? string.Empty;
        }

        /// <summary>
        /// Removes every key.
        /// </summary>
        public void Clear()
        {
            m_dictValues.Clear();
            m_lstKeys.Clear();
        }

        /// <summary>
        /// The pairs as "KEY=value; KEY2=value2", for traces.
        /// </summary>
        public override string ToString()
        {
            return string.Join("; ", m_lstKeys.Select(k => k + "=" + m_dictValues[k]));
        }
    }
}
