// Stand-in: the Android device parts the plug-in reads: the application context and its Wi-Fi manager, whose
// address is this machine's first up, non-loopback IPv4 address.
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Android.App
{
    public class Application
    {
        public static Android.Content.Context Context { get; } = new Android.Content.Context ();
    }
}

namespace Android.Content
{
    public class Context
    {
        public const string WifiService = "wifi";

        public virtual Java.Lang.Object GetSystemService (string name)
        {
            return name == WifiService ? new Android.Net.Wifi.WifiManager () : null;
        }
    }
}

namespace Android.Net.Wifi
{
    public class WifiManager : Java.Lang.Object
    {
        public virtual WifiInfo ConnectionInfo => new WifiInfo ();
    }

    public class WifiInfo
    {
        /// <summary>
        /// The IPv4 address packed as Android does (first byte lowest), 0 when there is none.
        /// </summary>
        public virtual int IpAddress {
            get {
                var address = NetworkInterface.GetAllNetworkInterfaces ()
                    .Where (n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .SelectMany (n => n.GetIPProperties ().UnicastAddresses)
                    .Select (a => a.Address)
                    .FirstOrDefault (a => a.AddressFamily == AddressFamily.InterNetwork && !System.Net.IPAddress.IsLoopback (a));
                return address == null ? 0 : BitConverter.ToInt32 (address.GetAddressBytes (), 0);
            }
        }
    }
}

namespace _Microsoft.Android.Resource.Designer
{
    public partial class Resource
    {
    }
}
