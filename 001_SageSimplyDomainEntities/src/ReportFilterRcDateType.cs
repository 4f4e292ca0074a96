using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Custom;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// A more specialised type, which needs to load without the user saving
    /// </summary>
    public class ReportFilterRcDateType : ReportFilterDateType
    { 


        /// <summary>
        /// Constructor which sets the specialised filter type for
        /// clarity and speed.
        /// </summary>
        
        public ReportFilterRcDateType():
            base()
        {
            // Replaces the date type set by the base constructor, which runs first.
            m_typeEnum = FilterValueType.RCDate;
        }

        /// <summary>
        /// Builds the date filter and adds the recurring entry date condition
        /// for the field.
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
            // The plain date condition and the recurring-entry condition for the same field are
            // joined inside one pair of brackets, so the combined clause stays grouped when other
            // filters are added around it.
            return string.Concat("(", base.BuildFilterString(criteria, fieldSQL, Operator, val), " ",
                RcEntryDataService.GetRandFilterString(SimplyBaseDate.EDATE, fieldSQL), " )");
        }
        
    }
}
