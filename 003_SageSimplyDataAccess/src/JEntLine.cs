/*
 * Abstract, serializable data holders for journal-entry lines. JEntLineDHO keeps a home amount,
 * and JEntProjLineDHO adds project, JEntId, line-number, company, foreign-amount and project-hours
 * fields. Equals chains upward: each level asks its base first and only then compares its own
 * fields, so a JEntProjLineDHO check also covers the home amount. Hashing and cloning are passed
 * straight to the base class.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	[Serializable]
	public abstract class JEntLineDHO : SimplyDHO
	{
		private double m_amount;

		public double HomeAmount
		{
			set { m_amount = value; }
			get { return m_amount; }
		}

		/// <summary>
		/// Every instance reports key value 0, as a new KeyInfo object on each read.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				return new KeyInfo< uint >( 0 );
			}
		}

		#region Equals, GetHashCode, Clone

		public override bool Equals( object o )
		{
			if( ! base.Equals( o ) )
				return false;

			// This cast throws unless o is a JEntLineDHO, so it counts on base.Equals having
			// already returned false for any other object.
			JEntLineDHO rhs = (JEntLineDHO) o;

			// Object.Equals boxes both doubles and calls double.Equals, so two NaN amounts compare
			// equal here, unlike with ==.
			if( ! Object.Equals( m_amount, rhs.m_amount ) )
				return false;

			return true;
		}

		/// <summary>
		/// Uses only the base hash, so HomeAmount cannot change it; the base class cannot see the
		/// private m_amount.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override object Clone()
		{
			JEntLineDHO clone = (JEntLineDHO) base.Clone();

			return clone;
		}

		#endregion
	}

	[Serializable]
	public abstract class JEntProjLineDHO : JEntLineDHO
	{
		private int m_prjId;
		private int m_jEntId;
		private short m_lineNumAc;
		private short m_lineNumPj;
		private double m_amountFor;
		private int m_compId;
		private int m_prjHrsId;

		public int ProjectID
		{
			set { m_prjId = value; }
			get { return m_prjId; }
		}

		public int JEntId
		{
			set { m_jEntId = value; }
			get { return m_jEntId; }
		}

		public short LineNumAc
		{
			set { m_lineNumAc = value; }
			get { return m_lineNumAc; }
		}

		public short LineNumPj
		{
			set { m_lineNumPj = value; }
			get { return m_lineNumPj; }
		}

		public double ForeignAmount
		{
			set { m_amountFor = value; }
			get { return m_amountFor; }
		}

		public int CompId
		{
			set { m_compId = value; }
			get { return m_compId; }
		}

		public int PrjHrsId
		{
			set { m_prjHrsId = value; }
			get { return m_prjHrsId; }
		}

		public override KeyInfoBase Key
		{
			get
			{
				return new KeyInfo< uint >( 0 );
			}
		}

		#region Equals, GetHashCode, Clone

		public override bool Equals( object o )
		{
			if( ! base.Equals( o ) )
				return false;

			JEntProjLineDHO rhs = (JEntProjLineDHO) o;

			if( ! Object.Equals( m_prjId, rhs.m_prjId ) )
				return false;

			if( ! Object.Equals( m_jEntId, rhs.m_jEntId ) )
				return false;

			if( ! Object.Equals( m_lineNumAc, rhs.m_lineNumAc ) )
				return false;

			if( ! Object.Equals( m_lineNumPj, rhs.m_lineNumPj ) )
				return false;

			if( ! Object.Equals( m_amountFor, rhs.m_amountFor ) )
				return false;

			if( ! Object.Equals( m_compId, rhs.m_compId ) )
				return false;

			if( ! Object.Equals( m_prjHrsId, rhs.m_prjHrsId ) )
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override object Clone()
		{
			JEntProjLineDHO clone = (JEntProjLineDHO) base.Clone();

			return clone;
		}

		#endregion
	}
}
