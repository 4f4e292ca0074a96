/*
 * Holds per-project budget revenue and expense for one period, filled by
 * ProjectBudgetDetailAmountsDLO. Equals and GetHashCode both use all four fields.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	public class ProjectBudgetDetailAmountsDHO : TransientDHO
	{
		private int m_lPrjId;

		public int lPrjId
		{
			get { return m_lPrjId; }
			set { m_lPrjId = value; }
		}


		private double m_dBgtRev;

		public double dBgtRev
		{
			get { return m_dBgtRev; }
			set { m_dBgtRev = value; }
		}


		private double m_dBgtExp;

		public double dBgtExp
		{
			get { return m_dBgtExp; }
			set { m_dBgtExp = value; }
		}
		private short m_nPeriod;

		public short nPeriod
		{
			get { return m_nPeriod; }
			set { m_nPeriod = value; }
		}


		public override bool Equals(object o)
		{
			if (o == null)
				return (false);
			if (Object.ReferenceEquals(this, o))
				return (true);
			if (this.GetType() != o.GetType())
				return (false);
			ProjectBudgetDetailAmountsDHO other = (ProjectBudgetDetailAmountsDHO)o;

			// Revenue and expense are compared with exact double equality.
			if ((m_lPrjId != other.m_lPrjId) ||
				(m_dBgtRev != other.m_dBgtRev) ||
				(m_dBgtExp != other.m_dBgtExp) ||
				(m_nPeriod != other.m_nPeriod))
				return (false);

			return (true);
		}

		/// <summary>
		/// Hash code is derived from the compared fields.
		/// </summary>
		public override int GetHashCode()
		{
			// With every field zero the hash is 17 times 31 to the fourth power, 15699857, which
			// is small enough not to wrap. Larger field values wrap silently under unchecked.
			unchecked
			{
				int hash = 17;
				hash = (hash * 31) + m_lPrjId.GetHashCode();
				hash = (hash * 31) + m_dBgtRev.GetHashCode();
				hash = (hash * 31) + m_dBgtExp.GetHashCode();
				hash = (hash * 31) + m_nPeriod.GetHashCode();
				return (hash);
			}
		}
	}
}
