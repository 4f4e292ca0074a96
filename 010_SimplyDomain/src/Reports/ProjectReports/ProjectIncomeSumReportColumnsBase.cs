using Simply.Domain.Utility;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.ProjectReports
{
    /// <summary>
    /// common columns for project income summary reports
    /// </summary>
    public abstract class ProjectIncomeSumReportColumnsBase : ReportColumns
    {
        #region public members

        /// <summary>
        /// Account Number Column
        /// </summary>
        public const int AcctNumber = 0;
        
        /// <summary>
        /// Account Name Column
        /// </summary>
        public const int AcctName = 1;

        /// <summary>
        /// Department Column
        /// </summary>
        public const int DeptName = 2;

        #endregion

        #region Methods

        /// <summary>
        /// Static function that initializes the column order IDs
        /// </summary>
        public override void InitDefault()
        {
            //add columns (display no data filter special options are for text only columns):
            string colOrder = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PRJUNALLOC_ID");
            string colName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PRJUNALLOC_NAME");

            // The column ID constants 0–2 are the positions these columns are added in; subclasses
            // must call this first and go on from 3.
            AllColumns.Add(new SimplyReportColumn(AcctNumber, CurrentColumnOrder, AcctNumWidth, colOrder,
                colOrder, HAlign.Left, HAlign.Left));

            AllColumns.Add(new SimplyReportColumn(AcctName, CurrentColumnOrder, AcctNameWidth, colName,
                colName, HAlign.Left, HAlign.Left));

            string strDepartment = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_ACCTLIST_DEPARTMENT");

            // The department column is as wide as the number and name columns together.
            AllColumns.Add(new SimplyReportColumn(DeptName, CurrentColumnOrder,
                AcctNumWidth + AcctNameWidth, strDepartment, strDepartment,
                HAlign.Left, HAlign.Left));
        }

        #endregion

        #region properties

        /// <summary>
        /// Gives the next default order for a new column.
        /// </summary>
        protected int CurrentColumnOrder
        {
            // Each new column's order is the number already added, so the order follows the
            // sequence of Add calls.
            get { return AllColumns.Count; }
        }

        #endregion
    }
}
