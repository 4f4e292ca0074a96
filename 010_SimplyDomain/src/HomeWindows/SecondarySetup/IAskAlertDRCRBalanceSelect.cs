/*
 * Contract that takes a SelectDRCRBalanceModel and returns a bool plus an integer choice through
 * out.
 */
namespace Simply.Domain.HomeWindows.SecondarySetup
{
    public interface IAskAlertDRCRBalanceSelect
    {
        bool GetDRCRBalanceSelection(SelectDRCRBalanceModel model, out int choice);
    }
}
