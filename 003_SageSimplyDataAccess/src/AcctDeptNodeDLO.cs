/*
 * Reads every tActDRel row for one department id into a list of AcctDeptNodeDHO objects ordered by
 * account id. For each row, Load asks CreateDHO for the object and FillDHOFromReader copies the
 * two columns into it by position.
 */
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Loads the accounts linked to one department, from tActDRel.
    /// </summary>
    public class AcctDeptNodeDLO : TransientDLO
    {
        private const string SelectByDept =
            "SELECT lAcctIntId, lDeptIntId FROM tActDRel WHERE lDeptIntId = ?lDeptIntId ORDER BY lAcctIntId";

        public AcctDeptNodeDLO() { }

        public List<TransientDHO> Load(DbOperationContext operation, int deptId)
        {
            List<TransientDHO> dhos = new List<TransientDHO>();
            using (IDbCommand command = operation.CreateCommand(SelectByDept))
            {
                // The ?lDeptIntId name must match the placeholder in SelectByDept.
                EntityDLO.AddParameter(command, false, "?lDeptIntId", DbType.Int32, deptId);
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        TransientDHO dho = CreateDHO();
                        FillDHOFromReader(reader, dho);
                        dhos.Add(dho);
                    }
                }
            }
            // A department with no linked accounts yields an empty list, not null.
            return dhos;
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            AcctDeptNodeDHO dho = (AcctDeptNodeDHO)baseDHO;
            // Ordinals 0 and 1 follow the column order of the SELECT list, so reordering the
            // query's columns means changing these reads too.
            dho.lAcctIntId = GetInt32(record, 0, 0);
            dho.lDeptIntId = GetInt32(record, 1, 0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new AcctDeptNodeDHO();
        }
    }
}
