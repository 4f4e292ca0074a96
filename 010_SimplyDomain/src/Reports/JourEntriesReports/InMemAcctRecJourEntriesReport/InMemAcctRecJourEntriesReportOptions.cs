/*
 * Holds the options for an in-memory account reconciliation journal report: the journal edit being
 * shown, the reconciliation summary, the report date and a derived foreign-currency flag.
 * Assigning SummaryInfo is what computes ShowForeign. It must therefore be set before the report
 * info reads that flag to hide or show the foreign amount column.
 */
using System;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.JourEntriesReports.InMemAcctRecJourEntriesReport
{
	public class InMemAcctRecJourEntriesReportOptions : JourEntriesReportOptionsBase
	{
		private JourEdit m_jourEdit;
		private BRSum  m_brSummaryInfo;
		private DateTime? m_rptDate = null;
		private bool m_showForeign;

		public override bool IsInMemoryReport
		{
			get
			{
				return true;
			}
		}

		public JourEdit JourEdit
		{
			get
			{
				return m_jourEdit;
			}
			set
			{
				m_jourEdit = value;
			}
		}

		public BRSum SummaryInfo
		{
			get
			{
				return m_brSummaryInfo;
			}
			set
			{
				m_brSummaryInfo = value;

				CurrencyInfo rc=null;
				AccountListRecMgr.Instance.IsForeignAccount(m_brSummaryInfo.AcctNum, ref rc);
				// ShowForeign is true only when the company uses multiple currencies and the
				// summary's account is not a home-currency account. It has no setter and is
				// recomputed on each assignment of SummaryInfo.
				m_showForeign = (CompOther.Instance.UseMultiCurr&&!rc.IsHome);
			}
		}

		public DateTime? ReportDate
		{
			get
			{
				return m_rptDate;
			}
			set
			{
				m_rptDate = value;
			}
		}

		public bool ShowForeign
		{
			get
			{
				return m_showForeign;
			}
		}

		protected override int CreateReportTypeID()
		{
			return 0;
		}

		protected override ReportInfo CreateDefaultReportInfo()
		{
			return new InMemAcctRecJourEntriesReportInfo(this);
		}

		public override void CopyFromAnotherModel(ReportOptionsModel other)
		{
			InMemAcctRecJourEntriesReportOptions source = (InMemAcctRecJourEntriesReportOptions)other;
			m_jourEdit = source.m_jourEdit.Clone() as JourEdit;
			m_brSummaryInfo = source.m_brSummaryInfo.Clone() as BRSum;
			m_rptDate = source.m_rptDate;
			m_showForeign = source.m_showForeign;
			base.CopyFromAnotherModel(other);
		}
	}
}
