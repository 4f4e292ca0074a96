/*
 * Drill-down target that opens the project ledger record with the given ID. It is marked
 * Serializable, and the base is given the PROJECT book ID.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Domain.LedgersUtil;


namespace Simply.Domain.Reports.Support
{
	[Serializable]
	public class DrillDownToProject : DrillDownToLedger
	{
		/// <summary>
		/// The book is always PROJECT; only the record ID varies.
		/// </summary>
		public DrillDownToProject( int id ) : base(SIMPLY_BOOK_ID.PROJECT ,id )
		{
		}
	}
}
