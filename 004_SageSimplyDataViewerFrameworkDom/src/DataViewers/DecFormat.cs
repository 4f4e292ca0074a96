using System;
using System.Drawing;
using ds = Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    /// <summary>
    /// Turns doubles into display text with a set number of decimals, separators, trailing-zero
    /// trimming, a negative style and an optional postfix.
    /// </summary>
    public class DecFormat : ICloneable
    {
        string m_zeroString = null;
        short m_numDecs = 2;
        short m_trailingZeros = 2;
        char m_thouSep = ',';
        char m_decSep = '.';
        NEGFORMAT m_negFormat = NEGFORMAT.BRACKETS;
        // this is used to tack a percent
        // sign on to the end of the value string once
        // it has been completely formatted.
        string m_postFix = null;
        Color m_positiveColor = Color.Black;
        Color m_negativeColor = Color.Black;

        public DecFormat()
        {
        }

        public DecFormat(DecFormat decFormat)
        {
            m_numDecs = decFormat.NumDecs;
            m_trailingZeros = decFormat.TrailingZeros;
            m_thouSep = decFormat.ThousandSeparator;
            m_decSep = decFormat.DecimalSeparator;
            m_negFormat = decFormat.NegativeFormat;
            m_positiveColor = decFormat.PositiveColor;
            m_negativeColor = decFormat.NegativeColor;
            m_zeroString = decFormat.ZeroString;
        }

        public DecFormat(short numDecs, char thouSep,
            char decSep, NEGFORMAT negFormat)
        {
            m_numDecs = numDecs;
            // Setting NumDecs also resets TrailingZeros, so trailing zeros are kept unless
            // TrailingZeros is set afterwards.
            m_trailingZeros = numDecs;
            m_thouSep = thouSep;
            m_decSep = decSep;
            m_negFormat = negFormat;
        }

        public short NumDecs
        {
            get { return m_numDecs; }
            set { m_numDecs = value; m_trailingZeros = value; }
        }

        public short TrailingZeros
        {
            get { return m_trailingZeros; }
            set { m_trailingZeros = value; }
        }

        public char DecimalSeparator
        {
            get { return m_decSep; }
            set { m_decSep = value; }
        }

        public char ThousandSeparator
        {
            get { return m_thouSep; }
            set { m_thouSep = value; }
        }

        public NEGFORMAT NegativeFormat
        {
            get { return m_negFormat; }
            set { m_negFormat = value; }
        }

        public Color PositiveColor
        {
            get { return m_positiveColor; }
            set { m_positiveColor = value; }
        }

        public Color NegativeColor
        {
            get { return m_negativeColor; }
            set { m_negativeColor = value; }
        }

        public string ZeroString
        {
            get { return m_zeroString; }
            set { m_zeroString = value; }
        }

        public string Postfix
        {
            get {return m_postFix;}
            set {m_postFix = value;}
        }

        public virtual double Round( double value )
        {
            return Math.Round( value, NumDecs );
        }

    public virtual string DoubleToString(double dblValue)
        {
            // Uses Math.Round's default banker's rounding, so 0.125 at two decimals becomes 0.12.
            double value = Round(dblValue);

            // The zero string is checked after rounding, so for example -0.004 at two decimals
            // prints as the zero string.
            if ((value == 0) && m_zeroString != null) // use if not null value.
            {
                return m_zeroString;
            }
            else
            {
                // Make sure that the value is positive
                double positiveValue = (value < 0.0) ? -1.0 * value : value;

                // This is a little wild and wooly but to avoid floating point round
                // off the value is first multiplied by a power of 10 times the desired
                // number of decimal places.  (i.e. a number with two decimal places is
                // multiplied by 100).  Then the float value is truncated to eliminate the
                // decimal point.
                positiveValue *= Math.Pow(10, NumDecs);

                // Cutting the string off at the decimal point truncates
                // the value, i.e. rounds down.  This is all we need.
                string str = positiveValue.ToString();

                int decLocation = str.IndexOf(".");
                if (decLocation > 0)
                {
                    str = str.Substring(0, decLocation );
                }

                // Format the whole number string with the decimal point and other separators.
                FormatFloatStr(ref str);

                // The sign is tested on the unrounded input, so a value that rounds to zero can
                // still be drawn as negative when there is no zero string.
                if (dblValue < 0)
                {
                    str = FormatNegative(str);
                }
                if (m_postFix != null)
                {
                    str += m_postFix;
                }
                return str;
            }
        }

        public string FormatNegative(string value)
        {
            switch (NegativeFormat)
            {
                case NEGFORMAT.MINUSBEFORE:
                    value = "-" + value;
                    break;
                case NEGFORMAT.MINUSAFTER:
                    value = value + "-";
                    break;
                case NEGFORMAT.BRACKETS:
                    value = "(" + value + ")";
                    break;
                default:
                    value = "-" + value;
                    break;
            }
            return value;
        }

        protected void FormatFloatStr(ref string str)
        {
            // Add leading zeros if we need to.
            int extraZeros = NumDecs - str.Length + 1;
            for (int i = 0; i < extraZeros; ++i)
            {
                str = str.Insert(0, "0");
            }

            // Insert the decimal point.
            int decPoint = str.Length - NumDecs;
            if (NumDecs > 0)
            {
                str = str.Insert(decPoint, DecimalSeparator.ToString());
            }
            int index;
            bool done;
            // Remove any trailing zeros.
            if (TrailingZeros < NumDecs && NumDecs > 0 && TrailingZeros >= 0)
            {
                index = str.Length - 1;
                done = false;
                // Trailing zeros are removed only down to the TrailingZeros digit count. A
                // separator left dangling is then dropped.
                while (!done && index != (decPoint + TrailingZeros))
                {
                    if (str[index] == '0')
                    {
                        str = str.Remove(index);
                        index--;
                    }
                    else
                    {
                        done = true;
                    }
                }
                if (str[str.Length - 1] == DecimalSeparator)
                {
                    str = str.Substring(0,str.Length - 1);
                }
            }

            // Add thousand separators if necessary
            if (ThousandSeparator != '\0')
            {
                // decPoint is still the position from before the separator was inserted, so groups
                // of three are counted back from the decimal point. For example, "1234567.00"
                // becomes "1,234,567.00".
                decPoint = decPoint - 3;
                while (decPoint > 0)
                {
                    str = str.Insert(decPoint, ThousandSeparator.ToString());
                    decPoint = decPoint - 3;
                }
            }
        }

        #region IClonable Members

        /// <summary>
        /// Create a clone of DecimalFormat.
        /// </summary>
        /// <returns>The clone object.</returns>
        public object Clone()
        {
            DecFormat result = new DecFormat(NumDecs, ThousandSeparator, DecimalSeparator, NegativeFormat);
            result.NegativeColor = NegativeColor;
            result.PositiveColor = PositiveColor;
            result.TrailingZeros = TrailingZeros;
            result.ZeroString = ZeroString;
            result.Postfix = Postfix;
            return result;
        }

        #endregion

        public enum NEGFORMAT
        {
            MINUSBEFORE,
            MINUSAFTER,
            BRACKETS
        }
        
    }

}
