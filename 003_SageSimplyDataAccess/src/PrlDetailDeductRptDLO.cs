using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Reads the deduction lines of payroll detail records for the payroll reports.
	/// The queries are resource SQL over the payroll detail tables, which select the columns in
	/// the order FillDHOFromReader reads them.
	/// </summary>
	public class PrlDetailDeductRptDLO : TransientDLO
	{
		public PrlDetailDeductRptDLO()
		{
		}

		/// <summary>The deduction lines of the given payroll detail records; the ids go into the resource query's IN ( ) as {0}.</summary>
		public List<TransientDHO> LoadWithPayrollDetailIDs(DbOperationContext operation, IList ids)
		{
			using (IDbCommand command = operation.CreateCommand())
			{
				command.CommandText = string.Format(DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PRLDETDEDUCT_BYDETIDS"),
					ReportQueryParameters.AddIdList(command, "lId", ids));
				return LoadRange(command);
			}
		}

		/// <summary>The deduction lines of the given employees' pays dated in the range; the ids go into the resource query's IN ( ) as {0}, the dates
		/// are the parameters ?start and ?end (null for an open end).</summary>
		public List<TransientDHO> LoadWithEmployeeIDs(DbOperationContext operation, IList ids, DateTime? start, DateTime? end)
		{
			using (IDbCommand command = operation.CreateCommand())
			{
				command.CommandText = string.Format(DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PRLDETDEDUCT_BYEMPIDS"),
					ReportQueryParameters.AddIdList(command, "lId", ids));
				AddParameter(command, false, "?start", DbType.DateTime, start);
				AddParameter(command, false, "?end", DbType.DateTime, end);
				return LoadRange(command);
			}
		}

		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int i = 0;
			PrlDetailDeductRptDHO dho = (PrlDetailDeductRptDHO)baseDHO;
			dho.lDetId = GetInt32(record, i++, 0);
			dho.lDedId = GetInt32(record, i++, 0);
			dho.dDedPerPd = GetDouble(record, i++, 0);
		}

		protected override TransientDHO CreateDHO()
		{
			return new PrlDetailDeductRptDHO();
		}
	}
}
