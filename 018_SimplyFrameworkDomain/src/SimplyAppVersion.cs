namespace Simply.Framework.Domain
{
	/// <summary>
	/// The edition numbers the version factories give (VersionFactoryDomain uses the same numbers).
	/// </summary>
	public enum SimplyAppVersion
	{
		BASIC = 0,
		PRO = 1,
		PREMIUM = 4,
		ACCOUNTANT = 5,
		LITE = 6,
		ENTERPRISE = 7,
	}
}
