using Simply.Domain.Utility;
using Simply.Domain.Reports.ProjectReports;
using Simply.Domain.Reports;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ProjectReports.ProjectAllocationReport
{
    /// <summary>
    /// defines columns available for the project allocation summary report
    /// </summary>
    public sealed class ProjectAllocationSumReportColumns : ProjectIncomeSumReportColumnsBase
    {
        #region public members

        /// <summary>
        /// amount
        /// </summary>
        public const int Amount = 3;

        #endregion

        #region Public Methods

        /// <summary>
        /// Static function that initializes the column order IDs
        /// </summary>
        public override void InitDefault()
        {
            // The base columns must be added first, so Amount, ID 3, also lands at order 3.
            base.InitDefault();

            //add columns (display no data filter special options are for text only columns):
            string colOrder = SimplyLanguage.Instance.GetString("Projrep", "PRJRAMOUNT");

            AllColumns.Add(new SimplyReportColumn(Amount, CurrentColumnOrder, BigMoneyWidth, colOrder,
                colOrder, HAlign.Right, HAlign.Right));
        }

        #endregion
    }
}
