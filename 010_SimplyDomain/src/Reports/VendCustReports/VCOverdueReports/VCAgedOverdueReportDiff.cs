/*
 * Abstract base that gathers the members that vary between the aged and overdue VC report
 * variants: age periods, resource IDs, labels, factories, report info creation, history and
 * lookups. Subclasses supply nearly all members. The base itself only assembles the age period
 * array, points drill-down info at a ledger, and caches the invoice and prepayment captions.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Reports.VendCustReports;
using Simply.Domain.MiscFeatures;
using Simply.Domain.Reports.ListReports;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.VCOverdueReports
{
	/// <summary>
	/// Aged Report Diff
	/// </summary>
	public abstract class VCAgedOverdueReportDiff
	{
		#region Properties

		/// <summary>
		/// Builds a new three-element array on each read, in the order period 1, 2, 3, so callers
		/// may change it without affecting the subclass values.
		/// </summary>
		public int[] AgePeriods
		{
			get
			{
				return new int[] { AgePeriod1, AgePeriod2, AgePeriod3 };
			}
		}

		public abstract int AgePeriod1 { get; }

		public abstract int AgePeriod2 { get; }

		public abstract int AgePeriod3 { get; }

		public abstract string VCAgeDetSortString1ResId { get; }

		public abstract string VCAgeDetSortString2ResId { get; }

		public abstract string VCAgedOverduePrepaidResId { get; }

		public abstract VCRptSumFactory VCRptSumFactory { get; }

		public abstract VCRptDetFactory VendCustRptDetFactory { get; }

		#endregion

		#region Functions

		public abstract int GetReportTypeID();

		/// <summary>
		/// Takes the drill-down info from the subclass and points it at the given ledger ID; the
		/// subclass must return a non-null object.
		/// </summary>
		public Framework.Domain.Reports.DrillDownInfo CreateDrillDownToDetailInfo(int ledgerID)
		{
			DrillDownInfo info = CreateDrillDownToDetailInfo();
			info.DrillToID = ledgerID;
			return info;
		}

		#endregion

		#region Abstract

		public abstract string TotalUnpaidInvoicesLabel { get; }

		public abstract string TotalDepositsLabel { get; }

		public abstract string InvoiceNotIncludedLabel { get; }

		public abstract string GetReportOptionsTitle();

		public abstract Framework.Domain.Reports.ReportInfo CreateSummaryReportInfo(VCOverdueReportOptions option);

		public abstract Framework.Domain.Reports.ReportInfo CreateDetailReportInfo(VCOverdueReportOptions option);

		public abstract Support.APARLedgerSelectCategory CreateSelectCategory(ReportOptionsModel opt, int inactiveCheckBoxID);

		/// <summary>
		/// Only the first call loads from the Vencenag resource group; later calls return the
		/// cached caption even when given a different lookupId.
		/// </summary>
		protected string CacheAndGetInvoice(string lookupId)
		{
			if (m_invoice == null)
			{
				m_invoice = SimplyLanguage.Instance.GetString("Vencenag", lookupId);
			}

			return m_invoice;
		}

		protected string CacheAndGetPrepayment(string lookupId)
		{
			if (m_prepayment == null)
			{
				m_prepayment = SimplyLanguage.Instance.GetString("Vencenag", lookupId);
			}

			return m_prepayment;
		}

		/// <summary>
		/// Caption caches filled on first use by the two methods above; they stay null until then.
		/// </summary>
		private string m_prepayment;
		private string m_invoice;


		protected abstract DrillDownInfo CreateDrillDownToDetailInfo();

		public abstract DrillDownVCAgedDetail CreateDrillDownToAgedDetailInfo();
		public abstract string InvoiceType { get; }

		public abstract string PrepaymentDeposit
		{
			get;
		}

		#endregion

		public abstract bool IsReady
		{
			get;
		}

		public abstract VendCustHistory History
		{
			get;
		}

		public abstract string UnpaidInvoiceTotal
		{
			get;
		}

		public abstract string DepositTotal
		{
			get;
		}

		public abstract string UnpaidInvoiceSummary
		{
			get;
		}

		public abstract string DepositSummary
		{
			get;
		}

		public abstract MODULES GetModuleID { get; }

		public abstract SIMPLY_BOOK_ID OrderBookId { get; }

		public abstract string GetChequeSource(int chqId);

		/// <summary>
		/// The ref parameter lets implementations hand back a PO number along with the result.
		/// </summary>
		public abstract bool isOrderCleared(int orderId, ref string PONum);
	}
}
