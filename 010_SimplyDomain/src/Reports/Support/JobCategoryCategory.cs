/*
 * Builds the list of job categories offered in a report option's multi-select. CreateList walks
 * every job category and keeps those the ValidateJob delegate accepts, or those marked as sales
 * when no delegate is set. It drops inactive categories unless IncludeInactive is on. It returns
 * the names with their IDs, sorted by display text.
 */
using System;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.Support
{
    public class JobCategoryCategory: SelectCategory
    {
        #region delegate methods

        public delegate bool ValidJobCategoryDelegate(JobCategory category);
        /// <summary>
        /// Optional filter; when it is null, CreateList falls back to job.IsSales.
        /// </summary>
        public ValidJobCategoryDelegate ValidateJob;

        #endregion

        public JobCategoryCategory(ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID)
        {
        }

        public override String SelectString
        {
            get
            {
                return SimplyLanguage.Instance.GetString(SimplyLanguage.OPTNS_STRING_SET, SimplyLanguage.SELECT_JOBCATEGORY);
            }
        }

        public override String InactiveString
        {
            get
            {
                return SimplyLanguage.Instance.GetString(SimplyLanguage.OPTNS_STRING_SET, SimplyLanguage.INCLUDEINACTIVE_JOBCATEGORY);
            }
        }

        public override ReportOptionsIDType ReportOptionsIDType
        {
            get { return (ReportOptionsIDType)(-1); }
        }

        public override ListItemCollection CreateList()
        {
            ListItemCollection list = new ListItemCollection();

            foreach (JobCategory job in Sage.Simply.Domain.Entities.JobCategories.Instance.Settings)
            {
                bool toShow = false;
                if (ValidateJob != null)
                {
                    toShow = ValidateJob(job);
                }
                else
                {
                    toShow = job.IsSales;
                }
                // Inactive categories pass only when IncludeInactive is set, whichever rule
                // accepted them.
                toShow = toShow && (job.Active || IncludeInactive);
                if (toShow)
                {
                    list.AddOneDataLine(job.NameInCurrentLang, job.ID);
                }
            }
            // Sorted after filling, so the display order does not depend on the order of the
            // settings.
            list.SortByDisplayString();
            return list;
        }
    }
}
