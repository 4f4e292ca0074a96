namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Small conversions the DLOs use when filling a DHO from a reader.
    /// </summary>
    internal static class DLOUtil
    {
        /// <summary>
        /// A byte flag column read as a boolean: any value other than 0 is true.
        /// </summary>
        public static bool GetBoolean(byte value)
        {
            return value != 0;
        }
    }
}
