using Simply.Domain.Utility;

namespace Simply.Domain.HtmlUtil
{
	/// <summary>
	/// Model for the Html viewer.
	/// </summary>
	public class SimplyHtmlViewerModel : GenericModel
	{
		/// <summary>
		/// Holds no state beyond what GenericModel provides.
		/// </summary>
		public SimplyHtmlViewerModel()
		{
		}
	}
}
