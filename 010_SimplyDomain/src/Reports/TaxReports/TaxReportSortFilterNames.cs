namespace Simply.Domain.Reports.TaxReports
{
    /// <summary>
    /// The resource files and keys the tax sort filters read: display strings from rpt_options,
    /// filter SQL from NET_sbl_filter. Each constant is the name the resource lookup takes.
    /// </summary>
    public partial class TaxDetailReportSortFilter
    {
        private const string RPT_OPTIONS = "rpt_options";
        private const string NET_SBL_FILTER_SPEC = "NET_sbl_filter";
        private const string SBL_RPTFLTR_TAX_NAME = "SBL_RPTFLTR_TAX_NAME";
        private const string SBL_RPTFLTR_TAX_INVOICE = "SBL_RPTFLTR_TAX_INVOICE";
        private const string SBL_RPTFLTR_TAX_DATE = "SBL_RPTFLTR_TAX_DATE";
        private const string SBL_RPTFLTR_TAX_TAXABLEEXCLUDE = "SBL_RPTFLTR_TAX_TAXABLEEXCLUDE";
        private const string SBL_RPTFLTR_TAX_TAXES = "SBL_RPTFLTR_TAX_TAXES";
        private const string SBL_RPTFLTR_TAX_TAXABLEINCLUDE = "SBL_RPTFLTR_TAX_TAXABLEINCLUDE";
        private const string SBL_RPTFLTR_TAX_OTHERTAXES = "SBL_RPTFLTR_TAX_OTHERTAXES";
        private const string SBL_RPTFLTR_TAX_TOTAL = "SBL_RPTFLTR_TAX_TOTAL";
        private const string SBL_RPTSORTDEF_GSTQST = "SBL_RPTSORTDEF_GSTQST";
    }

    public partial class TaxSummaryReportSortFilter
    {
        private const string RPT_OPTIONS = "rpt_options";
        private const string NET_SBL_FILTER_SPEC = "NET_sbl_filter";
        private const string SBL_RPTFLTR_TAX_TAXABLEEXCLUDE = "SBL_RPTFLTR_TAX_TAXABLEEXCLUDE";
        private const string SBL_RPTFLTR_TAX_TAXES = "SBL_RPTFLTR_TAX_TAXES";
        private const string SBL_RPTFLTR_TAX_TAXABLEINCLUDE = "SBL_RPTFLTR_TAX_TAXABLEINCLUDE";
        private const string SBL_RPTFLTR_TAX_OTHERTAXES = "SBL_RPTFLTR_TAX_OTHERTAXES";
        private const string SBL_RPTFLTR_TAX_TOTAL = "SBL_RPTFLTR_TAX_TOTAL";
        private const string SBL_RPTSORTDEF_GSTQST = "SBL_RPTSORTDEF_GSTQST";
    }

    /// <summary>
    /// The tax codes the tax report treats apart (TaxReportData.TaxCode), as TaxCode numbers them.
    /// </summary>
    public static class TaxCodeEnum
    {
        public const int TAXCODE_ADJUSTMENT_CLAIMED = Sage.Simply.Domain.Entities.TaxCode.TAXCODE_ADJUST;
        public const int TAXCODE_PRE90 = Sage.Simply.Domain.Entities.TaxCode.TAXCODE_PRE90;
        public const int TAXCODE_EXCHANGE_ROUNDING_60 = Sage.Simply.Domain.Entities.TaxCode.TAXCODE_EXCHROUND;
        public const int TAXCODE_ADJUSTMENT_NOT_CLAIMED = Sage.Simply.Domain.Entities.TaxCode.TAXCODE_ADJNONREF;
    }

    /// <summary>
    /// Tax statuses (TaxReportData.Status), as TaxStatus numbers them.
    /// </summary>
    public static class TaxStatusEnum
    {
        public const short SIM_TAX_STATUS_TAXABLE = (short)Sage.Simply.DataTypes.TaxStatus.TAX_TAXABLE;
        public const short SIM_TAX_STATUS_NONTAXABLE = (short)Sage.Simply.DataTypes.TaxStatus.TAX_NONTAXABLE;
        public const short SIM_TAX_STATUS_EXEMPT = (short)Sage.Simply.DataTypes.TaxStatus.TAX_EXEMPT;
    }

    /// <summary>
    /// The module of a tax line (TaxReportData.Module): purchases are the vendor module.
    /// </summary>
    public static class TaxModuleEnum
    {
        public const short SIM_TAX_MOD_PURCH = (short)Sage.Simply.DataTypes.MODULES.VEN;
    }
}
