/*
 * Runs one fixed query for a single account's history links and returns one AccountHistoryDHO per
 * row, ordered by history set number. Load creates the command and reader and disposes of both,
 * and builds each row through CreateDHO and FillDHOFromReader. Column positions in
 * FillDHOFromReader follow the order of the SELECT list, so the two must change together.
 */
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Loads the history links of one account (tActHRel), each with its history set (tActHDat)
    /// and the linked account's number and name in that set (tActHInf).
    /// </summary>
    public class AccountHistoryDLO : TransientDLO
    {
        /// <summary>
        /// The INNER JOIN drops links whose tActHDat row is missing. The LEFT JOIN keeps links that
        /// have no matching tActHInf row, and for those lActNum and sActName come back as NULL.
        /// </summary>
        private const string SelectByAccount =
            "SELECT d.nHistSet, r.lActIntId, d.lId, r.lActHIntId, i.lActNum, i.sActName, d.sYearDesc " +
            "FROM tActHRel r INNER JOIN tActHDat d ON d.lId = r.lActHDatId " +
            "LEFT JOIN tActHInf i ON i.lActHDatId = r.lActHDatId AND i.lActIntId = r.lActHIntId " +
            "WHERE r.lActIntId = ?lActIntId ORDER BY d.nHistSet";

        public AccountHistoryDLO() { }

        public List<TransientDHO> Load(DbOperationContext operation, int acctIntId)
        {
            List<TransientDHO> dhos = new List<TransientDHO>();
            using (IDbCommand command = operation.CreateCommand(SelectByAccount))
            {
                // The account id is bound as a parameter rather than written into the SQL text.
                EntityDLO.AddParameter(command, false, "?lActIntId", DbType.Int32, acctIntId);
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A new holder is created for each row, so the returned list shares no
                        // objects between rows. An account with no links gives an empty list.
                        TransientDHO dho = CreateDHO();
                        FillDHOFromReader(reader, dho);
                        dhos.Add(dho);
                    }
                }
            }
            return dhos;
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            AccountHistoryDHO dho = (AccountHistoryDHO)baseDHO;
            // Indexes 0 to 6 follow the SELECT list. The last argument is the value used for a
            // NULL column, so a link with no tActHInf row gets lActNum 0 and an empty sActName.
            dho.nHistSet = GetInt16(record, 0, 0);
            dho.lActIntId = GetInt32(record, 1, 0);
            dho.lId = GetInt32(record, 2, 0);
            dho.lActHIntId = GetInt32(record, 3, 0);
            dho.lActNum = GetInt32(record, 4, 0);
            dho.sActName = GetString(record, 5, string.Empty);
            dho.sYearDesc = GetString(record, 6, string.Empty);
        }

        protected override TransientDHO CreateDHO()
        {
            return new AccountHistoryDHO();
        }
    }
}
