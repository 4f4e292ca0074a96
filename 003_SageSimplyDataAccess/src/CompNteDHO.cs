using System;using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// A DHO that contains all the 
    /// fields of the table <c>tCompNte</c>.
    /// </summary>
    [Serializable]
    public class CompNteDHO : SimplyDHO
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the CompNteDHO class.
        /// </summary>
        public CompNteDHO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CompNteDHO class.
        /// </summary>
        /// <param name="date">A value for <c>dtDate</c>.</param>
        public CompNteDHO(Nullable<DateTime> date)
        {
        }
        #endregion
        
        #region Accessors
        
        /// <summary>
        /// Null is a real key value, since the WHERE clause matches rows whose dtDate is also NULL.
        /// </summary>
        private Nullable<DateTime> m_date;

        /// <summary>
        /// This field maps to the column <c>dtDate</c>.
        /// </summary>
        public Nullable<DateTime> Date
        {
            [DebuggerStepThrough]
            get { return m_date; }
            [DebuggerStepThrough]
            set {
                m_date = value;
            }
        }
        
        /// <summary>
        /// The date the row is stored under: set when the row is read and when a save is accepted,
        /// so an update still finds the row after Date was changed in memory.
        /// </summary>
        private Nullable<DateTime> m_storedDate;

        public Nullable<DateTime> StoredDate
        {
            [DebuggerStepThrough]
            get { return m_storedDate; }
            [DebuggerStepThrough]
            set {
                m_storedDate = value;
            }
        }
        
        /// <summary>
        /// Starts empty rather than null because the parameter code reads Memo.Length when it sets
        /// the size.
        /// </summary>
        private string m_memo = string.Empty;

        /// <summary>
        /// This field maps to the column <c>sMemo</c>.
        /// </summary>
        public string Memo
        {
            [DebuggerStepThrough]
            get { return m_memo; }
            [DebuggerStepThrough]
            set {
                m_memo = value;
            }
        }
        #endregion
        
        #region Properties
        /// <summary>
        /// Gets the key info object for this object which identifies it
        /// within its DLO.
        /// </summary>
        /// <value>The key info info.</value>
        public override KeyInfoBase Key
        {
            // A new key is built on every read, so changing Date moves the note to a different key
            // within its DLO.
            get { return new KeyInfo<Nullable<DateTime>>(Date); }
        }
        #endregion

        #region Public Functions

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="o">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object o)
        {
            // The base check runs first; if it fails, the cast below is never reached, so it is
            // expected to reject other types.
            if (!base.Equals(o)) return false;
            CompNteDHO dho = (CompNteDHO) o;
            // object.Equals treats two null dates as equal, matching how the WHERE clause pairs
            // NULL keys.
            if (!object.Equals(m_date, dho.m_date)) return false;
            if (!object.Equals(m_memo, dho.m_memo)) return false;
            return true;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"/> is suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Only the base hash is used, so objects that compare equal here still hash the same
            // even when date or memo change.
            return base.GetHashCode();
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A copy of this object.
        /// </returns>
        public override object Clone()
        {
            // Adds no copying of its own, so date and memo are copied only if the base clone
            // copies them.
            CompNteDHO clone = (CompNteDHO) base.Clone();
            return clone;
        }

        /// <summary>
        /// Creates a Revision object, containing the Revision related columns and values 
        /// used for determining system revision consistency with the database.
        /// </summary>
        /// <returns>The revision used to maintain revision consistency.</returns>
        public override Revision CreateNewRevision()
        {
            // Audit stamp revisions back the optimistic check whose four stamp columns appear in
            // RevisionColumnNames.
            return new AuditStampRevision();
        }
        #endregion
    }
}
