#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

#endregion

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data Layer Object of BudgetReportData
    /// </summary>
    /// <seealso cref="Sage.DALRONO.ACS.Framework.DataAccess.TransientDLO">TransientDLO</seealso>
    public class BudgetReportDataDLO : TransientDLO
    {
        #region Constructors and Finalizers
        /// <summary>
        /// Initializes a new instance of the BudgetReportDataDLO class.
        /// </summary>
	    public BudgetReportDataDLO()
	    {
	    }
        #endregion
        #region Public Methods

        public List<TransientDHO> LoadAcctBudgetData(DbOperationContext operation, 
            bool isThisYear, IList acctIDs)
        {
            string strQuery;
            strQuery = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TOTAL_ACCT_BUDGET_NET");
            // isThisYear picks the current-year budget table, otherwise the last-year table. Both
            // names come from the dbtable resource.
            string tableName = isThisYear ? DALResourceManager.GetSQLString("dbtable", "SBL_TBL_ACCOUNTBUDGET") : 
                DALResourceManager.GetSQLString("dbtable", "SBL_TBL_ACCOUNTBUDGETLY");
            // Placeholders are {0} table name and {1} the account id list text. The list is built
            // by CreateIDListStr and inserted as written.
            strQuery = string.Format(strQuery, tableName, SimplyDLOUtilities.CreateIDListStr(acctIDs));

            return LoadRange(strQuery, operation);
        }

        /// <summary>
        /// Same table choice as LoadAcctBudgetData, but uses the department-level totals query.
        /// </summary>
        public List<TransientDHO> LoadAllDeptBudgetData(DbOperationContext operation, 
            bool isThisYear, IList acctIDs)
        {
            string strQuery;
            strQuery = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TOTAL_DEPT_ACCT_BUDGET_NET");
            string tableName = isThisYear ? DALResourceManager.GetSQLString("dbtable", "SBL_TBL_ACCOUNTBUDGET") :
                DALResourceManager.GetSQLString("dbtable", "SBL_TBL_ACCOUNTBUDGETLY");
            // Uses the same placeholder order as the account query: {0} table, {1} id list.
            strQuery = string.Format(strQuery, tableName, SimplyDLOUtilities.CreateIDListStr(acctIDs));

            return LoadRange(strQuery, operation);
        }

        /// <summary>
        /// Loads budget rows for one account and one department in the chosen year's table.
        /// </summary>
        public List<TransientDHO> LoadDeptBudgetData(DbOperationContext operation, 
            bool isThisYear, int acctNum, int deptID)
        {
            string strQuery;
            strQuery = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_DEPT_ACCT_BUDGET_NET");
            string tableName = isThisYear ? DALResourceManager.GetSQLString("dbtable", "SBL_TBL_ACCOUNTBUDGET") :
                DALResourceManager.GetSQLString("dbtable", "SBL_TBL_ACCOUNTBUDGETLY");
            // Placeholders: {0} table, {1} account number, {2} department id, with both numbers
            // formatted as integer literals.
            strQuery = string.Format(strQuery, tableName, acctNum, deptID);

            return LoadRange(strQuery, operation);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// INTERNAL USE ONLY. Only to be used by DLO object.
        /// Fills data holder object from passed in DataReader
        /// </summary>
        /// <param name="record">Data Holder Object is furnished with data from this object.</param>
        /// <param name="baseDHO">Data Holder you wish to update.</param>
        protected override void FillDHOFromReader(IDataRecord record,
                                                   TransientDHO baseDHO)
        {
            // set initial ordinal value
            int i = 0;

            // convert generic object to actual type
            BudgetReportDataDHO dhObj = ((BudgetReportDataDHO)(baseDHO));

            // date fill
            dhObj.AcctNum = EntityDLO.GetInt32(record, i++, 0);  // bigint
            // Ordinals follow the SELECT: AcctNum, AcctName, AcctNameAlt, deptID, DeptCode,
            // DeptDesc, DeptDescAlt, then periods 1 to 13. All three queries must return this
            // layout.
            dhObj.AcctName = EntityDLO.GetString(record, i++, string.Empty);  // varchar
            dhObj.AcctNameAlt = EntityDLO.GetString(record, i++, string.Empty);  // varchar
            dhObj.deptID = EntityDLO.GetInt32(record, i++);  // bigint
            dhObj.DeptCode = EntityDLO.GetString(record, i++, string.Empty);  // varchar
            dhObj.DeptDesc = EntityDLO.GetString(record, i++, string.Empty);  // varchar
            dhObj.DeptDescAlt = EntityDLO.GetString(record, i++, string.Empty);  // varchar
            // Null period values become 0.
            dhObj.dPeriod1 = EntityDLO.GetDouble(record, i++, 0);  // double
            dhObj.dPeriod2 = EntityDLO.GetDouble(record, i++, 0);  // double
            dhObj.dPeriod3 = EntityDLO.GetDouble(record, i++, 0);  // double
            dhObj.dPeriod4 = EntityDLO.GetDouble(record, i++, 0);  // double
            dhObj.dPeriod5 = EntityDLO.GetDouble(record, i++, 0);  // double
            dhObj.dPeriod6 = EntityDLO.GetDouble(record, i++, 0);  // double
            dhObj.dPeriod7 = EntityDLO.GetDouble(record, i++, 0);  // double
            dhObj.dPeriod8 = EntityDLO.GetDouble(record, i++, 0);  // double
            dhObj.dPeriod9 = EntityDLO.GetDouble(record, i++, 0);  // double
            dhObj.dPeriod10 = EntityDLO.GetDouble(record, i++, 0);  // double
            dhObj.dPeriod11 = EntityDLO.GetDouble(record, i++, 0);  // double
            dhObj.dPeriod12 = EntityDLO.GetDouble(record, i++, 0);  // double
            // The thirteenth period is ordinal 19, so the query must return 20 columns.
            dhObj.dPeriod13 = EntityDLO.GetDouble(record, i++, 0);  // double
        }

        /// <summary>
        /// Create the data holder
        /// </summary>
        /// <returns>Data Holder object</returns>
        /// <seealso cref="Sage.DALRONO.ACS.Framework.DataAccess.TransientDHO">TransientDHO</seealso>
        protected override TransientDHO CreateDHO()
        {
            // A new holder is made for each row read.
            return new BudgetReportDataDHO();
        }

        #endregion
    }
}
