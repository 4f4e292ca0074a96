/*
 * Declares a lookup that returns the variance account number for one inventory item ID.
 */
using Sage.Simply.DataTypes;

namespace Simply.Domain.Journals.JournalSupport
{
    public interface ISetVarianceAccount
    {
        IAcctNum GetVarianceAccount(int inventID);
    }
}
