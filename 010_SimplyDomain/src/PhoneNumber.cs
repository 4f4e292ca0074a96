using Sage.Simply.Domain.Entities.Support;

using Sage.DALRONO.RALNONO.Framework.Common;

namespace Simply.Domain
{
    /// <summary>
    /// Class that performs validation on phone numbers
    /// </summary>
    public class PhoneNumber
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PhoneNumber()
        { }

        /// <summary>
        ///The maximum length of the phone string.
        ///Including the dash, parens, and space
        /// </summary>
        public const short MAXLENGTH = 25;

        /// <summary>
        /// Text string associated with phone number
        /// </summary>
        private string m_phoneNumber;

        /// <summary>
        /// Accessor for the text string associated with the phone number
        /// </summary>
        public string PhoneNumberStr
        {
            get
            {
                return m_phoneNumber;
            }
            set
            {
                m_phoneNumber = value;
                FormatPhone();
            }
        }

        /// <summary>
        /// This puts the phone number in the bank edit phone format
        /// </summary>
        private void FormatPhone()
        {
            string phone = SimplyFormat.FormatDigits(m_phoneNumber);

            m_phoneNumber = phone;

            if (phone.Length < 7 || phone.Length > 10)
                return;

            m_phoneNumber = phone.Insert(phone.Length - 4, "-");

            if (7 == phone.Length)
                return;

            // The offsets count from the end of the already-formatted string: 8 back from the end
            // is before the exchange, and 9 back, taken after the space is added, is before that
            // space.
            m_phoneNumber = m_phoneNumber.Insert(m_phoneNumber.Length - 8, " ");

            if (8 == phone.Length)
                return;

            m_phoneNumber = m_phoneNumber.Insert(m_phoneNumber.Length - 9, ")");
            m_phoneNumber = m_phoneNumber.Insert(0, "(");
        }

        /// <summary>
        /// Checks to see if a character is valid for phone editing.
        /// </summary>
        /// <param name="inputChar">The char to check</param>
        /// <returns>true if valid for editing, false otherwise</returns>
        public static bool ValidChar(char inputChar)
        {
            if (inputChar == '(' ||
                inputChar == ')' ||
                inputChar == '-' ||
                inputChar == ' ' ||
                char.IsDigit(inputChar) ||
                char.IsControl(inputChar) )
            {
                return true;
            }

            return false;
        }
    }   // end class PhoneNumber
}
