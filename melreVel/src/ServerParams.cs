/*
 * Holds server settings: an optional IPv4 and IPv6 entry, each a MAC string and port switched on
 * by its setter, plus shutdown, interval and retry values. Once set, a family flag is never turned
 * off again, and Enabled becomes true after either setter has run. The copy constructor duplicates
 * every field.
 */
namespace melreVel
{
    public class ServerParams
    {
        private bool _IPv4 = false;
        private string _IPv4MAC = "";
        private int _IPv4Port = 0;
        private bool _IPv6 = false;
        private string _IPv6MAC = "";
        private int _IPv6Port = 0;

        /// <summary>
        /// Defaults of 0x08, 30 and 4. The property setters below replace them with no range
        /// checks.
        /// </summary>
        private int _ShutdownParam=0x08;
        private int _IntervalTime = 30;
        private int _MaxRetry = 4;


        public ServerParams()
        {
        }


        public ServerParams(ServerParams sp)
        {
            _IPv4 = sp._IPv4;
            _IPv4MAC = sp._IPv4MAC;
            _IPv4Port = sp._IPv4Port;
            _IPv6 = sp._IPv6;
            _IPv6MAC = sp._IPv6MAC;
            _IPv6Port = sp._IPv6Port;
            _ShutdownParam = sp._ShutdownParam;
            _IntervalTime = sp._IntervalTime;
            _MaxRetry = sp._MaxRetry;
        }


        public bool Enabled
        {
            get
            {
                return (EnabledIPv4 || EnabledIPv6);
            }
        }

        /// <summary>
        /// Enables IPv4 and records its MAC and port; calling it again overwrites both. The port is
        /// not checked, so 0 is accepted.
        /// </summary>
        public void SetIPv4(string MAC, int Port)
        {
            _IPv4 = true;
            _IPv4MAC = MAC;
            _IPv4Port = Port;
        }

        public bool EnabledIPv4
        {
            get
            {
                return _IPv4;
            }
        }

        public string IPv4MAC
        {
            get
            {
                return _IPv4MAC;
            }
        }

        public int IPv4Port
        {
            get
            {
                return _IPv4Port;
            }
        }

        public int ShutdownParam
        {
            get
            {
                return _ShutdownParam;
            }
            set
            {
                _ShutdownParam = value;
            }
        }

        public int IntervalTime
        {
            get
            {
                return _IntervalTime;
            }
            set
            {
                _IntervalTime = value;
            }
        }

        public int MaxRetry
        {
            get
            {
                return _MaxRetry;
            }
            set
            {
                _MaxRetry = value;
            }
        }

        /// <summary>
        /// Independent of SetIPv4, so both families can be enabled at once, unlike ClientParams,
        /// which holds a single family.
        /// </summary>
        public void SetIPv6(string MAC, int Port)
        {
            _IPv6 = true;
            _IPv6MAC = MAC;
            _IPv6Port = Port;
        }

        public bool EnabledIPv6
        {
            get
            {
                return _IPv6;
            }
        }

        public string IPv6MAC
        {
            get
            {
                return _IPv6MAC;
            }
        }

        public int IPv6Port
        {
            get
            {
                return _IPv6Port;
            }
        }
    }
}
