namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
	/// <summary>
	/// Spacing between report items
	/// </summary>
	public enum ReportSpacing
	{
		/// <summary>
		/// Single space before
		/// </summary>
		SingleBefore,
		/// <summary>
		/// Single space between
		/// </summary>
		SingleBetween,
		/// <summary>
		/// Double space before
		/// </summary>
		DoubleBefore,
		/// <summary>
		/// Double space between
		/// </summary>
		DoubleBetween,
		/// <summary>
		/// No space
		/// </summary>
		None,

		// The names the report builders use for the spacings above.
		Single = SingleBetween,
		singleSpace = SingleBetween,
		Blank = SingleBetween,
		Skip1Lines = SingleBetween,
		Double = DoubleBetween,
		doubleSpace = DoubleBetween,
		DoubleSpaceLine = DoubleBetween,
		Before = SingleBefore,
		NoSpacing = None,
		NO_SPACE = None,
		NoBlankRows = None,

		// Spacings of their own; distinct bits, as RepeatHorizontal and SummariseCaptions are
		// combined.
		Tight = 8,
		Narrow4 = 16,
		Group = 32,
		GroupBottom = 64,
		AfterSummary = 128,
		BeforeOnPrint = 256,
		BlankAndUnderline = 512,
		RepeatHorizontal = 1024,
		SummariseCaptions = 2048
	}
}
