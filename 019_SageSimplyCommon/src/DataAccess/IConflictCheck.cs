namespace Sage.Simply.Common.DataAccess
{
    /// <summary>
    /// Contains conflict resolution facilities for objects.
    /// </summary>
    public interface IConflictCheck
    {
        /// <summary>
        /// Checks if there is a conflict between objects.
        /// </summary>
        /// <param name="orig">Base object.</param>
        /// <param name="upToDate">Object to compare to.</param>
        /// <param name="dirty">Conflict resolution.</param>
        /// <param name="sharedMode">True if the data is in shared mode; false if it is exclusive.</param>
        IConflictCheck HasNoConflict(IConflictCheck orig, IConflictCheck upToDate, ref bool dirty, bool sharedMode);
    }
}
