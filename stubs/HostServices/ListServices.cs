// Stands in for the host's order, watchlist and position services (NETDataEngine.IPxOrderService,
// IPxWatchlistService, IPxService): the lists of symbols of Data/lists.txt.
using System;
using NETDataEngine;

namespace HostServices
{
    /// <summary>
    /// The order service: the current time, and the open orders as a DataSet with a table named
    /// "Order" (LIST_NAME, SYMBOL; one row per symbol).
    /// </summary>
    public class OrderService : IPxOrderService
    {
        private readonly string m_strDataFolder;

        /// <param name="strDataFolder">Folder of lists.txt.</param>
        public OrderService(string strDataFolder)
        {
            m_strDataFolder = strDataFolder;
        }

        /// <summary>
        /// DateTime.Now.
        /// </summary>
        public object GetFidelityTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// The open orders; the request is ignored.
        /// </summary>
        public object Requery(IPxComDictionary pIPxCOMDict)
        {
            return DataFiles.ReadLists(m_strDataFolder, "Order");
        }
    }

    /// <summary>
    /// The watchlist service: the watchlists as a DataSet with a table named "Watchlist".
    /// </summary>
    public class WatchlistService : IPxWatchlistService
    {
        private readonly string m_strDataFolder;

        /// <param name="strDataFolder">Folder of lists.txt.</param>
        public WatchlistService(string strDataFolder)
        {
            m_strDataFolder = strDataFolder;
        }

        /// <summary>
        /// The watchlists; the request is ignored.
        /// </summary>
        public object GetWatchlist(IPxComDictionary pIPxCOMDict)
        {
            return DataFiles.ReadLists(m_strDataFolder, "Watchlist");
        }
    }

    /// <summary>
    /// The position service: the positions as a DataSet with a table named "PositionTable".
    /// </summary>
    public class PositionService : IPxService
    {
        private readonly string m_strDataFolder;

        /// <param name="strDataFolder">Folder of lists.txt.</param>
        public PositionService(string strDataFolder)
        {
            m_strDataFolder = strDataFolder;
        }

        /// <summary>
        /// The positions; the request is ignored.
        /// </summary>
        public object Requery(IPxComDictionary pIPxCOMDict)
        {
            return DataFiles.ReadLists(m_strDataFolder, "PositionTable");
        }
    }
}
