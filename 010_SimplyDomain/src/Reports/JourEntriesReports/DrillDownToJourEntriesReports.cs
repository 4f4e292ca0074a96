/*
 * Describes a drill-down into the journal entries report, limited either to a date range or to a
 * journal number range within a fiscal year. The constructors choose the mode (m_byJourDate), the
 * book id and the range; the book id comes either straight from the caller or from a module and
 * journal type through GetReportBookType. The project allocation flag is computed last in each
 * constructor because GetShowProjAlloc reads RptBookId. When the report opens, CreateReportOptions
 * sets only the book id, GetReportOptions can copy the range from options when none was given, and
 * InitializeDrillToWithDrillFrom writes every field into the target options. CanAccess checks
 * permission and the fiscal year's data before deferring to the base.
 */
using System;
using System.Text;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports;
using Simply.Domain.Reports.Support;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Common;
using System.Data;
using System.Data.OleDb;
using Simply.Domain;
using Simply.Domain.Utility;


namespace Simply.Domain.Reports.JourEntriesReports
{
	#region Version 16.0
	/// <summary>
	/// Journal Entries Drill to Report
	/// Allows the user to create a drillTo by passing in a journal number and date, or range of journals and fiscal year.
	/// </summary>
	public class DrillDownToJourEntriesReports : DrillDownToReport
	{
		private bool m_byJourDate;
		/// <summary>
		/// Records whether ShowForeign was ever assigned, so an unset value never overwrites the
		/// target's foreign-amount option.
		/// </summary>
		private bool m_setShowForeign;
		private bool m_showForeign;
		private bool m_showProjAllocation;
		/// <summary>
		/// Minus one is also the value GetReportBookType returns for a module it does not map.
		/// </summary>
		Sage.Simply.Common.SIMPLY_BOOK_ID m_rptBookId = (Sage.Simply.Common.SIMPLY_BOOK_ID) (-1);
		int m_fiscalYear = 1000;
		DateTime? m_startDate = null;
		DateTime? m_endDate = null;
		/// <summary>
		/// A start number of -1, together with no start date, tells GetReportOptions that no range
		/// was supplied.
		/// </summary>
		int m_startNum = -1;
		int m_finishNum = -1;

		public DrillDownToJourEntriesReports()
		{
		}

		/// <summary>
		/// Report book type selected by JourType and JourEntries
		/// </summary>
		/// <param name="module"></param>
		/// <param name="jourType"></param>
		public DrillDownToJourEntriesReports(MODULES module, JOURNALTYPES jourType,
			DateTime? startDate, DateTime? endDate)
		{
			// The date-range constructors set m_byJourDate to true and leave the journal numbers
			// at -1.
			m_rptBookId = GetReportBookType(module, jourType);
			m_byJourDate = true;
			m_startDate = startDate;
			m_endDate = endDate;
			// Must come after the book id is assigned, because GetShowProjAlloc checks RptBookId.
			m_showProjAllocation = GetShowProjAlloc();
		}

		/// <summary>
		/// Report book type must accept enum from IDM
		/// </summary>
		/// <param name="rptBookId"></param>
		public DrillDownToJourEntriesReports(SIMPLY_BOOK_ID rptBookId,
			DateTime? startDate, DateTime? endDate)
		{
			m_rptBookId = rptBookId;
			m_byJourDate = true;
			m_startDate = startDate;
			m_endDate = endDate;
			m_showProjAllocation = GetShowProjAlloc();
		}

		public DrillDownToJourEntriesReports(MODULES module, JOURNALTYPES jourType,
			int startJNum, int finishJNum, int fiscalYear)
		{
			m_rptBookId = GetReportBookType(module, jourType);
			// The number-range constructors set m_byJourDate to false and leave the dates null.
			m_byJourDate = false;
			m_startNum = startJNum;
			m_finishNum = finishJNum;
			m_fiscalYear = fiscalYear;
			m_showProjAllocation = GetShowProjAlloc();
		}

		public DrillDownToJourEntriesReports(SIMPLY_BOOK_ID rptBookId, int startJNum,
			int finishJNum, int fiscalYear)
		{
			m_rptBookId = rptBookId;
			m_byJourDate = false;
			m_startNum = startJNum;
			m_finishNum = finishJNum;
			m_fiscalYear = fiscalYear;
			m_showProjAllocation = GetShowProjAlloc();
		}

		public DrillDownToJourEntriesReports(SIMPLY_BOOK_ID rptBookId,
			int startJNum, int finishJNum)
		{
			m_rptBookId = rptBookId;
			m_byJourDate = false;
			m_startNum = startJNum;
			m_finishNum = finishJNum;
			// This overload leaves the fiscal year at its field default.
			m_showProjAllocation = GetShowProjAlloc();
		}

