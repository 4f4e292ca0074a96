using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Support
{
    /// <summary>
    /// Validator:  
    ///             Provides an internal interface for controlling keyboard input
    ///             Includes some visual display methods
    ///
    /// </summary>
    /// 

    public class Validator
    {
        /// <summary>
        /// Most whole-number digits allowed. The literal 9 in the checks below uses the same limit.
        /// </summary>
        public const short MAXDIGITS = 9;

        public Validator() { }

        /// <summary>
        /// Methods intendend to be used by SageNumericTextBox
        /// Used in long-handed event handling
        /// </summary>
        /// 
        /// Note: Always check the max number allowed first
        public static bool bInvalidToDelete(string textNum, short nNumDecs, int iSelBegin, int iSelLength)
        {
            int iDecSeparator = DecimalPosition(textNum);

            if (iSelBegin <= iDecSeparator && iSelBegin + iSelLength > iDecSeparator)
                if (NumberDigits(textNum) - (iSelLength - 1) > 9)
                {

                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.LanguageStringAlert, "Error", "NODELSECT"));
                    return true;
                }

            return false;
        }

        public static bool InvalidExchRateInput(char charInput, string textNum, short nNumDecs, int iSelBegin, int iSelLength)
        {
            // Exchange rates can't be negative; every other rule is the same as for decimal input.
            if (IsMinusSign(charInput))
                // no minus signs allowed
                return true;
            return IsInvalidDecimalInput(charInput, textNum, nNumDecs, iSelBegin, iSelLength);
        }

        /// <summary>
        /// Checks a keystroke in a decimal number box.
        /// </summary>
        /// <param name="nNumDecs">the number of decimal places</param>
        public static bool IsInvalidDecimalInput(char charInput, string textNum, short nNumDecs, int iSelBegin, int iSelLength)
        {
            // Only digits, control characters, the home-currency separator and the minus sign get
            // past this point.
            if (!Char.IsDigit(charInput) && !Char.IsControl(charInput) && !IsDecimalSep(charInput) &&
                !IsMinusSign(charInput))
                return true;

            bool bSelectedNothing = (0 == iSelLength);
            int iDecSep = DecimalPosition(textNum);

            if (decimalSep() == charInput)
            {
                // A second separator is refused unless the selection covers the existing one, so
                // it replaces it.
                if (iDecSep >= 0 && bSelectedNothing != false || 
                    iDecSep >= 0 && (iDecSep < iSelBegin || iDecSep >= iSelBegin + iSelLength))
                    return true;
            }
            if (IsDecimalSep(charInput))
            {
                // A separator may not go at or before the minus sign. With no minus, IndexOf gives
                // -1 and this never fires.
                if (bSelectedNothing && iSelBegin <= textNum.IndexOf('-'))
                    return true;
            }

            // With 2 decimals, a digit typed after "1.25" is refused. A separator is refused where
            // more than 2 characters would follow it.
            if (Char.IsDigit(charInput) && iDecSep >= 0 && bSelectedNothing != false && iSelBegin > iDecSep &&
                (short)(textNum.Length - iDecSep) > nNumDecs || IsDecimalSep(charInput) && (short)(textNum.Length - (iSelBegin + iSelLength)) > nNumDecs)
                return true;

            if (IsMinusSign(charInput))
            {
                // A minus is accepted only at position 0.
                if (iSelBegin != 0 || textNum.IndexOf('-') > iSelBegin + iSelLength)
                    return true;
            }

            // Whole part already at MAXDIGITS digits, with a digit typed into it and nothing
            // selected. A leading minus is not counted as a digit.
            if ((MAXDIGITS + NumDigitsRightDecimal(textNum)) <= NumberDigits(textNum) && Char.IsDigit(charInput))
                if(bSelectedNothing)
                    if (iDecSep < 0 || iSelBegin <= iDecSep)
                      return true;

            // Replacing a selection that spans the separator with a digit: the remaining digits
            // plus the new one must not exceed 9.
            if (Char.IsDigit(charInput) && !bSelectedNothing && iSelBegin <= iDecSep && iSelBegin + iSelLength > iDecSep)
                if(NumberDigits(textNum) - (iSelLength - 1) + 1 > 9)
                {

                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.LanguageStringAlert, "Error", "NOREPSECT"));
                    return true;
                }

            // Backspace right after the separator would delete it and merge the decimals into the
            // whole part.
            if (IsBackKey(charInput) && iDecSep >= 0 && iSelLength == 0 && NumberDigits(textNum) > 9 && iSelBegin == (iDecSep + 1))
            {

                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.LanguageStringAlert, "Error", "NODELDEC"));
                return true;
            }

            return false;
        }


        /// <summary>
        /// Checks numeric data only for the max length of the text box.
        /// Allows deleting numbers.
        /// Works well as a code reference to the old C++ version for a number box (e.g. Fax Number)
        /// </summary>
        /// <param name="charInput"></param>
        /// <param name="textNum"></param>
        /// <param name="iSelLength"></param>
        /// <param name="maxLength"></param>
        /// <returns>true if input is invalid</returns>
        public static bool bInvalidNumberInput(char charInput, string textNum, int iSelLength, int maxLength)
        {
            // Control characters always pass, so deleting is never blocked. A digit is accepted
            // only below maxLength or when it replaces a selection.
            if (!Char.IsDigit(charInput) && !Char.IsControl(charInput))
                return true;

            // here if input was a digit and text has maximum number of chars allowed , and nothing has been selected
            //  we can't add another digit since it's already at max length, so if we haven't selected any text
            //  to be removed we cannot add another digit.
            if (Char.IsDigit(charInput) && textNum.Length >= maxLength && iSelLength == 0)
                return true;

            return false;
        }

        #region Private helper methods
        // return the number of digits on the left side of a decimal
        private static int NumDigitsLeftDecimal(string textNum)
        {
            int iDecimalPosition = DecimalPosition(textNum);
            int iNumDigits = iDecimalPosition >= 0 ? iDecimalPosition : textNum.Length;

            // account for a minus sign
            if (textNum.Length > 0 && IsMinusSign(textNum.ToCharArray()[0]))
                --iNumDigits;

            return iNumDigits;
        }

        private static int NumDigitsRightDecimal(string textNum)
        {
            int iDecimalPosition = DecimalPosition(textNum);

            if (iDecimalPosition < 0)
                return 0;

            // Characters after the separator. "1.25" gives 2.
            return textNum.Length - iDecimalPosition - 1;
        }

        //Total number of digits on the left and right of a decimal
        private static int NumberDigits(string textNum)
        {
            return NumDigitsLeftDecimal(textNum) + NumDigitsRightDecimal(textNum);
        }

        /// <summary>
        /// Gets the position of the decimal character in the string.  Returns -1 if no
        /// decimal character is found.
        /// </summary>
        private static int DecimalPosition(string textNum)
        {
            return textNum.IndexOf(Validator.decimalSep());
        }

        private static bool IsBackKey(char character)
        {
            // can't use keys at this level
            return (8 == character);
        }

        private static bool IsMinusSign(char character)
        {
            return ('-' == character);
        }

        private static bool IsDecimalSep(char character)
        {
            return character == Validator.decimalSep();
        }

        public static char decimalSep()
        {
            // Read on every call, so it always follows the current home currency.
            return Currencies.Instance.GetHomeCurrency().DecSep;
        }
        #endregion
    }
}
