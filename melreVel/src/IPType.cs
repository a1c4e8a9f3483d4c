/*
 * Tags an address as IPv4 or IPv6, with None meaning neither.
 */
using System.Collections.Concurrent;

namespace melreVel
{
    enum IPType
    {
        None,
        IPv4,
        IPv6
    }
}
