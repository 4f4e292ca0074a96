/*
 * Queries serial-number rows into SelectAllSerialNumberForTransacDHO holders in two ways. Load
 * starts from a template keyed by inventId and invLocId and appends optional fragments for entered
 * and selected serial strings and ids. LoadByInventIdAndSerialNumStatus fills one template with an
 * id, an escaped serial string and a status. Both pass the text to the inherited LoadRange, and
 * FillDHOFromReader copies twelve columns by position, so both templates must return their columns
 * in the same order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    public class SelectAllSerialNumberForTransacDLO : TransientDLO
    {
        public SelectAllSerialNumberForTransacDLO() : base() { }

        public List<TransientDHO> Load(DbOperationContext operation, int inventId, int invLocId,
            IList serialNumListEntered, IList serialNumListSelected, IList serialNumIdListEntered, IList serialNumIdListSelected)
        {
            string tempSqlStr = DALResourceManager.GetSQLString("NET_sbl_sql","SBL_SQLSELECT_SELECT_SNUMFORTRANS_1");
            // inventId fills {0} and invLocId fills {1}. Every fragment appended after this is
            // added as-is, with no formatting pass.
            string sqlStr = string.Format(tempSqlStr, inventId, invLocId);

            // Each of the four lists adds its clause only when it is non-empty; an empty list adds
            // nothing, and a null list throws NullReferenceException at Count. String lists use
            // fragment _2 with CreateStringItemListStr, and id lists use fragment _3 with
            // CreateIDListStr. Each rendered list is closed with a parenthesis.
            if (serialNumListEntered.Count > 0)
            {
                sqlStr = sqlStr + DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_SELECT_SNUMFORTRANS_2");

                string serialNumListEnteredStr = SimplyDLOUtilities.CreateStringItemListStr(serialNumListEntered);
                sqlStr = sqlStr + serialNumListEnteredStr + ")";
            }
            if (serialNumListSelected.Count > 0)
            {
                // Fragment _2 is appended a second time for the selected list. Two non-empty
                // string lists therefore produce two separate clauses, not one merged list.
                sqlStr = sqlStr + DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_SELECT_SNUMFORTRANS_2");

                string serialNumListSelectedStr = SimplyDLOUtilities.CreateStringItemListStr(serialNumListSelected);
                sqlStr = sqlStr + serialNumListSelectedStr + ")";
            }
            if (serialNumIdListEntered.Count > 0)
            {
                sqlStr = sqlStr + DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_SELECT_SNUMFORTRANS_3");

                string serialNumIdListEnteredStr = SimplyDLOUtilities.CreateIDListStr(serialNumIdListEntered);
                sqlStr = sqlStr  + serialNumIdListEnteredStr + ")";
            }
            if (serialNumIdListSelected.Count > 0)
            {
                sqlStr = sqlStr + DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_SELECT_SNUMFORTRANS_3");

                string serialNumIdListSelectedStr = SimplyDLOUtilities.CreateIDListStr(serialNumIdListSelected);
                sqlStr = sqlStr + serialNumIdListSelectedStr + ")";
            }
            // The closing fragment is always appended last. For example, two entered strings with
            // the other lists empty give: template + _2 + rendered strings + ")" + _4.
            sqlStr = sqlStr + DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_SELECT_SNUMFORTRANS_4");
            
            return LoadRange(sqlStr, operation);
        }

        public List<TransientDHO> LoadByInventIdAndSerialNumStatus(DbOperationContext operation, int inventId, string serialNum, short status)
        {
            string tempSqlStr = DALResourceManager.GetSQLString("NET_sbl_sql","SBL_SQLSELECT_SERIALNUMBER_ONINVENTIDANDSTATUS");
            // Only the serial string goes through EscapeStringForMySQL before it is placed at {1}.
            // inventId fills {0} and status fills {2} directly.
            string serialNumber = SimplyDLOUtilities.EscapeStringForMySQL(serialNum);
            string sqlStr = string.Format(tempSqlStr, inventId, serialNumber, status);

            return LoadRange(sqlStr, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int fieldIndex = 0;     // and add one to this counter after each field is read
            SelectAllSerialNumberForTransacDHO recDHO = (SelectAllSerialNumberForTransacDHO)baseDHO;

            // Twelve columns by position: a date, two ints, two dates, three strings, two shorts,
            // a string, and a bool read with GetBooleanByte. Any template used with this class
            // must return the columns in this order.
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
            return new SelectAllSerialNumberForTransacDHO();
        }
    }
}
