namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Column groups a DLO can select, fill and update by. Group 0 holds all fields, the only
    /// group the DLOs support.
    /// </summary>
    public enum GroupNumbers
    {
        None = 0
    }
}
