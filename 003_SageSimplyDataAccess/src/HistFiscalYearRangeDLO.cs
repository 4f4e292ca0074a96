using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Loads the fiscal year range of every history set.
    /// </summary>
    public class HistFiscalYearRangeDLO : TransientDLO
    {
        public HistFiscalYearRangeDLO() { }

        public List<TransientDHO> Load(DbOperationContext operation)
        {
            // The query returns fiscal start, fiscal end and history set, in this order.
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_HISTFISCALYEARRANGES");
            return LoadRange(sql, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            HistFiscalYearRangeDHO dho = (HistFiscalYearRangeDHO)baseDHO;
            dho.dtSDate = GetNullableDateTime(record, 0);
            dho.dtFDate = GetNullableDateTime(record, 1);
            dho.nHistSet = GetInt16(record, 2, 0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new HistFiscalYearRangeDHO();
        }
    }
}