		/// <summary>
		/// A single journal is a number range whose start and finish are the same number, within
		/// the fiscal year that contains the date; both dates are also set to that date.
		/// </summary>
		public DrillDownToJourEntriesReports(SIMPLY_BOOK_ID rptBookId,
			int journalNumber, DateTime? date)
			: this(rptBookId, journalNumber, journalNumber)
		{
			m_fiscalYear = Company.Instance.GetFiscalYearFromDate(date);
			m_startDate = date;
			m_endDate = date;
		}

		public DrillDownToJourEntriesReports(SIMPLY_BOOK_ID rptBookId,
			int journalNumber, DateTime? date, int ITRecId)
			: this(rptBookId, journalNumber, date)
		{
			m_fiscalYear = Company.Instance.GetFiscalYearFromDate(date);
			m_startDate = date;
			m_endDate = date;
			// With multiple currencies in use, foreign amounts are shown when the loaded record's
			// currency differs from the home currency; if the load fails, ShowForeign stays unset.
			if (CompOther.Instance.UseMultiCurr == true)
			{
				ITRec it = new ITRec(ITRecId);
				if (it.Load())
				{
					ShowForeign = !(it.CurIdUsed == CompOther.Instance.HomeCurrencyID);
				}
			}
		}

		/// <summary>
		/// Only if this is false or true will we try to set it in initializeDown
		/// </summary>
		public bool ShowForeign
		{
			get { return m_showForeign; }
			// Assigning the value also marks it as set, which InitializeDrillToWithDrillFrom
			// checks.
			set { m_showForeign = value; m_setShowForeign = true; }
		}

		public SIMPLY_BOOK_ID RptBookId
		{
			get { return m_rptBookId; }
			set { m_rptBookId = value; }
		}

		public bool ByJourDate
		{
			get { return m_byJourDate; }
			set { m_byJourDate = value; }
		}

		public int FiscalYear
		{
			get { return m_fiscalYear; }
			set { m_fiscalYear = value; }
		}

		public DateTime? StartDate
		{
			get { return m_startDate; }
			set { m_startDate = value; }
		}

		public DateTime? EndDate
		{
			get { return m_endDate; }
			set { m_endDate = value; }
		}

		public int StartNum
		{
			get { return m_startNum; }
			set { m_startNum = value; }
		}

		public int FinishNum
		{
			get { return m_finishNum; }
			set { m_finishNum = value; }
		}

		public bool ShowProjAllocation
		{
			get { return m_showProjAllocation; }
			set { m_showProjAllocation = value; }
		}

		public override string StatusString
		{
			get { return SimplyLanguage.Instance.GetString("Status", "STAT_DD_JNUM"); }
		}

		/// <summary>
		/// Copy dates, book id and FiscalYear from drilled from to us
		/// </summary>
		/// <param name="drillFrom"></param>
		/// <returns></returns>
		public override ReportOptionsModel GetReportOptions(ReportOptionsModel drillFrom)
		{
			JourEntriesReportOptions options = base.GetReportOptions(drillFrom) as JourEntriesReportOptions;
			// Copies the range only from journal entries options, and only when neither a start
			// date nor a start number was supplied; a date constructor given a null start date
			// also qualifies.
			if (options != null && !m_startDate.HasValue && m_startNum == -1)
			{
				// Copy book id
				m_rptBookId = options.RptBookId;
				// Copy drill to parameters instead of default or last report this session
				m_byJourDate = options.FiscalData.ByJourDate;
				m_fiscalYear = options.FiscalData.FiscalYear;
				m_startDate = options.FiscalData.StartDate;
				m_endDate = options.FiscalData.EndDate;
				m_startNum = options.FiscalData.StartNum;
				m_finishNum = options.FiscalData.FinishNum;
				m_showProjAllocation = options.ShowProjectAlloc;
			}
			return options;
		}

