/*
 * Keeps at most one client core behind static start, stop and status calls, replacing any existing
 * core on each start and logging start or stop failures as warnings instead of throwing them.
 */
using System;
using System.Collections.Generic;
using melreVel;

namespace cysaRel
{
    public static class ClientSystem
    {
        private static ClientCore cc = null;

        public static void Start(ClientParams pms)
        {
            try
            {
                if (cc != null)
                    cc.Dispose();
                // Cleared before construction so that if the new core throws, the field stays null
                // and isRunning reports false.
                cc = null;

                List<ClientParams> l = new List<ClientParams>();
                l.Add(pms);
                cc = new ClientCore(l);
            }
            catch (Exception e)
            {
                LogCtrl.OutputLog(melreVel.LogLevel.LogLevel_Warning, "Service Start Error " + e.ToString());
            }
        }

        public static void Stop()
        {
            try
            {
                if (cc == null)
                    return;
                cc.Dispose();
                // Skipped when Dispose throws, so the old core then stays referenced.
                cc = null;
            }
            catch (Exception e)
            {
                LogCtrl.OutputLog(melreVel.LogLevel.LogLevel_Warning, "Service Stop Error " + e.ToString());
            }
        }
        public static bool isRunning()
        {
            if (cc == null)
                return false;
            return cc.isRunning();
        }
    }
}
