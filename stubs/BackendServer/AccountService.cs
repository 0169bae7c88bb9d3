// Stand-in backend: the account service that the account client library (004_ElroNo) posts to at
// "mas/account". A plain stand-in of a sign-in service: users, balances, transactions and bonuses
// come from data/accounts.json, copied into memory on first use so payments and registrations last
// for the server's life; client ids and sessions are issued here and kept in memory. Every reply is
// {"response": {"timestamp", "errors", "body"}}; a refusal carries its error and no body.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackendServer
{
    public class AccountService : IRoutes
    {
        public const string Path = "mas/account";

        readonly object gate = new object();
        readonly HashSet<string> clientIds = new HashSet<string>();
        readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        StubServer server;
        JObject data;
        int payments;

        public void Register(StubServer server)
        {
            this.server = server;
            server.Map("POST", Path, Answer);
        }

        /// <summary>Dispatches on the body's method; all but the client id need a client id, and all but location, login and registration a live session.</summary>
        StubResponse Answer(StubRequest request)
        {
            lock (gate)
            {
                data = data ?? (JObject)server.ReadData("accounts.json");
                var body = (JObject)request.Json["request"];
                var method = (string)body["method"];
                if (method == "generateClientId") { return GenerateClientId(body); }
                if (!clientIds.Contains((string)body.SelectToken("header.auth.mcloudId") ?? ""))
                {
                    return Refuse(401, 1001, "UNKNOWN_CLIENT", null, "The client id is unknown; ask for one first.");
                }

                switch (method)
                {
                    case "location": return Location(body);
                    case "login": return Login(body);
                    case "registerUser": return RegisterUser(body);
                }

                var session = (string)body["session"];
                if (session == null || !sessions.TryGetValue(session, out var userName))
                {
                    return Refuse(401, 1003, "INVALID_SESSION", "session", "The session is unknown or has ended; log in again.");
                }
                var user = FindUser(userName);
                switch (method)
                {
                    case "logout": sessions.Remove(session); return Reply(new JObject());
                    case "wallets": return Reply(new JObject { ["balance"] = Balance(user) }, session);
                    case "userDetails": return Reply(new JObject { ["userDetails"] = UserDetails(user) }, session);
                    case "retrieveToken": return Reply(new JObject { ["token"] = Guid.NewGuid().ToString("N") }, session);
                    case "transactions": return Transactions(user, (JObject)body["transactions"] ?? new JObject(), session);
                    case "bonuses": return Bonuses(user, (JObject)body["bonuses"] ?? new JObject(), session);
                    case "makePayment": return MakePayment(user, (JObject)body["payment"] ?? new JObject(), session);
                    case "sessionLimits": return Reply(new JObject { ["limits"] = user["limits"] }, session);
                }
                return Refuse(400, 1099, "UNKNOWN_METHOD", "method", $"Unknown method '{method}'.");
            }
        }

        StubResponse GenerateClientId(JObject body)
        {
            if (!data["acls"].Values<string>().Contains((string)body["mcloudacl"]))
            {
                return Refuse(401, 1000, "UNKNOWN_ACL", "mcloudacl", "The ACL is unknown.");
            }
            var clientId = Guid.NewGuid().ToString("N");
            clientIds.Add(clientId);
            return Reply(new JObject { ["mcloudId"] = clientId });
        }

        /// <summary>The region whose latitude and longitude bounds hold the point (x is the longitude, y the latitude).</summary>
        StubResponse Location(JObject body)
        {
            var longitude = (double)body["location"]["xPosition"];
            var latitude = (double)body["location"]["yPosition"];
            var region = data["regions"].FirstOrDefault(r =>
                latitude >= (double)r["minLatitude"] && latitude <= (double)r["maxLatitude"] &&
                longitude >= (double)r["minLongitude"] && longitude <= (double)r["maxLongitude"]);
            return Reply(new JObject { ["allowed"] = region != null, ["region"] = region?["name"] });
        }

        StubResponse Login(JObject body)
        {
            var user = FindUser((string)body["login"]?["user"]);
            if (user == null || (string)user["password"] != (string)body["login"]["password"])
            {
                return Refuse(401, 1002, "INVALID_CREDENTIALS", "password", "The user name or password is incorrect.");
            }
            return Reply(new JObject(), StartSession(user));
        }

        StubResponse RegisterUser(JObject body)
        {
            var userName = (string)body["userName"];
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty((string)body["password"]))
            {
                return Refuse(400, 1101, "MISSING_FIELD", "userName", "A user name and a password are required.");
            }
            if (FindUser(userName) != null)
            {
                return Refuse(400, 1102, "USERNAME_TAKEN", "userName", "That user name is taken.");
            }

            var users = (JArray)data["users"];
            var user = new JObject
            {
                ["userName"] = userName,
                ["password"] = body["password"],
                ["firstName"] = body["firstName"],
                ["lastName"] = body["lastName"],
                ["secondLastName"] = body["secondLastName"],
                ["accountNo"] = (200000 + users.Count).ToString(CultureInfo.InvariantCulture),
                ["idNumber"] = body["idNumber"],
                ["email"] = body["email"],
                ["mobile"] = body["telephone"],
                ["currency"] = body["currency"],
                ["gender"] = body["gender"],
                ["nationality"] = body["nationality"],
                ["dob"] = body["dateOfBirth"],
                ["address"] = new JObject { ["addressStreet1"] = body["addressStreet1"], ["city"] = body["addressCity"], ["postcode"] = body["addressPostcode"], ["country"] = body["countryCode"] },
                ["heldFunds"] = 0.0,
                ["wallets"] = new JArray { new JObject { ["name"] = "cash", ["currentBalance"] = 0.0, ["withdrawableFunds"] = 0.0 } },
                ["limits"] = "",
                ["transactions"] = new JArray(),
                ["bonuses"] = new JArray()
            };
            users.Add(user);
            return Reply(new JObject(), StartSession(user));
        }

        /// <summary>The wallets' sums; available funds are the current balance less the held funds.</summary>
        static JObject Balance(JToken user)
        {
            var wallets = user["wallets"];
            var current = Math.Round(wallets.Sum(w => (double)w["currentBalance"]), 2);
            var held = (double)user["heldFunds"];
            return new JObject
            {
                ["currentBalance"] = current,
                ["availableFunds"] = Math.Round(current - held, 2),
                ["withdrawableFunds"] = Math.Round(wallets.Sum(w => (double)w["withdrawableFunds"]), 2),
                ["heldFunds"] = held,
                ["currency"] = user["currency"],
                ["wallets"] = new JArray(wallets.Select(w => new JObject
                {
                    ["name"] = w["name"], ["currentBalance"] = w["currentBalance"], ["withdrawableFunds"] = w["withdrawableFunds"], ["currency"] = user["currency"]
                }))
            };
        }

        /// <summary>As the service sends them: the id number under "IdNumber" and the e-mail's '@' as "&#64;".</summary>
        static JObject UserDetails(JToken user)
        {
            var details = new JObject
            {
                ["firstName"] = user["firstName"],
                ["lastName"] = user["lastName"],
                ["secondLastName"] = user["secondLastName"],
                ["userName"] = user["userName"],
                ["accountNo"] = user["accountNo"],
                ["IdNumber"] = user["idNumber"],
                ["email"] = ((string)user["email"])?.Replace("@", "&#64;"),
                ["mobile"] = user["mobile"],
                ["currency"] = user["currency"],
                ["gender"] = user["gender"],
                ["nationality"] = user["nationality"],
                ["dob"] = user["dob"]
            };
            if (user["address"] != null) { details["address"] = user["address"]; }
            return details;
        }

        /// <summary>Newest first, of the filter's type if one is given; a page (from 1) of pageSize, all when pageSize is 0. A page of one is sent as the object itself.</summary>
        static StubResponse Transactions(JToken user, JObject request, string session)
        {
            var filter = (string)request["filter"];
            var all = user["transactions"].Where(t => string.IsNullOrEmpty(filter) || (string)t["opType"] == filter)
                .OrderByDescending(t => (DateTime)t["date"]).ToList();
            int.TryParse((string)request["page"], out var page);
            page = Math.Max(page, 1);
            var pageSize = (int?)request["pageSize"] ?? 0;
            pageSize = pageSize > 0 ? pageSize : Math.Max(all.Count, 1);
            var items = all.Skip((page - 1) * pageSize).Take(pageSize).ToList();
            return Reply(new JObject
            {
                ["transactions"] = new JObject
                {
                    ["id"] = (string)request["id"] ?? (string)user["accountNo"],
                    ["page"] = page,
                    ["transaction"] = items.Count == 1 ? items[0] : new JArray(items)
                }
            }, session);
        }

        /// <summary>The bonuses whose status is the filter (all for an empty one), a page (from 1) of pageSize, all when pageSize is absent.</summary>
        static StubResponse Bonuses(JToken user, JObject request, string session)
        {
            var filter = (string)request["filter"];
            var all = user["bonuses"].Where(b => string.IsNullOrEmpty(filter) || (string)b["status"] == filter).ToList();
            var pageSize = (int?)request["pageSize"] ?? 0;
            pageSize = pageSize > 0 ? pageSize : Math.Max(all.Count, 1);
            var page = Math.Max((int?)request["page"] ?? 1, 1);
            return Reply(new JObject
            {
                ["bonuses"] = new JObject
                {
                    ["page"] = page,
                    ["totalPages"] = Math.Max(1, (all.Count + pageSize - 1) / pageSize),
                    ["bonus"] = new JArray(all.Skip((page - 1) * pageSize).Take(pageSize))
                }
            }, session);
        }

        /// <summary>A deposit ("D") adds to the first wallet, a withdrawal ("W") takes from it if its withdrawable funds cover it; either is recorded as a transaction.</summary>
        StubResponse MakePayment(JToken user, JObject payment, string session)
        {
            var amount = (double?)payment["amount"] ?? 0;
            var sort = (string)payment["sort"];
            if (amount <= 0) { return Refuse(400, 1201, "INVALID_AMOUNT", "amount", "The amount must be more than zero."); }
            if (sort != "D" && sort != "W") { return Refuse(400, 1202, "INVALID_SORT", "sort", "A payment is a deposit (D) or a withdrawal (W)."); }

            var wallet = user["wallets"][0];
            if (sort == "W" && amount > (double)wallet["withdrawableFunds"])
            {
                return Refuse(400, 1203, "INSUFFICIENT_FUNDS", "amount", "The withdrawable funds do not cover that amount.");
            }
            var change = sort == "W" ? -amount : amount;
            wallet["currentBalance"] = Math.Round((double)wallet["currentBalance"] + change, 2);
            wallet["withdrawableFunds"] = Math.Round((double)wallet["withdrawableFunds"] + change, 2);

            var id = "P" + (++payments).ToString(CultureInfo.InvariantCulture);
            ((JArray)user["transactions"]).Add(new JObject
            {
                ["id"] = id,
                ["date"] = DateTime.UtcNow,
                ["opType"] = sort == "W" ? "WITHDRAWAL" : "DEPOSIT",
                ["opTypeDescription"] = sort == "W" ? "Withdrawal" : "Deposit",
                ["amount"] = amount.ToString("0.00", CultureInfo.InvariantCulture),
                ["balanceDirection"] = sort == "W" ? "D" : "C",
                ["content"] = payment["payMethodId"],
                ["status"] = "COMPLETED"
            });
            return Reply(new JObject { ["transaction"] = id, ["balance"] = Balance(user) }, session);
        }

        JToken FindUser(string userName) =>
            data["users"].FirstOrDefault(u => string.Equals((string)u["userName"], userName, StringComparison.OrdinalIgnoreCase));

        string StartSession(JToken user)
        {
            var session = Guid.NewGuid().ToString("N");
            sessions[session] = (string)user["userName"];
            return session;
        }

        static StubResponse Reply(JObject body, string session = null)
        {
            if (session != null) { body["session"] = session; }
            return StubResponse.Json(new JObject { ["response"] = new JObject { ["timestamp"] = DateTime.UtcNow, ["body"] = body } });
        }

        static StubResponse Refuse(int status, long code, string subCode, string field, string message) =>
            StubResponse.Json(new JObject
            {
                ["response"] = new JObject
                {
                    ["timestamp"] = DateTime.UtcNow,
                    ["errors"] = new JArray { new JObject { ["code"] = code, ["subCode"] = subCode, ["field"] = field, ["message"] = message } }
                }
            }, status);
    }
}
