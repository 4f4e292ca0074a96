/*
 * Holds the options for consolidated financial statements: which companies to include, through a
 * ConsdFinancialCompanysCategory built around this model, and whether to show amounts only or
 * percentages, stored in ReportOptions.ComboBox1. Changing ReportOnValue refreshes the company
 * category. The OK button needs at least one selected company, and validation stops when
 * subsidiary accounts are unmapped.
 */
using Sage.Simply.Common;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Sage.Simply.InteropToLegacy;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
	public abstract class ConsdFinancialStmtReportOptions : FinancialStateReportOptionsModelBase
	{
		private CompaniesCategory m_selectCompanies;

		public ConsdFinancialStmtReportOptions()
		{
			this.m_selectCompanies = new ConsdFinancialCompanysCategory(this);
		}

		public FinancialStateReportOptionsModel.ReportOnEnum ReportOn
		{
			get { return (FinancialStateReportOptionsModel.ReportOnEnum)this.ReportOnValue; }
			set { this.ReportOnValue = (int)value; }
		}

		/// <summary>
		/// Acts only on a real change. The finally block runs PostPropertySet and refreshes the
		/// category even if PrePropertySet or the store throws. The cast succeeds because the
		/// constructor creates a ConsdFinancialCompanysCategory.
		/// </summary>
		public int ReportOnValue { get { return this.ReportOptions.ComboBox1; } set { if (this.ReportOnValue != value) { try { this.PrePropertySet("ReportOnValue", this.ReportOnValue, value); this.ReportOptions.ComboBox1 = value; } finally { this.PostPropertySet("ReportOnValue", value); (this.SelectCompanies as ConsdFinancialCompanysCategory).Refresh(); } } } }
		public CompaniesCategory SelectCompanies { get { return this.m_selectCompanies; } }

		override public bool EnableOKButton { get { return this.SelectCompanies.SelectedItemIdList.Count > 0; } }

		override protected bool HasLastYear { get { return false; } }
		override protected bool HasHistory { get { return false; } }
		override protected bool CanUseFiscalStartAsMinDate { get { return true; } }

		override public void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();
			// Defaults are amounts only, every company selected, and both parent columns on.
			this.ReportOn = FinancialStateReportOptionsModel.ReportOnEnum.AmountsOnly;
			this.SelectCompanies.SelectAll();
			this.SelectCompanies.IncludeConsolidatedParent = true;
			this.SelectCompanies.IncludeParent = true;
		}

		virtual public ListItemCollection CreateReportOnCollection()
		{
			ListItemCollection list = new ListItemCollection();
			list.AddOneDataLine(SimplyLanguage.Instance.GetString("Consolidation", "CONSHOWTYPE1"), 0);
			list.AddOneDataLine(SimplyLanguage.Instance.GetString("Consolidation", "CONSHOWTYPE2"), 1);
			return list;
		}

		public override bool ValidateOptions()
		{
			// Checked before the base validation, so unmapped subsidiary accounts raise a stop
			// alert and return false without running the base checks.
			if (!SAReport.AreAllSubsidiaryAccountsMapped())
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.GeneralError, "WizConsolidate", "WIZCONALRTSUBACCTSNOTMAP"));
				return false;
			}
			return base.ValidateOptions();
		}
	}
}
