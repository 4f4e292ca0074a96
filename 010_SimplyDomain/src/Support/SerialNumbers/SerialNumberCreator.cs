/*
 * Builds a run of sequential serial-number strings from a prefix and a count. The first value is
 * the prefix, with "1" appended when it does not end in a digit. Each later value increments the
 * trailing digits while keeping their zero-padded width. Generation stops at the count or once a
 * value would exceed the maximum length. For example "SN" with count 3 gives SN1, SN2, SN3, and
 * "A09" gives A09, A10.
 */
using System;
using System.Collections.Generic;

namespace Simply.Domain.Support.SerialNumbers
{
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Collections;
    using Sage.Simply.Domain.Entities.Support;

    using Sage.Simply.DataAccess;
    using Sage.Simply.WebService;


    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.Simply.Common;


    using Simply.Domain.Journals.APARJournals;
    using Simply.Domain.Utility;

    public class SerialNumberCreator
    {
        #region class members
        /// <summary>
        /// This limit is also the MaxLength of the serial number grid column.
        /// </summary>
        private const int MAXSERIALNUMBERLEN = 52;
        private string m_prefix;
        private int m_count;
        #endregion

        public SerialNumberCreator(string prefix, int count)
        {
            m_prefix = prefix;
            m_count = count;
        }

        public static int MaxSerialNumberLength()
        {
            return MAXSERIALNUMBERLEN;
        }

        public List<string> CreateSerialNumbers()
        {
            List<string> newList = new List<string>();
            // A zero or negative count yields an empty list.
            if (SerialNumQuantity <= 0)
            {
                return newList;
            }

            newList = GenerateSerialNumbers();
            return newList;
        }

        protected string SerialNumPrefix
        {
            get { return m_prefix; }
            set { m_prefix = value; }
        }

        protected int SerialNumQuantity
        {
            get { return m_count; }
            set { m_count = value; }
        }

        private List<string> GenerateSerialNumbers()
        {
            string prefix = SerialNumPrefix;
            int length = SerialNumPrefix.Length;
            int stopCount = SerialNumQuantity;

            // An empty prefix starts at "1". A prefix ending in a non-digit at exactly the maximum
            // length yields only itself, since nothing can be appended. A prefix already longer
            // than the limit yields nothing at all.
            if (length > 0)
            {
                if (!Char.IsDigit(prefix, length - 1))
                {
                    if (length < MaxSerialNumberLength())
                    {
                        prefix += '1';
                    }
                    else
                    {
                        if (length == MaxSerialNumberLength())
                        {
                            stopCount = 1;
                        }
                    }
                }
            }
            else
            {
                prefix = "1";
            }

            List<string> newList = new List<string>();

            bool readyForIncrement = false;
            for (int index = 0; index < stopCount; index++)
            {
                // The increment is deferred to the next pass so that the seed itself is the first
                // value.
                if (readyForIncrement)
                {
                    prefix = IncrementSerialNumber(prefix);
                    readyForIncrement = false;
                }

                // Carrying past the padded width lengthens the value, so "X99" becomes "X100", and
                // the run stops once the length exceeds the limit.
                if (prefix.Length > MaxSerialNumberLength())
                {
                    break;
                }

                newList.Add(prefix);
                // prepare incrementing for use next time
                readyForIncrement = true;
            }

            return newList;
        }

        private string IncrementSerialNumber(string origSerialNum)
        {
            if (origSerialNum.Length <= 0)
            {
                return origSerialNum;
            }

            string strPart = string.Empty;
            string numPart = string.Empty;

            SplitStringIntoStringAndNumParts(origSerialNum, out strPart, out numPart);

            int number = 0;
            if (int.TryParse(numPart, out number))
            {
                number++;
            }

            // this is needed to create a string of the right length, with leading zeros if needed to pad
            string buildFormat = "D" + numPart.Length.ToString();
            // The format keeps the original digit count, so "009" becomes "010" under "D3".
            numPart = number.ToString(buildFormat);

            return strPart + numPart;
        }

        private void SplitStringIntoStringAndNumParts(string origString, out string strPart, out string numPart)
        {
            strPart = string.Empty;
            numPart = string.Empty;

            if (origString.Length <= 0)
            {
                return;
            }

            int length = origString.Length;
            int index = length - 1;
            // Scans back from the end past the digits; the index stops at the last non-digit or at
            // -1. "AB12" splits into "AB" and "12", and "123" splits into "" and "123".
            for (; index >= 0; --index)
            {
                // look from the end of the string to find the  point to split
                if (!Char.IsDigit(origString, index))
                {
                    break;
                }
            }

            strPart = origString.Substring(0, index + 1);
            numPart = origString.Substring(index + 1);
        }
    }
}
