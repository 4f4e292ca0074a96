using System;
using System.Globalization;
using System.Reflection;
using System.Collections.Generic;
using System.Text;

namespace Sage.Simply.Common
{
	/// <summary>
	///   Miscellaneous Utility classes
    ///   NOTE: Any Methods that don't fit in somewhere better or manipulate Simply/domain sepcific 
    ///	        information go here.
	///   This class is similar to the MISCDLL.CPP in Sagent
	/// </summary>
	/// <remarks>
	/// </remarks>
	public class MiscDll
	{
		// C# Equivalence: MiscDll.IsNumber(string, bool)
		// --------------- MiscDll::IsNumber(const long*, const long, const Boolean)
		/// <summary>
		/// Method to determine if a string is a string representation of an
        /// integer.  It will check to see if the string is to long to be a
        /// valid Simply flied if isSimplyNumber is true.
		/// </summary>
		/// <param name="str">A string that is being tested.</param>
		/// <param name="isSimplyNumber">
        /// If true this method willt est to see if the string is a valid Simply number field.
        /// </param>
        /// <returns>true if the string is a valid integer number.</returns>
        /// <see cref="MiscDll.IsNumber(string,bool)"/>
		public static bool IsNumber(string str, bool isSimplyNumber)
		{
			// Null and empty are both rejected, so an empty string never counts as a number.
			if(str == null || str == String.Empty)
				return false;
			// A Simply number field holds at most nine digits, so ten or more characters fail
			// before the digit scan.
			if(isSimplyNumber && str.Length > 9)
				return false;
			
            foreach (char c in str.ToCharArray())
			{
				// Only digits pass, so a sign, a decimal point or a space makes the string fail.
				// Char.IsDigit also accepts non-ASCII Unicode digits.
				if(!Char.IsDigit(c))
                    return false;
			}
			return true;
		}

        public static string GetStringTrunkByLength(string source, int length)
        {
            // A zero length returns the shared empty string without touching source, so a null
            // source only fails when length is nonzero.
            if (0 == length)
                return Globals.Strings.EMPTY;
            // A length at or beyond the end returns the whole string, which keeps Substring from
            // throwing.
            if (length >= source.Length)
                return source;
            return source.Substring(0, length);
        }

		// C# Equivalence: MiscDll.IsSimplyInNT()
		// --------------- MiscDll::IsSimplyInNT()
		/// <summary>
		/// Checks if Simply is running on WinNT.
		/// </summary>
		/// <returns>True if we are running Windows NT, otherwise returns false.</returns>
		public static bool IsSimplyInNT()
        {
            PlatformID os = Environment.OSVersion.Platform;

            if (os == PlatformID.Win32NT)
				return true;

			return false;
		}

		// C# Equivalence: MiscDll.Corral(int, int, int)
		// --------------- MiscDll::Corral(const short, const short, const short)
		/// <summary>
		/// This method will return a value in between the minVal and maxVal
		/// if the testVal is higher than maxVal or smaller than minVal.
		/// Otherwise, it will return the testVal.
		/// </summary>
		/// <param name="testVal">The value to test and correct if needed.</param>
		/// <param name="minVal">
		/// The lower bound of the accepted range of values.
		/// This method will return this value if testVal is lower than minVal.
		/// </param>
		/// <param name="maxVal">
		/// The higher bound of the accepted range of values.
		/// This method will return this value if testVal is higher than maxVal.
		/// </param>
		/// <returns>A corrected value between the min and max bounds if neccessary.</returns>
		/// <seealso cref="MiscDll.Fabs"/>
		public static int Corral(int testVal, int minVal, int maxVal)
		{
			// Max is applied before Min, so when minVal is greater than maxVal the result is
			// maxVal. For example, (5, 10, 3) gives 3.
			int val = Math.Min(Math.Max(testVal, minVal), maxVal);
			return val;
		}

		// C# Equivalence: MiscDll.Fabs(double)
		// --------------- MiscDll::Fabs(const double)
		/// <summary>
		/// This method converts negative numbers into positive numbers.
		/// </summary>
		/// <param name="dNumber">The number to be converted into a positve number.</param>
		/// <returns>If the number is negative, the positive version of the number will be returned.</returns>
		/// <seealso cref="MiscDll.Corral"/>
		public static double Fabs(double dNumber)
		{
			// Negative zero and NaN fail this test and are returned unchanged.
			if(0 > dNumber)
				return -dNumber;
			return dNumber;
		}

