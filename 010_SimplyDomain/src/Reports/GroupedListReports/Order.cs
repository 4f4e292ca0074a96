namespace Simply.Domain.Reports.GroupedListReports
{
    /// <summary>Sort IDs of a default sort: -1, the default sort the list reports pass (no sort field chosen).</summary>
    public static class Order
    {
        public const short SortNotRequired = -1;
    }
}
