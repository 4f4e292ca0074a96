/*
 * Holds one row of an amount tied to an account's internal ID and an account-department ID, in
 * home and foreign currency, as filled by FinancialStateDeptAmtDLO. Equals compares all four
 * fields by value.
 */
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	public class FinancialStateDeptAmtDHO : TransientDHO
	{
		// Private members
		private int m_lIntrnalId;
		private int m_lAcctDptId;
		private double m_dAmount;
		private double m_dAmountFor;

		// Properties
		public int lIntrnalId
		{
			get { return m_lIntrnalId; }
			set { m_lIntrnalId = value; }
		}

		public int lAcctDptId
		{
			get { return m_lAcctDptId; }
			set { m_lAcctDptId = value; }
		}

		public double dAmount
		{
			get { return m_dAmount; }
			set { m_dAmount = value; }
		}

		public double dAmountFor
		{
			get { return m_dAmountFor; }
			set { m_dAmountFor = value; }
		}

		// Methods
		public override bool Equals(object o)
		{
			if (o == null)
			{
				return false;
			}

			if (object.ReferenceEquals(this, o))
			{
				return true;
			}

			// An exact runtime type match is required, so a derived-type instance with the same
			// values is still unequal.
			if (this.GetType() != o.GetType())
			{
				return false;
			}

			FinancialStateDeptAmtDHO that = (FinancialStateDeptAmtDHO)o;

			// Doubles are compared exactly, so rounding differences or a NaN amount make two
			// separate objects unequal.
			if (this.m_lIntrnalId != that.m_lIntrnalId ||
				this.m_lAcctDptId != that.m_lAcctDptId ||
				this.m_dAmount != that.m_dAmount ||
				this.m_dAmountFor != that.m_dAmountFor)
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
