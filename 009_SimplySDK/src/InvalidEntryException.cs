/*
 * Defines the exception raised when a value given for a field fails validation, carrying either a
 * default message or one the caller supplies.
 */
namespace SimplySDK
{
    public class InvalidEntryException : SDKException
    {
        public InvalidEntryException()
            : base("The value you are attempting to set for this field is invalid.")
        {
        }

        public InvalidEntryException(string message)
            : base(message)
        {
        }
    }
}
