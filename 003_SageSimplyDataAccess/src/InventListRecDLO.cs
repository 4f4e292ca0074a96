/*
 * Loads inventory list rows into InventListRecDHO objects, choosing one of three stored queries by
 * sort order and language and limiting it by an end date. LoadRange runs the text and calls
 * CreateDHO and FillDHOFromReader for each record.
 */
namespace Sage.Simply.DataAccess
{

    using System;
    using System.Data;
    using Sage.DALRONO.RALNONO.Framework;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    public class InventListRecDLO : TransientDLO
    {
        public InventListRecDLO() : base() { }

        public System.Collections.Generic.List<TransientDHO> Load(DbOperationContext operation, bool sortByPartCode, bool useEnglish, DateTime endDate) 
        {
            string sqlId = "";
            // Part-code sorting takes priority: with sortByPartCode true, useEnglish is ignored,
            // so true and false still selects the code query. Only when sortByPartCode is false
            // does useEnglish pick the English or the French description query.
            if (sortByPartCode) 
            {
                sqlId = "SBL_SQLSELECT_LSTINVCODE";
            }
            else if (useEnglish)
            {
                sqlId = "SBL_SQLSELECT_LSTINVDESC";
            }
            else
            {
                sqlId = "SBL_SQLSELECT_LSTINVDESC_FR";
            }
            string sql = DALResourceManager.GetSQLString("sbl_sql", sqlId);

            // Filter.
            sql = string.Format(sql, SimplyDLOUtilities.ConvertDateToSQLStr(endDate), "");
            return LoadRange(sql, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Sixteen columns are read by ordinal; the category ID comes before the two as-at
            // values, so the query must list them in that order.
            int i = 0;
            InventListRecDHO dho = (InventListRecDHO)baseDHO;
            dho.lId = EntityDLO.GetInt32(record, i++);
            dho.sName = EntityDLO.GetString(record, i++);
            dho.sNameF = EntityDLO.GetString(record, i++);
            dho.sPartCode = EntityDLO.GetString(record, i++);
            dho.bInactive = EntityDLO.GetBooleanByte(record, i++);
            dho.bService = EntityDLO.GetBooleanByte(record, i++);
            dho.dInStock = EntityDLO.GetDouble(record, i++);
            dho.dCostStk = EntityDLO.GetDouble(record, i++);
            dho.lAcNAsset = EntityDLO.GetInt32(record, i++);
            dho.lDptAssId = EntityDLO.GetInt32(record, i++);
            dho.dBldQty = EntityDLO.GetDouble(record, i++);
            dho.bIntServ = EntityDLO.GetBooleanByte(record, i++);
            dho.bServAct = EntityDLO.GetBooleanByte(record, i++);
            dho.lCategoryID = EntityDLO.GetInt32(record, i++);
            dho.dInStockAsAt = EntityDLO.GetDouble(record, i++);
            dho.dCostStkAsAt = EntityDLO.GetDouble(record, i++);
        }

        protected override TransientDHO CreateDHO()
        {
            return new InventListRecDHO();
        }    
    }

}
