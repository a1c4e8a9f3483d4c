/*
 * Holds one client's connection settings: MAC strings, a WOL flag and address, host name, IP
 * address and port, plus the IP family they were set for. All values arrive together through
 * SetConnectInfoIPv4 or SetConnectInfoIPv6 and are read back only through getters. The copy
 * constructor duplicates every field. EnabledSetting reports whether a family, an address and a
 * nonzero port are all present.
 */
using System.Net;

namespace melreVel
{
    public class ClientParams
    {
        /// <summary>
        /// Left at the enum default until one of the two setters runs. EnabledSetting treats
        /// IPType.None as unset.
        /// </summary>
        private IPType _IPType;
        private string _MAC;
        private string _HostMAC;
        private string _HostName;
        private string _WOLAddress;
        private IPAddress _IPAddress;
        /// <summary>
        /// One port shared by both families: IPv4Port and IPv6Port both return it. EnabledSetting
        /// treats 0 as no port.
        /// </summary>
        private int _Port = 0;
        private bool _WOLEnabled;

        public ClientParams()
        {
        }

        /// <summary>
        /// Copies field by field. The IPAddress reference is shared with cp, not cloned.
        /// </summary>
        public ClientParams(ClientParams cp)
        {
            _IPType = cp._IPType;
            _MAC = cp._MAC;
            _WOLEnabled = cp._WOLEnabled;
            _HostMAC = cp._HostMAC;
            _WOLAddress = cp._WOLAddress;
            _HostName = cp._HostName;
            _IPAddress = cp._IPAddress;
            _Port = cp._Port;
        }


        /// <summary>
        /// Each setter overwrites every field and the family, so calling the IPv6 setter after this
        /// one leaves only the IPv6 values.
        /// </summary>
        public void SetConnectInfoIPv4(string MAC, bool WOLEnabled, string HostMAC, string WOLAddress, string HostName, IPAddress IP, int Port)
        {
            _IPType = IPType.IPv4;
            _MAC = MAC;
            _WOLEnabled = WOLEnabled;
            _HostMAC = HostMAC;
            _WOLAddress = WOLAddress;
            _HostName = HostName;
            _IPAddress = IP;
            _Port = Port;
        }

        public void SetConnectInfoIPv6(string MAC, bool WOLEnabled, string HostMAC, string WOLAddress, string HostName, IPAddress IP, int Port)
        {
            _IPType = IPType.IPv6;
            _MAC = MAC;
            _WOLEnabled = WOLEnabled;
            _HostMAC = HostMAC;
            _WOLAddress = WOLAddress;
            _HostName = HostName;
            _IPAddress = IP;
            _Port = Port;
        }

        public string MACAddress
        {
            get
            {
                return _MAC;
            }
        }

        public bool WOLEnabled
        {
            get
            {
                return _WOLEnabled;
            }
        }

        public string HostMAC
        {
            get
            {
                return _HostMAC;
            }
        }

        public string WOLBroadcastIPAddress
        {
            get
            {
                return _WOLAddress;
            }
        }

        public string HostName
        {
            get
            {
                return _HostName;
            }
        }

        public IPAddress IPAddress
        {
            get
            {
                return _IPAddress;
            }
        }

        public bool Enabled
        {
            get
            {
                return (EnabledIPv4 || EnabledIPv6);
            }
        }

        public bool EnabledIPv4
        {
            get
            {
                return (_IPType == IPType.IPv4);
            }
        }

        public bool EnabledIPv6
        {
            get
            {
                return (_IPType == IPType.IPv6);
            }
        }

        public int IPv4Port
        {
            get
            {
                return _Port;
            }
        }

        /// <summary>
        /// Returns the same value as IPv4Port; only EnabledIPv6 tells which family the port was set
        /// for.
        /// </summary>
        public int IPv6Port
        {
            get
            {
                return _Port;
            }
        }

        /// <summary>
        /// For example, after SetConnectInfoIPv4 with a non-null address and port 0, this is false
        /// even though Enabled is already true.
        /// </summary>
        public bool EnabledSetting
        {
            get
            {
                if (_IPType == IPType.None)
                    return false;

                if (_IPAddress == null)
                    return false;

                if (_Port == 0)
                    return false;

                return true;
            }
        }
    }
}
