/*
 * Declares an account pick whose bankOnly flag narrows the choice and which returns a bool.
 */
namespace Simply.Domain.Journals.JournalSupport
{
    public interface ISelectBankCashAccount
    {
        bool SelectBankCashAccount(bool bankOnly);
    }
}
