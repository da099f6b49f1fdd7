/*
 * Builds cookies for one fixed domain that expire one day after creation in UTC, and sets or
 * deletes cookies through CefSharp's global cookie manager.
 */
using CefSharp;
using System;

namespace CookieManagement
{
    public static class CookieExtensions
    {
        public static Cookie CreateCookie(string name, string value, bool httpOnly = true)
        {
            // HttpOnly defaults to true, so page script cannot read the cookie unless the caller
            // passes false.
            return new()
            {
                Name = name,
                Value = value,
                Domain = ".app-host.example",
                HttpOnly = httpOnly,
                Expires = DateTime.UtcNow.AddDays(1)
            };
        }

        public static void SetGlobalCookie(this Cookie cookie, string url)
        {
            Cef.GetGlobalCookieManager().SetCookie(url, cookie);
        }

        public static void DeleteCookies2(string url, string name)
        {
            Cef.GetGlobalCookieManager().DeleteCookies(url, name);
        }
    }
}
