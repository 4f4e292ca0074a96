namespace Sage.Simply.DataTypes
{
	public enum FilterMatchingCriteria : short
	{
		/// <summary>
		/// Typed as short; stored or compared values must stay within 0 to 8.
		/// </summary>
		Blank =0,
		Equal =1,
		NotEqual =2,
		Greater =3,
		GreaterOrEqual=4,
		Less =5,
		LessOrEqual=6,
		Starts=7,
		Contains=8,
		GreaterThan = Greater,
		GreaterThanOrEqual = GreaterOrEqual,
		LessThan = Less,
		LessThanOrEqual = LessOrEqual,
		StartsWith = Starts	
	}
}
