/*
 * Adapts the companies category for consolidated statement options. The consolidated-parent choice
 * can be edited only when ReportOn is AmountsOnly; under any other ReportOn it reads as included.
 * The three company choices use the fixed indexes 1, 2 and 3.
 */
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

using Sage.Simply.Domain.Entities;
using acct = Sage.Simply.Domain.Entities.Account;
using Sage.Simply.Common;

using Simply.Domain.Utility;
using OptionModel = Simply.Framework.Domain.Reports.ReportOptionsModel;

namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
	#region Begin Tech Prevue - ConsdCompanysCategory
	public class ConsdFinancialCompanysCategory : CompaniesCategory
	{
        public ConsdFinancialCompanysCategory(OptionModel option)
            : base(option)
		{
		}

        private ConsdFinancialStmtReportOptions ConsdFinancialStmtReportOptions
		{
            // The as cast yields null unless OptionsModel is a ConsdFinancialStmtReportOptions,
            // and EnableIncludeConsolidatedParent reads ReportOn through it.
            get { return OptionsModel as ConsdFinancialStmtReportOptions; }
		}
        public override bool EnableIncludeConsolidatedParent
        {
            get { return ConsdFinancialStmtReportOptions.ReportOn == FinancialStateReportOptionsModel.ReportOnEnum.AmountsOnly; }
        }
        public override bool IncludeConsolidatedParent
        {
            // Example: with ReportOn at ShowPercent, Enable is false, so this returns true
            // whatever value was stored through the setter.
            get { return !EnableIncludeConsolidatedParent || base.IncludeConsolidatedParent; }
            set { base.IncludeConsolidatedParent = value; }
        }

        protected override int IncludeConsolidatedParentIndex
        {
            get { return 1; }
        }

        protected override int IncludeParentIndex
        {
            get { return 2; }
        }

        protected override int IncludeOtherCompaniesIndex
        {
            get { return 3; }
        }
        
        public void Refresh()
		{
			// Posts a change with an empty property name and a null value, so no single property
			// is named.
			PostPropertySet("", null);
        }
	}	
	#endregion End Tech Prevue - ConsdCompanysCategory
}
