using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Reads the income lines of payroll detail records for the payroll reports.
	/// The queries are resource SQL over the payroll detail tables, which select the columns in
	/// the order FillDHOFromReader reads them.
	/// </summary>
	public class PrlDetailIncomeRptDLO : TransientDLO
	{
		public PrlDetailIncomeRptDLO()
		{
		}

		/// <summary>The income lines of the given payroll detail records; the ids go into the resource query's IN ( ) as {0}.</summary>
		public List<TransientDHO> LoadWithPayrollDetailIDs(DbOperationContext operation, IList ids)
		{
			using (IDbCommand command = operation.CreateCommand())
			{
				command.CommandText = string.Format(DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PRLDETINCOME_BYDETIDS"),
					ReportQueryParameters.AddIdList(command, "lId", ids));
				return LoadRange(command);
			}
		}

		/// <summary>The income lines of the given employees' pays dated in the range; the ids go into the resource query's IN ( ) as {0}, the dates
		/// are the parameters ?start and ?end (null for an open end).</summary>
		public List<TransientDHO> LoadWithEmployeeIDs(DbOperationContext operation, IList ids, DateTime? start, DateTime? end)
		{
			using (IDbCommand command = operation.CreateCommand())
			{
				command.CommandText = string.Format(DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PRLDETINCOME_BYEMPIDS"),
					ReportQueryParameters.AddIdList(command, "lId", ids));
				AddParameter(command, false, "?start", DbType.DateTime, start);
				AddParameter(command, false, "?end", DbType.DateTime, end);
				return LoadRange(command);
			}
		}

		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int i = 0;
			PrlDetailIncomeRptDHO dho = (PrlDetailIncomeRptDHO)baseDHO;
			dho.lDetId = GetInt32(record, i++, 0);
			dho.lIncId = GetInt32(record, i++, 0);
			dho.nType = GetInt16(record, i++, 0);
			dho.dAmtPrUnit = GetDouble(record, i++, 0);
			dho.dUnitsPrPd = GetDouble(record, i++, 0);
			dho.dPeriodHrs = GetDouble(record, i++, 0);
			dho.dAmtPerPd = GetDouble(record, i++, 0);
		}

		protected override TransientDHO CreateDHO()
		{
			return new PrlDetailIncomeRptDHO();
		}
	}
}
