using Simply.Domain.Utility;

namespace Simply.Domain.Journals.APARJournals
{
	/// <summary>
	/// The alert shown when the costs on an invoice changed since it was entered, so its journal
	/// entry is rebuilt before posting: the message is the cost-change text.
	/// </summary>
	public class InvoiceChangedAlert : SimplyMessage
	{
		public string CostChangedMessage
		{
			get { return Message; }
			set { Message = value; }
		}
	}
}
