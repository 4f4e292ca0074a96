/*
 * Premium variant of the GM income statement options that only turns footer customization on,
 * keeping every other GM setting from the parent.
 */
namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Support;
    using Simply.Domain.Reports.Support;

    /// <summary>
    /// Option Model for Income Statement
    /// </summary>
    public class GMIncomeStatementReportOptionsModelPremium : GMIncomeStatementReportOptionsModel
    {
        public override bool HasFooterCustomization
        {
            get
            {
                return true;
            }
        }
    }
}
