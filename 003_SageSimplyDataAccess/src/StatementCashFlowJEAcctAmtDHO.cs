using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// One account amount row for the cash-flow statement, in both home and foreign currency.
	/// </summary>
	public class StatementCashFlowJEAcctAmtDHO : TransientDHO
	{
		#region Fields
		private int m_ID;
		private int m_AcctNum;
		/// <summary>
		/// Amounts start at zero, so a row never filled adds nothing to a total.
		/// </summary>
		private double m_dAmount = 0;
		private double m_ForeignAmount = 0;
		private int m_lCurrncyId;
		#endregion
		#region Properties

        /// <summary>
        /// Gets or sets the acct id.
        /// </summary>
        /// <value>The acct id.</value>
        public int ID
		{
			get { return m_ID; }
            set { m_ID = value;}
		}

		/// <summary>
		/// Gets or sets the account number.
		/// </summary>
		/// <value>The account number.</value>
		public int AcctNum
		{
			get { return m_AcctNum; }
			set { m_AcctNum = value; }
		}

		/// <summary>
		/// Gets or sets the amount.
		/// </summary>
		/// <value>The amount.</value>
		public double dAmount
		{
			get { return m_dAmount; }
			set { m_dAmount = value; }
		}

		/// <summary>
		/// Gets or sets the foreign amount.
		/// </summary>
		/// <value>The foreign amount.</value>
		public double ForeignAmount
		{
			get { return m_ForeignAmount; }
			set { m_ForeignAmount = value; }
		}

		/// <summary>
		/// Gets or sets the currency ID.
		/// </summary>
		/// <value>The currency ID.</value>
		public int lCurrncyId
		{
			get { return m_lCurrncyId; }
			set { m_lCurrncyId = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"></see> is equal to the current <see cref="T:System.Object"></see>.
		/// </summary>
		/// <param name="o">The <see cref="T:System.Object"></see> to compare with the current <see cref="T:System.Object"></see>.</param>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		public override bool Equals(object o)
		{
			// Equality compares all five fields, and the amounts are compared exactly as doubles.
			if (o == null)
			{
				return false;
			}

			if (object.ReferenceEquals(this, o) == true)
			{
				return true;
			}

			// The exact runtime types must match, so a derived type never compares equal.
			if (this.GetType() != o.GetType())
			{
				return false;
			}

			StatementCashFlowJEAcctAmtDHO dho = (StatementCashFlowJEAcctAmtDHO)o;

			if (this.m_ID != dho.m_ID)
			{
				return false;
			}
			
			if (this.m_AcctNum != dho.m_AcctNum)
			{
				return false;
			}

			if (this.m_dAmount != dho.m_dAmount)
			{
				return false;
			}

			if (this.m_ForeignAmount != dho.m_ForeignAmount)
			{
				return false;
			}

			if (this.m_lCurrncyId != dho.m_lCurrncyId)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"></see>.
		/// </returns>
		public override int GetHashCode()
		{
			// The base hash is kept, so two rows that are equal by fields can still hash
			// differently.
			return base.GetHashCode();
		}
		#endregion
	}
}
