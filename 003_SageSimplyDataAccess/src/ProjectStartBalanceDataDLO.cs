using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Support;
using Sage.Simply.DataAccess.TransientObjects.Reports;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    public class ProjectStartBalanceDataDLO : TransientDLO
    {
        public ProjectStartBalanceDataDLO()
            : base()
        { 
        }

        /// <summary>
        /// Returns one row per project, from either the stored balance-forward data or the distinct
        /// projects with transactions across the year range.
        /// </summary>
        public List<TransientDHO> Load(DbOperationContext operation, IList projectIDs, Boolean reportBalanceForward, int startYearIndex, int endYearIndex)
        {

            SimplyAssert.IsValidReportYearIndex(startYearIndex);
            // Both ends are checked because each year in the range is used to build a table name.
            SimplyAssert.IsValidReportYearIndex(endYearIndex);

            string projectIDStr = SimplyDLOUtilities.CreateIDListStr(projectIDs);

            string strSql = string.Empty;

            if (reportBalanceForward)
            {
                strSql = Sage.Simply.DataAccess.DALResourceManager.GetSQLString(Sage.Simply.DataAccess.SBLConstants.NET_SBL_SQL, Sage.Simply.DataAccess.SBLConstants.SBL_SQLSELECT_PROJECT_BALFORWARD);

                //refine the results to return only those based on the projectIDs requested
                strSql = string.Format(strSql, projectIDStr);
            }
            else
            {
                strSql = Sage.Simply.DataAccess.DALResourceManager.GetSQLString(Sage.Simply.DataAccess.SBLConstants.NET_SBL_SQL, Sage.Simply.DataAccess.SBLConstants.SBL_SQLSELECT_PROJECT_WITHTRANS);

                //the requirement (SR10297) is to look at ALL transations in the range specified (Start Date to End Date)
                //then returns a union of all the projects (distinct) with the transation
                //instead of looking at the balance forward at year start and 
                //then querying the transations for the requested date range

                string allYearsSql = string.Empty;
                //build a union statement
                string projectTBQuery = Sage.Simply.DataAccess.DALResourceManager.GetSQLString(Sage.Simply.DataAccess.SBLConstants.SBL_SQL, Sage.Simply.DataAccess.SBLConstants.SBL_SQLSELECT_JEPH_DISTINCT);
                string strUnionFilter = Sage.Simply.DataAccess.DALResourceManager.GetSQLString(Sage.Simply.DataAccess.SBLConstants.NET_SBL_FILTER, Sage.Simply.DataAccess.SBLConstants.SBL_FILTER_UNION);
            
                // Build a string of "select Distinct [JEPH]id,[JEPH]start,[JEPH]acct,[JEPH]dept,[JEPH]amount1......
                // and combine all results from the DB or Test DB for the requested years
                DALReportYearUtil reportYearUtility = new DALReportYearUtil(startYearIndex, endYearIndex);
                // With zero years the loop never runs and the union text stays empty.
                bool proceedToNextYear = (reportYearUtility.NumYears > 0);
                int iCount = 0;
                while (proceedToNextYear == true)
                {
                    JourEntryFiscYrUtil fiscalUtil = JourEntryFiscYrUtil.CreateInstance(reportYearUtility.CurrentYear, false);

                    string jourEntProjTBName = fiscalUtil.GetJourEntProjectTBName();
                    // The same table name fills both placeholders of the per-year select.
                    string yearQuery = string.Format(projectTBQuery, jourEntProjTBName, jourEntProjTBName);

                    //append the union if we have more than one year and we are not on the last year from the list
                    if (iCount < reportYearUtility.NumYears - 1)
                    {
                        yearQuery = yearQuery + strUnionFilter;
                    }
                    allYearsSql = allYearsSql + yearQuery;
                    // ProceedToNextYear must eventually return false or this loop never ends.
                    proceedToNextYear = reportYearUtility.ProceedToNextYear();
                    ++iCount;
                }

                // {0} receives the whole union as a subquery and {1} the project ID list.
                strSql = string.Format(strSql, allYearsSql, projectIDStr);
            }

            return this.LoadRange(strSql, operation);
        }
        
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Seven columns read by position; the select lists of both templates must produce this
            // order.
            int index = 0;

            ProjectStartBalanceDataDHO dho = (ProjectStartBalanceDataDHO)baseDHO;
            dho.ProjectId = GetInt32(record, index++, 0);
            dho.Name = GetString(record, index++, string.Empty);
            dho.NameF = GetString(record, index++, string.Empty);
            dho.StartRevBalance = GetDouble(record, index++, 0.0);
            dho.StartExpBalance = GetDouble(record, index++, 0.0);
            dho.StartRevBalanceLY = GetDouble(record, index++, 0.0);
            dho.StartExpBalanceLY = GetDouble(record, index++, 0.0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new ProjectStartBalanceDataDHO();
        }
    }
}
