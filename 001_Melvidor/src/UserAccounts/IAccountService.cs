/*
 * Contract for a user-account API: session token handling, a login-state subject, login and
 * logout, registration, password change and recovery, confirmation email, profile and account
 * data, and subscription and license lookup.
 */
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using ApiModels;
using Licensing;
using LoginTokens;
using Profile;
using Sessions;
using Users;
using UserModels;

namespace UserAccounts
{
    public interface IAccountService
    {
        /// <summary>
        /// SetSession and ClearSession are synchronous, unlike the Task-returning calls below.
        /// </summary>
        void SetSession(string token);

        void ClearSession();

        /// <summary>
        /// A BehaviorSubject keeps its latest value, so each new subscriber receives the current
        /// login state at once.
        /// </summary>
        BehaviorSubject<bool> LoginState { get; }

        /// <summary>
        /// Login, Register and UpdateAccount take a CancellationTokenSource rather than a
        /// CancellationToken.
        /// </summary>
        Task<ApiResponse<TokenInfo>> Login(string username, string password, CancellationTokenSource cancelToken);

        Task<ApiResponse<TokenInfo>> ChangePassword(string oldPassword, string newPassword);

        /// <summary>
        /// Several calls take the token as an argument instead of using the one given to
        /// SetSession.
        /// </summary>
        Task<ApiResponse<TokenSubjectReader>> GetProfile(string token);

        Task<ApiResponse<object>> Logout(string token);

        Task<ApiResponse<bool>> ValidateAccount(string username, string password, string token);

        Task<ApiResponse<AccessTokenRequest>> Register(RegistrationRequest request, CancellationTokenSource cancelToken);

        Task<ApiResponse<bool>> RestorePassword(string email);

        Task<ApiResponse<bool>> ResendConfirmationEmail(string email);

        Task<ApiResponse<UserProfile>> GetAccountInfo();

        Task<ApiResponse<LicenseInfo>> GetSubscription(string token);

        Task<ApiResponse<SessionDevice>> GetLicense(string token);

        Task<ApiResponse<object>> UpdateAccount(string name, string email, string country, CancellationTokenSource cancelToken);
    }
}
