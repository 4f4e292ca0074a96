/*
 * Base class for time and billing report column sets. When asked to, InitDefault adds a left
 * aligned time slip source column with ID 100 and sequence -1, ahead of the columns subclasses add
 * from 0 upward.
 */
using System;
using System.Text;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Domain.Reports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.TimeBilling
{
	public abstract class TBColumns : ReportColumns
	{
		#region Construction
		public TBColumns(bool includeTimeSlipCol)
		{
			m_includeTimeSlipCol = includeTimeSlipCol;
		}
		#endregion

		#region Properties		
		public bool IncludeTimeSlipCol { get { return m_includeTimeSlipCol; } }
		#endregion

		#region Overrides
		public override void InitDefault()
		{
            if (m_includeTimeSlipCol)
            {
                string headerText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TSALLODET_TSSOURCE");
                // The resize header is the same text on a second line, starting with a line break.
                string resize = Environment.NewLine + headerText;
                AllColumns.Add(new SimplyReportColumn(TimeSlipNoCol, -1, 17, headerText, resize, HAlign.Left, HAlign.Left));                
            }
		}

        #endregion

        #region Constant
        public const int TimeSlipNoCol = 100;
		#endregion
         
        #region Variables
		protected bool m_includeTimeSlipCol;
        #endregion
        /// <summary>
        /// Group column IDs start at 1001, above TimeSlipNoCol and the billing column IDs.
        /// </summary>
        public const int FirstGroupCol = 1001;

	}
}
