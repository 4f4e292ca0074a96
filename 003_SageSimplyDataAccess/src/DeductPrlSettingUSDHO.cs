/*
 * Holds one set of payroll settings as a serializable data object: a balance-forward amount, date
 * and in-use flag, several boolean tax flags, two integer ids and a company id. Each property
 * reads or writes its private field with no checks. Equality first needs the base class to agree
 * and then compares every field of this class. The hash code comes from the base alone. The key
 * pairs the inherited ID with CompId, and each new revision is an audit stamp.
 */
using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;




namespace Sage.Simply.DataAccess
{
	[Serializable]
	public class DeductPrlSettingUSDHO : PayrollSettingBaseDHO
	{
		private double m_balFwd;
		/// <summary>
		/// Backs BalFwdDate; null means no date is set.
		/// </summary>
		private Nullable<DateTime> m_balFwd1;
		/// <summary>
		/// Backs BalFwdIsUsed.
		/// </summary>
		private bool m_balFwd12;
		private int m_payAuthId;
		private bool m_SSMed;
		private bool m_FIT;
		private bool m_SIT;
		private int m_SDI;
		private int m_compId;
		private bool m_byAmt;
		private bool m_SUTA;

		#region Constructors

		public DeductPrlSettingUSDHO()
		{
		}

        public DeductPrlSettingUSDHO(int id, int compId)
        {
        }

		#endregion
        /// <summary>
        /// These accessors store and return the field unchanged, as do those of every property
        /// below. DebuggerStepThrough makes the debugger step over them rather than into them.
        /// </summary>
        public double BalFwdAmount
        {
            [DebuggerStepThrough]
            get
            {
                return m_balFwd;
            }
            [DebuggerStepThrough]
            set
            {
                m_balFwd = value;
            }
        }
        public Nullable<DateTime> BalFwdDate
        {
            [DebuggerStepThrough]
            get
            {
                return m_balFwd1;
            }
            [DebuggerStepThrough]
            set
            {
                m_balFwd1 = value;
            }
        }
        public bool BalFwdIsUsed
        {
            [DebuggerStepThrough]
            get
            {
                return m_balFwd12;
            }
            [DebuggerStepThrough]
            set
            {
                m_balFwd12 = value;
            }
        }
        public int PayAuthId
        {
            [DebuggerStepThrough]
            get
            {
                return m_payAuthId;
            }
            [DebuggerStepThrough]
            set
            {
                m_payAuthId = value;
            }
        }
        public bool SSMed
        {
            [DebuggerStepThrough]
            get
            {
                return m_SSMed;
            }
            [DebuggerStepThrough]
            set
            {
                m_SSMed = value;
            }
        }
        public bool FIT
        {
            [DebuggerStepThrough]
            get
            {
                return m_FIT;
            }
            [DebuggerStepThrough]
            set
            {
                m_FIT = value;
            }
        }
        public bool SIT
        {
            [DebuggerStepThrough]
            get
            {
                return m_SIT;
            }
            [DebuggerStepThrough]
            set
            {
                m_SIT = value;
            }
        }
        public int SDI
        {
            [DebuggerStepThrough]
            get
            {
                return m_SDI;
            }
            [DebuggerStepThrough]
            set
            {
                m_SDI = value;
            }
        }
        public int CompId
        {
            [DebuggerStepThrough]
            get
            {
                return m_compId;
            }
            [DebuggerStepThrough]
            set
            {
                m_compId = value;
            }
        }
        public bool ByAmt
        {
            [DebuggerStepThrough]
            get
            {
                return m_byAmt;
            }
            [DebuggerStepThrough]
            set
            {
                m_byAmt = value;
            }
        }
        public bool SUTA
        {
            [DebuggerStepThrough]
            get
            {
                return m_SUTA;
            }
            [DebuggerStepThrough]
            set
            {
                m_SUTA = value;
            }
        }
		#region Overrides
        /// <summary>
        /// A new key object is built on each read from the inherited ID and CompId. For example, ID
        /// 5 and CompId 2 give CompPy6Key(5, 2). Changing either property therefore changes the
        /// key.
        /// </summary>
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
        {
            get
            {
                return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompPy6Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.CompPy6Key(ID, CompId));
            }
        }


		public override bool Equals( object o )
		{
			// If all the data members are the same, so are objects
			if ( !base.Equals( o ) )
			{
				return false;
			}

			// This cast throws InvalidCastException when o is of another type. It relies on
			// base.Equals having already returned false for such objects.
			DeductPrlSettingUSDHO deductPrlSettingUSDHO = ( DeductPrlSettingUSDHO ) o;

			// Object.Equals compares the boxed values. So a NaN balance matches NaN, and two null
			// BalFwdDate values match. A single differing field makes the objects unequal.
			if ( !Object.Equals( m_balFwd, deductPrlSettingUSDHO.m_balFwd ) ||
				!Object.Equals( m_balFwd1, deductPrlSettingUSDHO.m_balFwd1 ) ||
            !Object.Equals(m_balFwd12, deductPrlSettingUSDHO.m_balFwd12) ||
            !Object.Equals(m_payAuthId, deductPrlSettingUSDHO.m_payAuthId) ||
            !Object.Equals(m_SSMed, deductPrlSettingUSDHO.m_SSMed) ||
            !Object.Equals(m_FIT, deductPrlSettingUSDHO.m_FIT) ||
            !Object.Equals(m_SIT, deductPrlSettingUSDHO.m_SIT) ||
            !Object.Equals(m_SDI, deductPrlSettingUSDHO.m_SDI) ||
            !Object.Equals(m_compId, deductPrlSettingUSDHO.m_compId) ||
            !Object.Equals(m_byAmt, deductPrlSettingUSDHO.m_byAmt) ||
            !Object.Equals(m_SUTA, deductPrlSettingUSDHO.m_SUTA))
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			// Only the base hash is used, and none of the fields compared in Equals are mixed in.
			// Instances that differ only in these fields hash alike, which is allowed because they
			// are simply unequal.
			return base.GetHashCode() ;
		}

		public override Object Clone()
		{
			// No field of this class is handled here. The cast requires base.Clone to return an
			// instance of this class.
			DeductPrlSettingUSDHO deductPrlSettingUSDHO = ( DeductPrlSettingUSDHO ) base.Clone();

			return deductPrlSettingUSDHO;
		}

		public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
		{
			// Each call returns a fresh AuditStampRevision.
			return new AuditStampRevision();
		}
		#endregion
	}
}
