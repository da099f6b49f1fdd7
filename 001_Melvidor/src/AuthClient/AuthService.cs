/*
 * Wraps a sign-in server's account endpoints. Each public method builds a request object, sends it
 * through the inherited PostAsync or GetAsync helpers and returns the ApiResponse. Login,
 * ChangePassword and GetProfile store a returned non-blank token through SetSession, which sets
 * the cookie and pushes true to LoginState. Logout goes through ClearSession, which expires
 * cookies and pushes false. Methods taking a CancellationTokenSource check it after the call
 * finishes, dispose it and mark the response Cancelled.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using ApiModels;
using App.Auth;
using Base64Helpers;
using Core;
using UserAccounts;
using Devices;
using Dialogs;
using Licensing;
using Microsoft.Extensions.Options;
using LoginTokens;
using Profile;
using Sessions;
using Updates;
using UserModels;
using Users;

namespace AuthClient
{
    public class AuthService : ApiClientBase, IAccountService
    {
        /// <summary>
        /// Holds the signed-in flag; as a BehaviorSubject it starts at false and replays its latest
        /// value to each new subscriber.
        /// </summary>
        private readonly BehaviorSubject<bool> loginState;

        /// <summary>
        /// The sign-in server's address and the session cookie's domain come from the options.
        /// </summary>
        public AuthService(IOptions<TextPair> options) : base(options.Value.GetFirstText(), options.Value.GetSecondText())
        {
            this.loginState = new BehaviorSubject<bool>(false);
        }

        /// <summary>
        /// Exposes the subject itself, so callers can both subscribe and push values with OnNext.
        /// </summary>
        public BehaviorSubject<bool> LoginState
        {
            get { return this.loginState; }
        }

        public void SetSession(string token)
        {
            // The cookie is set before true is published, so a subscriber reacting to the change
            // already has the session in place.
            this.SetCookie(token);
            this.LoginState.OnNext(true);
        }

        public void ClearSession()
        {
            // Cookies are expired before false is published, so subscribers never see a signed-out
            // state with a live cookie.
            this.ExpireCookies();
            this.LoginState.OnNext(false);
        }

        public async Task<ApiResponse<TokenInfo>> Login(string username, string password, CancellationTokenSource cancelToken)
        {
            var request = new LoginRequest
            {
                Login = username,
                Password = password,
            };

            // The source's token is passed to the request, and the source is checked again once
            // the await returns.
            var result = await PostAsync<TokenInfo, LoginRequest>("API/Account/Login", request, cancelToken.Token, null);
            // A cancelled call returns early: the source is disposed here, so the caller must not
            // reuse it, and no session is set even if the server answered with a token.
            if (cancelToken.IsCancellationRequested)
            {
                cancelToken.Dispose();
                result.Status = "Cancelled";
                return result;
            }

            if (result.HasSucceeded())
            {
                // A successful response with a null, empty or whitespace token leaves the login
                // state unchanged.
                if (!string.IsNullOrWhiteSpace(result.Data?.Token))
                {
                    this.SetSession(result.Data.Token);
                }
            }
            return result;

        }

        public async Task<ApiResponse<TokenInfo>> ChangePassword(string sessionId, string token2FA)
        {
            var request = new TwoFactorResponse
            {
                SessionId = sessionId,
                Token2fa = token2FA,
            };

            // CancellationToken.None means the caller cannot cancel this request.
            var result = await PostAsync<TokenInfo, TwoFactorResponse>("API/Account/EnableToken", request, CancellationToken.None, null);
            if (result.HasSucceeded())
            {
                if (!string.IsNullOrWhiteSpace(result.Data?.Token))
                {
                    this.SetSession(result.Data.Token);
                }
            }
            return result;
        }

        public async Task<ApiResponse<TokenSubjectReader>> GetProfile(string token)
        {
            var request = new TokenResponse
            {
                Token = token
            };

            // A token returned by the validation call replaces the current session cookie.
            var result = await PostAsync<TokenSubjectReader, TokenResponse>("API/Auth/ValidateToken", request, CancellationToken.None, null);
            if (result.HasSucceeded())
            {
                if (!string.IsNullOrWhiteSpace(result.Data?.Token))
                {
                    this.SetSession(result.Data.Token);
                }
            }
            return result;
        }

        public async Task<ApiResponse<object>> Logout(string token)
        {
            // With no token there is nothing to identify the server session, so only local state
            // is cleared and a 400 response is built without any request.
            if (token != null)
            {
                // The request path is 'Session' followed by the token's Xses value, e.g. Xses 42
                // gives 'Session42'.
                var value = JwtReader.ReadToken(token);
                var result = await GetAsync<object>($"Session{value.Xses}", null);

                // Local state is cleared whatever the server answered, failure included.
                this.ClearSession();

                return result;
            }
            this.ClearSession();
            return new ApiResponse<object>
            {
                Status = "BadRequest",
                Code = 400
            };
        }

        public async Task<ApiResponse<bool>> ValidateAccount(string email, string sessionId, string token)
        {
            var request = new SessionTokenRequest
            {
                SessionId = sessionId,
                Token = token,
            };
            // The session pair goes in the request object, while the email is passed through
            // Base64Codec.Encode as an 'email' key/value pair.
            return await PostAsync<bool, SessionTokenRequest>("UpgradeAccount", request, CancellationToken.None, new[] { new KeyValuePair<string, string>("email", Base64Codec.Encode(email)) });
        }

        public async Task<ApiResponse<AccessTokenRequest>> Register(RegistrationRequest request, CancellationTokenSource cancelToken)
        {
            var result = await PostAsync<AccessTokenRequest, RegistrationRequest>("API/Account/Create", request, cancelToken.Token, null);
            if (cancelToken.IsCancellationRequested)
            {
                cancelToken.Dispose();
                result.Status = "Cancelled";
                return result;
            }
            return result;
        }

        public async Task<ApiResponse<bool>> RestorePassword(string email)
        {
            var result = await PostAsync<bool, EmptyApiResponse>("Account/RecoveryAccount", new EmptyApiResponse { Email = email }, CancellationToken.None, null);

            return result;
        }

        public async Task<ApiResponse<bool>> ResendConfirmationEmail(string email)
        {
            var result = await PostAsync<bool, EmptyApiRequest>("API/Account/ResendEmail", new EmptyApiRequest { Email = email }, CancellationToken.None, null);

            return result;
        }

        public async Task<ApiResponse<SessionDevice>> GetLicense(string email)
        {
            // A GET whose only parameter is the encoded email; the response is returned unchanged.
            var result = await GetAsync<SessionDevice>("API/Account/RegisterDevice", new[] { new KeyValuePair<string, string>("email", Base64Codec.Encode(email)) });

            return result;
        }

        public async Task<ApiResponse<UserProfile>> GetAccountInfo()
        {
            var result = await GetAsync<UserProfile>("API/Account/GetLicense", null);

            return result;
        }

        public async Task<ApiResponse<LicenseInfo>> GetSubscription(string email)
        {
            var result = await GetAsync<LicenseInfo>("API/Account/GetPlatformLicense", new[] { new KeyValuePair<string, string>("email", Base64Codec.Encode(email)) });

            return result;
        }

        public async Task<ApiResponse<object>> UpdateAccount(string email, string systemName, string machineId, CancellationTokenSource cancelToken)
        {
            // The device name joins the system name, the current OS user name and a trailing
            // backslash, e.g. HOST and user give HOST:user\
            var result = await PostAsync<object, DeviceDto>("API/Account/RegisterDevice", new DeviceDto {
                Id = machineId,
                Name = systemName + ":" + Environment.UserName + @"\",
            }, cancelToken.Token, new[] { new KeyValuePair<string, string>("email", Base64Codec.Encode(email)) });
            // Same cancellation handling as Login: the source is disposed and Status is
            // overwritten with Cancelled.
            if (cancelToken.IsCancellationRequested)
            {
                cancelToken.Dispose();
                result.Status = "Cancelled";
                return result;
            }
            return result;
        }
    }
}
