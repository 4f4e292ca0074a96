/*
 * Edition-specific income statement options, each overriding only the capability flags its edition
 * changes and inheriting the rest. Every class here turns off suppression of subgrouped accounts.
 * Premium, and Enterprise through it, enables footer and collapse-groups customization and a
 * fourth comparative. The consolidated options enable the same three and drop history. Basic and
 * Lite make notes depend on the accountant edition, and Lite also drops history.
 */
namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class IncomeStatementReportOptionsModelPremium : IncomeStatementReportOptionsModel
    {
        public IncomeStatementReportOptionsModelPremium()
            : base()
        {
        }

        #region Customization

        public override bool HasFooterCustomization
        {
            get { return true; }
        }

        // Suppress subgrouped accts not in Premium Ed
        public override bool CanSuppressSubGroupAccts
        {
            get { return false; }
        }

        public override bool HasCollapseGroupsCustomization
        {
            get { return true; }
        }

        protected override bool HasComparative4
        {
            get { return true; }
        }
        #endregion Customization
    }

    /// <summary>
    /// Inherits every Premium override; its two own overrides return the same values Premium does.
    /// </summary>
    public class IncomeStatementReportOptionsModelEnterprise : IncomeStatementReportOptionsModelPremium
    {
        public IncomeStatementReportOptionsModelEnterprise()
            : base()
        {
        }

        #region Customization

        public override bool CanSuppressSubGroupAccts
        {
            get { return false; }
        }

        public override bool HasCollapseGroupsCustomization
        {
            get { return true; }
        }

        #endregion Customization
    }

    /// <summary>
    /// Declared internal, unlike the other edition classes here, so it cannot be named outside its
    /// assembly.
    /// </summary>
    internal class IncomeStatementReportOptionsModelBasic : IncomeStatementReportOptionsModel
    {
        public IncomeStatementReportOptionsModelBasic()
            : base()
        {
        }

        #region Customization

        /// <summary>
        /// Notes are available only when AccountantEdFactoryDomain reports the accountant edition.
        /// </summary>
        public override bool CanShowNotes
        {
            get { return AccountantEdFactoryDomain.Instance.AccountantEdition; }
        }

        // Suppress subgrouped accts not in Premium Ed
        public override bool CanSuppressSubGroupAccts
        {
            get { return false; }
        }

        #endregion Customization
    }

    public class IncomeStatementReportOptionsModelConsd : IncomeStatementReportOptionsModel
    {
        public IncomeStatementReportOptionsModelConsd()
            : base()
        {
        }

        protected override bool HasHistory
        {
            get { return false; }
        }

        protected override bool HasComparative4
        {
            get { return true; }
        }

        #region Customization
        public override bool HasFooterCustomization
        {
            get { return true; }
        }

        // Suppress subgrouped accts not in Premium Ed
        public override bool CanSuppressSubGroupAccts
        {
            get { return false; }
        }

        public override bool HasCollapseGroupsCustomization
        {
            get { return true; }
        }
        #endregion Customization
    }

    public class IncomeStatementReportOptionsModelLite : IncomeStatementReportOptionsModel
    {
        public IncomeStatementReportOptionsModelLite()
            : base()
        {
        }

        protected override bool HasHistory
        {
            get { return false; }
        }
        #region Customization
        public override bool CanShowNotes
        {
            get { return AccountantEdFactoryDomain.Instance.AccountantEdition; }
        }

        public override bool CanSuppressSubGroupAccts
        {
            get { return false; }
        }
        #endregion Customization
    }
}
