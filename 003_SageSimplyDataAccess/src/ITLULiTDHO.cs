/*
 * Holds one tITLULiT row in memory as six field-backed properties. It also supplies a composite
 * key built from ITRecId, LineNum and TaxAuth, and an equality check that compares each field
 * after the base comparison.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	[Serializable] 
	public class ITLULiTDHO : SimplyDHO
	{
		public ITLULiTDHO()
		{}

		/// <summary>
		/// Sets only the three key parts, so Exempt, TaxAmt and DeptId keep their defaults of
		/// false, 0 and 0.
		/// </summary>
		public ITLULiTDHO(int iTRecId, short lineNum, int taxAuth)
		{
			m_iTRecId = iTRecId;
			m_lineNum = lineNum;
			m_taxAuth = taxAuth;
		}

		private int m_iTRecId;
		public int ITRecId
		{
			[DebuggerStepThrough()]
			get { return( m_iTRecId ); }
			[DebuggerStepThrough()]
			set { m_iTRecId = value;}
		}

		private short m_lineNum;
		public short LineNum
		{
			[DebuggerStepThrough()]
			get { return( m_lineNum ); }
			[DebuggerStepThrough()]
			set { m_lineNum = value;}
		}

		private int m_taxAuth;
		public int TaxAuth
		{
			[DebuggerStepThrough()]
			get { return( m_taxAuth ); }
			[DebuggerStepThrough()]
			set { m_taxAuth = value;}
		}

		private bool m_exempt;
		public bool Exempt
		{
			[DebuggerStepThrough()]
			get { return( m_exempt ); }
			[DebuggerStepThrough()]
			set { m_exempt = value;}
		}

		private double m_taxAmt;
		public double TaxAmt
		{
			[DebuggerStepThrough()]
			get { return( m_taxAmt ); }
			[DebuggerStepThrough()]
			set { m_taxAmt = value;}
		}

		private int m_deptId;
		public int DeptId
		{
			[DebuggerStepThrough()]
			get { return( m_deptId ); }
			[DebuggerStepThrough()]
			set { m_deptId = value;}
		}

		/// <summary>
		/// Builds a new key object on every read from the current property values, so changing a
		/// key property changes the key returned.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				return( new KeyInfo<KeyInfoWrapper.ITLULiTKey>( new KeyInfoWrapper.ITLULiTKey( ITRecId, LineNum, TaxAuth ) ) );
			}
		}

		/// <summary>
		/// The cast below relies on base.Equals having returned true. After that, all six fields
		/// must match.
		/// </summary>
		public override bool Equals(object o) 
		{
			if (!base.Equals(o)) return (false);
			ITLULiTDHO lhs = (ITLULiTDHO) o;
			if (!Object.Equals(this.m_iTRecId, lhs.m_iTRecId)) return(false);
			if (!Object.Equals(this.m_lineNum, lhs.m_lineNum)) return(false);
			if (!Object.Equals(this.m_taxAuth, lhs.m_taxAuth)) return(false);
			if (!Object.Equals(this.m_exempt, lhs.m_exempt)) return(false);
			if (!Object.Equals(this.m_taxAmt, lhs.m_taxAmt)) return(false);
			if (!Object.Equals(this.m_deptId, lhs.m_deptId)) return(false);
			return(true);
		}

		/// <summary>
		/// Returns only the base hash, so none of the six fields compared in Equals feed into it.
		/// </summary>
		public override int GetHashCode() 
		{
			return (base.GetHashCode());
		}

		/// <summary>
		/// Adds nothing beyond the base clone except the cast to this type.
		/// </summary>
		public override object Clone()
		{
			ITLULiTDHO dho = (ITLULiTDHO) base.Clone();
			return( dho );
		}
	}
}
