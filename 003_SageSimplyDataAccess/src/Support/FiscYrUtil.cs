using System;

namespace Sage.Simply.DataAccess.Support
{
    /// <summary>
    ///      Summary description for TableFiscYrUtil.
    /// </summary>
    public abstract class TableFiscYrUtil
    {
        /// <summary>
        /// Get the historical year's set string representation.
        /// </summary>
        /// <param name="histSet">historical year's index</param>
        /// <returns>historical year's set string</returns>
        public static string GetHistSetStr(int histSet)
        {
            // Pads a single-digit index to two characters so table-name suffixes keep a fixed
            // width, e.g. 3 gives "03" while 12 stays "12". Indexes of three or more digits, such
            // as 1000, are returned unpadded, and a negative single digit like -1 already has
            // length 2, so it stays "-1".
            string strHistSet = histSet.ToString();
            if (strHistSet.Length == 1)
            {
                strHistSet = "0" + strHistSet;
            }
            return strHistSet;
        }
    }

    /// <summary>
    ///      Summary description for JourEntryFiscYrUtil.
    /// </summary>
    public abstract class JourEntryFiscYrUtil : TableFiscYrUtil
    {
        /// <summary>
        /// Get relative journal entry table name
        /// </summary>
        public abstract String GetJourEntTBName();

        /// <summary>
        /// Get relative journal account table name
        /// </summary>
        public abstract String GetJourEntAcctTBName();

        /// <summary>
        /// Get relative journal projects table name
        /// </summary>
        public abstract String GetJourEntProjectTBName();

        /// <summary>
        /// Get relative journal project hours table name
        /// </summary>
        public abstract String GetJourEntProjHourTBName();

        /// <summary>
        /// create desired instance by provide the fiscal year index and cash accounting
        /// </summary>
        /// <param name="yearIndex">fiscal year index, 1000: this year, 1001: last year</param>
        /// <param name="isCashAccounting"></param>
        /// <returns>a specific instance of object JourEntryFiscYrUtil</returns>
        public static JourEntryFiscYrUtil CreateInstance(int yearIndex, bool isCashAccounting)
        {
            // Cash accounting is checked first, so it wins over any year index: with
            // isCashAccounting true, the year index is ignored entirely.
            if (isCashAccounting)
            {
                return new JourEntryFiscYrUtilCash();
            }
            else if (yearIndex == 1000)       //this year
            {
                return new JourEntryFiscYrUtilTY();
            }
            else if (yearIndex == 1001)   //last year
            {
                return new JourEntryFiscYrUtilLY();
            }
            else        //hist
            {
                // Any index that is not 1000 or 1001 falls through to here, including out-of-range
                // values, so the table name built later may not exist.
                return new JourEntryFiscYrUtilHist(yearIndex);
            }
        }
    }

    /// <summary>
    ///      Summary description for JourEntryFiscYrUtilCash.
    /// </summary>
    public class JourEntryFiscYrUtilCash : JourEntryFiscYrUtil
    {
        /// <summary>
        /// Get relative journal entry table name
        /// </summary>
        public override String GetJourEntTBName()
        {
            return DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENTCASH");
        }

        /// <summary>
        /// Get relative journal account table name
        /// </summary>
        public override String GetJourEntAcctTBName()
        {
            return DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENTACCTCASH");
        }

        /// <summary>
        /// Get relative journal projects table name
        /// </summary>
        public override String GetJourEntProjectTBName()
        {
            return DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENTPRJCASH");
        }

        /// <summary>
        /// Get relative journal project hours table name
        /// </summary>
        public override String GetJourEntProjHourTBName()
        {
            // Callers get an empty string here rather than a table name, so they must check for it
            // before putting it into SQL.
            return "";  //there is no SBL_TBL_JOURENTPRJHRSCASH table
        }
    }

    /// <summary>
    ///      Summary description for JourEntryFiscYrUtilTY.
    /// </summary>
    public class JourEntryFiscYrUtilTY : JourEntryFiscYrUtil
    {
        /// <summary>
        /// Get relative journal entry table name
        /// </summary>
        public override String GetJourEntTBName()
        {
            return DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENT");
        }

        /// <summary>
        /// Get relative journal account table name
        /// </summary>
        public override String GetJourEntAcctTBName()
        {
            return DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENTACCT");
        }

        /// <summary>
        /// Get relative journal projects table name
        /// </summary>
        public override String GetJourEntProjectTBName()
        {
            return DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENTPRJ");
        }

        /// <summary>
        /// Get relative journal project hours table name
        /// </summary>
        public override String GetJourEntProjHourTBName()
        {
            return DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENTPRJHRS");
        }
    }

    /// <summary>
    ///      Summary description for JourEntryFiscYrUtilLY.
    /// </summary>
    public class JourEntryFiscYrUtilLY : JourEntryFiscYrUtil
    {
        /// <summary>
        /// Get relative journal entry table name
        /// </summary>
        public override String GetJourEntTBName()
        {
            return DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENTLY");
        }

