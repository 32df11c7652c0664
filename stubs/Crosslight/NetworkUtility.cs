// Stand-in: replacement of the app framework's network helper (LAN IPv4 address lookup).
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Intersoft.Crosslight.Services.Connectivity.Android
{
    public static class NetworkUtility
    {
        public static string GetLanIpAddress()
        {
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.OperationalStatus != OperationalStatus.Up
                    || networkInterface.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }

                foreach (UnicastIPAddressInformation address in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return address.Address.ToString();
                    }
                }
            }

            return "127.0.0.1";
        }
    }
}
