using System;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities
{
    using DataTypes = Sage.Simply.DataTypes;
    /// <summary>
    /// Date type represents dates/or times
    /// this class defines the system behaviour required for a 
    /// filter that uses dates(i.e. is date type filter)
    /// 
    /// Note: Accepted criteria are Equals/LessThan/GreaterThan/NotEquals
    /// </summary> 
    public class ReportFilterDateType : ReportFilterType
    {
        /// <summary>
        /// Constructor which sets the specialised filter type for
        /// clarity and speed.
        /// </summary>
        public ReportFilterDateType():
            base()
        {
            m_typeEnum = DataTypes.FilterValueType.Date;
        }
        
        /// <summary>
        /// Overrides the default behaviour to build a date filter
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
            //the datetype will always provide a good date string (server should not fail)
            return(fieldSQL + Operator + "'" + (val == null ? val : val.Replace("'", "''")) + "'");
        }

        /// <summary>
        /// Validates the criteria for a date filter
        /// 
        /// by default: StartsWith isn't allowed, everything else should work
        /// (defers to the database to deal with the details)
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
            // Only StartsWith is refused; every other criteria is passed on to the database to
            // interpret against a date.
            if (criteria == DataTypes.FilterMatchingCriteria.Starts)
            {
                ShowWarning("ERR_STARTSWITH");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Ensures the entered text can be converted to a DateTime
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
        /// to a datetime or not.
        /// </returns>
        public override bool ValidateText(string enteredText, DataTypes.FilterMatchingCriteria criteria)
        {
            if (DateFormat.IsValidDate(enteredText) == false)
            {
                ShowWarning("ERR_NOTDATE");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Override this method to provide the correct display format for 
        /// a date (i.e. ensure it has a dd/mm/yy or d/m/yy type format 
        /// generally set by the dateFormat). 
        /// 
        /// Note: default date format is short and without time
        /// </summary>
        /// <param name="enteredText" type="string">
        /// <para>
        /// The enteredText which needs to be formatted (correctly) before 
        /// being displayed to the user
        /// </para>
        /// </param>
        /// <param name="criteria" type="DataTypes.FilterMatchingCriteria">
        /// <para>
        /// The nature of the filter that the user has defined in the past
        /// or is busy defining. Gives more information on how to process
        /// the entered text.
        /// </para>
        /// </param> 
        public override string FormatText(string enteredText, DataTypes.FilterMatchingCriteria criteria)
        {
            // Text that is no valid date is returned unchanged, so the user still sees what they
            // typed.
            if (DateFormat.IsValidDate(enteredText) == false)
            {
                return enteredText;
            }
            return StoredToDisplay(enteredText);
        }

        /// <summary>
        /// Overridden.  
        /// </summary>
        /// <param name="storedString">The string to format</param>
        /// <returns>The new string</returns>
        internal override string StoredToDisplay(string storedString)
        {
            bool bRes = false;
            // if it was a valid date, just format it correctly
            string dateAsDisplayed = new DateFormatReport().FormatDate(DateFormat.IsValidDate(storedString, ref bRes));
            // it was no date as we expected, just return what came in
            if (!bRes) { return storedString; }
            // we have a stored date that we saved in a conformant
            // format, just return the formatted value
            return dateAsDisplayed;
        }

        /// <summary>
        /// Converts the displayed date into a string in the stored
        /// year/month/day format.
        /// </summary>
        /// <param name="displayString">The date string to convert</param>
        /// <returns>The date as a string in the stored format</returns>
        internal override string DisplayToStored(string displayString)
        {
            bool bRes = false;
            // bRes reports validity separately from the nullable result, so both are checked
            // before using the value.
            DateTime? dt = DateFormat.IsValidDate(displayString, ref bRes);
            if (bRes && dt.HasValue)  // we know it was valid, but still check HasValue.
            {
                // Month and day are not zero-padded; 5 March 2024 is stored as "2024/3/5".
                // StoredToDisplay must be able to parse this form back.
                return string.Format("{0}/{1}/{2}", dt.Value.Year, dt.Value.Month, dt.Value.Day);
            }
            // it was no date as we expected, just return what came in
            return displayString; 
        }

    }
    
    
}
