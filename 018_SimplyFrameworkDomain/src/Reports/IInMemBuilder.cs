namespace Simply.Framework.Domain.Reports
{
    /// <summary>
    /// Marks a report builder whose data is held in memory (an entry not yet posted) rather than
    /// read from the company file.
    /// </summary>
    public interface IInMemBuilder
    {
    }
}
