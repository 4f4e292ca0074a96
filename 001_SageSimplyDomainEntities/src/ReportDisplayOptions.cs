/*
 * Holds a company's report display settings for one report: colour, font face, point size, bold
 * and italic for six text areas, plus positive and negative colours, alignments, orientation,
 * margins and flags. All of it lives in a ReportDisplayOptionsDHO keyed by CompId, ReportOptionsID
 * and ReportID. Each property setter wraps its DHO write in PrePropertySet and PostPropertySet,
 * and Merge reconciles the same fields against a copy read from disk. Static helpers and the PID
 * methods call the ReportDisplayOptionsDLO singleton with
 * ConnectionManager.Instance.GlobalOperation. The row-type indexer bundles field groups into
 * ReportTextStyle objects, and Instance keeps one lazily loaded shared copy registered with
 * CompanySettingsManager.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Derives from CompanySetting, so besides being a persisted entity it can be registered with
    /// CompanySettingsManager and purged from it, through Instance, PurgeSetting and SetInstance.
    /// </summary>
    public class ReportDisplayOptions : CompanySetting
    {
        #region fields
        /// <summary>
        /// Maximum length of TTFont. The ValidateStringLength attribute on TTFont repeats the
        /// literal 80 rather than using this constant, so both must change together. Because these
        /// are public const values, they are copied into any assembly that reads them when that
        /// assembly is compiled.
        /// </summary>
        public const int LENGTH_TT_FONT  = 80;
        public const int LENGTH_CT_FONT  = 80;
        public const int LENGTH_DL_FONT  = 80;
        public const int LENGTH_ST_FONT  = 80;
        public const int LENGTH_FT_FONT  = 80;
        public const int LENGTH_HD_FONT  = 80;
        #endregion

        #region methods
        /// <summary>
        /// Every constructor sets MergeRule to TableMergeRule.Ignore, so instances built in any of
        /// these ways start with the same merge rule.
        /// </summary>
        public ReportDisplayOptions() : base()
        {
            this.MergeRule = TableMergeRule.Ignore;
        }
        /// <summary>
        /// Used when this setting is a child of another ITracksChanges object; parent and
        /// parentPropertyName go straight to the base constructor.
        /// </summary>
        public ReportDisplayOptions(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.Ignore;
        }
        /// <summary>
        /// SetDHO runs before MergeRule is assigned. The parameter is typed as
        /// ReportDisplayOptionsDHO, which keeps the cast in MyDHO valid for objects built this way.
        /// </summary>
        public ReportDisplayOptions(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, ReportDisplayOptionsDHO dho) : base(parent, parentPropertyName)
        {
            this.SetDHO(dho);
            this.MergeRule = TableMergeRule.Ignore;
        }
        /// <summary>
        ///  Constructor which sets the primary key.
        /// </summary>
        public ReportDisplayOptions(int compId, int reportOptionsID, int reportID)
        {
            // There is no explicit base call, so the parameterless base constructor runs first.
            // MyDHO is dereferenced at once, so a DHO must already exist when that constructor
            // returns. The key fields are written straight to the DHO rather than through the
            // setters, so no PrePropertySet or PostPropertySet calls happen for them.
            this.MyDHO.CompId = compId;
            this.MyDHO.ReportOptionsID = reportOptionsID;
            this.MyDHO.ReportID = reportID;
            this.MergeRule = TableMergeRule.Ignore;
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Typed view of the base DHO. The cast throws InvalidCastException if the base holds any
        /// other DHO type; CreateDHO and the typed constructor parameter both supply this type.
        /// </summary>
        protected Sage.Simply.DataAccess.ReportDisplayOptionsDHO MyDHO
        {
            get { return (ReportDisplayOptionsDHO)DHO; }
        }
        /// <summary>
        ///  Gets the primary key.
        /// </summary>
        public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<KeyInfoWrapper.RptFrmtKey> Key
        {
            // Casts the DHO key to the three-part RptFrmtKey form. Load, LoadExists, DoesExist and
            // Delete all build that key in the order (compId, reportOptionsID, reportID).
            get {return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<KeyInfoWrapper.RptFrmtKey>)MyDHO.Key;}
        }
        /// <summary>
        /// Supplies the data-layer object to the base class. The static helpers below call the same
        /// ReportDisplayOptionsDLO.Instance directly.
        /// </summary>
        protected override EntityDLO DLO
        {
            get {return Sage.Simply.DataAccess.ReportDisplayOptionsDLO.Instance;}
        }
        #endregion

        #region public properties
		/// <summary>
		/// First part of the key. Like every property below, the setter does nothing when the value
		/// is unchanged, so no PrePropertySet/PostPropertySet pair is raised. Otherwise
		/// PrePropertySet receives the name, the old value and the new value, and the finally block
		/// makes sure PostPropertySet runs even if writing the DHO throws.
		/// </summary>
		public virtual int CompId 
		{
			get {return this.MyDHO.CompId;} 
			set 
			{
				if (this.CompId != value)
				{
					PrePropertySet("CompId", this.CompId, value);
					try
					{
						this.MyDHO.CompId = value;
					}
					finally
					{
						PostPropertySet("CompId", value);
					}
				}
			}
		}

        /// <summary>
        /// Colour read only by GetDetailPosStyle, which pairs it with the DL font settings. No
        /// indexer row style uses it.
        /// </summary>
        public virtual int PosColor 
		{
			get {return this.MyDHO.PosColor;} 
			set 
			{
				if (this.PosColor != value)
				{
					PrePropertySet("PosColor", this.PosColor, value);
					try
					{
						this.MyDHO.PosColor = value;
					}
					finally
					{
						PostPropertySet("PosColor", value);
					}
				}
			}
		}

        /// <summary>
        /// Colour that GetDetailNegStyle uses in place of DLColor. NegFormat is a separate setting
        /// and does not read this value.
        /// </summary>
        public virtual int NegColor 
		{
			get {return this.MyDHO.NegColor;} 
			set 
			{
				if (this.NegColor != value)
				{
					PrePropertySet("NegColor", this.NegColor, value);
					try
					{
						this.MyDHO.NegColor = value;
					}
					finally
					{
						PostPropertySet("NegColor", value);
					}
				}
			}
		}

        /// <summary>
        /// The TT fields (colour, font, point, bold, italic) are what the indexer reads and writes
        /// for RowType.TitleRow.
        /// </summary>
        public virtual int TTColor 
		{
			get {return this.MyDHO.TTColor;} 
			set 
			{
				if (this.TTColor != value)
				{
					PrePropertySet("TTColor", this.TTColor, value);
					try
					{
						this.MyDHO.TTColor = value;
					}
					finally
					{
						PostPropertySet("TTColor", value);
					}
				}
			}
		}

        /// <summary>
        /// MaxLength 80 matches LENGTH_TT_FONT. The setter itself does not check length; the
        /// attribute only carries the limit for whatever validation reads it.
        /// </summary>
        [ValidateStringLength(MaxLength = 80)]       
		public virtual string TTFont 
		{
			get {return this.MyDHO.TTFont;} 
			set 
			{
				// String != compares contents, not references, so assigning an equal string from
				// another source counts as no change. Assigning null over null also counts as no
				// change.
				if (this.TTFont != value)
				{
					PrePropertySet("TTFont", this.TTFont, value);
					try
					{
						this.MyDHO.TTFont = value;
					}
					finally
					{
						PostPropertySet("TTFont", value);
					}
				}
			}
		}

        /// <summary>
        /// Point size is a short. The indexer setter assigns ITextStyle.FontSize here, so that
        /// value must convert implicitly to short.
        /// </summary>
        public virtual short TTPoint 
		{
			get {return this.MyDHO.TTPoint;} 
			set 
			{
				if (this.TTPoint != value)
				{
					PrePropertySet("TTPoint", this.TTPoint, value);
					try
					{
						this.MyDHO.TTPoint = value;
					}
					finally
					{
						PostPropertySet("TTPoint", value);
					}
				}
			}
		}

        public virtual bool TTBold 
		{
			get {return this.MyDHO.TTBold;} 
			set 
			{
				if (this.TTBold != value)
				{
					PrePropertySet("TTBold", this.TTBold, value);
					try
					{
						this.MyDHO.TTBold = value;
					}
					finally
					{
						PostPropertySet("TTBold", value);
					}
				}
			}
		}

        public virtual bool TTItalic 
		{
			get {return this.MyDHO.TTItalic;} 
			set 
			{
				if (this.TTItalic != value)
				{
					PrePropertySet("TTItalic", this.TTItalic, value);
					try
					{
						this.MyDHO.TTItalic = value;
					}
					finally
					{
						PostPropertySet("TTItalic", value);
					}
				}
			}
		}

        /// <summary>
        /// The CT fields form the style for RowType.ColumnHeaderRow.
        /// </summary>
        public virtual int CTColor 
		{
			get {return this.MyDHO.CTColor;} 
			set 
			{
				if (this.CTColor != value)
				{
					PrePropertySet("CTColor", this.CTColor, value);
					try
					{
						this.MyDHO.CTColor = value;
					}
					finally
					{
						PostPropertySet("CTColor", value);
					}
				}
			}
		}

        [ValidateStringLength(MaxLength = 80)]       
		public virtual string CTFont 
		{
			get {return this.MyDHO.CTFont;} 
			set 
			{
				if (this.CTFont != value)
				{
					PrePropertySet("CTFont", this.CTFont, value);
					try
					{
						this.MyDHO.CTFont = value;
					}
					finally
					{
						PostPropertySet("CTFont", value);
					}
				}
			}
		}

        public virtual short CTPoint 
		{
			get {return this.MyDHO.CTPoint;} 
			set 
			{
				if (this.CTPoint != value)
				{
					PrePropertySet("CTPoint", this.CTPoint, value);
					try
					{
						this.MyDHO.CTPoint = value;
					}
					finally
					{
						PostPropertySet("CTPoint", value);
					}
				}
			}
		}

        public virtual bool CTBold 
		{
			get {return this.MyDHO.CTBold;} 
			set 
			{
				if (this.CTBold != value)
				{
					PrePropertySet("CTBold", this.CTBold, value);
					try
					{
						this.MyDHO.CTBold = value;
					}
					finally
					{
						PostPropertySet("CTBold", value);
					}
				}
			}
		}

        public virtual bool CTItalic 
		{
			get {return this.MyDHO.CTItalic;} 
			set 
			{
				if (this.CTItalic != value)
				{
					PrePropertySet("CTItalic", this.CTItalic, value);
					try
					{
						this.MyDHO.CTItalic = value;
					}
					finally
					{
						PostPropertySet("CTItalic", value);
					}
				}
			}
		}

        /// <summary>
        /// The DL fields form the DetailRow style. DLFont, DLPoint, DLBold and DLItalic are also
        /// reused by GetDetailPosStyle and GetDetailNegStyle, so changing them affects all three
        /// styles.
        /// </summary>
        public virtual int DLColor 
		{
			get {return this.MyDHO.DLColor;} 
			set 
			{
				if (this.DLColor != value)
				{
					PrePropertySet("DLColor", this.DLColor, value);
					try
					{
						this.MyDHO.DLColor = value;
					}
					finally
					{
						PostPropertySet("DLColor", value);
					}
				}
			}
		}

        [ValidateStringLength(MaxLength = 80)]       
		public virtual string DLFont 
		{
			get {return this.MyDHO.DLFont;} 
			set 
			{
				if (this.DLFont != value)
				{
					PrePropertySet("DLFont", this.DLFont, value);
					try
					{
						this.MyDHO.DLFont = value;
					}
					finally
					{
						PostPropertySet("DLFont", value);
					}
				}
			}
		}

        public virtual short DLPoint 
		{
			get {return this.MyDHO.DLPoint;} 
			set 
			{
				if (this.DLPoint != value)
				{
					PrePropertySet("DLPoint", this.DLPoint, value);
					try
					{
						this.MyDHO.DLPoint = value;
					}
					finally
					{
						PostPropertySet("DLPoint", value);
					}
				}
			}
		}

        public virtual bool DLBold 
		{
			get {return this.MyDHO.DLBold;} 
			set 
			{
				if (this.DLBold != value)
				{
					PrePropertySet("DLBold", this.DLBold, value);
					try
					{
						this.MyDHO.DLBold = value;
					}
					finally
					{
						PostPropertySet("DLBold", value);
					}
				}
			}
		}

        public virtual bool DLItalic 
		{
			get {return this.MyDHO.DLItalic;} 
			set 
			{
				if (this.DLItalic != value)
				{
					PrePropertySet("DLItalic", this.DLItalic, value);
					try
					{
						this.MyDHO.DLItalic = value;
					}
					finally
					{
						PostPropertySet("DLItalic", value);
					}
				}
			}
		}

        /// <summary>
        /// The ST fields are shared by RowType.LabelRow and RowType.TotalRow. Writing either row
        /// through the indexer overwrites the style of the other.
        /// </summary>
        public virtual int STColor 
		{
			get {return this.MyDHO.STColor;} 
			set 
			{
				if (this.STColor != value)
				{
					PrePropertySet("STColor", this.STColor, value);
					try
					{
						this.MyDHO.STColor = value;
					}
					finally
					{
						PostPropertySet("STColor", value);
					}
				}
			}
		}

        [ValidateStringLength(MaxLength = 80)]       
		public virtual string STFont 
		{
			get {return this.MyDHO.STFont;} 
			set 
			{
				if (this.STFont != value)
				{
					PrePropertySet("STFont", this.STFont, value);
					try
					{
						this.MyDHO.STFont = value;
					}
					finally
					{
						PostPropertySet("STFont", value);
					}
				}
			}
		}

        public virtual short STPoint 
		{
			get {return this.MyDHO.STPoint;} 
			set 
			{
				if (this.STPoint != value)
				{
					PrePropertySet("STPoint", this.STPoint, value);
					try
					{
						this.MyDHO.STPoint = value;
					}
					finally
					{
						PostPropertySet("STPoint", value);
					}
				}
			}
		}

        public virtual bool STBold 
		{
			get {return this.MyDHO.STBold;} 
			set 
			{
				if (this.STBold != value)
				{
					PrePropertySet("STBold", this.STBold, value);
					try
					{
						this.MyDHO.STBold = value;
					}
					finally
					{
						PostPropertySet("STBold", value);
					}
				}
			}
		}

        public virtual bool STItalic 
		{
			get {return this.MyDHO.STItalic;} 
			set 
			{
				if (this.STItalic != value)
				{
					PrePropertySet("STItalic", this.STItalic, value);
					try
					{
						this.MyDHO.STItalic = value;
					}
					finally
					{
						PostPropertySet("STItalic", value);
					}
				}
			}
		}

        /// <summary>
        /// The FT fields form the style for RowType.FooterRow.
        /// </summary>
        public virtual int FTColor 
		{
			get {return this.MyDHO.FTColor;} 
			set 
			{
				if (this.FTColor != value)
				{
					PrePropertySet("FTColor", this.FTColor, value);
					try
					{
						this.MyDHO.FTColor = value;
					}
					finally
					{
						PostPropertySet("FTColor", value);
					}
				}
			}
		}

        [ValidateStringLength(MaxLength = 80)]       
		public virtual string FTFont 
		{
			get {return this.MyDHO.FTFont;} 
			set 
			{
				if (this.FTFont != value)
				{
					PrePropertySet("FTFont", this.FTFont, value);
					try
					{
						this.MyDHO.FTFont = value;
					}
					finally
					{
						PostPropertySet("FTFont", value);
					}
				}
			}
		}

        public virtual short FTPoint 
		{
			get {return this.MyDHO.FTPoint;} 
			set 
			{
				if (this.FTPoint != value)
				{
					PrePropertySet("FTPoint", this.FTPoint, value);
					try
					{
						this.MyDHO.FTPoint = value;
					}
					finally
					{
						PostPropertySet("FTPoint", value);
					}
				}
			}
		}

        public virtual bool FTBold 
		{
			get {return this.MyDHO.FTBold;} 
			set 
			{
				if (this.FTBold != value)
				{
					PrePropertySet("FTBold", this.FTBold, value);
					try
					{
						this.MyDHO.FTBold = value;
					}
					finally
					{
						PostPropertySet("FTBold", value);
					}
				}
			}
		}

        public virtual bool FTItalic 
		{
			get {return this.MyDHO.FTItalic;} 
			set 
			{
				if (this.FTItalic != value)
				{
					PrePropertySet("FTItalic", this.FTItalic, value);
					try
					{
						this.MyDHO.FTItalic = value;
					}
					finally
					{
						PostPropertySet("FTItalic", value);
					}
				}
			}
		}

        /// <summary>
        /// The HD fields form the style for RowType.CompanyNameRow.
        /// </summary>
        public virtual int HDColor 
		{
			get {return this.MyDHO.HDColor;} 
			set 
			{
				if (this.HDColor != value)
				{
					PrePropertySet("HDColor", this.HDColor, value);
					try
					{
						this.MyDHO.HDColor = value;
					}
					finally
					{
						PostPropertySet("HDColor", value);
					}
				}
			}
		}

        [ValidateStringLength(MaxLength = 80)]       
		public virtual string HDFont 
		{
			get {return this.MyDHO.HDFont;} 
			set 
			{
				if (this.HDFont != value)
				{
					PrePropertySet("HDFont", this.HDFont, value);
					try
					{
						this.MyDHO.HDFont = value;
					}
					finally
					{
						PostPropertySet("HDFont", value);
					}
				}
			}
		}

        public virtual short HDPoint 
		{
			get {return this.MyDHO.HDPoint;} 
			set 
			{
				if (this.HDPoint != value)
				{
					PrePropertySet("HDPoint", this.HDPoint, value);
					try
					{
						this.MyDHO.HDPoint = value;
					}
					finally
					{
						PostPropertySet("HDPoint", value);
					}
				}
			}
		}

        public virtual bool HDBold 
		{
			get {return this.MyDHO.HDBold;} 
			set 
			{
				if (this.HDBold != value)
				{
					PrePropertySet("HDBold", this.HDBold, value);
					try
					{
						this.MyDHO.HDBold = value;
					}
					finally
					{
						PostPropertySet("HDBold", value);
					}
				}
			}
		}

        public virtual bool HDItalic 
		{
			get {return this.MyDHO.HDItalic;} 
			set 
			{
				if (this.HDItalic != value)
				{
					PrePropertySet("HDItalic", this.HDItalic, value);
					try
					{
						this.MyDHO.HDItalic = value;
					}
					finally
					{
						PostPropertySet("HDItalic", value);
					}
				}
			}
		}

        /// <summary>
        /// Alignments are stored in the DHO already typed as HAlign, so these properties do no
        /// conversion.
        /// </summary>
        public virtual Sage.Simply.DataTypes.HAlign CompanyNameAlign 
		{
			get {return this.MyDHO.CompanyNameAlign;} 
			set 
			{
				if (this.CompanyNameAlign != value)
				{
					PrePropertySet("CompanyNameAlign", this.CompanyNameAlign, value);
					try
					{
						this.MyDHO.CompanyNameAlign = value;
					}
					finally
					{
						PostPropertySet("CompanyNameAlign", value);
					}
				}
			}
		}

        public virtual Sage.Simply.DataTypes.HAlign ReportTitleAlign 
		{
			get {return this.MyDHO.ReportTitleAlign;} 
			set 
			{
				if (this.ReportTitleAlign != value)
				{
					PrePropertySet("ReportTitleAlign", this.ReportTitleAlign, value);
					try
					{
						this.MyDHO.ReportTitleAlign = value;
					}
					finally
					{
						PostPropertySet("ReportTitleAlign", value);
					}
				}
			}
		}

        public virtual Sage.Simply.DataTypes.HAlign ReportFooterAlign 
		{
			get {return this.MyDHO.ReportFooterAlign;} 
			set 
			{
				if (this.ReportFooterAlign != value)
				{
					PrePropertySet("ReportFooterAlign", this.ReportFooterAlign, value);
					try
					{
						this.MyDHO.ReportFooterAlign = value;
					}
					finally
					{
						PostPropertySet("ReportFooterAlign", value);
					}
				}
			}
		}

        /// <summary>
        /// The raw short is stored as given, with no range check here.
        /// </summary>
        public virtual short PrintOrientation 
		{
			get {return this.MyDHO.PrintOrientation;} 
			set 
			{
				if (this.PrintOrientation != value)
				{
					PrePropertySet("PrintOrientation", this.PrintOrientation, value);
					try
					{
						this.MyDHO.PrintOrientation = value;
					}
					finally
					{
						PostPropertySet("PrintOrientation", value);
					}
				}
			}
		}

        /// <summary>
        /// Margins are plain ints with no range or unit check here. UseCompMargin is a separate
        /// flag, and this class does not combine the two.
        /// </summary>
        public virtual int LeftMargin 
		{
			get {return this.MyDHO.LeftMargin;} 
			set 
			{
				if (this.LeftMargin != value)
				{
					PrePropertySet("LeftMargin", this.LeftMargin, value);
					try
					{
						this.MyDHO.LeftMargin = value;
					}
					finally
					{
						PostPropertySet("LeftMargin", value);
					}
				}
			}
		}

        public virtual int TopMargin 
		{
			get {return this.MyDHO.TopMargin;} 
			set 
			{
				if (this.TopMargin != value)
				{
					PrePropertySet("TopMargin", this.TopMargin, value);
					try
					{
						this.MyDHO.TopMargin = value;
					}
					finally
					{
						PostPropertySet("TopMargin", value);
					}
				}
			}
		}

        public virtual bool UsePrinterOrientation 
		{
			get {return this.MyDHO.UsePrinterOrientation;} 
			set 
			{
				// A stored flag only; nothing in this class reads it to choose between it and
				// PrintOrientation.
				if (this.UsePrinterOrientation != value)
				{
					PrePropertySet("UsePrinterOrientation", this.UsePrinterOrientation, value);
					try
					{
						this.MyDHO.UsePrinterOrientation = value;
					}
					finally
					{
						PostPropertySet("UsePrinterOrientation", value);
					}
				}
			}
		}

        public virtual bool UseCompMargin 
		{
			get {return this.MyDHO.UseCompMargin;} 
			set 
			{
				if (this.UseCompMargin != value)
				{
					PrePropertySet("UseCompMargin", this.UseCompMargin, value);
					try
					{
						this.MyDHO.UseCompMargin = value;
					}
					finally
					{
						PostPropertySet("UseCompMargin", value);
					}
				}
			}
		}

        /// <summary>
        /// A stored flag only; the indexer and the detail style getters use the per-row font fields
        /// whatever its value.
        /// </summary>
        public virtual bool UseCompFont 
		{
			get {return this.MyDHO.UseCompFont;} 
			set 
			{
				if (this.UseCompFont != value)
				{
					PrePropertySet("UseCompFont", this.UseCompFont, value);
					try
					{
						this.MyDHO.UseCompFont = value;
					}
					finally
					{
						PostPropertySet("UseCompFont", value);
					}
				}
			}
		}

		/// <summary>
		/// Second part of the key. Key reads from the same DHO, so changing this value changes the
		/// key the entity will load, delete or save under.
		/// </summary>
		public virtual int ReportOptionsID 
		{
			get {return this.MyDHO.ReportOptionsID;} 
			set 
			{
				if (this.ReportOptionsID != value)
				{
					PrePropertySet("ReportOptionsID", this.ReportOptionsID, value);
					try
					{
						this.MyDHO.ReportOptionsID = value;
					}
					finally
					{
						PostPropertySet("ReportOptionsID", value);
					}
				}
			}
		}

		/// <summary>
		/// Third part of the key. SaveDisplayOptionsTransaction assigns it, together with the other
		/// key parts, after ResetAsAdded.
		/// </summary>
		public virtual int ReportID 
		{
			get {return this.MyDHO.ReportID;} 
			set 
			{
				if (this.ReportID != value)
				{
					PrePropertySet("ReportID", this.ReportID, value);
					try
					{
						this.MyDHO.ReportID = value;
					}
					finally
					{
						PostPropertySet("ReportID", value);
					}
				}
			}
		}
        #endregion

        #region public methods
        #region capacity
		/// <summary>
		/// These three capacity methods call the DLO directly with the global operation. Unlike the
		/// static helpers further down, they do not catch DatabaseException, so such a failure
		/// reaches the caller.
		/// </summary>
		public override int LockNextPID()
		{
            return Sage.Simply.DataAccess.ReportDisplayOptionsDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation );
		}
		public override int GetNextPID()
		{
            return Sage.Simply.DataAccess.ReportDisplayOptionsDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation );
		}
		public override bool IsStatusChanged()
		{
            return Sage.Simply.DataAccess.ReportDisplayOptionsDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation );
		}
		#endregion

        #region creation
        /// <summary>
        /// Returns a plain ReportDisplayOptions built with the default constructor, not the
        /// ReportDisplayOptionsGlobal type that Instance creates.
        /// </summary>
        public override SimplyEntity CreateInstance()
		{
            return new ReportDisplayOptions();
		}
		/// <summary>
		/// Factory hook for the data holder; MyDHO depends on it returning exactly this type.
		/// </summary>
		protected override EntityDHO CreateDHO()
		{
			return new ReportDisplayOptionsDHO();
		}
		/// <summary>
		/// Loads using the key already in the DHO, so the key must be set first, for example by the
		/// key constructor. PostPropertySet, with an empty name and a null value, is called only
		/// when the load succeeds; a miss returns false and calls nothing.
		/// </summary>
		public override bool Load()
		{
			bool loaded = this.Load(this.MyDHO.CompId, this.MyDHO.ReportOptionsID, this.MyDHO.ReportID);
			if (loaded)
			{
				PostPropertySet("", null);
			}

			return loaded;
		}

        /// <summary>
        ///  Load an object from the database along with any children that it has.
        /// </summary>
        public bool LoadWithChildren(int compId, int reportOptionsID, int reportID)
        {
            // Builds the same three-part key as Load and passes it to the base LoadWithChildren.
            return LoadWithChildren(new KeyInfo<KeyInfoWrapper.RptFrmtKey>(new KeyInfoWrapper.RptFrmtKey(compId, reportOptionsID, reportID)));
        }
        #endregion

        #region utility
        /// <summary>
        /// Discards all changes on this object and it's children.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
		}
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// Runs the base reset first, then sets all three key fields to zero directly in the
			// DHO, bypassing the setters, so no change notifications are raised for the key. A
			// caller must assign a new key afterwards, as SaveDisplayOptionsTransaction does.
			this.MyDHO.CompId = 0;
			this.MyDHO.ReportOptionsID = 0;
			this.MyDHO.ReportID = 0;
		}
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
            object originalValue;
            bool setFromDD;

			// Merge needs a ReportDisplayOptions. Null or any other type fails the as cast and
			// throws MergePropertyException with property name none, before any field is touched.
			ReportDisplayOptions fromDisk__ = fromDisk as ReportDisplayOptions;
			if (fromDisk__ == null)
			{
                throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "none", this, null);
			}

            // Three-way merge, the same for every field below. The baseline is the out value from
            // GetOriginalFieldValue, or the current value when the returned flag is false. If disk
            // equals the baseline, nothing happens. Otherwise, when a baseline was returned and
            // the current value also differs from disk, both sides changed and
            // MergePropertyException is thrown; if not, the disk value is taken.
            setFromDD = GetOriginalFieldValue("CompId", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.CompId;
            }

            // Example: baseline 5, current 7, disk 9 throws, because both the baseline and the
            // current value differ from disk. Baseline 5, current 5, disk 9 sets the value to 9.
            // Baseline 5, current 9, disk 9 does not throw, and the assignment does nothing
            // because the setter ignores equal values.
            if (!object.Equals(originalValue, fromDisk__.CompId))
            {
                if (setFromDD && !Object.Equals(this.CompId, fromDisk__.CompId))
                {
                    // The exception carries the entity name, the property name, the local value
                    // and the disk value, for example ("ReportDisplayOptions", "CompId", 3, 4).
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "CompId", this.CompId, fromDisk__.CompId);
                }
                // Assigning through the property rather than the DHO means each accepted disk
                // value raises the usual PrePropertySet/PostPropertySet pair. Fields are handled
                // in order and nothing is rolled back, so if a later field throws, earlier fields
                // keep their merged values.
                this.CompId = fromDisk__.CompId;
            }

            setFromDD = GetOriginalFieldValue("PosColor", out originalValue);
            // With no baseline the current value is used, so the conflict branch cannot be taken:
            // any difference from disk simply overwrites the local value.
            if (!setFromDD)
            {
                originalValue = this.PosColor;
            }

            if (!object.Equals(originalValue, fromDisk__.PosColor))
            {
                if (setFromDD && !Object.Equals(this.PosColor, fromDisk__.PosColor))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "PosColor", this.PosColor, fromDisk__.PosColor);
                }
                this.PosColor = fromDisk__.PosColor;
            }

            setFromDD = GetOriginalFieldValue("NegColor", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.NegColor;
            }

            if (!object.Equals(originalValue, fromDisk__.NegColor))
            {
                if (setFromDD && !Object.Equals(this.NegColor, fromDisk__.NegColor))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "NegColor", this.NegColor, fromDisk__.NegColor);
                }
                this.NegColor = fromDisk__.NegColor;
            }

            setFromDD = GetOriginalFieldValue("TTColor", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.TTColor;
            }

            if (!object.Equals(originalValue, fromDisk__.TTColor))
            {
                if (setFromDD && !Object.Equals(this.TTColor, fromDisk__.TTColor))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "TTColor", this.TTColor, fromDisk__.TTColor);
                }
                this.TTColor = fromDisk__.TTColor;
            }

            setFromDD = GetOriginalFieldValue("TTFont", out originalValue);
            if (!setFromDD)
            {
                // For strings, object.Equals compares contents, and two nulls count as equal, so a
                // null font on both sides is not a change.
                originalValue = this.TTFont;
            }

            if (!object.Equals(originalValue, fromDisk__.TTFont))
            {
                if (setFromDD && !Object.Equals(this.TTFont, fromDisk__.TTFont))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "TTFont", this.TTFont, fromDisk__.TTFont);
                }
                this.TTFont = fromDisk__.TTFont;
            }

            setFromDD = GetOriginalFieldValue("TTPoint", out originalValue);
            if (!setFromDD)
            {
                // originalValue holds a boxed value. object.Equals on boxed values compares both
                // type and value, so the baseline must come back as a short to match this field.
                originalValue = this.TTPoint;
            }

            if (!object.Equals(originalValue, fromDisk__.TTPoint))
            {
                if (setFromDD && !Object.Equals(this.TTPoint, fromDisk__.TTPoint))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "TTPoint", this.TTPoint, fromDisk__.TTPoint);
                }
                this.TTPoint = fromDisk__.TTPoint;
            }

            setFromDD = GetOriginalFieldValue("TTBold", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.TTBold;
            }

            if (!object.Equals(originalValue, fromDisk__.TTBold))
            {
                if (setFromDD && !Object.Equals(this.TTBold, fromDisk__.TTBold))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "TTBold", this.TTBold, fromDisk__.TTBold);
                }
                this.TTBold = fromDisk__.TTBold;
            }

            setFromDD = GetOriginalFieldValue("TTItalic", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.TTItalic;
            }

            if (!object.Equals(originalValue, fromDisk__.TTItalic))
            {
                if (setFromDD && !Object.Equals(this.TTItalic, fromDisk__.TTItalic))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "TTItalic", this.TTItalic, fromDisk__.TTItalic);
                }
                this.TTItalic = fromDisk__.TTItalic;
            }

            setFromDD = GetOriginalFieldValue("CTColor", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.CTColor;
            }

            if (!object.Equals(originalValue, fromDisk__.CTColor))
            {
                if (setFromDD && !Object.Equals(this.CTColor, fromDisk__.CTColor))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "CTColor", this.CTColor, fromDisk__.CTColor);
                }
                this.CTColor = fromDisk__.CTColor;
            }

            setFromDD = GetOriginalFieldValue("CTFont", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.CTFont;
            }

            if (!object.Equals(originalValue, fromDisk__.CTFont))
            {
                if (setFromDD && !Object.Equals(this.CTFont, fromDisk__.CTFont))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "CTFont", this.CTFont, fromDisk__.CTFont);
                }
                this.CTFont = fromDisk__.CTFont;
            }

            setFromDD = GetOriginalFieldValue("CTPoint", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.CTPoint;
            }

            if (!object.Equals(originalValue, fromDisk__.CTPoint))
            {
                if (setFromDD && !Object.Equals(this.CTPoint, fromDisk__.CTPoint))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "CTPoint", this.CTPoint, fromDisk__.CTPoint);
                }
                this.CTPoint = fromDisk__.CTPoint;
            }

            setFromDD = GetOriginalFieldValue("CTBold", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.CTBold;
            }

            if (!object.Equals(originalValue, fromDisk__.CTBold))
            {
                if (setFromDD && !Object.Equals(this.CTBold, fromDisk__.CTBold))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "CTBold", this.CTBold, fromDisk__.CTBold);
                }
                this.CTBold = fromDisk__.CTBold;
            }

            setFromDD = GetOriginalFieldValue("CTItalic", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.CTItalic;
            }

            if (!object.Equals(originalValue, fromDisk__.CTItalic))
            {
                if (setFromDD && !Object.Equals(this.CTItalic, fromDisk__.CTItalic))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "CTItalic", this.CTItalic, fromDisk__.CTItalic);
                }
                this.CTItalic = fromDisk__.CTItalic;
            }

            setFromDD = GetOriginalFieldValue("DLColor", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.DLColor;
            }

            if (!object.Equals(originalValue, fromDisk__.DLColor))
            {
                if (setFromDD && !Object.Equals(this.DLColor, fromDisk__.DLColor))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "DLColor", this.DLColor, fromDisk__.DLColor);
                }
                this.DLColor = fromDisk__.DLColor;
            }

            setFromDD = GetOriginalFieldValue("DLFont", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.DLFont;
            }

            if (!object.Equals(originalValue, fromDisk__.DLFont))
            {
                if (setFromDD && !Object.Equals(this.DLFont, fromDisk__.DLFont))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "DLFont", this.DLFont, fromDisk__.DLFont);
                }
                this.DLFont = fromDisk__.DLFont;
            }

            setFromDD = GetOriginalFieldValue("DLPoint", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.DLPoint;
            }

            if (!object.Equals(originalValue, fromDisk__.DLPoint))
            {
                if (setFromDD && !Object.Equals(this.DLPoint, fromDisk__.DLPoint))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "DLPoint", this.DLPoint, fromDisk__.DLPoint);
                }
                this.DLPoint = fromDisk__.DLPoint;
            }

            setFromDD = GetOriginalFieldValue("DLBold", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.DLBold;
            }

            if (!object.Equals(originalValue, fromDisk__.DLBold))
            {
                if (setFromDD && !Object.Equals(this.DLBold, fromDisk__.DLBold))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "DLBold", this.DLBold, fromDisk__.DLBold);
                }
                this.DLBold = fromDisk__.DLBold;
            }

            setFromDD = GetOriginalFieldValue("DLItalic", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.DLItalic;
            }

            if (!object.Equals(originalValue, fromDisk__.DLItalic))
            {
                if (setFromDD && !Object.Equals(this.DLItalic, fromDisk__.DLItalic))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "DLItalic", this.DLItalic, fromDisk__.DLItalic);
                }
                this.DLItalic = fromDisk__.DLItalic;
            }

            setFromDD = GetOriginalFieldValue("STColor", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.STColor;
            }

            if (!object.Equals(originalValue, fromDisk__.STColor))
            {
                if (setFromDD && !Object.Equals(this.STColor, fromDisk__.STColor))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "STColor", this.STColor, fromDisk__.STColor);
                }
                this.STColor = fromDisk__.STColor;
            }

            setFromDD = GetOriginalFieldValue("STFont", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.STFont;
            }

            if (!object.Equals(originalValue, fromDisk__.STFont))
            {
                if (setFromDD && !Object.Equals(this.STFont, fromDisk__.STFont))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "STFont", this.STFont, fromDisk__.STFont);
                }
                this.STFont = fromDisk__.STFont;
            }

            setFromDD = GetOriginalFieldValue("STPoint", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.STPoint;
            }

            if (!object.Equals(originalValue, fromDisk__.STPoint))
            {
                if (setFromDD && !Object.Equals(this.STPoint, fromDisk__.STPoint))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "STPoint", this.STPoint, fromDisk__.STPoint);
                }
                this.STPoint = fromDisk__.STPoint;
            }

            setFromDD = GetOriginalFieldValue("STBold", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.STBold;
            }

            if (!object.Equals(originalValue, fromDisk__.STBold))
            {
                if (setFromDD && !Object.Equals(this.STBold, fromDisk__.STBold))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "STBold", this.STBold, fromDisk__.STBold);
                }
                this.STBold = fromDisk__.STBold;
            }

            setFromDD = GetOriginalFieldValue("STItalic", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.STItalic;
            }

            if (!object.Equals(originalValue, fromDisk__.STItalic))
            {
                if (setFromDD && !Object.Equals(this.STItalic, fromDisk__.STItalic))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "STItalic", this.STItalic, fromDisk__.STItalic);
                }
                this.STItalic = fromDisk__.STItalic;
            }

            setFromDD = GetOriginalFieldValue("FTColor", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.FTColor;
            }

            if (!object.Equals(originalValue, fromDisk__.FTColor))
            {
                if (setFromDD && !Object.Equals(this.FTColor, fromDisk__.FTColor))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "FTColor", this.FTColor, fromDisk__.FTColor);
                }
                this.FTColor = fromDisk__.FTColor;
            }

            setFromDD = GetOriginalFieldValue("FTFont", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.FTFont;
            }

            if (!object.Equals(originalValue, fromDisk__.FTFont))
            {
                if (setFromDD && !Object.Equals(this.FTFont, fromDisk__.FTFont))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "FTFont", this.FTFont, fromDisk__.FTFont);
                }
                this.FTFont = fromDisk__.FTFont;
            }

            setFromDD = GetOriginalFieldValue("FTPoint", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.FTPoint;
            }

            if (!object.Equals(originalValue, fromDisk__.FTPoint))
            {
                if (setFromDD && !Object.Equals(this.FTPoint, fromDisk__.FTPoint))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "FTPoint", this.FTPoint, fromDisk__.FTPoint);
                }
                this.FTPoint = fromDisk__.FTPoint;
            }

            setFromDD = GetOriginalFieldValue("FTBold", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.FTBold;
            }

            if (!object.Equals(originalValue, fromDisk__.FTBold))
            {
                if (setFromDD && !Object.Equals(this.FTBold, fromDisk__.FTBold))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "FTBold", this.FTBold, fromDisk__.FTBold);
                }
                this.FTBold = fromDisk__.FTBold;
            }

            setFromDD = GetOriginalFieldValue("FTItalic", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.FTItalic;
            }

            if (!object.Equals(originalValue, fromDisk__.FTItalic))
            {
                if (setFromDD && !Object.Equals(this.FTItalic, fromDisk__.FTItalic))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "FTItalic", this.FTItalic, fromDisk__.FTItalic);
                }
                this.FTItalic = fromDisk__.FTItalic;
            }

            setFromDD = GetOriginalFieldValue("HDColor", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.HDColor;
            }

            if (!object.Equals(originalValue, fromDisk__.HDColor))
            {
                if (setFromDD && !Object.Equals(this.HDColor, fromDisk__.HDColor))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "HDColor", this.HDColor, fromDisk__.HDColor);
                }
                this.HDColor = fromDisk__.HDColor;
            }

            setFromDD = GetOriginalFieldValue("HDFont", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.HDFont;
            }

            if (!object.Equals(originalValue, fromDisk__.HDFont))
            {
                if (setFromDD && !Object.Equals(this.HDFont, fromDisk__.HDFont))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "HDFont", this.HDFont, fromDisk__.HDFont);
                }
                this.HDFont = fromDisk__.HDFont;
            }

            setFromDD = GetOriginalFieldValue("HDPoint", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.HDPoint;
            }

            if (!object.Equals(originalValue, fromDisk__.HDPoint))
            {
                if (setFromDD && !Object.Equals(this.HDPoint, fromDisk__.HDPoint))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "HDPoint", this.HDPoint, fromDisk__.HDPoint);
                }
                this.HDPoint = fromDisk__.HDPoint;
            }

            setFromDD = GetOriginalFieldValue("HDBold", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.HDBold;
            }

            if (!object.Equals(originalValue, fromDisk__.HDBold))
            {
                if (setFromDD && !Object.Equals(this.HDBold, fromDisk__.HDBold))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "HDBold", this.HDBold, fromDisk__.HDBold);
                }
                this.HDBold = fromDisk__.HDBold;
            }

            setFromDD = GetOriginalFieldValue("HDItalic", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.HDItalic;
            }

            if (!object.Equals(originalValue, fromDisk__.HDItalic))
            {
                if (setFromDD && !Object.Equals(this.HDItalic, fromDisk__.HDItalic))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "HDItalic", this.HDItalic, fromDisk__.HDItalic);
                }
                this.HDItalic = fromDisk__.HDItalic;
            }

            setFromDD = GetOriginalFieldValue("CompanyNameAlign", out originalValue);
            if (!setFromDD)
            {
                // Enum values are boxed and compared by enum type and underlying value.
                originalValue = this.CompanyNameAlign;
            }

            if (!object.Equals(originalValue, fromDisk__.CompanyNameAlign))
            {
                if (setFromDD && !Object.Equals(this.CompanyNameAlign, fromDisk__.CompanyNameAlign))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "CompanyNameAlign", this.CompanyNameAlign, fromDisk__.CompanyNameAlign);
                }
                this.CompanyNameAlign = fromDisk__.CompanyNameAlign;
            }

            setFromDD = GetOriginalFieldValue("ReportTitleAlign", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.ReportTitleAlign;
            }

            if (!object.Equals(originalValue, fromDisk__.ReportTitleAlign))
            {
                if (setFromDD && !Object.Equals(this.ReportTitleAlign, fromDisk__.ReportTitleAlign))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "ReportTitleAlign", this.ReportTitleAlign, fromDisk__.ReportTitleAlign);
                }
                this.ReportTitleAlign = fromDisk__.ReportTitleAlign;
            }

            setFromDD = GetOriginalFieldValue("ReportFooterAlign", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.ReportFooterAlign;
            }

            if (!object.Equals(originalValue, fromDisk__.ReportFooterAlign))
            {
                if (setFromDD && !Object.Equals(this.ReportFooterAlign, fromDisk__.ReportFooterAlign))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "ReportFooterAlign", this.ReportFooterAlign, fromDisk__.ReportFooterAlign);
                }
                this.ReportFooterAlign = fromDisk__.ReportFooterAlign;
            }

            setFromDD = GetOriginalFieldValue("PrintOrientation", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.PrintOrientation;
            }

            if (!object.Equals(originalValue, fromDisk__.PrintOrientation))
            {
                if (setFromDD && !Object.Equals(this.PrintOrientation, fromDisk__.PrintOrientation))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "PrintOrientation", this.PrintOrientation, fromDisk__.PrintOrientation);
                }
                this.PrintOrientation = fromDisk__.PrintOrientation;
            }

            setFromDD = GetOriginalFieldValue("LeftMargin", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.LeftMargin;
            }

            if (!object.Equals(originalValue, fromDisk__.LeftMargin))
            {
                if (setFromDD && !Object.Equals(this.LeftMargin, fromDisk__.LeftMargin))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "LeftMargin", this.LeftMargin, fromDisk__.LeftMargin);
                }
                this.LeftMargin = fromDisk__.LeftMargin;
            }

            setFromDD = GetOriginalFieldValue("TopMargin", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.TopMargin;
            }

            if (!object.Equals(originalValue, fromDisk__.TopMargin))
            {
                if (setFromDD && !Object.Equals(this.TopMargin, fromDisk__.TopMargin))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "TopMargin", this.TopMargin, fromDisk__.TopMargin);
                }
                this.TopMargin = fromDisk__.TopMargin;
            }

            setFromDD = GetOriginalFieldValue("UsePrinterOrientation", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.UsePrinterOrientation;
            }

            if (!object.Equals(originalValue, fromDisk__.UsePrinterOrientation))
            {
                if (setFromDD && !Object.Equals(this.UsePrinterOrientation, fromDisk__.UsePrinterOrientation))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "UsePrinterOrientation", this.UsePrinterOrientation, fromDisk__.UsePrinterOrientation);
                }
                this.UsePrinterOrientation = fromDisk__.UsePrinterOrientation;
            }

            setFromDD = GetOriginalFieldValue("UseCompMargin", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.UseCompMargin;
            }

            if (!object.Equals(originalValue, fromDisk__.UseCompMargin))
            {
                if (setFromDD && !Object.Equals(this.UseCompMargin, fromDisk__.UseCompMargin))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "UseCompMargin", this.UseCompMargin, fromDisk__.UseCompMargin);
                }
                this.UseCompMargin = fromDisk__.UseCompMargin;
            }

            setFromDD = GetOriginalFieldValue("UseCompFont", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.UseCompFont;
            }

            if (!object.Equals(originalValue, fromDisk__.UseCompFont))
            {
                if (setFromDD && !Object.Equals(this.UseCompFont, fromDisk__.UseCompFont))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "UseCompFont", this.UseCompFont, fromDisk__.UseCompFont);
                }
                this.UseCompFont = fromDisk__.UseCompFont;
            }

            // Key fields merge like any other field, so a disk copy with different key values can
            // change this entity's key through Merge.
            setFromDD = GetOriginalFieldValue("ReportOptionsID", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.ReportOptionsID;
            }

            if (!object.Equals(originalValue, fromDisk__.ReportOptionsID))
            {
                if (setFromDD && !Object.Equals(this.ReportOptionsID, fromDisk__.ReportOptionsID))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "ReportOptionsID", this.ReportOptionsID, fromDisk__.ReportOptionsID);
                }
                this.ReportOptionsID = fromDisk__.ReportOptionsID;
            }

            setFromDD = GetOriginalFieldValue("ReportID", out originalValue);
            if (!setFromDD)
            {
                originalValue = this.ReportID;
            }

            if (!object.Equals(originalValue, fromDisk__.ReportID))
            {
                if (setFromDD && !Object.Equals(this.ReportID, fromDisk__.ReportID))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ReportDisplayOptions", "ReportID", this.ReportID, fromDisk__.ReportID);
                }
                this.ReportID = fromDisk__.ReportID;
            }
            // Runs only after every field has merged without a conflict. throwIfMergeRequired is
            // only passed on to PerformSpecialMerging; the per-field conflicts above throw
            // whatever its value.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
        protected override Entity NewBasedOnCurrent()
		{
			// Builds a fresh entity and loads it by this entity's current DHO key, rather than
			// copying this object's property values into it.
			ReportDisplayOptions newEntity = new ReportDisplayOptions();
			newEntity.LoadByKey(this.DHO.Key);
			return newEntity;
		}
		#endregion
      
        #region static and classic searching and loading
        /// <summary>
        /// Calls the base Load overload for any key; NewBasedOnCurrent uses it on the new entity.
        /// Unlike this class's own Load overloads, it does not follow up with PostPropertySet.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo)
		{
            base.Load(keyInfo);
		}

		/// <summary>
		/// Returns the count the DLO reports. Every static helper below handles errors the same
		/// way: with a transaction active, a DatabaseException is rethrown with throw, keeping its
		/// stack trace; otherwise it goes to DomainExceptionHandler and the default result is
		/// returned, here 0.
		/// </summary>
		public static int DeleteAll()
		{
			int deleteCount = 0;
			try
			{
                // Every DLO call in this class passes ConnectionManager.Instance.GlobalOperation,
                // so all of them use the same shared operation object.
                deleteCount = Sage.Simply.DataAccess.ReportDisplayOptionsDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(e);
			}

			return deleteCount;
		}
		/// <summary>
		/// Returns 0 both for an empty table and for a DatabaseException handled outside a
		/// transaction, so callers cannot tell these apart from the result alone.
		/// </summary>
		public static long CountAll()
		{
			long countAll = 0;
			try
			{
                countAll = Sage.Simply.DataAccess.ReportDisplayOptionsDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(e);
			}

			return countAll;
		}
		public static bool DoesAnyExist()
		{
			bool doesExist = false;
			try
			{
                doesExist = Sage.Simply.DataAccess.ReportDisplayOptionsDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(e);
			}

			return doesExist;
		}
		public static void Delete(int compId, int reportOptionsID, int reportID)
		{
			try
			{
                // The single key is wrapped in a one-element KeyInfoBase array because DeleteKeys
                // takes a batch of keys.
                Sage.Simply.DataAccess.ReportDisplayOptionsDLO.Instance.DeleteKeys(new KeyInfoBase[1] { new KeyInfo<KeyInfoWrapper.RptFrmtKey>(new RptFrmtKey(compId, reportOptionsID, reportID)) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(e);
			}
		}
        /// <summary>
        ///  Retrieves an instance with the supplied key if it exists
        /// </summary>
        public bool Load(int compId, int reportOptionsID, int reportID)
        {
            // TryLoad's result decides the return value, and PostPropertySet is called only on
            // success, as in the parameterless Load.
            bool loaded = TryLoad(new KeyInfo<KeyInfoWrapper.RptFrmtKey>(new RptFrmtKey(compId, reportOptionsID, reportID)));
            if (loaded)
            {
                PostPropertySet("", null);
            }
            return loaded;
        }
        /// <summary>
        ///  Retrieves an instance with the supplied key if it exists, or throws an exception
        /// </summary>
        public void LoadExists(int compId, int reportOptionsID, int reportID)
        {
            // Uses the base Load overload, which throws when the key is missing. Reaching the next
            // line therefore means the load succeeded, so PostPropertySet is called without a
            // check.
            Load(new KeyInfo<KeyInfoWrapper.RptFrmtKey>(new RptFrmtKey(compId, reportOptionsID, reportID)));
            PostPropertySet("", null);
        }
        /// <summary>
        ///  Retrieves true if the supplied key exists
        /// </summary>
        public static bool DoesExist(int compId, int reportOptionsID, int reportID)
        {
            bool doesExist = false;
            try
            {
                // Checks existence through Entity.DoesEntityExist with this type's DLO, without
                // loading an entity. Returns false when a DatabaseException is handled outside a
                // transaction.
                doesExist = Entity.DoesEntityExist(new KeyInfo<KeyInfoWrapper.RptFrmtKey>(new RptFrmtKey(compId, reportOptionsID, reportID)), Sage.Simply.DataAccess.ReportDisplayOptionsDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }

            return doesExist;
        }
        /// <summary>
        ///  Deletes all ReportDisplayOptions records that match the supplied criteria.
        /// </summary>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // Deletes every row the filter matches. SaveDisplayOptionsTransaction calls this
                // with a ReportOptionsByIdsFilter before saving.
                Sage.Simply.DataAccess.ReportDisplayOptionsDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }
        }
        #endregion

        #region saved and deleted events
        /// <summary>
        ///  Add a handler for the saved event.
        /// </summary>
        public static event SavedEventHandler ReportDisplayOptionsSaved
        {
            // The handler is registered against typeof(ReportDisplayOptions) in the base class's
            // static registry rather than against one instance. Removal must pass the same handler
            // to be found.
            add { AddStaticSavedEventHandler(value, typeof(ReportDisplayOptions));}
            remove { RemoveStaticSavedEventHandler(value, typeof(ReportDisplayOptions));}
        }
        /// <summary>
        ///  Add a handler for the deleted event.
        /// </summary>
        public static event DeletedEventHandler ReportDisplayOptionsDeleted
        {
            // Uses the same type-keyed registration as the saved event, but for deletions.
            add { AddStaticDeletedEventHandler(value, typeof(ReportDisplayOptions));}
            remove { RemoveStaticDeletedEventHandler(value, typeof(ReportDisplayOptions));}
        }
        #endregion
        #endregion

        #region extra entity methods
        /// <summary>
        /// Maps a RowType to one of the six stored style groups. Each get builds a new
        /// ReportTextStyle from the current field values, so editing the returned object does not
        /// change this entity; assign it back through the setter to store it. Row types not listed
        /// return null.
        /// </summary>
        public ITextStyle this[RowType rowType]
        {
            get
            {
                switch (rowType)
                {
                    case RowType.CompanyNameRow:
                        return new ReportTextStyle(HDColor, HDFont, HDPoint, HDBold, HDItalic);
                    case RowType.TitleRow:
                        return new ReportTextStyle(TTColor, TTFont, TTPoint, TTBold, TTItalic); 
                    case RowType.ColumnHeaderRow:
                        return new ReportTextStyle(CTColor, CTFont, CTPoint, CTBold, CTItalic); 
                    case RowType.DetailRow:
                        return new ReportTextStyle(DLColor, DLFont, DLPoint, DLBold, DLItalic); 
                    // LabelRow and TotalRow fall through to the same ST fields, so both row types
                    // always get an identical style.
                    case RowType.LabelRow:
                    case RowType.TotalRow:
                        return new ReportTextStyle(STColor, STFont, STPoint, STBold, STItalic); 
                    case RowType.FooterRow:
                        return new ReportTextStyle(FTColor, FTFont, FTPoint, FTBold, FTItalic); 
                    default:
                        return null;
                }
            }
            set
            {
                // value must be non-null for the listed row types, because its members are read
                // directly. Row types not listed are ignored and nothing changes.
                switch (rowType)
                {
                    case RowType.CompanyNameRow:
                        // Each assignment goes through its property setter, so fields equal to the
                        // stored value are skipped and each changed one raises its own
                        // PrePropertySet/PostPropertySet pair. If one setter throws, fields
                        // already assigned keep their new values.
                        HDColor = value.Color;
                        HDFont = value.FontFace;
                        HDPoint = value.FontSize;
                        HDBold = value.IsBold;
                        HDItalic = value.IsItalic;
                        break;
                    case RowType.TitleRow:
                        TTColor = value.Color;
                        TTFont = value.FontFace;
                        TTPoint = value.FontSize;
                        TTBold = value.IsBold;
                        TTItalic = value.IsItalic;
                        break;
                    case RowType.ColumnHeaderRow:
                        CTColor = value.Color;
                        CTFont = value.FontFace;
                        CTPoint = value.FontSize;
                        CTBold = value.IsBold;
                        CTItalic = value.IsItalic;
                        break;
                    case RowType.DetailRow:
                        DLColor = value.Color;
                        DLFont = value.FontFace;
                        DLPoint = value.FontSize;
                        DLBold = value.IsBold;
                        DLItalic = value.IsItalic;
                        break;
                    case RowType.LabelRow:
                    case RowType.TotalRow:
                        STColor = value.Color;
                        STFont = value.FontFace;
                        STPoint = value.FontSize;
                        STBold = value.IsBold;
                        STItalic = value.IsItalic;
                        break;
                    case RowType.FooterRow:
                        FTColor = value.Color;
                        FTFont = value.FontFace;
                        FTPoint = value.FontSize;
                        FTBold = value.IsBold;
                        FTItalic = value.IsItalic;
                        break;
                }
                
            }
        }
        
        /// <summary>
        /// Translates the DHO's numeric NegFormat code to and from NEG_FORMAT: 0 is NEG_NORMAL, 1
        /// is NEG_BEHIND and 2 is NEG_BRACKET.
        /// </summary>
        public NEG_FORMAT NegFormat
        {
            get
            {
                switch (MyDHO.NegFormat)
                {
                    case 0: return NEG_FORMAT.NEG_NORMAL;
                    case 1: return NEG_FORMAT.NEG_BEHIND;
                    case 2: return NEG_FORMAT.NEG_BRACKET;
                    // Any other stored code, for example 7, reads as NEG_NORMAL, so reading the
                    // value and writing it back turns the stored code into 0.
                    default: return NEG_FORMAT.NEG_NORMAL;

                }
            }
            // The setter writes MyDHO directly, with no equality check and no
            // PrePropertySet/PostPropertySet calls. A NEG_FORMAT value outside the three cases
            // leaves the stored code unchanged.
            set
            {
                switch (value)
                {
                    case NEG_FORMAT.NEG_NORMAL: MyDHO.NegFormat = 0; break;
                    case NEG_FORMAT.NEG_BEHIND: MyDHO.NegFormat = 1; break;
                    case NEG_FORMAT.NEG_BRACKET: MyDHO.NegFormat = 2; break;
                }
            }
        }

        /// <summary>
        /// Replaces the stored options for a report. Rows matching a filter built from
        /// reportOptionsID and reportID are deleted, then this entity is reset as added, given the
        /// new key and saved. compID is the last parameter but the first part of the key.
        /// </summary>
        public void SaveDisplayOptionsTransaction (int reportOptionsID, int reportID,int compID)
        {
             
            // The filter receives only reportOptionsID and reportID, not compID.
            Delete (new Sage.Simply.DataAccess.EntityFilters.ReportOptionsByIdsFilter ( reportOptionsID, reportID));
            // The key fields are assigned after ResetAsAdded so that any key reset during it, such
            // as the zeroing in ResetAsAddedInternal, cannot overwrite them.
            ResetAsAdded();
            CompId = compID;
            ReportOptionsID = reportOptionsID;
            ReportID = reportID;
            Save();      
            
        }

        /// <summary>
        /// Same font, size, bold and italic as the DetailRow style, but with NegColor in place of
        /// DLColor. Each call returns a new object.
        /// </summary>
        public ITextStyle GetDetailNegStyle ()
        {
            return new ReportTextStyle(NegColor, DLFont, DLPoint, DLBold, DLItalic);
        }

        /// <summary>
        /// The PosColor counterpart of GetDetailNegStyle.
        /// </summary>
        public ITextStyle GetDetailPosStyle ()
        {
            return new ReportTextStyle(PosColor, DLFont ,DLPoint, DLBold,DLItalic);
        }
        

        #region singleton
        /// <summary>
        /// Backing field for the shared setting. It is static, so there is one copy for the whole
        /// application domain, and PurgeSetting and SetInstance also write it.
        /// </summary>
        static ReportDisplayOptions m_instance = null;
        public static ReportDisplayOptions Instance
        {
            get
            {
                // The first access builds a ReportDisplayOptionsGlobal with key compId 1,
                // reportOptionsID -10 and reportID -10, loads it with LoadSetting and registers it
                // with CompanySettingsManager. Later accesses return the cached object until
                // PurgeSetting clears it.
                if (m_instance == null)
                {
                    m_instance = new ReportDisplayOptionsGlobal(1, -10, -10);
                    m_instance.LoadSetting();
                    CompanySettingsManager.Instance.RegisterSetting(m_instance);
                }
                return m_instance;
            }
        }
        /// <summary>
        /// Remove the singleton.
        /// </summary>
        public override void PurgeSetting()
        {
            // Acts on the static field, so calling it on any instance clears the shared one. The
            // next Instance access then rebuilds, reloads and re-registers it.
            CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
            m_instance = null;
        }
        public override void SetInstance(ICompanySetting ICompanySetting)
        {
            // Replaces the shared instance with a Clone of the given setting. The cast throws
            // InvalidCastException unless the argument is a ReportDisplayOptions, and Clone's
            // result is cast too, so it must return that type as well.
            m_instance = (ReportDisplayOptions)(((ReportDisplayOptions)ICompanySetting).Clone());
        }
        #endregion
        #endregion

        #region private methods
        /// <summary>
        /// Maps a stored short code to HAlign: 0 gives Left, 1 gives Center and 2 gives Right. Any
        /// other code yields the cast value (HAlign)(-1).
        /// </summary>
        private Sage.Simply.DataTypes.HAlign ConvertAlignment(short align)
        {
            switch (align)
            {
                case 0:
                    return HAlign.Left ;

                case 1:
                    return HAlign.Center ;

                case 2:
                    return HAlign.Right ;

                default:
                    return (HAlign)(-1);

            }
        }

        /// <summary>
        /// Reverse mapping, but any HAlign other than Left, Center and Right becomes 0. A round
        /// trip can therefore change the value: code 5 becomes (HAlign)(-1), then 0, which maps
        /// back to Left.
        /// </summary>
        private short ConvertAlignment(Sage.Simply.DataTypes.HAlign align)
        {
            switch (align)
            {
                case Sage.Simply.DataTypes.HAlign.Left:
                    return 0;

                case Sage.Simply.DataTypes.HAlign.Center:
                    return 1;

                case Sage.Simply.DataTypes.HAlign.Right:
                    return 2;

                default:
                    return 0; 
            }
        }

        #endregion
    }
}
