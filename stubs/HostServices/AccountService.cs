// Stands in for the host's account service (NETDataEngine.IPxAccountService).
using System;
using System.Collections.Generic;
using System.Linq;
using NETDataEngine;

namespace HostServices
{
    /// <summary>
    /// The account service over Data/accounts.txt (ACCOUNT|SEED_MULTI_CURRENCY_ACCOUNT).
    /// </summary>
    public class AccountService : IPxAccountService
    {
        private readonly Dictionary<string, string> m_dictSeedAccounts;

        /// <param name="strDataFolder">Folder of accounts.txt.</param>
        public AccountService(string strDataFolder)
        {
            m_dictSeedAccounts = DataFiles.ReadLines(strDataFolder, "accounts.txt").Where(a => a.Length >= 2)
                .ToDictionary(a => a[0], a => a[1], StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The multi-currency account of an account, or null for an unknown account.
        /// </summary>
        public string GetSeedMultiCurrencyAccount(string strAccount)
        {
            string strSeed;
            return strAccount != null && m_dictSeedAccounts.TryGetValue(strAccount, out strSeed) ? strSeed : null;
        }
    }
}
