/*
 * Describes one time and billing billing report for the reporting framework: its options, export
 * file name and title resource keys, report ID and ledger book. It supplies a single
 * TBBillingColumns set, with the time slip source column only for detail reports, and hands
 * building to TBBillingReportBuilder, which reads that set as the first entry of the column
 * collection.
 */
using System.Drawing.Printing;

using Simply.Domain.Reports.Support;
using Simply.Domain.Reports;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataAccess.Custom;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataViewerFramework.Domain;

namespace Simply.Domain.Reports.TimeBilling
{
    public class TBBillingReportInfo : ReportInfoConcrete
    {
        #region Construction

        public TBBillingReportInfo()
        {
			// With no arguments no book is known, so BookID reports INVALID.
			m_bookID = SIMPLY_BOOK_ID.INVALID;
		}
				
		public TBBillingReportInfo(TBOptions option, string exportNameFile, string exportNameID, string reportTitleFile, string reportTitleID, int reportID, SIMPLY_BOOK_ID reportBookID)
            : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
        {
            m_bookID = reportBookID;

        }

        #endregion

        #region Properties
		public override SIMPLY_BOOK_ID BookID
		{
			get { return m_bookID; }
		}        
        #endregion

        #region Overrides

        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList coll = new BasicList<Simply.Framework.Domain.Reports.ReportColumns>();
            // Summary reports leave out the time slip column, so it appears only when the options
            // are not a summary.
            coll.Add(new TBBillingColumns(!(OptionsModel as TBOptions).IsSummary));
            return coll;
        }

        public override Simply.Framework.Domain.Reports.ReportBuilder CreateReportBuilder()
        {
            return new TBBillingReportBuilder();
        }


		#endregion

		#region Variables
        SIMPLY_BOOK_ID m_bookID;
		#endregion
	}
}
