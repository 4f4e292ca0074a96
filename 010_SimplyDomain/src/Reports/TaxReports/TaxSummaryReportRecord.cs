/*
 * One row of the tax summary report, built from a TaxReportData and exposed to the report viewer
 * through IPropValLookup. The constructor copies the raw amounts and sorts the row into one of
 * four tax groupings. An exempt or non-taxable status is checked first, then the four adjustment
 * tax codes, and only then the refundable flag. It also resolves the tax authority name and tax
 * code name in English or French from TaxInfoCache. The heading, label and ordering properties are
 * recomputed on every read from this state and the string tables, and GetPropertyValue maps
 * property names onto them so the viewer can group, label, order and total rows.
 */
using System;
using System.Text;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Data;

namespace Simply.Domain.Reports.TaxReports
{
    [Serializable]
    public class TaxSummaryReportRecord : IPropValLookup
    {
        /// <summary>
        /// The summary columns by ID (TaxSummaryReportColumns): the description column shows the
        /// rate, then the amounts.
        /// </summary>
        public enum TaxSummaryReportColumnOrderType
        {
            /// <summary>
            /// Each member takes its value from the matching TaxSummaryReportColumns constant, so
            /// casting between this enum and a column ID gives the same number.
            /// </summary>
            RATE = TaxSummaryReportColumns.Description,
            TAXABLEAMTEXCLTAX = TaxSummaryReportColumns.TaxableAmtExclTaxes,
            TAXES = TaxSummaryReportColumns.TaxesPaid,
            TAXABLEAMTINCTAX = TaxSummaryReportColumns.TaxableAmtInclTaxes,
            TAXESOTHER = TaxSummaryReportColumns.OtherTaxesPaid,
            TOTALAMTINCTAX = TaxSummaryReportColumns.TotalAmtInclTaxes
        }

        /// <summary>
        /// Grouping codes stored in m_taxGrouping. TaxGroupingHeading and TaxGroupingTotalLabel
        /// switch on these four values and return String.Empty for any other value.
        /// </summary>
        public const short REFUNDABLE = 0;
        public const short NONREFUNDABLE = 1;
        public const short EXEMPT_NONTAXABLE = 2;
        public const short ADJUSTMENTS = 3;

        /// <summary>
        /// The constructor sets every field. After that only m_rate can change, through the Rate
        /// setter.
        /// </summary>
        private int        m_Id;
        private short      m_module;
        private int        m_taxAuthId;
        private string     m_taxAuthName = String.Empty;
        private short      m_status;
        private double     m_rate;
        private int        m_taxCodeId;
        private string     m_taxCodeName = String.Empty;
        private double     m_taxableAmtExclTax;
        private double     m_taxes;
        private double     m_taxableAmtIncTax;
        private double     m_taxesOther;
        private double     m_totalAmtIncTax;
        private short      m_taxGrouping;

        /// <summary>
        /// The order of the checks matters. A non-taxable or exempt status wins over an adjustment
        /// tax code, so such a row goes to EXEMPT_NONTAXABLE whatever its code, and the refundable
        /// flag is read only when neither earlier case applies.
        /// </summary>
        public TaxSummaryReportRecord(TaxReportData taxReportData)
        {
            m_Id = taxReportData.Id;
            m_module = taxReportData.Module;
            m_taxAuthId = taxReportData.TaxAuth;
            m_status = taxReportData.Status;
            m_rate = taxReportData.Rate;
            m_taxCodeId = taxReportData.TaxCode;
            m_taxableAmtExclTax = taxReportData.TaxableAmtExclTax;
            m_taxes = taxReportData.Taxes;
            m_taxableAmtIncTax = taxReportData.TaxableAmtIncTax;
            m_taxesOther = taxReportData.TaxesOther;
            m_totalAmtIncTax = taxReportData.TotalAmtIncTax;

            if ((taxReportData.Status == TaxStatusEnum.SIM_TAX_STATUS_NONTAXABLE) || 
                (taxReportData.Status == TaxStatusEnum.SIM_TAX_STATUS_EXEMPT))
            {
                m_taxGrouping = EXEMPT_NONTAXABLE;
                if (taxReportData.Status == TaxStatusEnum.SIM_TAX_STATUS_NONTAXABLE)
                {
                    // Replaces the copied rate: non-taxable rows get 0.001 and exempt rows get
                    // 0.0, so the two statuses carry different Rate values within the same
                    // grouping.
                    m_rate = 0.001;
                }
                else
                {
                    m_rate = 0.0;
                }
            }
            else if ((taxReportData.TaxCode == TaxCodeEnum.TAXCODE_ADJUSTMENT_CLAIMED) ||
                (taxReportData.TaxCode == TaxCodeEnum.TAXCODE_ADJUSTMENT_NOT_CLAIMED) ||
                (taxReportData.TaxCode == TaxCodeEnum.TAXCODE_EXCHANGE_ROUNDING_60) ||
                (taxReportData.TaxCode == TaxCodeEnum.TAXCODE_PRE90))
            {
                // Any of these four tax codes on a row that is neither non-taxable nor exempt goes
                // to ADJUSTMENTS, whatever its refundable flag.
                m_taxGrouping = ADJUSTMENTS;
            }
            else
            {
                // set to "refundable" or "non-refundable" grouping
                if (taxReportData.Refundable)
                {
                    m_taxGrouping = REFUNDABLE;
                }
                else
                {
                    m_taxGrouping = NONREFUNDABLE;
                }
            }

            // The authority is looked up in the latest tax revision, while the tax code below uses
            // the row's own TaxRev. If a lookup returns null, that name stays String.Empty, and
            // every label built from it has an empty name part.
            TaxAuth taxAuth = TaxInfoCache.Instance.GetTaxAuth(m_taxAuthId, TaxInfoCache.Instance.GetLatestTaxRevision());
            if (taxAuth != null)
            {
                m_taxAuthName = SimplyLanguage.Instance.UseFrench() ? taxAuth.NameF : taxAuth.Name;
            }

            TaxCode taxCode = TaxInfoCache.Instance.GetTaxCode(m_taxCodeId, taxReportData.TaxRev);
            if (taxCode != null)
            {
                // Code and description are joined by one space; code X with description Desc gives
                // X Desc. The French description is used when the language is French.
                m_taxCodeName = taxCode.Code + " " + (SimplyLanguage.Instance.UseFrench() ? taxCode.DescF : taxCode.Description);
            }
        }

