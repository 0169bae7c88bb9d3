/*
 * Maps the user-details reply: a required userDetails object with personal and account fields, all
 * kept as strings. It also includes a nested address of up to four street lines, city, state code,
 * postcode and country.
 */
using Newtonsoft.Json;

namespace ElroNo.Responses
{
    public class UserDetailsSuccessResponse : MaSResponse<Response<UserDetailsSuccessResponse.Body>>
    {
        public class Body : LoggedInResponseBody
        {
            /// <summary>
            /// Required.Always makes deserialization fail if userDetails is missing or null, rather
            /// than leaving the property null.
            /// </summary>
            [JsonProperty("userDetails", Required = Required.Always)]
            public UserDetails UserDetails { get; set; }
        }

        public class UserDetails
        {
            [JsonProperty("firstName")]
            public string FirstName { get; set; }

            [JsonProperty("lastName")]
            public string LastName { get; set; }

            [JsonProperty("secondLastName")]
            public string SecondLastName { get; set; }

            [JsonProperty("userName")]
            public string UserName { get; set; }

            [JsonProperty("accountNo")]
            public string AccountNo { get; set; }

            /// <summary>
            /// Read from the key "IdNumber", the only key here that starts with an upper-case
            /// letter.
            /// </summary>
            [JsonProperty("IdNumber")]
            public string IdNo { get; set; }

            [JsonProperty("email")]
            public string Email { get; set; }

            [JsonProperty("mobile")]
            public string Mobile { get; set; }

            [JsonProperty("currency")]
            public string Currency { get; set; }

            [JsonProperty("gender")]
            public string Gender { get; set; }

            [JsonProperty("nationality")]
            public string Nationality { get; set; }

            /// <summary>
            /// Kept as the raw dob string; unlike the registration request, nothing here parses or
            /// formats it.
            /// </summary>
            [JsonProperty("dob")]
            public string DateOfBirth { get; set; }

            [JsonProperty("address")]
            public Address Address { get; set; }
        }

        public class Address
        {
            [JsonProperty("addressStreet1")]
            public string AddressStreet1 { get; set; }

            [JsonProperty("addressStreet2")]
            public string AddressStreet2 { get; set; }

            [JsonProperty("addressStreet3")]
            public string AddressStreet3 { get; set; }

            [JsonProperty("addressStreet4")]
            public string AddressStreet4 { get; set; }

            [JsonProperty("city")]
            public string City { get; set; }

            /// <summary>
            /// The stateCode key lands in State; these address keys differ from the registration
            /// request, which sends addressCity rather than city.
            /// </summary>
            [JsonProperty("stateCode")]
            public string State { get; set; }

            [JsonProperty("postcode")]
            public string Postcode { get; set; }

            [JsonProperty("country")]
            public string Country { get; set; }
        }
    }
}
