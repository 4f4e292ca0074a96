namespace Sage.Simply.Common.Interfaces
{
    /// <summary>
    /// Lets shared code check the active flag of any record that implements this interface.
    /// </summary>
    public interface IActiveData
    {
        /// <summary>
        /// Gets whether object is active.
        /// </summary>
        bool Active { get; }
    }
}
