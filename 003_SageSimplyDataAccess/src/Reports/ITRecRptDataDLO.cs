using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
	/// <summary>
	/// The header fields of one inventory transaction record (tITRec) the sales-by-salesperson
	/// reports read.
	/// </summary>
	public class ITRecRptDataDHO : TransientDHO
	{
		public int lId { get; set; }
		public int lVenCusId { get; set; }
		public DateTime? dtJournal { get; set; }
		public string sSource1 { get; set; } = string.Empty;
		public int lCurIdUsed { get; set; }
		public bool bUseMCurr { get; set; }
		public double dExchRate { get; set; }
		public double dFreight { get; set; }
	}

	/// <summary>
	/// Reads the sales invoices (tITRec journal 8, as the customer sales report selects them) one
	/// salesperson sold in a date range (an open end does not limit), in date and id order. A reversed
	/// invoice and the entry that reverses it cancel out, so neither is read.
	/// </summary>
	public class ITRecRptDataDLO : TransientDLO
	{
		private const string SelectBySoldBy =
			"SELECT lId, lVenCusId, dtJournal, sSource1, lCurIdUsed, bUseMCurr, dExchRate, dFreight " +
			"FROM tITRec WHERE lSoldBy = ?lSoldBy AND nJournal = 8 AND bReversed = 0 AND bReversal = 0 " +
			"AND (?noStart = 1 OR dtJournal >= ?dtStart) AND (?noEnd = 1 OR dtJournal <= ?dtEnd) " +
			"ORDER BY dtJournal, lId";

		public List<TransientDHO> Load(DbOperationContext operation, int soldBy, DateTime? start, DateTime? end)
		{
			using (IDbCommand command = operation.CreateCommand(SelectBySoldBy))
			{
				AddParameter(command, false, "?lSoldBy", DbType.Int32, soldBy);
				AddParameter(command, false, "?noStart", DbType.Int32, start.HasValue ? 0 : 1);
				AddParameter(command, false, "?dtStart", DbType.DateTime, start.HasValue ? start.Value.Date : DateTime.MinValue);
				AddParameter(command, false, "?noEnd", DbType.Int32, end.HasValue ? 0 : 1);
				AddParameter(command, false, "?dtEnd", DbType.DateTime, end.HasValue ? end.Value.Date : DateTime.MaxValue.Date);
				return LoadRange(command);
			}
		}

		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int i = 0;
			ITRecRptDataDHO dho = (ITRecRptDataDHO)baseDHO;
			dho.lId = GetInt32(record, i++, 0);
			dho.lVenCusId = GetInt32(record, i++, 0);
			dho.dtJournal = GetNullableDateTime(record, i++);
			dho.sSource1 = GetString(record, i++, string.Empty);
			dho.lCurIdUsed = GetInt32(record, i++, 0);
			dho.bUseMCurr = GetBooleanByte(record, i++, false);
			dho.dExchRate = GetDouble(record, i++, 0);
			dho.dFreight = GetDouble(record, i++, 0);
		}

		protected override TransientDHO CreateDHO()
		{
			return new ITRecRptDataDHO();
		}
	}
}
