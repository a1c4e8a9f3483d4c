/*
 * Queries the operating system's network interfaces through System.Net.NetworkInformation.
 * GetNetworkInterfaceList builds an InterfaceParam for each Ethernet interface that supports IPv4,
 * recording its IPv4 and IPv6 unicast addresses with their duplicate address detection state. The
 * isEnabledInterface methods enumerate the interfaces again on each call and look for an Ethernet
 * interface whose InterfaceParam.MACAddress equals the given string. They return its first
 * Preferred address of one family, or the IPv4 broadcast address derived from it, or null. No
 * state is kept between calls, and every method reads address state through AddressState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;

namespace melreVel
{
    public static class NetworkLibs
    {
        /// <summary>
        /// Returns the duplicate address detection state. Where the runtime does not report it
        /// (Mono throws NotImplementedException), an address it lists counts as Preferred.
        /// </summary>
        private static DuplicateAddressDetectionState AddressState(UnicastIPAddressInformation uip)
        {
            try
            {
                return uip.DuplicateAddressDetectionState;
            }
            catch (NotImplementedException)
            {
                // As a result, on such runtimes the Preferred filters below accept every listed
                // address.
                return DuplicateAddressDetectionState.Preferred;
            }
        }

        /// <summary>
        /// Produces a new list on each call; it is empty when no interface passes the filter.
        /// </summary>
        public static List<InterfaceParam> GetNetworkInterfaceList()
        {
            List<InterfaceParam> l = new List<InterfaceParam>();
            InterfaceParam ifaceparam;
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                ifaceparam = new InterfaceParam(ni.GetPhysicalAddress().GetAddressBytes(), ni.Name);
                ifaceparam.SetSupportIPv4(ni.Supports(NetworkInterfaceComponent.IPv4));
                ifaceparam.SetSupportIPv6(ni.Supports(NetworkInterfaceComponent.IPv6));

                // Non-Ethernet interfaces and Ethernet interfaces without IPv4 are left out
                // entirely, so an IPv6-only Ethernet interface never appears, even though its IPv6
                // addresses would otherwise be recorded.
                if (ifaceparam.SupportIPv4 && ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    IPInterfaceProperties iface_ip_prop = ni.GetIPProperties();

                    // Addresses of families other than IPv4 and IPv6 are skipped.
                    foreach (UnicastIPAddressInformation uip in iface_ip_prop.UnicastAddresses)
                    {
                        if (uip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            ifaceparam.AddIPv4(uip.Address.ToString(), AddressState(uip));
                        }
                        else if (uip.Address.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            ifaceparam.AddIPv6(uip.Address.ToString(), AddressState(uip));
                        }
                    }
                    l.Add(ifaceparam);
                }
            }
            return l;
        }
        /// <summary>
        /// Returns the first Preferred IPv4 address, in enumeration order, among matching
        /// interfaces. If one matching interface has no such address, the search continues with the
        /// next. Null means no match, no IPv4 support, or no Preferred address.
        /// </summary>
        public static System.Net.IPAddress isEnabledInterfaceIPv4(string MAC)
        {
            InterfaceParam ifaceparam;
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                ifaceparam = new InterfaceParam(ni.GetPhysicalAddress().GetAddressBytes(), ni.Name);
                // MAC is compared as an exact string with InterfaceParam.MACAddress, so the caller
                // must use the same formatting that property produces.
                if (ifaceparam.MACAddress == MAC && ni.Supports(NetworkInterfaceComponent.IPv4) && ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    IPInterfaceProperties iface_ip_prop = ni.GetIPProperties();

                    foreach (UnicastIPAddressInformation uip in iface_ip_prop.UnicastAddresses)
                    {
                        if (uip.Address.AddressFamily == AddressFamily.InterNetwork && AddressState(uip) == DuplicateAddressDetectionState.Preferred)
                        {
                            return uip.Address;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as isEnabledInterfaceIPv4, but returns the directed broadcast address of the
        /// subnet of the first Preferred IPv4 address.
        /// </summary>
        public static System.Net.IPAddress isEnabledInterfaceIPv4Broadcast(string MAC)
        {
            InterfaceParam ifaceparam;
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                ifaceparam = new InterfaceParam(ni.GetPhysicalAddress().GetAddressBytes(), ni.Name);
                if (ifaceparam.MACAddress == MAC && ni.Supports(NetworkInterfaceComponent.IPv4) && ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    IPInterfaceProperties iface_ip_prop = ni.GetIPProperties();

                    foreach (UnicastIPAddressInformation uip in iface_ip_prop.UnicastAddresses)
                    {
                        if (uip.Address.AddressFamily == AddressFamily.InterNetwork && AddressState(uip) == DuplicateAddressDetectionState.Preferred)
                        {
                            byte[] ipadrbytes = uip.Address.GetAddressBytes();
                            byte[] maskbytes = uip.IPv4Mask.GetAddressBytes();

                            List<byte> brdip = new List<byte>();
                            // The mask and the address of an IPv4 entry are both four bytes, so
                            // the indexes line up.
                            for (int i = 0; i < maskbytes.Length; i++)
                            {
                                brdip.Add((byte)(ipadrbytes[i] | ~maskbytes[i]));
                            }
                            System.Net.IPAddress brdipaddr = new System.Net.IPAddress(brdip.ToArray());

                            return brdipaddr;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first Preferred IPv6 address of a matching Ethernet interface, in the order
        /// the system lists them, with no preference for address scope; it returns null otherwise.
        /// </summary>
        public static System.Net.IPAddress isEnabledInterfaceIPv6(string MAC)
        {
            InterfaceParam ifaceparam;
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                ifaceparam = new InterfaceParam(ni.GetPhysicalAddress().GetAddressBytes(), ni.Name);
                if (ifaceparam.MACAddress == MAC && ni.Supports(NetworkInterfaceComponent.IPv6) && ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    IPInterfaceProperties iface_ip_prop = ni.GetIPProperties();
                    foreach (UnicastIPAddressInformation uip in iface_ip_prop.UnicastAddresses)
                    {
                        if (uip.Address.AddressFamily == AddressFamily.InterNetworkV6 && AddressState(uip) == DuplicateAddressDetectionState.Preferred)
                        {
                            return uip.Address;
                        }
                    }
                }
            }
            return null;
        }
    }
}
