/*
 * Loads the rows of the project hours by employee report. Load takes four SQL templates from the
 * NET_sbl_sql resource, resolves the journal table names for the requested fiscal year, builds the
 * date, module, type, project, employee and account-range conditions, formats all of them into the
 * templates and joins them into one statement for LoadRange. CreateDHO and FillDHOFromReader
 * supply the row type and the positional column mapping for each returned row.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

using Sage.Simply.DataAccess;

using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Reports
{   public class ProjHoursByEmpRptDataDLO : TransientDLO
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public ProjHoursByEmpRptDataDLO()
        {
        }

        /// <summary>
        /// loads the hours used by employee report data
        /// </summary>
        /// <param name="operation">DbOperationContext</param>
        /// <param name="yearIndex">int</param>
        /// <param name="projIdList">list of selected project Ids</param>
        /// <param name="empIdList">list of selected employee Ids</param>
        /// <param name="startDate">nullable DateTime</param>
        /// <param name="endDate">nullable DateTime</param>
        /// <param name="expAcctStart">int</param>
        /// <param name="expAcctEnd">int</param>
        /// <returns>List of TransientDHOs</returns>
        public List< TransientDHO > Load(DbOperationContext operation,
                                    int yearIndex,
                                    IList projIdList,
                                    IList empIdList,
                                    DateTime? startDate,
                                    DateTime? endDate,
                                    int expAcctStart,
                                    int expAcctEnd )
        {

            // The statement is assembled from four templates, select list, FROM, WHERE and GROUP
            // BY, each holding numbered placeholders that string.Format fills below.
            string SQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SQL_SQLSELECT_PROJHRSBYEMP_REPORT_SELECT");
            string SQLFrom = DALResourceManager.GetSQLString("NET_sbl_sql", "SQL_SQLSELECT_PROJHRSBYEMP_REPORT_SELECTFROM");
            string SQLWhere = DALResourceManager.GetSQLString("NET_sbl_sql", "SQL_SQLSELECT_PROJHRSBYEMP_REPORT_SELECTWHERE");
            string SQLGroup = DALResourceManager.GetSQLString("NET_sbl_sql", "SQL_SQLSELECT_PROJHRSBYEMP_REPORT_SELECTGROUPBY");

            // One fiscal-year helper supplies all four table names, so every fragment refers to
            // the same year's tables.
            Support.JourEntryFiscYrUtil jeUtil = Support.JourEntryFiscYrUtil.CreateInstance(yearIndex, false);

            string jetbname = jeUtil.GetJourEntTBName();
            string jeactname = jeUtil.GetJourEntAcctTBName();
            string jeprojname = jeUtil.GetJourEntProjectTBName();
            string jeprojhourname = jeUtil.GetJourEntProjHourTBName();

            // Date filter on the journal entry table's dtJourDate column; startDate and endDate
            // are nullable and passed through as given.
            string dateRange = SimplyDLOUtilities.CreateDateRangeString(jetbname + ".dtJourDate", startDate, endDate);
            string module = DALResourceManager.GetSQLString("NET_sbl_sql", "SQL_SQLSELECT_PROJHRSBYEMP_REPORT_MODULE");
            // The module template receives the journal table name as {0} and the numeric value of
            // MODULES.VEN, cast to short, as {1}.
            module = string.Format(module, jetbname, (short)MODULES.VEN);
            string type = DALResourceManager.GetSQLString("NET_sbl_sql", "SQL_SQLSELECT_PROJHRSBYEMP_REPORT_TYPE");
            type = string.Format(type, jetbname);
            // Project and employee filters are built from the id lists against the project table's
            // lPrjId and the journal table's lRecId columns.
            string projWhere = SimplyDLOUtilities.CreateWhereClauseByIDList(jeprojname + ".lPrjId", projIdList);
            string empWhere = SimplyDLOUtilities.CreateWhereClauseByIDList(jetbname + ".lRecId", empIdList);
            string acctsRange = DALResourceManager.GetSQLString("NET_sbl_sql", "SQL_SQLSELECT_PROJHRSBYEMP_REPORT_ACCTRANGE");
            // Account range placeholders are the account table name, then expAcctStart and
            // expAcctEnd as integers.
            acctsRange = string.Format(acctsRange, jeactname, expAcctStart, expAcctEnd);

            // The select and FROM templates take the same four table names in the same positions,
            // while GROUP BY takes only the first three; the placeholder numbers inside each
            // template must match these argument orders.
            SQL = string.Format(SQL, jetbname, jeactname, jeprojname, jeprojhourname);
            SQLFrom = string.Format(SQLFrom, jetbname, jeactname, jeprojname, jeprojhourname);
            // WHERE receives six prebuilt fragments in a fixed order, {0} for the date range
            // through {5} for the account range.
            SQLWhere = string.Format(SQLWhere, dateRange, module, type, projWhere, empWhere, acctsRange);
            SQLGroup = string.Format(SQLGroup, jetbname, jeactname, jeprojname);

            // Plain concatenation, so any spacing needed between the fragments must already be
            // inside the templates.
            SQL = SQL + SQLFrom + SQLWhere + SQLGroup;

            // LoadRange runs the statement and returns the rows as TransientDHOs, using the
            // overrides below for each row's object and its column mapping.
            return base.LoadRange(SQL, operation);


        }


        /// <summary>
        /// fills a proj hours by employee report data DHO from a db reader
        /// </summary>
        /// <param name="record">IDataRecord</param>
        /// <param name="baseDHO">TransientDHO</param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Columns are read strictly by position starting at 0, 28 in all, so the select
            // template must return them in exactly this order.
            int index = 0;

            // The cast holds as long as baseDHO comes from CreateDHO below.
            ProjHoursByEmpRptDataDHO theDHO = (ProjHoursByEmpRptDataDHO)baseDHO;

            // The three ids and Expense pass 0 as an extra argument; the hour columns use the
            // shorter GetDouble overload.
            theDHO.ProjId = EntityDLO.GetInt32(record, index++, 0);
            theDHO.EmpId = EntityDLO.GetInt32(record, index++, 0);
            theDHO.JourId = EntityDLO.GetInt32(record, index++, 0);
            theDHO.JourDate = EntityDLO.GetNullableDateTime(record, index++);
            theDHO.Expense = EntityDLO.GetDouble(record, index++, 0);
            theDHO.RegHrs = EntityDLO.GetDouble(record, index++);
            theDHO.OT1Hrs = EntityDLO.GetDouble(record, index++);
            theDHO.OT2Hrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncAHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncBHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncCHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncDHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncEHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncFHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncGHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncHHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncIHrs = EntityDLO.GetDouble(record, index++); 
            theDHO.IncJHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncKHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncLHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncMHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncNHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncOHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncPHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncQHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncRHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncSHrs = EntityDLO.GetDouble(record, index++);
            theDHO.IncTHrs = EntityDLO.GetDouble(record, index++);
        }

        /// <summary>
        /// default constructor for proj hours by employee report data DHO
        /// </summary>
        /// <returns>Proj Hours By Employee Report Data DHO</returns>
        protected override TransientDHO CreateDHO()
        {
            // Gives the base class the concrete type that FillDHOFromReader casts to; returning
            // another type would make that cast throw.
            return new ProjHoursByEmpRptDataDHO();
        }
    }
}
