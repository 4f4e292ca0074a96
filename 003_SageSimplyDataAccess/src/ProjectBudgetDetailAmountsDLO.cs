/*
 * Loads per-project budget revenue and expense by period for one year, in the same pattern as the
 * account-level budget loader. The public year methods choose an index of 0, 1 or histYear + 1,
 * the private Load formats the stored template, and LoadRange builds the rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Collections;
namespace Sage.Simply.DataAccess
{
	public class ProjectBudgetDetailAmountsDLO : TransientDLO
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
			// histYear 3 becomes year index 4, which keeps 0 and 1 for this year and last year.
			return Load(operation, projectIds, fromPeriod, toPeriod, histYear + 1);
		}



		/// <summary>
		/// Columns are read in the order project id, revenue, expense, period. Adding a column to
		/// the template means adding a read at the matching position.
		/// </summary>
		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int index = 0;
			ProjectBudgetDetailAmountsDHO data = (ProjectBudgetDetailAmountsDHO)baseDHO;

			data.lPrjId = EntityDLO.GetInt32(record, index++, 0);

			data.dBgtRev = EntityDLO.GetDouble(record, index++, 0.0);
			data.dBgtExp = EntityDLO.GetDouble(record, index++, 0.0);

			data.nPeriod = EntityDLO.GetInt16(record, index++, 0);
		}

		protected override TransientDHO CreateDHO()
		{
			return (new ProjectBudgetDetailAmountsDHO());
		}

		private List<TransientDHO> Load(DbOperationContext operation, IList projectIds, int fromPeriod, int toPeriod, int yearIndex)
		{
			String prjIdStr = SimplyDLOUtilities.CreateIDListStr(projectIds);

			String query = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PROJECTBUDGETAMOUNTS");
			// In the template, {0} and {1} are the period bounds, {2} is the year index and {3} is
			// the project id list.
			query = String.Format(query, fromPeriod, toPeriod, yearIndex, prjIdStr);

			return (LoadRange(query, operation));
		}

	}
}
