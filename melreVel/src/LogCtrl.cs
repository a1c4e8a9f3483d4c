/*
 * Writes every message to the console with a timestamp and, depending on its level, to the Windows
 * event log. The static constructor reads LogLevel and ModuleName once from config.xml in the
 * application base directory. A missing file or element stops reading at that point, and any value
 * not yet read keeps its default.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace melreVel
{
    public static class LogCtrl
    {
        private static LogLevel outputLevel = LogLevel.None;
        private static string moduleName = "";

        static LogCtrl()
        {
            try
            {
                string config = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "config.xml";
                XmlDocument doc = new XmlDocument();
                doc.Load(config);
                XmlElement child = doc["Setting"]["ProgramConfig"];
                // Matching ignores case. Text that matches no case leaves the level at None.
                switch (child["LogLevel"].InnerText.ToLower())
                {
                    case "halt":
                        outputLevel = LogLevel.Halt;
                        break;
                    case "error":
                        outputLevel = LogLevel.Error;
                        break;
                    case "warning":
                        outputLevel = LogLevel.Warning;
                        break;
                    case "information":
                        outputLevel = LogLevel.Information;
                        break;
                    case "debug":
                        outputLevel = LogLevel.Debug;
                        break;
                }
                moduleName = child["ModuleName"].InnerText;
            }
            catch
            {
            }
        }

        public static void OutputLog(LogLevel level, string Msg)
        {
            try
            {
                Console.WriteLine(DateTime.Now.ToString() + " " + Msg);
                // Compares by the enum's numeric order: a message goes to the event log only if
                // its level is not greater than outputLevel.
                if (outputLevel < level)
                    return;

                // moduleName is used as the event source. Any exception from the write is caught
                // below, so logging never throws to the caller.
                EventLog.WriteEntry(moduleName, Msg);
            }
            catch
            {
            }
        }
    }
}
