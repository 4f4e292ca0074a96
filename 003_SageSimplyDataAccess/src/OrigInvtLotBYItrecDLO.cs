/*
 * Loads the lot rows tied to one item record line. Load builds the SQL from a stored template and
 * two keys and passes it to the inherited LoadRange. The overrides below create and fill one
 * OrigInvtLotBYItrecDHO per row.
 */
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    public class OrigInvtLotBYItrecDLO : TransientDLO
    {
        public OrigInvtLotBYItrecDLO() { }

        public List<TransientDHO> Load(DbOperationContext operation, int itRecId, short lineNum)
        {
            string SQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_GETORIGLOTS_BYITRECIDANDLINENUM");

            // {0} receives itRecId and {1} receives lineNum; both are numbers, so they are
            // formatted without escaping.
            SQL = string.Format(SQL, itRecId, lineNum);
            return (LoadRange(SQL, operation));
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int IndexCount = 0;
            OrigInvtLotBYItrecDHO _InventLotDHO = (OrigInvtLotBYItrecDHO)baseDHO;

            // Columns are read by position from 0 upward, so the query must select id, inventory
            // id, location id, quantity, unit cost and journal date in exactly that order.
            _InventLotDHO.lId = GetInt32(record, IndexCount ++, 0);
            _InventLotDHO.lInventId = GetInt32(record, IndexCount ++, 0);
            _InventLotDHO.lInvLocId = GetInt32(record, IndexCount ++, 0);            
            _InventLotDHO.dQty = GetDouble(record, IndexCount ++, 0.0);
            _InventLotDHO.dUnitCost = GetDouble(record, IndexCount ++, 0.0);
            _InventLotDHO.dtJournal = GetNullableDateTime(record, IndexCount ++);
        }

        protected override TransientDHO CreateDHO()
        {
            // Must return the type that FillDHOFromReader casts to, or that cast throws
            // InvalidCastException.
            return new OrigInvtLotBYItrecDHO();
        }
    }
}
