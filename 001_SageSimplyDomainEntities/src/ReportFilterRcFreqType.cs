using System;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
    using DataTypes = Sage.Simply.DataTypes;
    /// <summary>
    /// Rc Freq type represents values that are of Rc freq 
    /// (i.e. daily/weekly etc)
    /// this class defines the system behaviour required for a 
    /// filter that uses RC Freqs(i.e. is a freq type filter)
    /// 
    /// Note: accepted criteria is equals/notequals
    /// </summary> 
    public class ReportFilterRcFreqType : ReportFilterNumericType
    {
        /// <summary>
        /// Constructor which sets the specialised filter type for
        /// clarity and speed.
        /// </summary>
        public ReportFilterRcFreqType()
            : base()
        {
            m_typeEnum = DataTypes.FilterValueType.RCFrequency;
        }        
        
        /// <summary>
        /// Validates the criteria for a rc frequency type filter
        /// 
        /// only equals/not equals are allowed
        /// </summary>
        /// <param name="criteria" type="DataTypes.FilterMatchingCriteria">
        /// <para>
        /// The criteria to be validated
        /// </para>
        /// </param>
        /// <returns>
        /// True/False indicating whether the criteria is 
        /// acceptable or not
        /// </returns>
        public override bool ValidateCriteria(DataTypes.FilterMatchingCriteria criteria)
        {
            // A frequency is a fixed choice, so only equals and not equals are allowed.
            if (criteria != DataTypes.FilterMatchingCriteria.Equal &&
                criteria != DataTypes.FilterMatchingCriteria.NotEqual)
            {
                ShowWarning("ERR_JUSTEQUIVTYPE");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ensures the entered text can be converted to a known rc frequency 
        /// 
        /// If not, this method warns the user that there is a problem
        /// </summary>
        /// <param name="enteredText" type="string">
        /// <para>
        /// The string to validate
        /// </para>
        /// </param>
        /// <param name="criteria" type="DataTypes.FilterMatchingCriteria">
        /// <para>
        /// The nature of the filter that the user is defining
        /// i.e. contains/equals etc
        /// </para>
        /// </param>
        /// <returns>
        /// True/False indicating whether the input text can be converted 
        /// to a valid rc freq or not.
        /// </returns>
        public override bool ValidateText(string enteredText, DataTypes.FilterMatchingCriteria criteria)
        {
            if (!IsValidRcFreq(enteredText))
            {
                ShowWarning("ERR_NOTRCFREQ");
                return false;
            }
            return true;
        }
       
        /// <summary>
        /// Converts the int value into a string in the correct format.
        /// This abstracts this method out of the FormatText() method,
        /// allows us to use fewer switch statements, etc. and less repetitive
        /// code
        /// </summary>
        /// <param name="storedString">The value to convert</param>
        /// <returns>The correctly formatted RcFrequency as a string</returns>
        internal override string StoredToDisplay(string storedString)
        {
            // we know it is a number, we just saved it.
            try
            {
                // check it exists and has one of the RcFrequency objects
                short freqValue = Convert.ToInt16(storedString);
                // Only numbers that are defined frequency values are turned into text; any other
                // number, or text that does not convert to a short, is returned unchanged.
                if (Enum.IsDefined(typeof(RC_FREQUENCY_TYPES), freqValue))
                {
                    RcFrequency rcFreq = RcFrequency.Create((RC_FREQUENCY_TYPES)(freqValue));
                    if (rcFreq != null)
                    {
                        return rcFreq.GetFrequencyString();
                    }
                    return storedString;
                }
                return storedString;
            }
            catch
            {
                return storedString;
            }
        }

        /// <summary>
        /// Converts the displayed frequency description into its numeric value
        /// for storage in the xml.
        /// </summary>
        /// <param name="displayString">The frequency description</param>
        /// <returns>The numeric value as a string, or the input if it is no known frequency</returns>
        internal override string DisplayToStored(string displayString)
        {
            // we can do it here, as it's only a few lines of non repetitive code
            short freqValue = (short)(RcFrequency.DescriptionToEnum(displayString));
            // When the description is not known, the converted value is undefined and the original
            // text is stored instead of a number.
            if (Enum.IsDefined(typeof(RC_FREQUENCY_TYPES), freqValue))
            {
                // A recognised description is stored as its numeric value, the same form
                // StoredToDisplay reads back.
                return freqValue.ToString();
            }
            return displayString;
        }

        /// <summary>
        /// Checks the string to see if it maps to a known rcfreq enum.
        /// I.e. one of the RC frequency descriptions
        /// </summary>
        /// <param name="enteredText">The RC freq</param>
        /// <returns>Whether it was one of the valid descriptions</returns>
        private bool IsValidRcFreq(string enteredText)
        {
            // Every defined frequency is checked by its display string, so adding an enum value
            // adds a new accepted entry without further changes.
            foreach (RC_FREQUENCY_TYPES freqType in Enum.GetValues(typeof(RC_FREQUENCY_TYPES)))
            {
                // Entry is trimmed and compared without case, against the same strings
                // StoredToDisplay produces.
                if (RcFrequency.Create(freqType).GetFrequencyString().ToLower().Equals(enteredText.Trim().ToLower()))
                {
                     return true;
                }
            }
            return false;
        }
    }
}
