using System;
using System.Data;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
    /// Filters RCEnt objects for RC_ADJ and RC_TRF_BTW_LOC
    /// </summary>
    public class RcEntryInvtAdjBtwLocsFilter : SimplyEntityFilter
    {
        #region Constructor
        /// <summary>
        /// Construct the object passing all properties
        /// </summary>
        public RcEntryInvtAdjBtwLocsFilter()
        {
        }
        #endregion

        #region FIlter Retrieve
        /// <summary>
        /// Create the where clause
        /// </summary>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Format strings to get filtered results
            //Example:
            //"([sFuncCode] = 'INV_ADJ') OR ([sFuncCode] = 'INV_TRF_BTW_LOC')";
            String filterStr = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_SBL_SQLSELECT_RCADJ_TRF_BTW_LOC");

            // Return the assembled format
            return filterStr;
        }
        #endregion
    }
}
