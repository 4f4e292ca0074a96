using Sage.Simply.Domain.Entities;

namespace Simply.Domain.LedgersUtil
{
    /// <summary>Account class flags (AccountGroup) the account list filters are limited to.</summary>
    public enum EtchedActTypes
    {
        /// <summary>Asset accounts (for the inventory asset lists).</summary>
        AIVALID = AccountGroup.qASSET
    }
}
