/*
 * A single settable flag, NoPenEarn, for employee payroll reports.
 */
namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public interface IPenEarnings
    {
        bool NoPenEarn { get; set; }
    }
}
