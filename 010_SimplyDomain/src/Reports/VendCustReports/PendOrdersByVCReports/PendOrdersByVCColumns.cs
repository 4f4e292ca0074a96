namespace Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports
{
    /// <summary>
    /// Column IDs the pending-orders summary builder switches on; they are the IDs
    /// PendOrdersByVCSumColumns gives its columns. Terms is no column of this report: the builder
    /// passes it as the starting indent of the name group (and then sets the indent itself), so it
    /// takes the first ID after the columns'.
    /// </summary>
    public enum PendOrdersByVCColumns
    {
        OrderNum = 0,
        Location = 1,
        OrderDate = 2,
        ShipDate = 3,
        TotalAmt = 4,
        CurrencyCode = 9,
        Terms = 11
    }
}
