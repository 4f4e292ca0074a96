/*
 * Property attribute that holds one flag, CheckForStatus, set by the constructor and changeable
 * later. A property can carry it at most once, and the attribute is marked as inherited.
 */
using System;

namespace Sage.Simply.Domain.Entities
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class StatusField : Attribute
    {
        #region constructors
        public StatusField(bool check)
        {
            m_checkForStatus = check;
        }
        #endregion

        #region private fields
        private bool m_checkForStatus;
        #endregion

        #region properties
        public bool CheckForStatus
        {
            get { return m_checkForStatus; }
            set { m_checkForStatus = value; }
        }
        #endregion
    }
}
