/*
 * Holds report info classes for overdue reports. CustomerOverDueSumReportInfo supplies a fixed
 * report ID, an export file name and a title for the customer overdue summary. The abstract
 * VCOverDueReportInfoDetail builds the detail report's column set, sort filter and builder, all
 * from the same VCDiff. It then hides the currency column unless the options ask to show foreign
 * amounts.
 */
using System.Data;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;

namespace Simply.Domain.Reports.VendCustReports.VCOverdueReports
{
    #region Report Info

    public class CustomerOverDueSumReportInfo : VCOverDueReportInfoSummary 
	{
        public CustomerOverDueSumReportInfo(VCOverdueReportOptions option)
            : base(option)
        {
        }
		
        #region ReportInfo Members

        public override int CreateReportID()
        {
            return 253;
        }

        public override string ExportFileName
        {
            get
            {
				return SimplyLanguage.Instance.GetString("Expfiles", "CUSTSUMOV_FILE");
            }
        }

        public override string ReportTitle
        {
            get
            {
                // A new TerminologyBridge is created each time the title is read.
                return Sage.Simply.Domain.Entities.TerminologyBridge.Create().CustAgedSumOverReportTitle;
            }
        }
        #endregion
	}

    public abstract class VCOverDueReportInfoDetail : VCOverDueReportInfo
    {
        #region Constructor
        public VCOverDueReportInfoDetail(VCOverdueReportOptions option)
            : base(option)
        {
        }
        #endregion

        #region Overriden Methods

        public override IBasicList CreateReportColumnsColl()
        {
            // The list holds exactly one column set, which ShowHideColumns reads back as element
            // 0.
            IBasicList list = new BasicList<ReportColumns>();
            list.Add(new VCOverdueDetColumns(VCDiff));
            return list;
        }

        public override ReportSortFilter CreateReportSortFilter()
        {
            ReportSortFilter filter = new VCOverdueDetSortFilter(VCDiff);
            return filter;
        }

        public override void ShowHideColumns()
        {
            ReportColumns cols = ReportColumnsColl[0] as ReportColumns;
            // Column 4 is VCOverdueDetColumns.CurrencyCode. It is hidden whenever ShowForeign is
            // false.
            cols.HideColumn(4 , !(OptionsModel as VCOverdueReportOptions).ShowForeign);
        }

        public override ReportBuilder CreateReportBuilder()
        {
            // The builder gets the same VCDiff as the columns and the filter, so the age periods
            // agree across all three.
            return new VCOverdueDetReportBuilder(VCDiff);
        }

        #endregion


    }

    #endregion
}