		// C# Equivalence: MiscDll.CompareForSort(string, string)
		// --------------- MiscDll::compare_for_sort(const long*, const long*, const long, const Boolean)
		/// <summary>
		/// Compare two strings in case insensitive way.
		/// </summary>
		/// <param name="string1">Firsr string to compare.</param>
		/// <param name="string2">Second string to compare.</param>
		/// <returns>
		/// Less than zero if the first string is less than the second.
		/// Zero if the first string is equal to the second.
		/// Greater than zero if the first string is greater than the second.
		/// </returns>
		public static int CompareForSort(string string1, string string2)
		{
            // Both strings are lowered with the current culture before a culture-sensitive
            // compare. A null argument throws.
            return string1.ToLower().CompareTo(string2.ToLower());
		}

		// C# Equivalence: MiscDll.CompareStringN(string, string, int)
		// --------------- MiscDll::str_cmpn(const long *One, const long *Two, short num)
		/// <summary>
		/// Copmares the first "length" number of characters from the two strings.
		/// </summary>
		/// <param name="string1">The first string to compare.</param>
		/// <param name="string2">The second string to compare.</param>
		/// <param name="length">The max number of chars to compare from each string.</param>
		/// <returns>
		/// Less than zero if the substring of the first string is less than the substring of the second.
		/// Zero if the substring of the first string is equal to the substring of the second.
		/// Greater than zero if the substring of the first string is greater than the substring of the second.
		/// </returns>
		public static int CompareStringN(string string1, string string2, int length)
		{
            // If the length to compare is greater then the shorter string the just
            // use the shortest string as the comparison point.
            int compareCount = length;
			// The count is cut to the shorter length, so "abc" and "abcdef" with a length of 5
			// compare "abc" with "abc" and return zero.
			if(string1.Length < compareCount)
				compareCount = string1.Length;
			if(string2.Length < compareCount)
                compareCount = string2.Length;

            string str1 = string1.Substring(0, compareCount);
            string str2 = string2.Substring(0, compareCount);
            return str1.CompareTo(str2);
		}

		// C# Equivalence: MiscDll.GetResourceStringPathName(Assembly, string, string)
		// --------------- ALREADY EXISTS
		public static string GetResourceStringPathName(Assembly assembly, string fileName, string stringId)
		{
			// Assembly.ToString gives the full display name, so the text before the first comma is
			// the simple assembly name.
			char[] b={','};
			string name=assembly.ToString();
			string ProjectPath=name.Split(b)[0];
            string filespec = string.Empty;
            // Names starting with NET_, FROMDLG_ or SBL_TBL_ are checked without regard to case
            // and resolve to the plain Resource folder. All other names resolve to
            // Resource.Generated.
            if (fileName.ToUpper().StartsWith("NET_") || stringId.ToUpper().StartsWith("NET_") || stringId.ToUpper().StartsWith("FROMDLG_") || stringId.ToUpper().StartsWith("SBL_TBL_") )
            {
                filespec = ProjectPath + ".Resource." + fileName;
            }
            else
            {
                filespec = ProjectPath + ".Resource.Generated." + fileName;
            }
            
            return filespec ;
		}

		// C# Equivalence: MiscDll.GetResourceProjectPath(Assembly)
		// --------------- MiscDll::GetResourceStringPathName(const long *res_filename)
		public static string GetResourceProjectPath(Assembly assembly)
		{
			char[] b={','};
			string name=assembly.ToString();
			// The trailing dot lets callers append a resource file name directly.
			string ProjectPath=name.Split(b)[0] + ".Resource.";

			return ProjectPath;
		}

        public static string GetProjectPath(Assembly assembly)
        {
            char[] b = { ',' };
            string name = assembly.ToString();
            string ProjectPath = name.Split(b)[0];

            return ProjectPath;
        }

        // C# Equivalence: MiscDll.StripTrailingBlanks(string)
		// --------------- MiscDll::sstripb(const long *StrAddress)
		/// <summary>
		/// This method strips off all the trailing blanks from the string.
		/// </summary>
		/// <param name="strToStrip">The string from which trailing blanks should be removed.</param>
		/// <returns>The string with the trailing blanks removed.</returns>
		/// <seealso cref="MiscDll.StripLeadingBlanks"/>
		public static string StripTrailingBlanks(string strToStrip)
		{
			if((strToStrip == null)  ||  (strToStrip.Length == 0))
				return strToStrip;

			// This loop removes one trailing space at a time while the last space is the final
			// character. Tabs and other whitespace stay.
			while((strToStrip.Length > 0)  &&
				(strToStrip.LastIndexOf(' ') == strToStrip.Length - 1))
			{
				strToStrip=strToStrip.Remove(strToStrip.Length - 1, 1);
			}
			return strToStrip;
		}


