/*
 * Keeps three audit stamps for one revision: the current stamp, a snapshot from just before the
 * latest change, and a snapshot from before the first change since the last commit or reject.
 * PreIncrement takes those snapshots and then calls GetCurrentStamp on the current stamp.
 * Increment commits by dropping both snapshots, while RejectChanges copies the original snapshot's
 * fields back into the current stamp and then drops both. Clone copies all three stamps, and
 * equality looks only at the current stamp.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using System.Xml.Serialization;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// AuditStampRevision has Increment() to populate the current AuditStamp, and 
    /// RejectChanges() to restore the original AuditStamp.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{DebuggerString}")]
    public class AuditStampRevision : Revision
    {
        // Data
        private AuditStamp m_currAuditStamp;
        /// <summary>
        /// Set only by the first PreIncrement after construction, a commit or a reject, and kept
        /// until the next Increment or RejectChanges.
        /// </summary>
        private AuditStamp m_origAuditStamp;
        /// <summary>
        /// Replaced on every PreIncrement. After two PreIncrement calls it holds the stamp from
        /// just before the second call, while the original still holds the stamp from before the
        /// first.
        /// </summary>
        private AuditStamp m_prevAuditStamp;

        public AuditStampRevision()
        {
            m_origAuditStamp = null;
            m_prevAuditStamp = null;
            m_currAuditStamp = new AuditStamp();
        }

        /// <summary>
        /// The given stamp is used directly. Callers must pass a non-null stamp, because the
        /// forwarding properties, Equals, PreIncrement and DebuggerString all dereference it.
        /// </summary>
        public AuditStampRevision(AuditStamp stamp)
        {
            m_origAuditStamp = null;
            m_prevAuditStamp = null;
            m_currAuditStamp = stamp;
        }

        public AuditStamp CurrentAuditStamp
        {
            get { return m_currAuditStamp; }
            set { m_currAuditStamp = value; }
        }
        /// <summary>
        /// Date, Time, UserId and OrgId read and write the current stamp, so RejectChanges restores
        /// values through these setters.
        /// </summary>
        public DateTime? Date
        {
            get { return CurrentAuditStamp.Date; }
            set { CurrentAuditStamp.Date = value; }
        }
        public DateTime? Time
        {
            get { return CurrentAuditStamp.Time; }
            set { CurrentAuditStamp.Time = value; }
        }
        public string UserId
        {
            get { return CurrentAuditStamp.UserId; }
            set { CurrentAuditStamp.UserId = value; }
        }
        public string OrgId
        {
            get { return CurrentAuditStamp.OrgId; }
            set { CurrentAuditStamp.OrgId = value; }
        }
        
        /// <summary>
        /// Calling Increment() in AuditStampRevision only clears the original and previous
        /// AuditStamps, leaving the current stamp unchanged.
        /// </summary>
        public override void Increment()
        {
            m_origAuditStamp = null;
            m_prevAuditStamp = null;
        }

        /// <summary>
        /// Calling RejectChanges() in AuditStampRevision restores the original AuditStamp's 
        /// values only.
        /// </summary>
        public override void RejectChanges()
        {
            // With no original snapshot, nothing has changed since the last commit, so the call
            // does nothing.
            if (m_origAuditStamp != null)
            {
                // Fields are copied into the existing current object rather than replacing it, so
                // anyone holding CurrentAuditStamp sees the restored values.
                Date = m_origAuditStamp.Date;
                Time = m_origAuditStamp.Time;
                UserId = m_origAuditStamp.UserId;
                OrgId = m_origAuditStamp.OrgId;
                m_prevAuditStamp = null;
                m_origAuditStamp = null;
            }
        }

        /// <summary>
        /// Returns a new AuditStampRevision object that is a clone of this
        /// AuditStampRevision object. This performs a Deep-Clone.
        /// </summary>
        public override Object Clone()
        {
            // Each non-null stamp is then cloned, so the copy and this object never share stamp
            // instances.
            AuditStampRevision newObj = base.Clone() as AuditStampRevision;
            if (m_currAuditStamp != null)
            {
                newObj.m_currAuditStamp = m_currAuditStamp.Clone() as AuditStamp;
            }
            if (m_prevAuditStamp != null)
            {
                newObj.m_prevAuditStamp = m_prevAuditStamp.Clone() as AuditStamp;
            }
            if (m_origAuditStamp != null)
            {
                newObj.m_origAuditStamp = m_origAuditStamp.Clone() as AuditStamp;
            }
            return newObj;
        }

        /// <summary>
        /// Comparison is based only on the current audit stamp value - m_currAuditStamp.
        /// </summary>
        public override bool Equals(object obj)
        {
            AuditStampRevision auditStampRevObj = obj as AuditStampRevision;
            if (auditStampRevObj == null)
                return false;

            // The previous and original stamps are ignored, so two revisions with the same current
            // stamp but different pending snapshots compare equal.
            if (!m_currAuditStamp.Equals(auditStampRevObj.m_currAuditStamp))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        internal AuditStamp PrevAuditStamp
        {
            get { return m_prevAuditStamp; }
        }

        internal void PreIncrement()
        {
            // The null check makes the original snapshot survive repeated PreIncrement calls,
            // which lets RejectChanges go back past all of them at once.
            if (m_origAuditStamp == null)
            {
                m_origAuditStamp = m_currAuditStamp.Clone() as AuditStamp;
            }
            // The snapshots are taken before the current stamp is updated, so they keep the values
            // from before the change.
            m_prevAuditStamp = m_currAuditStamp.Clone() as AuditStamp;
            m_currAuditStamp.GetCurrentStamp();
        }

        // ****** Debugging ******

        // Show current values in debugger
        internal string DebuggerString
        {
            get
            {
                // Snapshots appear only while they exist, so a committed revision shows just its
                // current stamp.
                string dbgString = m_currAuditStamp.DebuggerString;
                if (m_prevAuditStamp != null)
                {
                    dbgString += "      Prev: " + m_prevAuditStamp.DebuggerString;
                }
                if (m_origAuditStamp != null)
                {
                    dbgString += "      Orig: " + m_origAuditStamp.DebuggerString;
                }
                return dbgString;
            }
        }
    }
}
