/*
 * Reports whether a request to an address from the string table gets any response; every exception
 * counts as offline.
 */
using System;
using System.Net;
using StringResources;

namespace OnlineChecks
{
    public static class ConnectivityCheck
    {
        public static bool IsOnline()
        {
            // Created outside the try, so an invalid address throws instead of returning false.
            WebRequest request = WebRequest.Create(StringTable.GetMessage(55788));

            try
            {
                request.GetResponse().Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
