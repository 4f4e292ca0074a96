namespace Sage.Simply.Common
{
	/// <summary>
	/// An object that knows whether the user has changed it since it was last saved or loaded.
	/// </summary>
	public interface IDirtyFlag
	{
		bool IsDirty { get; set; }
	}
}
