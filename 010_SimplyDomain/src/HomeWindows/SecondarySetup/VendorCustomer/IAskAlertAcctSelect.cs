/*
 * One-method contract that takes an AcctSelectModel and returns a bool result.
 */
namespace Simply.Domain.HomeWindows.SecondarySetup.VendorCustomer
{
    public interface IAskAlertAcctSelect
    {
        bool GetAccountSelection(AcctSelectModel model);
    }
}
