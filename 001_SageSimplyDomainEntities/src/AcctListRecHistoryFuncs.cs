/*
 * Adds to the partial AcctListRecHistory entity a test of whether this history account belongs in
 * a history selection.
 */
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{	
	/// <summary>
	/// This entity object represents the AcctListRecHistory party for the table
	/// </summary>
	public partial class AcctListRecHistory : TransientEntity
	{
        public bool GLHistAcctIncludeInHistSel( AccountGroup group, DataTypes.AccountType currType )
        {
            // A current-earnings match returns true before the postable and group checks, so such
            // accounts pass even if they fail those.
            if (currType.IsCurrentEarningAccount() && this.AccountType.IsCurrentEarningAccount())
                return true;

            // Non-postable accounts are excluded whatever their group.
            if ( !this.AccountType.IsPostable())
                return false;

            // The record's group is resolved from its account number through the shared
            // AccountRanges instance.
            return Entities.AccountRanges.Instance.GetAccountGroup(this.AcctNum).IsSameGroup(group);
        }
	}
}
