using System.Diagnostics;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain
{
    /// <summary>
    /// A numeric cell whose text, colour and export form come from DecFormat. DecFormat must be set
    /// before display or export.
    /// </summary>
    [DebuggerDisplay("exportcol:{ExportColumn} value:{m_value}")]
    public class DoubleCell : CellComponent
    {
        private double m_value;
        private DecFormat m_format = null;
        private bool m_exportZeroString = false;

        public DoubleCell(double val)
            : base(null, null, -1)
        {
            m_value = val;
        }

        public DoubleCell(DisplayComponent parent, double val, Bounds bounds, short col)
            : base(parent, bounds, col)
        {
            m_value = val;
        }

        public override TextualStyle TextStyle
        {
            get
            {
                // Zero counts as positive. The style is cloned rather than changed, so a shared
                // Style keeps its colour.
                if ( Value >= 0 )
                {
                    if(Style.FontColor != DecFormat.PositiveColor)
                    {
                        TextualStyle positiveStyle = Style.Clone();
                        positiveStyle.FontColor = DecFormat.PositiveColor;
                        return positiveStyle;
                    }
                }
                else
                {
                    if(Style.FontColor != DecFormat.NegativeColor)
                    {
                        TextualStyle negativeStyle = Style.Clone();
                        negativeStyle.FontColor = DecFormat.NegativeColor;
                        return negativeStyle;

                    }
                }
                    return Style;
            }
        }
        /// <summary>
        /// Gets or sets the boolean value which specifies whether to export zero string or not.
        /// </summary>
        public bool ExportZeroString
        {
            get { return m_exportZeroString; }
            set { m_exportZeroString = value; }
        }
        /// <summary>
        /// Gets or sets the value that the double cell represents.
        /// </summary>
        public double Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// Gets or sets the DecFormat.
        /// </summary>
        public DecFormat DecFormat
        {
            get { return m_format; }
            set { m_format = value; }
        }

        #region ExportableComponent

        /// <summary>
        /// Gets the Excel format string of double cell. 
        /// </summary>
        public override string ExcelFormatString
        {
            get
            {
                DecFormat excelDecFormat = CreateExportDecFormat();
                // Applies the export format as a side effect every time this getter is read.
                ExcelFormat.CreateInstance().SetDefaultDecFormat(excelDecFormat);
                string zeroString = excelDecFormat.DoubleToString(0.0);
                // Formatting 0.0 gives the decimal part of the pattern, for example "0.00" with
                // two decimals, which makes "#,##0.00". If a ZeroString is set, that string is
                // used instead.
                string posStr = "#" + excelDecFormat.ThousandSeparator + "##" + zeroString;
                string negStr = excelDecFormat.FormatNegative(posStr);

                // The positive section ends with an escaped space.
                return posStr + "\\ ;" + negStr;
            }
            set
            {
                //This property is read-only.
            }
        }
        #endregion

        #region ExportableCell Members

        /// <summary>
        /// Gets the display string.
        /// </summary>
        public override string DisplayString
        {
            get
            {
                return DecFormat.DoubleToString(Value);
            }
        }

        /// <summary>
        /// Gets the exprot string. This string need to be exported.
        /// </summary>
        public override string ExportString
        {
            get
            {
                if (Value == 0 && m_exportZeroString)
                {
                    return DecFormat.ZeroString;
                }
                // The export holds the raw value, not the display form, except when a zero-string
                // export is requested.
                return Value.ToString();
            }
        }
        #endregion
        

        /// <summary>
        /// Create a new decimal format for this instance.
        /// </summary>
        public virtual DecFormat CreateExportDecFormat()
        {
            return DecFormat.Clone() as DecFormat;
        }
    }
}
