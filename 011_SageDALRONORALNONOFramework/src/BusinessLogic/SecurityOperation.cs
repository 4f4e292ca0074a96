namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
    /// <summary>
    /// This enum providing a basic set of operations that would
    /// be useful for us to have.  We want to keep this small and flexible.  Later versions
    /// could add more operations to the set, and define new ones we might not have today.
    /// </summary>
    public enum SecurityOperation
    {
        /// <summary>
        /// The load operation.
        /// </summary>
        Load,

        /// <summary>
        /// The save operation.
        /// </summary>
        Save,

        /// <summary>
        /// The delete operation.
        /// </summary>
        Delete,

        /// <summary>
        /// The name SimplyEntity uses for the load operation.
        /// </summary>
        Read = Load
    }
}
