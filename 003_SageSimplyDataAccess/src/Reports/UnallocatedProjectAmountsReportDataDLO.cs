/*
 * Loads the rows of the unallocated project amounts report. Load picks one of six SQL templates by
 * whether the year index is 1000 or 1001 and by the two include flags. It then resolves the
 * journal table names for that year, turns any filter criteria into SQL text, formats everything
 * into the template and runs it through LoadRange. FillDHOFromReader maps each result column by
 * position onto an UnallocatedProjectAmountsReportDataDHO made by CreateDHO.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Support;

using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Reports
{
    public class UnallocatedProjectAmountsReportDataDLO : TransientDLO
    {
         /// <summary>
        /// default constructor
        /// </summary>
        public UnallocatedProjectAmountsReportDataDLO()
        {
        }



        /// <summary>
        /// loads the unallocated project amounts report data
        /// </summary>
        /// <param name="operation">DbOperationContext</param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns>List of TransientDHOs</returns>
        public List< TransientDHO > Load(DbOperationContext operation, 
                                        int yearIndex,
                                        bool includeUnallocated,
                                        bool includePartial,
                                        DateTime? start,
                                        DateTime? end,
                                        IBasicList filterCriteria)
        {
            // Every branch below assigns a template, so this null never reaches string.Format.
            string SQL = null;

            // Year indexes 1000 and 1001 use the templates without the _HIST suffix; any other
            // value uses the _HIST set, which also receives yearIndex as an extra argument further
            // down.
            if( (yearIndex == 1000) || (yearIndex == 1001) )
            {
                // includePartial != false is the same as includePartial. Both flags true selects
                // ALL, only includeUnallocated selects NONE, and every other case selects PART,
                // including both flags false.
                if( includeUnallocated && (includePartial != false) ) 
                {
                    SQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PRJUNALLOC_ALL");
                }
                else if( includeUnallocated )
                {
                    SQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PRJUNALLOC_NONE");
                }
                else
                {
                    SQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PRJUNALLOC_PART");
                }
            }
            else
            {
                // Same three-way choice as above, made against the _HIST templates.
                if( includeUnallocated && (includePartial != false) )
                {
                    SQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PRJUNALLOC_ALL_HIST");
                }
                else if( includeUnallocated )
                {
                    SQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PRJUNALLOC_NONE_HIST");
                }
                else
                {
                    SQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PRJUNALLOC_PART_HIST");
                }
            }


            // The fiscal-year helper supplies the table names that every template expects as {0},
            // {1} and {2}.
            JourEntryFiscYrUtil jeUtil = JourEntryFiscYrUtil.CreateInstance( yearIndex, false );

            string jetbname = jeUtil.GetJourEntTBName();
            string jeactname = jeUtil.GetJourEntAcctTBName();
            string jeprojname = jeUtil.GetJourEntProjectTBName();

            // With null or empty criteria no filter text is added.
            string filter = "";
            if( filterCriteria != null && filterCriteria.Count > 0 )
            {
                // The built filter may contain {0}, which is then replaced with the journal table
                // name; any other unescaped brace in it would make string.Format throw.
                filter = SortFilterSQLBuilder.BuildFilterString( filterCriteria, false );

                filter = string.Format(filter, jetbname);
            }

            if( (yearIndex == 1000) || (yearIndex == 1001) )
            {
                // Arguments are the three table names, start and end as SQL date strings, then the
                // filter as {5}.
                SQL = string.Format(SQL, jetbname, jeactname, jeprojname, SimplyDLOUtilities.ConvertDateToSQLStr(start), SimplyDLOUtilities.ConvertDateToSQLStr(end), filter);
            }
            else
            {
                // The same six arguments, plus yearIndex as {6} for the _HIST templates.
                SQL = string.Format(SQL, jetbname, jeactname, jeprojname, SimplyDLOUtilities.ConvertDateToSQLStr(start), SimplyDLOUtilities.ConvertDateToSQLStr(end), filter, yearIndex);
            }

            // LoadRange runs the statement and returns the rows as TransientDHOs, using the
            // overrides below for each row's object and its column mapping.
            return base.LoadRange(SQL,operation);
        }

        /// <summary>
        /// fills an unallocated project amounts report data DHO from a db reader
        /// </summary>
        /// <param name="record">IDataRecord</param>
        /// <param name="baseDHO">TransientDHO</param>
        protected override void FillDHOFromReader( IDataRecord record, TransientDHO baseDHO)
        {
            // Thirteen columns are read by position starting at 0, so the select list of all six
            // templates must return them in this order.
            int index = 0;

            UnallocatedProjectAmountsReportDataDHO theDHO = (UnallocatedProjectAmountsReportDataDHO)baseDHO;

            theDHO.ProjId =  EntityDLO.GetInt32( record, index++, 0 );
            theDHO.AcctId =  EntityDLO.GetInt32( record, index++, 0 );
            // Module and Type are read as 16-bit values and Class as unsigned 16-bit; each string
            // passes string.Empty as its extra argument.
            theDHO.Module =  EntityDLO.GetInt16( record, index++, 0 );
            theDHO.Type =  EntityDLO.GetInt16( record, index++, 0 );
            theDHO.JourDate =  EntityDLO.GetNullableDateTime( record, index++ );
            theDHO.Source =  EntityDLO.GetString( record, index++, string.Empty );
            theDHO.Comment =  EntityDLO.GetString( record, index++, string.Empty );
            theDHO.RecNum =  EntityDLO.GetInt32( record, index++, 0 );
            theDHO.Class =  EntityDLO.GetUInt16( record, index++, 0 );
            theDHO.AcctName =  EntityDLO.GetString( record, index++, string.Empty );
            theDHO.AcctNameAlt =  EntityDLO.GetString( record, index++, string.Empty );
            // The two amounts use the two-argument GetDouble, without an explicit fallback value.
            theDHO.AcctAmount =  EntityDLO.GetDouble( record, index++ );
            theDHO.UnallocAmount =  EntityDLO.GetDouble( record, index++ );
        }

        /// <summary>
        /// default constructor for unallocated project amounts report
        /// </summary>
        /// <returns>Unallocated Project Amounts Report Data DHO</returns>
        protected override TransientDHO CreateDHO()
        {
               // Must stay the type that FillDHOFromReader casts to, or that cast throws.
               return new UnallocatedProjectAmountsReportDataDHO();
        }
    }
}
