/*
 * Lays out an employee summary report as a tabular view whose raw rows mix per-record header
 * objects, detail objects and any other rows, which are drawn as a last-year label. The viewer
 * picks a row-info class from the runtime type of each raw row. Each row-info class then decides,
 * column by column, whether to emit a cell, how wide it spans and how it is styled. Before every
 * header except the first, blank rows are added and the index of the last generated row is
 * recorded; that list is what the page-break calculation receives. The data classes supply the
 * values: details hold income and deduction label/value pairs with underline flags and point back
 * to their header, and every class answers property lookups by name, falling back to its base
 * class or to reflection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    /// <summary>
    /// Base viewer for the summary. Derived viewers can swap the header and detail row layouts
    /// through the virtual factory methods and change which columns carry the last-year label.
    /// </summary>
    public class EmployeeSumViewerBase : Simply.Framework.Domain.Reports.DataViewers.SimplyTabularReportViewer
    {
        // ------------
        // Constructors
        // ------------

        public EmployeeSumViewerBase(RawData rawData, DataViewerDescriptor descriptor)
            : base(rawData, descriptor)
        {
            // Detail rows are indented by 5, and the header row adds this same value to its label
            // width, so the bold name also covers the indent area.
            DetailIndent = 5;
        }

        /// <summary>
        /// Column headers are suppressed, because each block is labelled by its own bold header row
        /// instead.
        /// </summary>
        public override bool ShowColumnHeader
        {
            get { return false; }
        }

        protected override TableRowInfo CreateDetailRowInfo(int rawDataIdx)
        {
            // The row kind is chosen by type test. Anything that is neither a header nor a detail,
            // including null, becomes a last-year row.
            object rawRow = RawData.GetData(rawDataIdx);
            if (rawRow is EmployeeSumDispHeaderBase)
            {
                // The first raw row gets no leading gap. Each later header is preceded by two
                // blank rows, and the index of the last generated row at that point is stored for
                // the page-break calculation.
                if (rawDataIdx != 0)
                {
                    AddBlankRows(2);
                    m_pageLastRows.Add(GeneratedRowInfos.Count - 1);
                }
                return CreateHeaderRowInfo(rawDataIdx);
            }
            if (rawRow is EmployeeSumDispDetailBase)
            {
                return CreateSumDetailRowInfo(rawDataIdx);
            }

            // else last year

            List<int> list = new List<int>();
            // A fresh list is filled for every last-year row, so a derived
            // FillLastYearLabelColumns can vary it.
            FillLastYearLabelColumns(list);
            return new LastYearRowInfo(rawDataIdx, this, list);
        }

        protected virtual HeaderRowInfoBase CreateHeaderRowInfo(int origRowIdx)
        {
            return new HeaderRowInfoBase(origRowIdx, this);
        }

        /// <summary>
        /// Overridable so a derived report can lay out detail rows differently, for example with a
        /// shifted IncomeColumnID.
        /// </summary>
        protected virtual DetailRowInfoBase CreateSumDetailRowInfo(int origRowIdx)
        {
            return new DetailRowInfoBase(origRowIdx, this);
        }

        /// <summary>
        /// Columns 0 and 2 by default. Each listed column draws the label across itself and the
        /// column after it.
        /// </summary>
        protected virtual void FillLastYearLabelColumns(List<int> list)
        {
            list.Add(0);
            list.Add(2);
        }

        protected override void CalculateHorizontalPageBreaks(List<int> pageBreaksOn)
        {
            // The base calculation is handed the row indices recorded in CreateDetailRowInfo, not
            // the list passed in, so the breaks follow the gaps placed before each header.
            base.CalculateHorizontalPageBreaks(m_pageLastRows);
        }

        /// <summary>
        /// Appended to in CreateDetailRowInfo and never cleared in this class.
        /// </summary>
        List<int> m_pageLastRows = new List<int>();

        #region Simply Row Info Class

        /// <summary>
        /// Common base for the three row kinds below. It adds nothing beyond TableRowInfo.
        /// </summary>
        protected abstract class EmpSummaryRowInfo : TableRowInfo
        {
            public EmpSummaryRowInfo(int origRowIdx, TabularReportViewer viewer)
            : base(origRowIdx, viewer)
            {
            }
        }
        #endregion


        #region LastYearRowInfo
        protected class LastYearRowInfo : EmpSummaryRowInfo
        {
            /// <summary>
            /// IDs of the columns that receive the label. Every other column gets no cell in this
            /// row.
            /// </summary>
            List<int> m_columns;

            public LastYearRowInfo(int origRowIdx, TabularReportViewer viewer, List<int> columns)
                : base(origRowIdx, viewer)
            {
                m_columns = columns;
            }

            protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                if (!m_columns.Contains(col.ID))
                {
                    // Returning null leaves this column empty for the row.
                    return null;
                }

                // Skip the 1st label column because it is part of 2nd column.
                List<TableColumn> cols = TabularViewer.GetDisplayedColumns();
                // Column IDs are used as indices into the displayed columns, so a label column
                // must not be the last displayed one. For example, widths 100 and 80 with a gap of
                // 10 give a 190-wide cell.
                int width = cols[col.ID].Width + cols[col.ID + 1].Width + TabularViewer.ColumnGap;
                CellComponent c = CreateTextCell(SimplyLanguage.Instance.GetString(
                        "Cdmenrep", "CDMPYEAR"), x, y, width, displayInfo, col.ID);
                // The style is cloned before underlining, so the change applies to this cell's own
                // copy rather than to the style object it was created with.
                c.Style = c.Style.Clone();
                c.Style.IsUnderLine = true;
                return c;
            }
        }
        #endregion

        #region HeaderRowInfoBase
        protected class HeaderRowInfoBase : EmpSummaryRowInfo
        {
            public HeaderRowInfoBase(int origRowIdx, TabularReportViewer viewer)
                : base(origRowIdx, viewer)
            {
            }

            protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                // Only column 0 produces a cell. The name then spans columns 0 and 1, so column 1
                // must not add a cell of its own.
                if (col.ID != 0)
                {
                    return null;
                }
                
                // The as-cast yields null for a non-header row, so this row info must only be
                // built for header rows, as CreateDetailRowInfo does.
                EmployeeSumDispHeaderBase header =
                        data.GetData(OrigRowIdx) as EmployeeSumDispHeaderBase;

                // Constitute label
                List<TableColumn> cols = TabularViewer.GetDisplayedColumns();
                // The cell is placed at x = 0 regardless of the passed x. For example, widths 100
                // and 80, gap 10 and indent 5 give 195.
                int width = cols[0].Width + cols[1].Width + TabularViewer.ColumnGap + TabularViewer.DetailIndent;
                CellComponent c = CreateTextCell(header.RecordName, 0, y, width, displayInfo, col.ID);
                c.Style = c.Style.Clone();
                c.Style.IsBold = true;
                return c;
            }
        }
        #endregion

        #region DetailRowInfoBase
        /// <summary>
        /// Lays out four consecutive columns starting at IncomeColumnID: income label, income
        /// value, deduction label and deduction value.
        /// </summary>
        protected class DetailRowInfoBase : EmpSummaryRowInfo
        {
            public DetailRowInfoBase(int origRowIdx, TabularReportViewer viewer)
                : base(origRowIdx, viewer)
            {
            }

            /// <summary>
            /// A derived row can shift the whole four-column block by overriding this.
            /// </summary>
            protected virtual int IncomeColumnID
            {
                get { return 0; }
            }

            protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                EmployeeSumDispDetailBase detail = data.GetData(OrigRowIdx) as EmployeeSumDispDetailBase;
                // A null label means no label was ever set, because the label setters ignore null.
                bool incEmpty = (detail.IncomeLabel == null);

                if (incEmpty && (col.ID == IncomeColumnID))
                {
                    return null;
                }

                // Income value column. Label without a string gives the default bound cell, and
                // label with a string gives that string as text. No label but underline gives an
                // empty text cell so the underline still draws. No label and no underline gives no
                // cell.
                if (col.ID == IncomeColumnID + 1)
                {
                    bool hasData = detail.IncomeDataString != null;
                    CellComponent incCell = null;
                    if (!incEmpty && !hasData)
                    {
                        incCell = base.CreateCellForColumn(data, col, x, y, displayInfo);
                    }

                    string incText = null;
                    if (incEmpty && detail.IncomeUnderLine)
                    {
                        incText = "";
                    }

                    if (!incEmpty)
                    {
                        if (hasData)
                        {
                            incText = detail.IncomeDataString;
                        }
                    }
                    if (incText != null)
                    {
                        incCell = CreateTextCell(incText, x, y, col.Width, displayInfo, col.ID);
                    }
                    // The underline is applied to whichever cell was produced, bound or text.
                    if (incCell != null && detail.IncomeUnderLine)
                    {
                        incCell.Underlining = CellUnderline.Thin;
                    }
                    return incCell;

                }


                bool      deductEmpty = (detail.DeductLabel == null);

                // An unlabelled deduction leaves its label column empty.
                if (deductEmpty && (col.ID == IncomeColumnID + 2))
                {
                    return null;
                }

                // Deduction value column. With no label and no underline nothing is drawn. With
                // underline, an empty or bound cell is drawn and underlined. A labelled row
                // without underline falls through to the default cell below.
                if (col.ID == IncomeColumnID + 3)
                {
                    if (deductEmpty && !detail.DeductUnderLine)
                    {
                        return null;
                    }
                    if (detail.DeductUnderLine)
                    {
                        CellComponent cell = null;
                        if (deductEmpty)
                        {
                            cell = CreateTextCell("", x, y, col.Width, displayInfo, col.ID);
                        }
                        else
                        {
                            cell = base.CreateCellForColumn(data, col, x, y, displayInfo);
                        }
                        cell.Underlining = CellUnderline.Thin;
                        return cell;
                    }
                }

                // Remaining columns, including both label columns when a label is present, use the
                // default cell built by the base row info.
                return base.CreateCellForColumn(data, col, x, y, displayInfo);
            }
        }
        #endregion
    }   // EmployeeSumViewerBase


    /// <summary>
    /// Serializable totals for one record: gross pay, benefit, tip and pension-adjust amounts plus
    /// an entitlement list, exposed by name through GetPropertyValue.
    /// </summary>
    [Serializable]
    public class JobCategorySummaryData : EmployeeReportData
    {
        private double m_grossPaid;
        private double m_lessBenefits;
        private double m_lessTips;
        private double m_pensionAdjust;
        private double m_tippableSales;
        private double m_tipsAllocated;
        private double m_QTaxableTips;

        public double QTippableSales
        {
            get { return m_tippableSales; }
            set { m_tippableSales = value; }
        }

        public double QTipsAllocated
        {
            get { return m_tipsAllocated; }
            set { m_tipsAllocated = value; }
        }

        public double QTipsTaxableTips
        {
            get { return m_QTaxableTips; }
            set { m_QTaxableTips = value; }
        }

        public double GrossPaid
        {
            get { return m_grossPaid; }
            set { m_grossPaid = value; }
        }

        public double LessBenefits
        {
            get { return m_lessBenefits; }
            set { m_lessBenefits = value; }
        }

        public double LessTips
        {
            get { return m_lessTips; }
            set { m_lessTips = value; }
        }
        
        public double PensionAdjust
        {
            get { return m_pensionAdjust; }
            set { m_pensionAdjust = value; }
        }

        /// <summary>
        /// Derived value that is true exactly when PenEarn is -1. Assignments are discarded.
        /// </summary>
        public override bool NoPenEarn
        {
            get { return (PenEarn == -1); }
            set { /*Do none : PenEarn value determines the NoPenEarn value */ }
        }

        public List<double> Entitlements
        {
            get { return m_entitles; }
        }

        private List<double> m_entitles = new List<double>();

        /// <summary>
        /// Always true here, and the setter discards values. A derived class can override both.
        /// </summary>
        public virtual bool ShowQPip
        {
            get { return true; }
            set { }
        }

        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "ShowQPip": 
                    return ShowQPip;
                case "GrossPaid":
                    return GrossPaid;
                case "LessBenefits":
                    return LessBenefits;
                case "LessTips":
                    return LessTips;
                case "PensionAdjust":
                    return PensionAdjust;
                case "QTippableSales":
                    return QTippableSales;
                case "QTipsAllocated":
                    return QTipsAllocated;
                case "QTipsTaxableTips":
                    return QTipsTaxableTips;
                default:
                    // Names not listed fall through to EmployeeReportData's own lookup.
                    return base.GetPropertyValue(property);
            }
        }

        public double GetEntitlement(int ndx)
        {
            // An empty list reads as 0 for any index. Otherwise the index must be in range, or
            // List throws ArgumentOutOfRangeException.
            if (m_entitles.Count == 0)
            {
                return 0;
            }
            return m_entitles[ndx];
        }
    }

    /// <summary>
    /// Header row value holding the record ID and name taken from the source data at construction.
    /// </summary>
    public class EmployeeSumDispHeaderBase : IPropValLookup
    {
        public EmployeeSumDispHeaderBase(JobCategorySummaryData data)
        {
            RecordID = data.RecordID;
            RecordName = data.RecordName;
        }

        public int RecordID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public string RecordName
        {
            get { return m_name; }
            set { m_name = value; }
        }

        private int m_id;

        private string m_name;

        public virtual object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "RecordID":
                    return RecordID;
                case "RecordName":
                    return RecordName;
                default:
                    // Names not listed are resolved by the reflection helper.
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }
    }
    #region EmpSumDispDetailBase
    /// <summary>
    /// Detail row value for the viewer's four columns. The viewer reads the labels, the optional
    /// IncomeDataString and both underline flags directly.
    /// </summary>
    public class EmployeeSumDispDetailBase : EmployeeSumDispDetailGeneric
    {
        public EmployeeSumDispDetailBase(EmployeeSumDispHeaderBase header)
            : base(header)
        {
        }

        public string IncomeLabel
        {
            get { return m_col2Label; }
            set
            {
                // Null is ignored, so once a label is set it cannot be cleared back to null, and
                // the viewer then treats the row as having an income label.
                if (value != null)
                {
                    m_col2Label = value;
                }
            }
        }

        public double IncomeData
        {
            get { return m_col2Data; }
            set
            {
                m_col2Data = value;
            }
        }

        /// <summary>
        /// When non-null and an income label exists, the viewer shows this text in place of the
        /// bound cell.
        /// </summary>
        public string IncomeDataString
        {
            get { return m_col2DataString; }
            set
            {
                m_col2DataString = value;
            }
        }

        public string DeductLabel
        {
            get { return m_col3Label; }
            set
            {
                // Null is ignored here as well; the viewer treats a null deduction label as an
                // empty deduction.
                if (value != null)
                {
                    m_col3Label = value;
                }
            }
        }

        public double DeductData
        {
            get { return m_col3Data; }
            set
            {
                m_col3Data = value;
            }
        }

        public bool IncomeUnderLine
        {
            get { return m_incomeUnderLine; }
            set { m_incomeUnderLine = value; }
        }

        public bool DeductUnderLine
        {
            get { return m_deductUnderLine; }
            set { m_deductUnderLine = value; }
        }

        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "IncomeLabel":
                    return IncomeLabel;
                case "IncomeData":
                    return IncomeData;
                case "IncomeDataString":
                    return IncomeDataString;
                case "DeductLabel":
                    return DeductLabel;
                case "DeductData":
                    return DeductData;
                case "IncomeUnderLine":
                    return IncomeUnderLine;
                case "DeductUnderLine":
                    return DeductUnderLine;
                default:
                    return base.GetPropertyValue(property);
            }
        }

        /// <summary>
        /// Passing a null label keeps any earlier label but still replaces the amount.
        /// </summary>
        public void SetIncomeInfo(string label, double data)
        {
            IncomeLabel = label;
            IncomeData = data;
        }

        /// <summary>
        /// Same rule as SetIncomeInfo: a null label leaves the previous deduction label in place.
        /// </summary>
        public void SetDeductInfo(string label, double data)
        {
            DeductLabel = label;
            DeductData = data;
        }

        private string m_col2Label;

        private double m_col2Data;

        private string m_col2DataString;

        private string m_col3Label;

        private double m_col3Data;

        private bool m_incomeUnderLine;

        private bool m_deductUnderLine;

    }   // EmpSumDispDetailBase

    /// <summary>
    /// Base for detail rows. It keeps a reference to the header they belong to and exposes it as
    /// HeaderInfo.
    /// </summary>
    public class EmployeeSumDispDetailGeneric : IPropValLookup
    {
        public EmployeeSumDispDetailGeneric(EmployeeSumDispHeaderBase header)
        {
            m_header = header;
        }

        public virtual object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "HeaderInfo":
                    return HeaderInfo;
                default:
                    // Names other than HeaderInfo are resolved by the reflection helper.
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);

            }
        }
        public EmployeeSumDispHeaderBase HeaderInfo
        {
            get { return m_header; }
        }
        private EmployeeSumDispHeaderBase m_header;
    }

    #endregion
}
