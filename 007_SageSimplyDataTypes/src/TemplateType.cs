namespace Sage.Simply.DataTypes
{
	/// <summary>
	/// Summary description for TemplateType.
	/// </summary>
	public enum TemplateType
	{
		/// <summary>
		/// Explicit values 0 to 3.
		/// </summary>
		TMPL_MYREPORT = 0,
		TMPL_VERREPORT = 1,
		TMPL_FCASTREPORT = 2,
		TMPL_ANALREPORT = 3
	}
}
