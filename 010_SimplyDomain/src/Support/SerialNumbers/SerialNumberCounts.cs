/*
 * Tracks how many serial numbers are required, entered and still remaining. The remaining count is
 * recomputed whenever the entered count changes through either update method.
 */
using System;

namespace Simply.Domain.Support.SerialNumbers
{
    public class SerialNumberCounts
    {
        private Int32 m_numRequired = 0;
        private Int32 m_numEntered = 0;
        private Int32 m_numRemaining = 0;

        public SerialNumberCounts()
        {
            NumberRequired = 0;
            NumberEntered = 0;
            NumberRemaining = 0;
        }

        public Int32 NumberRequired
        {
            get { return m_numRequired; }
            set { m_numRequired = value; }
        }

        public Int32 NumberEntered
        {
            get { return m_numEntered; }
            set { m_numEntered = value; }
        }

        /// <summary>
        /// Setting NumberRequired or NumberEntered directly does not refresh this value. Only
        /// SetQuantityEntered and UpdateNumberEntered recompute it.
        /// </summary>
        public Int32 NumberRemaining
        {
            get { return m_numRemaining; }
            set { m_numRemaining = value; }
        }

        /// <summary>
        /// Replaces the entered count. UpdateNumberEntered adds to the existing count instead, for
        /// example 3 then 2 gives 5.
        /// </summary>
        public void SetQuantityEntered(Int32 qty)
        {
            NumberEntered = qty;
            NumberRemaining = CalculateNumberRemaining(NumberRequired, NumberEntered);
        }

        public void UpdateNumberEntered(Int32 numEntered)
        {
            NumberEntered += numEntered;
            NumberRemaining = CalculateNumberRemaining(NumberRequired, NumberEntered);
        }

        /// <summary>
        /// Never negative: required 5 and entered 7 gives 0, not -2. Required 5 and entered 3 gives
        /// 2.
        /// </summary>
        private Int32 CalculateNumberRemaining(Int32 numRequired, Int32 numEntered)
        {
            Int32 numRemaining = numRequired - numEntered;
            if (numRemaining < 0)
            {
                numRemaining = 0;
            }
            return numRemaining;
        }
    }
}
