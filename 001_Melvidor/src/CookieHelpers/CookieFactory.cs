using System;
using System.Net;

namespace CookieHelpers
{
    public static class CookieFactory
    {
        /// <summary>
        /// Always expires one day from now in UTC; only a permanent cookie gets a domain.
        /// </summary>
        public static Cookie CreateCookie(string name, string value, bool httpOnly = true, bool isPermanent = false)
        {
            var cookie = new Cookie
            {
                Name = name,
                Value = value,
                HttpOnly = httpOnly,
                Expires = DateTime.UtcNow.AddDays(1)
            };

            // The setting MELVIDOR_COOKIE_DOMAIN (an environment variable) names the domain of the
            // servers when they are stand-ins on this machine.
            if (isPermanent)
                cookie.Domain = Environment.GetEnvironmentVariable("MELVIDOR_COOKIE_DOMAIN") ?? "melvidor.com";

            return cookie;
        }
    }
}
