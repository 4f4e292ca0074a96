using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Simply.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ListReports
{
    /// <summary>
    /// Represents the simply.reports.reportoptionsmodel table in the database
    /// </summary>
    public abstract class ListReportOptions : ReportOptionsModel
    {
        #region Properties/methods
        /// <summary>
        /// Returns the info for the file specific report options
        /// </summary>
        public override string ReportOptionsTitle => IAllListReportInfo.ReportOptionsTitle;

        /// <summary>
        /// Provides quick access to properties specific to all list reports and the associated string resources.
        /// </summary>
        public IAllListReportInfo IAllListReportInfo => Info as IAllListReportInfo;

        /// <summary>
        /// Wether to include inactive accounts in list
        /// </summary>
        public bool IncludeInactive
        {
            // Checkbox slot 1 is inactive; slots 2, 3 and 4 are used by internal, departments and
            // histories, so the numbers must stay distinct.
            get => ReportOptions.GetCheckBoxOption(1);
            set => ReportOptions.SetCheckBoxOption(1, value);
        }

        /// <summary>
        /// Text for the Include inactive checkbox
        /// </summary>
        public string IncludeInactiveText => IAllListReportInfo.IncludeInactiveText;

        /// <summary>
        /// Is the Include inactive checkbox enabled?
        /// </summary>
        public bool IncludeInactiveEnable => IAllListReportInfo.IncludeInactiveEnable;

        /// <summary>
        /// Wether to include internal accounts in list
        /// </summary>
        public bool IncludeInternal
        {
            get => ReportOptions.GetCheckBoxOption(2);
            set => ReportOptions.SetCheckBoxOption(2, value);
        }

        /// <summary>
        /// Text for the Include internal checkbox
        /// </summary>
        public string IncludeInternalText
        {
            get
            {
                // When the version hides internal accounts the label is empty, so the checkbox has
                // no text.
                if (!VersionFactoryDomain.Instance.ShowInternal)
                {
                    return "";
                }
                return IAllListReportInfo.IncludeInternalText;
            }
        }

        /// <summary>
        /// Is the Include internal checkbox enabled?
        /// </summary>
        public bool IncludeInternalEnable => IAllListReportInfo.IncludeInternalEnable;

        /// <summary>
        /// The name of the list type in lowercase.
        /// </summary>
        public string ListTypeName => IAllListReportInfo.ListTypeName;

        /// <summary>
        /// GetFilterCriteria
        /// </summary>
        /// <returns></returns>
        public virtual IBasicList GetFilterCriteria()
        {
            return ReportSortFilter.GetFilterCriteria();
        }

        /// <summary>
        /// GetSortCriteria
        /// </summary>
        /// <returns></returns>
        public virtual IBasicList GetSortCriteria()
        {
            return this.ReportSortFilter.GetSortCriteria();
        }

        /// <summary>
        /// Init of the report as landscape, not including inactive nor internal accounts
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            // The base template is set up first, then overridden to landscape with inactive and
            // internal rows excluded.
            base.InitAsDefaultTemplate();
            SetLandScapeAsDefault();
            IncludeInactive = false;
            IncludeInternal = false;
        }

        /// <summary>
        /// Sets the SQLString values for the sort and filter objects to strings for affected accounts
        /// </summary>
        public virtual void SetSortFilterSQLStrings()
        {
        }
        #endregion
    }
}
