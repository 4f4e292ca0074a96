using Simply.Domain.Utility;

namespace Simply.Domain.HtmlUtil
{
	/// <summary>
	/// The Generic Domain for the Browser Dialogs.
	/// </summary>
	public abstract class SimplyWebBrowserModel
	{
		/// <summary>
		/// Each browser dialog supplies the address it should open.
		/// </summary>
		public abstract string URL
		{
			get;
		}

		public SimplyWebBrowserModel()
		{
		}
	}
}
