/*
 * Enumerates welcome screen views, with None first as zero, the default; the rest count up in
 * declared order.
 */
namespace Melvidor.SharedWin.Enums
{
	public enum WelcomeScreenViews
	{
		None,
		LogIn,
		ManageType,
		RestorePassword,
		NoInternetConnection,
		RegistrationComplete,
		Register,
		TermsOfUse,
		TwoFactor,
		InCloudNeedSolviTecUpdate,
		ConnectingToCloud,
		InactiveSubscription,
		AnotherDeviceIsLoggedIn,
		AnotherDeviceHasLoggedIn,
		ExpiredSubscription,
	}
}
