/*
 * Loads back-ordered report rows by formatting an id into a SQL template from the sbl_sql resource
 * set and handing the finished query to the base LoadRange. LoadVend and LoadCust differ only in
 * which template they fetch. The CreateDHO and FillDHOFromReader overrides supply a
 * BackOrderedRptDataDHO for each record and copy its columns in by position.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    public class BackOrderedRptDataDLO : TransientDLO
    {
        public BackOrderedRptDataDLO() { }

        // id is vendorid unless it is -1
        public List<TransientDHO> LoadVend(DbOperationContext operation, int id)
        {
            string sqlStr = DALResourceManager.GetSQLString(
                "sbl_sql",
                "SBL_SQLSELECT_PODETAILREMAINING");

            // The id lands at placeholder {0}, so id 7 gives the template with {0} replaced by 7,
            // and -1 is inserted literally as -1.
            sqlStr = string.Format(sqlStr, id);

            return LoadRange(sqlStr, operation);
        }

        // id is customerid unless it is -1
        public List<TransientDHO> LoadCust(DbOperationContext operation, int id)
        {
            string sqlStr = DALResourceManager.GetSQLString(
                "sbl_sql",
                "SBL_SQLSELECT_SODETAILREMAINING");

            sqlStr = string.Format(sqlStr, id);

            return LoadRange(sqlStr, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Columns are read strictly by position, 0 through 7, so the template's select list
            // must return these eight values in this order. Reordering one column shifts every
            // later read.
            int iField = 0;
            BackOrderedRptDataDHO dho = (BackOrderedRptDataDHO)baseDHO;

            dho.lSOId = EntityDLO.GetInt32(record, iField++, 0);
            dho.lInventId = EntityDLO.GetInt32(record, iField++, 0);
            dho.sPartCode = EntityDLO.GetString(record, iField++, string.Empty);
            dho.sDesc = EntityDLO.GetString(record, iField++, string.Empty);
            dho.dOrdered = EntityDLO.GetDouble(record, iField++, 0.0);
            dho.dRemaining = EntityDLO.GetDouble(record, iField++, 0.0);
            dho.sUnits = EntityDLO.GetString(record, iField++, string.Empty);
            dho.nUnitType = EntityDLO.GetInt16(record, iField++, 0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new BackOrderedRptDataDHO();
        }
    }
}
