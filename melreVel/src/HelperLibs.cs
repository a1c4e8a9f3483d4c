/*
 * Reads one element's text from an XmlDocument at the XPath "XPath/Node" and converts it to an
 * int, bool or string. On any failure the caller's default is returned instead. The three methods
 * share the same pattern and differ only in the conversion.
 */
using System;
using System.Xml;
using System.Net.NetworkInformation;

namespace melreVel
{
    public static class HelperLibs
    {
        public static int TryXMLNodeInt(XmlDocument dom, string XPath, string Node, int DefaultValue)
        {
            try
            {
                // Only the first matching node is used, because the method returns inside the
                // loop; with no match the loop ends and the default is returned.
                foreach (XmlNode xinode in dom.SelectNodes(string.Format("{0}/{1}", XPath, Node)))
                {
                    if (xinode.Name == Node)
                    {
                        // Text such as "abc" or "99999999999" makes Convert.ToInt32 throw, and the
                        // empty catch turns that into DefaultValue.
                        return Convert.ToInt32(xinode.InnerText);
                    }
                }
            }
            catch
            {
            }
            // Also reached when dom is null or the combined XPath is invalid, since every
            // exception is swallowed.
            return DefaultValue;
        }

        public static bool TryXMLNodeBool(XmlDocument dom, string XPath, string Node, bool DefaultValue)
        {
            try
            {
                foreach (XmlNode xinode in dom.SelectNodes(string.Format("{0}/{1}", XPath, Node)))
                {
                    if (xinode.Name == Node)
                    {
                        // The match ignores case, so "True" gives true, but text such as "1" or
                        // "yes" gives false rather than the default.
                        return (xinode.InnerText.ToLower() == "true");
                    }
                }
            }
            catch
            {
            }
            return DefaultValue;
        }

        public static string TryXMLNodeString(XmlDocument dom, string XPath, string Node, string DefaultValue)
        {
            try
            {
                foreach (XmlNode xinode in dom.SelectNodes(string.Format("{0}/{1}", XPath, Node)))
                {
                    if (xinode.Name == Node)
                    {
                        return Convert.ToString(xinode.InnerText);
                    }
                }
            }
            catch
            {
            }
            return DefaultValue;
        }
    }
}
