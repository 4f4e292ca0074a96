namespace Simply.Domain.Utility
{
    /// <summary>
    /// Message box button styles, in the numbering of the system message box (OK alone is 0).
    /// Only the style the domain models name.
    /// </summary>
    public static class MsgBoxButtons
    {
        public const int OK = 0;
    }
}
