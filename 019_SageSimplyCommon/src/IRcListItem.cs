namespace Sage.Simply.Common
{
	/// <summary>
	/// A recurring entry chosen in a list: its name and the journal it belongs to.
	/// </summary>
	public interface IRcListItem : IListItem
	{
		RcJournalType JournalType { get; }
	}

	/// <summary>
	/// A recurring purchase or sales entry, which may be an order or a quote.
	/// </summary>
	public interface IRcPurSalListItem : IRcListItem
	{
		bool IsOrder { get; }
		bool IsQuote { get; }
	}
}
