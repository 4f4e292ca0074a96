/*
 * Filters accounts by a bit-flag qualification. Assigning QualificationValue maps some bits onto
 * base filter options: postable only, range flags and home only. IsValidListRecToFill then applies
 * the base checks and IsQuialifiedForEnter handles the remaining bits. Flags combine; for example,
 * qPOSTABLE|qASSET is 9. A value of 0 accepts every record that passes the base checks.
 */
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.LedgersUtil
{
	/// <summary>
	/// Summary description for AcctEnterListFilter.
	/// </summary>
	public class AcctEnterListFilter : AcctListRecFilter
	{
		#region Constants
		/// <summary>
		/// Each constant is a distinct bit so the constants can be combined with |.
		/// </summary>
		public const int qPOSTABLE						= 1;
		public const int qINVENTORY						= 2;
		public const int qNONINVENT						= 4;
		public const int qASSET							= 8;
		public const int qLIAB							= 16;
		public const int qEQUITY						= 32;
		public const int qREVENUE						= 64;
		public const int qEXPENSE						= 128;
		public const int qSUBSIDIARY					= 256;
		public const int qNONINTEGRATION				= 512;
		public const int qCREDITASSET					= 1024;
		public const int qNONCREDITASSET				= 2048;
		public const int qSHOWHOMEACCT					= 4096;
		public const int qCREDITPAY						= 8192;
		public const int qBANKCASH						= 16384;
		public const int qTAXTRACK						= 32768;
		public const int qACCTANTGL						= 65536;
		public const int qBANK							= 131072;
		#endregion

		private int m_qualification;

		public AcctEnterListFilter(int qualify)
			: base(false)
		{
			QualificationValue = qualify;
		}

		public AcctEnterListFilter(bool includeInactive, int qualify)
			: base(includeInactive)
		{
			QualificationValue = qualify;
		}

		public int QualificationValue
		{
			get {return m_qualification;}
			set
			{
				// The setter only turns options on. A later value without these bits does not
				// clear PostableOnly, RangeFlags or HomeOnly set earlier.
				m_qualification = value;
				if ((m_qualification & qPOSTABLE) != 0)
				{
					PostableOnly = true;
				}
				if ((m_qualification & qASSET) != 0)
				{
					RangeFlags |= qASSET;
				}
				if ((m_qualification & qLIAB) != 0)
				{
					RangeFlags |= qLIAB;
				}
				if ((m_qualification & qEQUITY) != 0)
				{
					RangeFlags |= qEQUITY;
				}
				if ((m_qualification & qREVENUE) != 0)
				{
					RangeFlags |= qREVENUE;
				}
				if ((m_qualification & qEXPENSE) != 0)
				{
					RangeFlags |= qEXPENSE;
				}
		
				if ((m_qualification & qSHOWHOMEACCT) != 0)
				{
					HomeOnly = true;
				}
			}
		}

		public override bool IsValidListRecToFill(ListRec listRec)
		{
			if (!base.IsValidListRecToFill(listRec))
				return false;

			// The record is cast to AccountListRec, so other ListRec types throw.
			return IsQuialifiedForEnter((AccountListRec) listRec);
		}

		private bool IsInventoryAccount(AccountListRec acct)
		{
			return (acct.Invent || acct.InvBld);
		}

		private bool IsInventoryAssetAccount(AccountListRec acct)
		{
			return IsInventoryAccount(acct) && AccountRanges.Instance.IsAssetAcct(acct.AcctNum);
		}

		private bool IsLinkedAccountNotBankCash(AccountListRec acct)
		{
			// True for a linked account that is not in the bank/cash class of its group.
			return (!AccountRanges.Instance.GetAccountGroup(acct.AcctNum).IsAcctBankCashClass(acct.AcctClass) &&
				LinkedAccounts.Instance.IsLinkedAccount(acct.AcctNum));
		}

		private bool IsQuialifiedForEnter(AccountListRec acct)
		{
			bool acctAnt = false;
			// qACCTANTGL is read first and only relaxes the non-inventory and subsidiary checks
			// below.
			if ((m_qualification & qACCTANTGL) != 0)
				acctAnt = true;

			if (m_qualification == 0)
				return true;

			// qINVENTORY takes precedence. When it is set, the non-inventory, credit,
			// home-currency and bank checks in the else branch are all skipped.
			if ((m_qualification & qINVENTORY) != 0)
			{
				if (!IsInventoryAssetAccount(acct))
					return false;
			}
			else
			{
				if ((m_qualification & qNONINVENT) != 0)
				{
					// qACCTANTGL lets inventory asset accounts through qNONINVENT.
					if (!acctAnt && IsInventoryAssetAccount(acct))
							return false;
				}
				else if ((m_qualification & qCREDITASSET) != 0)
				{
					// qCREDITASSET accepts non-inventory asset accounts, excluding linked accounts
					// unless they are bank/cash.
					if (IsInventoryAccount(acct) || !AccountRanges.Instance.IsAssetAcct(acct.AcctNum))
						return false;
					if (IsLinkedAccountNotBankCash(acct))
						return false;
				}
				else if ((m_qualification & qCREDITPAY) != 0)
				{
					if (IsInventoryAccount(acct) || !AccountRanges.Instance.IsAssOrLiaOrEquAcct(acct.AcctNum))
						return false;
					if (IsLinkedAccountNotBankCash(acct))
						return false;
				}

				// The home-currency check applies only when multiple currencies are on.
				if ((m_qualification & qSHOWHOMEACCT) != 0 && CompOther.Instance.UseMultiCurr)
				{
					if (!acct.Currency.IsHome || (IsInventoryAccount(acct) && AccountRanges.Instance.IsAssOrLiaOrEquAcct(acct.AcctNum)))
						return false;
				}

				// When both bank bits are set, qBANKCASH wins over qBANK.
				if((m_qualification & qBANKCASH) != 0)
				{
					if(!AccountRanges.Instance.GetAccountGroup(acct.AcctNum).IsAcctBankCashClass(acct.AcctClass))
						return false;
				}
				else if((m_qualification & qBANK) != 0)
				{
					if(!AccountRanges.Instance.GetAccountGroup(acct.AcctNum).IsAcctBankClass(acct.AcctClass))
						return false;
				}
			}

			if ((m_qualification & qSUBSIDIARY) != 0)
			{
				// With qCREDITASSET only the receivable and advance accounts are excluded.
				// Otherwise linked control accounts are excluded unless qACCTANTGL is set.
				if ((m_qualification & qCREDITASSET) != 0)
				{
					if (acct.AcctNum.EqualsNumAsID(LinkedAccounts.Instance.AccountReceivable) || 
						acct.AcctNum.EqualsNumAsID(IncomePrlSettings.Instance.AdvancedReceivable))
						return false;
				}
				else if (!acctAnt && LinkedAccounts.Instance.IsLinkedControlAccounts(acct.AcctNum))
					return false;
			}

			if ((m_qualification & qTAXTRACK) != 0)
			{
				// Tax tracking needs a postable asset or liability account.
				if (!AccountRanges.Instance.IsAssOrLiaAcct(acct.AcctNum) || !acct.AccountType.IsPostable())
					return false;
			}

			if ((m_qualification & qNONINTEGRATION) != 0 && LinkedAccounts.Instance.IsLinkedAccount(acct.AcctNum))
				return false;

			// Excludes asset accounts flagged as Credit.
			if ((m_qualification & qNONCREDITASSET) != 0 && acct.Credit && AccountRanges.Instance.IsAssetAcct(acct.AcctNum))
				return false;

			return true;
		}
	}
}
