/*
 * Builds one connection controller per supplied parameter set, starts each with its own ID, and
 * tears them all down together; the core counts as running while any controller still reports
 * running.
 */
using System;
using System.Collections.Generic;
using melreVel;

namespace cysaRel
{
    enum ClientCoreEvents
    {
        abort,
        sysevent,
        EventCount,
    };

    class ClientCore : IDisposable
    {
        private List<ConnectCtrl> ctrls = new List<ConnectCtrl>();

        /// <summary>
        /// IDs start at 1 and follow list order, so a two-entry list starts controllers 1 and 2; an
        /// empty list leaves nothing running and isRunning returns false.
        /// </summary>
        public ClientCore(List<ClientParams> pms)
        {
            int ThreadID = 1;
            foreach (ClientParams cp in pms)
            {
                ConnectCtrl cc = new ConnectCtrl(cp);
                cc.Start(ThreadID);
                ctrls.Add(cc);
                ThreadID++;
            }
        }

        public void Dispose()
        {
            foreach (ConnectCtrl c in ctrls)
            {
                c.Stop();
            }
            while (ctrls.Count > 0)
            {
                ConnectCtrl c = ctrls[0];
                ctrls.Remove(c);
                c.Dispose();
            }
        }

        public bool isRunning()
        {
            foreach (ConnectCtrl c in ctrls)
            {
                if (c.isRunning())
                    return true;
            }
            return false;
        }
    }
}
