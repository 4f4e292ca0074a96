/*
 * Holds one tax line of an order or quote total as four mutable values on top of SimplyDHO: a
 * record id, a tax authority id, a tax amount and a non-refundable amount. The setters store
 * values without checks. Equals adds these four fields to the base comparison. Key returns a
 * constant, and GetHashCode and Clone come straight from the base class.
 */
using System;
using System.Diagnostics;

using Simply.ConnectionManagerService;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Contains attributes and methods that identify <see cref="OrderQuote"/><br/>
    /// <b><u>FOR BACKWARD COMPATIBILITY ONLY</u></b>
    /// </summary>
    [Serializable]
    public abstract class OrderQuoteTotalTaxDHO : SimplyDHO
    {
         #region Attributes

        /// <summary>
        /// Read and written through RecordId; it takes part in Equals but never in Key or
        /// GetHashCode.
        /// </summary>
        private int m_recId;
        private int m_taxAuth;
        /// <summary>
        /// Equals compares the two doubles exactly, so a stored 0.1 + 0.2 does not match a stored
        /// 0.3.
        /// </summary>
        private double m_taxAmt;
        private double m_nonRef;

        #endregion // Attributes

        #region Constructor

        public OrderQuoteTotalTaxDHO()
        {
        }

        #endregion // Constructor

        #region Properties

        public int RecordId
        {
            [DebuggerStepThrough]
            get
            {
                return m_recId;
            }

            [DebuggerStepThrough]
            set
            {
                m_recId = value;
            }
        }

        public int TaxAuth
        {
            [DebuggerStepThrough]
            get
            {
                return m_taxAuth;
            }

            [DebuggerStepThrough]
            set
            {
                m_taxAuth = value;
            }
        }

        public double TaxAmt
        {
            [DebuggerStepThrough]
            get
            {
                return m_taxAmt;
            }

            [DebuggerStepThrough]
            set
            {
                m_taxAmt = value;
            }
        }

        public double NonRef
        {
            [DebuggerStepThrough]
            get
            {
                return m_nonRef;
            }

            [DebuggerStepThrough]
            set
            {
                m_nonRef = value;
            }
        }

        #endregion // Properties

        #region Implements Sage.DALRONO.RALNONO.Framework.DataAccess.PersistentDomainObjectBase

        public override KeyInfoBase Key
        {
            get
            {
                // A new KeyInfo<uint> holding 0 is built on every read, whatever the fields hold.
                return new KeyInfo<uint>(0);
            }
        }

        #endregion // Implements Sage.DALRONO.RALNONO.Framework.DataAccess.PersistentDomainObjectBase

        #region Overriden System.Object methods

        public override bool Equals(object o)
        {
            if (!base.Equals(o))
                return false;

            // Reached only when base.Equals returned true; a non-null object of another type would
            // make this cast throw InvalidCastException.
            OrderQuoteTotalTaxDHO that = (OrderQuoteTotalTaxDHO)o;
            if (!object.Equals(this.m_recId, that.m_recId))
                return false;
            if (!object.Equals(this.m_taxAuth, that.m_taxAuth))
                return false;
            if (!object.Equals(this.m_taxAmt, that.m_taxAmt))
                return false;
            if (!object.Equals(this.m_nonRef, that.m_nonRef))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // No field declared here feeds the hash, so changing TaxAmt or the others leaves it
            // unchanged.
            return base.GetHashCode();
        }

        public override object Clone()
        {
            // Nothing is copied here; the cast throws if base.Clone returns something that is not
            // an OrderQuoteTotalTaxDHO.
            OrderQuoteTotalTaxDHO clone = (OrderQuoteTotalTaxDHO)(base.Clone());
            return clone;
        }

        #endregion // Overriden System.Object methods
    }
}
