using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Counts the paycheques (tPrlHdr) of each chosen employee dated in a range, for the
	/// pensionable and insurable earnings report. Reversed cheques and their reversing entries
	/// are not counted; an open end of the range is not limited.
	/// </summary>
	public class PIERChqCountsRptDataDLO : TransientDLO
	{
		public PIERChqCountsRptDataDLO()
		{
		}

		public List<TransientDHO> Load(DbOperationContext operation, IList empIDs, DateTime? start, DateTime? end)
		{
			using (IDbCommand command = operation.CreateCommand())
			{
				string sql = "SELECT lEmpId, COUNT(*) FROM tPrlHdr WHERE lEmpId IN (" +
					ReportQueryParameters.AddIdList(command, "lEmpId", empIDs) + ") AND bReversed = 0 AND bReversal = 0";
				if (start.HasValue)
				{
					sql += " AND dtDate >= ?start";
					AddParameter(command, false, "?start", DbType.DateTime, start.Value.Date);
				}
				if (end.HasValue)
				{
					sql += " AND dtDate <= ?end";
					AddParameter(command, false, "?end", DbType.DateTime, end.Value.Date);
				}
				command.CommandText = sql + " GROUP BY lEmpId ORDER BY lEmpId";
				return LoadRange(command);
			}
		}

		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			PIERChqCountsRptDataDHO dho = (PIERChqCountsRptDataDHO)baseDHO;
			dho.lEmpId = GetInt32(record, 0, 0);
			dho.PayChqCount = record.IsDBNull(1) ? 0 : Convert.ToInt64(record.GetValue(1));
		}

		protected override TransientDHO CreateDHO()
		{
			return new PIERChqCountsRptDataDHO();
		}
	}
}
