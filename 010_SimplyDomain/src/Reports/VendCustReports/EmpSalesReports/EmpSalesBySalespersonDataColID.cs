namespace Simply.Domain.Reports.VendCustReports.EmpSalesReports
{
    /// <summary>
    /// Column IDs of the sales-by-salesperson detail reports, as the builders name them; they are the
    /// IDs EmpSalesBySalespersonDetReportColumns gives its eight columns (slot 1 holds the part code
    /// in the by-customer form).
    /// </summary>
    public enum EmpSalesBySalespersonDataColID
    {
        JournalDate = EmpSalesBySalespersonDetReportColumns.Date,
        PartNo = EmpSalesBySalespersonDetReportColumns.Customer,
        TransType = EmpSalesBySalespersonDetReportColumns.Source,
        QtyInDispUnit = EmpSalesBySalespersonDetReportColumns.Quantity,
        SalesUnit = EmpSalesBySalespersonDetReportColumns.Unit,
        Sales = EmpSalesBySalespersonDetReportColumns.Sales,
        Cost = EmpSalesBySalespersonDetReportColumns.COGS,
        Profit = EmpSalesBySalespersonDetReportColumns.Profit
    }
}
