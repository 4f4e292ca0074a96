/*
 * Holds one row of the sales synopsis report. A row is either an item line built from synopsis
 * data or a less-receipts line built from receipts data. GetPropertyValue exposes the values by
 * property name, and GroupName picks the row's group heading from its journal.
 */
using System;
using System.Text;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Utility;


namespace Simply.Domain.Reports.ForecastAnalysisReports.SalesSynopsisReport
{
    [Serializable]
    public class SalesSynopsisReportRecord: IPropValLookup
    {
        #region Constructors (2)

        /// <summary>
        /// Item number and unit show only on lineOrder 0; later lines of journal 9 show a dash, and
        /// later lines of other journals stay blank. Example: journal 9 with lineOrder 2 gives
        /// ItemNo "-" and Unit "-"; journal 11 with lineOrder 1 gives both as empty strings.
        /// </summary>
        public SalesSynopsisReportRecord(SalesSynopsisRptData salesSynopsisRptData, short journal, short lineOrder)
        {
            m_lInventId = salesSynopsisRptData.InventId;
            if (0 == lineOrder)
            {
                m_sItemNo = salesSynopsisRptData.ItemNo;
            }
            else if (9 == journal)
            {
                m_sItemNo = "-";
            }
            else
            {
                m_sItemNo = string.Empty;
            }

            m_sDesc = salesSynopsisRptData.Desc;
            m_lNumTran = salesSynopsisRptData.NumTran;
            m_dQty = salesSynopsisRptData.Qty;
            if (0 == lineOrder)
            {
                m_sUnit = salesSynopsisRptData.Unit;
            }
            else if (9 == journal)
            {
                m_sUnit = "-";
            }
            else
            {
                m_sUnit = string.Empty;
            }
            m_dAmt = salesSynopsisRptData.Amt;
            m_nJournal = journal;
            m_nLineOrder = lineOrder;
        }

        /// <summary>
        /// Builds a less-receipts line with fixed journal 14, no item, zero quantity and a
        /// localized description, copying only the count and amount from the receipts data.
        /// </summary>
        public SalesSynopsisReportRecord(SalesReceiptsRptData salesReceiptsRptData, short lineOrder)
        {
            m_lInventId = 0;
            m_sItemNo = string.Empty;
            m_sDesc = SimplyLanguage.Instance.GetString("SalesSynopsis", "SALESSYNOPSIS_LESSREC");
            m_lNumTran = salesReceiptsRptData.NumTran;
            m_dQty = 0.0;
            m_sUnit = string.Empty;
            m_dAmt = salesReceiptsRptData.Amt;
            m_nJournal = 14;
            m_nLineOrder = lineOrder;
        }

        #endregion Constructors

        #region Properties (10)

        public double Amt
        {
            get { return m_dAmt; }
        }

        public string Desc
        {
            get { return m_sDesc; }
            // Desc is the only property with a setter, so the description can be replaced after
            // construction.
            set { m_sDesc = value; }
        }

        /// <summary>
        /// Only journal 9 falls under the sales heading. Every other journal, including 14 from the
        /// receipts constructor, falls under the receipts and prepayment heading.
        /// </summary>
        public string GroupName
        {
            get
            {
                if (9 == m_nJournal)
                {
                    return SimplyLanguage.Instance.GetString("SalesSynopsis", "SALESSYNOPSIS_SALES");
                }
                else
                {
                    return SimplyLanguage.Instance.GetString("SalesSynopsis", "SALESSYNOPSIS_REC_PREPAY");
                }
            }
        }

        public int InventId
        {
            get { return m_lInventId; }
        }

        public string ItemNo
        {
            get { return m_sItemNo; }
        }

        public short Journal
        {
            get { return m_nJournal; }
        }

        public short LineOrder
        {
            get { return m_nLineOrder; }
        }

        public int NumTran
        {
            get { return m_lNumTran; }
        }

        public double Qty
        {
            get { return m_dQty; }
        }

        public string Unit
        {
            get { return m_sUnit; }
        }

        #endregion Properties

        #region Methods (1)

        // Public Methods (1) 

        public object GetPropertyValue(string property)
        {
            // Each listed name returns its property directly; an unlisted name is passed to
            // PropertyValueExceptionHandler for a reflection lookup.
            switch (property)
            {
                case "InventId":
                    return InventId;
                case "ItemNo":
                    return ItemNo;
                case "Desc":
                    return Desc;
                case "NumTran":
                    return NumTran;
                case "Qty":
                    return Qty;
                case "Unit":
                    return Unit;
                case "Amt":
                    return Amt;
                case "Journal":
                    return Journal;
                case "LineOrder":
                    return LineOrder;
                case "GroupName":
                    return GroupName;
                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        #endregion Methods

        #region Fields (9)

        private int m_lInventId;
        private string m_sItemNo;
        private string m_sDesc;
        private int m_lNumTran;
        private double m_dQty;
        private string m_sUnit;
        private double m_dAmt;
        private short m_nJournal;
        private short m_nLineOrder;

        #endregion Fields
    } 
}
