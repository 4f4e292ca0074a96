/*
 * Holds employee queries and updates. Each method fetches a SQL template by key from
 * DALResourceManager, fills its placeholders with String.Format under the invariant culture, and
 * runs it through GenericDLO.Instance on ConnectionManager.Instance.GlobalOperation. Scalar reads
 * return the first cell of the result, or zero when there are no rows. Existence checks pass on
 * the result of SelectQueryHasResults. Writes run as non-queries. Instance methods put
 * GetTableName() in placeholder {0}, and two virtual methods let a subclass supply different SQL
 * for the job-category lookup and update. The only shared state used is those singletons.
 */
using System;
using System.Data;
using System.Globalization;

using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Custom
{
	/// <summary>
	/// Summary description for EmployeeDataService.
	/// </summary>
	public class EmployeeDataService : LedgerDataService
	{
		/// <summary>
		/// Returns the first cell of the first table as the total, or 0.0 when that table has no
		/// rows. The cell must hold a boxed double, because the cast unboxes rather than converts,
		/// so an integer or decimal value would not be accepted.
		/// </summary>
		public static double GetTotalAdvance()
		{
			string selectQuery = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TOTSUBADVCDN");

			DataSet ret = GenericDLO.Instance.RunSelectQuery(selectQuery, ConnectionManager.Instance.GlobalOperation);
			// Tables[0] is read without checking Tables.Count, so the select must return at least
			// one table.
			if (ret.Tables[0].Rows.Count > 0)
				return (double)ret.Tables[0].Rows[0][0];
			return 0.0;
		}
		/// <summary>
		/// Same shape as GetTotalAdvance with the row test inverted: empty gives 0.0, otherwise the
		/// first cell is unboxed as a double.
		/// </summary>
		public static double GetTotalHolPayCum()
		{
			string selectQuery = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TOTEMPPAYCUMYTD");

			DataSet ret = GenericDLO.Instance.RunSelectQuery(selectQuery, ConnectionManager.Instance.GlobalOperation);
			if (ret.Tables[0].Rows.Count == 0) 
				return 0.0;
            return (double)ret.Tables[0].Rows[0][0];
		}
		public static double GetTotalHolPayCumByEmp(int id)
		{
            // This template comes from the NET_sbl_sql section rather than sbl_sql. Its
            // placeholder {0} receives the employee id.
            string selectQuery = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TOTEMPPAYCUMYTDBYEMP");
            // The invariant culture keeps the number's text the same whatever the user's regional
            // settings are.
            selectQuery = String.Format(CultureInfo.InvariantCulture, selectQuery, id);

			DataSet ret = GenericDLO.Instance.RunSelectQuery(selectQuery, ConnectionManager.Instance.GlobalOperation);  
			if(ret.Tables[0].Rows.Count == 0) 
				return 0.0;
			return (double)ret.Tables[0].Rows[0][0];
		}
        public static double GetTotalAdvanceByEmp(int id)
        {
            string selectQuery = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TOTSUBADVCDNBYEMP");
            selectQuery = String.Format(CultureInfo.InvariantCulture, selectQuery, id);

            DataSet ret = GenericDLO.Instance.RunSelectQuery(selectQuery, ConnectionManager.Instance.GlobalOperation);
            if (ret.Tables[0].Rows.Count == 0)
                return 0.0;
            return (double)ret.Tables[0].Rows[0][0];
        }

        /// <summary>
        /// Fills the template with {0} = the literal table name tPyDet, {1} = the employee id, and
        /// {2} and {3} = the start and end dates as text. It returns the first cell as an int, or 0
        /// when nothing comes back.
        /// </summary>
        public static int GetEmpLastJNum(int id, DateTime stDate, DateTime eDate)
        {
            string srcTb = "tPyDet";
            // The date is built by concatenation, so month and day are not zero-padded: month 3,
            // day 5 gives "-3-5". The time of day is dropped.
            string stDateStr = stDate.Year + "-" + stDate.Month + "-" + stDate.Day;
            string eDateStr = eDate.Year + "-" + eDate.Month + "-" + eDate.Day;
            string selectQuery = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_MYDJNUMBYEMPREV");
            selectQuery = String.Format(CultureInfo.InvariantCulture, selectQuery,new object[] {srcTb,id,stDateStr,eDateStr});

            DataSet ret = GenericDLO.Instance.RunSelectQuery(selectQuery, ConnectionManager.Instance.GlobalOperation);
            // Unlike the totals above, this also checks that a table exists. The cell must be a
            // boxed int for the cast to succeed.
            if((ret.Tables.Count > 0) && (ret.Tables[0].Rows.Count > 0))
                return (int)ret.Tables[0].Rows[0][0];
            return 0;
        }
		
		public static bool EmployeeHasTSRecLines(int id)
		{
            string selectQuery = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSACT_BYEMP");
            selectQuery = String.Format(CultureInfo.InvariantCulture, selectQuery, id);
            // The true or false result comes straight from whether the select returned any rows.
            bool bTSLineRecs = GenericDLO.Instance.SelectQueryHasResults(selectQuery, ConnectionManager.Instance.GlobalOperation);

			return bTSLineRecs;
		}

        public static bool EmployeeHasSaleActivities(int id)
        {
            // An id of 0 is treated as no employee and answers false without querying.
            if (id == 0)
                return false;
            bool bHasSalesAct;
            string selectQuery = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_SALESPERSON_INV");
            selectQuery = String.Format(CultureInfo.InvariantCulture, selectQuery, id);
            bHasSalesAct = GenericDLO.Instance.SelectQueryHasResults(selectQuery, ConnectionManager.Instance.GlobalOperation);
            // The second template is only queried when the first finds nothing. Either query
            // returning rows is enough for true.
            if (bHasSalesAct)
                return true;
            selectQuery = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_SALESPERSON_OE");
            selectQuery = String.Format(CultureInfo.InvariantCulture, selectQuery, id);
            bHasSalesAct = GenericDLO.Instance.SelectQueryHasResults(selectQuery, ConnectionManager.Instance.GlobalOperation);
            return bHasSalesAct;
        }
		/// <summary>
		/// this asks if the expense account sent was used by any employee
		/// as an account number in the employee's pay rates.
		/// if it is, then the dnd code must do a few things
		/// first, take it out of the employee record
		/// then delete it
		/// </summary>
		/// <param name="acctNum"></param>
		/// <returns></returns>
		public bool IsAnyEmployeeUsingAcct(IAcctNum acctNum)
		{
            string selectQuery = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_EMPUSINGACCT");
            // Placeholder {0} is the employee table name from the base class and {1} is the
            // account's AcctNumAsID.
            selectQuery = String.Format(CultureInfo.InvariantCulture, selectQuery, new object[] {GetTableName(), acctNum.AcctNumAsID});
            bool inUse = GenericDLO.Instance.SelectQueryHasResults(selectQuery, ConnectionManager.Instance.GlobalOperation);
			return inUse;
		}

		public void RenumEmpExpAcct(IAcctNum oldAcctNum, IAcctNum newAcctNum)
		{
            string queryString = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLUPDATE_EMPWAGEACCTNUM");
            // Argument order matters: {1} is the new account id and {2} is the old one. The count
            // returned by RunNonQuery is ignored.
            queryString = String.Format(CultureInfo.InvariantCulture, queryString, new object[] { GetTableName(), newAcctNum.AcctNumAsID, oldAcctNum.AcctNumAsID});
            GenericDLO.Instance.RunNonQuery(queryString, ConnectionManager.Instance.GlobalOperation);
		}

        /// <summary>
        /// Check whether any employee uses the Department ID in 'Payroll Departments' tab in FE Setting or not.
        /// </summary>
        /// <param name="deptID"></param>
        /// <returns></returns>
        public bool AnyEmployeeUsingDept(long deptID)
        {
            string selectQuery = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_EMPUSINGDEPT");
            // Same pattern as the account check: {0} is the table name and {1} is the department
            // id.
            selectQuery = String.Format(CultureInfo.InvariantCulture, selectQuery, new object[] { GetTableName(), deptID });
            bool retVal = GenericDLO.Instance.SelectQueryHasResults(selectQuery, ConnectionManager.Instance.GlobalOperation);
            return retVal;
        }

		/// <summary>
		/// Check whether any employee uses the departmentID as the Default Pay Account
		/// </summary>
		/// <param name="deptID"></param>
		/// <returns></returns>
		public bool AnyEmployeeUsingDeptAsDefWage(long deptID)
		{
            string selectQuery = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_EMPUSINGDEPTASDEFWAGE");
            selectQuery = String.Format(CultureInfo.InvariantCulture, selectQuery, new object[] { GetTableName(), deptID });
            bool retVal = GenericDLO.Instance.SelectQueryHasResults(selectQuery, ConnectionManager.Instance.GlobalOperation);
			return retVal;
		}

		/// <summary>
		/// Sometimes we want to allow certain expense accounts to be deleted if they are being used as default wages.
		/// Use this method in those cases.
		/// </summary>
		/// <param name="deptID"></param>
		/// <param name="acctNum"></param>
		/// <returns></returns>
		public bool AnyEmployeeUsingAcctDeptAsDefWage(long deptID, long acctNum)
		{
            string selectQuery = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_EMPUSINGACCTDEPTASDEFWAGE");
            // Adds the account number as {2}, so both department and account must match in
            // whatever the template tests.
            selectQuery = String.Format(CultureInfo.InvariantCulture, selectQuery, new object[] { GetTableName(), deptID, acctNum });
            bool retVal = GenericDLO.Instance.SelectQueryHasResults(selectQuery, ConnectionManager.Instance.GlobalOperation);
			return retVal;
		}

        /// <summary>
        /// checks to see if any employee has the selected job category.
        /// If so, then return true
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool JobUsedByEmployee(int jobID)
        {
            // The template comes from a virtual method, so a subclass can substitute its own SQL.
            // Its {0} still receives the job id.
            string selectQuery = GetJobUsedByEmployeeQuery();
            selectQuery = String.Format(CultureInfo.InvariantCulture, selectQuery, jobID);
            bool retVal = GenericDLO.Instance.SelectQueryHasResults(selectQuery, ConnectionManager.Instance.GlobalOperation);
            return retVal;
        }

        /// <summary>
        /// Default SQL for JobUsedByEmployee; an override must keep a {0} placeholder for the job
        /// id.
        /// </summary>
        protected virtual string GetJobUsedByEmployeeQuery()
        {
            return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_FINDJOBCAT_EMP");
        }

        /// <summary>
        /// Updates the employee with the job category ID that the user entered in the employee setup
        /// </summary>
        /// <param name="employeeID"></param>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public bool UpdateEmployeeWithJob(int employeeID, int jobID)
        {
            string queryString = UpdateEmployeeWithJobCategoryQuery();
            // Placeholder {0} is the job id and {1} is the employee id, which is the reverse of
            // the parameter order.
            queryString = String.Format(CultureInfo.InvariantCulture, queryString, new object[] { jobID, employeeID });
            // Returns true only when RunNonQuery reports a count above zero.
            return GenericDLO.Instance.RunNonQuery(queryString, ConnectionManager.Instance.GlobalOperation) > 0;
        }

        /// <summary>
        /// Default SQL for UpdateEmployeeWithJob; an override must accept {0} = job id and {1} =
        /// employee id.
        /// </summary>
        protected virtual string UpdateEmployeeWithJobCategoryQuery()
        {
            return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_UPDATEEMPWITHJOB");
        }

        /// <summary>
        /// Remove all R1 Filing entry
        /// </summary>
        /// <param name="empId"></param>
        /// <returns></returns>
        public static bool RemoveR1EFileEntries(int empId)
        {
            string queryString = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDELETE_EFILE_R1");
            queryString = String.Format(CultureInfo.InvariantCulture, queryString, empId);
            // The row count from RunNonQuery is discarded, so the true returned below says nothing
            // about how many entries were removed.
            GenericDLO.Instance.RunNonQuery(queryString, ConnectionManager.Instance.GlobalOperation);

            return true;
        }

        public static bool DeleteAllDirectDepositByEmpID(int empId)
        {
            // The template comes from the NET_sbl_sql section. As with the other removals, the
            // method returns true whatever the statement affects.
            string query = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLDELETE_DIRECTDEPOSITBYEMP");
            query = String.Format(CultureInfo.InvariantCulture, query, empId);
            GenericDLO.Instance.RunNonQuery(query, ConnectionManager.Instance.GlobalOperation);

            return true;
        }
        public static bool UnAssignEmplFromAllTSUser_FromDB(int empId)
        {
            string queryString = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDELETE_EMPL_FROM_TSUSER");
            queryString = String.Format(CultureInfo.InvariantCulture, queryString, empId);
            GenericDLO.Instance.RunNonQuery(queryString, ConnectionManager.Instance.GlobalOperation);
            return true;
        }

        public static bool UnlinkFromCustomer(int empId)
        {
            string queryString = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLUPDATE_UNLINKSALESPERSON");
            // Passes 0 as placeholder {0} and the employee id as {1}. The true result is
            // unconditional.
            queryString = String.Format(CultureInfo.InvariantCulture, queryString, 0, empId);
            GenericDLO.Instance.RunNonQuery(queryString, ConnectionManager.Instance.GlobalOperation);
            return true;
        }

        #region Protected methods
        /// <summary>
        /// Overrides the base class's table-key method with this ledger's key.
        /// </summary>
        protected override string GetLedgerTableStringKey() { return "SBL_TBL_EMP"; }
        #endregion
    }
}
