/*
 * Reads config.xml from the application's base directory and, when /Setting/UIConfig/NoServiceMode
 * is true, switches the shared status events to in-process ones. It then runs MainForm, passing
 * true when "-setup" is among the arguments.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using melreVel;

namespace dalvaRix
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // NoServiceMode ではクライアントをこのプロセス内で動かすため、状態イベントはローカル名で作る
            XmlDocument xdoc = new XmlDocument();
            try
            {
                // A missing or malformed file is only printed. The document then stays empty, so
                // the lookup below finds no node and uses its default, false.
                xdoc.Load(AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "config.xml");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            if (HelperLibs.TryXMLNodeBool(xdoc, "/Setting/UIConfig", "NoServiceMode", false))
                GlobalSharedCtrl.LocalShared();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(Array.IndexOf(args, "-setup") >= 0));
        }
    }
}
