/*
 * Holds one row of the tRCGenLT table as a serializable data object, identified by the pair
 * RCGenId and LineNum. RcEntryGJTaxDLO fills it from a reader, writes its ten fields back on
 * insert and update, and copies a parent RcEntryGJDHO's ID into RCGenId, so the key pair must be
 * in place before the object is saved or looked up by key. Equality checks every field after the
 * base check, while the hash code comes from the base class alone.
 */
using System;

using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.Common.DataAccess;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
	[Serializable]
	public class RcEntryGJTaxDHO : RcEntryBaseDHO
	{
		// Fields
		private Int32 m_rCGenId;
		private Int16 m_lineNum;
		private Int32 m_acctId;
		private Int32 m_taxAuth;
		private Int32 m_taxCode;
		/// <summary>
		/// Kept as a MODULES enum here, but RcEntryGJTaxDLO reads and writes it as a 16-bit column.
		/// </summary>
		private MODULES m_type;
		/// <summary>
		/// Tax, OthTax and Taxable are doubles and are persisted with DbType.Double.
		/// </summary>
		private Double m_tax;
		private Double m_othTax;
		private Double m_taxable;
		private Int32 m_acctDptId;

		// Constructors
		public RcEntryGJTaxDHO( )
			: base ( )
		{
		}

		/// <summary>
		/// The arguments are stored as RCGenId and LineNum.
		/// </summary>
		public RcEntryGJTaxDHO( Int32 rCGenId, Int16 lineNum )
			: base ( )
		{
			m_rCGenId = rCGenId;
			m_lineNum = lineNum;
		}

		// Properties
		public Int32 RCGenId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_rCGenId;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_rCGenId = value;
			}
		}
		public Int16 LineNum
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_lineNum;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_lineNum = value;
			}
		}
		public Int32 AcctId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_acctId;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_acctId = value;
			}
		}
		public Int32 TaxAuth
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_taxAuth;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_taxAuth = value;
			}
		}
		public Int32 TaxCode
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_taxCode;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_taxCode = value;
			}
		}
		public MODULES Type
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_type;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_type = value;
			}
		}
		public Double Tax
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_tax;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_tax = value;
			}
		}
		public Double OthTax
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_othTax;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_othTax = value;
			}
		}
		public Double Taxable
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_taxable;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_taxable = value;
			}
		}
		public Int32 AcctDptId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return m_acctDptId;
			}

			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				m_acctDptId = value;
			}
		}

		// Unique Key
		public override KeyInfoBase Key
		{
			get
			{
				// A new key is built from the current properties on each read, so changing RCGenId
				// or LineNum changes the key; RCGenId 12 with LineNum 3 gives RCGenLTKey(12, 3).
				return new KeyInfo<RCGenLTKey>(new RCGenLTKey(RCGenId, LineNum));
			}
		}

		// Methods
		public override Boolean Equals( Object o )
		{
			// Only once the base comparison succeeds is o cast to this type, and that cast throws
			// if o is of some other type.
			if ( !base.Equals( o ) )
			{
				return false;
			}

			RcEntryGJTaxDHO other = (RcEntryGJTaxDHO) o;
			// Doubles are compared by exact value here, so a Tax of 0.1 + 0.2 does not equal a
			// stored 0.3.
			if ( !Object.Equals( m_rCGenId, other.m_rCGenId ) ||
				!Object.Equals( m_lineNum, other.m_lineNum ) ||
				!Object.Equals( m_acctId, other.m_acctId ) ||
				!Object.Equals( m_taxAuth, other.m_taxAuth ) ||
				!Object.Equals( m_taxCode, other.m_taxCode ) ||
				!Object.Equals( m_type, other.m_type ) ||
				!Object.Equals( m_tax, other.m_tax ) ||
				!Object.Equals( m_othTax, other.m_othTax ) ||
				!Object.Equals( m_taxable, other.m_taxable ) ||
				!Object.Equals( m_acctDptId, other.m_acctDptId ) )
			{
				return false;
			}
			return true;
		}
		public override Int32 GetHashCode()
		{
			// The fields added in this class take no part in the hash.
			return base.GetHashCode();
		}
		public override object Clone( )
		{
			// Every field of this class is a value type, and nothing is copied beyond what
			// base.Clone returns.
			RcEntryGJTaxDHO dho = (RcEntryGJTaxDHO) base.Clone( );

			return dho;
		}
	}
}
