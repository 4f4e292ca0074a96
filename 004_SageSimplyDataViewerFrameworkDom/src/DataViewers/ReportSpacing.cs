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
		None
	}
}
