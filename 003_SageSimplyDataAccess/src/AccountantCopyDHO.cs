using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder for the accountant copy record.
    /// </summary>
    [Serializable]
    public class AccountantCopyDHO : SimplyDHO
    {
        /// <summary>
        /// Creation date; null when the column holds no date.
        /// </summary>
        private DateTime? m_created;
        /// <summary>
        /// Creation time kept as an int, separate from the date, and read from ltmCreated.
        /// </summary>
        private int m_created1;
        private int m_stJNum;
        private int m_stJNumLY;
        /// <summary>
        /// Starts as an empty string so Key and the Id parameter size never see null from a fresh
        /// instance.
        /// </summary>
        private string m_id = string.Empty;
        /// <summary>
        /// The id the row is stored under: set when the row is read and when a save is accepted,
        /// so an update still finds the row after id was changed in memory.
        /// </summary>
        private string m_storedId = string.Empty;

        /// <summary>
        /// Creates an empty accountant copy record.
        /// </summary>
        public AccountantCopyDHO()
        {
        }

        /// <summary>
        /// Creates an accountant copy record with the given id.
        /// </summary>
        /// <param name="id">The record id.</param>
        public AccountantCopyDHO(string id)
        {
            // A null id is turned into an empty string, so the Length read in AppendValueParameter
            // works.
            m_id = id ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets the creation date.
        /// </summary>
        public DateTime? Created
        {
            [DebuggerStepThrough]
            get { return m_created; }
            [DebuggerStepThrough]
            set { m_created = value; }
        }

        /// <summary>
        /// Gets or sets the creation time.
        /// </summary>
        public int ItemCreated
        {
            [DebuggerStepThrough]
            get { return m_created1; }
            [DebuggerStepThrough]
            set { m_created1 = value; }
        }

        /// <summary>
        /// Gets or sets the record id.
        /// </summary>
        public string id
        {
            [DebuggerStepThrough]
            get { return m_id; }
            [DebuggerStepThrough]
            set { m_id = value; }
        }

        /// <summary>
        /// Gets or sets the id the row is stored under.
        /// </summary>
        public string StoredId
        {
            [DebuggerStepThrough]
            get { return m_storedId; }
            [DebuggerStepThrough]
            set { m_storedId = value; }
        }

        /// <summary>
        /// Gets or sets the starting journal number.
        /// </summary>
        public int StJNum
        {
            [DebuggerStepThrough]
            get { return m_stJNum; }
            [DebuggerStepThrough]
            set { m_stJNum = value; }
        }

        /// <summary>
        /// Gets or sets the starting journal number of last year.
        /// </summary>
        public int StJNumLY
        {
            [DebuggerStepThrough]
            get { return m_stJNumLY; }
            [DebuggerStepThrough]
            set { m_stJNumLY = value; }
        }

        /// <summary>
        /// Gets the key of this record.
        /// </summary>
        public override KeyInfoBase Key
        {
            // The key is built from id on each call, so changing id changes the record's key.
            get { return new KeyInfo<string>(id); }
        }

        /// <summary>
        /// Compares all fields of two records.
        /// </summary>
        public override bool Equals(object o)
        {
            // The base comparison runs first; the cast below depends on it having passed.
            if (!base.Equals(o))
                return false;

            // Hard cast; it assumes the base check already turned away objects of other types.
            AccountantCopyDHO other = (AccountantCopyDHO)o;
            // object.Equals treats two null dates as equal and compares the boxed ints by value.
            if (!object.Equals(m_created, other.m_created) ||
                !object.Equals(m_created1, other.m_created1) ||
                !object.Equals(m_id, other.m_id) ||
                !object.Equals(m_stJNum, other.m_stJNum) ||
                !object.Equals(m_stJNumLY, other.m_stJNumLY))
                return false;

            return true;
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // Only the base hash is used; records that differ only in these fields can share a
            // hash code.
            return base.GetHashCode();
        }

        /// <summary>
        /// Creates a copy of this record.
        /// </summary>
        public override object Clone()
        {
            // Only the base copy is made; the fields here are value types or strings, so nothing
            // shared can be changed through the copy.
            AccountantCopyDHO copy = (AccountantCopyDHO)base.Clone();
            return copy;
        }
    }
}
