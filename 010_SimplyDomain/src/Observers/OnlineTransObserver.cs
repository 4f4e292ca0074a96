/*
 * Publishes one shared change notification: code gets the single object through Instance,
 * subscribes to OnlineTransChanged, and calling OnOnlineTransChanged invokes each handler with
 * that object as sender.
 */
using System;
using System.Runtime.CompilerServices;

namespace Simply.Domain.Observers
{
    public class OnlineTransObserver
    {
        private static OnlineTransObserver m_observer;
        private EventHandler OnlineTransChangedEvent;
        public event EventHandler OnlineTransChanged
        {
            // Synchronized locks this instance during add and remove, so concurrent subscriptions
            // are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnlineTransChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnlineTransChangedEvent -= value;
            }
        }

        public void OnOnlineTransChanged(EventArgs e)
        {
            // The delegate is null when nobody has subscribed, and raising then does nothing.
            if (OnlineTransChangedEvent != null)
                OnlineTransChangedEvent(this, e);
        }
        public static OnlineTransObserver Instance
        {
            get
            {
                // The object is created on first access and reused afterwards.
                if (m_observer == null)
                {
                    m_observer = new OnlineTransObserver();
                }
                return m_observer;
            }
        }
    }
}
