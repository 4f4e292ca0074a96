/*
 * Loads the same general-ledger account report rows from a history set. Load uses a history query
 * template whose {0} is the account-range filter and whose {1} is the histSet number. The filter
 * template comes from the overridden AcctNumFilterStr, and the inherited CreateDHO still creates
 * each row as a GLAccountRptDataDHO.
 */
using System.Collections.Generic;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Support;

namespace Sage.Simply.DataAccess.Reports
{
    public class GLAccountRptDataHistDLO : GLAccountRptDataDLO
    {
        public GLAccountRptDataHistDLO()
            : base()
        {
        }

        /// <summary>
        /// load for array
        /// </summary>
        public List<TransientDHO> Load(DbOperationContext operation, int[] start, int[] end, int histSet)
        {
            // start[i] and end[i] are paired into the filter just as in the base Load.
            string sqlString = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_GLIDVAL_HIST");
            sqlString = string.Format(sqlString
                     , AcctNumUtil.GetAcctNumFilter(this.AcctNumFilterStr, start, end)
                    , histSet);
 
            return LoadRange(sqlString, operation);
        }

        protected override string AcctNumFilterStr
        {
            get { 
                return DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_ACCOUNTNUMBER_RANGE_HIST"); }
        }

        /// <summary>
        /// fill out TransientDHO
        /// </summary>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Only nine columns come back from the history query, so properties such as sGifiCode,
            // dYtc and the LY amounts are not set here and keep whatever the new object holds.
            int index = 0;
            GLAccountRptDataDHO dho = (GLAccountRptDataDHO)baseDHO;

            dho.lId = EntityDLO.GetInt32(record, index++, 0);
            dho.lIntrnalId = EntityDLO.GetInt32(record, index++, 0);
            dho.sName = EntityDLO.GetString(record, index++, string.Empty);
            dho.cFunc = EntityDLO.GetString(record, index++, string.Empty);
            dho.nAcctClass = EntityDLO.GetInt16(record, index++, 0);
            dho.dYts = EntityDLO.GetDouble(record, index++, 0.0);
            dho.dForYts = EntityDLO.GetDouble(record, index++, 0.0);
            dho.lCurrncyId = EntityDLO.GetInt32(record, index++, 0);
            dho.sNameAlt = EntityDLO.GetString(record, index++, string.Empty);
        }
    }
}
