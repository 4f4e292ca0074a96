using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Reads the FIFO cost layers of the chosen items at the chosen locations, as at a date, for
	/// the FIFO cost report. The query is resource SQL: {0} the item ids, {1} the location ids
	/// (each the inside of an IN ( )), {2} the report filter text (starts with AND); the date is the
	/// parameter ?end (null for no limit). It selects the columns in the order FillDHOFromReader
	/// reads them.
	/// </summary>
	public class FIFOCostRawDataDLO : TransientDLO
	{
		public FIFOCostRawDataDLO()
		{
		}

		public List<TransientDHO> Load(DbOperationContext operation, IList inventoryIDs, IList locationIDs, DateTime? endDate, IBasicList filterCriteria)
		{
			using (IDbCommand command = operation.CreateCommand())
			{
				string filter = (filterCriteria != null && filterCriteria.Count > 0) ? SortFilterSQLBuilder.BuildFilterString(filterCriteria, false) : string.Empty;
				command.CommandText = string.Format(DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_FIFOCOST_LAYERS"),
					ReportQueryParameters.AddIdList(command, "lInventId", inventoryIDs),
					ReportQueryParameters.AddIdList(command, "lInvLocId", locationIDs), filter);
				AddParameter(command, false, "?end", DbType.DateTime, endDate);
				return LoadRange(command);
			}
		}

		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int i = 0;
			FIFOCostRawDataDHO dho = (FIFOCostRawDataDHO)baseDHO;
			dho.Location = GetString(record, i++, string.Empty);
			dho.InventID = GetInt32(record, i++, 0);
			dho.sPartCode = GetString(record, i++, string.Empty);
			dho.sName = GetString(record, i++, string.Empty);
			dho.sNameF = GetString(record, i++, string.Empty);
			dho.bSellAsStk = GetBooleanByte(record, i++, false);
			dho.bBuyAsStk = GetBooleanByte(record, i++, false);
			dho.bSellToStk = GetBooleanByte(record, i++, false);
			dho.bBuyToStk = GetBooleanByte(record, i++, false);
			dho.sSellUnit = GetString(record, i++, string.Empty);
			dho.sBuyUnit = GetString(record, i++, string.Empty);
			dho.sStockUnit = GetString(record, i++, string.Empty);
			dho.sSellUnitF = GetString(record, i++, string.Empty);
			dho.sBuyUnitF = GetString(record, i++, string.Empty);
			dho.sStockUntF = GetString(record, i++, string.Empty);
			dho.dSellRel = GetDouble(record, i++, 0);
			dho.dBuyRel = GetDouble(record, i++, 0);
			dho.lInvLocId = GetInt32(record, i++, 0);
			dho.dtEntDate = GetNullableDateTime(record, i++);
			dho.lOrigITId = GetInt32(record, i++, 0);
			dho.nITJour = GetInt16(record, i++, 0);
			dho.lJourNum = GetInt32(record, i++, 0);
			dho.szSource = GetString(record, i++, string.Empty);
			dho.dOrigQty = GetDouble(record, i++, 0);
			dho.dQty = GetDouble(record, i++, 0);
			dho.dUnitCost = GetDouble(record, i++, 0);
			dho.dValue = GetDouble(record, i++, 0);
			dho.bTrfLoc = GetBooleanByte(record, i++, false);
			dho.lId = GetInt32(record, i++, 0);
		}

		protected override TransientDHO CreateDHO()
		{
			return new FIFOCostRawDataDHO();
		}
	}
}
