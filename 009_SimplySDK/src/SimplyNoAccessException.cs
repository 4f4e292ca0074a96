/*
 * Exception for a field change or call that is refused because of permission, lock or record
 * state.
 */
namespace SimplySDK
{
    public class SimplyNoAccessException : SDKException
    {
        public SimplyNoAccessException()
            : base("The field you are trying to change or function you are calling is not accessible under current circumstance.")
        {
        }
    }
}
