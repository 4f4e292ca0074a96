namespace Sage.Simply.DataTypes
{
	public enum FilterMatchingCriteria : short
	{
		/// <summary>
		/// Typed as short; stored or compared values must stay within 0 to 10.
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
		// the value is another field of the same row, not a constant
		EqualToField=9,
		NotEqualToField=10,
		EqualTo = Equal,
		NotEqualTo = NotEqual,
		GreaterThan = Greater,
		GreaterThanOrEqual = GreaterOrEqual,
		LessThan = Less,
		LessThanOrEqual = LessOrEqual,
		StartsWith = Starts	
	}
}
