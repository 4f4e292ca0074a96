/*
 * Base for social numbers that are always stored formatted. Assigning NumberString strips the
 * value to digits. It then inserts a space after the third digit and another at the position a
 * subclass sets through lastSpacePos, so that position has to be set before the number is
 * assigned.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain
{
    public abstract class SocialNumber
    {        
        public const short MAXLENGTH = 25;

        #region Private members
        string m_socialNumber;
        /// <summary>
        /// Set by subclasses through lastSpacePos before NumberString is assigned.
        /// </summary>
        short m_lastSpacePos;        
        #endregion

        /// <summary>
        /// Control characters pass as well as spaces and digits.
        /// </summary>
        public static bool bValidChar(char inputChar)
        {
            return ( ' ' == inputChar ||
                char.IsDigit(inputChar) ||
                char.IsControl(inputChar));
        }

        public string NumberString
        {
            get
            {
                return m_socialNumber;
            }
            set
            {
                m_socialNumber = value;
                FormatSocialNumber();
            }
        }

        protected short lastSpacePos
        {
            set
            {
                m_lastSpacePos = value;
            }
        }

        private void FormatSocialNumber()
        {
            // remove the space and '-' first
            m_socialNumber = Sage.Simply.Domain.Entities.Support.SimplyFormat.FormatDigits(m_socialNumber);
            // Insert positions count the space already added; with lastSpacePos 7, digits
            // 123456789 become "123 456789" and then "123 456 789".
            if( m_socialNumber.Length > 3 )
            {
                m_socialNumber = m_socialNumber.Insert(3, " ");
            }
            // Strings too short for the position get no second space, so five digits give "123
            // 45".
            if( m_socialNumber.Length > m_lastSpacePos )
            {
                m_socialNumber = m_socialNumber.Insert(m_lastSpacePos, " ");
            }
        }        
    }
}
