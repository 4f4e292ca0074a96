/*
 * Abstract base for the overdue report builders, adding only an opts property that views
 * OptionsModel as VCOverdueReportOptions and a constructor that hands the diff to the aged overdue
 * base.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomSummaries;

namespace Simply.Domain.Reports.VendCustReports.VCOverdueReports
{
	public abstract class VCOverdueReportBuilder : VCAgedOverdueReportBuilder
	{
		#region Properties

		/// <summary>
		/// The as-cast yields null when the options model is of another type.
		/// </summary>
		protected VCOverdueReportOptions opts
		{
			get
			{
				return (OptionsModel as VCOverdueReportOptions);
			}
		}
		#endregion
		#region Construction/Destruction
		public VCOverdueReportBuilder(VCAgedOverdueReportDiff vcDiff)
			: base(vcDiff)
		{
		}
		#endregion

    }
}
