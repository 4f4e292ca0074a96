/*
 * Adapts the line tax summary to the freight line. The title and subtotal text use freight strings
 * and the freight row's own amount. IsFreightAccountValid exposes the check on the freight linked
 * account. Each change the base class applies is followed by a refresh of the invoice's freight
 * tax amount.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

using Simply.Framework.Domain;

namespace Simply.Domain.Journals.APARJournals
{
	public class FreightLineTaxSummaryModel : LineTaxSummaryModel
	{
		public FreightLineTaxSummaryModel(InvoiceModel invoiceModel, InvoiceRow invoiceRow)
			: base(invoiceModel, invoiceRow)
		{
		}

		public bool IsFreightAccountValid
		{
			get { return InvoiceModel.FreightLinkedAccount.IsValid();}
		}

		public override string TaxSummaryTitle
		{
			get { return SimplyLanguage.Instance.GetString("taxdef", "TAXSUMFREIGHTSTR"); }
		}
		
		public override string SubtotalStatement
		{
			get { 
				string sSubtotalStr = SimplyLanguage.Instance.GetString("taxdef", "TAXFRSUBTOT");
				return sSubtotalStr + InvoiceRow.LineAmount.ToString(4, true); 
			}
		}

        protected override void UpdateWithChange(double sum)
        {
            base.UpdateWithChange(sum);
            // Runs after the base update so the freight tax amount is refreshed once the change
            // has been applied.
            this.InvoiceModel.APARInvoiceUtil.UpdateFreightTaxAmount();
        }
	}
}
