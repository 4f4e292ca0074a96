/*
 * Holds the options for the employee time and billing report. One employee grouping is created
 * lazily and reused, and activity and customer groupings are offered as the category choices.
 * Vertical-report setup runs the base setup first, then seeds the project, customer and activity
 * ID lists with their all-items markers. The default template turns off inactive records. The
 * summary and detail report infos share the export and title resource sections but differ in file
 * key, title key and report id.
 */
using Simply.Domain.Utility;
using Simply.ResourcePool;
using Sage.Simply.Common;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.TimeBilling.TBReports
{
    public class TBBillingEmpOptions : TBBillingOptions
    {
        #region Fields (private, protected, internal)
        private EmpTBGrouping m_empGroup = null;
        #endregion

        #region Properties (public, internal)
        public override string ReportOptionsTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString(SLBConst.TimeRep, "TBR_EMPRPTNAME");
            }
        }

        public bool IncludeInactive
        {
            get { return ReportOptions.GetCheckBoxOption(CRPTEMPL.EMPTBR_INACT); }
            set { ReportOptions.SetCheckBoxOption(CRPTEMPL.EMPTBR_INACT, value); }
        }

        public override TBGroupingWithCategory TBReportGrouping 
        { 
            get 
            {
                // The grouping is built on first read and returned on every read after that, so
                // settings made on it last as long as these options.
                if (m_empGroup == null)
                {
                    m_empGroup = new EmpTBGrouping(CRPTEMPL.TBR_EMPGRP);
                }
                return m_empGroup;
            }
        }
        #endregion

        #region Methods Overriden
        public override IBasicList CreateCategoryCollection()
        {
            // A new list is built on each call, holding the activity grouping and then the
            // customer grouping.
            IBasicList categoryList = new BasicList<TBGroupingWithCategory>();
            categoryList.Add(new ActTBGrouping(CRPTEMPL.TBR_ACT));
            categoryList.Add(new CustTBGrouping(CRPTEMPL.TBR_CUST));
            return categoryList;
        }

       
        public override void InitForVerticalReport(string name)
        {
            base.InitForVerticalReport(name);
            // This runs after the base call. Each as-cast yields null if that entry is not an
            // IBasicList, and the Add after it would then throw.
            IBasicList projList = IDLists[BTN.FIRST_PROJ] as IBasicList;
            projList.Add((int)SPECIALPROJID.ALLPROJECTS);
            IBasicList custList = IDLists[BTN.FIRST_CUST] as IBasicList;
            custList.Add((int)SPECIALCUSTOMERID.ALLCUSTOMER);
            IBasicList actList = IDLists[BTN.FIRST_ACT] as IBasicList;
            actList.Add((int)SPECIALACCOUNTID.ALLACCOUNT);
        }

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();

            // This is set after the base template reset, so it overrides whatever value the base
            // left in that check box.
            IncludeInactive = false;
        }

        protected override int CreateReportTypeID()
        {
            // The summary report id serves as the report type, and the detail id appears only in
            // CreateDetailReportInfo.
            return (int)ReportId.TbEmpSum;
        }

        protected override ReportInfo CreateSummaryReportInfo()
        {
            return new TBBillingReportInfo(this, "Expfiles", "TIMEEMPSUM_FILE", "TimeRep", "TBR_EMPSUM",
                (int)ReportId.TbEmpSum, SIMPLY_BOOK_ID.SIMPLY_BOOK_ID_TIMEANDBILLING);
        }

        protected override ReportInfo CreateDetailReportInfo()
        {
            return new TBBillingReportInfo(this, "Expfiles", "TIMEEMPDET_FILE", "TimeRep", "TBR_EMPDET",
                (int)ReportId.TbEmpDet, SIMPLY_BOOK_ID.SIMPLY_BOOK_ID_TIMEANDBILLING);
        }

        #endregion
    }
}
