/*
 * Loads rows for one itRecId and lineNum into OrigSerialNumberLotsBYItrecDHO holders. Load fills a
 * SQL template with the two numbers and passes the text to the inherited LoadRange. The CreateDHO
 * and FillDHOFromReader overrides supply the holder type and copy six columns from each record
 * into it.
 */
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    public class OrigSerialNumberLotsBYItrecDLO : TransientDLO
    {
        public OrigSerialNumberLotsBYItrecDLO() : base() { }

        public List<TransientDHO> Load(DbOperationContext operation, int itRecId, short lineNum)
        {
            string tempSqlStr = DALResourceManager.GetSQLString("NET_sbl_sql","SBL_SQLSELECT_ORIGSNUMSLOTS_BYITRECIDANDLINENUM");
            // itRecId fills placeholder {0} and lineNum fills {1}. Both are numbers, so nothing is
            // escaped before they go into the SQL text.
            string sqlStr = string.Format(tempSqlStr, itRecId, lineNum);

            return LoadRange(sqlStr, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int fieldIndex = 0;     // and add one to this counter after each field is read
            OrigSerialNumberLotsBYItrecDHO recDHO = (OrigSerialNumberLotsBYItrecDHO)baseDHO;

            // Columns are read strictly by position: three ints, two doubles, then a nullable
            // date. The template's select list must keep this order, because moving one column
            // shifts every later value.
            recDHO.lId = GetInt32(record, fieldIndex++, 0);
            recDHO.lInventId = GetInt32(record, fieldIndex++, 0);
            recDHO.lInvLocId = GetInt32(record, fieldIndex++, 0);
            recDHO.dQty = GetDouble(record, fieldIndex++, 0.0);
            recDHO.dUnitCost = GetDouble(record, fieldIndex++, 0.0);
            recDHO.dtJournal = GetNullableDateTime(record, fieldIndex++);
        }

        protected override TransientDHO CreateDHO()
        {
            return new OrigSerialNumberLotsBYItrecDHO();
        }
    }
}
