namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// The message types of tCompMsg (nMsgType): the default message printed on each kind of form.
	/// No source in the tree gives the stored numbers; they follow the order in which
	/// CompMessage.DisplayString lists the forms, starting at 1.
	/// </summary>
	public enum CompanyMessageId : short
	{
		STINVOICEMSG = 1,
		STPORDERMSG = 2,
		STSORDERMSG = 3,
		STQUOTESMSG = 4,
		STRCPTMSG = 5,
		STSTMTMSG = 6,
		STVENQUOTECONFMSG = 7,
		STVENINVCONFMSG = 8
	}
}
