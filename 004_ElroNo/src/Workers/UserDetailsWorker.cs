/*
 * Fetches a session's user details and maps the reply into a UserDetailsResult. PerformUserDetails
 * asks the request factory for the request and hands it, together with a nested handler, to the
 * base worker's Send. The handler first runs its base session processing. It then builds a
 * UserDetails object from the response body, normalising email, gender and date of birth along the
 * way. A null response or null body details leave the result's UserDetails null.
 */
using ElroNo.Requests;
using ElroNo.Responses;
using System;
using System.Threading.Tasks;

namespace ElroNo.Workers
{
    internal class UserDetailsWorker : BaseWorker<UserDetailsResult, UserDetailsSuccessResponse>
    {
        public UserDetailsWorker(IMasConnection connection, IRequestFactory requestFactory) : base(connection, requestFactory)
        {

        }

        /// <summary>
        /// The session string goes to the factory unchanged, and awaiting Send yields the result
        /// that the handler below has filled.
        /// </summary>
        public async Task<UserDetailsResult> PerformUserDetails(string session)
        {
            return await Send(RequestFactory.MakeUserDetailsRequest(session), new UserDetailsResponseHandler());
        }

        public class UserDetailsResponseHandler : SessionResponseHandler<UserDetailsSuccessResponse, UserDetailsSuccessResponse.Body, UserDetailsResult >
        {
            public override void ProcessResponse(UserDetailsSuccessResponse response, UserDetailsResult result)
            {
                base.ProcessResponse(response, result);

                result.UserDetails = PopulateUserDetails(response);
            }

            /// <summary>
            /// Returns null when the response or its body's UserDetails is null. Otherwise it
            /// copies plain fields directly and sends Gender, Email and DateOfBirth through the
            /// helpers below, which are only reached inside this guard.
            /// </summary>
            private UserDetails PopulateUserDetails(UserDetailsSuccessResponse successResponse)
            {
                UserDetails userDetails = null;

                if (successResponse != null && successResponse.Response.Body.UserDetails != null)
                {
                    userDetails = new UserDetails
                    {
                        FirstName = successResponse.Response.Body.UserDetails.FirstName,
                        LastName = successResponse.Response.Body.UserDetails.LastName,
                        SecondLastName = successResponse.Response.Body.UserDetails.SecondLastName,
                        UserName = successResponse.Response.Body.UserDetails.UserName,
                        AccountNo = successResponse.Response.Body.UserDetails.AccountNo,
                        IdNo = successResponse.Response.Body.UserDetails.IdNo,
                        Gender = GetGender(successResponse),
                        Email = GetEmail(successResponse),
                        Mobile = successResponse.Response.Body.UserDetails.Mobile,
                        Currency = successResponse.Response.Body.UserDetails.Currency,
                        Nationality = successResponse.Response.Body.UserDetails.Nationality,
                        DateOfBirth = GetDateOfBirth(successResponse.Response.Body.UserDetails.DateOfBirth),
                    };

                    // Address fields are copied only when the response carries an address. Each
                    // value is written onto userDetails.Address as it exists after construction,
                    // and no address object is created here.
                    if (successResponse.Response.Body.UserDetails.Address != null)
                    {
                        userDetails.Address.AddressStreet1 = successResponse.Response.Body.UserDetails.Address.AddressStreet1;
                        userDetails.Address.AddressStreet2 = successResponse.Response.Body.UserDetails.Address.AddressStreet2;
                        userDetails.Address.AddressStreet3 = successResponse.Response.Body.UserDetails.Address.AddressStreet3;
                        userDetails.Address.AddressStreet4 = successResponse.Response.Body.UserDetails.Address.AddressStreet4;
                        userDetails.Address.City = successResponse.Response.Body.UserDetails.Address.City;
                        userDetails.Address.State = successResponse.Response.Body.UserDetails.Address.State;
                        userDetails.Address.Postcode = successResponse.Response.Body.UserDetails.Address.Postcode;
                        userDetails.Address.Country = successResponse.Response.Body.UserDetails.Address.Country;
                    }
                }

                return userDetails;
            }

            private string GetEmail(UserDetailsSuccessResponse successResponse)
            {
                string email = successResponse.Response.Body.UserDetails.Email;

                if (email != null)
                {
                    email = email.Replace("&#64;", "@");
                }

                return email;
            }

            private Gender GetGender(UserDetailsSuccessResponse successResponse)
            {
                if (successResponse.Response.Body.UserDetails.Gender != null)
                {
                    // Matching ignores case through ToUpper, so "m" and "Male" map to MALE, and
                    // "f" and "FEMALE" map to FEMALE. Null, empty or any other value such as "X"
                    // falls through to UNDISCLOSED.
                    switch (successResponse.Response.Body.UserDetails.Gender.ToUpper())
                    {
                        case "M":
                        case "MALE":
                            return Gender.MALE;

                        case "F":
                        case "FEMALE":
                            return Gender.FEMALE;
                    }
                }

                return Gender.UNDISCLOSED;
            }

            /// <summary>
            /// Hands the raw string to GetUTCDate with the fixed pattern yyyy-MM-dd, so a value
            /// such as "1985-03-09" fits that pattern.
            /// </summary>
            private DateTime GetDateOfBirth(string dateOfBirth)
            {
                return GetUTCDate(dateOfBirth, "yyyy-MM-dd");
            }
        }

    }
}
