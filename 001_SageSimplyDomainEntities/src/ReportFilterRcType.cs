using System;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
    using DataTypes = Sage.Simply.DataTypes;
    ///<summary>
    /// RC type represents values that are of type RC 
    /// this class defines the system behaviour required for a 
    /// filter that uses RC (i.e. is a RC type filter)
    /// 
    /// NB: RC names need to be passed to constructor!
    /// 
    /// Note: Accepted criteria is equals/notequals
    /// </summary> 
    public class ReportFilterRcType : ReportFilterStringType
    {

        /// <summary>
        /// The valid RC types that this should be compared against
        /// </summary>
        private IBasicList m_validRcNames;


        /// <summary>
        /// Constructor which passes the valid RC names and sets the specialised filter type for
        /// clarity and speed.
        /// </summary>
        public ReportFilterRcType():
            base()
        {
        }

        /// <summary>
        /// The list given here is the only source for ValidateText; the parameterless constructor
        /// leaves it null and does not set the RC filter type.
        /// </summary>
        public ReportFilterRcType(IBasicList validRcNames)
            : base()
        {
            m_validRcNames = validRcNames;
            m_typeEnum = FilterValueType.RCType;
        }
        
        
        /// <summary>
        /// Validates the criteria for a RC type filter
        /// 
        /// RC only supports equals/not equals 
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
            // Only equals and not equals make sense for a fixed set of names, so any other
            // criteria warns with ERR_JUSTEQUIVTYPE.
            if (criteria != DataTypes.FilterMatchingCriteria.Equal &&
                criteria != DataTypes.FilterMatchingCriteria.NotEqual)
            { 
                ShowWarning("ERR_JUSTEQUIVTYPE");
                return false;
            }          
            return true;
        }
        
        /// <summary>
        /// Ensures the entered text can be mapped to a valid RC type
        /// 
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
        /// to a valid RC name
        /// </returns>
        public override bool ValidateText(string enteredText, DataTypes.FilterMatchingCriteria criteria)
        {
            if (!IsValidRcType(enteredText))
            {
                ShowWarning("ERR_NOTRCTYPE");
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// is this a valid RC type
        /// </summary>
        private bool IsValidRcType(string enteredText)
        {
            // The entry is trimmed and lowered before the lookup, so the list must hold lower-case
            // names for a match; a null list makes this throw.
            return m_validRcNames.Contains(enteredText.Trim().ToLower());
        }

    }
}
