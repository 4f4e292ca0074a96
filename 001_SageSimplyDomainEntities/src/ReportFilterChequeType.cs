using System;
using System.Text;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    using DataTypes = Sage.Simply.DataTypes;
    /// <summary>
    /// Cheque type represents values that are of type ChequeType
    /// i.e. Payment or Payroll
    /// this class defines the system behaviour required for a 
    /// filter that uses ChequeType (i.e. is a ChequeType type filter)
    /// 
    /// Note: Accepted criteria is equals/notequals/startswith
    /// </summary> 
    
    public class ReportFilterChequeType: ReportFilterType
    {
        
        /// <summary>
        /// Constructor which sets the specialised filter type for
        /// clarity and speed.
        /// </summary>
        public ReportFilterChequeType():
            base()
        {
            m_typeEnum = DataTypes.FilterValueType.ChequeType;
        }

        /// <summary>
        /// Overrides the default behaviour to build a ChequeType filter.
        /// Note: this is so it can be stored as an int
        /// </summary>
        /// <param name="criteria" type="FilterMatchingCriteria">
        /// <para>
        /// Indicates which operator to build the filter string with
        /// </para>
        /// </param>
        /// <param name="fieldSQL" type="string">
        /// <para>
        /// The sql of the field being filtered
        /// </para>
        /// </param>
        /// <param name="Operator" type="string">
        /// <para>
        /// The operator which will be used for the filter
        /// i.e. "=" or "LIKE"
        /// </para>
        /// </param>
        /// <param name="val" type="string">
        /// <para>
        /// The value to filter by
        /// </para>
        /// </param>
        /// <returns>
        /// The new filter string
        /// </returns>
        public override string BuildFilterString(Sage.Simply.Common.Interfaces.IFilterCriteria criteria, string fieldSQL, string Operator, string val)
        {
            // Building is left to the data service so the cheque kind can be stored as an int
            // rather than its display name.
            return DataAccess.Reports.FilterTypeDataService.GetChequeTypeFilterString(criteria, fieldSQL, Operator, val);
        }
        
        /// <summary>
        /// Validates the criteria for a ChequeType filter: equal/not equal/startswith
        /// System should warn user that no other operator is valid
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
            // Only StartsWith, equals and not equals are allowed; anything else warns with
            // ERR_EQUIVTYPE.
            if (criteria != DataTypes.FilterMatchingCriteria.Starts && 
                criteria != DataTypes.FilterMatchingCriteria.Equal &&
                criteria != DataTypes.FilterMatchingCriteria.NotEqual)
            {
                ShowWarning("ERR_EQUIVTYPE");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ensures the entered text in one of the valid cheque types
        /// 
        /// If not, this method indicates there is a 
        /// problem and warns the user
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
        /// to a ChequeType or not.
        /// </returns>
        public override bool ValidateText(string enteredText, DataTypes.FilterMatchingCriteria criteria)
        {
            if(!IsValidChqType(enteredText))
            {
                ShowWarning("ERR_NOTCHQTYPE");
                return false;
            }
            return true;
        }

        public override string FormatText(string enteredText, DataTypes.FilterMatchingCriteria criteria)
        {
            if (criteria == DataTypes.FilterMatchingCriteria.Starts)
            {
                string strPayment = SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_PAYMENT");
                string strPayroll = SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_PAYROLL");
                // A StartsWith entry is expanded to the full localised name; when a prefix matches
                // both names, payment wins because it is tested first. An empty or blank entry
                // matches payment.
                if (strPayment.ToLower().StartsWith(enteredText.Trim().ToLower()))
                {
                    return strPayment;
                }
                else if (strPayroll.ToLower().StartsWith(enteredText.Trim().ToLower()))
                {
                    return strPayroll;
                }
            }
            // With any other criteria, or when no name matches, the text is kept as typed.
            return enteredText;
        }

        /// <summary>
        /// Is the string one of the valid cheque types (the localised payment or payroll)
        /// </summary>
        private bool IsValidChqType(string enteredText)
        {
            string strPayment= SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_PAYMENT");
            string strPayroll = SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_PAYROLL");
            // Entry is trimmed and case is ignored, so " PAYROLL " is accepted; only the exact
            // localised payment or payroll name passes, not a prefix.
            if (strPayment.ToLower() == enteredText.Trim().ToLower() ||
                strPayroll.ToLower() == enteredText.Trim().ToLower())
            {
                return true;
            }

            return false;
        }

    }
}
