/*
 * Describes one network interface: its MAC as dash-separated hex pairs, its name, and one
 * dictionary per IP family that maps address strings to their duplicate address detection state.
 * Internal setters mark IPv4 or IPv6 support and add addresses; turning a family's support off
 * clears that family's addresses. IPAddressV4 and IPAddressV6 each pick one address according to
 * its state.
 */
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace melreVel
{
    public class InterfaceParam
    {
        string _MAC;
        string _Name;
        bool bIPv4 = false;
        Dictionary<string, DuplicateAddressDetectionState> dicIPv4 = new Dictionary<string, DuplicateAddressDetectionState>();
        bool bIPv6 = false;
        Dictionary<string, DuplicateAddressDetectionState> dicIPv6 = new Dictionary<string, DuplicateAddressDetectionState>();


        public InterfaceParam(byte[] MAC, string Name)
        {
            _MAC = "";
            // For example, bytes 00 1A 2B become "00-1A-2B"; an empty array leaves an empty
            // string.
            foreach (byte b in MAC)
            {
                if (_MAC.Length > 0) _MAC += "-";
                _MAC += b.ToString("X2");
            }
            _Name = Name;
        }

        public string MACAddress
        {
            get { return _MAC; }
        }

        public string InterfaceName
        {
            get { return _Name; }
        }

        public bool SupportIPs
        {
            get { return (bIPv4 || bIPv6); }
        }

        internal void SetSupportIPv4(bool val)
        {
            bIPv4 = val;
            if (!bIPv4) dicIPv4.Clear();
        }

        public bool SupportIPv4
        {
            get { return bIPv4; }
        }

        internal void AddIPv4(string IPAddress, DuplicateAddressDetectionState State)
        {
            // Dictionary.Add throws ArgumentException if the address is already present.
            dicIPv4.Add(IPAddress, State);
        }

        /// <summary>
        /// True if any address in either family is Preferred; no other state counts.
        /// </summary>
        public bool EnabledIPs()
        {
            foreach (string key in dicIPv4.Keys)
            {
                if (dicIPv4[key] == DuplicateAddressDetectionState.Preferred)
                    return true;
            }
            foreach (string key in dicIPv6.Keys)
            {
                if (dicIPv6[key] == DuplicateAddressDetectionState.Preferred)
                    return true;
            }
            return false;
        }
        public string IPAddressV4
        {
            get
            {
                if (dicIPv4.Count == 0) return "";
                // Picks the first Preferred address, otherwise the first Tentative one, otherwise
                // the first key. "First" follows the dictionary's enumeration order.
                foreach (string key in dicIPv4.Keys)
                {
                    if (dicIPv4[key] == DuplicateAddressDetectionState.Preferred)
                        return key;
                }
                foreach (string key in dicIPv4.Keys)
                {
                    if (dicIPv4[key] == DuplicateAddressDetectionState.Tentative)
                        return key;
                }
                // Reached only when no address is Preferred or Tentative. The count check above
                // guarantees this loop returns a key.
                foreach (string key in dicIPv4.Keys)
                {
                    return key;
                }
                return "";
            }
        }

        public string IPAddressV6
        {
            get
            {
                // Uses the same selection order as IPAddressV4, applied to the IPv6 addresses.
                if (dicIPv6.Count == 0) return "";
                foreach (string key in dicIPv6.Keys)
                {
                    if (dicIPv6[key] == DuplicateAddressDetectionState.Preferred)
                        return key;
                }
                foreach (string key in dicIPv6.Keys)
                {
                    if (dicIPv6[key] == DuplicateAddressDetectionState.Tentative)
                        return key;
                }
                foreach (string key in dicIPv6.Keys)
                {
                    return key;
                }
                return "";
            }
        }

        internal void SetSupportIPv6(bool val)
        {
            bIPv6 = val;
            if (!bIPv6) dicIPv6.Clear();
        }

        public bool SupportIPv6
        {
            get { return bIPv6; }
        }

        internal void AddIPv6(string IPAddress, DuplicateAddressDetectionState State)
        {
            dicIPv6.Add(IPAddress, State);
        }
    }
}
