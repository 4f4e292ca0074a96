/*
 * Defines the columns of the job category detail report. Each column has a fixed ID, and
 * InitDefault rebuilds the column list through base-class helpers. The code indexes the built list
 * by column ID, so the ID values must match the order in which the helpers create columns.
 * Afterwards the QPIP column is given the display order CPP had, the columns from CPP up to QPIP
 * move one place later, and the list is sorted by order, so QPIP shows just before CPP.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain;
using System.Collections;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Simply.Domain.Reports.PayrollReports.EmployeeReports;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Support;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class JobCategoryDetColumns : EmployeeDetailColumnsBase<JobCategoryDetColumns>
    {
        #region Column Ids

        /// <summary>
        /// These IDs double as list indices inside InitDefault, so inserting or renumbering one
        /// shifts every later index the reordering relies on.
        /// </summary>
        public const int RPTCOL_CDJOBDET_DATE = 0;
        public const int RPTCOL_CDJOBDET_GROSSPAY = 1;
        public const int RPTCOL_CDJOBDET_WITHHELD = 2;
        public const int RPTCOL_CDJOBDET_NETPAY = 3;
        public const int RPTCOL_CDJOBDET_ADVPAID = 4;
        public const int RPTCOL_CDJOBDET_VACPAID = 5;
        public const int RPTCOL_CDJOBDET_VACOWED = 6;
        public const int RPTCOL_CDJOBDET_SALESTIPS = 7;
        public const int RPTCOL_CDJOBDET_OTHTIPS = 8;
        public const int RPTCOL_CDJOBDET_UIC = 9;
        public const int RPTCOL_CDJOBDET_UIE = 10;
        public const int RPTCOL_CDJOBDET_CPP = 11;
        public const int RPTCOL_CDJOBDET_QPP = 12;
        public const int RPTCOL_CDJOBDET_PENEARN = 13;
        public const int RPTCOL_CDJOBDET_TAX = 14;
        public const int RPTCOL_CDJOBDET_PROV = 15;
        public const int RPTCOL_CDJOBDET_DEDA = 16;
        public const int RPTCOL_CDJOBDET_DEDB = 17;
        public const int RPTCOL_CDJOBDET_DEDC = 18;
        public const int RPTCOL_CDJOBDET_DEDD = 19;
        public const int RPTCOL_CDJOBDET_DEDE = 20;
        public const int RPTCOL_CDJOBDET_DEDF = 21;
        public const int RPTCOL_CDJOBDET_DEDG = 22;
        public const int RPTCOL_CDJOBDET_DEDH = 23;
        public const int RPTCOL_CDJOBDET_DEDI = 24;
        public const int RPTCOL_CDJOBDET_DEDJ = 25;
        public const int RPTCOL_CDJOBDET_DEDK = 26;
        public const int RPTCOL_CDJOBDET_DEDL = 27;
        public const int RPTCOL_CDJOBDET_DEDM = 28;
        public const int RPTCOL_CDJOBDET_DEDN = 29;
        public const int RPTCOL_CDJOBDET_DEDO = 30;
        public const int RPTCOL_CDJOBDET_DEDP = 31;
        public const int RPTCOL_CDJOBDET_DEDQ = 32;
        public const int RPTCOL_CDJOBDET_DEDR = 33;
        public const int RPTCOL_CDJOBDET_DEDS = 34;
        public const int RPTCOL_CDJOBDET_DEDT = 35;
        public const int RPTCOL_CDJOBDET_REG = 36;
        public const int RPTCOL_CDJOBDET_OVT = 37;
        public const int RPTCOL_CDJOBDET_OVT2 = 38;
        public const int RPTCOL_CDJOBDET_SAL = 39;
        public const int RPTCOL_CDJOBDET_INCBHRS = 40;
        public const int RPTCOL_CDJOBDET_INCCHRS = 41;
        public const int RPTCOL_CDJOBDET_INCDHRS = 42;
        public const int RPTCOL_CDJOBDET_INCEHRS = 43;
        public const int RPTCOL_CDJOBDET_INCFHRS = 44;
        public const int RPTCOL_CDJOBDET_INCGHRS = 45;
        public const int RPTCOL_CDJOBDET_INCHHRS = 46;
        public const int RPTCOL_CDJOBDET_INCIHRS = 47;
        public const int RPTCOL_CDJOBDET_INCJHRS = 48;
        public const int RPTCOL_CDJOBDET_INCKHRS = 49;
        public const int RPTCOL_CDJOBDET_INCLHRS = 50;
        public const int RPTCOL_CDJOBDET_INCMHRS = 51;
        public const int RPTCOL_CDJOBDET_INCNHRS = 52;
        public const int RPTCOL_CDJOBDET_INCOHRS = 53;
        public const int RPTCOL_CDJOBDET_INCPHRS = 54;
        public const int RPTCOL_CDJOBDET_INCQHRS = 55;
        public const int RPTCOL_CDJOBDET_INCRHRS = 56;
        public const int RPTCOL_CDJOBDET_INCSHRS = 57;
        public const int RPTCOL_CDJOBDET_INCTHRS = 58;
        public const int RPTCOL_CDJOBDET_HRS = 59;
        public const int RPTCOL_CDJOBDET_DEARN1 = 60;
        public const int RPTCOL_CDJOBDET_DRELE1 = 61;
        public const int RPTCOL_CDJOBDET_DEARN2 = 62;
        public const int RPTCOL_CDJOBDET_DRELE2 = 63;
        public const int RPTCOL_CDJOBDET_DEARN3 = 64;
        public const int RPTCOL_CDJOBDET_DRELE3 = 65;
        public const int RPTCOL_CDJOBDET_DEARN4 = 66;
        public const int RPTCOL_CDJOBDET_DRELE4 = 67;
        public const int RPTCOL_CDJOBDET_DEARN5 = 68;
        public const int RPTCOL_CDJOBDET_DRELE5 = 69;
        public const int RPTCOL_CDJOBDET_QPIP = 70;
        public const int RPTCOL_CDJOBDET_QPIPEARN = 71;
        #endregion

        public override void InitDefault()
        {
            // Clearing first keeps repeated calls from appending a second copy of every column.
            AllColumns.Clear();
            // A running display position, passed by ref to helpers that create several columns so
            // each helper continues where the previous one stopped.
            int order = 0;
            CreateDateColumn(RPTCOL_CDJOBDET_DATE, order++);
            // Starts at ID 1, the gross pay column, right after the date column.
            CreateGrossToQPPColumns(1, ref order);
            CreatePenEarningsColumn(RPTCOL_CDJOBDET_PENEARN, order++, false);            
            CreateTaxToEntitlesColumns(RPTCOL_CDJOBDET_TAX, ref order);

            CreateQPIPColumns(RPTCOL_CDJOBDET_QPIP, ref order);
            // The code below requires AllColumns to be a BasicList<SimplyReportColumn>, because
            // indexing a null result would fail.
            BasicList<SimplyReportColumn> allColumnsList = AllColumns as BasicList<SimplyReportColumn>;
            // If each column's Order equals its ID, QPIP (70) takes order 11 here. The loop then
            // moves CPP through DRELE5 from 11–69 to 12–70, and QPIPEARN keeps 71.
            allColumnsList[RPTCOL_CDJOBDET_QPIP].Order = RPTCOL_CDJOBDET_CPP;
            // Shifts each column from CPP up to, but not including, QPIP one position later to
            // open the slot QPIP now holds.
            for (int array_idx = RPTCOL_CDJOBDET_CPP; array_idx < RPTCOL_CDJOBDET_QPIP; array_idx++)
            {
                allColumnsList[array_idx].Order += 1;
            }

            // After this sort, list positions follow display order and no longer match column IDs,
            // so any index-by-ID access has to happen before it.
            allColumnsList.Sort(new CompareByColumnOrder());          
        }

        /// <summary>
        /// Returns false for this report; the base class decides what that means for the advance
        /// paid column.
        /// </summary>
        protected override bool AdvancePaidSelected
        {
            get
            {
                return false;
            }
        }
    }
}
