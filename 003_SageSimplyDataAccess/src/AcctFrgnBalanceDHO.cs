/*
 * Holds the balances stored for one account, currency and department combination as a serializable
 * data object. The three integer IDs identify the record. Key wraps them in an ActFBalKey, so two
 * objects with the same IDs map to equal keys whatever their balances. The eight double fields are
 * plain values exposed through matching properties. Equals checks the base state first and then
 * every field, while GetHashCode, Clone and the revision rest on or are built over the base class.
 */
namespace Sage.Simply.DataAccess
{
    using System;
    using System.Diagnostics;

    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    using Sage.Simply.DataAccess.KeyInfoWrapper;
    using Sage.Simply.DataTypes;

    /// <summary>
    /// class:		AcctFrgnBalanceDHO
    /// </summary>
    [Serializable]
    public class AcctFrgnBalanceDHO : SimplyDHO
    {
        /// <summary>
        /// Together with m_currncyId and m_deptId, this is the only state copied into the key, so
        /// changing any of the three through its setter changes the identity that Key reports.
        /// </summary>
        private int m_acctId;
        private int m_currncyId;
        private int m_deptId;
        /// <summary>
        /// None of the eight double fields below is part of the key; each is read and written only
        /// through its own property and is compared in Equals.
        /// </summary>
        private double m_fTSBHm;
        private double m_fTCBHm;
        private double m_fTSBHmLY;
        private double m_fTCBHmLY;
        private double m_fTSBSrc;
        private double m_fTCBSrc;
        private double m_fTSBSrcLY;
        private double m_fTCBSrcLY;

        /// <summary>
        /// Default constructor for AcctFrgnBalanceDHO
        /// </summary>
        public AcctFrgnBalanceDHO()
        {
        }

        /// <summary>
        /// Construct an AcctFrgnBalanceDHO
        /// </summary>
        public AcctFrgnBalanceDHO( int acctId, int currncyId, int deptId )
        {
        }

        /// <summary>
        /// Exposes m_acctId under the name AcctNum, the same name ActFBalKey uses for its first key
        /// value.
        /// </summary>
        public int AcctNum
        {
            [DebuggerStepThrough()]
            get
            {
                return m_acctId;
            }
            [DebuggerStepThrough()]
            set
            {
                m_acctId = value;
            }
        }

        public int Currency
        {
            [DebuggerStepThrough()]
            get
            {
                return m_currncyId;
            }
            [DebuggerStepThrough()]
            set
            {
                m_currncyId = value;
            }
        }

        public int DeptId
        {
            [DebuggerStepThrough()]
            get
            {
                return m_deptId;
            }
            [DebuggerStepThrough()]
            set
            {
                m_deptId = value;
            }
        }

        /// <summary>
        /// Each balance property from here on reads and writes one double field directly, with no
        /// rounding or validation.
        /// </summary>
        public double StartBalHome
        {
            [DebuggerStepThrough()]
            get
            {
                return m_fTSBHm;
            }
            [DebuggerStepThrough()]
            set
            {
                m_fTSBHm = value;
            }
        }

        public double CurrentBalHome
        {
            [DebuggerStepThrough()]
            get
            {
                return m_fTCBHm;
            }
            [DebuggerStepThrough()]
            set
            {
                m_fTCBHm = value;
            }
        }
        
        public double FTSBHmLY
        {
            [DebuggerStepThrough()]
            get
            {
                return m_fTSBHmLY;
            }
            [DebuggerStepThrough()]
            set
            {
                m_fTSBHmLY = value;
            }
        }
        
        public double CurrentBalHomeLY
        {
            [DebuggerStepThrough()]
            get
            {
                return m_fTCBHmLY;
            }
            [DebuggerStepThrough()]
            set
            {
                m_fTCBHmLY = value;
            }
        }

        public double FTSBSrc
        {
            [DebuggerStepThrough()]
            get
            {
                return m_fTSBSrc;
            }
            [DebuggerStepThrough()]
            set
            {
                m_fTSBSrc = value;
            }
        }

        public double FTCBSrc
        {
            [DebuggerStepThrough()]
            get
            {
                return m_fTCBSrc;
            }
            [DebuggerStepThrough()]
            set
            {
                m_fTCBSrc = value;
            }
        }
        
        public double FTSBSrcLY
        {
            [DebuggerStepThrough()]
            get
            {
                return m_fTSBSrcLY;
            }
            [DebuggerStepThrough()]
            set
            {
                m_fTSBSrcLY = value;
            }
        }
        
        public double FTCBSrcLY
        {
            [DebuggerStepThrough()]
            get
            {
                return m_fTCBSrcLY;
            }
            [DebuggerStepThrough()]
            set
            {
                m_fTCBSrcLY = value;
            }
        }

        /// <see cref="IPersistableObject.Key"/>
        public override KeyInfoBase Key
        {
            // A fresh key is built on every read, so it always reflects the current AcctNum,
            // Currency and DeptId. For example, IDs 1200, 2 and 0 give a key equal to any other
            // key built from 1200, 2 and 0, whatever the balances hold.
            get
            {
                return new KeyInfo<ActFBalKey>( new ActFBalKey( this.AcctNum, this.Currency, this.DeptId) );
            }
        }

        /// <see cref="IPersistableObject.Equals(object o)"/>
        public override bool Equals( object o )
        {
            // The base comparison runs first, and a false result stops here before the cast below.
            if( !base.Equals( o ) )
            {
                return false;
            }
            // If o is not an AcctFrgnBalanceDHO, this cast throws InvalidCastException rather than
            // returning false.
            AcctFrgnBalanceDHO dhoIn = (AcctFrgnBalanceDHO) o;
            // object.Equals on the boxed doubles uses Double.Equals, so two NaN balances count as
            // equal, whereas == would report them as different.
            if( !object.Equals( m_acctId, dhoIn.m_acctId ) || 
                !object.Equals( m_currncyId, dhoIn.m_currncyId ) || 
                !object.Equals( m_deptId, dhoIn.m_deptId ) ||
                !object.Equals( m_fTSBHm, dhoIn.m_fTSBHm ) ||
                !object.Equals( m_fTCBHm, dhoIn.m_fTCBHm ) ||
                !object.Equals( m_fTSBHmLY, dhoIn.m_fTSBHmLY ) ||
                !object.Equals( m_fTCBHmLY, dhoIn.m_fTCBHmLY ) ||
                !object.Equals( m_fTSBSrc, dhoIn.m_fTSBSrc ) ||
                !object.Equals( m_fTCBSrc, dhoIn.m_fTCBSrc ) ||
                !object.Equals( m_fTSBSrcLY, dhoIn.m_fTSBSrcLY ) ||
                !object.Equals( m_fTCBSrcLY, dhoIn.m_fTCBSrcLY ) )
                {
                    return false;
                }
            return true;
        }

        public override int GetHashCode()
        {
            // Only the base class supplies the hash; none of the ID or balance fields feed into
            // it.
            return base.GetHashCode();
        }

        public override object Clone()
        {
            // The cast needs base.Clone to return an object of this runtime type; no field is
            // copied here.
            AcctFrgnBalanceDHO newObj = (AcctFrgnBalanceDHO) base.Clone();
            return newObj;
        }

        public override Revision CreateNewRevision()
        {
            // Each call returns a new AuditStampRevision instance.
            return new AuditStampRevision();
        }
    }
}
