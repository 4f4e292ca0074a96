/*
 * Exposes a report's font and number-format settings as plain strings, shorts and bools over a
 * ReportFontSettingsModel. The report header, title, column titles, section headings and totals,
 * detail lines and footers each map to one RowType text style. Each style setter reads that row's
 * style, changes one attribute and writes it back with SetTextStyle. While UseGlobalFontSettings
 * is true, the style setters, the alignment setters and ResetToDefault do nothing, so a caller
 * must clear that flag before per-row changes take effect. Colours cross this boundary as names,
 * translated by two private helpers that know three names.
 */
namespace SimplySDK.Reports.Support
{
    using Sage.Simply.Common;
    using Sage.Simply.DataTypes;
    using Sage.Simply.Domain.Entities;
    using Simply.Domain;
    using Simply.Domain.General;
    using Simply.Framework.Domain.Reports.CustomizeOptions;
    using Simply.Framework.Domain.Reports;
    public class FontSettingsSDK
    {
        /// <summary>
        /// The only state in this class, set once by the constructor. Every member reads or writes
        /// it at call time and nothing is cached, so it must be non-null before any property is
        /// touched.
        /// </summary>
        ReportFontSettingsModel m_model;

        public FontSettingsSDK(ReportFontSettingsModel model)
        {
            m_model = model;
        }

        /// <summary>
        /// Gates every per-row style setter, the three alignment setters and ResetToDefault. It
        /// does not gate the negative-amount format or the positive and negative amount colours.
        /// Changing it here does not alter any stored style.
        /// </summary>
        public bool UseGlobalFontSettings
        {
            get
            {
                return m_model.UseGlobalFontSettings;
            }
            set
            {
                 m_model.UseGlobalFontSettings = value;
            }
        }

