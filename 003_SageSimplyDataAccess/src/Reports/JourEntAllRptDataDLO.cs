using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Common;
using Sage.Simply.DataAccess.Support;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// DLO for the Journal Entry Journal Entry Allocation Report Data.
    /// </summary>
    public class JourEntAllRptDataDLO : TransientDLO
    {
        #region Public methods

        /// <summary>
        /// Loads Journal Entries according to the specified criteria.  All parameters may be specified except for startDate/endDate OR
        /// startJNum/endJNum.  If a method that uses these two parameters is not available, they will have no effect on the SQL generated.
        /// In addition, caller must specify appropriate parameters for the database session.  Parameters will return all Journal Entries
        /// if left blank.
        /// </summary>
        /// <param name="operation">the DbOperationContext reference for the calling method.</param>
        /// <param name="yearIndex">>the desired fiscal year (current is index = 0, previous year is 1, etc.)</param>
        /// <param name="moduleId">the module id of the desired entries (Use JournalEntryFilterWithAllData.jefModuleId constants)</param>
        /// <param name="startDate">the start date (inclusive) of the entries to load.</param>
        /// <param name="endDate">the end date (inclusive) of the entries to load.</param>
        /// <param name="includeAllJE">indicates whether to include all JE or all JE created with data entry.</param>
        /// <param name="onlyAfterYrEnd">indicates whether to include all JE or only those entries entered after the year end process.</param>
        /// <param name="compId">the component id of the entries to load.</param>        
        /// <param name="filterCriteria">the filter criteria</param>
        /// <param name="isConsdComp">If the database is a consolidated DB</param>
        /// <returns>List of JourEntAllRptDataDHOs</returns>
        public List<TransientDHO> LoadJourEntByDate(DbOperationContext operation, int yearIndex,
                                                    int moduleId, DateTime? startDate, DateTime? endDate,
                                                    bool includeAllJE, bool onlyAfterYrEnd, int compId,
                                                    IBasicList filterCriteria, bool isConsdComp)
        {
            // Date mode passes zero for both entry numbers; they are ignored because only the date
            // clause is built in this mode.
            return LoadJourEnt(operation, true, yearIndex, moduleId, startDate, endDate, 0, 0, includeAllJE, onlyAfterYrEnd, compId,
                               filterCriteria, isConsdComp);
        }

        /// <summary>
        /// Loads Journal Entries according to the specified criteria.  All parameters may be specified except for startDate/endDate OR
        /// startJNum/endJNum.  If a method that uses these two parameters is not available, they will have no effect on the SQL generated.
        /// In addition, caller must specify appropriate parameters for the database session.  Parameters will return all Journal Entries
        /// if left blank.
        /// </summary>
        /// <param name="operation">the DbOperationContext reference for the calling method.</param>
        /// <param name="yearIndex">>the desired fiscal year (current is index = 0, previous year is 1, etc.)</param>
        /// <param name="moduleId">the module id of the desired entries (Use JournalEntryFilterWithAllData.jefModuleId constants)</param>
        /// <param name="startJNum">the starting JE id entries to load (represents the Journal Entry Number).</param>
        /// <param name="endJNum">the ending JE id entries to load (represents the Journal Entry Number).</param>
        /// <param name="includeAllJE">indicates whether to include all JE or all JE created with data entry.</param>
        /// <param name="onlyAfterYrEnd">indicates whether to include all JE or only those entries entered after the year end process.</param>
        /// <param name="compId">the component id of the entries to load.</param>        
        /// <param name="filterCriteria">the filter criteria</param>
        /// <param name="isConsdComp">If the database is a consolidated DB</param>
        /// <returns>List of JourEntAllRptDataDHOs</returns>
        public List<TransientDHO> LoadJourEntByJourNum(DbOperationContext operation, int yearIndex,
                                                       int moduleId, int startJNum, int endJNum,
                                                       bool includeAllJE, bool onlyAfterYrEnd, int compId,
                                                       IBasicList filterCriteria, bool isConsdComp)
        {
            // Number mode passes null dates; they are ignored because only the entry-number clause
            // is built in this mode.
            return LoadJourEnt(operation, false, yearIndex, moduleId, null, null, startJNum, endJNum, includeAllJE, onlyAfterYrEnd, compId,
                               filterCriteria, isConsdComp);
        }

        /// <summary>
        /// Loads Journal Entries according to the specified criteria.  All parameters may be specified except for startDate/endDate OR
        /// startJNum/endJNum.  If a method that uses these two parameters is not available, they will have no effect on the SQL generated.
        /// In addition, caller must specify appropriate parameters for the database session.  Parameters will return all Journal Entries
        /// if left blank.
        /// </summary>
        /// <param name="operation">the DbOperationContext reference for the calling method.</param>
        /// <param name="yearIndex">>the desired fiscal year (current is index = 0, previous year is 1, etc.)</param>
        /// <param name="moduleId">the module id of the desired entries (Use JournalEntryFilterWithAllData.jefModuleId constants)</param>
        /// <param name="startDate">the start date (inclusive) of the entries to load.</param>
        /// <param name="endDate">the end date (inclusive) of the entries to load.</param>
        /// <param name="includeAllJE">indicates whether to include all JE or all JE created with data entry.</param>
        /// <param name="onlyAfterYrEnd">indicates whether to include all JE or only those entries entered after the year end process.</param>
        /// <param name="compId">the component id of the entries to load.</param>        
        /// <param name="filterCriteria">the filter criteria</param>
        /// <returns>List of JourEntAllRptDataDHOs</returns>
        public List<TransientDHO> LoadJourEntByDateCash(DbOperationContext operation, int yearIndex,
                                                        int moduleId, DateTime? startDate, DateTime? endDate,
                                                        bool includeAllJE, bool onlyAfterYrEnd, int compId,
                                                        IBasicList filterCriteria)
        {
            // Cash books have no consolidated variant, so no isConsdComp flag is passed on.
            return LoadJourEntCash(operation, true, yearIndex, moduleId, startDate, endDate, 0, 0, includeAllJE, onlyAfterYrEnd, compId,
                                   filterCriteria);
        }
        #endregion

        #region FillFromReader/CreateDHO
        /// <summary>
        /// Fills a DHO from the record using indexes
        /// </summary>
        /// <param name="record"></param>
        /// <param name="baseDHO"></param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Columns are read by position, so the SELECT column order must match this sequence
            // exactly; adding or moving a column shifts every later field.
            int index = 0;
            JourEntAllRptDataDHO dho = (JourEntAllRptDataDHO)baseDHO;
            dho.lId            = GetInt32(record, index++, 0);
            dho.sASuserId      = GetString(record, index++, string.Empty);
            // Null columns become null dates; the other getters replace database NULL with the
            // default given as their last argument.
            dho.dtJourDate     = GetNullableDateTime(record, index++);
            dho.nModule        = GetInt16(record, index++, 0);
            dho.nType          = GetInt16(record, index++, 0);
            dho.sSource        = GetString(record, index++, string.Empty);
            dho.sComment       = GetString(record, index++, string.Empty);
            dho.lCurrncyId     = GetInt32(record, index++, 0);
            dho.dExchRate      = GetDouble(record, index++, 0);
            dho.lRecId         = GetInt32(record, index++, 0);
            dho.nPymtClass     = GetInt16(record, index++, 0);
            dho.sComment2      = GetString(record, index++, string.Empty);
            dho.dtCmt2Date     = GetNullableDateTime(record, index++);
            // The flag columns are read as bytes and converted to bool, defaulting to false when
            // NULL.
            dho.bExported      = GetBooleanByte(record, index++, false);
            dho.lCompId        = GetInt32(record, index++, 0);
            dho.bAcctEntry     = GetBooleanByte(record, index++, false);
            dho.bAEImport      = GetBooleanByte(record, index++, false);
            dho.bAftYend       = GetBooleanByte(record, index++, false);
            dho.nLineNum       = GetInt16(record, index++, 0);
            dho.lAcctId        = GetInt32(record, index++, 0);
            dho.lPerPaid       = GetInt32(record, index++, 0);
            dho.dAmount        = GetDouble(record, index++, 0);
            dho.dAmountFor     = GetDouble(record, index++, 0);
            dho.szCommentAcct  = GetString(record, index++, string.Empty);
            dho.lAcctDptId     = GetInt32(record, index++, 0);
            dho.nLineNumPj     = GetInt16(record, index++, 0);
            dho.lPrjId         = GetInt32(record, index++, 0);
            dho.lPerPaidPrj    = GetInt32(record, index++, 0);
            dho.dAmountPrj     = GetDouble(record, index++, 0);
            dho.dAmountForPrj  = GetDouble(record, index++, 0);
        }

        /// <summary>
        /// Creates the DHO
        /// </summary>
        /// <returns></returns>
        protected override TransientDHO CreateDHO()
        {
            return new JourEntAllRptDataDHO();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Loads Journal Entries according to the specified criteria and parameters (if specified).  Method is also responsible for
        /// determining how to create the proper SQLSELECT and apply the required substitutions
        /// </summary>
        /// <param name="operation">the DbOperationContext reference for the calling method.</param>
        /// <param name="byJourDate">if true the query will be run by journal date, if false the query will be
        /// run by journal entry number.</param>
        /// <param name="yearIndex">>the desired fiscal year (current is index = 0, previous year is 1, etc.)</param>
        /// <param name="moduleId">the module id of the desired entries (Use JournalEntryFilterWithAllData.jefModuleId constants)</param>
        /// <param name="startDate">the start date (inclusive) of the entries to load.</param>
        /// <param name="endDate">the end date (inclusive) of the entries to load.</param>
        /// <param name="startJNum">the starting JE id entries to load (represents the Journal Entry Number).</param>
        /// <param name="endJNum">the ending JE id entries to load (represents the Journal Entry Number).</param>
        /// <param name="includeAllJE">indicates whether to include all JE or all JE created with data entry.</param>
        /// <param name="onlyAfterYrEnd">indicates whether to include all JE or only those entries entered after the year end process.</param>
        /// <param name="compId">the component id of the entries to load.</param>        
        /// <param name="filterCriteria">the filter criteria</param>
        /// <param name="isConsdComp">If the database is a consolidated DB</param>
        /// <returns>List of JourEntAllRptDataDHOs</returns>
        private List<TransientDHO> LoadJourEnt(DbOperationContext operation, bool byJourDate, int yearIndex,
                                               int moduleId, DateTime? startDate, DateTime? endDate,
                                               int startJNum, int endJNum, bool includeAllJE, bool onlyAfterYrEnd,
                                               int compId, IBasicList filterCriteria, bool isConsdComp)
        {
            // The second argument is false for the regular books; the cash loader passes true and
            // so gets the cash-basis table names.
            JourEntryFiscYrUtil util = JourEntryFiscYrUtil.CreateInstance(yearIndex, false);

            string szDateSQL = "";
            string szJNumSQL = "";
            string szTypeSQL = "";
            string szAYrEndSQL = "";
            string szCompSQL = "";
            string szFilterString = "";

            // R53326 - Build the filter string for the WHERE clause
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                // do NOT encode the string
                szFilterString = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }
            // The filter text may contain a {0} placeholder that is replaced here by the
            // fiscal-year entry table name; an empty filter stays empty.
            szFilterString = string.Format(szFilterString, util.GetJourEntTBName());

            //build Module SQL string (since it is always applied)
            string szModuleSQL = BuildModuleString(util.GetJourEntTBName(), moduleId);

            // Only one range clause is filled; the other stays empty so its slot in the template
            // adds nothing to the query.
            if (byJourDate)
            {
                string szStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
                string szEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
                szDateSQL = BuildDateRangeString(util.GetJourEntTBName(), szStartDate, szEndDate);
            }
            else
            {
                szJNumSQL = BuildJNumRangeString(util.GetJourEntTBName(), startJNum, endJNum);
            }

            // When every entry is wanted no type clause is added; otherwise the clause limits the
            // entries by type.
            if (!includeAllJE)
            {
                szTypeSQL = BuildTypeString(util.GetJourEntTBName());
            }

            if (onlyAfterYrEnd)
            {
                szAYrEndSQL = BuildAfterYrEndString(util.GetJourEntTBName());
            }

            // A zero or negative compId means no company filter is applied.
            if (compId > 0)
            {
                szCompSQL = BuildCompIdString(util.GetJourEntTBName(), compId);
            }

            string szSQL;
            // The consolidated template takes three extra fixed table names before the clauses, so
            // its placeholders start at {6} where the regular template starts at {3}.
            if (isConsdComp)
            {
                szSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JOURENTRIESRPT_ALL_CONSD");
                szSQL = string.Format(szSQL, util.GetJourEntTBName(), util.GetJourEntAcctTBName(),
                                      util.GetJourEntProjectTBName(), "tCnAcct", "tCnActRl", "tAccount",
                                      szDateSQL, szJNumSQL, szModuleSQL, szTypeSQL, szAYrEndSQL, szCompSQL, szFilterString);
            }
            else
            {
                szSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JOURENTRIESRPT_ALL");
                // Placeholder order must match the template: three table names, then date, number,
                // module, type, year-end, company and filter clauses.
                szSQL = string.Format(szSQL, util.GetJourEntTBName(), util.GetJourEntAcctTBName(),
                                  util.GetJourEntProjectTBName(), szDateSQL, szJNumSQL, szModuleSQL, szTypeSQL,
                                  szAYrEndSQL, szCompSQL, szFilterString);
            }

            // Runs the finished SQL and makes one row object per record through CreateDHO and
            // FillDHOFromReader.
            return LoadRange(szSQL, operation);

        }

        /// <summary>
        /// Loads Journal Entries according to the specified criteria and parameters (if specified).  Method is also responsible for
        /// determining how to create the proper SQLSELECT and apply the required substitutions
        /// </summary>
        /// <param name="operation">the DbOperationContext reference for the calling method.</param>
        /// <param name="byJourDate">if true the query will be run by journal date, if false the query will be
        /// run by journal entry number.</param>
        /// <param name="yearIndex">>the desired fiscal year (current is index = 0, previous year is 1, etc.)</param>
        /// <param name="moduleId">the module id of the desired entries (Use JournalEntryFilterWithAllData.jefModuleId constants)</param>
        /// <param name="startDate">the start date (inclusive) of the entries to load.</param>
        /// <param name="endDate">the end date (inclusive) of the entries to load.</param>
        /// <param name="startJNum">the starting JE id entries to load (represents the Journal Entry Number).</param>
        /// <param name="endJNum">the ending JE id entries to load (represents the Journal Entry Number).</param>
        /// <param name="includeAllJE">indicates whether to include all JE or all JE created with data entry.</param>
        /// <param name="onlyAfterYrEnd">indicates whether to include all JE or only those entries entered after the year end process.</param>
        /// <param name="compId">the component id of the entries to load.</param>        
        /// <param name="filterCriteria">the filter criteria</param>
        /// <returns>List of JourEntAllRptDataDHOs</returns>
        private List<TransientDHO> LoadJourEntCash(DbOperationContext operation, bool byJourDate, int yearIndex,
                                                   int moduleId, DateTime? startDate, DateTime? endDate,
                                                   int startJNum, int endJNum, bool includeAllJE, bool onlyAfterYrEnd,
                                                   int compId, IBasicList filterCriteria)
        {
            // True selects the cash-basis fiscal-year tables; the clause building below is
            // otherwise the same as in LoadJourEnt.
            JourEntryFiscYrUtil util = JourEntryFiscYrUtil.CreateInstance(yearIndex, true);

            string szDateSQL = "";
            string szJNumSQL = "";
            string szTypeSQL = "";
            string szAYrEndSQL = "";
            string szCompSQL = "";
            string szFilterString = "";

            // R53326 - Build the filter string for the WHERE clause
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                // do NOT encode the string
                szFilterString = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }
            // Puts the cash entry table name into the filter's {0} placeholder, so the filter
            // refers to the cash table.
            szFilterString = string.Format(szFilterString, util.GetJourEntTBName());

            //build Module SQL string (since it is always applied)
            string szModuleSQL = BuildModuleString(util.GetJourEntTBName(), moduleId);

            if (byJourDate)
            {
                string szStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
                string szEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
                szDateSQL = BuildDateRangeString(util.GetJourEntTBName(), szStartDate, szEndDate);
            }
            else
            {
                szJNumSQL = BuildJNumRangeString(util.GetJourEntTBName(), startJNum, endJNum);
            }

            if (!includeAllJE)
            {
                szTypeSQL = BuildTypeString(util.GetJourEntTBName());
            }

            if (onlyAfterYrEnd)
            {
                szAYrEndSQL = BuildAfterYrEndString(util.GetJourEntTBName());
            }

            if (compId > 0)
            {
                szCompSQL = BuildCompIdString(util.GetJourEntTBName(), compId);
            }

            // The cash template uses the same placeholder order as the regular, non-consolidated
            // template.
            string szSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JOURENTRIESRPT_CASH");
            szSQL = string.Format(szSQL, util.GetJourEntTBName(), util.GetJourEntAcctTBName(),
                                  util.GetJourEntProjectTBName(), szDateSQL, szJNumSQL, szModuleSQL, szTypeSQL,
                                  szAYrEndSQL, szCompSQL, szFilterString);

            return LoadRange(szSQL, operation);

        }

        /// <summary>
        /// Builds the Module SQLSELECT component.
        /// </summary>
        /// <param name="jourEntTBName">the name returned by the JourEntryFiscYrUtil for the JourEnt table.</param>
        /// <param name="moduleId">the ID for the module (can be one of the found in JournalEntryFilterWithAllData.jefModuleId constants or
        /// one of the module product code constants found in DBGlobals.pcAccounting, pcCashReceipt, or pcCurrPayables </param>
        /// <returns>the module SQL</returns>
        private static string BuildModuleString(string jourEntTBName, int moduleId)
        {
            string moduleSQL;
            // A moduleId of -1 means all modules, giving an empty clause; any other value,
            // including 0, is put into the module clause.
            if(moduleId == -1)
            {
                moduleSQL = "";
            }
            else
            {
                moduleSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JOURENTRIESRPT_WHEREMODULE");
                moduleSQL = string.Format(moduleSQL, jourEntTBName, moduleId);
            }
            return moduleSQL;
        }

        /// <summary>
        /// Builds the Date Range SQLSELECT component.
        /// </summary>
        /// <param name="jourEntTBName">the name returned by the JourEntryFiscYrUtil for the JourEnt table.</param>
        /// <param name="startDateStr">the start date as dd-mmm-yyyy.</param>
        /// <param name="endDateStr">the end date as dd-mmm-yyyy.</param>
        /// <returns>the date selection SQL</returns>
        private static string BuildDateRangeString(string jourEntTBName, string startDateStr, string endDateStr)
        {
            // The dates are inserted into the SQL as text, so both must already be in the format
            // that ConvertDateToSQLStr produces.
            string szSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_WHEREDATERANGE");
            return string.Format(szSQL, jourEntTBName, startDateStr, endDateStr);
        }

        /// <summary>
        /// Builds the JEnt Number Range SQLSELECT component.
        /// </summary>
        /// <param name="jourEntTBName">the name returned by the JourEntryFiscYrUtil for the JourEnt table.</param>
        /// <param name="startJNum">the starting JE id.</param>
        /// <param name="endJNum">the ending JE id.</param>
        /// <returns>the JE id SQL</returns>
        private static string BuildJNumRangeString(string jourEntTBName, int startJNum, int endJNum)
        {
            string szSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_WHEREJNUMRANGE");
            // Both limits are inserted as given; no check is made that startJNum is not greater
            // than endJNum.
            return string.Format(szSQL, jourEntTBName, startJNum, endJNum);
        }

        /// <summary>
        /// Builds the JEnt Type SQLSELECT component.
        /// </summary>
        /// <param name="jourEntTBName">the name returned by the JourEntryFiscYrUtil for the JourEnt table.</param>
        /// <returns>the JEnt type SQL</returns>
        private static string BuildTypeString(string jourEntTBName)
        {
            string szSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_WHERETYPE");
            return string.Format(szSQL, jourEntTBName);
        }

        /// <summary>
        /// Builds the JEnt Year End SQLSELECT component.
        /// </summary>
        /// <param name="jourEntTBName">the name returned by the JourEntryFiscYrUtil for the JourEnt table.</param>
        /// <returns>the year end JourEnt SQL</returns>
        private static string BuildAfterYrEndString(string jourEntTBName)
        {
            string szSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_WHEREAFTERYREND");
            return string.Format(szSQL, jourEntTBName );
        }

        /// <summary>
        /// Builds the JEnt Component SQLSELECT component.
        /// </summary>
        /// <param name="jourEntTBName">the name returned by the JourEntryFiscYrUtil for the JourEnt table.</param>
        /// <param name="compId">the component id.</param>
        /// <returns>the compoment SQL</returns>
        private static string BuildCompIdString(string jourEntTBName, int compId)
        {
            string szSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_WHERECOMPID");
            return string.Format(szSQL, jourEntTBName, compId);
        }

        #endregion
    }
}
