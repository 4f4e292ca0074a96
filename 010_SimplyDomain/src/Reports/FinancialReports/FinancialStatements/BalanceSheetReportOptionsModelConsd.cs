/*
 * Balance sheet options for consolidated reports: no currency revaluation and no history, with
 * footer and collapse-groups customization turned on.
 */
using Simply.Domain;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Sage.Simply.InteropToLegacy;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.Simply.Domain.Entities.Support;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	public class BalanceSheetReportOptionsModelConsd : BalanceSheetReportOptionsModel, IFinancialCurrencyExchangeRatesOption
	{
		public BalanceSheetReportOptionsModelConsd()
		{
		}

		public override bool CanRevalueCurrencies
		{
			get { return false; }
		}

		public override bool HasFooterCustomization
		{
			get { return true; }
		}
		public override bool HasCollapseGroupsCustomization
		{
			get { return true; }
		}

		protected override bool HasHistory
		{
			get { return false; }
		}
		/// <summary>
		/// Raises a stop alert and returns false, skipping base validation, when any subsidiary
		/// account is unmapped. Base validation runs only when every subsidiary account is mapped.
		/// </summary>
		public override bool ValidateOptions()
		{
			if (!SAReport.AreAllSubsidiaryAccountsMapped())
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.AlertAccountsNotMapped, "WizConsolidate", "WIZCONALRTSUBACCTSNOTMAP"));
				return false;
			}

			return base.ValidateOptions();
		}
	}
}
