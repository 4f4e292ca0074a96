using System;
using System.Collections.Generic;
using System.Data;
#region StyleCop With Related Hints
// StyleCop Suppress Hint: This is a C# style file.
#endregion

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;


namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data loader object for AcctRecSumInfoRpt Data.
    /// </summary>
    public class AcctRecSumInfoRptDataDLO : TransientDLO
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public AcctRecSumInfoRptDataDLO()
            : base()
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Load a list.
        /// </summary>
        /// <param name="operation">Operation context.</param>
        /// <param name="acctId">The account ID.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="byPostDate">If true find all that have been posted within the specified date range, else find all that start within the date range.</param>
        /// <param name="sortStatEnd">If true sort with columns StatEnd desc, Posted desc, else sort with columns Posted desc, StatEnd desc.</param>
        /// <returns>Retrieved list of AcctRecSumInfoRptData.</returns>
        public List<TransientDHO> Load(DbOperationContext operation, int acctId, DateTime? startDate, DateTime? endDate, bool byPostDate,
                                       bool sortStatEnd)
        {
            // Both bounds are converted up front because the two query variants take the same
            // placeholders; only the chosen template differs.
            string startDateStr = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string endDateStr = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sql = "";

            // The post-date and start-date queries must accept the same placeholder layout, since
            // one Format call below fills either of them.
            if (byPostDate)
            {
                sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_BRSUMMSBYPOSTDATE");
            }
            else
            {
                sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_BRSUMMSBYDATE");
            }

            string orderby = "";

            // The ORDER BY text comes from the "sbl_sql" resource set, not "NET_sbl_sql", and is
            // substituted into the query as its fourth argument.
            if (sortStatEnd)
            {
                orderby = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_BRSUMMORDERBYSTATDATE");
            }
            else
            {
                orderby = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_BRSUMMORDERBYPOSTED");
            }

            // Placeholder order is fixed: {0} account, {1} start, {2} end, {3} order-by. A
            // template that reorders these must be changed together with this call.
            sql = string.Format(sql, acctId, startDateStr, endDateStr, orderby);

            return LoadRange(sql, operation);
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Fill DHO from base.
        /// </summary>
        /// <param name="record">Table record.</param>
        /// <param name="baseDHO">Base (Value) Object.</param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Columns are read by position, so this sequence must match the SELECT column order
            // exactly; inserting a column shifts every later field.
            int fldCount = 0;
            AcctRecSumInfoRptDataDHO dhObject = (AcctRecSumInfoRptDataDHO)baseDHO;

            dhObject.lId = EntityDLO.GetInt32(record, fldCount++, 0);
            dhObject.lAcctId = EntityDLO.GetInt32(record, fldCount++, 0);
            dhObject.dtStatEnd = EntityDLO.GetNullableDateTime(record, fldCount++);
            dhObject.dtPosted = EntityDLO.GetNullableDateTime(record, fldCount++);
            dhObject.dtLastRC = EntityDLO.GetNullableDateTime(record, fldCount++);
            dhObject.dBalFwd = EntityDLO.GetDouble(record, fldCount++, 0);
            dhObject.dEndBal = EntityDLO.GetDouble(record, fldCount++, 0);
            dhObject.dtBookBal = EntityDLO.GetNullableDateTime(record, fldCount++);
            dhObject.dBalOnPost = EntityDLO.GetDouble(record, fldCount++, 0);
            // The posted flag is stored as a byte and read as a boolean; a null value becomes
            // false.
            dhObject.bPosted = EntityDLO.GetBooleanByte(record, fldCount++, false);
            dhObject.dGLBalFw = EntityDLO.GetDouble(record, fldCount++, 0);
            dhObject.lVersion = EntityDLO.GetInt32(record, fldCount++, 0);

        }

        /// <summary>
        /// Create DHO.
        /// </summary>
        /// <returns>TransientDHO.</returns>
        protected override TransientDHO CreateDHO()
        {
            return new AcctRecSumInfoRptDataDHO();
        }
        #endregion
    }
}
