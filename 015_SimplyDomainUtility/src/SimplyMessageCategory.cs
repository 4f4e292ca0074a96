namespace Simply.Domain.Utility
{
    /// <summary>
    /// The string resource files an alert's text is read from (SimplyMessage's resourceFile).
    /// </summary>
    public static class SimplyMessageCategory
    {
        public const string Alert = "Alert";
        public const string Journal = "Journal";
        public const string TimeSlip = "TimeSlip";
    }
}
