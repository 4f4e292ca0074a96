namespace Simply.Domain.Data
{
	/// <summary>
	/// The international countries a company can be set up for (Company.ActualCountry), with the
	/// codes Company compares against.
	/// </summary>
	public enum CountryCode : short
	{
		Australia = 5,
		India = 6,
		Africa = 7,
		UnitedKingdom = 8,
		OtherCountry = 9,
		Asia = 10
	}
}
