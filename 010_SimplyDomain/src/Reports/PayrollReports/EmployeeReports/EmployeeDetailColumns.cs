/*
 * Defines the columns of the employee detail report and hides income and deduction columns that
 * are not in use. The constants are the column IDs. InitDefault rebuilds every column with a
 * localized caption and a value name, such as "Source" or "QTipSales", which
 * EmployeeDetailRawData.GetPropertyValue returns; it then reshuffles display order.
 * EmployeeDetReportBuilder sets the write-only properties, and CreateAllColumnsSorted then hides
 * each mapped column whose income or deduction ID is missing from the matching show list. When
 * ShowInUseOnly is true, both mappings and both show lists must already be set.
 */
using System;
using System.Collections.Generic;

using Simply.Framework.Domain.Reports;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class EmployeeDetailColumns
        : EmployeeDetailColumnsBase<EmployeeDetailColumns>
    {
        /// <summary>
        /// Column IDs; the builder's mappings refer to them, and InitDefault also uses some of them
        /// as positions in the built list.
        /// </summary>
        public const int
            RPTCOL_CDEMPDET_DATE = 0,
            RPTCOL_CDEMPDET_SOURCE = 1,
            RPTCOL_CDEMPDET_PP = 2,
            RPTCOL_CDEMPDET_GROSSPAY = 3,
            RPTCOL_CDEMPDET_WITHHELD = 4,
            RPTCOL_CDEMPDET_NETPAY = 5,
            RPTCOL_CDEMPDET_ADVPAID = 6,
            RPTCOL_CDEMPDET_VACPAID = 7,
            RPTCOL_CDEMPDET_VACOWED = 8,
            RPTCOL_CDEMPDET_SALESTIPS = 9,
            RPTCOL_CDEMPDET_OTHTIPS = 10,
            RPTCOL_CDEMPDET_UIC = 11,
            RPTCOL_CDEMPDET_UIE = 12,
            RPTCOL_CDEMPDET_CPP = 13,
            RPTCOL_CDEMPDET_QPP = 14,
            RPTCOL_CDEMPDET_TAX = 15,
            RPTCOL_CDEMPDET_PROV = 16,
            RPTCOL_CDEMPDET_DEDA = 17,
            RPTCOL_CDEMPDET_DEDB = 18,
            RPTCOL_CDEMPDET_DEDC = 19,
            RPTCOL_CDEMPDET_DEDD = 20,
            RPTCOL_CDEMPDET_DEDE = 21,
            RPTCOL_CDEMPDET_DEDF = 22,
            RPTCOL_CDEMPDET_DEDG = 23,
            RPTCOL_CDEMPDET_DEDH = 24,
            RPTCOL_CDEMPDET_DEDI = 25,
            RPTCOL_CDEMPDET_DEDJ = 26,
            RPTCOL_CDEMPDET_DEDK = 27,
            RPTCOL_CDEMPDET_DEDL = 28,
            RPTCOL_CDEMPDET_DEDM = 29,
            RPTCOL_CDEMPDET_DEDN = 30,
            RPTCOL_CDEMPDET_DEDO = 31,
            RPTCOL_CDEMPDET_DEDP = 32,
            RPTCOL_CDEMPDET_DEDQ = 33,
            RPTCOL_CDEMPDET_DEDR = 34,
            RPTCOL_CDEMPDET_DEDS = 35,
            RPTCOL_CDEMPDET_DEDT = 36,
            RPTCOL_CDEMPDET_REG = 37,
            RPTCOL_CDEMPDET_OVT = 38,
            RPTCOL_CDEMPDET_OVT2 = 39,
            RPTCOL_CDEMPDET_SAL = 40,
            RPTCOL_CDEMPDET_INCBHRS = 41,
            RPTCOL_CDEMPDET_INCCHRS = 42,
            RPTCOL_CDEMPDET_INCDHRS = 43,
            RPTCOL_CDEMPDET_INCEHRS = 44,
            RPTCOL_CDEMPDET_INCFHRS = 45,
            RPTCOL_CDEMPDET_INCGHRS = 46,
            RPTCOL_CDEMPDET_INCHHRS = 47,
            RPTCOL_CDEMPDET_INCIHRS = 48,
            RPTCOL_CDEMPDET_INCJHRS = 49,
            RPTCOL_CDEMPDET_INCKHRS = 50,
            RPTCOL_CDEMPDET_INCLHRS = 51,
            RPTCOL_CDEMPDET_INCMHRS = 52,
            RPTCOL_CDEMPDET_INCNHRS = 53,
            RPTCOL_CDEMPDET_INCOHRS = 54,
            RPTCOL_CDEMPDET_INCPHRS = 55,
            RPTCOL_CDEMPDET_INCQHRS = 56,
            RPTCOL_CDEMPDET_INCRHRS = 57,
            RPTCOL_CDEMPDET_INCSHRS = 58,
            RPTCOL_CDEMPDET_INCTHRS = 59,
            RPTCOL_CDEMPDET_HRS = 60,
            RPTCOL_CDEMPDET_DEARN1 = 61,
            RPTCOL_CDEMPDET_DRELE1 = 62,
            RPTCOL_CDEMPDET_DEARN2 = 63,
            RPTCOL_CDEMPDET_DRELE2 = 64,
            RPTCOL_CDEMPDET_DEARN3 = 65,
            RPTCOL_CDEMPDET_DRELE3 = 66,
            RPTCOL_CDEMPDET_DEARN4 = 67,
            RPTCOL_CDEMPDET_DRELE4 = 68,
            RPTCOL_CDEMPDET_DEARN5 = 69,
            RPTCOL_CDEMPDET_DRELE5 = 70,
            RPTCOL_CDEMPDET_QTSALES = 71,
            RPTCOL_CDEMPDET_QTALLOC = 72,
            RPTCOL_CDEMPDET_QTFTTIPS = 73,
            RPTCOL_CDEMPDET_QTTTIPS = 74,
            RPTCOL_CDEMPDET_REGAMT = 75,
            RPTCOL_CDEMPDET_OVTAMT = 76,
            RPTCOL_CDEMPDET_OVT2AMT = 77,
            RPTCOL_CDEMPDET_SALAMT = 78,
            RPTCOL_CDEMPDET_INCBAMT = 79,
            RPTCOL_CDEMPDET_INCCAMT = 80,
            RPTCOL_CDEMPDET_INCDAMT = 81,
            RPTCOL_CDEMPDET_INCEAMT = 82,
            RPTCOL_CDEMPDET_INCFAMT = 83,
            RPTCOL_CDEMPDET_INCGAMT = 84,
            RPTCOL_CDEMPDET_INCHAMT = 85,
            RPTCOL_CDEMPDET_INCIAMT = 86,
            RPTCOL_CDEMPDET_INCJAMT = 87,
            RPTCOL_CDEMPDET_INCKAMT = 88,
            RPTCOL_CDEMPDET_INCLAMT = 89,
            RPTCOL_CDEMPDET_INCMAMT = 90,
            RPTCOL_CDEMPDET_INCNAMT = 91,
            RPTCOL_CDEMPDET_INCOAMT = 92,
            RPTCOL_CDEMPDET_INCPAMT = 93,
            RPTCOL_CDEMPDET_INCQAMT = 94,
            RPTCOL_CDEMPDET_INCRAMT = 95,
            RPTCOL_CDEMPDET_INCSAMT = 96,
            RPTCOL_CDEMPDET_INCTAMT = 97,
            RPTCOL_CDEMPDET_PENEARN = 98,
            RPTCOL_CDEMPDET_QPIP = 99,
            RPTCOL_CDEMPDET_QPIPEARN = 100,
            RPTCOL_CDEMPDET_BENEFIT = 101,
            RPTCOL_CDEMPDET_BENEFITQUE = 102,
            RPTCOL_CDEMPDET_PRDENDDATE = 103;

        /// <summary>
        /// Set by EmployeeDetReportBuilder through the write-only properties and read only by
        /// HideColumnsNotInUse. The show lists hold the income or deduction IDs in use, and the
        /// mappings give the column IDs for each ID.
        /// </summary>
        private List<int> m_deductsShow;
        private List<int> m_incomesShow;
        private Dictionary<int, int[]> m_deductMapping;
        private Dictionary<int, int[]> m_incomeMapping;

        /// <summary>
        /// False by default, so no column is hidden until the builder turns it on.
        /// </summary>
        private bool m_showOnlyInUse;

        public EmployeeDetailColumns()
        {
        }

        public List<int> DeductsShow
        {
            set { m_deductsShow = value; }
        }

        public List<int> IncomesShow
        {
            set { m_incomesShow = value; }
        }

        public Dictionary<int, int[]> DeductMapping
        {
            set { m_deductMapping = value; }
        }

        public Dictionary<int, int[]> IncomeMapping
        {
            set { m_incomeMapping = value; }
        }

        public bool ShowInUseOnly
        {
            set { m_showOnlyInUse = value; }
        }

        /// <summary>
        /// Clears and rebuilds every column. displayOrder grows by one per column, and helpers that
        /// add several columns take it by reference so the count continues after them.
        /// </summary>
        public override void InitDefault()
        {
            AllColumns.Clear();
            string s, t;
            int displayOrder = 0;

            CreateDateColumn(RPTCOL_CDEMPDET_DATE, displayOrder++);

            s = SimplyLanguage.Instance.GetString("Cdmenrep", "MENRPT_CHQ");
            AllColumns.Add(new TextColumnInfo(RPTCOL_CDEMPDET_SOURCE, displayOrder++, ReportColumns.MoneyWidth,
                                    s, s, HAlign.Default, HAlign.Default, true, "Source"));

            s = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMPAYPERIODS");
            t = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMDPP");
            AllColumns.Add(new TextColumnInfo(RPTCOL_CDEMPDET_PP, displayOrder++, 4,
                                    s, t, HAlign.Default, HAlign.Default, false, "PayPeriod"));

            CreateGrossToQPPColumns(RPTCOL_CDEMPDET_GROSSPAY, ref displayOrder);
            CreateTaxToEntitlesColumns(RPTCOL_CDEMPDET_TAX, ref displayOrder);

            s = SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPSALES");
            AllColumns.Add(CreateDoubleColumn(RPTCOL_CDEMPDET_QTSALES, displayOrder++, ReportColumns.MoneyWidth + 5,
                                    s, s, HAlign.Right, HAlign.Right, false, "QTipSales"));

            s = SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPALLOCATED");
            AllColumns.Add(CreateDoubleColumn(RPTCOL_CDEMPDET_QTALLOC, displayOrder++, ReportColumns.MoneyWidth + 5,
                        s, s, HAlign.Right, HAlign.Right, false, "QTipAlloc"));

            s = SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPFTTIPS");
            AllColumns.Add(CreateDoubleColumn(RPTCOL_CDEMPDET_QTFTTIPS, displayOrder++, ReportColumns.MoneyWidth + 5,
                        s, s, HAlign.Right, HAlign.Right, false, "QTipFTaxTips"));

            s = SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPTTIPS");
            AllColumns.Add(CreateDoubleColumn(RPTCOL_CDEMPDET_QTTTIPS, displayOrder++, ReportColumns.MoneyWidth + 5,
                                s, s, HAlign.Right, HAlign.Right, false, "QTipTaxTips"));

            // The value names for REGAMT, OVTAMT and OVT2AMT come from income IDs 6, 7 and 8, the
            // same IDs the builder maps to these columns.
            s = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMREGULAR");
            AllColumns.Add(CreateDoubleColumn(RPTCOL_CDEMPDET_REGAMT, displayOrder++, ReportColumns.MoneyWidth + 5,
                        s, s, HAlign.Right, HAlign.Right, false, CreateIncomeValue(6)));

            s = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMOVERTIME");
            AllColumns.Add(CreateDoubleColumn(RPTCOL_CDEMPDET_OVTAMT, displayOrder++, ReportColumns.MoneyWidth + 5,
                        s, s, HAlign.Right, HAlign.Right, false, CreateIncomeValue(7)));
            s = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMOVERTIME2");
            AllColumns.Add(CreateDoubleColumn(RPTCOL_CDEMPDET_OVT2AMT, displayOrder++, ReportColumns.MoneyWidth + 5,
                        s, s, HAlign.Right, HAlign.Right, false, CreateIncomeValue(8)));

            // Adds 20 income amount columns, since RPTCOL_CDEMPDET_DEDD is 20. Pass 0 gives column
            // 78 (SALAMT) for income 9, and pass 19 gives column 97 (INCTAMT) for income 28; each
            // caption is that income's name from the payroll settings.
            int collectCol = RPTCOL_CDEMPDET_SALAMT;
            int incomeID = 9;
            for (int i = 0; i < RPTCOL_CDEMPDET_DEDD; i++)
            {
                s = IncomePrlSettings.Instance.GetPayrollSettingByID(incomeID).NameToUse;
                AllColumns.Add(CreateDoubleColumn(collectCol++, displayOrder++, ReportColumns.MoneyWidth + 5,
                                s, s, HAlign.Right, HAlign.Right, false, CreateIncomeValue(incomeID++)));
            }

            CreatePenEarningsColumn(RPTCOL_CDEMPDET_PENEARN, displayOrder++, false);
            CreateQPIPColumns(RPTCOL_CDEMPDET_QPIP, ref displayOrder);
            CreateBenefitsColumns(RPTCOL_CDEMPDET_BENEFIT, ref displayOrder, false);
            CreatePrdEnddateColumn(RPTCOL_CDEMPDET_PRDENDDATE, displayOrder++, false);
            // Reorders by list position before sorting: positions 4 and 5 move one later and
            // position 6 two earlier. If their orders were 4, 5 and 6, they become 5, 6 and 4,
            // putting the column at position 6 first of the three.
            BasicList<SimplyReportColumn> allCols = AllColumns as BasicList<SimplyReportColumn>;
            allCols[6].Order -= 2;
            allCols[4].Order += 1;
            allCols[5].Order += 1;
            // The column at position 99 takes order 12, and positions 12 to 98 each move one later
            // to make room. With orders matching positions, it then sorts straight after position
            // 11; Sort applies all these changes.
            allCols[RPTCOL_CDEMPDET_QPIP].Order = RPTCOL_CDEMPDET_UIE;
            for (int i = RPTCOL_CDEMPDET_UIE; i < RPTCOL_CDEMPDET_QPIP; i++)
                allCols[i].Order += 1;
            allCols.Sort(new ReportColumns.CompareByColumnOrder());
        }

        public override IBasicList CreateAllColumnsSorted()
        {
            // Hiding is applied to the list the base returns.
            IBasicList result = base.CreateAllColumnsSorted();
            HideColumnsNotInUse(result);
            return result;
        }

        private void HideColumnsNotInUse(IBasicList columns)
        {
            // With the option off, the mappings and show lists are never read, so they may be
            // unset.
            if (!m_showOnlyInUse)
                return;

            HideColumnsNotInUse(columns, m_deductMapping, m_deductsShow);
            HideColumnsNotInUse(columns, m_incomeMapping, m_incomesShow);
        }

        /// <summary>
        /// Hides every column of each mapping entry whose ID is absent from the show list. IDs in
        /// the show list but not in the mapping are ignored, and nothing is ever unhidden here.
        /// </summary>
        private void HideColumnsNotInUse(IBasicList columns, Dictionary<int, int[]> mapping, List<int> showList)
        {
            foreach (KeyValuePair<int, int[]> kvp in mapping)
            {
                if (!showList.Contains(kvp.Key))
                    HideColumns(columns, kvp.Value);
            }
        }

        private void HideColumns(IBasicList columns, Int32[] columnIDs)
        {
            foreach (int id in columnIDs)
            {
                // Every mapped column ID is expected to be in the list.
                SimplyReportColumn col = FindColumnByColumnID(columns, id);

                if (!col.Hidden)
                    col.Hidden = true;
            }
        }

        private SimplyReportColumn FindColumnByColumnID(IBasicList columns, int id)
        {
            // Linear search by column ID; if none matches, it raises the assertion and returns
            // null.
            foreach (SimplyReportColumn col in columns)
            {
                if (col.ID == id)
                    return col;
            }

            SimplyAssert.IsTrue(false, "Should never get here as we should definitely find the column by id");
            return null;
        }
    }
}
