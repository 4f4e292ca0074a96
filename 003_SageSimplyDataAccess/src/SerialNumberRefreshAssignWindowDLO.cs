/*
 * Reloads serial-number rows for a list of serial-number ids into
 * SerialNumberRefreshAssignWindowDHO holders. Load joins a template, the rendered id list and a
 * second fragment, with no formatting pass, and passes the text to the inherited LoadRange. The
 * FillDHOFromReader override then copies sixteen columns from each record by position.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    public class SerialNumberRefreshAssignWindowDLO : TransientDLO
    {
        public SerialNumberRefreshAssignWindowDLO()
            : base()
        {
        }

        public List<TransientDHO> Load(DbOperationContext operation, IList serialNumIdList)
        {
            string sqlStr = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SERIALNUM_REFRESH_ASSIGNWINDOW");

            // The id list is inserted without a Count check, unlike
            // SelectAllSerialNumberForTransacDLO.Load. What an empty list produces therefore
            // depends only on CreateIDListStr.
            string serialNumIdListStr = SimplyDLOUtilities.CreateIDListStr(serialNumIdList);
            string orderStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_SERIALNUM_REFRESH_ASSIGNWINDOW_ORDER");
            // The rendered list sits between the template and the second fragment, so the list
            // text must join both of them exactly as they are written.
            sqlStr = sqlStr + serialNumIdListStr + orderStr;

            return LoadRange(sqlStr, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int fieldIndex = 0;     // and add one to this counter after each field is read
            SerialNumberRefreshAssignWindowDHO recDHO = (SerialNumberRefreshAssignWindowDHO)baseDHO;

            // Sixteen columns by position: three ints and a double, then the same twelve-column
            // sequence that SelectAllSerialNumberForTransacDLO reads. The template's select list
            // must keep this order.
            recDHO.InventId = GetInt32(record, fieldIndex++, 0);
            recDHO.InvLocId = GetInt32(record, fieldIndex++, 0);
            recDHO.InvLotId = GetInt32(record, fieldIndex++, 0);
            recDHO.UnitCost = GetDouble(record, fieldIndex++, 0.0);
            recDHO.EntDate = GetNullableDateTime(record, fieldIndex++);
            recDHO.SerialNumId = GetInt32(record, fieldIndex++, 0);
            recDHO.SerialNumInvLotId = GetInt32(record, fieldIndex++, 0);
            recDHO.AuditStampDate = GetNullableDateTime(record, fieldIndex++);
            recDHO.AuditStampTime = GetNullableDateTime(record, fieldIndex++);
            recDHO.AuditStampUser = GetString(record, fieldIndex++, string.Empty);
            recDHO.AuditStampOrigUser = GetString(record, fieldIndex++, string.Empty);
            recDHO.SerialNumStr = GetString(record, fieldIndex++, string.Empty);
            recDHO.SerialNumStatus = GetInt16(record, fieldIndex++, 0);
            recDHO.SerialNumITJour = GetInt16(record, fieldIndex++, 0);
            recDHO.SerialNumSource = GetString(record, fieldIndex++, string.Empty);
            recDHO.SerialNumTrfLoc = GetBooleanByte(record, fieldIndex++, false);
        }

        protected override TransientDHO CreateDHO()
        {
            return new SerialNumberRefreshAssignWindowDHO();
        }
    }
}
