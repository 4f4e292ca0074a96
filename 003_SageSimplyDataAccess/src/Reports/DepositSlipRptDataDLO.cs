using System;
using System.Collections.Generic;
using System.Data;
#region StyleCop With Related Hints
// StyleCop Suppress Hint: This is a C# style file.
#endregion

using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;


namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data loader object for DepositSlipRpt Data.
    /// </summary>
    public class DepositSlipRptDataDLO : TransientDLO
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public DepositSlipRptDataDLO()
            : base()
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Load a list.
        /// </summary>
        /// <param name="operation">Operation context.</param>
        /// <param name="acctId">Account ID.</param>
        /// <param name="byDate">Load list by date.</param>
        /// <param name="startDate">Start date (if byDate == true).</param>
        /// <param name="endDate">End date (if byDate == true).</param>
        /// <param name="minDSSource">Min deposit number (if byDate == false).</param>
        /// <param name="maxDSSource">Max deposit number (if byDate == false).</param>
        /// <returns>Retrieved list of DepositSlipRptData.</returns>
        public List<TransientDHO> Load(DbOperationContext operation, int acctId, bool byDate, DateTime? startDate, DateTime? endDate, string minDSSource, string maxDSSource)
        {
            string sql = "";

            // Dates are converted even when the deposit-number query is used; there they are
            // simply not passed in.
            string startDateStr = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string endDateStr = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);

            if (byDate)
            {
                sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_DEPOSITSLIPRPT_BYDATE");
                // Placeholders: {0} account, {1} start date, {2} end date.
                sql = string.Format(sql, acctId, startDateStr, endDateStr);
            }
            else
            {
                sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_DEPOSITSLIPRPT_BYDSNUM");
                // Null bounds become empty text before escaping, so the range query always
                // receives strings. Placeholders: {0} account, {1} minimum number, {2} maximum
                // number.
                sql = string.Format(sql, acctId,
                    SimplyDLOUtilities.EscapeStringForMySQL(minDSSource ?? string.Empty),
                    SimplyDLOUtilities.EscapeStringForMySQL(maxDSSource ?? string.Empty));
            }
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
            // The read order must match the column order of both deposit-slip queries, so the two
            // templates must select the same columns.
            int fldCount = 0;
            DepositSlipRptDataDHO dhObject = (DepositSlipRptDataDHO)baseDHO;

            dhObject.lId = EntityDLO.GetInt32(record, fldCount++, 0);
            dhObject.sSource = EntityDLO.GetString(record, fldCount++, string.Empty);
            dhObject.dtDate = EntityDLO.GetNullableDateTime(record, fldCount++);
            dhObject.lCurrId = EntityDLO.GetInt32(record, fldCount++, 0);
            dhObject.dChqAmt = EntityDLO.GetDouble(record, fldCount++, 0);
            dhObject.dCashAmt = EntityDLO.GetDouble(record, fldCount++, 0);
            dhObject.dAmount = EntityDLO.GetDouble(record, fldCount++, 0);
            dhObject.sBrchName = EntityDLO.GetString(record, fldCount++, string.Empty);
            dhObject.sTranNum = EntityDLO.GetString(record, fldCount++, string.Empty);
            dhObject.sAcctNum = EntityDLO.GetString(record, fldCount++, string.Empty);
            dhObject.sComment = EntityDLO.GetString(record, fldCount++, string.Empty);
        }

        /// <summary>
        /// Create DHO.
        /// </summary>
        /// <returns>TransientDHO.</returns>
        protected override TransientDHO CreateDHO()
        {
            return new DepositSlipRptDataDHO();
        }
        #endregion
    }
}
