namespace Simply.Domain.Reports.TimeBilling.TBReports
{
    /// <summary>
    /// The groupings a time and billing report offers (TBOptions.CategoryGroupBy, the ids
    /// TBOptions.CreateFromGroupingID reads).
    /// </summary>
    public enum TBGroupByAll : short
    {
        Date = 1,
        Employees = 3,
        Customers = 4
    }
}
