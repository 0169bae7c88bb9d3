/*
 * Carries the values gathered for a new account registration as a plain mutable property bag. It
 * has no validation or logic of its own, so each field keeps whatever the caller assigns,
 * including null.
 */
using System;

namespace ElroNo.Workers
{
    public class RegistrationData
	{
	    public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Title { get; set; }
        public string SecondLastName { get; set; }
        public Gender Gender { get; set; }
        /// <summary>
        /// DateOfBirth is a value type and so is never null; if it is never set it stays at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime DateOfBirth { get; set; }
        public string Nationality { get; set; }
        public string AddressStreet1 { get; set; }
        public string AddressCity { get; set; }
        public string AddressPostcode { get; set; }      
        public string CountryCode { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public string IdNumber { get; set; }
        public string IdNumberType { get; set; }
        public bool Contactable { get; set; }
        public bool PartnerContactable { get; set; }
        public string CurrencyCode { get; set; }
        public string ChallengeOne { get; set; }
        public string ResponseOne { get; set; }

        public string DeviceCheckThumbprint { get; set; }
        public string AffiliateId { get; set; }

        /// <summary>
        /// All five opt-in flags default to false, so a caller that never sets them records no
        /// consent for any channel.
        /// </summary>
        public bool OptInEmail { get; set; }
        public bool OptInPost{ get; set; }
        public bool OptInPhone { get; set; }
        public bool OptInSms { get; set; }
        public bool OptInPush { get; set; }

    }
}
