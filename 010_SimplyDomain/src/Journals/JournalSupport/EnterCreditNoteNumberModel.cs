/*
 * Backs a dialog for entering a credit note number against an invoice model and the ID passed in.
 * It keeps the number it was opened with so that a rejected entry can be put back. The prompt and
 * help ID come from the invoice model. Validation happens on OK: trailing blanks are stripped
 * first. A blank number, or one that already matches a source or reference for that ID, raises a
 * stop alert, restores the original number and cancels the close.
 */
using System;
using System.ComponentModel;
using Sage.Simply.Domain;
using Sage.Simply.Common;
using Simply.Domain.General;
using Simply.Domain.Journals.APARJournals;
using Simply.Domain.Ledgers.CustomerLedger;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Simply.Domain.LedgersUtil;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework;
using Simply.Domain.Utility;


namespace Simply.Domain.Journals.JournalSupport
{
	public class EnterCreditNoteNumberModel : GenericDialogModel
	{
		private string m_origCreditNoteNumber;
		private string m_creditNoteNumber;
		private InvoiceModel m_invoiceModel;
		private int m_venCenId;

		public EnterCreditNoteNumberModel(string creditNoteNumber, int venCenId, InvoiceModel invoiceModel)
		{
			m_origCreditNoteNumber = creditNoteNumber;
			m_creditNoteNumber = creditNoteNumber;
			m_venCenId = venCenId;
			m_invoiceModel = invoiceModel;
		}
		
		public string EnterCreditNoteNumberString
		{
			get
			{
				return m_invoiceModel.EnterCreditNoteNumberMessage;
			}
		}
		
		public int HelpId
		{
			get
			{
				return m_invoiceModel.EnterCreditNoteNumberHelpId;
			}
		}

		public string CreditNoteNumber
		{
			get{return m_creditNoteNumber;}			
			set
			{
				// Only a real change is announced. PostPropertySet sits in finally so that every
				// PrePropertySet notification is followed by its post notification.
				if (m_creditNoteNumber != value)
				{
					this.PrePropertySet("CreditNoteNumber", m_creditNoteNumber, value);
					try
					{
						m_creditNoteNumber = value;
					}
					finally
					{
						this.PostPropertySet("CreditNoteNumber", m_creditNoteNumber);
					}
				}
			}
		}
	
		public override bool EnableOKButton
		{
			get
			{
				return true;
			}
		}

		override public void OnOKClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string tmpCreditNoteNumber = Sage.Simply.Common.MiscDll.StripTrailingBlanks(m_creditNoteNumber);
			string msg = "";
			string numberName = SimplyLanguage.Instance.GetString("Misc", "CREDITNOTESTR");

			//a blank is not allowed
			if (tmpCreditNoteNumber.Length == 0)
			{
				msg = SimplyLanguage.Instance.GetString("Alert", "ALRTBLANKNUM");
				msg = String.Format(msg, numberName);
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.BLANKNUMBER, msg));
				
				// Restoring through the property rather than the field sends change notifications,
				// so the dialog shows the original number again.
				CreditNoteNumber = m_origCreditNoteNumber;
				e.Cancel = true;
				return;
			}
			
			//there can be a source document/reference number match with this invoice
			//The following call check source1,source2 and referenceNumber
			if (m_invoiceModel.IsTransDuplicateBySource(m_venCenId, tmpCreditNoteNumber, VYDTYPE.VYDTYPE_CRDT) ||
				m_invoiceModel.IsTransDuplicateByReference(m_venCenId, tmpCreditNoteNumber, VYDTYPE.VYDTYPE_PAID))
			{
				// The source check uses the credit type and the reference check uses the paid
				// type. A match in either one rejects the number with the duplicate alert.
				msg = SimplyLanguage.Instance.GetString("Alert", "ALRTDUPCHQ");
				msg = String.Format(msg, numberName);
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.DUPLICATECHECKNUMBER, msg));
				
				CreditNoteNumber = m_origCreditNoteNumber;
				e.Cancel = true;
				return;
			}
		}
	}
}
