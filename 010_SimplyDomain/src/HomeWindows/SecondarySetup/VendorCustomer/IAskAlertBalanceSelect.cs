/*
 * Contract that takes a SelectBalanceModel and returns a bool plus an int choice through out.
 */
namespace Simply.Domain.HomeWindows.SecondarySetup.VendorCustomer
{
    public interface IAskAlertBalanceSelect
    {
        bool GetBalanceSelection(SelectBalanceModel model, out int choice);
    }
}
