/*
 * Creates four named manual-reset events per ID, used as start, running, connect and fin flags
 * that other processes can open by the same name. The static LocalShared switch controls whether
 * instances built afterwards use the Global\ prefix along with an access rule granting full
 * control to BUILTIN\Administrators. Set, Reset and Check index lstEvents by the numeric value of
 * GlobalEvents, so each value picks the event created at that position. The server and client
 * subclasses differ only in their name prefix, so their events stay separate.
 */
using System;
using System.Threading;
using System.Security.AccessControl;
using System.Collections.Generic;

namespace melreVel
{
    public abstract class GlobalSharedCtrl : IDisposable
    {
        private List<EventWaitHandle> lstEvents = new List<EventWaitHandle>();
        private int threadID;
        private string baseName;
        private static bool GlobalShared = true;
        public static void LocalShared()
        {
            GlobalShared = false;
        }

        public GlobalSharedCtrl(int ID, string BaseName)
        {
            // For example, with GlobalShared true, BaseName "x." and ID 3 produce events named
            // "Global\x.start3", "Global\x.running3" and so on.
            baseName = (GlobalShared ? "Global\\" : "") + BaseName;
            threadID = ID;
            InitializeSharedDatas();
        }

        private void InitializeSharedDatas()
        { 
            EventWaitHandleSecurity security = null;
            if (GlobalShared)
            {
                security = new EventWaitHandleSecurity();
                EventWaitHandleAccessRule rule;
                rule = new EventWaitHandleAccessRule(
                    "BUILTIN\\Administrators",
                    EventWaitHandleRights.FullControl,
                    AccessControlType.Allow);
                security.SetAccessRule(rule);
            }

            bool fCreated;

            // If an event with this name already exists, the existing one is opened and its
            // current state is kept. The initial state false applies only to an event that is
            // newly created.
            lstEvents.Add(new EventWaitHandle(false, EventResetMode.ManualReset, baseName + "start" + threadID.ToString(), out fCreated, security));
            lstEvents.Add(new EventWaitHandle(false, EventResetMode.ManualReset, baseName + "running" + threadID.ToString(), out fCreated, security));
            lstEvents.Add(new EventWaitHandle(false, EventResetMode.ManualReset, baseName + "connect" + threadID.ToString(), out fCreated, security));
            lstEvents.Add(new EventWaitHandle(false, EventResetMode.ManualReset, baseName + "fin" + threadID.ToString(), out fCreated, security));
        }

        public void Set(GlobalEvents eventType)
        {
            lstEvents[(int)eventType].Set();
        }
        public void Reset(GlobalEvents eventType)
        {
            lstEvents[(int)eventType].Reset();
        }
        public bool Check(GlobalEvents eventType)
        {
            // A zero timeout tests whether the event is signaled without blocking.
            return lstEvents[(int)eventType].WaitOne(0, false);
        }

        /// <summary>
        /// Resets each event before closing it, so other holders of the same named event see it
        /// cleared.
        /// </summary>
        public void Dispose()
        {
            while (lstEvents.Count>0)
            {
                EventWaitHandle item = lstEvents[0];
                lstEvents.Remove(item);
                item.Reset();
                item.Close();
                item = null;
            }
        }
    }

    public class GlobalSharedServerCtrl : GlobalSharedCtrl
    {
        public GlobalSharedServerCtrl(int ID) : base(ID, "melrora.jp.megalonychidae.server.")
        {
        }
    }

    public class GlobalSharedClientCtrl : GlobalSharedCtrl
    {
        public GlobalSharedClientCtrl(int ID) : base(ID, "melrora.jp.megalonychidae.client.")
        {
        }
    }
}
