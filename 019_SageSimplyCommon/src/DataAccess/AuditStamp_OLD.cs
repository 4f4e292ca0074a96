/*
 * Holds an audit stamp made of a date, a time, a user id and an org id, all nullable and all
 * freely settable. Equals, GetHashCode and CopyTo each cover the same four fields. A clone
 * therefore compares equal to its source and hashes the same. Any new field must be added to all
 * three methods to keep that true.
 */
using System;

namespace Sage.Simply.Common.DataAccess
{
    public class AuditStamp_OLD
    {
        /// <summary>
        /// All four fields start null. The parameterless constructor leaves them that way, so two
        /// empty stamps compare equal.
        /// </summary>
        private DateTime? m_dtASDate = null;
        private DateTime? m_tmASTime = null;
        private string m_sASUserId = null;
        private string m_sASOrgId = null;

        /// <summary>
        /// Create an empty AuditStamp_OLD for the OLD simply object tree
        /// </summary>
        public AuditStamp_OLD()
        {
        }
        
        /// <summary>
        /// Create an AuditStamp_OLD for the OLD simply object tree that represents the given
        /// Date, Time, UserID, and OrgID.
        /// </summary>
        /// <param name="date">The AuditStamp_OLD Date</param>
        /// <param name="time">The AuditStamp_OLD Time</param>
        /// <param name="userID">The Simply UserID</param>
        /// <param name="orgID">TheSimply OrgID</param>
        public AuditStamp_OLD(DateTime? date, DateTime? time, string userID, string orgID)
        {
            // Values are stored as given with no checks. Date and time are kept as separate
            // nullable values rather than one combined DateTime.
            m_dtASDate = date;
            m_tmASTime = time;
            m_sASUserId = userID;
            m_sASOrgId = orgID;
        }

        /// <summary>
        /// Gets/sets the ASDate for this AuditStamp_OLD for the OLD simply object tree.
        /// </summary>
        public DateTime? ASDate
        {
            get { return m_dtASDate; }
            set { m_dtASDate = value; }
        }
        
        /// <summary>
        /// Gets/sets the ASTime for this AuditStamp_OLD for the OLD simply object tree.
        /// </summary>
        public DateTime? ASTime
        {
            get { return m_tmASTime; }
            set { m_tmASTime = value; }
        }

        /// <summary>
        /// Gets/sets the ASUserId for this AuditStamp_OLD for the OLD simply object tree.
        /// </summary>
        public string ASUserId
        {
            get { return m_sASUserId; }
            set { m_sASUserId = value; }
        }

        /// <summary>
        /// Gets/sets the ASOrgId for this AuditStamp_OLD for the OLD simply object tree.
        /// </summary>
        public string ASOrgId
        {
            get { return m_sASOrgId; }
            set { m_sASOrgId = value; }
        }

        /// <summary>
        /// Returns if this AuditStamp_OLD is equal to the given object.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            AuditStamp_OLD other = (AuditStamp_OLD)obj;

            // Nullable != is lifted. Two nulls count as equal, null against a value counts as
            // unequal, and two values compare by DateTime equality.
            if (ASDate != other.ASDate)
                return false;

            if (ASTime != other.ASTime)
                return false;

            // String != compares by value, ordinally and case-sensitively, and null equals only
            // null.
            if (ASOrgId != other.ASOrgId)
                return false;

            if (ASUserId != other.ASUserId)
                return false;

            return true;
        }

        /// <summary>
        /// Compute the hash code from the same fields that Equals compares.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the multiply-by-31 pattern inside unchecked so overflow wraps instead of
                // throwing. A null nullable DateTime hashes to 0, and null strings are mapped to 0
                // explicitly. For example, an all-null stamp gives 17*31^4 = 15699857.
                int hash = 17;
                hash = hash * 31 + m_dtASDate.GetHashCode();
                hash = hash * 31 + m_tmASTime.GetHashCode();
                hash = hash * 31 + (m_sASOrgId != null ? m_sASOrgId.GetHashCode() : 0);
                hash = hash * 31 + (m_sASUserId != null ? m_sASUserId.GetHashCode() : 0);
                return hash;
            }
        }

        /// <summary>
        /// Internal member function used to implement the Clone() operation.
        /// </summary>
        /// <param name="obj">The object to which the current object is copied</param>
        protected virtual void CopyTo(object obj)
        {
            // Overwrites the four properties of the target through their setters. The cast throws
            // if obj is not an AuditStamp_OLD or a subclass of it.
            AuditStamp_OLD other = (AuditStamp_OLD)obj;

            // Non object members
            other.ASDate = this.ASDate;
            other.ASTime = this.ASTime;
            other.ASOrgId = this.ASOrgId;
            other.ASUserId = this.ASUserId;
        }

        /// <summary>
        /// Create a copy of the current object.
        /// </summary>
        /// <returns>The copy of the current object.</returns>
        public virtual object Clone()
        {
            // Builds an empty stamp and fills it through the virtual CopyTo. The result is always
            // a plain AuditStamp_OLD unless a subclass also overrides Clone.
            AuditStamp_OLD other = new AuditStamp_OLD();
            CopyTo(other);
            return other;
        }
    }

}