		// C# Equivalence: MiscDll.StripBlanks(String)
		// --------------- MiscDll::sstripall(const long *StrAddress)
		/// <summary>
		/// This method will strip off all leading and trailing blanks from the string that has been passed in.
		/// </summary>
		/// <param name="strToStrip">The string that input blanks will be stripped off from.</param>
		/// <returns>The string with all leading and trailing blanks removed.</returns>
		/// <seealso cref="MiscDll.StripTrailingBlanks"/>
		/// <seealso cref="MiscDll.StripLeadingBlanks"/>
		public static string StripBlanks(string strToStrip)
		{
			strToStrip = StripLeadingBlanks(strToStrip);
			strToStrip = StripTrailingBlanks(strToStrip);
			return strToStrip;
		}


		// C# Equivalence: MiscDll.StripLeadingBlanks(string)
		// --------------- MiscDll::sstripl(const long *StrAddress)
		/// <summary>
		/// This method will strip off all leading blanks found in the string that has been passed in.
		/// </summary>
		/// <param name="strToStrip">The string that the leading input blanks will be stripped off from.</param>
		/// <returns>The string with all leading blanks removed.</returns>
		/// <seealso cref="MiscDll.StripTrailingBlanks"/>
		public static string StripLeadingBlanks(string strToStrip)
		{
			// Unlike StripTrailingBlanks, there is no null check here, so a null argument throws.
			if(strToStrip.Length == 0)
				return strToStrip;

			// The loop runs while the first character is a space. An all-blank string ends up
			// empty.
			while(0 == strToStrip.IndexOf(' '))
			{
				strToStrip=strToStrip.Remove(0, 1);
			}
			return strToStrip;
		}		

		// C# Equivalence: MiscDll.SafeConvert(string)
		// --------------- MiscDll::safe_convert(const long *StrAddress)
		/// <summary>
		/// Convert string to 32 bit integer safely.
		/// </summary>
		/// <param name="toConvert">String to convert</param>
		/// <returns>Converted 32 bit integer, or zero if the conversion fails.</returns>
        public static int SafeConvert(string toConvert)
		{
			int result = 0;
			try
			{
				// Null converts to 0. Any format or overflow exception is swallowed, so a bad
				// input and "0" both return 0.
				result = Convert.ToInt32(toConvert);
			}
			catch
			{
			}
			return result;
		}

		// C# Equivalence: MiscDll.StringToDouble(string, string)
		// --------------- MiscDll::str_dbl(const long *lp_str, const long *decimalSymbol)
		/// <summary>
		/// Convert string to double precision floating point number using a decimal symbol.
		/// </summary>
		/// <param name="szFloater">String to convert.</param>
		/// <param name="decimalSymbol">Decimal symbol to use.</param>
		/// <returns>Double precision floating point number.</returns>
		public static double StringToDouble(string szFloater, string decimalSymbol)
		{
			double numToBeReturned = 0.0;
			short i;
			bool isNegative;
			char decimalChar,inputChar;
			char[] strQty;
			int foundDecimalCount=0;
			StringBuilder numString=new StringBuilder("");
			// An empty symbol falls back to a space as the decimal character.
			if (decimalSymbol.Length>0)
				decimalChar=decimalSymbol.ToCharArray()[0];
			else
				decimalChar=' ';
			// A minus sign anywhere in the string negates the result, so "12-3" is read as -123.
			isNegative = szFloater.IndexOf('-')>=0;//follow origin sagent
			strQty = szFloater.ToCharArray();
			for (i = 0; i < szFloater.Length; i++)
			{
				inputChar = strQty[i];
				// Every character that is neither a digit nor the decimal symbol is dropped, so
				// "1,234.5" with "." gives 1234.5.
				if (Char.IsDigit(inputChar))
					numString.Append(strQty[i]);
				else if(decimalChar==strQty[i])
				{
					numString.Append('.');
					foundDecimalCount++;
				}				
			}
			// A string with no digits, or one holding only decimal symbols, stays 0.
			if ((numString.Length-foundDecimalCount)>0)
			{
				// Two or more decimal symbols leave the value at 0 rather than failing the parse.
				if((0==foundDecimalCount) || (1==foundDecimalCount))
					numToBeReturned = Double.Parse(numString.ToString(),NumberFormatInfo.InvariantInfo);
			}

			if (isNegative)
			{
				return -numToBeReturned;
			}

			return numToBeReturned;
		}


