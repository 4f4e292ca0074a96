using System;

namespace Sage.DALRONO.RALNONO.Framework.Common
{
	/// <summary>
	/// The version of a stored record. A data holder keeps the revision it was read with, so a
	/// later save can tell whether the stored record changed in between.
	/// </summary>
	[Serializable]
	public abstract class Revision : ICloneable
	{
		/// <summary>
		/// Called once the changes that moved the revision forward are accepted.
		/// </summary>
		public abstract void Increment();

		/// <summary>
		/// Called when the changes are rejected; the revision goes back to the one that was read.
		/// </summary>
		public abstract void RejectChanges();

		/// <summary>Creates a copy of the same runtime type.</summary>
		public virtual object Clone()
		{
			return this.MemberwiseClone();
		}
	}
}
