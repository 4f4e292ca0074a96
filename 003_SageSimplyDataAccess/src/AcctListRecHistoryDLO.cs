/*
 * Loads every tActHInf row of one history-set id into AcctListRecHistoryDHO objects sorted by
 * lActNum. Load binds the id and walks the reader; for each row, CreateDHO builds the object and
 * FillDHOFromReader fills it by column position.
 */
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Loads the accounts of one history set (tActHInf rows of one tActHDat id).
    /// </summary>
    public class AcctListRecHistoryDLO : TransientDLO
    {
        private const string SelectByHistDate =
            "SELECT lActNum, sActName, cFunc, nAcctClass, lCurrncyId, lActIntId, lActHDatId FROM tActHInf WHERE lActHDatId = ?lActHDatId ORDER BY lActNum";

        public AcctListRecHistoryDLO() { }

        public List<TransientDHO> Load(DbOperationContext operation, int histDateId)
        {
            List<TransientDHO> dhos = new List<TransientDHO>();
            using (IDbCommand command = operation.CreateCommand(SelectByHistDate))
            {
                // The parameter name must equal the ?lActHDatId placeholder in SelectByHistDate.
                EntityDLO.AddParameter(command, false, "?lActHDatId", DbType.Int32, histDateId);
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        TransientDHO dho = CreateDHO();
                        FillDHOFromReader(reader, dho);
                        // Rows are appended in reader order, so the list keeps the ORDER BY
                        // lActNum sort.
                        dhos.Add(dho);
                    }
                }
            }
            // A history id with no rows yields an empty list, not null.
            return dhos;
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            AcctListRecHistoryDHO dho = (AcctListRecHistoryDHO)baseDHO;
            // Ordinals 0 to 6 follow the SELECT list in order; nAcctClass is read with GetInt16 to
            // fit its short field.
            dho.lActNum = GetInt32(record, 0, 0);
            dho.sActName = GetString(record, 1, string.Empty);
            dho.cFunc = GetString(record, 2, string.Empty);
            dho.nAcctClass = GetInt16(record, 3, 0);
            dho.lCurrncyId = GetInt32(record, 4, 0);
            dho.lActIntId = GetInt32(record, 5, 0);
            dho.lActHDatId = GetInt32(record, 6, 0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new AcctListRecHistoryDHO();
        }
    }
}