		// --------------- MiscDll::DiscardDecs(const double numToDiscardd, const short decimals)
		// C# Equivalence: MiscDll.DiscardDecs(double, short)
		/// <summary>
		/// This method will return the number passed in with the requested number of decimal places.  It is understood that if the number needs to move backwards to display correctly it will round instead.
		/// </summary>
		/// <param name="number">The number to have to correct number of decimal placed retrieved from.</param>
		/// <param name="decimals">The number of decimal places to hceck correcponding to the size of the number passed in.</param>
		/// <returns>The number passed in with the requested number of decimal places.</returns>
		public static double DiscardDecs(double number, short decimals)
		{
			// A negative decimal count returns the number unchanged.
			if(0 <= decimals)
			{
				double exp = Math.Pow(10, decimals);

				number *= exp;
				// The value is rounded half away from zero. The 1e-10 absorbs binary error, so
				// 2.675 with 2 decimals gives 2.68. Zero takes the Ceiling branch and stays 0.
				if(0 < number)
					number = Math.Floor(number + 0.5 + 1e-10) / exp;
				else
					number = Math.Ceiling(number - 0.5 - 1e-10) / exp;
			}
			return number;
		}

		public static bool IsStringAllBlanks(string name)
		{
			// Null counts as blank, and so does a string made only of whitespace.
			return (name == null || name.Trim() == Globals.Strings.EMPTY);
		}

        public static string MakeFirstUpper(string s)
        {
            // An empty string returns empty, and a one-character string returns that character in
            // upper case.
            if (s.Length <= 1)
                return s.ToUpper();

            char[] chars = s.ToCharArray();
            chars[0] = Char.ToUpper(chars[0]);

            return new string(chars);
        }

        public static bool IsFirstVowel(string s)
        {
            // An empty string throws because there is no first character.
            return IsVowel(s[0]);
        }

