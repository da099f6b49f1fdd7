using System;
using System.Net;
using StringResources;

namespace uVKh5xgwMpH46fExswE
{
    public static class ConnectivityCheck
    {
        public static bool IsOnline()
        {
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
