/*
 * Loads vendor list rows into VendorListRecDHO objects for a start and end date. It formats one
 * stored query and lets LoadRange call CreateDHO and FillDHOFromReader for each record.
 */
namespace Sage.Simply.DataAccess
{

    using System;
    using System.Data;
    using Sage.DALRONO.RALNONO.Framework;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    public class VendorListRecDLO : TransientDLO
    {
        public VendorListRecDLO() : base() { }

        public System.Collections.Generic.List<TransientDHO> Load(DbOperationContext operation, DateTime startDate, DateTime endDate) 
        {
            // The query takes the end date first, then alternates: {0}=end, {1}=start, {2}=end,
            // {3}=start, {4}=end. Each date is converted separately.
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_LSTVEN");

            // Filter.
            sql = string.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(endDate)
                                 , SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate), SimplyDLOUtilities.ConvertDateToSQLStr(startDate),SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
            
            return LoadRange(sql, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Fourteen columns are read by ordinal in the same order as the DHO's fields, so
            // adding a column means adding a read at the matching position.
            int i = 0;
            VendorListRecDHO dho = (VendorListRecDHO)baseDHO;
            dho.lId = EntityDLO.GetInt32(record, i++);
            dho.sName = EntityDLO.GetString(record, i++);
            dho.Phone = EntityDLO.GetString(record, i++);
            dho.bInactive = EntityDLO.GetBooleanByte(record, i++);
            dho.dAmtYtd = EntityDLO.GetDouble(record, i++);
            dho.dAmtYtdHm = EntityDLO.GetDouble(record, i++);
            dho.bMisc1099 = EntityDLO.GetBooleanByte(record, i++);
            dho.bPayAuth = EntityDLO.GetBooleanByte(record, i++);
            dho.lCurrncyId = EntityDLO.GetInt32(record, i++);
            dho.BalanceOwing = EntityDLO.GetDouble(record, i++);
            dho.lDfltDptId = EntityDLO.GetInt32(record, i++);
            dho.BalanceOwingAsAt = EntityDLO.GetDouble(record, i++);
            dho.AmtAsAt = EntityDLO.GetDouble(record, i++);
            dho.AmtAsAtHm = EntityDLO.GetDouble(record, i++);
        }

        protected override TransientDHO CreateDHO()
        {
            return new VendorListRecDHO();
        }    
    }

}
