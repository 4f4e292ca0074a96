using System;
using System.Globalization;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
	/// 
    /// This abstract base class provides the looping logic for constructing 
    /// a time slip status string.
    /// </summary>
    public abstract class TSLineByStatusFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Transaction id exposed to subclasses through RecId.
        /// </summary>
        int m_recId;
        bool m_billable;
        bool m_nonBillable;
        bool m_noCharge;

        /// <summary>
        /// Sets the filter parameters.
        /// </summary>
        /// <param name="recId">The transaction id to use for the search.</param>
        /// <param name="billable"><see langword="true"/> if billable tslines should be included, <see langword="false"/> otherwise.</param>
        /// <param name="nonBillable"><see langword="true"/> if nonbillable tslines should be included, <see langword="false"/> otherwise.</param>
        /// <param name="noCharge"><see langword="true"/> if no charge tslines should be included, <see langword="false"/> otherwise.</param>
        public TSLineByStatusFilter(int recId, bool billable, bool nonBillable, bool noCharge)
        {
            // The three flags are copied first so the all-false check below sees the caller's
            // values.
            m_recId = recId;
            m_billable = billable;
            m_nonBillable = nonBillable;
            m_noCharge = noCharge;

            // With no status chosen, all three are switched on, so BuildTSStatusString always
            // returns at least one test and the {1} slot is never blank.
            if (!m_billable && !m_nonBillable && !m_noCharge)
                m_billable = m_nonBillable = m_noCharge = true;
        }

        /// <summary>
        /// Gets the transaction id for the search.
        /// </summary>
        protected int RecId
        {
            // Read-only; the id cannot change after construction.
            get { return m_recId; }
        }

        /// <summary>
        /// Constructs a status string for the specified time slip types.
        /// </summary>
        protected String BuildTSStatusString()
        {
            // Separator placed between status tests; it is added only when a test is already in
            // place, so the result never starts or ends with it.
            string filterStrOR = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_OR");
            // Get the base string from the resources
            string filterStrStatus = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TIMESLIP_STATUS");

            // This will be the finished status string
            string statusString = string.Empty;

            // Concatenate the billable
            if (m_billable)
                statusString = String.Format(CultureInfo.InvariantCulture, filterStrStatus,
                                                (int)TimeSlipStatus.BILLABLE);

            // Concatenate the non-billable
            if (m_nonBillable)
            {
                // Skips the separator when billable was off, so the non-billable test can stand
                // first.
                if (statusString.Length > 0)
                    statusString += filterStrOR;
                // Each test is the SBL_SQLSELECT_TIMESLIP_STATUS template formatted with one
                // TimeSlipStatus value.
                statusString += String.Format(CultureInfo.InvariantCulture, filterStrStatus,
                                                (int)TimeSlipStatus.NONBILLABLE);
            }

            // Concatenate the no charge
            if (m_noCharge)
            {
                // Same rule as above: the separator goes in only after an earlier test. With
                // billable and no-charge on, the result is billable test, separator, no-charge
                // test.
                if (statusString.Length > 0)
                    statusString += filterStrOR;
                // The order is always billable, non-billable, no-charge, whichever of them are on.
                statusString += String.Format(CultureInfo.InvariantCulture, filterStrStatus,
                                                (int)TimeSlipStatus.NOCHARGE);
            }

            // Never empty, because the constructor guarantees at least one flag.
            return statusString;
        }
    }
}
