/*
 * Options model for the vendor or customer overdue report. Its variant-specific parts come from
 * the diff object passed to the constructor: the selection category, the options title, the report
 * type number, and the summary and detail report infos. Its own choices are check boxes 2 and 4.
 * The as-at dates are bounded by a fixed base date and by one year past the latest transaction.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.VendCustReports.VCOverdueReports
{
    public class VCOverdueReportOptions : VCReportOptionWithDepts
    {
        #region member variables

        private VCAgedOverdueReportDiff m_VCDiff;

        #endregion

        #region constructors

        public VCOverdueReportOptions(VCAgedOverdueReportDiff vcDiff)
        {
            m_VCDiff = vcDiff;
            // The selection category must exist before the next line, which uses its display name,
            // lowercased, as the department label.
            VCMultiSelect = vcDiff.CreateSelectCategory(this, 2);
            SelectDepts.DispLabelString = VCMultiSelect.DisplayName.ToLower();
            ReportDate.MinDate = SimplyBaseDate.NEWBDATE;
            // DateLatestTrans is nullable, and reading Value throws an InvalidOperationException
            // when no latest transaction date is set.
            ReportDate.MaxDate = CompShared.Instance.DateLatestTrans.Value.AddYears(1);
        }

        #endregion

        #region public properties

        public override bool EnableOKButton
        {
            // OK needs at least one vendor or customer selected.
            get { return VendCustList.Count > 0; }
        }

        public override string ReportOptionsTitle
        {
            get { return m_VCDiff.GetReportOptionsTitle(); }
        }

        public bool IncludeInactive
        {
            get { return ReportOptions.GetCheckBoxOption(2); }
            set { ReportOptions.SetCheckBoxOption(2, value); }
        }

        public bool IncludeHistoryDiff
        {
            get { return ReportOptions.GetCheckBoxOption(4); }
            set { ReportOptions.SetCheckBoxOption(4, value); }
        }

        public VCAgedOverdueReportDiff VCDiff
        {
            get { return m_VCDiff; }
        }

        #endregion

        #region protected properties

        /// <summary>
        /// These overrides place the base class's group-by-departments and show-foreign options in
        /// slots 5 and 1, apart from slots 2 and 4 used above.
        /// </summary>
        protected override int GroupByDeptsCheckBoxID
        {
            get { return 5; }
        }

        protected override int ShowForeignCheckBoxIndx
        {
            get { return 1; }
        }

        #endregion

        #region implementation of public/protected methods

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            // History difference is off by default. SetPrinterDefaults runs last and is virtual,
            // so subclasses can change the printer defaults.
            IncludeHistoryDiff = false;
            SetPrinterDefaults();
        }

        protected virtual void SetPrinterDefaults()
        {
            SetLandScapeAsDefault();
        }

        protected override void FillAsAtDatesList(BasicList<DateTime?> dates)
        {
            // Replaces the list with the same two bounds the constructor sets as MinDate and
            // MaxDate.
            dates.Clear();
            dates.Add(SimplyBaseDate.NEWBDATE);
            dates.Add(CompShared.Instance.DateLatestTrans.Value.AddYears(1));
        }

        #endregion

        #region implementation of abstract methods

        protected override Simply.Framework.Domain.Reports.ReportInfo CreateSummaryReportInfo()
        {
            return VCDiff.CreateSummaryReportInfo(this);
        }

        protected override Simply.Framework.Domain.Reports.ReportInfo CreateDetailReportInfo()
        {
            return VCDiff.CreateDetailReportInfo(this);
        }

        protected override int CreateReportTypeID()
        {
            return VCDiff.GetReportTypeID();
        }

        #endregion
    }
}
