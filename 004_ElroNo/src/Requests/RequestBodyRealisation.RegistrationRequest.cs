/*
 * Translates a RegistrationData into the flat "registerUser" body. Strings are copied across as
 * they are, the date of birth is formatted as text, the gender enum becomes a lower-case word, and
 * each boolean flag becomes "Y" or "N". Because the request serializer drops nulls, unset string
 * fields are absent from the payload, while gender, date of birth and all Y/N flags are always
 * present.
 */
using System.Globalization;
using Newtonsoft.Json;
using ElroNo.Workers;

namespace ElroNo.Requests
{
    public class RegistrationRequestBody : MasRequestBody
    {
        /// <summary>
        /// The credentials and personal details below are plain strings copied from
        /// RegistrationData; none is validated or trimmed here.
        /// </summary>
        [JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("secondLastName")]
        public string SecondLastName { get; set; }

        [JsonProperty("gender")]
        public string Gender { get; set; }

        [JsonProperty("dateOfBirth")]
        public string DateOfBirth { get; set; }

        [JsonProperty("nationality")]
        public string Nationality { get; set; }

        [JsonProperty("addressStreet1")]
        public string AddressStreet1 { get; set; }

        [JsonProperty("addressCity")]
        public string AddressCity { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("addressPostcode")]
        public string AddressPostcode { get; set; }

        [JsonProperty("telephone")]
        public string Telephone { get; set; }

        /// <summary>
        /// Contactable and the opt-in fields are strings rather than booleans because the
        /// constructor stores "Y" or "N" in them.
        /// </summary>
        [JsonProperty("contactable")]
        public string Contactable { get; set; }

        [JsonProperty("partnerContactable")]
        public string PartnerContactable { get; set; }

        [JsonProperty("currency")]
        public string CurrencyCode { get; set; }

        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        /// <summary>
        /// challenge1 and response1 form a single pair copied straight from the data.
        /// </summary>
        [JsonProperty("challenge1")]
        public string ChallengeOne { get; set; }

        [JsonProperty("response1")]
        public string ResponseOne { get; set; }

        [JsonProperty("idNumber")]
        public string IdNumber { get; set; }

        [JsonProperty("idNumberType")]
        public string IdNumberType { get; set; }

        [JsonProperty("deviceCheckThumbprint")]
        public string DeviceCheckThumbprint { get; set; }

        /// <summary>
        /// Sent under the key rawAffId, not affiliateId.
        /// </summary>
        [JsonProperty("rawAffId")]
        public string AffiliateId { get; set; }

        [JsonProperty("optInEmail")]
        public string OptInEmail { get; set; }

        [JsonProperty("optInPhone")]
        public string OptInPhone { get; set; }

        [JsonProperty("optInPost")]
        public string OptInPost { get; set; }

        [JsonProperty("optInSms")]
        public string OptInSms { get; set; }

        [JsonProperty("optInPush")]
        public string OptInPush { get; set; }

        /// <summary>
        /// A null data argument throws NullReferenceException on the first field read.
        /// </summary>
        public RegistrationRequestBody(RegistrationData data) : base()
        {
            Method = "registerUser";

            UserName = data.UserName;
            Password = data.Password;
            Title = data.Title;
            FirstName = data.FirstName;
            LastName = data.LastName;
            SecondLastName = data.SecondLastName;
            Gender = ConvertGenderToString(data.Gender);
            // Formatted as, for example, 1990-03-07, in the Gregorian calendar whatever the current
            // culture.
            DateOfBirth = data.DateOfBirth.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            Nationality = data.Nationality;
            AddressStreet1 = data.AddressStreet1;
            AddressCity = data.AddressCity;
            Email = data.Email;
            AddressPostcode = data.AddressPostcode;
            Telephone = data.Telephone;
            // true gives "Y" and false gives "N"; the same mapping is used for partnerContactable
            // and the five opt-in flags.
            Contactable = data.Contactable ? "Y" : "N";
            PartnerContactable = data.PartnerContactable ? "Y" : "N";
            CurrencyCode = data.CurrencyCode;
            CountryCode = data.CountryCode;
            ChallengeOne = data.ChallengeOne;
            ResponseOne = data.ResponseOne;
            IdNumber = data.IdNumber;
            IdNumberType = data.IdNumberType;
            // DeviceCheckThumbprint, AffiliateId and the ID fields are copied without checks; a
            // null here leaves the key out.
            DeviceCheckThumbprint = data.DeviceCheckThumbprint;
            AffiliateId = data.AffiliateId;
            OptInEmail = data.OptInEmail ? "Y" : "N";
            OptInPost = data.OptInPost ? "Y" : "N";
            OptInPhone = data.OptInPhone ? "Y" : "N";
            OptInSms = data.OptInSms ? "Y" : "N";
            OptInPush = data.OptInPush ? "Y" : "N";
        }

        /// <summary>
        /// Only MALE and FEMALE have their own words; any other Gender value is sent as
        /// "undisclosed".
        /// </summary>
        private string ConvertGenderToString(Workers.Gender gender) {
            if (gender == Workers.Gender.MALE)     return "male";
            if (gender == Workers.Gender.FEMALE)   return "female";
            return "undisclosed";
        }
    }
}
