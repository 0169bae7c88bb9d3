/*
 * Holds a user's profile as returned with a session: names, account and id numbers, gender,
 * contact details, currency, nationality, birth date and an address.
 */
using System;

namespace ElroNo.Workers
{
    public class UserDetailsResult : SessionResult
    {
        public UserDetails UserDetails { get; internal set; }
    }

    public class UserDetails
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string SecondLastName { get; set; }
        public string UserName { get; set; }
        public string AccountNo { get; set; }
        public string IdNo { get; set; }
        public Gender Gender { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
        public string Currency { get; set; }
        public string Nationality { get; set; }
        public DateTime DateOfBirth { get; set; }
        /// <summary>
        /// Address is created with the details and has no setter, so callers fill its fields in
        /// place rather than replacing it.
        /// </summary>
        public Address Address { get; } = new Address();
    }

    public class Address
    {
        public string AddressStreet1 { get; set; }
        public string AddressStreet2 { get; set; }
        public string AddressStreet3 { get; set; }
        public string AddressStreet4 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Postcode { get; set; }
        public string Country { get; set; }
    }
}
