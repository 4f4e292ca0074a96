using System;
using System.Globalization;
using System.Data;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
	/// 
    /// This class take the ID of the Transaction
    /// and returns the time slip lines for the specified Transaction
    /// </summary>
    public class TSLineByCustAndStatusFilter : TSLineByStatusFilter
    {
        /// <summary>
        /// Sets the filter parameters.
        /// </summary>
        /// <param name="recId">The transaction id of the billable time slips.</param>
        /// <param name="billable"><see langword="true"/> if billable tslines should be included, <see langword="false"/> otherwise.</param>
        /// <param name="nonBillable"><see langword="true"/> if nonbillable tslines should be included, <see langword="false"/> otherwise.</param>
        /// <param name="noCharge"><see langword="true"/> if no charge tslines should be included, <see langword="false"/> otherwise.</param>
        public TSLineByCustAndStatusFilter(int recId, bool billable, bool nonBillable, bool noCharge)
            : base(recId, billable, nonBillable, noCharge)
        {
        }

        /// <summary>
        /// The template takes two slots: {0} is the customer transaction id and {1} is the status
        /// test from BuildTSStatusString.
        /// </summary>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Read from NET_sbl_filter; only the resource key differs from the inventory variant.
            string filterStr = DALResourceManager.GetSQLString("NET_sbl_filter", "SBL_SQLSELECT_TIMESLIP_CUST");

            // Invariant culture keeps the id free of locale digit grouping.
            return String.Format(CultureInfo.InvariantCulture,
                                 filterStr, RecId, BuildTSStatusString());
        }
    }
}
