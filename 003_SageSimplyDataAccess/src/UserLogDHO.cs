namespace Sage.Simply.DataAccess
{
    using System;
    using System.Diagnostics;

    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// This is the class that will be used to represent a single view of information in your accounting application and 
    /// is the bread and butter of the framework.
    /// </summary>
    [Serializable]
    public class UserLogDHO : SimplyDHO
    {
        #region Private Member Variables

        /// <summary>
        /// The fields below default to zero, false or an empty string, so a new instance can go
        /// straight to parameter building, which reads each string's Length.
        /// </summary>
        private int m_userId;
        private short m_sAVer;
        private string m_serial = string.Empty;
        private string m_sADesc = string.Empty;
        private string m_sessionId = string.Empty;
        private bool m_exclusive;
        private string m_compName = string.Empty;
        private int m_procId;

        #endregion // Private Member Variables

        #region Constructors

        /// <summary>
        /// Creates a new Simply UserLog dho instance with default values initialized.
        /// </summary>
        public UserLogDHO()
        {
        }


        /// <summary>
        /// Creates a new Simply UserLog dho instance for the specified user.
        /// </summary>
        /// <param name="userId">User Id</param>
        public UserLogDHO(int userId)
        {

        }

        #endregion // Constructors

        #region Business Logic

        #region Properties

        /// <summary>
        /// User Id
        /// </summary>
        public int UserId
        {
            [DebuggerStepThrough()]
            get { return m_userId; }
            [DebuggerStepThrough()]
            set { m_userId = value; }
        }

        /// <summary>
        /// SA version number
        /// </summary>
        public short SAVer
        {
            [DebuggerStepThrough()]
            get { return m_sAVer; }
            [DebuggerStepThrough()]
            set { m_sAVer = value; }
        }

        /// <summary>
        /// SA Serial number
        /// </summary>
        public string Serial
        {
            [DebuggerStepThrough()]
            get { return m_serial; }
            [DebuggerStepThrough()]
            set { m_serial = value; }
        }

        /// <summary>
        /// Description of who is logged in from SA (that is set to the hid before attempting to modify data).
        /// </summary>
        public string SADesc
        {
            [DebuggerStepThrough()]
            get { return m_sADesc; }
            [DebuggerStepThrough()]
            set { m_sADesc = value; }
        }

        /// <summary>
        /// The unique session Id that GO creates when SA connects.
        /// </summary>
        public string SessionId
        {
            [DebuggerStepThrough()]
            get { return m_sessionId; }
            [DebuggerStepThrough()]
            set { m_sessionId = value; }
        }

        /// <summary>
        /// Exclusive usage.
        /// </summary>
        public bool Exclusive
        {
            [DebuggerStepThrough()]
            get { return m_exclusive; }
            [DebuggerStepThrough()]
            set { m_exclusive = value; }
        }

        /// <summary>
        /// Name of computer that connected.
        /// </summary>
        public string CompName
        {
            [DebuggerStepThrough()]
            get { return m_compName; }
            [DebuggerStepThrough()]
            set { m_compName = value; }
        }

        /// <summary>
        /// Process ID
        /// </summary>
        public int ProcID
        {
            [DebuggerStepThrough()]
            get { return m_procId; }
            [DebuggerStepThrough()]
            set { m_procId = value; }
        }

        #endregion // Properties

        #region Kernel Overrides

        /// <summary>
        /// Copies the current property values and key into a new <see cref="KeyInfoBase">key object.</see>
        /// </summary>
        /// <returns>A new KeyInfo object containing the copied primary key property values of the current DHO.</returns>
        public override KeyInfoBase Key
        {
            // Only UserId forms the key, so one user has at most one log row; the other fields are
            // compared only by Equals.
            get
            {
                return new KeyInfo<int>(this.UserId);
            }
        }

        /// <summary>
        /// Tests for equality of the UserLogDHO's business and primary key properties.
        /// </summary>
        /// <param name="o">The obj to compare with the current DataHandlingObject.</param>
        /// <returns>True if the specified objects are considered equal; otherwise, false.</returns>
        public override bool Equals(object o)
        {
            // The base comparison runs first. The cast below relies on it returning false for
            // objects of another type, or it would throw InvalidCastException.
            if (base.Equals(o) == false)
                return false;

            UserLogDHO ci = (UserLogDHO)o;

            // The string fields compare by value through the string != operator. A null on one
            // side and an empty string on the other count as different.
            if (this.m_userId         != ci.m_userId         ||
                this.m_sAVer          != ci.m_sAVer          ||
                this.m_serial         != ci.m_serial         ||
                this.m_sADesc         != ci.m_sADesc         ||
                this.m_sessionId      != ci.m_sessionId      ||
                this.m_exclusive      != ci.m_exclusive      ||
                this.m_compName       != ci.m_compName       ||
                this.m_procId         != ci.m_procId
                )
                return false;

            return true;
        }

        /// <summary>
        /// Gets a local hash code.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Called by Clone if SerializableClone() failed.
        /// </summary>
        /// <returns>CloneableDHO.</returns>
        public override object Clone()
        {
            // All fields here are value types or immutable strings, so the base copy needs no
            // extra deep copying.
            UserLogDHO ci = (UserLogDHO)base.Clone();

            return ci;
        }

        /// <summary>
        /// Generates a new structure to store the audit log modification date and user along with
        /// a sequence number for quickly distinguishing rows created/modified in the same instant.
        /// </summary>
        /// <returns>A new audit log diff structure.</returns>
        public override Revision CreateNewRevision()
        {
            // Each new revision is an AuditStampRevision, so AuditStamp is expected to expose
            // Date, Time, UserId, OrgId, PreIncrement and PrevAuditStamp.
            return new AuditStampRevision();
        }

        #endregion // Kernel Overrides

        #endregion // Business Logic
    }
}
