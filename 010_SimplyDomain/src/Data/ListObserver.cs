/*
 * Raises RcEntryChange with a SimplyEventArgs wrapping the given RcEntryHeader. Callers report a
 * change through RcEntryChanged on the lazily created shared Instance.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;

namespace Simply.Domain.Data
{
    public class ListObserver
    {
        /// <summary>
        /// Stays null until Instance is first read, then keeps that one object.
        /// </summary>
        private static ListObserver m_observer;

        public SimplyEventHandlerWithArgs RcEntryChange;

        public static ListObserver Instance
        {
            get
            {
                if (m_observer == null)
                {
                    m_observer = new ListObserver();
                }

                return m_observer;
            }
        }

        /// <summary>
        /// The constructor is public, so other instances with their own subscribers can exist
        /// besides Instance.
        /// </summary>
        public ListObserver()
        { 
        }

        public void RcEntryChanged(RcEntryHeader rcEntry)
        {
            if (RcEntryChange != null)
            {
                RcEntryChange(new SimplyEventArgs(rcEntry));
            }
        }
    }
}
