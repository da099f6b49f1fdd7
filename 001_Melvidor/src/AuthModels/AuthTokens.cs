/*
 * Holds an access token and a refresh token, each read and replaced through its own get and set
 * method.
 */
namespace AuthModels;

public class AuthTokens
{
    private string accessToken;
    public string GetAccessToken() => accessToken;
    public void SetAccessToken(string a) => accessToken = a;

    private string refreshToken;
    public string GetRefreshToken() => refreshToken;
    public void SetRefreshToken(string a) => refreshToken = a;
}
