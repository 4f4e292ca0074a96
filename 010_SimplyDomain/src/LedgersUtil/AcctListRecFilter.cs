/*
 * Filters account list records and validates typed account numbers, for example when building the
 * account choices for journal entry. A record must pass four checks in order: the base inactive
 * check, a postable-only check, a currency check and an account range check. Range checking is
 * skipped whenever the range flags are 0.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;

namespace Simply.Domain.LedgersUtil
{
	/// <summary>
	/// Custom AcctListRecFilter for Journal Entry
	/// </summary>
	public class AcctListRecFilter : ListRecFilter
	{
		private bool m_postableOnly;
		private bool m_homeOnly = false;
		private CurrencyInfo m_currency;
		private int m_rangeFlags = AccountGroup.AllClassFlag();

		#region Constructors

		/// <summary>
		/// AcctListRecFilter Constructor
		/// </summary>
		public AcctListRecFilter(bool includeInactive) : base(includeInactive)
		{
			// This constructor sets the range flags to 0, which makes IsValidRange accept every
			// account.
			m_rangeFlags = 0;
		}

		public AcctListRecFilter(bool includeInactive, bool postableOnly, int rangeFlag)
			: base(includeInactive)
		{
			m_postableOnly = postableOnly;
			m_rangeFlags = rangeFlag;
		}

		public AcctListRecFilter(bool includeInactive, bool postableOnly, int rangeFlag, bool homeOnly)
			: this(includeInactive, postableOnly, rangeFlag)
		{
			m_homeOnly = homeOnly;
		}

		#endregion
		
		/// <summary>
		/// Currency the accounts must be in
		/// </summary>
		public CurrencyInfo Currency
		{
			get { return m_currency; }
			set { m_currency = value; }
		}

		protected bool HomeOnly
		{
			get { return m_homeOnly; }
			set { m_homeOnly = value; }
		}

		protected bool PostableOnly
		{
			get { return m_postableOnly; }
			set { m_postableOnly = value; }
		}

		protected int RangeFlags
		{
			get { return m_rangeFlags; }
			set { m_rangeFlags = value; }
		}

		#region Override Methods

		/// <summary>
		/// The currency rule applies only to foreign accounts when multi-currency is on. HomeOnly
		/// rejects every such account. A set Currency rejects accounts whose currency ID differs
		/// from it, and a null Currency accepts any of them. Home-currency accounts are never
		/// rejected by this rule.
		/// </summary>
		public override bool IsValidListRecToFill(ListRec listRec)
		{
			// The parent class will check the inactive flag.
			if (base.IsValidListRecToFill(listRec) == false)
				return false;

			AccountListRec accRec = (AccountListRec)listRec;

			// Ref #3804
			if (m_postableOnly && accRec.AccountType.IsPostable() == false)
				return false;

			// Handle Currency criteria
			if (CompOther.Instance.UseMultiCurr && !accRec.Currency.IsHome)
			{
				if (m_homeOnly)
					return false;
				else if ((m_currency != null) && (m_currency.ID != accRec.Currency.ID))
					return false;
			}
			
			// Handle range rule
			if (!IsValidRange(accRec.AcctNum, false))
				return false;

			return true;
		}

		public override bool ValidatingInput(string input)
		{
			// Input of the wrong length skips the range check and is accepted here.
			if (!AcctNum.IsCorrectLength(input))
			{
				return true;
			}

			AcctNum acctNum = AcctNum.SetFromString(input);
			if (!IsValidRange(acctNum, true))
				return false;

			return true;
		}

		#endregion

		public bool IsValidRange(AcctNum acctNum, bool postMsg)
		{
			if (m_rangeFlags == 0)
				return true;

			// The account must lie within the valid ranges in general and also within the ranges
			// chosen by m_rangeFlags. The message is posted only when postMsg is true, which
			// ValidatingInput passes and list filling does not.
			if (AccountRanges.Instance.IsAcctInValidRange(acctNum) &&
				AccountRanges.Instance.IsAcctInValidRange(acctNum, m_rangeFlags))
			{
				return true;
			}
			else
			{
				if (postMsg)
				{
					AccountRanges.Instance.PostRangeMessage(m_rangeFlags, SimplyLanguage.Instance.GetString("Alert", "ALRTLINKEDOUTOFRANGE"));
				}
				return false;
			}
		}
	}
}
