/*
 * Holds one shared publisher for a change notification: callers fetch it through Instance, attach
 * handlers to RCEntryChanged, and OnRCEntryChanged passes its arguments to every attached handler.
 */
using System;
using System.Runtime.CompilerServices;

namespace Simply.Domain.Observers
{
    public class RCEntryObserver
    {
        private static RCEntryObserver m_observer;
        private EventHandler RCEntryChangedEvent;
        public event EventHandler RCEntryChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                RCEntryChangedEvent += value;
            }
            // Removal takes the same instance lock as add.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                RCEntryChangedEvent -= value;
            }
        }

        public void OnRCEntryChanged(EventArgs e)
        {
            // Invocation is skipped when no handler is attached.
            if(RCEntryChangedEvent != null) 
            RCEntryChangedEvent(this, e);
        }
        public static RCEntryObserver Instance
        {
            get
            {
                // The object is created once, and each later read returns it.
                if (m_observer == null)
                {
                    m_observer = new RCEntryObserver();
                }
                return m_observer;
            }
        }
    }
}
