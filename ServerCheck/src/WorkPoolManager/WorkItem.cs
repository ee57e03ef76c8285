using System;

namespace Pyxis.WorkPoolManager
{
    /// <summary>
    /// A unit of work for a WorkPool; the pool reports startMessage before run() and
    /// finishedMessage after it.
    /// </summary>
    public abstract class WorkItem
    {
        public String startMessage = null;
        public String finishedMessage = null;

        public abstract event WorkPool.WorkNotificationMessageHandler notification;

        public abstract void run();
    }
}
