using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.PayrollReports.RemittanceReports
{
    /// <summary>The payroll liabilities the remittance report orders specially, by deduction setting ID.</summary>
    public enum PayLiability : short
    {
        Ei = DeductPrlSetting.Ei,
        Pension = DeductPrlSetting.Cpp
    }

    /// <summary>Payroll liability items the remittance report picks out.</summary>
    public static class PAY_LIAB_TYPE
    {
        /// <summary>The income tax deduction: its remittance rows carry the gross income note.</summary>
        public const int TAX_ITEM = DeductPrlSetting.TaxCan;
    }
}
