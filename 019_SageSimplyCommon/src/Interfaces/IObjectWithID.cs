namespace Sage.Simply.Common.Interfaces
{
    /// <summary>
    /// Lets shared code read a record's integer ID without knowing the record's concrete type.
    /// </summary>
    public interface IObjectWithID
    {
        /// <summary>
        /// Gets object's ID.
        /// </summary>
        int ID { get; }
    }
}
