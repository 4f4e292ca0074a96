/*
 * Static validation helpers for the SDK wrappers: a 1-based line-range test for lists, a
 * digit-count check for doubles and a string length check. Both check methods report a failure by
 * throwing InvalidEntryException with the limit in the message.
 */
namespace SimplySDK.Support
{
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.Simply.Common;
    using Sage.Simply.Domain.Entities.Support;
    using Sage.Simply.DataTypes;
    using Sage.Simply.Domain.Entities;
    using Simply.ConnectionManagerService;
    using Simply.Domain.Utility;
    using System;
    using System.Globalization;

    internal class MiscStuff
    {
        public static bool LineNotInRange(IBasicList col, int lineNum)
        {
            //Make sure that the lineNum doesn't go too big for our list (it can't also go too small)
            if (lineNum < 1 || lineNum > col.Count)
            {
                return true;
            }
            return false;
        }

        public static void VerifyDoubleValue(double value, int maxInteger, int maxDecimals)
        {
            // Formats the absolute value with the invariant culture, so the decimal point is
            // always '.' and the sign never counts as a digit.
            string printValue = Math.Abs(value).ToString(CultureInfo.InvariantCulture.NumberFormat);

            //Check to see if scientifc notation was being used for the double that was entered
            if (printValue.Contains("E"))
            {
                // For maxInteger 9 and maxDecimals 4 the ceiling is 10^9 - 10^-4 = 999999999.9999.
                double maxValue = Math.Pow(10, Math.Abs(maxInteger)) - Math.Pow(10, Math.Abs(maxDecimals) * -1);

                if (Math.Abs(value) > maxValue)
                    throw new InvalidEntryException(String.Format("The value you are attempting to set for this field is invalid. The maximum number of non-decimal digits allowed is {0}", maxInteger));

                string[] printValueArray = printValue.Split('E');
                // The part after 'E' is the exponent: 1E-05 gives -5.
                int powerOfTen = Convert.ToInt32(printValueArray[1]);

                // Negative exponents beyond maxDecimals are rejected, so 1E-05 fails with 4
                // decimals; positive exponents are covered only by the ceiling check.
                if (powerOfTen < 0 && Math.Abs(powerOfTen) > maxDecimals)
                    throw new InvalidEntryException(String.Format("The value you are attempting to set for this field is invalid.  The maximum number of decimals allowed is {0}", maxDecimals));
            }
            else
            {
                // In plain form, 12345.678 splits into 12345 and 678, giving 5 integer digits and
                // 3 decimals to compare with the limits.
                string[] integerPlaces = printValue.Split('.');

                //Check to see if there are non-decimal digits in the entry
                if (integerPlaces.Length >= 1 && integerPlaces[0].Length > maxInteger)
                    throw new InvalidEntryException(String.Format("The value you are attempting to set for this field is invalid. The maximum number of non-decimal digits allowed is {0}", maxInteger));

                //Check to see if there's some decimals
                if( integerPlaces.Length >= 2 && integerPlaces[1].Length > maxDecimals) 
                    throw new InvalidEntryException(String.Format("The value you are attempting to set for this field is invalid.  The maximum number of decimals allowed is {0}", maxDecimals));

            }
        }

        public static void VerifyStringLength(string value, int maxLength)
        {
            // Only the character count is compared, so a string exactly maxLength long passes.
            if (value.Length > maxLength)
                throw new InvalidEntryException(String.Format("The string entered is too long. It must not be longer than {0} characters.", maxLength));
        }

    }
}
