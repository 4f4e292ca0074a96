namespace Sage.Simply.Common.Interfaces
{
	/// <summary>
	/// Summary description for ISimplyString.
	/// </summary>
	public interface ISimplyString
	{
		string ResourceFile
		{
			get;
		}

		string ResourceID
		{
			get;
			set;
		}

		/// <summary>
		/// Resolves ResourceID against ResourceFile to get the display text.
		/// </summary>
		string GetString();
	}
}
