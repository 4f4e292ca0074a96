namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
    /// <summary>
    /// This event handler is made to allow components to respond to the beginning and the end of a batch property change
    /// </summary>
    /// <param name="sender">Component/Item/Widget raising the event.</param>
    /// <param name="args">the event args providing context to the event</param>
    public delegate void BatchPropertyChangeEventHandler(object sender, BatchPropertyChangeEventArgs args);


    /// <summary>
    /// This enumeration is used by the BatchPropertyChangeEventArgs to signal more context for the current phase
    /// </summary>
    public enum BatchSequence
    {
        /// <summary>
        /// Used when no specific order of operation can be determined
        /// </summary>
        None = 0,

        /// <summary>
        /// Used when this is the first property to be set of presumably many
        /// </summary>
        First = 1,

        /// <summary>
        /// Used when this is just an intermediate property being set, but not the first or the last
        /// </summary>
        Middle = 2,

        /// <summary>
        /// Used when this is the final time the component needs to prepare for a batch property change situation
        /// </summary>
        Last = 3
    }

}
