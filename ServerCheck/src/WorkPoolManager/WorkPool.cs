using System;
using System.Threading.Tasks;

namespace Pyxis.WorkPoolManager
{
    /// <summary>
    /// Runs the items added to it one after another in the background and reports their progress
    /// on its notification event.
    /// </summary>
    public class WorkPool
    {
        public delegate void WorkNotificationMessageHandler(String message);

        public event WorkNotificationMessageHandler notification;

        //each added item runs as a continuation of the one added before it
        private Task last = Task.CompletedTask;

        public void add(WorkItem item)
        {
            last = last.ContinueWith(previous => execute(item), TaskScheduler.Default);
        }

        //blocks until every item added so far has run
        public void wait()
        {
            last.Wait();
        }

        private void execute(WorkItem item)
        {
            notify(item.startMessage);
            item.notification += notify;
            try
            {
                item.run();
                notify(item.finishedMessage);
            }
            catch (Exception e)
            {
                // A failing item is reported by its message; the items after it still run.
                notify(e.Message);
            }
            finally
            {
                item.notification -= notify;
            }
        }

        private void notify(String message)
        {
            notification?.Invoke(message);
        }
    }
}
