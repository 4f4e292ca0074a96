namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
	///<summary>
	/// Exports type possibilites
	///</summary>
	public enum EXPORTTYPE
	{
		/// <summary>
		/// Numbering starts at zero, so inserting a member renumbers every one after it.
		/// </summary>
		Excel=0,
		ExcelBinary,
		CSV,
		Text,
		Html,
		PDF,

		// The names the report builders use for the same exports (TAB: the text export).
		EXCEL = Excel,
		TEXT = Text,
		TAB = Text,
		HTML = Html
	};
}
