namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    /// <summary>
    /// Column IDs of the employee summary, in the order EmployeeSumRptBuilder creates them: the
    /// info label and data, then the income label and amount, then the deduction label and amount.
    /// An employee's header row shows its name under Category and the SIN and birth date captions
    /// and values in COL2 to COL5.
    /// </summary>
    public enum EMPSUMY_COLUMNS
    {
        Category = 0,
        Column1 = 1,
        COL2 = 2,
        COL3 = 3,
        COL4 = 4,
        COL5 = 5
    }
}
