namespace Sage.Simply.Common
{
    /// <summary>
    /// A method that handles simple events.
    /// </summary>
    public delegate void SimplyEventHandler();

    /// <summary>
    /// A method that handles events that transmit additional arguments.
    /// </summary>
    public delegate void SimplyEventHandlerWithArgs(SimplyEventArgs args);

    /// <summary>
    /// A method that handles events that transmit an additionnal argument whose type is int.
    /// </summary>
    public delegate void SimplyEventHandlerWithIntArg(int arg);
}
