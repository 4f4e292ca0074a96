using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Reads the chosen inventory items (tInvent) at the chosen locations (tInvByLn) for the
	/// customer/product analysis report, with their custom fields. The quantity and value at the
	/// last history clearing are the location's dHInStock and dHCostStk. An item with no row at
	/// the chosen locations (a service) gives one row without a location.
	/// </summary>
	public class CustProdAnalysisInventRptDataDLO : TransientDLO
	{
		public CustProdAnalysisInventRptDataDLO()
		{
		}

		public List<TransientDHO> Load(DbOperationContext operation, IList inventIds, IList locationIds)
		{
			using (IDbCommand command = operation.CreateCommand())
			{
				command.CommandText =
					"SELECT i.lId, b.lInvLocId, i.sPartCode, i.sName, i.sNameF, i.bSellAsStk, i.bBuyAsStk, i.bSellToStk, i.bBuyToStk, " +
					"i.sSellUnit, i.sBuyUnit, i.sStockUnit, i.sSellUnitF, i.sBuyUnitF, i.sStockUntF, i.dSellRel, i.dBuyRel, i.bService, " +
					"b.dHInStock, b.dHCostStk, u.sUsrDfnd1, u.sUsrDfnd2, u.sUsrDfnd3, u.sUsrDfnd4, u.sUsrDfnd5 " +
					"FROM tInvent i LEFT JOIN tInvByLn b ON b.lInventId = i.lId " +
					// no location list (locations not shown): the item's rows at every location
					(locationIds == null ? "" : "AND b.lInvLocId IN (" + ReportQueryParameters.AddIdList(command, "lInvLocId", locationIds) + ") ") +
					"LEFT JOIN tInvUDF u ON u.lInventId = i.lId " +
					// no item list (not drilled down): every item
					(inventIds == null ? "" : "WHERE i.lId IN (" + ReportQueryParameters.AddIdList(command, "lInventId", inventIds) + ") ") +
					"ORDER BY i.sPartCode, i.lId, b.lInvLocId";
				return LoadRange(command);
			}
		}

		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			// Read by position, in the order of the select list.
			int i = 0;
			CustProdAnalysisInventRptDataDHO dho = (CustProdAnalysisInventRptDataDHO)baseDHO;
			dho.lId = GetInt32(record, i++, 0);
			dho.lInvLocId = GetInt32(record, i++, 0);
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
			dho.bService = GetBooleanByte(record, i++, false);
			dho.dQtyAtClr = GetDouble(record, i++, 0);
			dho.dValAtClr = GetDouble(record, i++, 0);
			dho.sUsrDfnd1 = GetString(record, i++, string.Empty);
			dho.sUsrDfnd2 = GetString(record, i++, string.Empty);
			dho.sUsrDfnd3 = GetString(record, i++, string.Empty);
			dho.sUsrDfnd4 = GetString(record, i++, string.Empty);
			dho.sUsrDfnd5 = GetString(record, i++, string.Empty);
		}

		protected override TransientDHO CreateDHO()
		{
			return new CustProdAnalysisInventRptDataDHO();
		}
	}
}
