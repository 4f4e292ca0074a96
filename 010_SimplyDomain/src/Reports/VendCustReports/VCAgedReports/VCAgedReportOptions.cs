using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.VCAgedReports
{
    /// <summary>
    /// This class represents the model defining options for customer and vendor aged
    /// reports.
    /// </summary>
    public class VCAgedReportOptions : VCOverdueReportOptions
    {
        #region Constructors

        /// <summary>
        /// Constructs an instance initializing it with the diff class specifying
        /// which report it represents.
        /// </summary>
        /// <param name="vcDiff">Diff class specifying which report this is.</param>
        public VCAgedReportOptions(VCAgedOverdueReportDiff vcDiff)
            : base(vcDiff)
        {
            // There is no range on the dates for aged reports.
            ReportDate.MinDate = SimplyBaseDate.NEWBDATE;
            // In shared mode the maximum date is the fiscal end. Otherwise it is the later of the
            // latest transaction date and the session date, so a report can reach transactions
            // posted after the session date.
            if (SimplySystem.Instance.SharedMode)
                ReportDate.MaxDate = Company.Instance.FiscalEnd;
            else
                ReportDate.MaxDate = 
                    SimplyBaseDate.MaxOf(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns whether or not to show the include history option.
        /// History is not shown for as at dates.  It is only shown for dates and "to date".
        /// </summary>
        public bool ShowIncludeHistory
        {
            // Include-history is offered only when the report is not ready.
            get { return !VCDiff.IsReady; }
        }

        /// <summary>
        /// The value indicating whether or not the terms column is to be shown.
        /// The term for the transaction will be shown when set to true.
        /// </summary>
        public bool IncludeTerms
        {
            // One check box option turns on columns 14 to 16. Setting it also calls
            // ShowHideColumns so that the visible columns match.
            get { return ReportOptions.GetCheckBoxOption(ReportOptionsController.Columns14To16ON); }
            set { ReportOptions.SetCheckBoxOption(ReportOptionsController.Columns14To16ON, value); ShowHideColumns(); }
        }

        /// <summary>
        /// The number of days to compare the invoices to to determine the age.
        /// </summary>
        public int NumOfDays
        {
            get
            {
                int numOfDays = 0;
                try
                {
                    // A value of Text1 that is empty or not a number is read as 0 instead of
                    // failing.
                    numOfDays = Int32.Parse(ReportOptions.Text1);
                }
                catch (Exception)
                {   // If the value set is invalid and cannot be parsed, 0x will be displayed in the grid.
                }
                return numOfDays;
            }
            set
            {   // string validation done in Text1 property setter
                ReportOptions.Text1 = value.ToString();
            }
        }

        #endregion

        #region ReportOptionsModel Overrides

        /// <summary>
        /// This method should reset the model to the defaults.
        /// </summary>
        public override void InitForVerticalReport(string name)
        {
            base.InitForVerticalReport(name);
            // Resets to the documented defaults: summary on, the other filters off, and 999 days,
            // which ages every invoice against one large bucket.
            ReportOptions.RadioBtn1 = 1;  // custom set in controller
            ReportOptions.SetCheckBoxOption(ReportOptionsController.LimitPerVCOn, false);
            ReportOptions.SetCheckBoxOption(ReportOptionsController.IncludeHistoryOn, false);
            ReportOptions.SetCheckBoxOption(ReportOptionsController.Columns14To16ON, false);
            ReportOptions.SetCheckBoxOption(ReportOptionsController.ZeroBalanceOn, false);
            ReportOptions.SetCheckBoxOption(ReportOptionsController.SummaryOn, true);
            ReportOptions.Text1 = "999";
            IBasicList list = IDLists[(short)ReportOptionsModel.IDLIST.SELDor] as IBasicList;
            // The SELDor list is given the all-records marker, so by default the report covers
            // every customer or vendor.
            list.Add(ReportOptionsController.SELDorAllInteger);
            CreateDepartmentOptions(this);
        }

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            IncludeTerms = false;
            IncludeHistoryDiff = false;
            NumOfDays = 999;
        }

        protected void CreateDepartmentOptions(Framework.Domain.Reports.ReportOptionsModel model)
        {
            IBasicList list = model.IDLists[(short)ReportOptionsModel.IDLIST.SALSDEPT] as IBasicList;
            list.Add(ReportOptionsController.SELDorAllInteger);
            //Set the associated option flags for the "All Depts".
            model.ReportOptions.SetCheckBoxOption(100, false);
            // The flags under option IDs 100 to 104 go with the "All Depts" entry added above and
            // must be set together with it.
            model.ReportOptions.SetCheckBoxOption(101, true);
            model.ReportOptions.SetCheckBoxOption(102, false);
            model.ReportOptions.SetCheckBoxOption(103, true);
            model.ReportOptions.SetCheckBoxOption(104, false);
        }

        #endregion Framework.Domain.Reports.ReportOptionsModel Overrides
        #region VCOverdueReportOptions Overrides

        /// <summary>
        /// Sets the printer defaults.
        /// </summary>
        protected override void SetPrinterDefaults()
        {
            //nothing for now.
        }

        protected override void FillAsAtDatesList(BasicList<DateTime?> dates)
        {
            dates.Clear();
            // As-at choices are the base date and the session date. The latest transaction date is
            // added only when it is later than the session date, so no duplicate or earlier entry
            // appears.
            dates.Add(SimplyBaseDate.NEWBDATE);
            dates.Add(CompShared.Instance.SessionDate);
            if (SimplyBaseDate.IsGreaterThan(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate))
                dates.Add(CompShared.Instance.DateLatestTrans);
        }

        #endregion VCOverdueReportOptions Overrides
    }
}
