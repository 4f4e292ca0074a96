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

        /// <summary>
        /// Throws an ArgumentNullException naming the value when it is null.
        /// </summary>
        public static void NotNullPrecondition(string name, object value)
        {
            if (value == null)
                throw new ArgumentNullException(name);
        }

        /// <summary>
        /// Throws an ArgumentOutOfRangeException unless the index names a report year: 1000 (this year),
        /// 1001 (last year) or a two-digit history set.
        /// </summary>
        public static void IsValidReportYearIndex(int yearIndex)
        {
            if (yearIndex != 1000 && yearIndex != 1001 && (yearIndex < 0 || yearIndex > 99))
                throw new ArgumentOutOfRangeException("yearIndex");
        }
    }
}
