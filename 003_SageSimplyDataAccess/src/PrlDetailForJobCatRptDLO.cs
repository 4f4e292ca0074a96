using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Reads the payroll detail records (pays) of job categories for the job category report; RecordID and RecordName are the job category.
	/// The queries are resource SQL over the payroll detail tables, which select the columns in
	/// the order FillDHOFromReader reads them.
	/// </summary>
	public class PrlDetailForJobCatRptDLO : TransientDLO
	{
		public PrlDetailForJobCatRptDLO()
		{
		}

		/// <summary>The pays of the given job categories' employees dated in the range; the ids go into the resource query's IN ( ) as {0}, the dates
		/// are the parameters ?start and ?end (null for an open end).</summary>
		public List<TransientDHO> Load(DbOperationContext operation, IList ids, DateTime? start, DateTime? end)
		{
			using (IDbCommand command = operation.CreateCommand())
			{
				command.CommandText = string.Format(DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PRLDET_FORJOBCAT"),
					ReportQueryParameters.AddIdList(command, "lId", ids));
				AddParameter(command, false, "?start", DbType.DateTime, start);
				AddParameter(command, false, "?end", DbType.DateTime, end);
				return LoadRange(command);
			}
		}

		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int i = 0;
			PrlDetailForJobCatRptDHO dho = (PrlDetailForJobCatRptDHO)baseDHO;
			dho.RecordID = GetInt32(record, i++, 0);
			dho.RecordName = GetString(record, i++, string.Empty);
			dho.lId = GetInt32(record, i++, 0);
			dho.dtPayDate = GetNullableDateTime(record, i++);
			dho.dtPrdEnd = GetNullableDateTime(record, i++);
			dho.dGross = GetDouble(record, i++, 0);
			dho.dEIInsEarn = GetDouble(record, i++, 0);
			dho.dQTFrSales = GetDouble(record, i++, 0);
			dho.dQTOther = GetDouble(record, i++, 0);
			dho.dEIEarn = GetDouble(record, i++, 0);
			dho.dHrsWorked = GetDouble(record, i++, 0);
			dho.dEarnedA = GetDouble(record, i++, 0);
			dho.dReleasedA = GetDouble(record, i++, 0);
			dho.dEarnedB = GetDouble(record, i++, 0);
			dho.dReleasedB = GetDouble(record, i++, 0);
			dho.dEarnedC = GetDouble(record, i++, 0);
			dho.dReleasedC = GetDouble(record, i++, 0);
			dho.dEarnedD = GetDouble(record, i++, 0);
			dho.dReleasedD = GetDouble(record, i++, 0);
			dho.dEarnedE = GetDouble(record, i++, 0);
			dho.dReleasedE = GetDouble(record, i++, 0);
			dho.dPenEarn = GetDouble(record, i++, 0);
			dho.dPenEarn1 = GetDouble(record, i++, 0);
			dho.bNoPenEarn = GetBooleanByte(record, i++, false);
			dho.dQpipEarn = GetDouble(record, i++, 0);
			dho.dQPIPExp = GetDouble(record, i++, 0);
			dho.NoRetainVacation = GetBooleanByte(record, i++, false);
		}

		protected override TransientDHO CreateDHO()
		{
			return new PrlDetailForJobCatRptDHO();
		}
	}
}
