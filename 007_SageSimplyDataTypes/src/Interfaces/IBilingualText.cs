/*
 * Declares text held in English and French, with a read-only title, a length limit and a bilingual
 * switch.
 */
namespace Sage.Simply.DataTypes.Interfaces
{
	public interface IBilingualText
	{
		string TitleText
		{
			get;
		}

		string EnglishText
		{
			get;
			set;
		}

		string FrenchText
		{
			get;
			set;
		}

		bool BilingualTextEnabled
		{
			get;
		}

		int MaxLength
		{
			get;
		}
	}
}