        // Id property. No heading defined; no total.
        public int Id
        {
            get { return m_Id; }
        }

        // Module property. No heading defined; no total.
        public short Module
        {
            get { return m_module; }
        }


        // Module property, the heading.
        public string ModuleHeading
        {
            get
            {
                // Any module value other than purchases gets the sales heading.
                return SimplyLanguage.Instance.GetString("Tax", TaxModuleEnum.SIM_TAX_MOD_PURCH == m_module ? "TAXPURCHASES" : "TAXSALESSTR");
            }
        }

        // No property name or heading defined; no total.
        public int TaxAuthId
        {
            get { return m_taxAuthId; }
        }

        // TaxAuthHeading property. This is only reference to HeadingField.
        public string TaxAuthHeading
        {
            get { return m_taxAuthName; }
        }
        
        // No property defined; this is only reference to TotalField.
        public string TaxAuthTotalLabel
        {
            // TAXTOTAL is used as a format string whose {0} receives the authority name.
            // RateTotalLabel and TaxCodeTotalLabel use the same format with their own labels.
            get { return String.Format(SimplyLanguage.Instance.GetString("Taxdef", "TAXTOTAL"), m_taxAuthName); }
        }

        // TaxGrouping property. No heading defined.
        public short TaxGrouping
        {
            get { return m_taxGrouping; }
        }

        // TaxGroupingHeading property.
        public string TaxGroupingHeading
        {
            // Refundable and non-refundable headings put the authority name before the Qst text,
            // separated by a space. The other two groupings insert the name into a format string.
            get
            {
                string taxGroupingHeading = String.Empty;
                switch (m_taxGrouping)
                {
                    case REFUNDABLE:
                        taxGroupingHeading = m_taxAuthName + " " + SimplyLanguage.Instance.GetString("Qst", "QSTHEDCOL1ROW1");
                        break;
                    case NONREFUNDABLE:
                        taxGroupingHeading = m_taxAuthName + " " + SimplyLanguage.Instance.GetString("Qst", "QSTHEDCOL2ROW1");
                        break;
                    case EXEMPT_NONTAXABLE:
                        taxGroupingHeading = String.Format(SimplyLanguage.Instance.GetString("NET_Taxdef", "EXEMPT_NONTAXABLE"), m_taxAuthName);
                        break;
                    case ADJUSTMENTS:
                        taxGroupingHeading = String.Format(SimplyLanguage.Instance.GetString("NET_Taxdef", "TAX_ADJUSTMENTS"), m_taxAuthName);
                        break;
                    default:
                        break;
                }

                return taxGroupingHeading;
            }
        }

