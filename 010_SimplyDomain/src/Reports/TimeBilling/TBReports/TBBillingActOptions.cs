namespace Simply.Domain.Reports.TimeBilling.TBReports {
    using System.Collections;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.Simply.Common;
    using Sage.Simply.DataTypes;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Reports;
    using Simply.Domain.Reports.Support;
    using Simply.Domain.Utility;
    using Simply.Framework.Domain.Reports;
    using Sage.Simply.DataViewerFramework.Domain.DataSummary;
    using System;
    using System.Data;
    using System.Collections.Generic;   
    using Simply.Domain.Data;
    using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
    using Sage.Simply.DataViewerFramework.Domain.DataViewers;

    /// <summary>
    /// Billing report options grouped by activity; customers and employees are the secondary
    /// selections.
    /// </summary>
    public class TBBillingActOptions : TBBillingOptions {
        public override string ReportOptionsTitle { get { return SimplyLanguage.Instance.GetString("TimeRep", "TBR_ACTRPTNAME"); } }
        public bool IncludeInactive {
            // Checkbox 12 must match the ID handed to ActTBGrouping below, so the checkbox and the
            // activity grouping read and write the same stored option.
            get { return base.ReportOptions.GetCheckBoxOption(12/*ID*/); }
            set { base.ReportOptions.SetCheckBoxOption(12/*ID*/, value); }
        }
        //  projects no longer supported in TBBillingActOptions and Activities supported in its place
        //  because of this, TBBilling propagated the TBGrouping within TBOptions to TBGroupingWithCategory
        //  instead of overridding TBReportGrouping          
        public override TBGroupingWithCategory TBReportGrouping { get { return new ActTBGrouping(12); } }
        /// <summary>
        /// The order of this list is the order of the secondary groupings; the numbers passed in
        /// are checkbox IDs for each grouping's include-inactive option.
        /// </summary>
        public override IBasicList CreateCategoryCollection() {
            //  create the collection of TBGrouping objects to correspond to the column IDs
            IBasicList categoryCollection = new BasicList<TBGroupingWithCategory>();
                categoryCollection.Add(new CustTBGrouping(15)); 
                categoryCollection.Add(new EmpTBGrouping(16)); 
            //  there are no longer projects              
            return categoryCollection;
        }
        #region Public Overridden Methods
        public override void InitAsDefaultTemplate() {
      
            // The base defaults run first so this setting is not overwritten by them.
            base.InitAsDefaultTemplate();

            this.IncludeInactive = false;
        }
        #endregion

        
        protected override ReportInfo CreateSummaryReportInfo() {
            // Summary and detail use different report IDs (294 and 337); CreateReportTypeID
            // returns the summary ID.
            return new TBBillingReportInfo(this, "Expfiles", "TIMEACTSUM_FILE", "TimeRep", "TBR_ACTSUM", 294, SIMPLY_BOOK_ID.TIMEBILLING); 
        }
        protected override ReportInfo CreateDetailReportInfo() {
            return new TBBillingReportInfo(this, "Expfiles", "TIMEACTDET_FILE", "TimeRep", "TBR_ACTDET", 337, SIMPLY_BOOK_ID.TIMEBILLING); 
        }
        protected override int CreateReportTypeID() {
            return 294;
        }

    }      // DrillDownToTBDetail
    #region class DrillDownToTBDetail Declaration
    [Serializable()]
    public class DrillDownToTBDetail : DrillDownToDetail {
        #region Private Member Variables
        /// <summary>
        /// Element 0 is the ID of the row drilled on; each later element matches, by position, a
        /// secondary grouping from the drill-from report.
        /// </summary>
        ArrayList m_selectIDs = new ArrayList(); 
      #endregion
        #region Constructors
        /// <summary>
        /// A list with no elements makes InitializeDrillToWithDrillFrom fail when it reads element
        /// 0.
        /// </summary>
        public DrillDownToTBDetail(ArrayList list) {
            //  assign arraylist that contains the select ids
            //  255 means ALL as a select id
            m_selectIDs = list;
        } 		
        #endregion
        #region public Methods    
             
        /// <summary>
        /// Copies the summary report's state into the detail report, then narrows the main category
        /// and each secondary grouping to the clicked row's IDs.
        /// </summary>
        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom) {
            //  representation layer sends TBOptions to these derived DrillDownToReport class
            TBOptions opts1 = drillTo as TBOptions;
            // Both models must be TBOptions; any other type leaves these null and the first member
            // access throws.
            TBOptions opts2 = drillFrom as TBOptions;
            
            // Switching to detail also changes the column set, since TBPayrollReportInfo passes
            // !IsSummary as includeTimeSlipCol.
            opts1.IsSummary = false;

            //  DRILL FROM propagation         
            //  get all selected groups and store this in a local variable
            IBasicList selectedGroups = opts2.SelectedDropDownGroupings(); 

            //  set TBOptions for DRILL TO
            //  TIMEBILLING
            //  set items from zoom drilled information
            int selectedID = (int) m_selectIDs[0];
            // Inactive items are included so a drilled-on row stays selectable when its item is
            // inactive.
            SelectCategory cat = opts1.TBReportGrouping.GetSelectCategory(opts1);

            // include inactive  logic  
            if (cat.ShowIncludeInactive) {
                cat.IncludeInactive = true;
            }

            cat.SelectedItemIdList.Clear();
            cat.SelectedItemIdList.Add(selectedID);
               
            
            // Both dates are copied so the detail covers the same period as the summary row.
            opts1.DateRange.StartDate = opts2.DateRange.StartDate;
            opts1.DateRange.EndDate = opts2.DateRange.EndDate;

            //  prepare selections with ALL selections
            opts1.CategorySelection = 0;
            // Every selected grouping is first set to ALL, so a grouping with no matching ID below
            // still covers every item.
            foreach( TBGroupingWithCategory grouping in selectedGroups) {
                opts1.CategorySelection |= grouping.Flag ;

                SelectCategory selCategory = grouping.GetSelectCategory(opts1);
                
                if (selCategory.ShowIncludeInactive) {
                    selCategory.IncludeInactive = true;
                }                
                //  always populate ALL List
                selCategory.SelectAll();
            }
            
            //  get something that is the same
            opts1.CategoryGroupBy = opts2.CategoryGroupBy;


            // Starts at 1 because element 0 went to the main category; element i goes to
            // selectedGroups[i - 1], and extra IDs beyond the grouping count are ignored.
            for (int i = 1; i < m_selectIDs.Count; i++){
                if ((i - 1) < selectedGroups.Count) {
                TBGroupingWithCategory grouping = selectedGroups[i - 1] as TBGroupingWithCategory;
                     
                grouping.GetSelectCategory(opts1).SelectedItemIdList.Clear();
                grouping.GetSelectCategory(opts1).SelectedItemIdList.Add((int)m_selectIDs[i]);
                }
            }

            // Exchange rates and the foreign-currency choice only matter with multiple currencies;
            // IncludeForeign is copied only where the source shows that option.
            if (CompOther.Instance.UseMultiCurr) {       
                opts1.CopyExchRates( opts2 );                
                if (opts2.ShowIncludeForeign) {
                    opts1.IncludeForeign = opts2.IncludeForeign;
                }
            }
        }
        #endregion
    }
    #endregion

}
