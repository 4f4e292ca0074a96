/*
 * Because these are const fields, their values are copied into every assembly that uses them when
 * it is built. A changed value here therefore takes effect elsewhere only after those assemblies
 * are rebuilt.
 */
namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Names of the SQL resource files and of the statements in them, for
    /// DALResourceManager.GetSQLString(file, key).
    /// </summary>
    public static class SBLConstants
    {
        // Resource files
        public const string SBL_SQL = "sbl_sql";
        /// <summary>
        /// Each value is the file name itself and need not match the constant's name in case; for
        /// example, NET_SBL_SQL holds "NET_sbl_sql".
        /// </summary>
        public const string NET_SBL_SQL = "NET_sbl_sql";
        public const string NET_SBL_FILTER = "NET_sbl_filter";

        // Statements (each key is its own name)
        public const string SBL_FILTER_UNION = "SBL_FILTER_UNION";
        public const string SBL_SQLSELECT_JEPH_DISTINCT = "SBL_SQLSELECT_JEPH_DISTINCT";
        /// <summary>
        /// These keys differ only in their suffixes, and the compiler checks only that the constant
        /// exists. Picking the wrong one still builds and shows up only when the statement runs.
        /// </summary>
        public const string SBL_SQLSELECT_PROJECTACCOUNTBUDGETAMOUNTS_BYPERIOD = "SBL_SQLSELECT_PROJECTACCOUNTBUDGETAMOUNTS_BYPERIOD";
        public const string SBL_SQLSELECT_PROJECTACTUALAMOUNTS_BYDATE = "SBL_SQLSELECT_PROJECTACTUALAMOUNTS_BYDATE";
        public const string SBL_SQLSELECT_PROJECTBUDGETAMOUNTS_BYPERIOD = "SBL_SQLSELECT_PROJECTBUDGETAMOUNTS_BYPERIOD";
        public const string SBL_SQLSELECT_PROJECT_BALFORWARD = "SBL_SQLSELECT_PROJECT_BALFORWARD";
        /// <summary>
        /// The eight PROJECT_SUM keys vary on three parts (ACCT or DEPT, AMT or BFWD, HIST or
        /// TYLY), giving 2 × 2 × 2 = 8 names.
        /// </summary>
        public const string SBL_SQLSELECT_PROJECT_SUMACCTAMT_HIST = "SBL_SQLSELECT_PROJECT_SUMACCTAMT_HIST";
        public const string SBL_SQLSELECT_PROJECT_SUMACCTAMT_TYLY = "SBL_SQLSELECT_PROJECT_SUMACCTAMT_TYLY";
        public const string SBL_SQLSELECT_PROJECT_SUMACCTBFWD_HIST = "SBL_SQLSELECT_PROJECT_SUMACCTBFWD_HIST";
        public const string SBL_SQLSELECT_PROJECT_SUMACCTBFWD_TYLY = "SBL_SQLSELECT_PROJECT_SUMACCTBFWD_TYLY";
        public const string SBL_SQLSELECT_PROJECT_SUMDEPTAMT_HIST = "SBL_SQLSELECT_PROJECT_SUMDEPTAMT_HIST";
        public const string SBL_SQLSELECT_PROJECT_SUMDEPTAMT_TYLY = "SBL_SQLSELECT_PROJECT_SUMDEPTAMT_TYLY";
        public const string SBL_SQLSELECT_PROJECT_SUMDEPTBFWD_HIST = "SBL_SQLSELECT_PROJECT_SUMDEPTBFWD_HIST";
        public const string SBL_SQLSELECT_PROJECT_SUMDEPTBFWD_TYLY = "SBL_SQLSELECT_PROJECT_SUMDEPTBFWD_TYLY";
        public const string SBL_SQLSELECT_PROJECT_WITHTRANS = "SBL_SQLSELECT_PROJECT_WITHTRANS";
    }
}
