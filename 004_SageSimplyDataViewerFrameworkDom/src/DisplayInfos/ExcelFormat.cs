/*
 * Supplies the function names, argument separator, date format and general number format that
 * formula code puts into spreadsheet formulas, through a static factory so callers get one variant
 * without choosing it. A host can register a creation callback through
 * SetGlobalCreateFormatCallBack. CreateInstance then uses the callback's result, and falls back to
 * the English variant when no callback is set or it returns null. Subclasses override only the
 * names that differ, and SetDefaultDecFormat copies separators from the current culture into a
 * DecFormat.
 */
using System.Globalization;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    //
    // Summary:
    //     Base class providing the language dependent names and separators used in Excel formulas.
    public abstract class ExcelFormat
    {
        public delegate ExcelFormat CreateFormatDelegate();

        /// <summary>
        /// Static, so it is shared by every caller; setting it again replaces the earlier callback
        /// for all later CreateInstance calls.
        /// </summary>
        private static CreateFormatDelegate m_createFormatCallBack;

        protected ExcelFormat()
        {
        }

        //
        // Summary:
        //     The date format string.
        public abstract string DateFormatString
        {
            get;
        }

        //
        // Summary:
        //     The separator between the arguments of a formula.
        public virtual string FormulaCellSep
        {
            // Formula builders write commas between arguments and then replace every comma with
            // this value, so an override changes all separators in the built text.
            get { return ","; }
        }

        public virtual string SUM
        {
            get { return "SUM"; }
        }

        public virtual string SUBTOTAL
        {
            get { return "SUBTOTAL"; }
        }

        public virtual string OR
        {
            get { return "OR"; }
        }

        public virtual string NOT
        {
            get { return "NOT"; }
        }

        public virtual string IF
        {
            get { return "IF"; }
        }

        public virtual string IS_ERROR
        {
            get { return "ISERROR"; }
        }

        public virtual string FREQUENCY
        {
            get { return "FREQUENCY"; }
        }

        public virtual string MATCH
        {
            get { return "MATCH"; }
        }

        //
        // Summary:
        //     The general number format string.
        public virtual string GeneralFormatString
        {
            get { return "General"; }
        }

        //
        // Summary:
        //     Sets the callback used to create the format instance.
        //
        // Parameters:
        //   createFormatCallBack:
        //     The callback creating the format.
        public static void SetGlobalCreateFormatCallBack(CreateFormatDelegate createFormatCallBack)
        {
            m_createFormatCallBack = createFormatCallBack;
        }

        //
        // Summary:
        //     Creates the format instance.
        //
        // Returns:
        //     Returns the format created by the callback, if any; otherwise, the English format.
        public static ExcelFormat CreateInstance()
        {
            // Each call runs the callback again or builds a new English format; the factory itself
            // keeps no instance.
            if (m_createFormatCallBack != null)
            {
                ExcelFormat format = m_createFormatCallBack();
                if (format != null)
                {
                    return format;
                }
            }

            return new ExcelFormatSimpleEnglish();
        }

        //
        // Summary:
        //     Sets the separators of the format from the current culture.
        //
        // Parameters:
        //   format:
        //     The format to set.
        public virtual void SetDefaultDecFormat(DecFormat format)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Only the first character of each culture string is kept, so a multi-character
            // separator is cut down to its first character.
            format.DecimalSeparator = culture.NumberFormat.NumberDecimalSeparator[0];
            format.ThousandSeparator = culture.NumberFormat.NumberGroupSeparator[0];
        }

        protected class ExcelFormatSimpleEnglish : ExcelFormat
        {
            public ExcelFormatSimpleEnglish()
            {
            }

            public override string DateFormatString
            {
                get { return "mm dd yyyy"; }
            }
        }

        /// <summary>
        /// Overrides every name and the separator, using localized spellings and a semicolon;
        /// CreateInstance never builds this class directly, so it is reached only through a
        /// subclass or the registered callback.
        /// </summary>
        protected class ExcelFormatSimpleFrench : ExcelFormat
        {
            public ExcelFormatSimpleFrench()
            {
            }

            public override string DateFormatString
            {
                get { return "mm dd aaaa"; }
            }

            public override string FormulaCellSep
            {
                get { return ";"; }
            }

            public override string SUM
            {
                get { return "SOMME"; }
            }

            public override string SUBTOTAL
            {
                get { return "SOUS.TOTAL"; }
            }

            public override string OR
            {
                get { return "OU"; }
            }

            public override string NOT
            {
                get { return "NON"; }
            }

            public override string IF
            {
                // DivColumn and PercentColumn start their formulas with IF, so this name becomes
                // the function name in their exported division formulas.
                get { return "SI"; }
            }

            public override string IS_ERROR
            {
                get { return "ESTERREUR"; }
            }

            public override string FREQUENCY
            {
                get { return "FREQUENCE"; }
            }

            public override string MATCH
            {
                get { return "EQUIV"; }
            }

            public override string GeneralFormatString
            {
                get { return "Standard"; }
            }
        }
    }
}
