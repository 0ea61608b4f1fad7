using System;
using System.ComponentModel;

namespace com.imaging.appbase.util.UIevent
{
    public static class EventUtil
    {
        /// <summary>
        /// Calls each subscriber; one that belongs to a control is queued on the control's thread,
        /// since the processors raise their events on worker threads.
        /// </summary>
        public static void UpdateSubscribers(EventHandler handlers, EventArgs args, object sender)
        {
            if (handlers == null)
                return;
            foreach (EventHandler handler in handlers.GetInvocationList())
            {
                ISynchronizeInvoke target = handler.Target as ISynchronizeInvoke;
                if (target != null && target.InvokeRequired)
                {
                    try
                    {
                        target.BeginInvoke(handler, new object[] { sender, args });
                    }
                    catch (InvalidOperationException) { }
                }
                else
                {
                    handler(sender, args);
                }
            }
        }
    }
}
