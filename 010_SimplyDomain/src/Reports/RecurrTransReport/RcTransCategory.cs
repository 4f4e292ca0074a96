/*
 * Supplies the transaction-type selection category for the recurring-entries report under a
 * localized heading, listing every entry the options model builds in RcList.
 */
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.RecurrTransReport;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.RecurrTransReport
{
	/// <summary>
	/// Summary description for RcTransCategory.
	/// </summary>
	public class RcTransCategory : SelectCategory
	{
		public RcTransCategory(ReportOptionsModel opts) : base(opts) { }

		public override string DisplayName
		{
			get
			{
				return SimplyLanguage.Instance.GetString("NET_Rcentry", "FROMDLG_[RECURRENTRIESDLG]_TransactionTypes");
			}
		}

		public override ReportOptionsIDType ReportOptionsIDType
		{
			get { return ReportOptionsIDType.RecTransCategory; }
		}

		public override ListItemCollection CreateList()
		{
			ListItemCollection ret = new ListItemCollection();
			// The cast assumes the options model is a RecurrTransReportOptions; RcList builds new
			// journal objects on every read, so this list holds its own copies.
			foreach (RcJournal journal in (OptionsModel as RecurrTransReportOptions).RcList)
			{
				ret.ListCollection.Add(journal);
			}

			return ret;
		}
	}
} // name space
