/*
 * Holds one row of per-account amounts (an ID, an account number, an amount and a foreign amount)
 * that FinancialStateAcctAmtDLO creates and fills column by column. Equals compares all four
 * fields by value.
 */
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	public class FinancialStateAcctAmtDHO : TransientDHO
	{
		// Private members
		private int m_ID;
		private int m_AcctNum;
		private double m_Amount;
        private double m_ForeignAmount;

		// Properties
		public int ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}

		public int AcctNum
		{
			get { return m_AcctNum; }
			set { m_AcctNum = value; }
		}

		public double Amount
		{
			get { return m_Amount; }
			set { m_Amount = value; }
		}

        public double ForeignAmount
        {
            get { return m_ForeignAmount; }
            set { m_ForeignAmount = value; }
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

			// Requires the exact same runtime type, so an instance of a derived type never equals
			// an instance of this type, even with identical fields.
			if (this.GetType() != o.GetType())
			{
				return false;
			}

			FinancialStateAcctAmtDHO that = (FinancialStateAcctAmtDHO)o;

			// The doubles are compared exactly with !=, so 0.1 + 0.2 and 0.3 differ, and a NaN
			// amount makes two separate objects unequal.
			if (this.m_ID != that.m_ID ||
				this.m_AcctNum != that.m_AcctNum ||
				this.m_Amount != that.m_Amount ||
                this.m_ForeignAmount != that.m_ForeignAmount)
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
