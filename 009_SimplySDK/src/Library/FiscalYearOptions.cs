namespace SimplySDK.Library
{
    /// <summary>
    /// The fiscal years a report's date range offers (DateRange.FiscalYear): 1000 this year,
    /// 1001 last year.
    /// </summary>
    public enum FiscalYearOptions
    {
        CurrentYear = 1000,
        PreviousYear = 1001
    }
}
