using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities 
{
    using DataTypes = Sage.Simply.DataTypes;
    ///<summary>
    /// Bool type represents values that are either true or false
    /// this class defines the system behaviour required for a 
    /// filter that uses bool (i.e. is a bool type filter)
    /// 
    /// Note: Accepted criteria is equals/notequals/contains
    /// </summary> 
    public class ReportFilterBoolType : ReportFilterType
    {
        /// <summary>
        /// Constructor which sets the specialised filter type for
        /// clarity and speed.
        /// </summary>
        public ReportFilterBoolType():
            base()
        {
            // Set after the base constructor so this type reports itself as a bool filter.
            m_typeEnum = DataTypes.FilterValueType.Bool;
        }
        
        /// <summary>
        /// Overrides the default behaviour to build a bool filter.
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
            // The SQL text for bool values is built by the data service, so how yes/no maps to
            // stored values is decided there.
            return DataAccess.Reports.FilterTypeDataService.GetBoolFilterString(criteria, fieldSQL, Operator, val);
        }

        /// <summary>
        /// Validates the criteria for a bool type filter
        /// requires equal/ not equal/ contains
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
            // Any criteria outside equals, not equals and contains warns with ERR_BOOLTYPE and is
            // rejected; nothing else in this method changes state.
            if (criteria != DataTypes.FilterMatchingCriteria.Equal &&
                criteria != DataTypes.FilterMatchingCriteria.NotEqual &&
                criteria != DataTypes.FilterMatchingCriteria.Contains)
            {
                ShowWarning("ERR_BOOLTYPE");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ensures the entered text can be converted to a boolean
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
        /// to a bool or not.
        /// </returns>
        public override bool ValidateText(string enteredText, DataTypes.FilterMatchingCriteria criteria)
        {
            // A failed check shows the warning before returning false, so callers need not warn
            // again.
            if (!IsValidBoolean(enteredText))
            {
                ShowWarning("ERR_NOTBOOL");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Is the string a valid boolean, i.e. the localised "yes" or "no"
        /// </summary>
        private bool IsValidBoolean(string enteredText)
        {
            // The yes and no strings come from the localised resources, so the accepted input
            // follows the user's language; the comparison ignores case but not surrounding spaces.
            string strYes = SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_YES");
            string strNo = SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_NO");
            // An input of " yes" with a leading space fails here, unlike the cheque and RC checks,
            // which trim first.
            if (enteredText.ToLower() == strYes.ToLower() || enteredText.ToLower() == strNo.ToLower())
            {
                return true;
            }

            return false;
        }

    }
}
