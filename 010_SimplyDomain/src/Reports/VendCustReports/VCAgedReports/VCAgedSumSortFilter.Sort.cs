namespace Simply.Domain.Reports.VendCustReports.VCAgedReports
{
    public partial class VCAgedSumSortFilter
    {
        /// <summary>
        /// The sort/filter field IDs of the aged summary report. DEFAULT (-1) is the default sort the
        /// builder maps to the name; the others are numbered as the overdue summary numbers its fields.
        /// </summary>
        public enum Sort : short
        {
            DEFAULT = -1,
            NAME = 1,
            BALOWE = 2,
            CURRENT = 3,
            AGE1 = 4,
            AGE2 = 5,
            AGE3 = 6
        }
    }
}
