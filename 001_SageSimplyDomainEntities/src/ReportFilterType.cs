/*
 * Holds the base for report filter value types and a factory that picks a concrete filter class
 * from a FilterValueType. CustStatus, PostalCode and any unlisted value share the string filter.
 * Validate checks the matching criteria first, then checks the entered text only when there is
 * some. Subclasses build the SQL filter text and validate values. They may also override text
 * formatting and the stored/display conversions, which by default return their input unchanged.
 * ShowWarning reports a problem to the user through the application alert.
 */
using System;
using Sage.Simply.Common.Interfaces;
using Simply.Domain.Utility;
using Support = Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities
{
    using DataTypes = Sage.Simply.DataTypes;
    /*
     * This class is the base class for all of the filter types
     */
    public abstract class ReportFilterType : IReportFilterType
    {
        /// <summary>
        /// The base class never assigns this field, so each subclass must set it. Equals compares
        /// it.
        /// </summary>
        protected Sage.Simply.DataTypes.FilterValueType m_typeEnum;

        #region Public Interface
        public Sage.Simply.DataTypes.FilterValueType TypeEnum
        {
            get { return m_typeEnum; }
        }

        public static ReportFilterType Create(DataTypes.FilterValueType typeEnum)
        {
            // The returned object's TypeEnum comes from the subclass constructor, not from
            // typeEnum. For example, CustStatus yields whatever a plain string filter sets.
            switch (typeEnum)
            {
                case DataTypes.FilterValueType.String:
                    return new ReportFilterStringType();
                case DataTypes.FilterValueType.Numeric:
                    return new ReportFilterNumericType();
                case DataTypes.FilterValueType.Invent:
                    return new Reports.Framework.ReportFilterInvType();
                case DataTypes.FilterValueType.Bool:
                    return new ReportFilterBoolType();
                case DataTypes.FilterValueType.Date:
                    return new ReportFilterDateType();
                case DataTypes.FilterValueType.CustStatus:
                    return new ReportFilterStringType();
                case DataTypes.FilterValueType.ChequeType:
                    return new ReportFilterChequeType();
                case DataTypes.FilterValueType.PostalCode:
                    return new ReportFilterStringType();
                case DataTypes.FilterValueType.RCType:
                    return new ReportFilterRcType();
                case DataTypes.FilterValueType.RCFrequency:
                    return new ReportFilterRcFreqType();
                case DataTypes.FilterValueType.RCDate:
                    return new ReportFilterRcDateType();

                default:
                    return new ReportFilterStringType();
            }
        }

        public abstract string BuildFilterString(IFilterCriteria criteria, string fieldSQL, string Operator, string val);
        public abstract bool ValidateCriteria(Sage.Simply.DataTypes.FilterMatchingCriteria criteria);

        public bool Validate(Sage.Simply.DataTypes.FilterMatchingCriteria criteria, string enteredText)
        {
            //entered text can be blank if the operation does not use it (between for example)
            if (!ValidateCriteria(criteria)) { return false; }
            // An empty string skips ValidateText, so an operator such as Between passes on its
            // criteria check alone. A null string throws on Length.
            if ((enteredText.Length != 0) && (!ValidateText(enteredText, criteria)))
            {
                return false;
            }
            return true;
        }

        public abstract bool ValidateText(string enteredText, Sage.Simply.DataTypes.FilterMatchingCriteria criteria);

        public virtual string FormatText(string enteredText, Sage.Simply.DataTypes.FilterMatchingCriteria criteria)
        { return enteredText; }

        public override bool Equals(object o)
        {
            if (o == null) { return false; }
            // Equality needs the exact same runtime type, so a subclass instance never equals a
            // base-type instance even with an equal m_typeEnum.
            if (GetType() != o.GetType()) { return false; }
            ReportFilterType rt = (ReportFilterType)o;
            if (m_typeEnum != rt.m_typeEnum) { return false; }
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        #region Internal Interface

        /// <summary>
        /// Identity by default. Subclasses override the pair to convert between the saved form and
        /// the form shown to the user.
        /// </summary>
        internal virtual string StoredToDisplay(string storedString) { return storedString; }
        internal virtual string DisplayToStored(string displayString) { return displayString; }
        #endregion

        protected void ShowWarning(string resId)
        {
            // The title is a fixed literal, while the message body comes from the resource id
            // passed in.
            string layerTitle = "Error";

            SimplyMessage msg = new SimplyMessage(SimplyMessageId.SimplyApp, layerTitle, resId);
            // The built message is handed to the global alert's StopAlert.
            SimplySystem.Instance.AlertInstance.StopAlert(msg);
        }
    }
}
