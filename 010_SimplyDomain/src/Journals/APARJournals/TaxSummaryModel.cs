/*
 * Backs the dialog that lists an invoice's taxes, one row per calculated tax result, and lets the
 * user change the amounts. The model wraps each result the invoice utility already computed in a
 * TaxSummaryGridLine and keeps a total that edited lines refresh through RecalculateTaxTotal. On
 * OK, only edited rows are written back into their matching results, split into refundable or
 * non-refundable amounts. The invoice tax totals are then updated and the journal entry rebuilt.
 * The grid column layout is built lazily and can be reset to its default widths and order.
 */
using System.Data;
using System.Windows.Forms;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.General;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Import;
using Sage.Simply.Common;
using Simply.Framework.Domain;
using Simply.Domain.Journals.JournalSupport;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Simply.Domain.Journals.APARJournals
{
	/// <summary>
	/// Provide a SALES tax summary for the invoice.
	/// </summary>
	public class TaxSummaryModel : GenericDialogModel
	{
		/// <summary>
		/// These defaults are used when the columns are first built and again by RestoreWindow.
		/// </summary>
		public const int DEFAULT_TAX_COLUMN_WIDTH = 126;
		public const int DEFAULT_AMOUNT_COLUMN_WIDTH = 114;

		private GridViewInfo m_gridViewInfo;
		private InvoiceModel m_invoiceModel;
		private IBasicList m_gridLines;
		private IBasicList m_taxCalculatedResults;
		private Money m_totalTax;

		/// <summary>Default constructor.</summary>
		protected TaxSummaryModel()
		{ }

		public TaxSummaryModel(InvoiceModel invoiceModel)
		{
			// The results must be stored before Initialize, which builds one grid line per result.
			// The total starts from the invoice's computed tax amount, not from the sum of the
			// lines.
			m_taxCalculatedResults = invoiceModel.InvoiceUtility.TotalTaxes.LineTaxCalcResult;
			Initialize(invoiceModel);
			m_totalTax = invoiceModel.InvoiceUtility.TotalTaxAmt;
		}

		public bool IsLookupMode 
		{
			get { return m_invoiceModel.IsLookupMode; }
		}
	
        public override bool EnableOKButton
        {
            get { return true; }                
        }

        public virtual string TaxSummaryTitle
        {
            get { return SimplyLanguage.Instance.GetString("taxdef", "TAXSUMTOTALSTR"); }
        }

        public virtual string TaxSummaryStatement
        {
	        get  { return m_invoiceModel.GetTaxSummaryStatText(); }
        }

		public IBasicList TaxSummaryLines
		{
            get { return m_gridLines; }
		}

		public Sage.Simply.Domain.Entities.Money TotalTaxes
		{
			get { return m_totalTax; }
			set
			{
				// PostPropertySet sits in finally, so the notification paired with PrePropertySet
				// runs once the setter is entered.
				PrePropertySet("TotalTaxes", m_totalTax, value);
				try
				{
					m_totalTax = value;
				}
				finally
				{				
					PostPropertySet("TotalTaxes", value);
				}
			}
		}

        public virtual string SubtotalStatement
        {
	        get {
		        string sSubtotalStr;
        		
                // The text is the label, then SubtotalAmount formatted as money, then a note that
                // freight is included.
                sSubtotalStr = SimplyLanguage.Instance.GetString("taxdef", "TAXINVSUBTOT");
                double dAmt = SubtotalAmount;
		        sSubtotalStr += new Sage.Simply.Domain.Entities.Money(dAmt).ToString(4, true);
		        sSubtotalStr += SimplyLanguage.Instance.GetString("taxdef", "TAXINCLUDEFREIGHT");
		        return sSubtotalStr;
	        }
        }

        public GridViewInfo TaxSummaryGridInfo
        {
            get
            {
                if (m_gridViewInfo == null)
                {
                    // The field is assigned before FillDefaultGridInfo, which reads this property.
                    // Filling first would recurse without end.
                    m_gridViewInfo = new GridViewInfo();
                    FillDefaultGridInfo();
                }
                return m_gridViewInfo;
            }
        }

        public virtual double SubtotalAmount
        {
            get
            {
	            Money subTotal = m_invoiceModel.InvoiceUtility.SubTotalAmount;
	            // The invoice subtotal plus freight: for example, 200.00 plus 15.00 of freight
	            // gives 215.00.
	            return subTotal.Amount + m_invoiceModel.APARInvoiceUtil.FreightAmount.Amount;
            }
        }

		public int TaxRevision
		{
            get { return m_invoiceModel.InvoiceUtility.TaxRevision; }
		}


        protected IBasicList TaxCalculatedResults
        {
            get { return m_taxCalculatedResults; }
            set { m_taxCalculatedResults = value; }
        }

        protected Sage.Simply.Domain.Entities.Money TotalTax
        {
            get { return m_totalTax; }
            set { m_totalTax = value; }
        }

        protected InvoiceModel InvoiceModel
        {
            get { return m_invoiceModel; }
            set { m_invoiceModel = value; }
        }

        protected IBasicList GridLines
        {
            get { return m_gridLines; }
            set { m_gridLines = value; }
        }

        #region methods

        public void RecalculateTaxTotal()
        {
	        // Each grid line calls this when its amount changes. Assigning through TotalTaxes
	        // raises property notifications.
	        TotalTaxes = RecalculateTaxTotal(m_gridLines);
        }

        /// <summary>
        /// set new amounts of tax picked
        /// </summary>
        public virtual void SetTaxAmounts()
        {
            bool dirty = false;

			double sum = 0;
            // Grid lines and calculated results share indexes because Initialize builds one line
            // per result in the same order, so x addresses the matching result.
            for (int x = 0; x < m_gridLines.Count; ++x)
            {
                TaxSummaryGridLine taxLine = m_gridLines[x] as TaxSummaryGridLine;
                sum += taxLine.TaxAmount;

                if (taxLine.IsEdited)
                {
                    dirty = true;

                    Simply.Domain.SalesTax.LineTaxCalcResult  taxCalcResult = m_taxCalculatedResults[x]
                        as Simply.Domain.SalesTax.LineTaxCalcResult;
                    UpdateTaxLine(taxCalcResult, taxLine.TaxAmount);
                }
            }

            // Totals and the journal entry are rebuilt only when at least one row was edited.
            // Otherwise the invoice is left as it was.
            if (dirty)
            {
                m_invoiceModel.InvoiceUtility.UpdateTaxTotalAmounts();
                m_invoiceModel.RebuildJournalEntry();
            }
        }
		
		public override void OnOKClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The event args are not inspected, so OK is never cancelled here.
			SetTaxAmounts();
		}

        /// <summary>
        /// Restore GUI to default dimensions and order
        /// </summary>
        public void RestoreWindow()
        {
            // The grid info must already exist, which happens on the first read of
            // TaxSummaryGridInfo. Columns 0 and 1 are the tax name and amount columns, in the
            // order FillDefaultGridInfo adds them.
            m_gridViewInfo.SetDefaultDisplayOrder();

            // restore sizes to defaults
            m_gridViewInfo.ColumnList[0].Width = DEFAULT_TAX_COLUMN_WIDTH;
            m_gridViewInfo.ColumnList[1].Width = DEFAULT_AMOUNT_COLUMN_WIDTH;
        }

		#endregion

		#region protected members

		protected void Initialize(InvoiceModel invoiceModel)
		{
			m_invoiceModel = invoiceModel;
			
            m_gridLines = new BasicList<TaxSummaryGridLine>();

            foreach (Simply.Domain.SalesTax.LineTaxCalcResult result in m_taxCalculatedResults)
            {
                // Each line keeps a reference to this model so its amount setter can refresh the
                // total.
                m_gridLines.Add(new TaxSummaryGridLine(result, m_invoiceModel, this));
            }
		}

		protected Sage.Simply.Domain.Entities.Money RecalculateTaxTotal(IBasicList gridLines)
		{
			// An empty list gives a zero total.
			double total = 0;
						
			foreach (TaxSummaryGridLine taxLine in gridLines)
			{
				total += taxLine.TaxAmount;
			}

			return new Sage.Simply.Domain.Entities.Money(total);
		}

        /// <summary>
        /// Update one tax line, depending on whether it is refundable or not - see [16631]
        /// </summary>
        protected virtual void UpdateTaxLine(Simply.Domain.SalesTax.LineTaxCalcResult taxResult, double taxAmount)
        {
            // Looks for the first journal line whose tax code has a detail for this tax authority
            // under the invoice's tax revision. That detail alone decides refundability.
            IBasicList lines = m_invoiceModel.JournalLines;

	        for (int nCnt = 0; nCnt < lines.Count; nCnt++ )
	        {
		        APARInvoiceRow oneInvRow = lines[nCnt] as APARInvoiceRow;
		        Sage.Simply.Domain.Entities.TaxCodeDetail taxCodeDetail = 
                    Sage.Simply.Domain.Entities.TaxInfoCache.Instance.GetTaxCodeDetail(oneInvRow.TaxCodeID, taxResult.TaxAuthId, m_invoiceModel.InvoiceUtility.TaxRevision);
		        
                if (taxCodeDetail != null)
		        {
                    // Both excluded amounts are cleared so the whole edited amount goes into
                    // exactly one of them.
                    taxResult.TaxAmtExcNonRef = 0;
                    taxResult.TaxAmtExcRef = 0;

                    if (taxCodeDetail.Refundable)
                        taxResult.TaxAmtExcRef = taxAmount;
                    else
                        taxResult.TaxAmtExcNonRef = taxAmount;

                    // The scan stops at the first match. If no line matches, taxResult keeps its
                    // earlier amounts.
                    return;
                }
	        }
        }


        private void FillDefaultGridInfo()
        {
            TaxSummaryGridInfo.ColumnList.Add(CreateTaxColumnInfo());
            TaxSummaryGridInfo.ColumnList.Add(CreateAmountColumnInfo());
            TaxSummaryGridInfo.SetDefaultDisplayOrder();
        }

        private GridColumnInfo CreateTaxColumnInfo()
        {
            TextGridColumnInfo columnInfo = new TextGridColumnInfo();
            // DataPropertyName binds this column to TaxSummaryGridLine.TaxName, and the amount
            // column below binds to TaxAmount.
            columnInfo.DataPropertyName = "TaxName";
            columnInfo.HeaderText = SimplyLanguage.Instance.GetString("Tax", "TAXREPORTSTR");
            columnInfo.Width = DEFAULT_TAX_COLUMN_WIDTH;
            return columnInfo;
        }

        private GridColumnInfo CreateAmountColumnInfo()
        {
            DoubleGridColumnInfo columnInfo = new DoubleGridColumnInfo();
            columnInfo.DataPropertyName = "TaxAmount";
            columnInfo.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTAMOUNT");
            columnInfo.Width = DEFAULT_AMOUNT_COLUMN_WIDTH;
            return columnInfo;
        }

		#endregion
    }

    /// <summary>
    /// TaxSummaryGridLine Class
    /// </summary>
    public class TaxSummaryGridLine : DataGridLine
    {
        private Simply.Domain.SalesTax.LineTaxCalcResult m_taxLine;
        private InvoiceModel m_invoiceModel;
        private TaxSummaryModel m_taxSummaryModel;
        private double m_taxAmount;

        public TaxSummaryGridLine(Simply.Domain.SalesTax.LineTaxCalcResult result, InvoiceModel invoiceModel, TaxSummaryModel taxSummaryModel)
        {
            m_taxLine = result;
            m_invoiceModel = invoiceModel;
            m_taxSummaryModel = taxSummaryModel;
            // Line-level summary models start from AllTaxAmount and other models from
            // ExcludedTaxAmount, each given the currency's decimal places.
            if (taxSummaryModel is LineTaxSummaryModel)
            {
                m_taxAmount = m_taxLine.AllTaxAmount(m_invoiceModel.CurrencyUsed.DecPlace);
            }
            else
            {
                m_taxAmount = m_taxLine.ExcludedTaxAmount(m_invoiceModel.CurrencyUsed.DecPlace);
            }
        }

        public string TaxName
        {
            get
            {
                Sage.Simply.Domain.Entities.TaxAuth taxAuth = TaxInfoCache.Instance.GetTaxAuth(m_taxLine.TaxAuthId, m_invoiceModel.InvoiceUtility.TaxRevision);
                // An authority missing from the cache for this revision shows as an empty name.
                if (taxAuth != null)
                {
                    return taxAuth.Name;
                }
                return "";
            }
        }

        public double TaxAmount
        {
            get
            {
                return this.m_taxAmount;
            }
            set
            {
                // Setting the same value does nothing, so only a real change marks the line
                // edited, which SetTaxAmounts relies on, and recalculates the total.
                if (this.m_taxAmount != value)
                {
                    this.m_taxAmount = value;
                    IsEdited = true;
                    m_taxSummaryModel.RecalculateTaxTotal();
                }
            }
        }

        public override bool IsEmpty()
        {
            // Every tax row counts as filled in, whatever its amount.
            return false;
        }

	}
}
