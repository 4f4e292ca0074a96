using System;
using System.Text;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Support
{ 
    /// <summary>
    /// Supplies utility methods for formatting the way data is presented to the user.
    /// </summary>
    public class SimplyFormat
    {
        public const int     NODELIM     = 0x0000;
        public const uint PADGRAYL=0x0001;
        public const uint NOTRAILZ = 0x0002;
        public const uint USECOMMA = 0x0004;
        public const uint DOLLSIGN = 0x0008;
        public const uint LONGDATE = 0x0010;
        public const uint UNDERL = 0x0020;
        public const uint DASHFLT = 0x0040;
        public const uint TRAIL1Z = 0x0100;
        public const uint TRAIL2Z = 0x0200;
        public const uint TRAIL3Z = 0x0400;
        public const  uint TRAIL4Z    = 0x0800;

        #region Postal Code Handling

		//guide to perform automatic format if data is entered with no format; character group 
		//(alphabets and numbers) are grouped based on the first character encountered
        //character group are to be separated by a space (only for 6-digit strings)
        //uses '-' to seperate number groups > 5 Digits.  a.k.a zip code
        public static string FormatPost (string postal)
        {
            string s = postal;
	        // This throws NullReferenceException for a null postal. A code that does not match its
	        // expected shape is returned exactly as given.
	        switch (postal.Length)
	        {
		        case 5: // just a number
			        s = postal;
			    break;
		        case 6:	// LDL DLD - Canadian Postal Code
			        // Only a strict letter-digit-letter-digit-letter-digit code is split and
			        // uppercased. For example, "k1a0b1" becomes "K1A 0B1".
			        if (char.IsLetter(postal[0]) && char.IsDigit(postal[1]) && char.IsLetter(postal[2]) && 
						char.IsDigit(postal[3]) && char.IsLetter(postal[4]) && char.IsDigit(postal[5]))
			        {
				        s = postal.Substring(0, 3);
				        s += " "; // white space to separate groups
				        s += postal.Substring(3);
						s = s.ToUpper();
			        }
			    break;
		        case 9:	// US
			    int xx;
			        for (xx=0; xx<postal.Length; xx++)
			        {
				        if (!Char.IsDigit(postal[xx]))
					        break;
			        }

			        // All nine characters must be digits. For example, "123456789" becomes
			        // "12345-6789".
			        if (xx == postal.Length)	// if we've gotten thru all the digits
			        {
				        s = postal.Substring (0, 5);
				        s += "-";
				        s += postal.Substring (5);
			        }
			    break;
                default:
                    s = postal;
                    break;
	        }
	        return s;
        }
        #endregion

        ///<summary>
        /// Convert a string to a double using the home currency's decimal separator
        ///</summary>
        ///<param name="toConvert">The string to be converted</param>
        ///<returns>The converted value</returns>
        public static double StringToDouble(string toConvert)
        {
            return MiscDll.StringToDouble(toConvert, Currencies.Instance.GetHomeCurrency().DecSep.ToString());
        }

        /// <summary>
        /// Convert a double into string containing the proper format for displaying in GUI.
        /// 
        /// Negative sign is not considered.
        /// </summary>
        /// <param name="num">The value to convert.</param>
        /// <param name="decs">The number of decimal places.</param>
        /// <param name="ctrl">A combination of the formatting flags of this class.</param>
        /// <returns></returns>
        public static string FormatFloat (double num, int decs, uint ctrl)
        {
            // The sign is dropped here, and FormatNegFloat adds it back afterwards.
            num = MiscDll.Fabs(num);

            if (decs > 0)
            {
                // The value is scaled to an integer count of the smallest unit so that
                // FormatFloatStr can insert the separator. For example, 12.5 with decs 2 becomes
                // 1250 and then "12.50".
                num *= Math.Pow(10, decs);
            }

			string str = Math.Round(num, MidpointRounding.AwayFromZero).ToString("F0", System.Globalization.CultureInfo.InvariantCulture);
            SimplyFormat.FormatFloatStr(ref str, decs, ctrl, Currencies.Instance.GetHomeCurrency().ThouSep, 
                Currencies.Instance.GetHomeCurrency().DecSep);

			return (str);
        }

        public static string FormatNegFloat(double num, short decs, uint ctrl)
        {
			string str = "";

			// The decimals are reduced before formatting so the sign check below sees the value
			// that is actually shown.
			num = MiscDll.DiscardDecs(num, decs);

			str = SimplyFormat.FormatFloat(num, decs, ctrl);

	        if (num < 0)
	        {
		        str = str.Insert(0, "-");
	        }

	        return (str);
        }

        public static string GetDashString() //code conversion from sf_format.c - SUBROUTINE fmdash 
        {
            return global::Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Journal", "TAX_DASH");
        }

        public static string FormatDigits(string str)	// copy only the digits from str
        {
            string s = "";
            char[] ss = str.ToCharArray();
            for (int i = 0; i < str.Length; ++i)
            {
                if (char.IsDigit(ss[i]))
                    s += ss[i].ToString();
            }
            return s;
        }

        //code conversion from sf_format.c - SUBROUTINE fmtflt0
        public static void FormatFloatStr(ref string str, int decs, uint ctrl, char thouSep, char decSep)
        {		
			int diff;

			// Left-pads with zeros so that at least one digit precedes the decimal point. For
			// example, "5" with decs 2 becomes "005" and then "0.05".
			for (diff = decs - str.Length + 1; diff > 0 ; diff--)
			{
				str = str.Insert(0, "0");
			}

			int decPos = (str.Length - decs);
	        if (decs > 0) 
	        {
		        str = str.Insert(decPos, decSep.ToString());
	        }

	        // The trailing-zero flags trim the fraction. NOTRAILZ alone turns "12.50" into "12.5"
	        // and "12.00" into "12". The TRAILnZ flags keep at least n decimals, and the lowest
	        // flag present wins.
	        if (((ctrl & NOTRAILZ) > 0) || ((ctrl & TRAIL1Z) > 0) || ((ctrl & TRAIL2Z) > 0) || ((ctrl & TRAIL3Z) > 0) || ((ctrl & TRAIL4Z) > 0))
	        {
		        //search decimal point from right to left until spot a char != '0'
				string intPart = str.Substring(0, decPos);
				string decPart = (decs > 0) ? str.Substring(decPos + 1) : "";

				decPart = decPart.TrimEnd(new char[]{'0'});			// remove trailing 0s

				int minDecs = 0;								// minimum decimal digits

				int dpLen = decPart.Length;

				if (((ctrl & TRAIL1Z) > 0) && (decs >= 1))
				{
					minDecs = 1;
				}
				else if (((ctrl & TRAIL2Z) > 0) && (decs >= 2))
				{
					minDecs = 2;
				}
				else if (((ctrl & TRAIL3Z) > 0) && (decs >= 3))
				{
					minDecs = 3;
				}
				else if (((ctrl & TRAIL4Z) > 0) && (decs >= 4))
				{
					minDecs = 4;
				}
				if ((minDecs > 0) && (dpLen < minDecs))
				{
					decPart = decPart.PadRight(minDecs, '0');
				}

				if (decPart.Length > 0)
				{
					str = intPart + decSep + decPart;
				}
				else
				{
					str = intPart;
				}
	        }
			
			// decPos still marks the end of the integer part, so separators go every three digits
			// leftward. For example, "1234567.89" becomes "1,234,567.89". India companies skip
			// this grouping.
			if ((!Company.Instance.IsIndia()) && (((ctrl & USECOMMA) > 0) && (thouSep != NODELIM)) )
			{
				decPos = decPos - 3;
				while (decPos > 0)
				{
					str = str.Insert(decPos, thouSep.ToString());
					decPos -= 3;
				}
			}

			string prettySym = Currencies.Instance.GetHomeCurrency().Symbol;

	        // The symbol goes before or after the number according to the home currency. An empty
	        // symbol adds nothing.
	        if (((ctrl & DOLLSIGN) > 0) && prettySym.Length > 0)  // print currency symbol
	        {
		        // due to leading currency Symbol (eg. USD instead of $), this will return
		        // USD+NumericalString as a string.
		        if (Currencies.Instance.GetHomeCurrency().IsSymbolLeading())
		        {	
			        str = Currencies.Instance.GetHomeCurrency().Symbol + str;
		        }
		        else
		        {
			        str = str + Currencies.Instance.GetHomeCurrency().Symbol;	
		        }
	        }
        }

		public static string FormatCompanyFileName(string fullPathFileName, short maximumLength)
		{
			string shortenedFileName;
			String bigFilePath;
			String shortenedPath;
			// The part up to the first backslash, such as a drive root, is always kept. If the
			// path has no backslash, that prefix is empty and the whole string is treated as the
			// path.
			int pos = fullPathFileName.IndexOf(@"\");
			bigFilePath = fullPathFileName.Substring(0, pos + 1);  // ("C:\") without directory path
			shortenedPath = fullPathFileName.Substring(pos + 1);	// ("Program Files\Simply50Sample\..\"+FileName)

			// The threshold allows 4 characters of slack above maximumLength. Shorter paths are
			// returned unchanged.
			if (shortenedPath.Length <= (maximumLength + 4))
				return fullPathFileName;

			//strategy: 
			//1. display file name without any changes else change the file name display to "..." if its > 32
			//2. path: as many "folder\" as we can, at least as many as one "folder\", then insert "..."
			//optimum length of maximumLength = 32

			//chop off fileName = string past last "\" with length <maxLen
			//else, be as descriptive of filename as we can
			pos = shortenedPath.LastIndexOf(@"\");
			string fileName;
			if (pos != -1)
			{
				fileName = shortenedPath.Substring(pos+1);		// FileName truncated to the most relevant info
				shortenedPath = shortenedPath.Substring(0, pos + 1);  // File path in "folders\" format
			}
			else
			{
				fileName = shortenedPath;
				shortenedPath = "";
			}
			//though this should not occur, just in case, will truncate if file name is itself > 32
			if (fileName.Length > (maximumLength + 4))
			{
				// An overlong file name is cut to maximumLength characters, "..." included.
				fileName = fileName.Substring(0, maximumLength - 3) + "...";
			}


			if (shortenedPath.Length > 0)
			{
				//loop over the path folders while they still fit in the remaining length
				int maxLen = maximumLength - fileName.Length;

				pos = shortenedPath.IndexOf(@"\");
				// Whole leading folders are kept while they fit in the budget left after the file
				// name. Everything after them collapses to "...".
				while (pos > 0 && maxLen >= pos)
				{
					bigFilePath += shortenedPath.Substring(0, pos + 1);

					shortenedPath = shortenedPath.Substring(pos + 1);

					// decrease the maximum length by the length of the path we just added.
					maxLen = maxLen - (pos + 1);

					//stop at the next folder
					pos = shortenedPath.IndexOf(@"\");
				}
				//after breaking off all the folders and there was room
				if (pos == -1 && maxLen >= shortenedPath.Length)
				{
					bigFilePath += shortenedPath;
				}
				//after breaking off all the folders and there was NO room left for the:
				//"last" folder and the file name (may be -1 (not found) or some folder with no room for it)
				else
				{
					bigFilePath += "...";
				}


				//always adding the goofy, needed, separator
				bigFilePath += @"\";
			}

			bigFilePath += fileName;
			shortenedFileName = bigFilePath;
			return shortenedFileName;
		}

        public static string FormatCompanyFileStatusString(string fileName)
        {
            string completeName = String.Empty;
            // Names longer than 260 characters are cut to 257 characters plus "...", for 260 in
            // total.
            if (fileName.Length > 260)
            {
                completeName = fileName.Substring(0, 257) + "...";
            }
            else
            {
                completeName = fileName;
            }
            return completeName;
        }

        public static string FormatCityProvince(string city, string province)
        {
            if (city.Length > 0)
            {
                if (province.Length > 0)
                {
                    return (city + ", " + province);
                }
                return (city);
            }
            return (province);
        }

        public static string FormatCountryPostal(string country, string postal)
        {
            if (country.Length > 0)
            {
                return (country + " " + FormatPost(postal));
            }
            return (FormatPost(postal));
        }

		// This is being used in Reports and Journals to display a formatted Address,
		// Specifically not used in the Modify Address area of the ADDRESS panel class.
		public static string[] FormatAddresslines(IAddress address, bool includeContact)
		{
			// There are five fixed slots, and unused ones stay empty. The most a caller can fill
			// is contact, two street lines, city/province and country/postal, which is exactly
			// five.
			string[] outlines = 
				new string[]{ "", "", "", "", ""};

			// startline is the first line to print
			int startline = 0;

			if (includeContact && address.Contact.Length > 0)
			{
				// copy contact line into adresslines array
				outlines[startline++] = address.Contact;
			}

			// copy address line 1 into adresslines array
			outlines[startline++]= (address.Street1.Length > 0) ? address.Street1 : " ";

			if (address.Street2.Length > 0)
			{
				// copy address line 2 into adresslines array
				outlines[startline++]= address.Street2;
			}

			string cityprov = FormatCityProvince(address.City, address.ProvState);

			if (cityprov.Length > 0)
			{
				outlines[startline++] = cityprov;
			}

			// The country/postal line is always written in the next slot, even if it is empty.
			outlines[startline] =FormatCountryPostal(address.Country, address.PostalZip);

			// return the address lines
			return outlines;
		}
    }
}