        // TaxGroupingTotalLabel property
        public string TaxGroupingTotalLabel
        {
            get
            {
                string taxGroupingTotalLabel = String.Empty;
                switch (m_taxGrouping)
                {
                    case REFUNDABLE:
                        taxGroupingTotalLabel = SimplyLanguage.Instance.GetString("Qst", "QSTHEDCOL1ROW1") + " " + m_taxAuthName;
                        // Builds the Qst text followed by the authority name, then wraps that
                        // whole phrase in TAXTOTAL. This reverses the word order used by the
                        // heading.
                        taxGroupingTotalLabel = String.Format(SimplyLanguage.Instance.GetString("Taxdef", "TAXTOTAL"), taxGroupingTotalLabel);
                        break;
                    case NONREFUNDABLE:
                        taxGroupingTotalLabel = SimplyLanguage.Instance.GetString("Qst", "QSTHEDCOL2ROW1") + " " + m_taxAuthName;
                        taxGroupingTotalLabel = String.Format(SimplyLanguage.Instance.GetString("Taxdef", "TAXTOTAL"), taxGroupingTotalLabel);
                        break;
                    case EXEMPT_NONTAXABLE:
                        taxGroupingTotalLabel = String.Format(SimplyLanguage.Instance.GetString("NET_Taxdef", "TOTAL_EXEMPT_NONTAXABLE"), m_taxAuthName);
                        break;
                    case ADJUSTMENTS:
                        taxGroupingTotalLabel = String.Format(SimplyLanguage.Instance.GetString("NET_Taxdef", "TOTAL_TAX_ADJUSTMENTS"), m_taxAuthName);
                        break;
                    default:
                        break;
                }

                return taxGroupingTotalLabel;
            }
        }


        // Status property. No heading defined; no total.
        public short Status
        {
            get { return m_status; }
        }

        // No property name or heading defined; no total.
        public double Rate
        {
            // Public setter, used by TaxDetailReportRecord to override the rate of adjustment rows
            // after the base constructor has run.
            get { return m_rate; }
            set { m_rate = value; }
        }

        // RateLabel property. This is only Reference to the RateField, NOT the heading.
        public string RateLabel
        {
            get
            {
                // Only taxable, non-taxable and exempt statuses get a label. Any other status
                // yields String.Empty.
                if (m_status == TaxStatusEnum.SIM_TAX_STATUS_TAXABLE)
                {
                    // it is the rate itself and status is "taxable". label should start with taxAuthName
                    if (m_taxGrouping == ADJUSTMENTS)
                    {
                        // Each adjustment code has its own format string that takes the authority
                        // name. Because of how the constructor assigns groupings, a taxable
                        // ADJUSTMENTS row always carries one of these four codes.
                        switch (m_taxCodeId)
                        {
                            case TaxCodeEnum.TAXCODE_ADJUSTMENT_CLAIMED:
                                return String.Format(SimplyLanguage.Instance.GetString("Taxdef", "TAXCODEADJUSTMENT"), m_taxAuthName);
                            case TaxCodeEnum.TAXCODE_ADJUSTMENT_NOT_CLAIMED:
                                return String.Format(SimplyLanguage.Instance.GetString("Taxdef", "TAXCODEADJNONREF"), m_taxAuthName);
                            case TaxCodeEnum.TAXCODE_EXCHANGE_ROUNDING_60:
                                return String.Format(SimplyLanguage.Instance.GetString("Taxdef", "TAXCODEEXCHROUND"), m_taxAuthName);
                            case TaxCodeEnum.TAXCODE_PRE90:
                                return String.Format(SimplyLanguage.Instance.GetString("Taxdef", "TAXCODEPRE90"), m_taxAuthName);
                            default:
                                return String.Empty;
                        }
                    }
                    else
                    {
                        // Ordinary taxable rows show the authority name and the stored rate with
                        // two decimals. For example, name GST and rate 5 give GST@ 5.00%. The rate
                        // is printed as stored, with no scaling.
                        return String.Format("{0}@ {1:F2}%", m_taxAuthName, m_rate);
                    }
                }
                else if (m_status == TaxStatusEnum.SIM_TAX_STATUS_NONTAXABLE)
                {
                    // Joins the authority name and the status text with a hyphen and no spaces.
                    return m_taxAuthName + "-" + SimplyLanguage.Instance.GetString("Taxdef", "TAXSTATUSNONTAXABLE");
                }
                else if (m_status == TaxStatusEnum.SIM_TAX_STATUS_EXEMPT)
                {
                    return m_taxAuthName + "-" + SimplyLanguage.Instance.GetString("Taxdef", "TAXSTATUSEXEMPT");
                }

                return String.Empty;
            }
        }

        // RateTotalLabel property. No property defined; this is only reference to TotalField.
        public string RateTotalLabel
        {
            // Wraps RateLabel in the TAXTOTAL format, so an empty RateLabel still produces the
            // format's surrounding text.
            get { return String.Format(SimplyLanguage.Instance.GetString("Taxdef", "TAXTOTAL"), RateLabel); }
        }

        // No property name or heading defined; no total.
        public int TaxCodeId
        {
            get { return m_taxCodeId; }
        }

