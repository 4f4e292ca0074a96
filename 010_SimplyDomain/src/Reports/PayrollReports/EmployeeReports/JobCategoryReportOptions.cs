/*
 * Report options for the job category reports. The class holds the job category multi-select and
 * supplies the title, the report type ID and the summary or detail report info object. It also
 * checks there is data to report on. The multi-select is created on first access with
 * ValidJobCategory as its filter. InitAsDefaultTemplate applies the base defaults, then landscape,
 * then initializes that selection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using System.Collections;
using Simply.Domain.Data;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.PayrollReports.EmployeeReports;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class JobCategoryReportOptions : EmployeeOptionBase
    {
        JobCategoryCategory m_jobCategoryMultiSelect = null;

        public JobCategoryCategory JobCategoryMultiSelect
        {
            get 
            {
                // The filter is attached in the same step as creation, so it is in place before
                // anything reads the list.
                if (m_jobCategoryMultiSelect == null)
                {
                    m_jobCategoryMultiSelect = new JobCategoryCategory(this, (int)ReportOptionsIDType.ReportOptions_1);
                    m_jobCategoryMultiSelect.ValidateJob = ValidJobCategory;
                }
                return m_jobCategoryMultiSelect;
            }
        }

        public override String ReportOptionsTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString(SimplyLanguage.CDMENREP_STRING_SET, SimplyLanguage.CDJOBCATREP);
            }
        }

        protected override IList SelectedItems
        {
            get
            {
                return JobCategoryMultiSelect.SelectedItemIdList;
            }
        }

        public override void InitAsDefaultTemplate()
        {
            // The base defaults come first so the landscape setting and the selection set up here
            // are applied on top of them.
            base.InitAsDefaultTemplate();
            this.SetLandScapeAsDefault();
            this.JobCategoryMultiSelect.Initialize();
        }

        public bool ValidJobCategory( JobCategory job )
        {
            // Rejects only the category whose ID equals JOB_CATEGORY_NONE_ID.
            return (job.ID != Sage.Simply.Domain.Entities.JobCategories.JOB_CATEGORY_NONE_ID);
        }
        protected override bool HaveDataOnFile()
        {
            // Needs at least two job categories on file; with one or none it shows a stop alert
            // and returns false.
            if (Sage.Simply.Domain.Entities.JobCategories.Instance.JobCategoryList.Count > 1)
            {
                return true;
            }
            else
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.JOBCAT_NODATA, SimplyLanguage.ALERT_STRING_SET, SimplyLanguage.ALRTNOJOB));
                return false;
            }
        }

        protected override int CreateReportTypeID()
        {
 	        return ReportTypeIDs.JobCategory;
        }

        protected override ReportInfo CreateSummaryReportInfo()
        {
            return new JobCategoryRptInfoSummary(this);
        }

        protected override ReportInfo CreateDetailReportInfo()
        {
            return new JobCategoryRptInfoDetail(this);
        }
    }
}
