/*
 * Reads the three date columns of one history set from tActHDat into FiscYearDatesRptDataDHO
 * objects. Load binds the set number and hands the command to the TransientDLO base. For each row
 * the base creates a DHO through CreateDHO and fills it through FillDHOFromReader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Reads the fiscal start, earliest transaction and fiscal end dates of one history set
	/// (tActHDat) for the reports.
	/// </summary>
	public class FiscYearDatesRptDataDLO : TransientDLO
	{
		private const string SelectByHistSet = "SELECT dtSDate, dtCDate, dtFDate FROM tActHDat WHERE nHistSet = ?nHistSet";

		public FiscYearDatesRptDataDLO()
		{
		}

		public List<TransientDHO> Load(DbOperationContext operation, int histSet)
		{
			using (IDbCommand command = operation.CreateCommand(SelectByHistSet))
			{
				// The int is narrowed without a check, so 32768 wraps to -32768 and then matches
				// no expected set.
				AddParameter(command, false, "?nHistSet", DbType.Int16, (short)histSet);
				return LoadRange(command);
			}
		}

		/// <summary>
		/// Columns are read by position 0 to 2, so the SELECT list must keep the order dtSDate,
		/// dtCDate, dtFDate. A NULL column comes through as a null DateTime?.
		/// </summary>
		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			FiscYearDatesRptDataDHO dho = (FiscYearDatesRptDataDHO)baseDHO;
			dho.dtSDate = GetNullableDateTime(record, 0);
			dho.dtCDate = GetNullableDateTime(record, 1);
			dho.dtFDate = GetNullableDateTime(record, 2);
		}

		protected override TransientDHO CreateDHO()
		{
			return new FiscYearDatesRptDataDHO();
		}
	}
}
