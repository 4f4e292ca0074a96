using System;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Exception indicating that a date retrieved from QuickBooks is not in the piping standard format.
    /// </summary>
    [Serializable]
    public class InvalidDateFormatException : FrameworkException
    {
        /// <summary>
        /// Constructor with no supplied date
        /// </summary>
        /// <param name="message">Message, printed in trace mode</param>
        public InvalidDateFormatException(string message) : base(message)
        {
        }
        /// <summary>
        /// Constructor with specific subject and date
        /// </summary>
        /// <param name="message">Message, printed in trace mode</param>
        /// <param name="date">Local version of date about which we are complaining.</param>
        public InvalidDateFormatException(string message, string date) : base(message)
        {
            // The date goes into the exception's Data dictionary under "DateTime", which the Date
            // property reads back from.
            this.Data.Add ("DateTime", date);
        }
        /// <summary>
        /// Date, in QuickBooks Localization, causing the exception.
        /// </summary>
        public string Date
        {
            get
            {
                // An exception built with the message-only constructor has no "DateTime" entry, so
                // Date returns an empty string instead of throwing.
                if (this.Data.Contains ("DateTime"))
                {
                    return (string)this.Data["DateTime"];
                }
                return "";
            }
        }
    }
}
