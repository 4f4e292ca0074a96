#region Using directives


using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;

#endregion
///////////////////////////////////////////////////////////////////////////////
// C#
// File: RecurrTransReportInfo.cs
//    
// Implement recurring transaction report info
//
///////////////////////////////////////////////////////////////////////////////
namespace Simply.Domain.Reports.RecurrTransReport
{
    ///////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Implement the recurring transaction report info, the report info sets report name, report 
    /// classes, display columns, default sort fields, etc
    /// </summary>
    ///////////////////////////////////////////////////////////////////////////
    public class RecurrTransReportInfo : ReportInfoConcrete
    {
       
        /// <summary>
        /// Parameterless constructor; OptionsModel stays unset until assigned, so Options returns
        /// null until then.
        /// </summary>
        public RecurrTransReportInfo()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RecurrTransReportInfo(RecurrTransReportOptions option, 
            string exportNameFile,
            string exportNameID, 
            string reportTitleFile,
            string reportTitleID,
            int reportID)
            : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
        { }
        /// <summary>
        /// Null when OptionsModel is not a RecurrTransReportOptions; callers here check for null or
        /// pass it on.
        /// </summary>
        protected RecurrTransReportOptions Options
        {
            get
            {
                return this.OptionsModel as RecurrTransReportOptions;
            }
        }

        /// <summary>
        /// Hide/show columns
        /// </summary>
        public override void ShowHideColumns()
        {
            // Only the first column set is used; CreateReportColumnsColl always puts exactly one
            // RecurrTransReportColumns in the list.
            ReportColumns columns = this.ReportColumnsColl[0] as ReportColumns;
            RecurrTransReportOptions option = Options;
            // Nothing is hidden or shown when either the column set or the options are missing.
            if (columns != null && (option != null))
            {
                // Column 0 is hidden when grouping by transaction type, because the grouping
                // already shows the type.
                columns.HideColumn(0,
                option.GroupByTransType);
            }
        }            

        /// <summary>
        /// Create report columns collection
        /// </summary>
        /// <returns></returns>
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList ReportColumnsColl = new BasicList<ReportColumns>();
            ReportColumnsColl.Add(new RecurrTransReportColumns());
            return ReportColumnsColl;
        }
        /// <summary>
        /// Create default report sorting criteria
        /// </summary>
        /// <returns></returns>
        public override ReportSortFilter CreateReportSortFilter()
        {
            // The sort filter keeps a reference to these options, so the type filter reads RcList
            // when InitDefault runs.
            return new RecurrTransReportSortFilter(Options);
        }

        /// <summary>
        /// Create home-made report builder
        /// </summary>
        /// <returns></returns>
        public override ReportBuilder CreateReportBuilder()
        {
            return new RecurrTransReportBuilder();
        }

    }
}