        /// <summary>
        /// Get relative journal account table name
        /// </summary>
        public override String GetJourEntAcctTBName()
        {
            return DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENTACCTLY");
        }

        /// <summary>
        /// Get relative journal projects table name
        /// </summary>
        public override String GetJourEntProjectTBName()
        {
            return DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENTPRJLY");
        }

        /// <summary>
        /// Get relative journal project hours table name
        /// </summary>
        public override String GetJourEntProjHourTBName()
        {
            return DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENTPRJHRSLY");
        }
    }

    /// <summary>
    ///      Summary description for JourEntryFiscYrUtilHist.
    /// </summary>
    public class JourEntryFiscYrUtilHist : JourEntryFiscYrUtil
    {
        //the index of the historical year set
        private int m_yearIndex;

        /// <summary>
        /// The index is stored as given and only formatted when a table name is requested.
        /// </summary>
        public JourEntryFiscYrUtilHist(int yearIndex)
        {
            m_yearIndex = yearIndex;
        }

        /// <summary>
        /// Get relative journal entry table name
        /// </summary>
        public override String GetJourEntTBName()
        {
            string tbName = DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENTHIST");
            // The historical table name is the base name from the resource followed by the padded
            // set index, e.g. set 2 appends "02".
            string tbSetStr = GetHistSetStr(m_yearIndex);
            return tbName + tbSetStr;
        }

        /// <summary>
        /// Get relative journal account table name
        /// </summary>
        public override String GetJourEntAcctTBName()
        {
            string tbName = DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENTACCTHIST");
            string tbSetStr = GetHistSetStr(m_yearIndex);
            return tbName + tbSetStr;
        }

        /// <summary>
        /// Get relative journal projects table name
        /// </summary>
        public override String GetJourEntProjectTBName()
        {
            string tbName = DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENTPRJHIST");
            string tbSetStr = GetHistSetStr(m_yearIndex);
            return tbName + tbSetStr;
        }

        /// <summary>
        /// Get relative journal project hours table name
        /// </summary>
        public override String GetJourEntProjHourTBName()
        {
            string tbName = DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_JOURENTPRJHRHIST");
            string tbSetStr = GetHistSetStr(m_yearIndex);
            return tbName + tbSetStr;
        }
    }

    /// <summary>
    ///      Summary description for ProjectFiscYrUtil.
    /// </summary>
    public abstract class ProjectFiscYrUtil : TableFiscYrUtil
    {
        /// <summary>
        /// Get project balance forward table name
        /// </summary>
        public abstract String GettProjectBalanceForwardTBName();

        /// <summary>
        /// create desired instance by provide the fiscal year index
        /// </summary>
        /// <param name="yearIndex">fiscal year index, 1000: this year, 1001: last year</param>
        /// <returns>a specific instance of object ProjectFiscYrUtil</returns>
        public static ProjectFiscYrUtil CreateInstance(int yearIndex)
        {
            // The same sentinels as JourEntryFiscYrUtil.CreateInstance apply, but there is no
            // cash-accounting branch for project tables.
            if (yearIndex == 1000)       //this year
            {
                return new ProjectFiscYrUtilTY();
            }
            else if (yearIndex == 1001)   //last year
            {
                return new ProjectFiscYrUtilLY();
            }
            else        //hist
            {
                // Every other index, unchecked, selects a historical balance-forward table.
                return new ProjectFiscYrUtilHist(yearIndex);
            }
        }
    }

    /// <summary>
    ///      Summary description for ProjectFiscYrUtilTY.
    /// </summary>
    public class ProjectFiscYrUtilTY : ProjectFiscYrUtil
    {
        /// <summary>
        /// Get project balance forward table name
        /// </summary>
        public override String GettProjectBalanceForwardTBName()
        {
            return DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_PROJECTBALFWD");
        }
    }

    /// <summary>
    ///      Summary description for ProjectFiscYrUtilLY.
    /// </summary>
    public class ProjectFiscYrUtilLY : ProjectFiscYrUtil
    {
        /// <summary>
        /// Get project balance forward table name
        /// </summary>
        public override String GettProjectBalanceForwardTBName()
        {
            return DALResourceManager.GetSQLString(
            "dbtable", "SBL_TBL_PROJECTBALFWDLY");
        }
    }

    /// <summary>
    ///      Summary description for ProjectFiscYrUtilHist.
    /// </summary>
    public class ProjectFiscYrUtilHist : ProjectFiscYrUtil
    {
        //the index of the historical year set
        private int m_yearIndex;

        public ProjectFiscYrUtilHist(int yearIndex)
        {
            m_yearIndex = yearIndex;
        }

        /// <summary>
        /// Get project balance forward table name
        /// </summary>
        public override String GettProjectBalanceForwardTBName()
        {
            string tbName = DALResourceManager.GetSQLString(
                "dbtable", "SBL_TBL_PROJECTBALFWDHIST");
            // Suffix rule as for journal tables: set 5 appends "05" to the base name.
            string tbSetStr = GetHistSetStr(m_yearIndex);
            return tbName + tbSetStr;
        }

    }
}
