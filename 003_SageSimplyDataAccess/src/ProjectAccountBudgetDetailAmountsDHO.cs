/*
 * Holds one budget row per project, account, department, amount type and period, filled by
 * ProjectAccountBudgetDetailAmountsDLO. Equals and GetHashCode use the same six fields, so equal
 * instances hash alike and can serve as dictionary keys.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	public class ProjectAccountBudgetDetailAmountsDHO : TransientDHO
	{
		private int m_lPrjId;

		public int lPrjId
		{
			get { return m_lPrjId; }
			set { m_lPrjId = value; }
		}

		private int m_lAcctId;

		public int lAcctId
		{
			get { return m_lAcctId; }
			set { m_lAcctId = value; }
		}


		private int m_lDptId;

		public int lDptId
		{
			get { return m_lDptId; }
			set { m_lDptId = value; }
		}


		private double m_dBgtAmt;

		public double dBgtAmt
		{
			get { return m_dBgtAmt; }
			set { m_dBgtAmt = value; }
		}


		private short m_nAmtType;

		public short nAmtType
		{
			get { return m_nAmtType; }
			set { m_nAmtType = value; }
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
			ProjectAccountBudgetDetailAmountsDHO other = (ProjectAccountBudgetDetailAmountsDHO)o;

			// A single differing field makes the rows unequal, and the double amount is compared
			// exactly.
			if ((m_lPrjId != other.m_lPrjId)
				|| (m_lAcctId != other.m_lAcctId)
				|| (m_lDptId != other.m_lDptId)
				|| (m_dBgtAmt != other.m_dBgtAmt)
				|| (m_nAmtType != other.m_nAmtType)
				|| (m_nPeriod != other.m_nPeriod))
				return (false);

			return (true);
		}

		/// <summary>
		/// Hash code is derived from the compared fields.
		/// </summary>
		public override int GetHashCode()
		{
			// unchecked lets the multiply-and-add wrap instead of throwing, even in a checked
			// build. With every field zero the hash is 17 times 31 to the sixth power,
			// 15087562577, which wraps to -2092306607.
			unchecked
			{
				int hash = 17;
				hash = (hash * 31) + m_lPrjId.GetHashCode();
				hash = (hash * 31) + m_lAcctId.GetHashCode();
				hash = (hash * 31) + m_lDptId.GetHashCode();
				hash = (hash * 31) + m_dBgtAmt.GetHashCode();
				hash = (hash * 31) + m_nAmtType.GetHashCode();
				hash = (hash * 31) + m_nPeriod.GetHashCode();
				return (hash);
			}
		}
	}
}
