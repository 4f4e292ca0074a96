/*
 * Sets up the column list for matching downloaded bank transactions against the books. It takes
 * the inherited online-banking columns, turns off user customization, and adds one centred status
 * column with a localized header and tooltip. Cloning keeps the derived type, so the extra column
 * survives a copy.
 */
using System;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.BankingReports
{
    public class MatchTransactionReportColumns : OnlineBankingReportColumns
    {
        /// <summary>
        /// Used both as this column's ID and as its second constructor argument; the report info
        /// refers to this constant to hide or show the column.
        /// </summary>
        public const int OFX_STATUS_COL_ID = 6;
        private readonly int OFX_STATUS_COL_WIDTH = 20;
        public override void InitDefault()
        {
            base.InitDefault();
            // Set after the base defaults, so whatever the base chose is overridden and this
            // column set cannot be customized.
            CanCustomize = false;

            // The tooltip is the header text with a leading line break.
            string tt = Environment.NewLine + SimplyLanguage.Instance.GetString("ofx", "OFXCOL_RECSTAT");

            string header = SimplyLanguage.Instance.GetString("ofx", "OFXCOL_RECSTAT");
            AllColumns.Add(new SimplyReportColumn(OFX_STATUS_COL_ID, OFX_STATUS_COL_ID, OFX_STATUS_COL_WIDTH,
                header, tt, HAlign.Center, HAlign.Center));
        }

        /// <summary>
        /// Creating this derived type before CopyTo means the clone is still a
        /// MatchTransactionReportColumns rather than the base column type.
        /// </summary>
        public override object Clone()
        {
	        MatchTransactionReportColumns newCols = new MatchTransactionReportColumns();
	        this.CopyTo(newCols);
	        return newCols;
        }
    }
}
