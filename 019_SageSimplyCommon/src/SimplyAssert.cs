using System;

namespace Sage.Simply.Common
{
    /// <summary>
    /// Checks the conditions a method relies on.
    /// </summary>
    public class SimplyAssert
    {
        /// <summary>
        /// Throws an InvalidOperationException with the given message when the condition is false.
        /// </summary>
        public static void Precondition(bool condition, string message)
        {
            if (!condition)
                throw new InvalidOperationException(message);
        }

        /// <summary>
        /// Throws an InvalidOperationException with the given message when the condition is false.
        /// </summary>
        public static void IsTrue(bool condition, string message)
        {
            Precondition(condition, message);
        }
    }
}
