/*
 * Plain data holders for an account balance and its per-currency wallets.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ElroNo.Workers
{
    public class Balance
    {
        public double CurrentBalance { get; set; }

        public double AvailableFunds { get; set; }

        public double WithdrawableFunds { get; set; }

        public double HeldFunds { get; set; }

        public string Currency { get; set; }

        /// <summary>
        /// Starts as an empty list, so Wallets is not null unless a caller assigns null.
        /// </summary>
        public List<Wallet> Wallets { get; set; } = new List<Wallet>();
    }

    public class Wallet
    {
        public double CurrentBalance { get; set; }

        public double WithdrawableFunds { get; set; }

        public string Currency { get; set; }

        public string Name { get; set; }
    }
}
