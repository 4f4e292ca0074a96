/*
 * Builds and runs the detail query behind project amounts by department. It returns one row per
 * journal line for a project, a date span and a set of account ids in a given report year.
 * LoadDept chooses the this-year/last-year or historical template, optionally adds a clause that
 * excludes corrections and a report filter, and formats everything into one SQL string. LoadRange
 * then turns each row into a ProjectDetAmountDHO through CreateDHO and FillDHOFromReader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.DataAccess.Support;

namespace Sage.Simply.DataAccess
{
	public class ProjectDetAmountDLO : TransientDLO
	{
		public List<TransientDHO> LoadDept(DbOperationContext operation, int yearIndex, int projectId,
										   DateTime? start, DateTime? end, IList acctIDs,
										   bool incCorrections,
										   int reversalJourType, int reversedJourType, int adjustJourType,
										   IBasicList filterCriteria)
		{
			Sage.Simply.Common.SimplyAssert.IsValidReportYearIndex(yearIndex);
			String acctIdStr = SimplyDLOUtilities.CreateIDListStr(acctIDs);
			JourEntryFiscYrUtil jfYrUtil = JourEntryFiscYrUtil.CreateInstance(yearIndex, false);

			String query = String.Empty;

			// 1000 and 1001 share the this-year/last-year template, and every other valid index
			// uses the historical one.
			if (yearIndex == 1000 || yearIndex == 1001)
				query = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PROJECT_DETDEPTAMT_TYLY");
			else
				query = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PROJECT_DETDEPTAMT_HIST");

			String exclCorr = String.Empty;

			// When corrections are included, exclCorr stays empty, so its placeholder in the query
			// adds nothing.
			if (incCorrections == false)
			{
				exclCorr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENT_EXCLCORRS");
				// The last two arguments combine type flags with bitwise OR. For example, a
				// reversal type of 2 with an adjust type of 4 gives 6.
				exclCorr = String.Format(exclCorr, reversalJourType, reversedJourType, reversalJourType | adjustJourType, reversedJourType | adjustJourType);
			}

			String filterStr = "";


			// A null or empty filter list leaves filterStr empty.
			if (filterCriteria != null && filterCriteria.Count > 0)
			{
				filterStr = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);

				String checkToken = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_PRJINCALLOC_JNUM");
				if (filterStr.Contains(checkToken))
				{
					// Every occurrence of the journal-number column token gets the year's
					// journal-entry table name as a prefix, so the column refers to that table.
					filterStr = filterStr.Replace(checkToken, jfYrUtil.GetJourEntTBName() + "." + checkToken);
				}

				checkToken = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_PRJJINCALLOC_PRJAMT");
				if (filterStr.Contains(checkToken))
				{
					// Here the filter text is itself a format string, and its {0} receives the
					// year's journal-entry project table name. This must run before the outer
					// Format below, which inserts filterStr as plain text.
					filterStr = String.Format(filterStr, jfYrUtil.GetJourEntProjectTBName());
				}
			}

			// There are ten placeholders, in this order: three table names, two dates, the project
			// id, the account ids, the filter, the correction clause and the year index.
			query = String.Format(query, jfYrUtil.GetJourEntTBName(), jfYrUtil.GetJourEntAcctTBName(), jfYrUtil.GetJourEntProjectTBName(), SimplyDLOUtilities.ConvertDateToSQLStr(start), SimplyDLOUtilities.ConvertDateToSQLStr(end), projectId, acctIdStr, filterStr, exclCorr, yearIndex);

			return (LoadRange(query, operation));
		}

		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int index = 0;
			ProjectDetAmountDHO data = (ProjectDetAmountDHO)baseDHO;

			// Thirteen columns are read by position, and they must match the SELECT order in both
			// templates.
			data.ID = EntityDLO.GetInt32(record, index++, 0);

			data.AcctNum = EntityDLO.GetInt32(record, index++, 0);

			data.DeptID = EntityDLO.GetInt32(record, index++, 0);

			data.JournalID = EntityDLO.GetInt32(record, index++, 0);

			data.JournalDate = EntityDLO.GetNullableDateTime(record, index++);

			data.Module = EntityDLO.GetInt16(record, index++, 0);

			data.Type = EntityDLO.GetInt16(record, index++, 0);
			// Source and Comment get String.Empty as their default, not null.
			data.Source = EntityDLO.GetString(record, index++, String.Empty);

			data.Comment = EntityDLO.GetString(record, index++, String.Empty);

			data.RecID = EntityDLO.GetInt32(record, index++, 0);

			data.PaymentClass = EntityDLO.GetInt16(record, index++, 0);

			data.Total = EntityDLO.GetDouble(record, index++, 0.0);

			// Read as a 16-bit value and widened into the int property.
			data.CurrId = EntityDLO.GetInt16(record, index++, 0);
		}

		protected override TransientDHO CreateDHO()
		{
			return (new ProjectDetAmountDHO());
		}

	}
}
