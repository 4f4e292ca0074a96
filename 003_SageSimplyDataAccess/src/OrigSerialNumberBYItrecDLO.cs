/*
 * Loads the serial-number rows for one item record line. Load fills a stored SQL template with the
 * two keys and passes it to the inherited LoadRange. The overrides below create and fill one
 * OrigSerialNumberBYItrecDHO per row.
 */
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	public class OrigSerialNumberBYItrecDLO : TransientDLO
	{
		public OrigSerialNumberBYItrecDLO() { }

		public List<TransientDHO> Load(DbOperationContext operation, int itRecId, short lineNum)
		{
			string SQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_ORIGSNUMS_BYITRECIDANDLINENUM");

			// {0} takes itRecId and {1} takes lineNum, both as plain numbers.
			SQL = string.Format(SQL, itRecId, lineNum);
			return (LoadRange(SQL, operation));
		}

		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int IndexCount = 0;
			OrigSerialNumberBYItrecDHO _serialNumDHO = (OrigSerialNumberBYItrecDHO)baseDHO;

			// Twelve columns are read by position, 0 through 11. Changing the query's select order
			// without changing these lines shifts each value into the wrong property.
			_serialNumDHO.lId = GetInt32(record, IndexCount++, 0);
			_serialNumDHO.lInvLotId = GetInt32(record, IndexCount++, 0);
			_serialNumDHO.dtASDate = GetNullableDateTime(record, IndexCount++);
			_serialNumDHO.tmASTime = GetNullableDateTime(record, IndexCount++);
			_serialNumDHO.sASUserId = GetString(record, IndexCount++, string.Empty);
			_serialNumDHO.sASOrgId = GetString(record, IndexCount++, string.Empty);
			_serialNumDHO.sSerialNum = GetString(record, IndexCount++, string.Empty);
			_serialNumDHO.nStatus = GetInt16(record, IndexCount++, 0);
			_serialNumDHO.nITJour = GetInt16(record, IndexCount++, 0);
			_serialNumDHO.szSource = GetString(record, IndexCount++, string.Empty);
			// Column 10 is read as a byte flag into a bool, with false as the default.
			_serialNumDHO.bTrfLoc = GetBooleanByte(record, IndexCount++, false);
			_serialNumDHO.nStatus1 = GetInt16(record, IndexCount++, 0);
		}

		protected override TransientDHO CreateDHO()
		{
			return new OrigSerialNumberBYItrecDHO();
		}
	}
}
