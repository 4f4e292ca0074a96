/*
 * Loads every history set row of tActHDat as HistFiscalYearDHO objects. Load passes the fixed
 * SELECT to the base LoadRange, which calls CreateDHO and FillDHOFromReader once per row.
 */
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Loads the company's history sets (one row of tActHDat per past fiscal year kept).
    /// </summary>
    public class HistFiscalYearDLO : TransientDLO
    {
        /// <summary>
        /// The ORDER BY makes the list come back in ascending set number, whatever order the rows
        /// were stored in.
        /// </summary>
        private const string SelectAll =
            "SELECT lId, sYearDesc, nHistSet FROM tActHDat ORDER BY nHistSet";

        public HistFiscalYearDLO() { }

        public List<TransientDHO> Load(DbOperationContext operation)
        {
            return LoadRange(SelectAll, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            HistFiscalYearDHO dho = (HistFiscalYearDHO)baseDHO;
            // NULL columns turn into 0, an empty string or 0, so a DHO never carries a null
            // description.
            dho.lId = GetInt32(record, 0, 0);
            dho.sYearDesc = GetString(record, 1, string.Empty);
            dho.nHistSet = GetInt16(record, 2, 0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new HistFiscalYearDHO();
        }
    }
}