        // TaxCodeLabel property. This is only reference to HeadingField.
        public string TaxCodeLabel
        {
            get
            {
                // Taxable adjustment rows reuse RateLabel, which names the kind of adjustment.
                // Every other row uses the code-plus-description name built in the constructor, or
                // String.Empty if the code lookup failed.
                if (m_status == TaxStatusEnum.SIM_TAX_STATUS_TAXABLE)
                {
                    if (m_taxGrouping == ADJUSTMENTS)
                    {
                        if ((m_taxCodeId == TaxCodeEnum.TAXCODE_ADJUSTMENT_CLAIMED) ||
                            (m_taxCodeId == TaxCodeEnum.TAXCODE_ADJUSTMENT_NOT_CLAIMED) ||
                            (m_taxCodeId == TaxCodeEnum.TAXCODE_EXCHANGE_ROUNDING_60) ||
                            (m_taxCodeId == TaxCodeEnum.TAXCODE_PRE90))
                        {
                            return RateLabel;
                        }
                    }                
                }

                // otherwise just return the taxCodeLabel
                return m_taxCodeName;
            }
        }

        // No property defined; this is only reference to TotalField.
        public string TaxCodeTotalLabel
        {
            get { return String.Format(SimplyLanguage.Instance.GetString("Taxdef", "TAXTOTAL"), TaxCodeLabel); }
        }

        // No property name or heading defined; no total.
        public int TaxCodeIdOrder
        {
            // Sort key for tax codes. The four adjustment codes of a taxable adjustment row map to
            // 1 to 4 in this fixed order: claimed, not claimed, exchange rounding, pre-90. Every
            // other row sorts by its raw tax code ID.
            get
            {
                if (m_status == TaxStatusEnum.SIM_TAX_STATUS_TAXABLE)
                {
                    if (m_taxGrouping == ADJUSTMENTS)
                    {
                        if (m_taxCodeId == TaxCodeEnum.TAXCODE_ADJUSTMENT_CLAIMED)
                        {
                            return 1;
                        }
                        else if (m_taxCodeId == TaxCodeEnum.TAXCODE_ADJUSTMENT_NOT_CLAIMED)
                        {
                            return 2;
                        }
                        else if (m_taxCodeId == TaxCodeEnum.TAXCODE_EXCHANGE_ROUNDING_60)
                        {
                            return 3;
                        }
                        else if (m_taxCodeId == TaxCodeEnum.TAXCODE_PRE90)
                        {
                            return 4;
                        }
                    }
                    
                }
                
                return m_taxCodeId;
            }
        }

        // No property name or heading defined; no total.
        public double TaxableAmtExclTax
        {
            get { return m_taxableAmtExclTax; }
        }

        // No property name or heading defined; no total.
        public double Taxes
        {
            get { return m_taxes; }
        }

        // No property name or heading defined; no total.
        public double TaxableAmtIncTax
        {
            get { return m_taxableAmtIncTax; }
        }

        // No property name or heading defined; no total.
        public double TaxesOther
        {
            get { return m_taxesOther; }
        }

        // No property name or heading defined; no total.
        public double TotalAmtIncTax
        {
            get { return m_totalAmtIncTax; }
        }

        #region IPropValLookup Members

        /// <summary>
        /// Maps a property name to the matching getter and boxes value types. Names not listed
        /// here, Status among them, fall through to
        /// PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert. TaxDetailReportRecord
        /// checks its own names first and calls this method as its fallback.
        /// </summary>
        public virtual object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "Id":
                    return this.Id;
                case "Module":
                    return this.Module;
                case "ModuleHeading":
                    return this.ModuleHeading;
                case "TaxAuthId":
                    return this.TaxAuthId;
                case "TaxAuthHeading":
                    return this.TaxAuthHeading;
                case "TaxAuthTotalLabel":
                    return this.TaxAuthTotalLabel;
                case "TaxGrouping":
                    return this.TaxGrouping;
                case "TaxGroupingHeading":
                    return this.TaxGroupingHeading;
                case "TaxGroupingTotalLabel":
                    return this.TaxGroupingTotalLabel;
                case "Rate":
                    return this.Rate;
                case "RateLabel":
                    return this.RateLabel;
                case "RateTotalLabel":
                    return this.RateTotalLabel;
                case "TaxCodeId":
                    return this.TaxCodeId;
                case "TaxCodeLabel":
                    return this.TaxCodeLabel;
                case "TaxCodeTotalLabel":
                    return this.TaxCodeTotalLabel;
                case "TaxCodeIdOrder":
                    return this.TaxCodeIdOrder;
                case "TaxableAmtExclTax":
                    return this.TaxableAmtExclTax;
                case "Taxes":
                    return this.Taxes;
                case "TaxableAmtIncTax":
                    return this.TaxableAmtIncTax;
                case "TaxesOther":
                    return this.TaxesOther;
                case "TotalAmtIncTax":
                    return this.TotalAmtIncTax;
            }
            // nothing match
            return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
        }

        #endregion
    }
}
