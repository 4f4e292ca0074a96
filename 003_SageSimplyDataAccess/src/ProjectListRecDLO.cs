/*
 * Loads project list rows into ProjectListRecDHO objects for an end date and two account ranges.
 * It uses one stored query that LoadRange runs, and CreateDHO and FillDHOFromReader build each
 * row.
 */
namespace Sage.Simply.DataAccess
{

    using System;
    using System.Data;
    using Sage.DALRONO.RALNONO.Framework;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    public class ProjectListRecDLO : TransientDLO
    {
        public ProjectListRecDLO() : base() { }

        public System.Collections.Generic.List<TransientDHO> Load(DbOperationContext operation, DateTime endDate, int revStart, int revEnd, int expStart, int expEnd) 
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_LSTJEN");

            // Placeholders {0} to {3} take the revenue and expense range bounds, and {4} takes the
            // end date.
            sql = string.Format(sql, revStart, revEnd, expStart, expEnd, SimplyDLOUtilities.ConvertDateToSQLStr(endDate));

            return LoadRange(sql, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Ten columns are read by ordinal; sNameF comes after the status, and both dates may
            // be null.
            int i = 0;
            ProjectListRecDHO dho = (ProjectListRecDHO)baseDHO;
            dho.lId = EntityDLO.GetInt32(record, i++);
            dho.sName = EntityDLO.GetString(record, i++);
            dho.bInactive = EntityDLO.GetBooleanByte(record, i++);
            dho.dtStart = EntityDLO.GetNullableDateTime(record, i++);
            dho.bBudget = EntityDLO.GetBooleanByte(record, i++);
            dho.dtEnd = EntityDLO.GetNullableDateTime(record, i++);
            dho.nStatus = EntityDLO.GetInt16(record, i++);
            dho.sNameF = EntityDLO.GetString(record, i++);
            dho.dTotalRevenueAsAt = EntityDLO.GetDouble(record, i++);
            dho.dTotalExpenseAsAt = EntityDLO.GetDouble(record, i++);
        }

        protected override TransientDHO CreateDHO()
        {
            return new ProjectListRecDHO();
        }    
    }

}