        //Report Header Setting
        public string ReportHeaderColor
        {
            // Getters ignore UseGlobalFontSettings and always report the stored per-row style. A
            // stored colour other than the three known values reads back as "".
            get
            {
                return GetColorTypeAsString(m_model.GetTextStyle(RowType.RptHeader).Color);
            }
            set
            {
                // When global settings are on, the assignment is dropped silently and nothing is
                // thrown, so a later read still returns the previous value.
                if (!m_model.UseGlobalFontSettings)
                {
                    // Read-modify-write: fetch the header style, cast it to ReportTextStyle to
                    // reach its setters, change one field, then hand it back with SetTextStyle for
                    // the same RowType. If GetTextStyle returned some other type, the cast would
                    // throw InvalidCastException.
                    ReportTextStyle HeaderTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptHeader);
                    // SetColorType turns any unrecognised name into 0. For example, "green" is
                    // stored as 0 and then reads back as "Black".
                    HeaderTxtStyle.Color = SetColorType(value);
                    m_model.SetTextStyle(HeaderTxtStyle, RowType.RptHeader);
                }
            }
        }
        public string ReportHeaderFontFace
        {
            get
            {
                return m_model.GetTextStyle(RowType.RptHeader).FontFace;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle HeaderTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptHeader);
                    HeaderTxtStyle.FontFace = value;
                    m_model.SetTextStyle(HeaderTxtStyle, RowType.RptHeader);
                }
            }
        }
        /// <summary>
        /// The size is passed through as given, with no range check here. Zero or a negative short
        /// reaches the model unchanged.
        /// </summary>
        public short ReportHeaderFontSize
        {
            get
            {
                return m_model.GetTextStyle(RowType.RptHeader).FontSize;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle HeaderTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptHeader);
                    HeaderTxtStyle.FontSize = value;
                    m_model.SetTextStyle(HeaderTxtStyle, RowType.RptHeader);
                }
            }
        }
        public bool ReportHeaderBold
        {
            get
            {
                // The bold and italic setters below follow the same guarded read-modify-write as
                // the colour, face and size setters, so each assignment changes exactly one
                // attribute of the row's style.
                return m_model.GetTextStyle(RowType.RptHeader).IsBold;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle HeaderTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptHeader);
                    HeaderTxtStyle.IsBold = value;
                    m_model.SetTextStyle(HeaderTxtStyle, RowType.RptHeader);
                }
            }
        }
        public bool ReportHeaderItalics
        {
            get
            {
                return m_model.GetTextStyle(RowType.RptHeader).IsItalic;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle HeaderTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptHeader);
                    HeaderTxtStyle.IsItalic = value;
                    m_model.SetTextStyle(HeaderTxtStyle, RowType.RptHeader);
                }
            }
        }
        /// <summary>
        /// Header alignment is stored in the model's CompanyNameAlign rather than in a RowType text
        /// style. The getter returns the enum name, such as "Center" or "Automatic".
        /// </summary>
        public string ReportHeaderAlignment
        {
            get
            {
                return m_model.CompanyNameAlign.ToString();
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {                        
                // The match is case-insensitive through ToUpper, so "left" and "Left" both pick
                // HAlign.Left. A null value throws at ToUpper. Any unrecognised text, for example
                // "justify", is not ignored but sets HAlign.Automatic. Reading "Automatic" and
                // writing it back lands in the default branch and keeps Automatic.
                switch (value.ToUpper())
                {
                    case "LEFT":
                        m_model.CompanyNameAlign = HAlign.Left;
                        break;
                    case "CENTER":
                        m_model.CompanyNameAlign = HAlign.Center;
                        break;
                    case "RIGHT":
                        m_model.CompanyNameAlign = HAlign.Right;
                        break;
                   default:
                        m_model.CompanyNameAlign = HAlign.Automatic;
                        break;
                }
            }
            }
        }

        //Report Title Settings
        public string ReportTitleColor
        {
            get
            {
                // Title properties repeat the header pattern against RowType.RptTitle, with the
                // same silent no-op while global settings are on.
                return GetColorTypeAsString(m_model.GetTextStyle(RowType.RptTitle).Color);
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle TitleTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptTitle);
                    TitleTxtStyle.Color = SetColorType(value);
                    m_model.SetTextStyle(TitleTxtStyle, RowType.RptTitle);
                }
            }
        }
        public string ReportTitleFontFace
        {
            get
            {
                return m_model.GetTextStyle(RowType.RptTitle).FontFace;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle TitleTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptTitle);
                    TitleTxtStyle.FontFace = value;
                    m_model.SetTextStyle(TitleTxtStyle, RowType.RptTitle);
                }
            }
        }
        public short ReportTitleFontSize
        {
            get
            {
                return m_model.GetTextStyle(RowType.RptTitle).FontSize;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle TitleTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptTitle);
                    TitleTxtStyle.FontSize = value;
                    m_model.SetTextStyle(TitleTxtStyle, RowType.RptTitle);
                }
            }
        }
        public bool ReportTitleBold
        {
            get
            {
                return m_model.GetTextStyle(RowType.RptTitle).IsBold;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle TitleTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptTitle);
                    TitleTxtStyle.IsBold = value;
                    m_model.SetTextStyle(TitleTxtStyle, RowType.RptTitle);
                }
            }
        }
        public bool ReportTitleItalics
        {
            get
            {
                return m_model.GetTextStyle(RowType.RptTitle).IsItalic;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle TitleTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptTitle);
                    TitleTxtStyle.IsItalic = value;
                    m_model.SetTextStyle(TitleTxtStyle, RowType.RptTitle);
                }
            }
        }
        public string ReportTitleAlignment
        {
            get
            {
                // Title alignment is held in ReportTitleAlign and uses the same case-insensitive
                // mapping, with Automatic as the fallback.
                return m_model.ReportTitleAlign.ToString();
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    switch (value.ToUpper())
                    {
                        case "LEFT":
                            m_model.ReportTitleAlign = HAlign.Left;
                            break;
                        case "CENTER":
                            m_model.ReportTitleAlign = HAlign.Center;
                            break;
                        case "RIGHT":
                            m_model.ReportTitleAlign = HAlign.Right;
                            break;
                        default:
                            m_model.ReportTitleAlign = HAlign.Automatic;
                            break;
                    }
                }
            }
        }

        //Column Titles Setting
        public string ColumnTitlesColor
        {
            // Column titles use the RowType.PgHeadCaption style. This group has no alignment
            // property.
            get
            {
                return GetColorTypeAsString(m_model.GetTextStyle(RowType.PgHeadCaption).Color);
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle PgHeaderCaptionTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.PgHeadCaption);
                    PgHeaderCaptionTxtStyle.Color = SetColorType(value);
                    m_model.SetTextStyle(PgHeaderCaptionTxtStyle, RowType.PgHeadCaption);
                }
            }
        }
        public string ColumnTitlesFontFace
        {
            get
            {
                return m_model.GetTextStyle(RowType.PgHeadCaption).FontFace;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle PgHeaderCaptionTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.PgHeadCaption);
                    PgHeaderCaptionTxtStyle.FontFace = value;
                    m_model.SetTextStyle(PgHeaderCaptionTxtStyle, RowType.PgHeadCaption);
                }
            }
        }
        public short ColumnTitlesFontSize
        {
            get
            {
                return m_model.GetTextStyle(RowType.PgHeadCaption).FontSize;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle PgHeaderCaptionTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.PgHeadCaption);
                    PgHeaderCaptionTxtStyle.FontSize = value;
                    m_model.SetTextStyle(PgHeaderCaptionTxtStyle, RowType.PgHeadCaption);
                }
            }
        }
        public bool ColumnTitlesBold
        {
            get
            {
                return m_model.GetTextStyle(RowType.PgHeadCaption).IsBold;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle PgHeaderCaptionTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.PgHeadCaption);
                    PgHeaderCaptionTxtStyle.IsBold = value;
                    m_model.SetTextStyle(PgHeaderCaptionTxtStyle, RowType.PgHeadCaption);
                }
            }
        }
        public bool ColumnTitlesItalics
        {
            get
            {
                return m_model.GetTextStyle(RowType.PgHeadCaption).IsItalic;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle PgHeaderCaptionTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.PgHeadCaption);
                    PgHeaderCaptionTxtStyle.IsItalic = value;
                    m_model.SetTextStyle(PgHeaderCaptionTxtStyle, RowType.PgHeadCaption);
                }
            }
        }

        //Section Headings and Totals Settings
        public string SectionHeadingsAndTotalsColor
        {
            get
            {
                // The section group spans two rows, but every getter reads only
                // RowType.SectionTotal. If other code gives SectionHeader a different value, these
                // properties report the total row's value.
                return GetColorTypeAsString(m_model.GetTextStyle(RowType.SectionTotal).Color);
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    // Each setter writes the same value to SectionHeader first and then to
                    // SectionTotal, keeping the two rows in step. Each row's style is fetched and
                    // written back separately.
                    ReportTextStyle SectionHeaderTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.SectionHeader);
                    SectionHeaderTxtStyle.Color = SetColorType(value);
                    m_model.SetTextStyle(SectionHeaderTxtStyle, RowType.SectionHeader);

                    // The total row's style is fetched only after the header row has been written
                    // back, so the two updates do not share one style object from this code.
                    ReportTextStyle SectionTotalTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.SectionTotal);
                    SectionTotalTxtStyle.Color = SetColorType(value);
                    m_model.SetTextStyle(SectionTotalTxtStyle, RowType.SectionTotal);
                }
            }
        }
        public string SectionHeadingsAndTotalsFontFace
        {
            get
            {
                return m_model.GetTextStyle(RowType.SectionTotal).FontFace;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle SectionHeaderTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.SectionHeader);
                    SectionHeaderTxtStyle.FontFace = value;
                    m_model.SetTextStyle(SectionHeaderTxtStyle, RowType.SectionHeader);

                    ReportTextStyle SectionTotalTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.SectionTotal);
                    SectionTotalTxtStyle.FontFace = value;
                    // Face, size, bold and italic for this group follow the same two-row write,
                    // always the header row first and then the total row.
                    m_model.SetTextStyle(SectionTotalTxtStyle, RowType.SectionTotal); 
                }
            }
        }
        public short SectionHeadingsAndTotalsFontSize
        {
            get
            {
                return m_model.GetTextStyle(RowType.SectionTotal).FontSize;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle SectionHeaderTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.SectionHeader);
                    SectionHeaderTxtStyle.FontSize = value;
                    m_model.SetTextStyle(SectionHeaderTxtStyle, RowType.SectionHeader);

                    ReportTextStyle SectionTotalTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.SectionTotal);
                    SectionTotalTxtStyle.FontSize = value;
                    m_model.SetTextStyle(SectionTotalTxtStyle, RowType.SectionTotal);
                }
            }
        }
        public bool SectionHeadingsAndTotalsBold
        {
            get
            {
                return m_model.GetTextStyle(RowType.SectionTotal).IsBold;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle SectionHeaderTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.SectionHeader);
                    SectionHeaderTxtStyle.IsBold = value;
                    m_model.SetTextStyle(SectionHeaderTxtStyle, RowType.SectionHeader);

                    ReportTextStyle SectionTotalTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.SectionTotal);
                    SectionTotalTxtStyle.IsBold = value;
                    m_model.SetTextStyle(SectionTotalTxtStyle, RowType.SectionTotal);
                }
            }
        }
        public bool SectionHeadingsAndTotalsItalics
        {
            get
            {
                return m_model.GetTextStyle(RowType.SectionTotal).IsItalic;
            }
            set
            {
               if (!m_model.UseGlobalFontSettings)
               {
                   ReportTextStyle SectionHeaderTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.SectionHeader);
                   SectionHeaderTxtStyle.IsItalic = value;
                   m_model.SetTextStyle(SectionHeaderTxtStyle, RowType.SectionHeader);

                   ReportTextStyle SectionTotalTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.SectionTotal);
                   SectionTotalTxtStyle.IsItalic = value;
                   m_model.SetTextStyle(SectionTotalTxtStyle, RowType.SectionTotal);
               }
            }
        }

        //Detail Lines Settings
        public string DetailLinesColor
        {
            get
            {
                // Detail lines map to RowType.Normal and follow the single-row guarded pattern.
                return GetColorTypeAsString(m_model.GetTextStyle(RowType.Normal).Color);
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle NormalTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.Normal);
                    NormalTxtStyle.Color = SetColorType(value);
                    m_model.SetTextStyle(NormalTxtStyle, RowType.Normal);
                }
            }
        }
        public string DetailLinesFontFace
        {
            get
            {
                return m_model.GetTextStyle(RowType.Normal).FontFace;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle NormalTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.Normal);
                    NormalTxtStyle.FontFace = value;
                    m_model.SetTextStyle(NormalTxtStyle, RowType.Normal);
                }
            }
        }
        public short DetailLinesFontSize
        {
            get
            {
                return m_model.GetTextStyle(RowType.Normal).FontSize;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle NormalTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.Normal);
                    NormalTxtStyle.FontSize = value;
                    m_model.SetTextStyle(NormalTxtStyle, RowType.Normal);
                }
            }
        }
        public bool DetailLinesBold
        {
            get
            {
                return m_model.GetTextStyle(RowType.Normal).IsBold;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle NormalTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.Normal);
                    NormalTxtStyle.IsBold = value;
                    m_model.SetTextStyle(NormalTxtStyle, RowType.Normal);
                }
            }
        }
        public bool DetailLinesItalics
        {
            get
            {
                return m_model.GetTextStyle(RowType.Normal).IsItalic;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle NormalTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.Normal);
                    NormalTxtStyle.IsItalic = value;
                    m_model.SetTextStyle(NormalTxtStyle, RowType.Normal);
                }
            }
        }

        //Negative Amounts Settings
        public string NegativeAmountsFormat
        {
            get
            {
                // The enum is mapped to a sample string showing where the minus sign goes. For
                // example, Format3 reads as "(1234.56)". Any other NEG_FORMAT value reads as "".
                switch (m_model.NegFormat)
                {
                    case NEG_FORMAT.Format2:
                        return "1234.56-";
                    case NEG_FORMAT.Format1:
                        return "-1234.56";
                    case NEG_FORMAT.Format3:
                        return "(1234.56)";
                    default:
                        return "";                       
                }
            }
            set
            {
                // This matching is exact and case-sensitive, and it is not gated by
                // UseGlobalFontSettings. Only the three sample strings change NegFormat. Anything
                // else, including "" or "1234.56 -", leaves the current format untouched, unlike
                // the alignment setters, which fall back to a default. Every non-empty string the
                // getter returns is accepted here.
                switch (value)
                {
                    case "1234.56-":
                        m_model.NegFormat = NEG_FORMAT.Format2;
                        break;
                    case "-1234.56":
                        m_model.NegFormat = NEG_FORMAT.Format1;
                        break;
                    case "(1234.56)":
                        m_model.NegFormat = NEG_FORMAT.Format3;
                        break;
                    default:
                        break; 
                }
            }
        }
        public string NegativeAmountsColor
        {
            get
            {
                // Amount colours live directly on the model (NegAmtColor and PosAmtColor), not in
                // a row style. Their setters apply even while global font settings are on.
                return GetColorTypeAsString(m_model.NegAmtColor);
            }
            set
            {
                // An unknown name stores 0, the same value that "Black" stores.
                m_model.NegAmtColor = SetColorType(value);
            }
        }
        public string PositiveAmountsColor
        {
            get
            {
                return GetColorTypeAsString(m_model.PosAmtColor);
            }
            set
            {
                m_model.PosAmtColor = SetColorType(value);
            }
        }

        //Report FOOTERS Settings       
        public string ReportFootersColor
        {
            get
            {
                // Footer properties work on RowType.RptFooter with the same guarded
                // read-modify-write as the header.
                return GetColorTypeAsString(m_model.GetTextStyle(RowType.RptFooter).Color);
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle RptFooterTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptFooter);
                    RptFooterTxtStyle.Color = SetColorType(value);
                    m_model.SetTextStyle(RptFooterTxtStyle, RowType.RptFooter);
                }
            }
        }
        public string ReportFootersFontFace
        {
            get
            {
                return m_model.GetTextStyle(RowType.RptFooter).FontFace;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle RptFooterTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptFooter);
                    RptFooterTxtStyle.FontFace = value;
                    m_model.SetTextStyle(RptFooterTxtStyle, RowType.RptFooter);
                }
            }
        }
        public short ReportFootersFontSize
        {
            get
            {
                return m_model.GetTextStyle(RowType.RptFooter).FontSize;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle RptFooterTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptFooter);
                    RptFooterTxtStyle.FontSize = value;
                    m_model.SetTextStyle(RptFooterTxtStyle, RowType.RptFooter);
                }
            }
        }
        public bool ReportFootersBold
        {
            get
            {
                return m_model.GetTextStyle(RowType.RptFooter).IsBold;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle RptFooterTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptFooter);
                    RptFooterTxtStyle.IsBold = value;
                    m_model.SetTextStyle(RptFooterTxtStyle, RowType.RptFooter);
                }
            }
        }
        public bool ReportFootersItalics
        {
            get
            {
                return m_model.GetTextStyle(RowType.RptFooter).IsItalic;
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    ReportTextStyle RptFooterTxtStyle = (ReportTextStyle)m_model.GetTextStyle(RowType.RptFooter);
                    RptFooterTxtStyle.IsItalic = value;
                    m_model.SetTextStyle(RptFooterTxtStyle, RowType.RptFooter);
                }
            }
        }
        public string ReportFooterAlignment
        {
            get
            {
                // Footer alignment is held in ReportFooterAlign and uses the same case-insensitive
                // mapping, falling back to Automatic.
                return m_model.ReportFooterAlign.ToString();
            }
            set
            {
                if (!m_model.UseGlobalFontSettings)
                {
                    switch (value.ToUpper())
                    {
                        case "LEFT":
                            m_model.ReportFooterAlign = HAlign.Left;
                            break;
                        case "CENTER":
                            m_model.ReportFooterAlign = HAlign.Center;
                            break;
                        case "RIGHT":
                            m_model.ReportFooterAlign = HAlign.Right;
                            break;
                        default:
                            m_model.ReportFooterAlign = HAlign.Automatic;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to the model's ResetToDefaults, but only when global font settings are off.
        /// Otherwise the call does nothing.
        /// </summary>
        public void ResetToDefault()
        {
            if (!UseGlobalFontSettings)
            {
                m_model.ResetToDefaults();
            }
        }

        /// <summary>
        /// Maps exactly three stored values to names: 0 to "Black", 0xff0000 to "Blue" and 0x0000ff
        /// to "Red". Any other value gives "", so a colour set elsewhere reads back as empty.
        /// </summary>
        private string GetColorTypeAsString(int colorType)
        {
            switch (colorType)
            {
                case 0:
                    return "Black";
                case 0xff0000:
                    return "Blue";
                case 0x0000ff:
                    return "Red";
                default: 
                    return "";
            }
        }

        /// <summary>
        /// This is the inverse of GetColorTypeAsString for the three names, matched
        /// case-insensitively, so "blue" returns 0xff0000. A null name throws at ToUpper. Unknown
        /// names return 0, so after storage they cannot be told apart from "Black".
        /// </summary>
        private int SetColorType(string color)
        {
            switch (color.ToUpper())
            {
                case "BLACK":
                    return 0;
                case "BLUE":
                    return 0xff0000;
                case "RED":
                    return 0x0000ff;
                default: 
                    return 0;
            }
        }
    }
}