		public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
		{
			JourEntriesReportOptions trgtFrmOptions = drillTo as JourEntriesReportOptions;
			// A null cast here would throw; drillTo must be JourEntriesReportOptions.
			trgtFrmOptions.RptBookId = m_rptBookId;
			trgtFrmOptions.FiscalData.ByJourDate = m_byJourDate;
			trgtFrmOptions.FiscalData.FiscalYear = m_fiscalYear;
			trgtFrmOptions.FiscalData.StartDate = m_startDate;
			trgtFrmOptions.FiscalData.EndDate = m_endDate;
			trgtFrmOptions.FiscalData.StartNum = m_startNum;
			trgtFrmOptions.FiscalData.FinishNum = m_finishNum;
			if (m_setShowForeign == true)
			{
				trgtFrmOptions.ShowForeignAmt = m_showForeign;
			}
			// Corrections and additional info are always switched on for the drilled report,
			// whatever the source showed.
			trgtFrmOptions.ShowCorrections = true;
			trgtFrmOptions.ShowAdditionalInfo = true;
			trgtFrmOptions.ShowProjectAlloc = m_showProjAllocation;
			// The receipts book turns on all four payment kinds so that no receipt is filtered
			// out.
			if (this.m_rptBookId == SIMPLY_BOOK_ID.R_POST_RCPTS)
			{
				trgtFrmOptions.ShowInvPmnt = true;
				trgtFrmOptions.ShowCreditCardPmnt = true;
				trgtFrmOptions.ShowOtherPmnt = true;
				trgtFrmOptions.ShowRemittancePmnt = true;
			}
		}

		public override bool CanAccess()
		{
			if (!CheckReportAccess(this.RptBookId, true))
			{
				return false;
			}

			// If there is no history helper or no data for the fiscal year, the user gets a
			// no-data alert and the drill-down is refused.
			ReportHistoryUtil util = ReportHistoryUtil.CreateInstance(FiscalYear);
			if (util == null || !util.ThisYearHasData)
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NO_DATA, "alert", @"ALRTNODATA"));
				return false;
			}

			return base.CanAccess();
		}

		protected override ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
		{
			// Only the book id is set here; the range and other flags are filled in by
			// InitializeDrillToWithDrillFrom.
			JourEntriesReportOptions options = VersionFactoryDomain.Instance.CreateJourEntriesReportOptions(false);
			options.RptBookId = m_rptBookId;
			return options;
		}

		private SIMPLY_BOOK_ID GetReportBookType(MODULES module, JOURNALTYPES jourType)
		{
			SIMPLY_BOOK_ID rptBookId;
			switch (module)
			{
				case MODULES.GEN: //General Journal
					if (jourType == JOURNALTYPES.REGULAR)
					{
						// Q3890: because we are using CEntryReport :: EntryReportSort, we need to use IT_Recorded book type
						rptBookId = SIMPLY_BOOK_ID.R_IT_RECORDED;
					}
					else
					{
						rptBookId = SIMPLY_BOOK_ID.R_SYS_ENTYS;
					}
					break;
				// Time and Billing maps to R_VI_RECORD, the book for which GetShowProjAlloc turns
				// project allocation off.
				case MODULES.TIM: //Time and Billing
					rptBookId = SIMPLY_BOOK_ID.R_VI_RECORD;
					break;
				// Any customer journal type other than SALES maps to the receipts book.
				case MODULES.CEN:
					if (jourType == JOURNALTYPES.SALES)
					{
						rptBookId = SIMPLY_BOOK_ID.R_SALS_INVS;
					}
					else
					{
						rptBookId = SIMPLY_BOOK_ID.R_POST_RCPTS;
					}
					break;
				case MODULES.VEN:
					if (jourType == JOURNALTYPES.PURCHASE)
					{
						rptBookId = SIMPLY_BOOK_ID.R_PURC_INVS;
					}
					else
					{
						rptBookId = SIMPLY_BOOK_ID.R_BILL_PMTS;
					}
					break;
				case MODULES.JOURN:
					rptBookId = SIMPLY_BOOK_ID.R_DAIL_RECO;
					break;
				// Any payroll module journal type other than PAYROLL maps to R_PAY_TSLIP.
				case MODULES.MEN:
					if (jourType == JOURNALTYPES.PAYROLL)
					{
						rptBookId = SIMPLY_BOOK_ID.R_PAY_RUN;
					}
					else
					{
						rptBookId = SIMPLY_BOOK_ID.R_PAY_TSLIP;
					}
					break;
				// Unmapped modules give book id -1, the same value as the field default.
				default:
					rptBookId = (SIMPLY_BOOK_ID)(-1);
					break;
			}
			return rptBookId;
		}

		private bool GetShowProjAlloc()
		{
			// Project allocation is shown only when the version factory allows it and the book is
			// not R_VI_RECORD.
			if (!VersionFactoryDomain.Instance.ShowProjAllocInJourEntriesReports())
			{
				return false;
			}
			if (this.RptBookId == SIMPLY_BOOK_ID.R_VI_RECORD)
			{
				return false;
			}
			return true;
		}
	}
	#endregion
}
