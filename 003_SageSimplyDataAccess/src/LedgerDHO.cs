using System;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data type for the Ledger table.
    /// </summary>
    [Serializable]
    public abstract class LedgerDHO : SimplyDHO
    {
        private int m_id;
        /// <summary>
        /// The flag is stored as Inactive, the opposite sense of AccountDeptDHO.Active.
        /// </summary>
        private bool m_inactive;
        private string m_name = string.Empty;

        /// <summary>
        /// Default Constructor for LedgerDHO object.
        /// </summary>
        public LedgerDHO()
        {
        }

        /// <summary>
        /// Unique ID.
        /// </summary>
        public int ID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public bool Inactive
        {
            get { return m_inactive; }
            set { m_inactive = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// A Ledger has no unique keys.
        /// </summary>
        public override KeyInfoBase Key
        {
            // Every ledger returns the same key value 0 as a uint, so the key never tells two
            // ledgers apart.
            get { return new KeyInfo<uint>(0); }
        }

        /// <summary>
        /// Compares LedgerDHO objects.
        /// </summary>
        /// <param name="o"> The object to compare to. </param>
        /// <returns> True if these objects are equal in value. </returns>
        public override bool Equals(object o)
        {
            // The base check has to pass before the cast, so only objects the base accepts reach
            // the field comparison.
            if (!base.Equals(o))
                return false;

            LedgerDHO that = ((LedgerDHO)(o));
            if (!Object.Equals(this.m_id, that.m_id)) return false;
            if (!Object.Equals(this.m_inactive, that.m_inactive)) return false;
            // Name is compared by value; Object.Equals treats two null names as equal.
            if (!Object.Equals(this.m_name, that.m_name)) return false;

            return true;
        }

        /// <summary>
        /// Overriden just to remove compiler warning.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash comes from the base alone and does not use ID, Inactive or Name.
            return base.GetHashCode();
        }

        /// <summary>
        /// Clones this LedgerDHO object.
        /// </summary>
        /// <returns> Copy of the object. </returns>
        public override object Clone()
        {
            // No field is handled here, so copying ID, Inactive and Name is left to the base
            // Clone.
            LedgerDHO cloned = (LedgerDHO)base.Clone();
            return cloned;
        }
    }
}
