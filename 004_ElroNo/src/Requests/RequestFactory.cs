/*
 * Builds IMasRequest objects. Each factory method except MakeMCloudIDRequest creates a specific
 * body and passes it through PopulateRequestBodyData before wrapping it in a BaseMasRequest, or a
 * PagedMasRequest for paged calls. Population fills a blank type and version from the settings,
 * then adds a header only if a client id or app state is configured. It fills the header's auth
 * and app state only where they are still empty, so values a body sets itself survive.
 */
using System;
using System.Collections.Generic;

namespace ElroNo.Requests
{
    public interface IRequestFactory
    {
        IMasRequest BaseRequest(
            string method, Dictionary<string, object> extras);
        IMasRequest MakeMCloudIDRequest(string acl);
        IMasRequest MakeLocationRequest(
            double Latitude, double Longitude);
        IMasRequest MakeLoginRequest(
            string username, string password);
        IMasRequest MakeLogoutRequest(string session);
        IMasRequest MakeBalanceRequest(string session);
        IMasRequest MakeUserDetailsRequest(string session);
        IMasRequest MakeTransactionRequest(string session,
            Workers.TransactionRequestDetails details);
        IMasRequest MakeRegistrationRequest(Workers.RegistrationData data);
        IMasRequest MakeGenericLoggedInRequestBody(string session,
            string methodName);
        IMasRequest MakePopulatedRequest(MasRequestBody body);
        IMasRequest MakePopulatedPagedRequest(MasRequestBody body);
    }
    class RequestFactory : IRequestFactory
    {
        /// <summary>
        /// Read at population time rather than copied, so changes to the settings object affect
        /// requests built afterwards.
        /// </summary>
        IRequestFactorySettings Settings { get; }

        public RequestFactory(IRequestFactorySettings settings)
        {
            Settings = settings;
        }

        public IMasRequest BaseRequest(string method, Dictionary<string, object> extras)
        {
            var body = new MasRequestBody(extras);
            PopulateRequestBodyData(body);
            body.Method = method;

            return new BaseMasRequest(body);
        }

        public IMasRequest MakeMCloudIDRequest(string acl)
        {
            // Not populated: the body keeps its own client-auth type and version and gets no
            // header, so no client id or app state is sent with it.
            var body = new MCloudIDRequest(acl);

            return new BaseMasRequest(body);
        }

        public IMasRequest MakeLocationRequest(double latitude, double longitude)
        {
            var body = new LocationRequestBody(latitude, longitude);

            return MakePopulatedRequest(body);
        }

        public IMasRequest MakeLoginRequest(string username, string password)
        {
            var body = new LoginRequestBody(username, password);

            return MakePopulatedRequest(body);
        }

        public IMasRequest MakeLogoutRequest(string session)
        {
            // Logout, balance and user details differ only in the method name: "logout", "wallets"
            // and "userDetails".
            return MakeGenericLoggedInRequestBody(session, "logout");
        }

        public IMasRequest MakeBalanceRequest(string session)
        {
            return MakeGenericLoggedInRequestBody(session, "wallets");
        }

        public IMasRequest MakeUserDetailsRequest(string session)
        {
            return MakeGenericLoggedInRequestBody(session, "userDetails");
        }

        public IMasRequest MakeTransactionRequest(string session, Workers.TransactionRequestDetails details)
        {
            return MakePopulatedRequest(new TransactionRequestBody(session, details));
        }

        public IMasRequest MakeRegistrationRequest(Workers.RegistrationData data)
        {
            return MakePopulatedRequest(new RegistrationRequestBody(data));
        }

        public IMasRequest MakeGenericLoggedInRequestBody(string session, string methodName)
        {
            return MakePopulatedRequest(new GenericLoggedInRequestBody(methodName, session));
        }

        public IMasRequest MakePopulatedRequest(MasRequestBody body)
        {
            PopulateRequestBodyData(body);

            return new BaseMasRequest(body);
        }

        public IMasRequest MakePopulatedPagedRequest(MasRequestBody body)
        {
            PopulateRequestBodyData(body);

            // Same population as MakePopulatedRequest; only the wrapper type differs.
            return new Paging.PagedMasRequest(body);
        }

        void PopulateRequestBodyData(MasRequestBody body)
        {
            // IsNullOrEmpty means a body that sets its own type or version, as the client-id body
            // does, keeps it; an empty string counts as unset.
            if(string.IsNullOrEmpty(body.Type)) body.Type = Settings.ApiType;
            if(string.IsNullOrEmpty(body.Version)) body.Version = Settings.ApiVersion;
            // Header creation must come first, because the auth and app-state steps both require a
            // non-null header and otherwise do nothing.
            CreateHeaderIfRequired(body);
            PopulateAuthIfRequired(body);
            PopulateAppStateIfRequired(body);
        }

        void CreateHeaderIfRequired(MasRequestBody body)
        {
            // A new header is assigned only when the body has none, so a body's own header keeps its
            // auth and app state.
            if (RequestRequiresHeader(body))
            {
                body.Header = new MasRequestHeader();
            }
        }

        bool RequestRequiresHeader(MasRequestBody body)
        {
            // A header is needed if there is none yet and a client id or an app state exists.
            return (body.Header == null &&
                    (HasClientId() || Settings.AppState != null));
        }

        bool HasClientId()
        {
            return (!string.IsNullOrEmpty(Settings.MCloudID));
        }

        void PopulateAuthIfRequired(MasRequestBody body)
        {
            if (RequestRequiresAuth(body))
            {
                // With MCloudID "abc" and no AppState, the header holds only auth, serialized as
                // header.auth.mcloudId = "abc". With neither configured, no header is created and
                // the key is omitted.
                body.Header.Auth = new MasRequestHeader.HeaderAuth {
                    ClientId = Settings.MCloudID
                };
            }
        }

        bool RequestRequiresAuth(MasRequestBody body)
        {
            return (body.Header != null &&
                    body.Header.Auth == null &&
                    HasClientId());
        }

        void PopulateAppStateIfRequired(MasRequestBody body)
        {
            if (RequestRequiresAppState(body))
            {
                // The settings' AppState object itself is assigned, so every header filled by this
                // factory shares one instance, and later changes to it show up in requests
                // serialized afterwards.
                body.Header.AppState = Settings.AppState;
            }
        }

        bool RequestRequiresAppState(MasRequestBody body)
        {
            return (body.Header != null &&
                    body.Header.AppState == null &&
                    Settings.AppState != null);
        }
    }
    /// <summary>
    /// Plain mutable holder for the values the factory reads.
    /// </summary>
    class RequestFactorySettings : IRequestFactorySettings
    {
        public string ApiType { get; set; }
        public string ApiVersion { get; set; }
        public string MCloudID { get; set; }
        public AppState AppState { get; set; }

        public RequestFactorySettings()
        {
        }
    }
}
