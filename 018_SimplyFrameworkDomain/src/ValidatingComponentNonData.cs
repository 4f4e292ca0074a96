using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Simply.Framework.Domain
{
	/// <summary>
	/// Validating component for an object which is non-data.
	/// </summary>
	public class ValidatingComponentNonData : ValidatingComponent
	{
		/// <summary>
		/// Returns the same instance rather than a copy, since a non-data object has no state to
		/// snapshot.
		/// </summary>
		public override object Clone()
		{
			return this;
		}
	}
}
