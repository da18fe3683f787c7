// Stands in for nothing: the helpers the stand-ins share to read the made-up files of the data
// folder (Data/*.txt) and to keep tables in the store folder.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using NETDataEngine;

namespace HostServices
{
    /// <summary>
    /// A security of Data/symbols.txt.
    /// </summary>
    internal sealed class SymbolInfo
    {
        public string Symbol;
        public string Exchange;
        public double Last;
        public bool Foreign;
        public string Name;
    }

    /// <summary>
    /// Reads the data files and keeps the store files.
    /// </summary>
    internal static class DataFiles
    {
        /// <summary>
        /// The '|'-separated, trimmed fields of each line of a data file; blank lines and lines
        /// starting with '#' are skipped. The file may be appended to while it is read.
        /// </summary>
        internal static List<string[]> ReadLines(string strFolder, string strFile)
        {
            string strText;
            using (FileStream fs = new FileStream(Path.Combine(strFolder, strFile), FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (StreamReader sr = new StreamReader(fs))
            {
                strText = sr.ReadToEnd();
            }
            return strText.Split('\n').Select(s => s.Trim()).Where(s => s.Length > 0 && !s.StartsWith("#"))
                .Select(s => s.Split('|').Select(f => f.Trim()).ToArray()).ToList();
        }

        /// <summary>
        /// The space-separated words of a text.
        /// </summary>
        internal static string[] Words(string strText)
        {
            return (strText ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// A value of a request dictionary, "" when missing or when the dictionary is not an
        /// FPxComDictionaryClass.
        /// </summary>
        internal static string Get(IPxComDictionary pIPxCOMDict, string strKey)
        {
            NETPxCOMUtilities.FPxComDictionaryClass objDict = pIPxCOMDict as NETPxCOMUtilities.FPxComDictionaryClass;
            return objDict == null ? string.Empty : objDict[strKey];
        }

        /// <summary>
        /// Data/symbols.txt: SYMBOL|EXCHANGE|LAST|FOREIGN (Y/N)|NAME, by symbol (any case).
        /// </summary>
        internal static Dictionary<string, SymbolInfo> ReadSymbols(string strFolder)
        {
            Dictionary<string, SymbolInfo> dictSymbols = new Dictionary<string, SymbolInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (string[] astrFields in ReadLines(strFolder, "symbols.txt").Where(a => a.Length >= 5))
            {
                dictSymbols[astrFields[0]] = new SymbolInfo
                {
                    Symbol = astrFields[0].ToUpperInvariant(),
                    Exchange = astrFields[1],
                    Last = double.Parse(astrFields[2], CultureInfo.InvariantCulture),
                    Foreign = astrFields[3] == "Y",
                    Name = astrFields[4]
                };
            }
            return dictSymbols;
        }

        /// <summary>
        /// Data/lists.txt (KIND|LIST_NAME|SYMBOLS) as a DataSet with one table named after the
        /// kind (Watchlist, PositionTable or Order): string columns LIST_NAME and SYMBOL, one row
        /// per symbol of each list of that kind.
        /// </summary>
        internal static DataSet ReadLists(string strFolder, string strKind)
        {
            DataSet dsLists = new DataSet();
            DataTable dtList = dsLists.Tables.Add(strKind);
            dtList.Columns.Add("LIST_NAME", typeof(string));
            dtList.Columns.Add("SYMBOL", typeof(string));
            foreach (string[] astrFields in ReadLines(strFolder, "lists.txt").Where(a => a.Length >= 3 && a[0] == strKind))
            {
                foreach (string strSymbol in Words(astrFields[2]))
                {
                    dtList.Rows.Add(astrFields[1], strSymbol);
                }
            }
            return dsLists;
        }

        /// <summary>
        /// A table of string columns (default "") read from a store file, or empty when the file
        /// does not exist yet.
        /// </summary>
        internal static DataTable LoadTable(string strPath, string strName, string[] astrColumns)
        {
            DataTable dtTable = new DataTable(strName);
            foreach (string strColumn in astrColumns)
            {
                dtTable.Columns.Add(strColumn, typeof(string)).DefaultValue = string.Empty;
            }
            if (File.Exists(strPath))
            {
                dtTable.ReadXml(strPath);
            }
            return dtTable;
        }

        /// <summary>
        /// Writes a table to a store file, creating the store folder when needed.
        /// </summary>
        internal static void SaveTable(DataTable dtTable, string strPath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(strPath)));
            dtTable.WriteXml(strPath, XmlWriteMode.WriteSchema);
        }
    }
}
