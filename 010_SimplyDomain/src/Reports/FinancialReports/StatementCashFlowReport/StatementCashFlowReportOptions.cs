namespace Simply.Domain.Reports.FinancialReports.StatementCashFlowReport
{
    /// <summary>
    /// The cash-flow statement's options as each edition's factory (VersionFactoryDomain) creates them.
    /// Every edition takes the base options as they are.
    /// </summary>
    public class StatementCashFlowReportOptionsBasic : StatementCashFlowReportOptionsBase
    {
    }

    public class StatementCashFlowReportOptionsPrem : StatementCashFlowReportOptionsBase
    {
    }

    public class StatementCashFlowReportOptionsPro : StatementCashFlowReportOptionsBase
    {
    }

    /// <summary>The consolidated edition's factory (VersionFactoryBridge) creates these; it takes the base options too.</summary>
    public class StatementCashFlowReportOptionsConsd : StatementCashFlowReportOptionsBase
    {
    }
}
