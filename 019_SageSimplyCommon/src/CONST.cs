namespace Sage.Simply.Common
{
	/// <summary>
	/// This class is designed to contain the constants that will be used on a multi platform and 
	/// their corresponding value types.
	/// 
	/// NOTE: There are constructs that already exist within the C# side of Simply that
	/// represent constants in a better method. The added classes like FieldBounds and FieldLengths
	/// Reside in the Const class along with Colors etc...  These constructs should be looked at
	/// when addding new constants to the system.
    /// NOTE: Once the constant no longer belongs here it should be moved to a more appropriate class/interface.
	/// </summary>
	public class CONST
	{
		/// <summary>
		/// INVALID_ID and UNKNOWN_ID are both 0, so the two cannot be told apart.
		/// </summary>
		public const int INVALID_ID = 0;
		public const int UNKNOWN_ID = 0;
		//This year-to-date.
		public const short THISYEAR_DATA = 1;
		//Last year.
		public const short LASTYEAR_DATA = 0;
		public const int SRCE_NUM_LENGTH = 20;
		public const int COMMENT_LENGTH = 75;
		public const int NOTES_LENGTH = 255;
		public const int FIRST_HIST_YR = 1;
		public const int LAST_HIST_YR = 98;
		/// <summary>
		/// These report year codes sit above the 1 to 98 history-year range so they cannot collide
		/// with it.
		/// </summary>
		public const int REPORT_THIS_FISCYR = 1000;
		public const int REPORT_LAST_FISCYR = 1001;
		public const int MAX_FINANCIAL_HISTORYYEARS = 100;
		public const int MAX_OTHER_HISTORYYEARS = 5;
		/// <summary>
		/// This is the largest nine-digit value, which matches the nine-digit limit in
		/// MiscDll.IsNumber.
		/// </summary>
		public const int MAXNUM = 999999999;
		public const int ORDER_BY_INCOME = -3;
		public const int ORDER_BY_DATE = -1;
		public const int ORDER_BY_CUST = 2;
		public const int ORDER_BY_EMP  = 3;
		public const int ORDER_BY_INVENT = 4;
		public const int POSTEDAE = 1;
		public const int IMPORTEDAE = 2;

		public const int TIME_GRPDATE = 1;
		public const int TIME_GRPACT = 2;
		public const int TIME_GRPEMP = 3;
		public const int TIME_GRPCUST = 4;
		public const int TIME_GRPINC = 5;

		// CASHPCENT
		// ---------
		public const double CASHPCENT = 1000000000;

		// DATABASE_STRINGSORT
		// -------------------
		// Set to true when database sorts strings.
		public const bool DATABASE_STRINGSORT = true; 
	} // Class CONST
}
