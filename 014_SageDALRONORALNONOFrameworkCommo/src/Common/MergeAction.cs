namespace Sage.DALRONO.RALNONO.Framework.Common
{
	/// <summary>
	/// What merging one field of a record read from disk into the record in memory must do.
	/// </summary>
	public enum MergeAction
	{
		/// <summary>Nothing changed on disk; keep the value in memory.</summary>
		None,
		/// <summary>Both sides changed the field; the merge cannot be done.</summary>
		Fail,
		/// <summary>Only the disk changed the field; take the disk value.</summary>
		PullValue,
		/// <summary>The name PrimitiveOwnedArray uses for PullValue: take the disk value.</summary>
		UseNewValue = PullValue,
		/// <summary>The name PrimitiveOwnedArray uses for Fail.</summary>
		Unresolved = Fail
	}

	/// <summary>
	/// An object that can take in the changes another user saved to the same record.
	/// </summary>
	public interface IMergeable
	{
		void Merge(object fromDisk, bool throwIfMergeRequired);
		void PerformSpecialMerging(object fromDisk, bool throwIfMergeRequired);
	}
}
