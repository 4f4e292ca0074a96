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
    public class TSLineByInvtAndStatusFilter : TSLineByStatusFilter
    {
        /// <summary>
        /// Sets the filter parameters.
        /// </summary>
        /// <param name="recId">The transaction id of the billable time slips.</param>
        /// <param name="billable"><see langword="true"/> if billable tslines should be included, <see langword="false"/> otherwise.</param>
        /// <param name="nonBillable"><see langword="true"/> if nonbillable tslines should be included, <see langword="false"/> otherwise.</param>
        /// <param name="noCharge"><see langword="true"/> if no charge tslines should be included, <see langword="false"/> otherwise.</param>
        public TSLineByInvtAndStatusFilter(int recId, bool billable, bool nonBillable, bool noCharge)
            : base(recId, billable, nonBillable, noCharge)
        {
        }

        /// <summary>
        /// The template takes two slots: {0} is the transaction id and {1} is the OR-joined status
        /// test built by the base class.
        /// </summary>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Read from the NET_sbl_filter resource set, not sbl_sql like the status piece.
            string filterStr = DALResourceManager.GetSQLString("NET_sbl_filter", "SBL_SQLSELECT_TIMESLIP_INVENT");

            // The status string is never empty, because the base constructor turns "nothing
            // selected" into "everything selected".
            return String.Format(CultureInfo.InvariantCulture,
                                 filterStr, RecId, BuildTSStatusString());
        }
    }
}
