using System;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Exception indicating that a retrieval from QuickBooks is not returning a valid output response to indicate an error condition.
    /// </summary>
    [Serializable]
    public class QBLoadingErrorException : FrameworkException
    {
        /// <summary>
        /// Constructor with a message
        /// </summary>
        /// <param name="message">Message, printed in trace mode</param>
        public QBLoadingErrorException(string message) : base(message)
        {
        }
    }
}
