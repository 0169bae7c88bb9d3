/*
 * Walks through one account session against a backend base address given on the command line, with
 * an optional user name and password that fall back to built-in defaults. The Mas client's
 * environment points at the "/mas/account" path under that address. The calls then run in order,
 * because the balance, transaction and logout calls use the session Mas keeps from the login. A
 * failed login ends the run before any of them.
 */
using System;
using System.Threading.Tasks;
using ElroNo;
using ElroNo.Environments;
using ElroNo.Workers;

namespace AccountExample
{
    /// <summary>
    /// Plays the caller of the account-service client library: points Mas at the backend stand-in's
    /// account endpoint, then gets a client id, logs in, shows the balance and the latest
    /// transactions, and logs out.
    /// Usage: AccountExample &lt;backend base address&gt; [user name] [password]
    /// </summary>
    public static class Program
    {
        class ExampleEnvironment : IEnvironment
        {
            public string MasUri { get; set; }
            public string ApiType => "account";
            public string ApiVersion => "1.0";
        }

        public static async Task Main(string[] args)
        {
            var baseUri = args.Length > 0 ? args[0] : "http://127.0.0.1:8891/";
            var userName = args.Length > 1 ? args[1] : "alice";
            var password = args.Length > 2 ? args[2] : "Sunflower-42";
            // TrimEnd drops trailing slashes, so a base written with or without a final "/" both
            // give ".../mas/account".
            var mas = new Mas(new ExampleEnvironment { MasUri = baseUri.TrimEnd('/') + "/mas/account" });

            Console.WriteLine($"Client id: {await mas.GetMCloudID("EXAMPLE_MCLOUD_ACL")}");

            var login = await mas.AttemptLogin(userName, password);
            if (!login.Success)
            {
                // ErrorMessage is tried first, and the exception's message is the fallback when
                // the request failed before a reply was read.
                Console.WriteLine($"Login failed: {login.ErrorMessage ?? login.Exception?.Message}");
                return;
            }
            Console.WriteLine($"Logged in as {userName}, session {login.Session}");

            var balance = (await mas.PerformBalance()).Balance;
            Console.WriteLine($"Balance: {balance.CurrentBalance:0.00} {balance.Currency} (available {balance.AvailableFunds:0.00}, withdrawable {balance.WithdrawableFunds:0.00}, held {balance.HeldFunds:0.00})");
            foreach (var wallet in balance.Wallets)
            {
                Console.WriteLine($"  wallet {wallet.Name}: {wallet.CurrentBalance:0.00} {wallet.Currency}");
            }

            // Asks for page 1 with 10 transactions per page and no type filter, since
            // TransactionType is left null.
            var transactions = await mas.GetTransactions(new TransactionRequestDetails { Page = 1, PageSize = 10 });
            Console.WriteLine($"Transactions (page {transactions.Page}):");
            foreach (var transaction in transactions.Transactions)
            {
                Console.WriteLine($"  {transaction.Date} {transaction.Id} {transaction.OpTypeDescription,-16} {transaction.BalanceDirection} {transaction.Amount,8}  {transaction.Content}");
            }

            // No session is passed here; the logout uses the one Mas kept from the login.
            var logout = await mas.PerformLogout();
            Console.WriteLine(logout.Success ? "Logged out" : $"Logout failed: {logout.ErrorMessage}");
        }
    }
}
