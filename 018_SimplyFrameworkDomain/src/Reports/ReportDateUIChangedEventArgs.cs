/*
 * Event data carrying the kind of change to a report's date controls: a user selection or a UI
 * refresh.
 */
using System;

namespace Simply.Framework.Domain.Reports
{
    public class ReportDateUIChangedEventArgs : EventArgs
    {
        public enum ChangeType
        {
            UserSelectionChange,
            RefreshUI,
            // The names the report options use for a date the user changed.
            Update = UserSelectionChange,
            /// <summary>
            /// The aliases share UserSelectionChange's value, so a user change also compares equal
            /// to Update and to AsAtDate.
            /// </summary>
            AsAtDate = UserSelectionChange
        }

        private ChangeType m_type;

        public ReportDateUIChangedEventArgs(ChangeType type)
        {
            m_type = type;
        }

        public ChangeType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }
    }
}
