using Simply.Domain.Reports.VendCustReports.VCOverdueReports;

namespace Simply.Domain.Reports.VendCustReports.VCAgedReports
{
    /// <summary>
    /// The aged reports' vendor and customer sides and detail builder as the edition factories
    /// (VersionFactoryDomain) create them: the first edition's names for the same reports.
    /// </summary>
    public class VCAgedReportDiffVendLite : VCAgedReportDiffVend
    {
    }

    public class VCAgedReportDiffCustLite : VCAgedReportDiffCust
    {
    }

    public class VCAgedDetReportBuilder : VCAgedDetReportBuilderLite
    {
        public VCAgedDetReportBuilder(VCAgedOverdueReportDiff vcDiff)
            : base(vcDiff)
        {
        }
    }
}
