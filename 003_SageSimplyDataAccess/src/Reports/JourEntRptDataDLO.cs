using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using MySql.Data.MySqlClient;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess.Support;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Loads journal entries for reports from the year-specific journal entry table. Each Select
    /// method builds its SQL from a template held in the resource store and fills JourEntRptDataDHO
    /// rows through FillDHOFromReader.
    /// </summary>
    public class JourEntRptDataDLO : TransientDLO
    {
        #region Constructor

        public JourEntRptDataDLO()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Query based on date and journal source to get journal entries
        /// </summary>
        public List<TransientDHO> SelectJourEntByDate(DbOperationContext operation, int yearIndex, int moduleId,
            DateTime? startDate, DateTime? endDate, bool includeAllJE,
            IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // The util picks the journal entry table for the requested fiscal year. The same table
            // name goes into the sort string, the filter string and the main statement, so all
            // three refer to one table.
            JourEntryFiscYrUtil util = JourEntryFiscYrUtil.CreateInstance(yearIndex, false);
            
            // convert start and end dates to sql strings
            string startDateSQL = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string endDateSQL = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);

            // build the sort and filter strings
            string strSortSQL = "";
            // With no sort criteria the sort string stays empty, so the template gets nothing in
            // the sort slot.
            if (sortCriteria != null && sortCriteria.Count > 0)
            {
                strSortSQL = SortFilterSQLBuilder.BuildSortString(sortCriteria);
            }

            string strFilterSQL = "";
            // With no filter criteria the filter string stays empty, so the template gets no extra
            // filter condition.
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                strFilterSQL = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }

            // replace the journal entry table name in the filter and sort strings.
            strSortSQL = string.Format(strSortSQL, util.GetJourEntTBName());
            strFilterSQL = string.Format(strFilterSQL, util.GetJourEntTBName());

            // retrieve the sql statement from the config file
            string strSQLStatement = "";
            // A moduleId of -1 becomes "<>-1" and any other value becomes an equality test. See
            // BuildModuleString.
            string strModuleWhere = BuildModuleString(moduleId);

            // set appropriate sql statement based on the correction entry option
            if (includeAllJE)
            {
                strSQLStatement = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENTBYDATE");
            }
            else
            {
                strSQLStatement = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENTBYDATE_NOCORR");
            }

            // format the statement used to query the database
            strSQLStatement = string.Format(strSQLStatement, util.GetJourEntTBName(), startDateSQL, endDateSQL, 
                strModuleWhere, strFilterSQL, strSortSQL);

            // find all entries that match set of values
            return LoadRange(strSQLStatement, operation);
        }

        /// <summary>
        /// Query based on date and journal source to get journal entries after the year end
        /// </summary>
        public List<TransientDHO> SelectJourEntByDateAftYrEnd(DbOperationContext operation, int yearIndex, int moduleId,
            DateTime? startDate, DateTime? endDate, bool includeAllJE,
            IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // Same steps as SelectJourEntByDate, but this one uses a single after-year-end
            // template from NET_sbl_sql. The includeAllJE argument is not used to choose a
            // template here.
            JourEntryFiscYrUtil util = JourEntryFiscYrUtil.CreateInstance(yearIndex, false);

            // convert start and end dates to sql strings
            string startDateSQL = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string endDateSQL = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);

            // build the sort and filter strings
            string strSortSQL = "";
            if (sortCriteria != null && sortCriteria.Count > 0)
            {
                strSortSQL = SortFilterSQLBuilder.BuildSortString(sortCriteria);
            }

            string strFilterSQL = "";
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                strFilterSQL = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }

            // replace the journal entry table name in the filter and sort strings.
            strSortSQL = string.Format(strSortSQL, util.GetJourEntTBName());
            strFilterSQL = string.Format(strFilterSQL, util.GetJourEntTBName());

            // retrieve the sql statement from the config file
            string strSQLStatement = "";
            string strModuleWhere = BuildModuleString(moduleId);
            // This template comes from the NET_sbl_sql resource set, not sbl_sql. It takes the
            // same six arguments as the date query.
            strSQLStatement = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JOURENTBYDATE_AFTYREND");

            // format the statement used to query the database
            strSQLStatement = string.Format(strSQLStatement, util.GetJourEntTBName(), startDateSQL, endDateSQL,
                strModuleWhere, strFilterSQL, strSortSQL);

            // find all entries that match set of values
            return LoadRange(strSQLStatement, operation);
        }

        /// <summary>
        /// Query based on journal entry numbers and source to get journal entries
        /// </summary>
        public List<TransientDHO> SelectJourEntByJourNum(DbOperationContext operation, int yearIndex, int moduleId,
            Int32 startJNum, Int32 endJNum, bool includeAllJE,
            IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // Entry-number version of the date query. The range bounds are formatted as plain
            // integers into {1} and {2}.
            JourEntryFiscYrUtil util = JourEntryFiscYrUtil.CreateInstance(yearIndex, false);
            
            // build the sort and filter strings
            string strSortSQL = "";
            if (sortCriteria != null && sortCriteria.Count > 0)
            {
                strSortSQL = SortFilterSQLBuilder.BuildSortString(sortCriteria);
            }

            string strFilterSQL = "";
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                strFilterSQL = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }

            // replace the journal entry table name in the filter and sort strings.
            strSortSQL = string.Format(strSortSQL, util.GetJourEntTBName());
            strFilterSQL = string.Format(strFilterSQL, util.GetJourEntTBName());

            // retrieve the sql statement from the config file
            string strModuleWhere = BuildModuleString(moduleId);
            string strSQLStatement = "";

            // set appropriate sql statement based on the correction entry option
            if (includeAllJE)
            {
                strSQLStatement = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENTBYJNUM");
            }
            else
            {
                strSQLStatement = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENTBYJNUM_NOCORR");
            }

            // format the statement used to query the database
            strSQLStatement = string.Format(strSQLStatement, util.GetJourEntTBName(), startJNum, endJNum,
                strModuleWhere, strFilterSQL, strSortSQL);

            // find all entries that match set of values
            return LoadRange(strSQLStatement, operation);
        }

        /// <summary>
        /// Query based on date and signle company to get journal entries
        /// </summary>
        public List<TransientDHO> SelectJourEntByDateConsd(DbOperationContext operation, int yearIndex, int moduleId,
            DateTime? startDate, DateTime? endDate, bool includeAllJE, int compId,
            IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // Date query with an optional single-company restriction. A company clause is added
            // only when compId is greater than zero.
            JourEntryFiscYrUtil util = JourEntryFiscYrUtil.CreateInstance(yearIndex, false);

            // convert start and end dates to sql strings
            string startDateSQL = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string endDateSQL = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);

            // build the sort and filter strings
            string strSortSQL = "";
            if (sortCriteria != null && sortCriteria.Count > 0)
            {
                strSortSQL = SortFilterSQLBuilder.BuildSortString(sortCriteria);
            }

            string strFilterSQL = "";
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                strFilterSQL = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }

            // replace the journal entry table name in the filter and sort strings.
            strSortSQL = string.Format(strSortSQL, util.GetJourEntTBName());
            strFilterSQL = string.Format(strFilterSQL, util.GetJourEntTBName());

            // retrieve the sql statement from the config file
            string strSQLStatement = "";
            string strModuleWhere = BuildModuleString(moduleId);
            // Stays empty when compId is zero or negative, so the query covers every company.
            string strCompanyWhere = "";

            // build the company specific where clause
            if (compId > 0)
            {
                // The company clause is a template of its own with compId in {0}. For example,
                // compId 7 fills that clause with 7.
                strCompanyWhere = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_WHERE_COMPID");
                strCompanyWhere = string.Format(strCompanyWhere, compId);
            }

            // set appropriate sql statement based on the correction entry option
            if (includeAllJE)
            {
                strSQLStatement = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENTBYDATECON");
            }
            else
            {
                strSQLStatement = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENTBYDATE_NOCORR_CON");
            }

            // format the statement used to query the database
            strSQLStatement = string.Format(strSQLStatement, util.GetJourEntTBName(), startDateSQL, endDateSQL,
                strModuleWhere, strCompanyWhere, strFilterSQL, strSortSQL);

            // find all entries that match set of values
            return LoadRange(strSQLStatement, operation);
        }

        /// <summary>
        /// Query based on date and signle company to get journal entries after the year end
        /// </summary>
        public List<TransientDHO> SelectJourEntByDateConsdAftYrEnd(DbOperationContext operation, int yearIndex, int moduleId,
            DateTime? startDate, DateTime? endDate, bool includeAllJE, int compId,
            IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // After-year-end version of the company date query. It always uses one template from
            // NET_sbl_sql, whatever includeAllJE is.
            JourEntryFiscYrUtil util = JourEntryFiscYrUtil.CreateInstance(yearIndex, false);

            // convert start and end dates to sql strings
            string startDateSQL = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string endDateSQL = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);

            // build the sort and filter strings
            string strSortSQL = "";
            if (sortCriteria != null && sortCriteria.Count > 0)
            {
                strSortSQL = SortFilterSQLBuilder.BuildSortString(sortCriteria);
            }

            string strFilterSQL = "";
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                strFilterSQL = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }

            // replace the journal entry table name in the filter and sort strings.
            strSortSQL = string.Format(strSortSQL, util.GetJourEntTBName());
            strFilterSQL = string.Format(strFilterSQL, util.GetJourEntTBName());

            // retrieve the sql statement from the config file
            string strSQLStatement = "";
            string strModuleWhere = BuildModuleString(moduleId);
            // Stays empty when compId is zero or negative, so the query covers every company.
            string strCompanyWhere = "";

            // build the company specific where clause
            if (compId > 0)
            {
                strCompanyWhere = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_WHERE_COMPID");
                strCompanyWhere = string.Format(strCompanyWhere, compId);
            }

            // This template comes from the NET_sbl_sql resource set and uses the seven-argument
            // company layout.
            strSQLStatement = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JOURENTBYDATECON_AFTYREND");

            // format the statement used to query the database
            strSQLStatement = string.Format(strSQLStatement, util.GetJourEntTBName(), startDateSQL, endDateSQL,
                strModuleWhere, strCompanyWhere, strFilterSQL, strSortSQL);

            // find all entries that match set of values
            return LoadRange(strSQLStatement, operation);
        }

        /// <summary>
        /// Query based on journal entry number and signle company to get journal entries
        /// </summary>
        public List<TransientDHO> SelectJourEntByJourNumConsd(DbOperationContext operation, int yearIndex, int moduleId,
            Int32 startJNum, Int32 endJNum, bool includeAllJE, int compId,
            IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // Entry-number query with an optional single-company restriction. The company clause
            // is added only when compId is greater than zero.
            JourEntryFiscYrUtil util = JourEntryFiscYrUtil.CreateInstance(yearIndex, false);

            // build the sort and filter strings
            string strSortSQL = "";
            if (sortCriteria != null && sortCriteria.Count > 0)
            {
                strSortSQL = SortFilterSQLBuilder.BuildSortString(sortCriteria);
            }

            string strFilterSQL = "";
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                strFilterSQL = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }

            // replace the journal entry table name in the filter and sort strings.
            strSortSQL = string.Format(strSortSQL, util.GetJourEntTBName());
            strFilterSQL = string.Format(strFilterSQL, util.GetJourEntTBName());

            // retrieve the sql statement from the config file
            string strModuleWhere = BuildModuleString(moduleId);
            // Stays empty when compId is zero or negative, so the query covers every company.
            string strCompanyWhere = "";
            string strSQLStatement = "";

            // build the company specific where clause
            if (compId > 0)
            {
                strCompanyWhere = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_WHERE_COMPID");
                strCompanyWhere = string.Format(strCompanyWhere, compId);
            }

            // set appropriate sql statement based on the correction entry option
            if (includeAllJE)
            {
                strSQLStatement = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENTBYJNUMCON");
            }
            else
            {
                strSQLStatement = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENTBYJNUM_NOCORR_CON");
            }

            // format the statement used to query the database
            strSQLStatement = string.Format(strSQLStatement, util.GetJourEntTBName(), startJNum, endJNum,
                strModuleWhere, strCompanyWhere, strFilterSQL, strSortSQL);

            // find all entries that match set of values
            return LoadRange(strSQLStatement, operation);
        }

        #endregion

        #region DLO Overrides

        /// <summary>
        /// Reads columns by position, so this order must match the column order of every journal
        /// entry template above. Adding or moving a column in the SQL means changing this method
        /// too.
        /// </summary>
        protected override void FillDHOFromReader(IDataRecord Record, TransientDHO baseDHO)
        {
            int i = 0;
            JourEntRptDataDHO dho = (JourEntRptDataDHO)baseDHO;

            dho.lId = GetInt32(Record, i++);
            dho.dtASDate = GetNullableDateTime(Record, i++);
            // The audit type column is read past without being stored. The counter must still
            // advance so the later columns line up.
            i++; // skip audit type
            dho.sASUserId = GetString(Record, i++);
            dho.sASOrgId = GetString(Record, i++);

            dho.dtJourDate = GetNullableDateTime(Record, i++);
            dho.nModule = GetInt16(Record, i++);
            dho.nType = GetInt16(Record, i++);
            dho.sSource = GetString(Record, i++);
            dho.sComment = GetString(Record, i++);

            dho.lCurrncyId = GetInt32(Record, i++);
            dho.dExchRate = GetDouble(Record, i++);

            dho.lRecId = GetInt32(Record, i++);
            dho.nPymtClass = GetInt16(Record, i++);

            dho.sComment2 = GetString(Record, i++);
            dho.dtCmt2Date = GetNullableDateTime(Record, i++);

            dho.bExported = GetBooleanByte(Record, i++);

            dho.lCompId = GetInt32(Record, i++);

            dho.bAcctEntry = GetBooleanByte(Record, i++);
            dho.bAEImport = GetBooleanByte(Record, i++);
        }

        protected override TransientDHO CreateDHO()
        {
            return new JourEntRptDataDHO();
        }

        #endregion

        #region Local Functions

        /// <summary>
        /// Returns the comparison text that the templates place after the module column. A moduleId
        /// of -1 gives "&lt;&gt;-1", which matches every row whose module is not -1. Any other
        /// value, such as 3, gives "=3".
        /// </summary>
        private static string BuildModuleString(int moduleId)
        {
            string strModuleWhere;

            if (moduleId == -1)
            {
                strModuleWhere = string.Format("<>{0}", moduleId);
            }
            else
            {
                strModuleWhere = string.Format("={0}", moduleId);
            }

            return strModuleWhere;
        }

        #endregion
    }
}
