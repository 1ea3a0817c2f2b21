/*
 * Small network helpers: ping a host with a timeout, strip a port from a host:port string, and
 * find this machine's first IPv4 address from DNS.
 */
using Common.Helper.Extention;
using Common.Model;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Common.Helper
{
    public static class NetHelper
    {

        public static IPStatus TryPing(string ip, int timeout)
        {
            // Input that IsNullOrEmpties rejects returns BadDestination without pinging; with no
            // network available, the result is Unknown and no ping is sent.
            if(ip.IsNullOrEmpties()) { return IPStatus.BadDestination; }
            using (Ping ping = new Ping())
            {
                if (!NetworkInterface.GetIsNetworkAvailable()) return IPStatus.Unknown;
                return ping.Send(ip, timeout).Status;
            }
        }

        public static string GetHost(string address)
        {
            if (address.IsNullOrEmpties()) return address;
            var result = address.Split(':');
            return result[0].Trim();
        }

        public static string GetLocalIPAddress()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                // Returns the first IPv4 address in the DNS list, or an empty string if there is
                // none.
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            return "";
        }

    }
}
