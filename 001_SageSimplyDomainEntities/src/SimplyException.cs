using System;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// An error in the company data that the entities find and cannot go on from.
    /// </summary>
    [Serializable]
    public class SimplyException : ApplicationException
    {
        public SimplyException(string message)
            : base(message)
        {
        }
    }
}
