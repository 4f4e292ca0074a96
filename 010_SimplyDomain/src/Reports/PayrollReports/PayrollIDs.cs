using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.PayrollReports
{
    /// <summary>
    /// Deduction IDs the payroll reports name: the deduction setting IDs (DeductPrlSetting), which
    /// key the employees' deduction sums. EI..QPIPXtra2 spans every deduction ID.
    /// </summary>
    public enum DeductIDs
    {
        EI = DeductPrlSetting.Ei,
        CPP = DeductPrlSetting.Cpp,
        /// <summary>The Quebec pension deduction, counted with CPP in the CPP/QPP totals.</summary>
        CPPQPP = DeductPrlSetting.Qpp,
        QPIPXtra2 = DeductPrlSetting.EndDeductID
    }

    /// <summary>
    /// Income IDs the payroll reports name: the income setting IDs (IncomePrlSetting), which key
    /// the employees' income sums. Wages..VacationPayDisc spans every income ID.
    /// </summary>
    public enum IncomeIDs
    {
        Wages = IncomePrlSetting.StartIncomeID,
        VacationPayDisc = IncomePrlSetting.EndIncomeID
    }

    /// <summary>Report type IDs of the payroll reports that are kept in report files.</summary>
    public static class ReportTypeID
    {
        public enum FileSpecReportTypes
        {
            ID_DEDEXP = ReportTypeIDs.DedExpReport,
            /// <summary>The deduction and expense detail report (the report centre lists it as 376).</summary>
            ID_DEDEXPDET = 376
        }
    }

    /// <summary>Report IDs of the payroll report details that have no constant in ReportTypeIDs.</summary>
    public static class ReportTypeDescriptor
    {
        /// <summary>The job category detail report (the report centre lists it as 395).</summary>
        public const int JOBCAT_DET_REPORT_REPORT_ID = 395;
    }
}
