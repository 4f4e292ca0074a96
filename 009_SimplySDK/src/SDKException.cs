/*
 * Abstract base for the SDK's own exceptions, each built from a message string.
 */
namespace SimplySDK
{
    using System;

    public abstract class SDKException : Exception
    {
        public SDKException(string message)
            : base(message)
        {
        }
    }
}
