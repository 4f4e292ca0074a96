using System.Globalization;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    /// <summary>
    /// Each helper fills the department id into a resource query on the global operation
    /// connection.
    /// </summary>
    public class DepartmentDataService
    {
        /// <summary>
        /// Deletes all the Account Department relationship for particular Department
        /// </summary>
        /// <param name="deptID">Department ID</param>
        public static void DeleteAllAcctDeptRelByDeptId(int deptID)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDELETE_ACCTDEPTREL_DEPTID");
            sql = string.Format(CultureInfo.InvariantCulture, sql, deptID);
            GenericDLO.Instance.RunNonQuery(sql, ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Deletes all the Foreign Balance available for a particular Department
        /// </summary>
        /// <param name="deptID">int  Department ID</param>
        public static void DeptDeleteFBalInfoFromARAP(int deptID)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDELETE_ACTFBAL_DEPTID");
            sql = string.Format(CultureInfo.InvariantCulture, sql, deptID);
            GenericDLO.Instance.RunNonQuery(sql, ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// For a particular Department, adds all the accounts available
        /// </summary>
        /// <param name="deptID">int Department The department account to be updated</param>
        public static void AddAllAcctDeptRelByDeptId(int deptID)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLINSERT_ACCTDEPTREL_DEPTID");
            sql = string.Format(CultureInfo.InvariantCulture, sql, deptID);
            GenericDLO.Instance.RunNonQuery(sql, ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Adds all the Account Budgets available
        /// </summary>
        /// <param name="deptID">Department ID</param>
        /// <param name="whichYear">Current budget of history budget(CurrentBdgt or 1, OtherBdgt or 2)</param>
        /// <param name="lRevStart">Revenue account range begin</param>
        /// <param name="lRevEnd">Revenue account range end</param>
        /// <param name="lExpStart">Expense account range begin</param>
        /// <param name="lExpEnd">Expense account range end</param>
        public static void AddAllAcctBgtByDeptId(int deptID, short whichYear, int lRevStart, int lRevEnd, int lExpStart,
            int lExpEnd)
        {
            // The budget table fills placeholder 0 and the department id placeholder 1; the
            // revenue and expense ranges follow in placeholders 2 to 5.
            string sql;
            string acctBdgtTbl = GetAcctBdgtTbl(whichYear);
            sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLINSERT_ALLACCTBGTDPT_DEPTID");
            sql = string.Format(CultureInfo.InvariantCulture, sql, acctBdgtTbl, deptID, lRevStart, lRevEnd, lExpStart, lExpEnd);
            GenericDLO.Instance.RunNonQuery(sql, ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Used to find to is vendor is using account and department as default expense
        /// </summary>
        /// <param name="deptID">Department ID</param>
        /// <param name="acctNum">Account</param>
        /// <returns>If any vendor using account and department as default expense return true otherwise false</returns>
        public static bool AnyVendorUsingAcctDeptAsDefExp(int deptID, int acctNum)
        {
            // The department id fills placeholder 0 and the account number placeholder 1 for every
            // query routed through this helper.
            return DoesDeptAcctQueryHaveResults("SBL_SQLSELECT_VENUSINGACCTDEPTASDEFEXP", deptID, acctNum);
        }

        /// <summary>
        /// For a particular account and department to find if any Customers have this selection as the
        /// default revenue account.
        /// </summary>
        /// <param name="deptID">Department ID</param>
        /// <param name="acctNum">Account</param>
        /// <returns>If any Customers have this selection as the default revenue account then return true otherwise
        /// false</returns>
        public static bool AnyCustomerUsingAcctDeptAsDefRev(int deptID, int acctNum)
        {
            return DoesDeptAcctQueryHaveResults("SBL_SQLSELECT_CENUSINGACCTDEPTASDEFREV", deptID, acctNum);
        }

        /// <summary>
        /// For a particular account and department to find;
        /// Are any Inventory items using this account as their Asset account?
        /// </summary>
        /// <param name="deptID">Department ID</param>
        /// <param name="acctNum">Account</param>
        /// <returns>If used as asset then return true otherwise false</returns>
        public static bool AnyInventUsingAcctDeptAsAsset(int deptID, int acctNum)
        {
            return DoesDeptAcctQueryHaveResults("SBL_SQLSELECT_INVUSINGACCTDEPTASASSET", deptID, acctNum);
        }

        /// <summary>
        /// For a particular account and department to identify is this account is using as
        /// an account in any Inventory item's BOM list
        /// </summary>
        /// <param name="deptID">Departmnet ID</param>
        /// <param name="acctNum">Account</param>
        /// <returns>If this account is using as an account in any Inventory item's BOM list then return true
        /// otherwise false</returns>
        public static bool AnyInventUsingAcctDeptAsBOM(int deptID, int acctNum)
        {
            return DoesDeptAcctQueryHaveResults("SBL_SQLSELECT_INVUSINGACCTDEPTASBOM", deptID, acctNum);
        }

        /// <summary>
        /// For a particular account and department to find;
        /// Is the Expense account of any Inventory item being used?
        /// </summary>
        /// <param name="deptID">Department ID</param>
        /// <param name="acctNum">Account</param>
        /// <returns>Id used then return true otherwise false</returns>
        public static bool AnyInventUsingAcctDeptAsExp(int deptID, int acctNum)
        {
            return DoesDeptAcctQueryHaveResults("SBL_SQLSELECT_INVUSINGACCTDEPTASEXP", deptID, acctNum);
        }

        /// <summary>
        /// For a particular account and department to find;
        /// Is the revenue account of any Inventory item being used
        /// </summary>
        /// <param name="deptID">Departmnet ID</param>
        /// <param name="acctNum">Account ID</param>
        /// <returns>If used return true otherwise false</returns>
        public static bool AnyInventUsingAcctDeptAsRev(int deptID, int acctNum)
        {
            return DoesDeptAcctQueryHaveResults("SBL_SQLSELECT_INVUSINGACCTDEPTASREV", deptID, acctNum);
        }

        /// <summary>
        /// For a particular account and department to find;
        /// Are any Inventory items using this account as their Variance account?
        /// </summary>
        /// <param name="deptID">Department ID</param>
        /// <param name="acctNum">Account</param>
        /// <returns>If used then return true otherwise false</returns>
        public static bool AnyInventUsingAcctDeptAsVar(int deptID, int acctNum)
        {
            return DoesDeptAcctQueryHaveResults("SBL_SQLSELECT_INVUSINGACCTDEPTASVAR", deptID, acctNum);
        }

        /// <summary>
        /// For a particular department to find;
        /// Are any Inventory items using this department as their Asset department?
        /// </summary>
        /// <param name="deptID">Department ID</param>
        /// <returns>If used then return true otherwise false</returns>
        public static bool AnyInventUsingDeptAsAsset(int deptID)
        {
            return DoesDeptQueryHaveResults("SBL_SQLSELECT_INVUSINGDEPTASASSET", deptID);
        }

        /// <summary>
        /// For a particular department to find;
        /// Are Department selected for inventory items that has an account that is being used in its BOM?
        /// </summary>
        /// <param name="deptID">Department ID</param>
        /// <returns>If used then return true otherwise false</returns>
        public static bool AnyInventUsingDeptAsBOM(int deptID)
        {
            return DoesDeptQueryHaveResults("SBL_SQLSELECT_INVUSINGDEPTASBOM", deptID);
        }

        /// <summary>
        /// For a particular department to find;
        /// Is the Expense department of any Inventory item being used?
        /// </summary>
        /// <param name="deptID">Department ID</param>
        /// <returns>If used then return true otherwise false</returns>
        public static bool AnyInventUsingDeptAsExp(int deptID)
        {
            return DoesDeptQueryHaveResults("SBL_SQLSELECT_INVUSINGDEPTASEXP", deptID);
        }

        /// <summary>
        /// For a particular department to find;
        /// Are any Department selected for inventory items that uses departments selected by rev account
        /// </summary>
        /// <param name="deptID">Department ID</param>
        /// <returns>If used then return true otherwise false</returns>
        public static bool AnyInventUsingDeptAsRev(int deptID)
        {
            return DoesDeptQueryHaveResults("SBL_SQLSELECT_INVUSINGDEPTASREV", deptID);
        }

        /// <summary>
        /// For a particular department to find;
        /// Is the Varianace department of any Inventory item being used?
        /// </summary>
        /// <param name="deptID">Department ID</param>
        /// <returns>If used then return true otherwise false</returns>
        public static bool AnyInventUsingDeptAsVar(int deptID)
        {
            return DoesDeptQueryHaveResults("SBL_SQLSELECT_INVUSINGDEPTASVAR", deptID);
        }

        /// <summary>
        /// For a particular Department to find;
        /// Does any Project use this department?
        /// </summary>
        /// <param name="deptID">Department ID</param>
        /// <returns>Is used then return true otherwise false</returns>
        public static bool ProjectUsesDepartment(int deptID)
        {
            return DoesDeptQueryHaveResults("SBL_SQLSELECT_DEPTBYPROJBUGET", deptID);
        }

        /// <summary>
        /// Finds whether any credit card uses the given department and account
        /// </summary>
        public static bool FindCreditWithDeptAndAcct(int deptID, int acctNum)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CRDCARDWITHDEPTANDACCT");
            // The query takes the account and department pair three times, at placeholders 0
            // through 5, always with the account first.
            sql = string.Format(CultureInfo.InvariantCulture, sql, acctNum, deptID, acctNum, deptID, acctNum, deptID);
            return GenericDLO.Instance.SelectQueryHasResults(sql, ConnectionManager.Instance.GlobalOperation);
        }
        public static bool AnyVendorUsingDept(int deptID)
        {
            return DoesDeptQueryHaveResults("SBL_SQLSELECT_VENUSINGDEPT", deptID);
        }
        public static bool AnyVendorUsingDeptAsDefExp(int deptID)
        {
            return DoesDeptQueryHaveResults("SBL_SQLSELECT_VENUSINGDEPTASDEFEXP", deptID);
        }
        public static bool AnyCustomerUsingDept(int deptID)
        {
            return DoesDeptQueryHaveResults("SBL_SQLSELECT_CENUSINGDEPT", deptID);
        }
        public static bool AnyCustomerUsingDeptAsDefRev(int deptID)
        {
            return DoesDeptQueryHaveResults("SBL_SQLSELECT_CENUSINGDEPTASDEFREV", deptID);
        }

        #region Private methods
        
        /// <summary>
        /// Gets the appropriate Account Budget table based on Current or Other history select
        /// </summary>
        /// <param name="whichYear">Current budget of history budget(CurrentBdgt or 1, OtherBdgt or 2)</param>
        /// <returns>Account Budget table name</returns>
        private static string GetAcctBdgtTbl(short whichYear)
        {
            // Any value other than 1, not just 2, selects the last-year budget table.
            if (whichYear == 1)
            {
                return DALResourceManager.GetSQLString("dbtable", "SBL_TBL_ACCOUNTBUDGET");
            }
            return DALResourceManager.GetSQLString("dbtable", "SBL_TBL_ACCOUNTBUDGETLY");
        }

        /// <summary>
        /// Gives a true result when the chosen query returns at least one row for the department
        /// and account pair.
        /// </summary>
        private static bool DoesDeptAcctQueryHaveResults(string sqlstr, int deptID, int acctNum)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", sqlstr);
            sql = string.Format(CultureInfo.InvariantCulture, sql, deptID, acctNum);
            return GenericDLO.Instance.SelectQueryHasResults(sql, ConnectionManager.Instance.GlobalOperation);
        }

        private static bool DoesDeptQueryHaveResults(string sqlstr, int deptID)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", sqlstr);
            sql = string.Format(CultureInfo.InvariantCulture, sql, deptID);
            return GenericDLO.Instance.SelectQueryHasResults(sql, ConnectionManager.Instance.GlobalOperation);
        }
        #endregion
    }
}
