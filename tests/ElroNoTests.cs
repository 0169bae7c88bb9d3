using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using BackendServer;
using ElroNo;
using ElroNo.Environments;
using ElroNo.Paging;
using ElroNo.Requests;
using ElroNo.Responses;
using ElroNo.Workers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The account-service client library as its caller uses it: Mas (or RestfulService) with an
    /// environment of the caller's own, against the stand-in's account endpoint started in-process.
    /// </summary>
    public class ElroNoTests
    {
        /// <summary>
        /// This is the caller's own environment. Only MasUri varies, and Account sets it to the
        /// server's address plus the account path.
        /// </summary>
        class LocalEnvironment : IEnvironment
        {
            public string MasUri { get; set; }
            public string ApiType => "account";
            public string ApiVersion => "1.0";
        }

        sealed class Account : IDisposable
        {
            /// <summary>
            /// Each Account starts its own server on a port from TestApp.FreePort, so tests do not
            /// call one another's servers.
            /// </summary>
            public StubServer Server { get; } = new StubServer(TestApp.FreePort());
            public Mas Mas { get; }

            public Account()
            {
                Server.Start();
                // The Mas is built only after the server has started, with MasUri set to BaseUri
                // plus AccountService.Path.
                Mas = new Mas(new LocalEnvironment { MasUri = Server.BaseUri + AccountService.Path });
            }

            public void Dispose() => Server.Dispose();
        }

        /// <summary>
        /// The helper logs in as alice by default, and the session-limits test also uses it for
        /// bob.
        /// </summary>
        static async Task<Account> LoggedInAsync(string userName = "alice", string password = "Sunflower-42")
        {
            var account = new Account();
            // The client id must come before the login, because the first test shows that a login
            // without one is refused with UNKNOWN_CLIENT.
            await account.Mas.GetMCloudID("TEST_MCLOUD_ACL");
            Assert.True((await account.Mas.AttemptLogin(userName, password)).Success);
            return account;
        }

        /// <summary>
        /// The body sits in a Response inside a MaSResponse. It derives from LoggedInResponseBody
        /// and carries the bonuses as a raw JObject, which the handler reads.
        /// </summary>
        public class BonusesResponse : MaSResponse<Response<BonusesResponse.Body>>
        {
            public class Body : LoggedInResponseBody
            {
                [JsonProperty("bonuses")]
                public JObject Bonuses { get; set; }
            }
        }

        /// <summary>
        /// Names only grow, so a result that is fed several pages holds the names of all of them,
        /// while Page and TotalPages come from PagedResult.
        /// </summary>
        public class BonusesResult : PagedResult
        {
            public List<string> Names { get; } = new List<string>();
        }

        class BonusesHandler : SessionResponseHandler<BonusesResponse, BonusesResponse.Body, BonusesResult>
        {
            public override void ProcessResponse(BonusesResponse response, BonusesResult result)
            {
                // The base handler processes the reply first. After that, the names in the "bonus"
                // array are appended to the result rather than replacing earlier ones.
                base.ProcessResponse(response, result);
                result.Names.AddRange(response.Response.Body.Bonuses["bonus"].Select(bonus => (string)bonus["name"]));
            }
        }

        [Fact]
        public async Task AClientIdIsFetchedAndCarriedByTheRequestsAfterIt()
        {
            using var account = new Account();

            // The same login is tried before and after fetching the client id, and the order is
            // the point: the first attempt must be refused and the second must succeed.
            var refused = await account.Mas.AttemptLogin("alice", "Sunflower-42");
            var clientId = await account.Mas.GetMCloudID("TEST_MCLOUD_ACL");
            var login = await account.Mas.AttemptLogin("alice", "Sunflower-42");

            Assert.Equal("UNKNOWN_CLIENT", refused.Errors.Single().SubCode);
            Assert.Matches("^[0-9a-f]{32}$", clientId);
            // Mas keeps the fetched id in MCloudID.
            Assert.Equal(clientId, account.Mas.MCloudID);
            Assert.True(login.Success);
        }

        [Fact]
        public async Task GeolocationCheckFindsTheRegionHoldingThePoint()
        {
            using var account = new Account();
            await account.Mas.GetMCloudID("TEST_MCLOUD_ACL");

            // The first point is expected inside the "Prairie" region and the second outside it.
            // Only Allowed is checked for the outside point.
            var inside = await account.Mas.PerformGeolocationCheck(50.45, -104.61);
            var outside = await account.Mas.PerformGeolocationCheck(45.50, -73.57);

            Assert.True(inside.Success);
            Assert.True(inside.Allowed);
            Assert.Equal("Prairie", inside.Region);
            Assert.False(outside.Allowed);
        }

        [Fact]
        public async Task LoginGivesASessionAndTheReplysStatusAndTimestamp()
        {
            using var account = new Account();
            await account.Mas.GetMCloudID("TEST_MCLOUD_ACL");

            var login = await account.Mas.AttemptLogin("alice", "Sunflower-42");

            Assert.True(login.Success);
            Assert.Equal(HttpStatusCode.OK, login.StatusCode);
            Assert.Matches("^[0-9a-f]{32}$", login.Session);
            // The reply's timestamp is compared with UtcNow, with a minute's slack on either side.
            Assert.InRange(login.Timestamp, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
        }

        [Fact]
        public async Task AWrongPasswordIsRefusedWithTheServicesError()
        {
            using var account = new Account();
            await account.Mas.GetMCloudID("TEST_MCLOUD_ACL");

            var login = await account.Mas.AttemptLogin("alice", "wrong");

            Assert.False(login.Success);
            Assert.Equal(HttpStatusCode.Unauthorized, login.StatusCode);
            Assert.Null(login.Session);
            Assert.Equal("The user name or password is incorrect.", login.ErrorMessage);
            // The error is expected to name the password field.
            Assert.Equal("password", login.Errors.Single().Field);
        }

        [Fact]
        public async Task RegistrationLogsTheNewUserIn()
        {
            using var account = new Account();
            await account.Mas.GetMCloudID("TEST_MCLOUD_ACL");
            // A phone set to a Thai locale, whose calendar counts years from another epoch.
            CultureInfo.CurrentCulture = new CultureInfo("th-TH");

            // The registration runs under a Thai culture. The date of birth must still come back
            // as 17 May 1992 in the Gregorian calendar.
            var registration = await account.Mas.AttemptRegistration(new RegistrationData
            {
                UserName = "carol", Password = "Pine-Cone-3", FirstName = "Carol", LastName = "Diaz", Gender = Gender.FEMALE,
                DateOfBirth = new DateTime(1992, 5, 17), Email = "carol@example.org", CurrencyCode = "CAD", AddressCity = "Riverton"
            });
            // No AttemptLogin comes between the two calls, so the details call has to work on the
            // session that registration left.
            var details = (await account.Mas.PerformUserDetails()).UserDetails;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

            Assert.True(registration.Success);
            Assert.Equal("carol", details.UserName);
            Assert.Equal(Gender.FEMALE, details.Gender);
            Assert.Equal(new DateTime(1992, 5, 17), details.DateOfBirth);
            Assert.Equal("Riverton", details.Address.City);
        }

        [Fact]
        public async Task LogoutEndsTheSessionSoALaterCallIsRefused()
        {
            using var account = await LoggedInAsync();

            var logout = await account.Mas.PerformLogout();
            // After logout the balance call must be refused with INVALID_SESSION and give a null
            // Balance.
            var balance = await account.Mas.PerformBalance();

            Assert.True(logout.Success);
            Assert.False(balance.Success);
            Assert.Null(balance.Balance);
            Assert.Equal("INVALID_SESSION", balance.Errors.Single().SubCode);
        }

        [Fact]
        public async Task BalanceSumsTheWallets()
        {
            using var account = await LoggedInAsync();

            var balance = (await account.Mas.PerformBalance()).Balance;

            Assert.Equal(130.5, balance.CurrentBalance);
            Assert.Equal(125.5, balance.AvailableFunds);
            Assert.Equal(100.0, balance.WithdrawableFunds);
            Assert.Equal(new[] { "cash", "bonus" }, balance.Wallets.Select(wallet => wallet.Name));
        }

        [Fact]
        public async Task UserDetailsAreReadAsTheUserHas()
        {
            using var account = await LoggedInAsync();

            var details = (await account.Mas.PerformUserDetails()).UserDetails;

            Assert.Equal("alice.martin@example.org", details.Email);
            Assert.Equal("AB-55120", details.IdNo);
            Assert.Equal(Gender.FEMALE, details.Gender);
            Assert.Equal(new DateTime(1986, 9, 14), details.DateOfBirth);
            Assert.Equal("AB", details.Address.State);
        }

        [Fact]
        public async Task RetrieveTokenUsesTheLoggedInSession()
        {
            using var account = await LoggedInAsync();

            var token = await account.Mas.PerformRetrieveToken();

            Assert.True(token.Success);
            Assert.Matches("^[0-9a-f]{32}$", token.Token);
        }

        [Fact]
        public async Task TransactionsComeNewestFirstByPageAndByType()
        {
            using var account = await LoggedInAsync();

            // With 2 per page and the newest first, page 2 holds T1002 and then T1001. The WIN
            // filter, with no paging asked for, gives only T1003.
            var secondPage = await account.Mas.GetTransactions(new TransactionRequestDetails { Page = 2, PageSize = 2 });
            var wins = await account.Mas.GetTransactions(new TransactionRequestDetails { TransactionType = "WIN" });

            Assert.Equal(2, secondPage.Page);
            Assert.Equal(new[] { "T1002", "T1001" }, secondPage.Transactions.Select(transaction => transaction.Id));
            Assert.Equal("T1003", wins.Transactions.Single().Id);
        }

        [Fact]
        public async Task SessionLimitsThroughPerformRequestAreTheUsersOrTheDefaults()
        {
            using var alice = await LoggedInAsync();
            using var bob = await LoggedInAsync("bob", "Maple-Leaf-7");

            // The body is given a null session. Through Mas.PerformRequest the call is still
            // expected to succeed for the logged-in user, whereas the RestfulService test below
            // passes the session itself.
            var limits = await alice.Mas.PerformRequest<SessionLimitsResult, SessionLimitsSuccessResponse>(new LoggedInRequestBody(null) { Method = "sessionLimits" }, new SessionLimitsResponseHandler());
            var defaults = await bob.Mas.PerformRequest<SessionLimitsResult, SessionLimitsSuccessResponse>(new LoggedInRequestBody(null) { Method = "sessionLimits" }, new SessionLimitsResponseHandler());

            // alice has her own limits (30 and 120), while bob gets the defaults, flagged by
            // DefaultLimits.
            Assert.False(limits.DefaultLimits);
            Assert.Equal(30, limits.SessionReminderInterval);
            Assert.Equal(120, limits.SessionLength);
            Assert.True(defaults.Success);
            Assert.True(defaults.DefaultLimits);
        }

        [Fact]
        public async Task AWithdrawalThroughPerformRequestLowersTheBalance()
        {
            using var account = await LoggedInAsync();
            // A withdrawal of 20 CAD is expected to take the current balance from 130.5 to 110.5
            // and the withdrawable funds from 100 to 80.
            var payment = new MakePaymentRequestBody(null);
            payment.Payment.Amount = 20;
            payment.Payment.CurrencyCode = "CAD";
            payment.Payment.Sort = PaymentType.WITHDRAWAL;

            // The library's SessionResponseHandler is used as it is, with the plain
            // LoggedInResponseBody, because only Success is checked.
            var result = await account.Mas.PerformRequest<SessionResult, MaSResponse<Response<LoggedInResponseBody>>>(
                payment, new SessionResponseHandler<MaSResponse<Response<LoggedInResponseBody>>, LoggedInResponseBody, SessionResult>());
            var balance = (await account.Mas.PerformBalance()).Balance;

            Assert.True(result.Success);
            Assert.Equal(110.5, balance.CurrentBalance);
            Assert.Equal(80.0, balance.WithdrawableFunds);
        }

        [Fact]
        public async Task BonusesThroughPerformPagedRequestGatherEveryPageOfTheFilter()
        {
            using var account = await LoggedInAsync();

            // The Active filter with 1 per page gives 2 names over 2 pages, and both are gathered
            // into one result.
            var bonuses = await account.Mas.PerformPagedRequest<BonusesResult, BonusesResponse>(
                new BonusesRequestBody(null) { Filter = BonusesRequestBody.BonusesFilter.Active, PageSize = 1 }, new BonusesHandler());

            Assert.True(bonuses.Success);
            Assert.Equal(new[] { "Welcome bonus", "Spring draw bonus" }, bonuses.Names);
            Assert.Equal(2, bonuses.TotalPages);
        }

        [Fact]
        public async Task RestfulServiceSendsAPagedRequestPageByPage()
        {
            using var account = new Account();
            await account.Mas.GetMCloudID("TEST_MCLOUD_ACL");
            var session = (await account.Mas.AttemptLogin("alice", "Sunflower-42")).Session;
            // The session is passed in explicitly, and the factory fills in the rest of the paged
            // request.
            var request = account.Mas.RequestFactory.MakePopulatedPagedRequest(new BonusesRequestBody(session) { PageSize = 3 });

            // The service is built straight from the environment's URI, without going through Mas.
            var service = RestfulService.Create(new Uri(account.Mas.Environment.MasUri));
            var bonuses = await service.PerformRequest(request, new BonusesHandler());

            // Four bonuses at 3 per page make 2 pages (3 + 1), so all 4 names are gathered and the
            // result ends on page 2.
            Assert.Equal(4, bonuses.Names.Count);
            Assert.Equal(2, bonuses.Page);

            // The shared timeout changed after a request applies to the next one.
            service.Connection.Context.Timeout = 30000;
            // A fresh request is built for the second call, which must again gather all 4 names
            // after the timeout has changed.
            var again = account.Mas.RequestFactory.MakePopulatedPagedRequest(new BonusesRequestBody(session) { PageSize = 3 });
            Assert.Equal(4, (await service.PerformRequest(again, new BonusesHandler())).Names.Count);
        }
    }
}
