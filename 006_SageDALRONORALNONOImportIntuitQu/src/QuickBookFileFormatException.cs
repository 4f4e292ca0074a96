using System;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Exception indicating that a data file is not one the readers recognise or support.
    /// </summary>
    [Serializable]
    public class QuickBookFileFormatException : FrameworkException
    {
        /// <summary>
        /// Constructor with a message
        /// </summary>
        /// <param name="message">Message, printed in trace mode</param>
        public QuickBookFileFormatException(string message) : base(message)
        {
        }
    }
}
