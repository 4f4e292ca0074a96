using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
	/// <summary>
	/// Reads the lines of sales orders (or purchase orders) for the chosen items that still have a
	/// quantity to fill, on orders (not quotes) dated up to the as-at date, at the chosen locations
	/// (none given: every location). The report's filter and sort clauses follow the conditions.
	/// </summary>
	public class PendOrdersByInvItemRptDataDLO : TransientDLO
	{
		public List<TransientDHO> LoadSal(DbOperationContext operation, IBasicList inventoryIds, IBasicList locationIds,
			DateTime? date, IBasicList sortCriteria, IBasicList filterCriteria)
		{
			return Load(operation, "tSalOrdr", "tSOLine", "lSOId", "tCustomr", "lCusId", "sSONum", "dtSODate",
				inventoryIds, locationIds, date, sortCriteria, filterCriteria);
		}

		public List<TransientDHO> LoadPur(DbOperationContext operation, IBasicList inventoryIds, IBasicList locationIds,
			DateTime? date, IBasicList sortCriteria, IBasicList filterCriteria)
		{
			return Load(operation, "tPurOrdr", "tPOLine", "lPOId", "tVendor", "lVenId", "sPONum", "dtPODate",
				inventoryIds, locationIds, date, sortCriteria, filterCriteria);
		}

		private List<TransientDHO> Load(DbOperationContext operation, string order, string line, string lineOrd,
			string party, string partyId, string ordNum, string ordDate, IBasicList inventoryIds, IBasicList locationIds,
			DateTime? date, IBasicList sortCriteria, IBasicList filterCriteria)
		{
			List<object> values = new List<object>();
			StringBuilder sql = new StringBuilder();
			sql.AppendFormat("SELECT {0}.lId, {2}.lInventId, {2}.lInvLocId, {2}.sPartCode, {0}.{4}, {1}.sName, {0}.{5}, {0}.{6}, " +
				"{2}.dRemaining, {2}.dPrice, {2}.lTaxCode, {2}.lTaxRev, {0}.lCurrncyId, {0}.dExchRate, {2}.nUnitType, {2}.sUnits, {2}.sDesc " +
				"FROM {0} INNER JOIN {2} ON {2}.{3} = {0}.lId INNER JOIN {1} ON {1}.lId = {0}.{4} " +
				"WHERE {0}.bQuote = 0 AND {2}.dRemaining <> 0",
				order, party, line, lineOrd, partyId, ordNum, ordDate);
			sql.Append(" AND " + line + ".lInventId IN (" + Placeholders("?inv", inventoryIds, values) + ")");
			if (locationIds != null && locationIds.Count > 0)
			{
				sql.Append(" AND " + line + ".lInvLocId IN (" + Placeholders("?loc", locationIds, values) + ")");
			}
			if (date.HasValue)
			{
				sql.Append(" AND " + order + "." + ordDate + " <= ?dtAsAt");
			}
			if (filterCriteria != null && filterCriteria.Count > 0)
			{
				sql.Append(" " + SortFilterSQLBuilder.BuildFilterString(filterCriteria, false));
			}
			if (sortCriteria != null && sortCriteria.Count > 0)
			{
				sql.Append(" " + SortFilterSQLBuilder.BuildSortString(sortCriteria));
			}

			using (IDbCommand command = operation.CreateCommand(sql.ToString()))
			{
				for (int i = 0; i < values.Count; i++)
				{
					AddParameter(command, false, (string)values[i], DbType.Int32, values[++i]);
				}
				if (date.HasValue)
				{
					AddParameter(command, false, "?dtAsAt", DbType.DateTime, date.Value.Date);
				}
				return LoadRange(command);
			}
		}

		/// <summary>One named parameter per ID (a list with none gives a condition no line meets).</summary>
		private static string Placeholders(string prefix, IBasicList ids, List<object> values)
		{
			if (ids == null || ids.Count == 0)
			{
				return "NULL";
			}
			List<string> names = new List<string>();
			int n = 0;
			foreach (object id in ids)
			{
				string name = prefix + n++;
				names.Add(name);
				values.Add(name);
				values.Add(Convert.ToInt32(id));
			}
			return string.Join(", ", names.ToArray());
		}

		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int i = 0;
			PendOrdersByInvItemRptDataDHO dho = (PendOrdersByInvItemRptDataDHO)baseDHO;
			dho.lSOId = GetInt32(record, i++, 0);
			dho.lInventId = GetInt32(record, i++, 0);
			dho.lInvLocId = GetInt32(record, i++, 0);
			dho.sPartCode = GetString(record, i++, string.Empty);
			dho.lCusId = GetInt32(record, i++, 0);
			dho.sName = GetString(record, i++, string.Empty);
			dho.sSoNum = GetString(record, i++, string.Empty);
			dho.dtSODate = GetNullableDateTime(record, i++);
			dho.dRemaining = GetDouble(record, i++, 0);
			dho.dPrice = GetDouble(record, i++, 0);
			dho.lTaxCode = GetInt32(record, i++, 0);
			dho.lTaxRev = GetInt32(record, i++, 0);
			dho.lCurrncyId = GetInt32(record, i++, 0);
			dho.dExchRate = GetDouble(record, i++, 0);
			dho.nUnitType = GetInt16(record, i++, 0);
			dho.sUnits = GetString(record, i++, string.Empty);
			dho.sDesc = GetString(record, i++, string.Empty);
		}

		protected override TransientDHO CreateDHO()
		{
			return new PendOrdersByInvItemRptDataDHO();
		}
	}
}
