/*
 * Gets an account balance for a session by sending a balance request through the inherited Send
 * with a nested response handler, which turns the success response into a BalanceResult. The
 * handler lets its base process the response first, then builds a Balance from the response body's
 * balance figures and its non-null wallets.
 */
using System.Threading.Tasks;

using ElroNo.Requests;
using ElroNo.Responses;

namespace ElroNo.Workers
{
    internal class BalanceWorker : BaseWorker<BalanceResult, BalanceSuccessResponse>
    {
        public BalanceWorker(IMasConnection connection, IRequestFactory requestFactory)
            : base(connection, requestFactory)
        {
        }

        /// <summary>
        /// The request factory builds the request from the session string, and a fresh handler is
        /// passed with each call.
        /// </summary>
        public async Task<BalanceResult> PerformBalance(string session)
        {
            return await Send(RequestFactory.MakeBalanceRequest(session), new BalanceResponseHandler());
        }

        public class BalanceResponseHandler : SessionResponseHandler<BalanceSuccessResponse, BalanceSuccessResponse.Body, BalanceResult>
        {
            public override void ProcessResponse(BalanceSuccessResponse response, BalanceResult result)
            {
                base.ProcessResponse(response, result);
                // This assignment runs after the base processing, so Balance is set from this
                // response last.
                result.Balance = PopulateBalance(response);
            }

            private Balance PopulateBalance(BalanceSuccessResponse successResponse)
            {
                // Stays null when the response or its body balance is null, so result.Balance is
                // then null rather than an empty Balance.
                Balance balance = null;
                if (successResponse != null && successResponse.Response.Body.Balance != null)
                {
                    balance = new Balance
                    {
                        CurrentBalance = successResponse.Response.Body.Balance.CurrentBalance,
                        AvailableFunds = successResponse.Response.Body.Balance.AvailableFunds,
                        WithdrawableFunds = successResponse.Response.Body.Balance.WithdrawableFunds,
                        HeldFunds = successResponse.Response.Body.Balance.HeldFunds,
                        Currency = successResponse.Response.Body.Balance.Currency

                    };
                    if (successResponse.Response.Body.Balance.Wallets != null)
                    {
                        foreach (var wallet in successResponse.Response.Body.Balance.Wallets)
                        {
                            // Null entries are skipped: three wallets with one null yield two
                            // Wallet objects, each carrying only balance, withdrawable funds,
                            // currency and name.
                            if (wallet != null)
                            {
                                balance.Wallets.Add(new Wallet
                                {
                                    CurrentBalance = wallet.CurrentBalance,
                                    WithdrawableFunds = wallet.WithdrawableFunds,
                                    Currency = wallet.Currency,
                                    Name = wallet.Name
                                });
                            }
                        }
                    }
                }
                
                return balance;
            }
        }
    }
}
