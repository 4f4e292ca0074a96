/*
 * Report options model that switches between a summary and a detail report, each built by an
 * abstract factory in the derived class. The choice lives in IsSummaryToSave and, by default, in
 * ReportOptions.RadioBtn1. When the choice changes or a template is initialised,
 * CreateAndSetReportInfo builds the matching ReportInfo and writes its report ID into
 * ReportOptions. A cache keyed by report ID keeps the first ReportInfo seen for each variant, so
 * switching back and forth reuses earlier column state. Read, by contrast, always builds a fresh
 * ReportInfo from the stored customize options and replaces the cache entry.
 */
using Simply.Domain.Utility;
using Simply.Framework.Domain;

using Sage.Simply.Common;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

namespace Simply.Framework.Domain.Reports
{
    public abstract class OptionsModelSummaryDetail : ReportOptionsModel 
    {
        public OptionsModelSummaryDetail(){}

        public bool IsSummary
        {
            get { return IsSummaryToSave; }
            set
            {
                // Only a real change does work; inside the Pre/PostPropertySet bracket it stores
                // the flag, rebuilds Info for the new variant and signals a template change, and
                // PostPropertySet runs even if the rebuild throws.
                if (IsSummaryToSave != value)
                {
                    PrePropertySet("IsSummary", IsSummary, value);
                    try
                    {
                        IsSummaryToSave = value;
                        CreateAndSetReportInfo();
                        NotifyTemplateChanged();
                    }
                    finally
                    {
                        PostPropertySet("IsSummary", value);
                    }
                }
	        }
        }

        /// <summary>
        /// These three overrides return the base value unchanged; they exist only to carry the
        /// DependsOn("IsSummary") marking.
        /// </summary>
        [DependsOn("IsSummary")]
        public override bool ShowColumnTab
        {
            get
            {
                return base.ShowColumnTab;
            }
        }

        [DependsOn("IsSummary")]
        public override bool ShowSortTab
        {
            get
            {
                return base.ShowSortTab;
            }
        }

        [DependsOn("IsSummary")]
        public override bool ShowFilterTab
        {
            get
            {
                return base.ShowFilterTab;
            }
        }

        /// <summary>
        /// Concrete reportoption classes derived this class can override this for
        /// defining self-based option of IsSummary.
        /// Note: this method IS NOT responsible for saving the option since the caller
        /// already does this.
        /// </summary>
        protected virtual bool IsSummaryToSave
        {
            // RadioBtn1 encodes the choice: 1 means summary and 2 means detail, so reading 2 gives
            // false and setting true writes 1.
            get { return ReportOptions.RadioBtn1 == 1; }
            set { ReportOptions.RadioBtn1 = (value ? (short)1 : (short)2); }
        }

        protected virtual int SummaryReportID
        {
            // Each read builds a new summary ReportInfo just to ask it for its ID; the detail ID
            // below works the same way.
            get { return (CreateSummaryReportInfo().CreateReportID()); }
        }

        protected virtual int DetailReportID
        {
            get { return (CreateDetailReportInfo().CreateReportID()); }
        }

        public override void InitAsDefaultTemplate()
        {
            // Defaults to the summary variant; the cache is cleared first so the rebuilt Info is
            // new rather than one cached earlier. If summary is already set, Info is left as it
            // is.
            if (!IsSummaryToSave)
            {
                IsSummaryToSave = true;
                m_reportInfos.Clear();
                CreateAndSetReportInfo();
            }
            
            base.InitAsDefaultTemplate();  

           
            
        }

        public override void InitAsReportCenterTemplate(int reportID)
        {
            InitAsDefaultTemplate();
            // After the default setup Info is the summary variant, so it is rebuilt only when
            // reportID differs from the summary ID. For example, a detail report ID sets the flag
            // to false and swaps Info to the detail variant, without property-change notification.
            IsSummaryToSave = (reportID == SummaryReportID);
            if (!IsSummaryToSave)
            {
                CreateAndSetReportInfo();
            }
        }

        public override bool Read(int reportOptionsID)
        {
            bool returnValue = base.Read(reportOptionsID);

            // Runs after base.Read so the variant flag comes from the loaded options; the new Info
            // reads its customize options and overwrites any cached entry.
            ReadReportInfo();
            
            return returnValue;
        }

        protected void CreateAndSetReportInfo()
        {
            Info = CreateDefaultReportInfo();
            Info.Initialize();

            this.ReportOptions.ReportID = Info.CreateReportID();
                        
            // A cache hit discards the fresh Info just built and reuses the cached one, calling
            // ShowHideColumns on it; a miss stores the fresh one.
            if (m_reportInfos[this.ReportOptions.ReportID] != null)
            {
                // We've already been here :)
                Info = m_reportInfos[this.ReportOptions.ReportID] as ReportInfo;
                Info.ShowHideColumns();
            }
            else
            {
                m_reportInfos[this.ReportOptions.ReportID] = Info;
            }            
        }
        
        protected void ReadReportInfo()
        {
            Info = CreateDefaultReportInfo();
            Info.Initialize();

            this.ReportOptions.ReportID = Info.CreateReportID();

            Info.ReadCustomizeOptions();

            m_reportInfos[this.ReportOptions.ReportID] = Info;
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            if (IsSummary)
            {
                return CreateSummaryReportInfo();
            }
            else
            {
                return CreateDetailReportInfo();
            }
        }

        /// <summary>
        /// Maps report ID to ReportInfo and is owned by this model; only InitAsDefaultTemplate
        /// clears it.
        /// </summary>
        SimplyHashtable m_reportInfos = new SimplyHashtable();

        protected abstract ReportInfo CreateSummaryReportInfo();
        protected abstract ReportInfo CreateDetailReportInfo();
    
    }
}
