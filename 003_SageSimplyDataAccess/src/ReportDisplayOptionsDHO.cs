using System;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Diagnostics;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Report Display Options object
    /// </summary>
    /// <seealso cref="Sage.Simply.DataAccess.CompanySettingDHO" />
    [Serializable]
    public class ReportDisplayOptionsDHO : CompanySettingDHO
    {
        #region Private Fields
        /// <summary>
        /// CompId, ReportOptionsID and ReportID together form the lookup key built in Key.
        /// </summary>
        private int m_compId;
        private int m_posColor;
        private int m_negColor;
        /// <summary>
        /// The font names start as empty strings rather than null, so a fresh object compares equal
        /// to another fresh one and callers reading a font never see null unless null is set
        /// explicitly.
        /// </summary>
        private string m_tTFont = string.Empty;
        private string m_cTFont = string.Empty;
        private string m_dLFont = string.Empty;
        private string m_sTFont = string.Empty;
        private string m_fTFont = string.Empty;
        private string m_hDFont = string.Empty;
        /// <summary>
        /// NegFormat holds the order of the negative sign as a short code; Equals compares it by
        /// value, so 1 and 2 count as different settings even if they print alike.
        /// </summary>
        private short m_negFrmt;
        private int m_tTColor;
        private short m_tTPoint;
        private bool m_tTBold;
        private bool m_tTItalic;
        private int m_cTColor;
        private short m_cTPoint;
        private bool m_cTBold;
        private bool m_cTItalic;
        private int m_dLColor;
        private short m_dLPoint;
        private bool m_dLBold;
        private bool m_dLItalic;
        private int m_sTColor;
        private short m_sTPoint;
        private bool m_sTBold;
        private bool m_sTItalic;
        private int m_fTColor;
        private short m_fTPoint;
        private bool m_fTBold;
        private bool m_fTItalic;
        private int m_hDColor;
        private short m_hDPoint;
        private bool m_hDBold;
        private bool m_hDItalic;
        /// <summary>
        /// These three alignment fields back CompanyNameAlign, ReportTitleAlign and
        /// ReportFooterAlign; the heading field feeds the company name alignment.
        /// </summary>
        private HAlign m_hDAlign;
        private HAlign m_tTAlign;
        private HAlign m_fTAlign;
        /// <summary>
        /// PrintOrientation is a short code; UsePrinterOrientation is a separate flag stored
        /// alongside it, and both take part in equality.
        /// </summary>
        private short m_pntOrient;
        private int m_leftMarg;
        private int m_topMarg;
        /// <summary>
        /// These three flags back UsePrinterOrientation, UseCompMargin and UseCompFont
        /// respectively.
        /// </summary>
        private bool m_devPrint;
        private bool m_compMarg;
        private bool m_compFont;
        private int m_rptOptId;
        private int m_reportId;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes the  Report Display Options <see cref="ReportDisplayOptionsDHO"/> class.
        /// </summary>
        public ReportDisplayOptionsDHO() : base()
        {
            //Do Nothing
        }

        /// <summary>
        /// Initializes the  Report Display Options <see cref="ReportDisplayOptionsDHO"/> class.
        /// </summary>
        /// <param name="compId">The compn id.</param>
        /// <param name="rptOptId">The RPT opt id.</param>
        /// <param name="reportId">The report id.</param>
        public ReportDisplayOptionsDHO(Int32 compId, Int32 rptOptId, Int32 reportId) : base()
        {
            m_compId = compId;
            m_rptOptId = rptOptId;
            m_reportId = reportId;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the compn id.
        /// </summary>
        /// <value>
        /// The compn id.
        /// </value>
        public int CompId
        {
            // The debugger steps over this accessor, as it does over every accessor in the class,
            // so stepping through code that reads or writes these settings does not stop inside
            // them.
            [DebuggerStepThrough]
            get { return m_compId; }
            [DebuggerStepThrough]
            set { this.m_compId = value; }
        }
        /// <summary>
        /// Gets or sets the positive color.
        /// </summary>
        /// <value>
        /// The pos color.
        /// </value>
        public int PosColor
        {
            [DebuggerStepThrough]
            get { return m_posColor; }
            [DebuggerStepThrough]
            set { this.m_posColor = value; }
        }
        /// <summary>
        /// Gets or sets the negative color.
        /// </summary>
        /// <value>
        /// The neg color.
        /// </value>
        public int NegColor
        {
            [DebuggerStepThrough]
            get { return m_negColor; }
            [DebuggerStepThrough]
            set { this.m_negColor = value; }
        }
        /// <summary>
        /// Gets or sets the order of negative sign in a value.
        /// </summary>
        /// <value>
        /// The neg format.
        /// </value>
        public short NegFormat
        {
            [DebuggerStepThrough]
            get { return m_negFrmt; }
            [DebuggerStepThrough]
            set { this.m_negFrmt = value; }
        }
        /// <summary>
        /// Gets or sets the TT color.
        /// </summary>
        /// <value>
        /// The TT color.
        /// </value>
        public int TTColor
        {
            [DebuggerStepThrough]
            get { return m_tTColor; }
            [DebuggerStepThrough]
            set { this.m_tTColor = value; }
        }
        /// <summary>
        /// Gets or sets the TT font.
        /// </summary>
        /// <value>
        /// The TT font.
        /// </value>
        public string TTFont
        {
            [DebuggerStepThrough]
            get { return m_tTFont; }
            [DebuggerStepThrough]
            set { this.m_tTFont = value; }
        }
        /// <summary>
        /// Gets or sets the TT point.
        /// </summary>
        /// <value>
        /// The TT point.
        /// </value>
        public short TTPoint
        {
            // Point sizes are stored as short values with no range check; any value from -32768 to
            // 32767 is accepted as given.
            [DebuggerStepThrough]
            get { return m_tTPoint; }
            [DebuggerStepThrough]
            set { this.m_tTPoint = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [TTD bold].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [TTD bold]; otherwise, <c>false</c>.
        /// </value>
        public bool TTBold
        {
            [DebuggerStepThrough]
            get { return m_tTBold; }
            [DebuggerStepThrough]
            set { this.m_tTBold = value; }
        }
        /// <summary>
        /// Gets or sets the TTD italic.
        /// </summary>
        /// <value>
        /// The TTD italic.
        /// </value>
        public bool TTItalic
        {
            [DebuggerStepThrough]
            get { return m_tTItalic; }
            [DebuggerStepThrough]
            set { this.m_tTItalic = value; }
        }
        /// <summary>
        /// Gets or sets the CT color.
        /// </summary>
        /// <value>
        /// The CT color.
        /// </value>
        public int CTColor
        {
            [DebuggerStepThrough]
            get { return m_cTColor; }
            [DebuggerStepThrough]
            set { this.m_cTColor = value; }
        }
        /// <summary>
        /// Gets or sets the CT font.
        /// </summary>
        /// <value>
        /// The CT font.
        /// </value>
        public string CTFont
        {
            [DebuggerStepThrough]
            get { return m_cTFont; }
            [DebuggerStepThrough]
            set { this.m_cTFont = value; }
        }
        /// <summary>
        /// Gets or sets the CT point.
        /// </summary>
        /// <value>
        /// The CT point.
        /// </value>
        public short CTPoint
        {
            [DebuggerStepThrough]
            get { return m_cTPoint; }
            [DebuggerStepThrough]
            set { this.m_cTPoint = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [CTD bold].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [CTD bold]; otherwise, <c>false</c>.
        /// </value>
        public bool CTBold
        {
            [DebuggerStepThrough]
            get { return m_cTBold; }
            [DebuggerStepThrough]
            set { this.m_cTBold = value; }
        }
        /// <summary>
        /// Gets or sets the CTD italic.
        /// </summary>
        /// <value>
        /// The CTD italic.
        /// </value>
        public bool CTItalic
        {
            [DebuggerStepThrough]
            get { return m_cTItalic; }
            [DebuggerStepThrough]
            set { this.m_cTItalic = value; }
        }
        /// <summary>
        /// Gets or sets the DL color.
        /// </summary>
        /// <value>
        /// The DL color.
        /// </value>
        public int DLColor
        {
            [DebuggerStepThrough]
            get { return m_dLColor; }
            [DebuggerStepThrough]
            set { this.m_dLColor = value; }
        }
        /// <summary>
        /// Gets or sets the DL font.
        /// </summary>
        /// <value>
        /// The DL font.
        /// </value>
        public string DLFont
        {
            [DebuggerStepThrough]
            get { return m_dLFont; }
            [DebuggerStepThrough]
            set { this.m_dLFont = value; }
        }
        /// <summary>
        /// Gets or sets the DL point.
        /// </summary>
        /// <value>
        /// The DL point.
        /// </value>
        public short DLPoint
        {
            [DebuggerStepThrough]
            get { return m_dLPoint; }
            [DebuggerStepThrough]
            set { this.m_dLPoint = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [DLD bold].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [DLD bold]; otherwise, <c>false</c>.
        /// </value>
        public bool DLBold
        {
            [DebuggerStepThrough]
            get { return m_dLBold; }
            [DebuggerStepThrough]
            set { this.m_dLBold = value; }
        }
        /// <summary>
        /// Gets or sets the DLD italic.
        /// </summary>
        /// <value>
        /// The DLD italic.
        /// </value>
        public bool DLItalic
        {
            [DebuggerStepThrough]
            get { return m_dLItalic; }
            [DebuggerStepThrough]
            set { this.m_dLItalic = value; }
        }
        /// <summary>
        /// Gets or sets the ST color.
        /// </summary>
        /// <value>
        /// The ST color.
        /// </value>
        public int STColor
        {
            [DebuggerStepThrough]
            get { return m_sTColor; }
            [DebuggerStepThrough]
            set { this.m_sTColor = value; }
        }
        /// <summary>
        /// Gets or sets the ST font.
        /// </summary>
        /// <value>
        /// The ST font.
        /// </value>
        public string STFont
        {
            [DebuggerStepThrough]
            get { return m_sTFont; }
            [DebuggerStepThrough]
            set { this.m_sTFont = value; }
        }
        /// <summary>
        /// Gets or sets the ST point.
        /// </summary>
        /// <value>
        /// The ST point.
        /// </value>
        public short STPoint
        {
            [DebuggerStepThrough]
            get { return m_sTPoint; }
            [DebuggerStepThrough]
            set { this.m_sTPoint = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [STD bold].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [STD bold]; otherwise, <c>false</c>.
        /// </value>
        public bool STBold
        {
            [DebuggerStepThrough]
            get { return m_sTBold; }
            [DebuggerStepThrough]
            set { this.m_sTBold = value; }
        }
        /// <summary>
        /// Gets or sets the STD italic.
        /// </summary>
        /// <value>
        /// The STD italic.
        /// </value>
        public bool STItalic
        {
            [DebuggerStepThrough]
            get { return m_sTItalic; }
            [DebuggerStepThrough]
            set { this.m_sTItalic = value; }
        }
        /// <summary>
        /// Gets or sets the FT color.
        /// </summary>
        /// <value>
        /// The FT color.
        /// </value>
        public int FTColor
        {
            [DebuggerStepThrough]
            get { return m_fTColor; }
            [DebuggerStepThrough]
            set { this.m_fTColor = value; }
        }
        /// <summary>
        /// Gets or sets the FT font.
        /// </summary>
        /// <value>
        /// The FT font.
        /// </value>
        public string FTFont
        {
            [DebuggerStepThrough]
            get { return m_fTFont; }
            [DebuggerStepThrough]
            set { this.m_fTFont = value; }
        }
        /// <summary>
        /// Gets or sets the FT point.
        /// </summary>
        /// <value>
        /// The FT point.
        /// </value>
        public short FTPoint
        {
            [DebuggerStepThrough]
            get { return m_fTPoint; }
            [DebuggerStepThrough]
            set { this.m_fTPoint = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [FTD bold].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [FTD bold]; otherwise, <c>false</c>.
        /// </value>
        public bool FTBold
        {
            [DebuggerStepThrough]
            get { return m_fTBold; }
            [DebuggerStepThrough]
            set { this.m_fTBold = value; }
        }
        /// <summary>
        /// Gets or sets the FTD italic.
        /// </summary>
        /// <value>
        /// The FTD italic.
        /// </value>
        public bool FTItalic
        {
            [DebuggerStepThrough]
            get { return m_fTItalic; }
            [DebuggerStepThrough]
            set { this.m_fTItalic = value; }
        }
        /// <summary>
        /// Gets or sets the HD color.
        /// </summary>
        /// <value>
        /// The HD color.
        /// </value>
        public int HDColor
        {
            [DebuggerStepThrough]
            get { return m_hDColor; }
            [DebuggerStepThrough]
            set { this.m_hDColor = value; }
        }
        /// <summary>
        /// Gets or sets the HD font.
        /// </summary>
        /// <value>
        /// The HD font.
        /// </value>
        public string HDFont
        {
            [DebuggerStepThrough]
            get { return m_hDFont; }
            [DebuggerStepThrough]
            set { this.m_hDFont = value; }
        }
        /// <summary>
        /// Gets or sets the HD point.
        /// </summary>
        /// <value>
        /// The HD point.
        /// </value>
        public short HDPoint
        {
            [DebuggerStepThrough]
            get { return m_hDPoint; }
            [DebuggerStepThrough]
            set { this.m_hDPoint = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [HDD bold].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [HDD bold]; otherwise, <c>false</c>.
        /// </value>
        public bool HDBold
        {
            [DebuggerStepThrough]
            get { return m_hDBold; }
            [DebuggerStepThrough]
            set { this.m_hDBold = value; }
        }
        /// <summary>
        /// Gets or sets the HDD italic.
        /// </summary>
        /// <value>
        /// The HDD italic.
        /// </value>
        public bool HDItalic
        {
            [DebuggerStepThrough]
            get { return m_hDItalic; }
            [DebuggerStepThrough]
            set { this.m_hDItalic = value; }
        }
        /// <summary>
        /// Gets or sets the horizontal alignment of the company name.
        /// </summary>
        /// <value>
        /// The horizontal alignment.
        /// </value>
        public HAlign CompanyNameAlign
        {
            [DebuggerStepThrough]
            get { return m_hDAlign; }
            [DebuggerStepThrough]
            set { this.m_hDAlign = value; }
        }
        /// <summary>
        /// Gets or sets the horizontal alignment of the report title.
        /// </summary>
        /// <value>
        /// The horizontal alignment.
        /// </value>
        public HAlign ReportTitleAlign
        {
            [DebuggerStepThrough]
            get { return m_tTAlign; }
            [DebuggerStepThrough]
            set { this.m_tTAlign = value; }
        }
        /// <summary>
        /// Gets or sets the horizontal alignment of the report footer text.
        /// </summary>
        /// <value>
        /// The horizontal alignment.
        /// </value>
        public HAlign ReportFooterAlign
        {
            [DebuggerStepThrough]
            get { return m_fTAlign; }
            [DebuggerStepThrough]
            set { this.m_fTAlign = value; }
        }
        /// <summary>
        /// Gets or sets the print orientation.
        /// </summary>
        /// <value>
        /// The print orientation.
        /// </value>
        public short PrintOrientation
        {
            [DebuggerStepThrough]
            get { return m_pntOrient; }
            [DebuggerStepThrough]
            set { this.m_pntOrient = value; }
        }
        /// <summary>
        /// Gets or sets the left margin.
        /// </summary>
        /// <value>
        /// The left margin.
        /// </value>
        public int LeftMargin
        {
            // LeftMargin and TopMargin are stored as plain integers with no range check, so
            // negative or zero margins are accepted and kept as given.
            [DebuggerStepThrough]
            get { return m_leftMarg; }
            [DebuggerStepThrough]
            set { this.m_leftMarg = value; }
        }
        /// <summary>
        /// Gets or sets the top margin.
        /// </summary>
        /// <value>
        /// The top margin.
        /// </value>
        public int TopMargin
        {
            [DebuggerStepThrough]
            get { return m_topMarg; }
            [DebuggerStepThrough]
            set { this.m_topMarg = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [use printer orientation].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use printer orientation]; otherwise, <c>false</c>.
        /// </value>
        public bool UsePrinterOrientation
        {
            [DebuggerStepThrough]
            get { return m_devPrint; }
            [DebuggerStepThrough]
            set { this.m_devPrint = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [use comp margin].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use comp margin]; otherwise, <c>false</c>.
        /// </value>
        public bool UseCompMargin
        {
            [DebuggerStepThrough]
            get { return m_compMarg; }
            [DebuggerStepThrough]
            set { this.m_compMarg = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [use comp font].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use comp font]; otherwise, <c>false</c>.
        /// </value>
        public bool UseCompFont
        {
            [DebuggerStepThrough]
            get { return m_compFont; }
            [DebuggerStepThrough]
            set { this.m_compFont = value; }
        }
        /// <summary>
        /// Gets or sets the report options identifier.
        /// </summary>
        /// <value>
        /// The report options identifier.
        /// </value>
        public int ReportOptionsID
        {
            [DebuggerStepThrough]
            get { return m_rptOptId; }
            [DebuggerStepThrough]
            set { this.m_rptOptId = value; }
        }
        /// <summary>
        /// Gets or sets the report identifier.
        /// </summary>
        /// <value>
        /// The report identifier.
        /// </value>
        public int ReportID
        {
            [DebuggerStepThrough]
            get { return m_reportId; }
            [DebuggerStepThrough]
            set { this.m_reportId = value; }
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
        {
            // The key is built anew on every read from CompId, ReportOptionsID and ReportID, so
            // changing any of those three properties moves the object to a different key; callers
            // holding an earlier key keep the old values.
            get { return new KeyInfo<KeyInfoWrapper.RptFrmtKey>(new KeyInfoWrapper.RptFrmtKey(this.CompId, this.ReportOptionsID, this.ReportID)); }
        }
        #endregion

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="objectToCompareTo">The object to compare.</param>
        /// <returns></returns>
        public override bool Equals(object objectToCompareTo)
        {
            // Base equality runs first and any mismatch there ends the comparison early, so the
            // field checks below only run once the base part already matches.
            bool isEqual = base.Equals(objectToCompareTo);
            if (!isEqual)
            {
                return false;
            }

            // The direct cast relies on base equality having already returned false for null and
            // for objects that are not of this type; without that, this line would throw instead
            // of returning false.
            ReportDisplayOptionsDHO item = (ReportDisplayOptionsDHO)objectToCompareTo;
            // Every field of this class takes part, including the three key fields, so two objects
            // with the same key but different display settings are unequal. A field added to the
            // class must also be added here, or changes to it will not count as a difference.
            if (
                !object.Equals(this.m_compId, item.m_compId)
                || !object.Equals(this.m_posColor, item.m_posColor)
                || !object.Equals(this.m_negColor, item.m_negColor)
                || !object.Equals(this.m_negFrmt, item.m_negFrmt)
                || !object.Equals(this.m_tTColor, item.m_tTColor)
                || !object.Equals(this.m_tTFont, item.m_tTFont)
                || !object.Equals(this.m_tTPoint, item.m_tTPoint)
                || !object.Equals(this.m_tTBold, item.m_tTBold)
                || !object.Equals(this.m_tTItalic, item.m_tTItalic)
                || !object.Equals(this.m_cTColor, item.m_cTColor)
                || !object.Equals(this.m_cTFont, item.m_cTFont)
                || !object.Equals(this.m_cTPoint, item.m_cTPoint)
                || !object.Equals(this.m_cTBold, item.m_cTBold)
                || !object.Equals(this.m_cTItalic, item.m_cTItalic)
                || !object.Equals(this.m_dLColor, item.m_dLColor)
                || !object.Equals(this.m_dLFont, item.m_dLFont)
                || !object.Equals(this.m_dLPoint, item.m_dLPoint)
                || !object.Equals(this.m_dLBold, item.m_dLBold)
                || !object.Equals(this.m_dLItalic, item.m_dLItalic)
                || !object.Equals(this.m_sTColor, item.m_sTColor)
                || !object.Equals(this.m_sTFont, item.m_sTFont)
                || !object.Equals(this.m_sTPoint, item.m_sTPoint)
                || !object.Equals(this.m_sTBold, item.m_sTBold)
                || !object.Equals(this.m_sTItalic, item.m_sTItalic)
                || !object.Equals(this.m_fTColor, item.m_fTColor)
                || !object.Equals(this.m_fTFont, item.m_fTFont)
                || !object.Equals(this.m_fTPoint, item.m_fTPoint)
                || !object.Equals(this.m_fTBold, item.m_fTBold)
                || !object.Equals(this.m_fTItalic, item.m_fTItalic)
                || !object.Equals(this.m_hDColor, item.m_hDColor)
                || !object.Equals(this.m_hDFont, item.m_hDFont)
                || !object.Equals(this.m_hDPoint, item.m_hDPoint)
                || !object.Equals(this.m_hDBold, item.m_hDBold)
                || !object.Equals(this.m_hDItalic, item.m_hDItalic)
                || !object.Equals(this.m_hDAlign, item.m_hDAlign)
                || !object.Equals(this.m_tTAlign, item.m_tTAlign)
                || !object.Equals(this.m_fTAlign, item.m_fTAlign)
                || !object.Equals(this.m_pntOrient, item.m_pntOrient)
                || !object.Equals(this.m_leftMarg, item.m_leftMarg)
                || !object.Equals(this.m_topMarg, item.m_topMarg)
                || !object.Equals(this.m_devPrint, item.m_devPrint)
                || !object.Equals(this.m_compMarg, item.m_compMarg)
                || !object.Equals(this.m_compFont, item.m_compFont)
                || !object.Equals(this.m_rptOptId, item.m_rptOptId)
                || !object.Equals(this.m_reportId, item.m_reportId)
               )
            {
                // Any single differing field, such as a left margin of 10 against 12, makes the
                // whole comparison false.
                return false;
            }
            // Reaching here means the base part and all forty-five fields of this class match.
            return true;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes only from the base part, so objects that differ only in the fields of
            // this class share a hash code. That keeps the rule that equal objects hash alike,
            // since Equals also requires base equality.
            return base.GetHashCode();
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override Object Clone()
        {
            // All fields here are value types, enums or strings, and strings cannot be changed in
            // place, so later edits to either the clone or the source through these properties
            // never show in the other.
            var retVal = (ReportDisplayOptionsDHO)base.Clone();
            return retVal;
        }

        /// <summary>
        /// Creates the new revision.
        /// </summary>
        /// <returns></returns>
        public override Revision CreateNewRevision()
        {
            // Each new revision of these settings is an audit-stamped revision rather than a plain
            // one.
            return new AuditStampRevision();
        }
    }
}