        /// <summary>
        /// 'Y' and 'y' count as vowels here.
        /// </summary>
        public static bool IsVowel(char c)
        {
            switch(c)
            {
                case 'A':
                case 'a':
                case 'E':
                case 'e':
                case 'I':
                case 'i':
                case 'O':
                case 'o':
                case 'U':
                case 'u':
                case 'Y':
                case 'y':
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        ///   Cut a string by the given seperator
        /// </summary>
        public static List<string> SplitStrings(string str, string seperator)
        {
            List<string> itemList = new List<string>();
            int index = 0;
            int seperatorLength = seperator.Length;
            string subStr = String.Empty;
            // A separator at the start or end adds an empty entry. "a,,b" split on "," gives "a",
            // "" and "b". An empty separator would loop forever.
            while ((index = str.IndexOf(seperator)) >= 0)
            {
                subStr = str.Substring(0, index);
                itemList.Add(subStr);
                str = str.Substring(index + seperatorLength, str.Length - (index + seperatorLength));
            }
            // The text left after the last separator is always added, so a string with no
            // separator returns a single item.
            itemList.Add(str);

            return itemList;
        }
		// C# Equivalence: N/A
		// --------------- N/A
		/// <summary>
		/// Convert the Decimal to integer value according to the number of decimals.
		/// </summary>
		/// <param name="value">Original double value.</param>
		/// <param name="decs">Total decimals to convert.</param>
		/// <returns>The converted integer value.</returns>
        public static long ConvertDecimalToLong(double value, short decs)
        {
            long expo = (long)Math.Pow(10.0, decs);
            // The product is rounded to the nearest whole number, so a fractional result such as
            // 1.005 with 2 decimals gives a whole value instead of failing.
            return (long)Math.Round(value * (expo), MidpointRounding.AwayFromZero);
        }

		// C# Equivalence: N/A
		// --------------- N/A
		/// <summary>
		/// Convert the Integer to Decimal value according to the number of decimals.
		/// </summary>
		/// <param name="value">The original integer value.</param>
		/// <param name="decs">Total decimals to convert.</param>
		/// <returns>The double value after conversion.</returns>
        public static double ConvertLongToDouble(long value, short decs)
        {
            double expo = Math.Pow(10.0, decs);
            // For example, 12345 with 2 decimals gives 123.45.
            double dbl = value / expo;
            return dbl;
        }

        // C# Equivalence: MiscDll.GetVersionYear(int)
        // --------------- MiscDll.simply_conver_version(long ver_num)
        /// <summary>
        /// Convert Simply version number to Simply version year.
        /// </summary>
        /// <param name="fullVerNumber">The full Simply Version Number.</param>
        /// <param name="isLiteVer">True for a single user product.</param>
        /// <returns>The Simply version year as a string, or the version with one decimal for old versions.</returns>
        public static string GetYearVersion(int fullVerNumber, bool isLiteVer)
        {
            //Bug 1766939: In ALlDwCommon.cpp SetProductVersion(long ver_num) multiplies versin numbers for a
            // single user product by 10 for some reason. So transposing it here as well to correct version numbers
            if (isLiteVer && fullVerNumber >= 12000 && fullVerNumber < 13000)
            {
                // Single-user versions from 12000 to 12999 are moved up by 1000 to line up with
                // multi-user numbering.
                fullVerNumber += 1000;
            }

            double year;
            int intVer;

            // Versions from 8501 to 8999 keep one decimal place. For example, 8750 gives 8.7.
            if (fullVerNumber > 8500 && fullVerNumber < 9000)
            {
                intVer = fullVerNumber / 100;
                year = intVer / 10.0;
            }
            else
            {
                intVer = fullVerNumber / 1000;
                year = intVer;
            }

            // Versions 10 and above map to a year with 10 as 2003. For example, 16000 gives
            // "2009", and 9000 gives "9.0".
            if (year > 9)
            {
                return string.Format("{0}", 2003 + (int)(year - 10));
            }
            else
            {
                return string.Format("{0:F1}", year);//yes, return 1 decimal point
            }
        }

        // C# Equivalence: MiscDll.GetVersionYear(int)
        // --------------- MiscDll.simply_conver_version(long ver_num)(?)
        /// <summary>
        /// Convert Simply version number to Simply version year.
        /// </summary>
        /// <param name="fullVerNumber">The full Simply Version Number.</param>
        /// <returns>The Simply version year as an integer.</returns>
        public static int GetCurrentYearVersion(int fullVerNumber)
        {
            double year;
            // Years are only valid for versions of 10000 and up. For example, 17500 gives 2010.
            int intVer = fullVerNumber / 1000;
            year = intVer;
            return 2003 + (int)(year - 10);
        }

        //SIN = Social Insurance Number for Canada.
        public static bool ValidSIN(string SIN)
        {
            int NumCheck;
            bool Match = true;
            // An empty SIN is treated as valid, since the field is optional.
            if (SIN.Length > 0)
            {
                Match = false; //SIN is populate and all such Checks in Canada return No Match
                // Any length other than nine is a mismatch.
                if (SIN.Length == 9)
                {
                    // The digits at odd positions form a four-digit number that is doubled. The
                    // digits of that product are then summed, which is the Luhn doubling step.
                    string oddDigits = SIN[1].ToString() + SIN[3].ToString() + SIN[5].ToString() + SIN[7].ToString();
                    if (!Int32.TryParse(oddDigits, out NumCheck))
                    {
                        return false;
                    }
                    NumCheck = NumCheck * 2;
                    string doubledDigits = NumCheck.ToString();
                    NumCheck = 0;
                    for (int i = 0; i < doubledDigits.Length; i++)
                    {
                        int digit;
                        if (!Int32.TryParse(doubledDigits[i].ToString(), out digit))
                        {
                            return false;
                        }
                        NumCheck = NumCheck + digit;
                    }
                    int internalCheck = 0;
                    // The first four digits at even positions are added without doubling.
                    string evenDigits = SIN[0].ToString() + SIN[2].ToString() + SIN[4].ToString() + SIN[6].ToString();
                    for (int i = 0; i < evenDigits.Length; i++)
                    {
                        int digit;
                        if (!Int32.TryParse(evenDigits[i].ToString(), out digit))
                        {
                            return false;
                        }
                        internalCheck = internalCheck + digit;
                    }
                    NumCheck = NumCheck + internalCheck;
                    // This rounds the total up to the next multiple of ten. The gap is the check
                    // digit, and it is 0 when the total is already a multiple of ten.
                    internalCheck = NumCheck / 10;
                    internalCheck = internalCheck * 10;
                    if (internalCheck != NumCheck)
                    {
                        internalCheck = internalCheck + 10;
                    }
                    internalCheck = internalCheck - NumCheck;
                    // The ninth digit must equal the computed check digit. For example, 046454286
                    // sums to 44 and needs a 6.
                    if (!Int32.TryParse(SIN[8].ToString(), out NumCheck))
                    {
                        return false;
                    }
                    Match = NumCheck == internalCheck;
                }
            }
            return Match;
        }

    } // Class MiscDll
}
