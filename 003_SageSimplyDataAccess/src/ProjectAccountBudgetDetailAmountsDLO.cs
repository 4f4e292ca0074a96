/*
 * Loads budget detail amounts per project and account for a period range in one year. LoadTY,
 * LoadLY and LoadHist map to a year index of 0, 1 or histYear + 1 and call the private Load. Load
 * fills a stored SQL template and passes it to LoadRange, and the rows come back through CreateDHO
 * and FillDHOFromReader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Collections;

namespace Sage.Simply.DataAccess
{
	public class ProjectAccountBudgetDetailAmountsDLO : TransientDLO
	{
		public List<TransientDHO> LoadTY(DbOperationContext operation, IList projectIds, int fromPeriod, int toPeriod)
		{
			return Load(operation, projectIds, fromPeriod, toPeriod, 0);
		}

		public List<TransientDHO> LoadLY(DbOperationContext operation, IList projectIds, int fromPeriod, int toPeriod)
		{
			return Load(operation, projectIds, fromPeriod, toPeriod, 1);
		}

		public List<TransientDHO> LoadHist(DbOperationContext operation, IList projectIds, int fromPeriod, int toPeriod, int histYear)
		{
			// The index is shifted one past the this-year and last-year values 0 and 1, so
			// histYear 1 becomes index 2. This is a different scale from the 1000/1001 indexes the
			// actual-amount loader uses.
			return Load(operation, projectIds, fromPeriod, toPeriod, histYear + 1);
		}



		/// <summary>
		/// Six columns are read by position, in the order the DHO declares its fields. Amount type
		/// and period are read as 16-bit values.
		/// </summary>
		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int index = 0;
			ProjectAccountBudgetDetailAmountsDHO data = (ProjectAccountBudgetDetailAmountsDHO)baseDHO;

			data.lPrjId = EntityDLO.GetInt32(record, index++, 0);
			data.lAcctId = EntityDLO.GetInt32(record, index++, 0);
			data.lDptId = EntityDLO.GetInt32(record, index++, 0);

			data.dBgtAmt = EntityDLO.GetDouble(record, index++, 0.0);

			data.nAmtType = EntityDLO.GetInt16(record, index++, 0);
			data.nPeriod = EntityDLO.GetInt16(record, index++, 0);
		}

		protected override TransientDHO CreateDHO()
		{
			return (new ProjectAccountBudgetDetailAmountsDHO());
		}

		private List<TransientDHO> Load(DbOperationContext operation, IList projectIds, int fromPeriod, int toPeriod, int yearIndex)
		{
			String prjIdStr = SimplyDLOUtilities.CreateIDListStr(projectIds);

			String query = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PROJECTACCOUNTBUDGETAMOUNTS");
			// The placeholders are the two period bounds, the year index, then the project id
			// list. Unlike the actual-amount loader, no table names are substituted.
			query = String.Format(query, fromPeriod, toPeriod, yearIndex, prjIdStr);

			return (LoadRange(query, operation));
		}

	}
}
