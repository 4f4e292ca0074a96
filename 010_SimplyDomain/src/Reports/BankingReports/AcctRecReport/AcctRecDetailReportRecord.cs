/*
 * Wraps one row of the account reconciliation detail report and adds display values computed from
 * the base record's fields: a status text, a section heading, a total label and a column that
 * shows an amount only for deposits. The report framework reads these by name through
 * GetPropertyValue, which handles the four added names itself and passes any other name to the
 * base record. AmtTypeHeading and AmtTypeTotalLabel branch the same way: journal entries split on
 * income versus expense, asset accounts split checkbook payments by section type, other accounts
 * split checkbook payments by amount type, and anything else yields an empty string.
 */
using System;
using System.Text;

using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;

using Simply.Domain.Utility;

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
	#region Version 16.0
	[Serializable]
	public class AcctRecDetailReportRecord : AcctRecDetailReportRecordBase
	{
		/// <summary>
		/// Storage for GroupedDep; none of the computed properties in this class read it.
		/// </summary>
		bool m_bGroupedDep;

		/// <summary>
		/// Builds the record from summary info plus detail row data; the currency id is passed to
		/// the base unchanged.
		/// </summary>
		public AcctRecDetailReportRecord(AcctRecSumInfoRptData acctrecsuminfoRptData, AcctRecDetRptData acctrecdetRptData, int currencyId)
			: base(acctrecsuminfoRptData, acctrecdetRptData, currencyId)
		{
		}

		/// <summary>
		/// Builds the record from summary info plus summary journal-entry data instead of detail
		/// data.
		/// </summary>
		public AcctRecDetailReportRecord(AcctRecSumInfoRptData acctrecsuminfoRptData, AcctRecSumJERptData acctrecsumJERptData, int currencyId)
			: base(acctrecsuminfoRptData, acctrecsumJERptData, currencyId)
		{
		}

		public string Status
		{
			get
			{
				// Regular journal entries and deposits get their status from Posted and the dates;
				// every other entry type maps its session status code instead.
				if (this.EntryType == (int)BR_EntryType.REG_JOUR_ENTY || this.EntryType == (int)BR_EntryType.DEPOSIT)
				{
					if (Posted)
					{
						// A posted entry dated after the statement end gets the same outstanding
						// text that BK_OUTSTD produces below, not the recorded text.
						if (SimplyBaseDate.IsGreaterThan(JourDate, StatEnd))
						{
							return SimplyLanguage.Instance.GetString("Brec", "BROUTSTD");
						}
						return SimplyLanguage.Instance.GetString("Brec", "BR_RECORDED");
					}
					return SimplyLanguage.Instance.GetString("Brec", "BR_NOTRECORDED");
				}
				else
				{
					switch (nSessStatus)
					{
						case (int)SessionStatus.BK_CLEARED: return SimplyLanguage.Instance.GetString("Brec", "BRCLR");
						case (int)SessionStatus.BK_DEP_ERR: return SimplyLanguage.Instance.GetString("Brec", "BRDEPERR");
						case (int)SessionStatus.BK_PMT_ERR: return SimplyLanguage.Instance.GetString("Brec", "BRPMTERR");
						case (int)SessionStatus.BK_NSF: return SimplyLanguage.Instance.GetString("Brec", "BRNSF");
						case (int)SessionStatus.BK_REV_ERR: return SimplyLanguage.Instance.GetString("Brec", "BRREV");
						case (int)SessionStatus.BK_VOID: return SimplyLanguage.Instance.GetString("Brec", "BRVOID");
						case (int)SessionStatus.BK_ADJMT: return SimplyLanguage.Instance.GetString("Brec", "BRADJMENT");
						case (int)SessionStatus.BK_OUTSTD: return SimplyLanguage.Instance.GetString("Brec", "BROUTSTD");
						// Unrecognised session status codes give an empty string, so the status
						// cell is left blank.
						default: return string.Empty;
					}
				}
			}
		}

		public bool GroupedDep
		{
			get { return m_bGroupedDep; }
			set { m_bGroupedDep = value; }
		}

		public string AmtTypeHeading
		{
			get
			{
				// For journal entries, account type and section are ignored, and any amount type
				// other than INCOME gets the expense heading.
				if (this.EntryType == (int)BR_EntryType.REG_JOUR_ENTY)
				{
					if (this.AmtType == (int)BR_AmtType.INCOME)
						return SimplyLanguage.Instance.GetString("Brec", "BR_INCOME");
					else
						return SimplyLanguage.Instance.GetString("Brec", "BR_EXPENSE");
				}

				// For asset accounts, only checkbook payments get a heading, chosen by section
				// type; other entry types fall through to the empty string at the end.
				if (this.AcctType == (int)Account_Type.ASSET)
				{
					//Recorded only
					if (this.SectionType == (int)BR_SectionType.RECORDED && this.EntryType == (int)BR_EntryType.CHKBK_PMT)
					{
						if (this.AmtType == (int)BR_AmtType.INCOME)
							return SimplyLanguage.Instance.GetString("Brec", "BRDEPOSITS_RECORDED"); ;
						return SimplyLanguage.Instance.GetString("Brec", "BRWITHDRAWALS_RECORDED");
					}

					if (this.SectionType == (int)BR_SectionType.OSTD_BEFORE_END_OF_STMT && this.EntryType == (int)BR_EntryType.CHKBK_PMT)
					{
						if (this.AmtType == (int)BR_AmtType.INCOME)
							return SimplyLanguage.Instance.GetString("Brec", "BROSTDDEPOSITS"); ;
						return SimplyLanguage.Instance.GetString("Brec", "BROSTDWITHDRAWALS");
					}

					if (this.SectionType == (int)BR_SectionType.OSTD_AFTER_END_OF_STMT && this.EntryType == (int)BR_EntryType.CHKBK_PMT)
					{
						// The two after-statement headings are format strings, and the statement
						// end date is inserted in report date format.
						if (this.AmtType == (int)BR_AmtType.INCOME)
							return string.Format(SimplyLanguage.Instance.GetString("Brec", "BROSTDDEPOSITSAFTER"),
								ReportMiscUtil.GetReportDateFormat(StatEnd));
						return string.Format(SimplyLanguage.Instance.GetString("Brec", "BROSTDWITHDRAWALSAFTER"),
							ReportMiscUtil.GetReportDateFormat(StatEnd));
					}
				}
				else
				{
					// For non-asset accounts, section type is ignored: INCOME checkbook payments
					// use the debits heading and all others use the credits heading.
					if (this.EntryType == (int)BR_EntryType.CHKBK_PMT)
					{
						if (this.AmtType == (int)BR_AmtType.INCOME)
							return SimplyLanguage.Instance.GetString("Brec", "BRDEBITS_RECORDED");
						return SimplyLanguage.Instance.GetString("Brec", "BRCREDITS_RECORDED");
					}
				}
				return "";
			}
		}

		public string AmtTypeTotalLabel
		{
			get
			{
				// A header-only row shows the group heading rather than a total caption.
				if (this.IsGroupHeaderOnly == true)
				{
					return AmtTypeHeading;
				}
				// Branches in the same order and on the same conditions as AmtTypeHeading, using
				// the matching total resource keys, so a change to one property normally needs the
				// same change in the other.
				if (this.EntryType == (int)BR_EntryType.REG_JOUR_ENTY)
				{
					if (this.AmtType == (int)BR_AmtType.INCOME)
						return SimplyLanguage.Instance.GetString("Brec", "BRINCOME_TOTAL");
					else
						return SimplyLanguage.Instance.GetString("Brec", "BREXPENSE_TOTAL");
				}

				if (this.AcctType == (int)Account_Type.ASSET)
				{
					if (this.SectionType == (int)BR_SectionType.RECORDED && this.EntryType == (int)BR_EntryType.CHKBK_PMT)
					{
						if (this.AmtType == (int)BR_AmtType.INCOME)
							return SimplyLanguage.Instance.GetString("Brec", "BRTOTAL_DEPOSITS_RECORDED");
						return SimplyLanguage.Instance.GetString("Brec", "BRTOTAL_WITHDRAWALS_RECORDED");
					}
					if (this.SectionType == (int)BR_SectionType.OSTD_BEFORE_END_OF_STMT && this.EntryType == (int)BR_EntryType.CHKBK_PMT)
					{
						if (this.AmtType == (int)BR_AmtType.INCOME)
							return SimplyLanguage.Instance.GetString("Brec", "BRTOTAL_OSTD_DEPOSITS"); ;
						return SimplyLanguage.Instance.GetString("Brec", "BRTOTAL_OSTD_WITHDRAWALS");
					}
					if (this.SectionType == (int)BR_SectionType.OSTD_AFTER_END_OF_STMT && this.EntryType == (int)BR_EntryType.CHKBK_PMT)
					{
						if (this.AmtType == (int)BR_AmtType.INCOME)
							return string.Format(SimplyLanguage.Instance.GetString("Brec", "BRTOTAL_OSTDDEPOSITSAFTER"),
								ReportMiscUtil.GetReportDateFormat(StatEnd));
						return string.Format(SimplyLanguage.Instance.GetString("Brec", "BRTOTAL_OSTDWITHDRAWALSAFTER"),
							ReportMiscUtil.GetReportDateFormat(StatEnd));
					}
				}
				else
				{
					if (this.EntryType == (int)BR_EntryType.CHKBK_PMT)
					{
						if (this.AmtType == (int)BR_AmtType.INCOME)
							return SimplyLanguage.Instance.GetString("Brec", "BRTOTAL_DEBITS_RECORDED");
						return SimplyLanguage.Instance.GetString("Brec", "BRTOTAL_CREDITS_RECORDED");
					}
				}
				return "";
			}
		}

		public override Money BlankZeroCol
		{
			get
			{
				// Deposits show their own Amount here; every other entry type shows zero in the
				// record's currency (CurrId).
				if (EntryType == (int)BR_EntryType.DEPOSIT)
				{
					return Amount;
				}
				return new Money(0, CurrId);
			}
		}

		public override object GetPropertyValue(string property)
		{
			// Names are matched exactly and case-sensitively; any name not listed here is resolved
			// by the base record.
			switch (property)
			{
				case "Status":
					return this.Status;
				case "AmtTypeHeading":
					return this.AmtTypeHeading;
				case "AmtTypeTotalLabel":
					return this.AmtTypeTotalLabel;
				case "BlankZeroCol":
					return this.BlankZeroCol;
			}
			return base.GetPropertyValue(property);
		}
	}
	#endregion



}
