/*
 * Maps a report display-options record onto the table tRptFrmt, keyed by lCompId, lRptOptId and
 * lReportId. The record holds color, font, point-size, bold and italic values for several prefixed
 * groups, plus alignment, margin and print settings. The overrides are pieces the inherited
 * data-access machinery puts together. SelectFieldsForGroup names the columns that
 * FillDHOFromReader reads back in the same order, and the insert and update methods pair "?name"
 * placeholders with parameters of the same name. Every list-building method takes the base class's
 * part first and appends its own 49 columns, only entity group 0 is handled, and updates match a
 * row by its key and its previous audit stamp. One shared instance, created on first use, is
 * reached through Instance.
 */
namespace Sage.Simply.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataAccess.KeyInfoWrapper;
    using Sage.Simply.DataTypes;
    using Sage.Simply.DataTypes.PropertyEnums;

    /// <summary>
    /// Supports data retrieval for ReportDisplayOptionss.
    /// </summary>
    public class ReportDisplayOptionsDLO : SimplyDLO
    {
        #region Member Attributes
        /// <summary>
        /// Used to lazily instantiate singleton DLO.
        /// </summary>
        private static ReportDisplayOptionsDLO s_DLO;
        #endregion Member Attributes
        // ************************************************************

        /// <summary>
        /// Constructor for ReportDisplayOptionsDLO.
        /// </summary>
        protected ReportDisplayOptionsDLO()
            : base()
        {
        }

        #region Override methods

        /// <summary>
        /// Indication of whether a special 'audit stamp' column set is supported.
        /// </summary>
        public override bool HasAuditStamp
        {
            // Returning true declares that the entity carries the four audit-stamp columns named
            // in RevisionColumnNames. Every SELECT, INSERT and UPDATE list in this class includes
            // them and GetWhereClause compares them, so this value and those lists have to change
            // together.
            get
            {
                return true; // indicate this entity supports an audit stamp
            }
        }

        /// <summary>
        /// Get the database table name.
        /// </summary>
        public override string TableName
        {
            get
            {
                // Every column name used in this class, including the key and audit-stamp names,
                // is a column of this one table; no joins or table prefixes are added anywhere
                // here.
                return "tRptFrmt"; // the primary table name
            }
        }

        /// <summary>
        /// Used to obtain the name of each database column used as a primary key.
        /// </summary>
        /// <returns>DB column names given by a comma-delimited string</returns>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                // GetKeyFromReader reads ordinals 0, 1 and 2 in this same order, RptFrmtKey is
                // constructed in this order, and LookupKeyColumnNames returns this order.
                return "lCompId, lRptOptId, lReportId";
            }
        }

        /// <summary>
        /// The columns used to uniquely define a revision
        /// </summary>
        /// <returns>The column names as a comma-delimited string</returns>
        public override string RevisionColumnNames
        {
            get
            {
                // GetWhereClause requires each of these four columns either to be NULL in the
                // stored row or to equal the matching previous audit-stamp value, which
                // AddUpdateWhereParametersForDHO supplies.
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }

        /// <summary>
        /// Create DHO for a ReportDisplayOptions.
        /// </summary>
        /// <returns>New instance of DHO</returns>
        public override EntityDHO CreateDHO()
        {
            // FillDHOFromReader, AppendValueParameter and the parameter-building methods all cast
            // the EntityDHO they receive to ReportDisplayOptionsDHO, so a DHO of any other type
            // would make those casts throw InvalidCastException.
            return new ReportDisplayOptionsDHO();
        } //CreateDHO
                
        /// <summary>
        /// Creates a key from the DB reader passed
        /// </summary>
        /// <param name="reader">DB Data Reader</param>
        /// <returns>Compound Key</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Reads the key from fixed ordinals 0, 1 and 2, so the record must hold lCompId,
            // lRptOptId and lReportId as its first three columns in that order; 0 is passed to
            // GetInt32 as the fallback value for each part.
            int lCompId = EntityDLO.GetInt32(reader, 0, 0);
            int lRptOptId = EntityDLO.GetInt32(reader, 1, 0);
            int lReportId = EntityDLO.GetInt32(reader, 2, 0);
            // The key is wrapped in KeyInfo<RptFrmtKey> because that is the only key type
            // LookupKeyColumnNames accepts; a record holding 5, 12 and 30 in its first three
            // columns gives RptFrmtKey(5, 12, 30).
            RptFrmtKey key = new RptFrmtKey(lCompId, lRptOptId, lReportId);
            return new KeyInfo<RptFrmtKey>(key);
        }


        /// <summary>
        /// Get the relevant column name given the property
        /// </summary>
        /// <param name="value">Property refered to by its enum value</param>
        /// <returns>The proper column name</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // name stays null unless a case below matches, so the caller gets null rather than an
            // exception for a property this switch does not list; AppendValueParameter, by
            // contrast, throws in that situation.
            string name = null;
            ReportDisplayOptionsProperty castValue = (ReportDisplayOptionsProperty)value;

            // Each property maps to one tRptFrmt column, and these names must be spelled exactly
            // as in SelectFieldsForGroup, GetInsertColumns and GetUpdateColumnsForGroup.
            switch (castValue)
            {
                case ReportDisplayOptionsProperty.CompId:
                    name = "lCompId";
                    break;

                case ReportDisplayOptionsProperty.PosColor:
                    name = "lPosColor";
                    break;

                case ReportDisplayOptionsProperty.NegColor:
                    name = "lNegColor";
                    break;

                case ReportDisplayOptionsProperty.NegFormat:
                    name = "nNegFrmt";
                    break;

                case ReportDisplayOptionsProperty.TTColor:
                    name = "lTTColor";
                    break;

                case ReportDisplayOptionsProperty.TTFont:
                    name = "sTTFont";
                    break;

                case ReportDisplayOptionsProperty.TTPoint:
                    name = "nTTPoint";
                    break;

                case ReportDisplayOptionsProperty.TTBold:
                    name = "bTTBold";
                    break;

                case ReportDisplayOptionsProperty.TTItalic:
                    name = "bTTItalic";
                    break;

                case ReportDisplayOptionsProperty.CTColor:
                    name = "lCTColor";
                    break;

                case ReportDisplayOptionsProperty.CTFont:
                    name = "sCTFont";
                    break;

                case ReportDisplayOptionsProperty.CTPoint:
                    name = "nCTPoint";
                    break;

                case ReportDisplayOptionsProperty.CTBold:
                    name = "bCTBold";
                    break;

                case ReportDisplayOptionsProperty.CTItalic:
                    name = "bCTItalic";
                    break;

                case ReportDisplayOptionsProperty.DLColor:
                    name = "lDLColor";
                    break;

                case ReportDisplayOptionsProperty.DLFont:
                    name = "sDLFont";
                    break;

                case ReportDisplayOptionsProperty.DLPoint:
                    name = "nDLPoint";
                    break;

                case ReportDisplayOptionsProperty.DLBold:
                    name = "bDLBold";
                    break;

                case ReportDisplayOptionsProperty.DLItalic:
                    name = "bDLItalic";
                    break;

                case ReportDisplayOptionsProperty.STColor:
                    name = "lSTColor";
                    break;

                case ReportDisplayOptionsProperty.STFont:
                    name = "sSTFont";
                    break;

                case ReportDisplayOptionsProperty.STPoint:
                    name = "nSTPoint";
                    break;

                case ReportDisplayOptionsProperty.STBold:
                    name = "bSTBold";
                    break;

                case ReportDisplayOptionsProperty.STItalic:
                    name = "bSTItalic";
                    break;

                case ReportDisplayOptionsProperty.FTColor:
                    name = "lFTColor";
                    break;

                case ReportDisplayOptionsProperty.FTFont:
                    name = "sFTFont";
                    break;

                case ReportDisplayOptionsProperty.FTPoint:
                    name = "nFTPoint";
                    break;

                case ReportDisplayOptionsProperty.FTBold:
                    name = "bFTBold";
                    break;

                case ReportDisplayOptionsProperty.FTItalic:
                    name = "bFTItalic";
                    break;

                case ReportDisplayOptionsProperty.HDColor:
                    name = "lHDColor";
                    break;

                case ReportDisplayOptionsProperty.HDFont:
                    name = "sHDFont";
                    break;

                case ReportDisplayOptionsProperty.HDPoint:
                    name = "nHDPoint";
                    break;

                case ReportDisplayOptionsProperty.HDBold:
                    name = "bHDBold";
                    break;

                case ReportDisplayOptionsProperty.HDItalic:
                    name = "bHDItalic";
                    break;

                // The three alignment properties do not echo their column names: CompanyNameAlign
                // is stored in nHDAlign, ReportTitleAlign in nTTAlign and ReportFooterAlign in
                // nFTAlign, so each sits beside the HD, TT and FT column groups respectively.
                case ReportDisplayOptionsProperty.CompanyNameAlign:
                    name = "nHDAlign";
                    break;

                case ReportDisplayOptionsProperty.ReportTitleAlign:
                    name = "nTTAlign";
                    break;

                case ReportDisplayOptionsProperty.ReportFooterAlign:
                    name = "nFTAlign";
                    break;

                case ReportDisplayOptionsProperty.PrintOrientation:
                    name = "nPntOrient";
                    break;

                case ReportDisplayOptionsProperty.LeftMargin:
                    name = "nLeftMarg";
                    break;

                case ReportDisplayOptionsProperty.TopMargin:
                    name = "nTopMarg";
                    break;

                // UsePrinterOrientation is stored in bDevPrint, a column name unlike the property
                // name, while UseCompMargin and UseCompFont map to bCompMarg and bCompFont.
                case ReportDisplayOptionsProperty.UsePrinterOrientation:
                    name = "bDevPrint";
                    break;

                case ReportDisplayOptionsProperty.UseCompMargin:
                    name = "bCompMarg";
                    break;

                case ReportDisplayOptionsProperty.UseCompFont:
                    name = "bCompFont";
                    break;

                // Here the two key parts other than lCompId are listed after the display settings,
                // while PrimaryKeyColumnNames lists them right after lCompId; case order in a
                // switch has no effect, so only the mapping itself matters.
                case ReportDisplayOptionsProperty.ReportOptionsID:
                    name = "lRptOptId";
                    break;

                case ReportDisplayOptionsProperty.ReportID:
                    name = "lReportId";
                    break;

                // The AuditStamp_* members name the four revision columns; their values live on
                // the nested AuditStamp object rather than as direct DHO properties, as
                // AppendValueParameter shows.
                case ReportDisplayOptionsProperty.AuditStamp_Date:
                    name = "dtASDate";
                    break;

                case ReportDisplayOptionsProperty.AuditStamp_Time:
                    name = "tmASTime";
                    break;

                case ReportDisplayOptionsProperty.AuditStamp_UserId:
                    name = "sASUserId";
                    break;

                case ReportDisplayOptionsProperty.AuditStamp_OrgId:
                    name = "sASOrgId";
                    break;

                default:
                    break;
            }

            return name;

        } //ColumnNameFromEnum        
        
        /// <summary>
        /// Append the parameter based on the specified field 
        /// </summary>
        /// <param name="command">Command whose parameter collection we are building</param>
        /// <param name="parameterName">Name of new parameter to be added</param>
        /// <param name="sortOrder">Information on column/property whose value we are providing</param>
        /// <param name="dho">From where we are extracting the value</param>
        /// <returns>The newly added parameter</returns>
        protected override IDbDataParameter AppendValueParameter(
            IDbCommand command, 
            string parameterName, 
            PropertySortOrder sortOrder, 
            EntityDHO dho)
        {
            // The cast throws InvalidCastException for a DHO of another type, before any parameter
            // is created.
            ReportDisplayOptionsDHO ddo = (ReportDisplayOptionsDHO)dho;
            // The parameter is created but not yet attached. It joins command.Parameters only
            // after a case succeeds and its name is set, so a property that reaches the default
            // case leaves the command's parameter collection as it was.
            IDbDataParameter param = command.CreateParameter();

            // Each case copies one DHO value and sets its DbType. Colors, margins and ids are sent
            // as Int32; NegFormat, point sizes, alignments and orientation as Int16; bold, italic
            // and use-flags as Byte; fonts and the audit user and org ids as String; and the audit
            // date and time as DateTime.
            switch ((ReportDisplayOptionsProperty)sortOrder.Property)
            {
                case ReportDisplayOptionsProperty.CompId:
                    param.Value = ddo.CompId;
                    param.DbType = DbType.Int32;
                    break;

                case ReportDisplayOptionsProperty.PosColor:
                    param.Value = ddo.PosColor;
                    param.DbType = DbType.Int32;
                    break;

                case ReportDisplayOptionsProperty.NegColor:
                    param.Value = ddo.NegColor;
                    param.DbType = DbType.Int32;
                    break;

                case ReportDisplayOptionsProperty.NegFormat:
                    param.Value = ddo.NegFormat;
                    param.DbType = DbType.Int16;
                    break;

                case ReportDisplayOptionsProperty.TTColor:
                    param.Value = ddo.TTColor;
                    param.DbType = DbType.Int32;
                    break;

                case ReportDisplayOptionsProperty.TTFont:
                    param.Value = ddo.TTFont;
                    param.DbType = DbType.String;
                    // For strings, Size is set to the value's current length, so a TTFont of
                    // "Arial" gives Size 5 and an empty font gives Size 0. A null font would throw
                    // NullReferenceException on .Length here; the other font and audit-id cases
                    // follow the same rule.
                    param.Size = ddo.TTFont.Length;
                    break;

                case ReportDisplayOptionsProperty.TTPoint:
                    param.Value = ddo.TTPoint;
                    param.DbType = DbType.Int16;
                    break;

                // Bold and italic values, which FillDHOFromReader reads through GetBooleanByte,
                // are assigned here unconverted with DbType.Byte.
                case ReportDisplayOptionsProperty.TTBold:
                    param.Value = ddo.TTBold;
                    param.DbType = DbType.Byte;
                    break;

                case ReportDisplayOptionsProperty.TTItalic:
                    param.Value = ddo.TTItalic;
                    param.DbType = DbType.Byte;
                    break;

                case ReportDisplayOptionsProperty.CTColor:
                    param.Value = ddo.CTColor;
                    param.DbType = DbType.Int32;
                    break;

                case ReportDisplayOptionsProperty.CTFont:
                    param.Value = ddo.CTFont;
                    param.DbType = DbType.String;
                    param.Size = ddo.CTFont.Length;
                    break;

                case ReportDisplayOptionsProperty.CTPoint:
                    param.Value = ddo.CTPoint;
                    param.DbType = DbType.Int16;
                    break;

                case ReportDisplayOptionsProperty.CTBold:
                    param.Value = ddo.CTBold;
                    param.DbType = DbType.Byte;
                    break;

                case ReportDisplayOptionsProperty.CTItalic:
                    param.Value = ddo.CTItalic;
                    param.DbType = DbType.Byte;
                    break;

                case ReportDisplayOptionsProperty.DLColor:
                    param.Value = ddo.DLColor;
                    param.DbType = DbType.Int32;
                    break;

                case ReportDisplayOptionsProperty.DLFont:
                    param.Value = ddo.DLFont;
                    param.DbType = DbType.String;
                    param.Size = ddo.DLFont.Length;
                    break;

                case ReportDisplayOptionsProperty.DLPoint:
                    param.Value = ddo.DLPoint;
                    param.DbType = DbType.Int16;
                    break;

                case ReportDisplayOptionsProperty.DLBold:
                    param.Value = ddo.DLBold;
                    param.DbType = DbType.Byte;
                    break;

                case ReportDisplayOptionsProperty.DLItalic:
                    param.Value = ddo.DLItalic;
                    param.DbType = DbType.Byte;
                    break;

                case ReportDisplayOptionsProperty.STColor:
                    param.Value = ddo.STColor;
                    param.DbType = DbType.Int32;
                    break;

                case ReportDisplayOptionsProperty.STFont:
                    param.Value = ddo.STFont;
                    param.DbType = DbType.String;
                    param.Size = ddo.STFont.Length;
                    break;

                case ReportDisplayOptionsProperty.STPoint:
                    param.Value = ddo.STPoint;
                    param.DbType = DbType.Int16;
                    break;

                case ReportDisplayOptionsProperty.STBold:
                    param.Value = ddo.STBold;
                    param.DbType = DbType.Byte;
                    break;

                case ReportDisplayOptionsProperty.STItalic:
                    param.Value = ddo.STItalic;
                    param.DbType = DbType.Byte;
                    break;

                case ReportDisplayOptionsProperty.FTColor:
                    param.Value = ddo.FTColor;
                    param.DbType = DbType.Int32;
                    break;

                case ReportDisplayOptionsProperty.FTFont:
                    param.Value = ddo.FTFont;
                    param.DbType = DbType.String;
                    param.Size = ddo.FTFont.Length;
                    break;

                case ReportDisplayOptionsProperty.FTPoint:
                    param.Value = ddo.FTPoint;
                    param.DbType = DbType.Int16;
                    break;

                case ReportDisplayOptionsProperty.FTBold:
                    param.Value = ddo.FTBold;
                    param.DbType = DbType.Byte;
                    break;

                case ReportDisplayOptionsProperty.FTItalic:
                    param.Value = ddo.FTItalic;
                    param.DbType = DbType.Byte;
                    break;

                case ReportDisplayOptionsProperty.HDColor:
                    param.Value = ddo.HDColor;
                    param.DbType = DbType.Int32;
                    break;

                case ReportDisplayOptionsProperty.HDFont:
                    param.Value = ddo.HDFont;
                    param.DbType = DbType.String;
                    param.Size = ddo.HDFont.Length;
                    break;

                case ReportDisplayOptionsProperty.HDPoint:
                    param.Value = ddo.HDPoint;
                    param.DbType = DbType.Int16;
                    break;

                case ReportDisplayOptionsProperty.HDBold:
                    param.Value = ddo.HDBold;
                    param.DbType = DbType.Byte;
                    break;

                case ReportDisplayOptionsProperty.HDItalic:
                    param.Value = ddo.HDItalic;
                    param.DbType = DbType.Byte;
                    break;

                // The alignment properties are assigned as they are with DbType.Int16, whereas the
                // insert and update paths cast them to short before handing them over.
                case ReportDisplayOptionsProperty.CompanyNameAlign:
                    param.Value = ddo.CompanyNameAlign;
                    param.DbType = DbType.Int16;
                    break;

                case ReportDisplayOptionsProperty.ReportTitleAlign:
                    param.Value = ddo.ReportTitleAlign;
                    param.DbType = DbType.Int16;
                    break;

                case ReportDisplayOptionsProperty.ReportFooterAlign:
                    param.Value = ddo.ReportFooterAlign;
                    param.DbType = DbType.Int16;
                    break;

                case ReportDisplayOptionsProperty.PrintOrientation:
                    param.Value = ddo.PrintOrientation;
                    param.DbType = DbType.Int16;
                    break;

                // Unlike the other n-prefixed columns, which are sent as Int16, the two margins
                // are sent as Int32, and FillDHOFromReader reads them with GetInt32 as well.
                case ReportDisplayOptionsProperty.LeftMargin:
                    param.Value = ddo.LeftMargin;
                    param.DbType = DbType.Int32;
                    break;

                case ReportDisplayOptionsProperty.TopMargin:
                    param.Value = ddo.TopMargin;
                    param.DbType = DbType.Int32;
                    break;

                case ReportDisplayOptionsProperty.UsePrinterOrientation:
                    param.Value = ddo.UsePrinterOrientation;
                    param.DbType = DbType.Byte;
                    break;

                case ReportDisplayOptionsProperty.UseCompMargin:
                    param.Value = ddo.UseCompMargin;
                    param.DbType = DbType.Byte;
                    break;

                case ReportDisplayOptionsProperty.UseCompFont:
                    param.Value = ddo.UseCompFont;
                    param.DbType = DbType.Byte;
                    break;

                case ReportDisplayOptionsProperty.ReportOptionsID:
                    param.Value = ddo.ReportOptionsID;
                    param.DbType = DbType.Int32;
                    break;

                case ReportDisplayOptionsProperty.ReportID:
                    param.Value = ddo.ReportID;
                    param.DbType = DbType.Int32;
                    break;

                // The audit date and time are separate columns, each sent as DbType.DateTime;
                // GetWhereClause compares the date in whole days and the time in whole seconds.
                case ReportDisplayOptionsProperty.AuditStamp_Date:
                    param.Value = ddo.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                    break;

                case ReportDisplayOptionsProperty.AuditStamp_Time:
                    param.Value = ddo.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                    break;

                case ReportDisplayOptionsProperty.AuditStamp_UserId:
                    param.Value = ddo.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    param.Size = ddo.AuditStamp.UserId.Length;
                    break;

                case ReportDisplayOptionsProperty.AuditStamp_OrgId:
                    param.Value = ddo.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    param.Size = ddo.AuditStamp.OrgId.Length;
                    break;

                default:
                    // An unlisted property throws InvalidCastException with "Unknown property
                    // given."; because this happens before the parameter is named or added,
                    // nothing is appended to the command.
                    throw new InvalidCastException("Unknown property given.");
            }

            // Set the specified parameter name
            param.ParameterName = parameterName;
            // The name is set once after the switch so that every successful case shares it; the
            // parameter is then added and also returned, so the caller can still adjust it.
            command.Parameters.Add(param);

            return param;
        } //AppendValueParameter

        /// <summary>
        /// Retrieve a list of the key column(s) referred to by the key passed.
        /// </summary>
        /// <param name="key">Specifies which key we are using.</param>
        /// <returns>List of the column names constituting this key.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] keyColumnList = null;

            // Only a KeyInfo<RptFrmtKey> is recognised. The is test is also false for a null key,
            // so null takes the error branch.
            if (key is KeyInfo<RptFrmtKey>)
            {
                // A new array is built on every call, in the same order as PrimaryKeyColumnNames
                // and the RptFrmtKey constructor arguments, so a caller that changes the returned
                // array does not affect later calls.
                keyColumnList = new string[] { "lCompId", "lRptOptId", "lReportId" };
            }
            else
            {
                // Any other key type is logged under the DataAccess category and then rejected
                // with an ArgumentException naming the key parameter; nothing is returned in that
                // case.
                Log.Error(LogCategory.DataAccess, "Bad key type given for ReportDisplayOptions");
                throw new ArgumentException("Unknown key type", "key");
            }              

            return keyColumnList;
        } // LookupKeyColumnNames

        /// <summary>
        /// Move given columns of passed reader into passed DHO object.
        /// </summary>
        /// <param name="record">Given DB Data Record</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base call runs first and receives currentColumn by reference, so any columns it
            // reads advance the index before this class reads its own. This mirrors
            // SelectFieldsForGroup, which puts the base column list in front of this class's
            // columns.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            ReportDisplayOptionsDHO dho = (ReportDisplayOptionsDHO)baseDHO;

            // Assign all columns
            switch (groupNumber)
            {
                // Group 0 reads 49 columns, one per currentColumn++, in exactly the order
                // SelectFieldsForGroup lists them. With no base columns, lCompId is read at index
                // 0, sASOrgId at 48, and currentColumn ends at 49; if the base consumed 3 columns,
                // the same reads cover 3 through 51 and it ends at 52. Inserting, removing or
                // reordering a read without the same change to the SELECT list shifts every later
                // read onto the wrong column.
                case 0:
                    dho.CompId = EntityDLO.GetInt32(record, currentColumn++, 0); // lCompId
                    dho.PosColor = EntityDLO.GetInt32(record, currentColumn++, 0); // lPosColor
                    dho.NegColor = EntityDLO.GetInt32(record, currentColumn++, 0); // lNegColor
                    dho.NegFormat = EntityDLO.GetInt16(record, currentColumn++, 0); // nNegFrmt
                    dho.TTColor = EntityDLO.GetInt32(record, currentColumn++, 0); // lTTColor
                    // Font strings pass string.Empty as the fallback value, as do the audit user
                    // and org ids below; AppendValueParameter later takes .Length of these
                    // strings.
                    dho.TTFont = EntityDLO.GetString(record, currentColumn++, string.Empty); // sTTFont
                    dho.TTPoint = EntityDLO.GetInt16(record, currentColumn++, 0); // nTTPoint
                    // Bold, italic and use-flag columns are read with GetBooleanByte and a false
                    // fallback, and the insert and update paths write them back as DbType.Byte.
                    dho.TTBold = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bTTBold
                    dho.TTItalic = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bTTItalic
                    dho.CTColor = EntityDLO.GetInt32(record, currentColumn++, 0); // lCTColor
                    dho.CTFont = EntityDLO.GetString(record, currentColumn++, string.Empty); // sCTFont
                    dho.CTPoint = EntityDLO.GetInt16(record, currentColumn++, 0); // nCTPoint
                    dho.CTBold = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bCTBold
                    dho.CTItalic = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bCTItalic
                    dho.DLColor = EntityDLO.GetInt32(record, currentColumn++, 0); // lDLColor
                    dho.DLFont = EntityDLO.GetString(record, currentColumn++, string.Empty); // sDLFont
                    dho.DLPoint = EntityDLO.GetInt16(record, currentColumn++, 0); // nDLPoint
                    dho.DLBold = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bDLBold
                    dho.DLItalic = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bDLItalic
                    dho.STColor = EntityDLO.GetInt32(record, currentColumn++, 0); // lSTColor
                    dho.STFont = EntityDLO.GetString(record, currentColumn++, string.Empty); // sSTFont
                    dho.STPoint = EntityDLO.GetInt16(record, currentColumn++, 0); // nSTPoint
                    dho.STBold = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bSTBold
                    dho.STItalic = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bSTItalic
                    dho.FTColor = EntityDLO.GetInt32(record, currentColumn++, 0); // lFTColor
                    dho.FTFont = EntityDLO.GetString(record, currentColumn++, string.Empty); // sFTFont
                    dho.FTPoint = EntityDLO.GetInt16(record, currentColumn++, 0); // nFTPoint
                    dho.FTBold = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bFTBold
                    dho.FTItalic = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bFTItalic
                    dho.HDColor = EntityDLO.GetInt32(record, currentColumn++, 0); // lHDColor
                    dho.HDFont = EntityDLO.GetString(record, currentColumn++, string.Empty); // sHDFont
                    dho.HDPoint = EntityDLO.GetInt16(record, currentColumn++, 0); // nHDPoint
                    dho.HDBold = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bHDBold
                    dho.HDItalic = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bHDItalic
                    // The alignment columns are read as Int16 with no fallback argument and cast
                    // straight to HAlign. A C# enum cast does not check its value, so a stored
                    // number that matches no HAlign member still becomes an HAlign value.
                    dho.CompanyNameAlign = (HAlign)EntityDLO.GetInt16(record, currentColumn++); // nHDAlign
                    dho.ReportTitleAlign = (HAlign)EntityDLO.GetInt16(record, currentColumn++); // nTTAlign
                    dho.ReportFooterAlign = (HAlign)EntityDLO.GetInt16(record, currentColumn++); // nFTAlign
                    dho.PrintOrientation = EntityDLO.GetInt16(record, currentColumn++, 0); // nPntOrient
                    dho.LeftMargin = EntityDLO.GetInt32(record, currentColumn++, 0); // nLeftMarg
                    dho.TopMargin = EntityDLO.GetInt32(record, currentColumn++, 0); // nTopMarg
                    dho.UsePrinterOrientation = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bDevPrint
                    dho.UseCompMargin = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bCompMarg
                    dho.UseCompFont = EntityDLO.GetBooleanByte(record, currentColumn++, false); // bCompFont
                    // The key parts lRptOptId and lReportId are read here, near the end, because
                    // that is where SelectFieldsForGroup places them; GetKeyFromReader expects the
                    // key at different ordinals.
                    dho.ReportOptionsID = EntityDLO.GetInt32(record, currentColumn++, 0); // lRptOptId
                    dho.ReportID = EntityDLO.GetInt32(record, currentColumn++, 0); // lReportId
                    // The audit date and time are read with GetNullableDateTime and no fallback.
                    // Together with the user and org ids they fill the nested AuditStamp object,
                    // which AddUpdateWhereParametersForDHO later compares through PrevAuditStamp.
                    dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++); // dtASDate
                    dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++); // tmASTime
                    dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, string.Empty); // sASUserId
                    dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, string.Empty); // sASOrgId
                    // Any new column read added to this case belongs above this line, so that the
                    // flag is still set last.
                    dho.IsUnchanged = true; // Make sure it is flagged as unchanged even though we assigned properties
                    break;

                default:
                    // Any group other than 0 throws ApplicationException; group 1, for example,
                    // gives "Group 1 is not supported by ReportDisplayOptionsDLO.". GetType().Name
                    // reports the runtime class, so a derived class would show its own name.
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

        } // FillDHOFromReader

        /// <summary>
        /// Return a comma-delimited list of column names (optionally table-qualified) based
        /// on the specified entity group.
        /// </summary>
        /// <param name="groupNumber">The entity group</param>
        /// <returns>The comma-delimited list of column names</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // The base class's columns come first; FillDHOFromReader depends on this order by
            // letting the base read before it does.
            string baseColumnList = base.SelectFieldsForGroup(groupNumber);

            // A separator is added only when the base list has content. If the base returns null,
            // the += below still works, because C# string concatenation treats null as empty, and
            // the result is just this class's 49 columns.
            if ((baseColumnList != null) && (baseColumnList.Length > 0))
            {
                baseColumnList += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    // This column order fixes the ordinals FillDHOFromReader reads. The embedded
                    // line breaks and runs of spaces are only whitespace inside the SQL column
                    // list.
                    baseColumnList += @"lCompId, " +
                                       @"lPosColor, lNegColor, nNegFrmt, lTTColor, sTTFont, nTTPoint, bTTBold, bTTItalic, "
                                 + "lCTColor, sCTFont, \r\n" +
                        "                        nCTPoint, bCTBold, bCTItalic, lDLColor, sDLFont, nDLPoint, bDLBold, bDLItalic, lSTColor, sSTFont, nSTPoint, \r\n" +
                        "                        bSTBold, bSTItalic, lFTColor, sFTFont, nFTPoint, bFTBold, bFTItalic, lHDColor, sHDFont, nHDPoint, bHDBold, \r\n" +
                        "                        bHDItalic, nHDAlign, nTTAlign, nFTAlign, nPntOrient, nLeftMarg, nTopMarg, bDevPrint, bCompMarg, bCompFont, lRptOptId, \r\n" +
                        "                        lReportId, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;

                default:
                    // Same group rule as FillDHOFromReader: only group 0 has a column list.
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return baseColumnList;
        } // SelectFieldsForGroup

        /// <summary>
        /// Append column and parameter phrases for from an INSERT operation.
        /// </summary>
        /// <param name="columnNames">Column names to which to append</param>
        /// <param name="paramStr">Parameter string to which to append</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // Base columns and placeholders are appended before this class's own.
            base.GetInsertColumns(columnNames, paramStr);

            // Only columnNames is checked, yet both builders receive ", ", so the base class must
            // append to columnNames and paramStr together for the two lists to stay aligned.
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // The 49 columns follow the same order as SelectFieldsForGroup, though for an INSERT
            // what matters is that each column pairs by position with its placeholder in paramStr.
            columnNames.Append("lCompId, " +
                                "lPosColor, lNegColor, nNegFrmt, lTTColor, sTTFont, nTTPoint, bTTBold, bTTItalic, lCTColor, sCTFont, nCTPoint, " +
                                "bCTBold, bCTItalic, lDLColor, sDLFont, nDLPoint, bDLBold, bDLItalic, lSTColor, sSTFont, nSTPoint, bSTBold, " +
                                "bSTItalic, lFTColor, sFTFont, nFTPoint, bFTBold, bFTItalic, lHDColor, sHDFont, nHDPoint, bHDBold, bHDItalic, " +
                                "nHDAlign, nTTAlign, nFTAlign, nPntOrient, nLeftMarg, nTopMarg, bDevPrint, bCompMarg, bCompFont, lRptOptId, " +
                                "lReportId, dtASDate, tmASTime, sASUserId, sASOrgId");

            // Each placeholder pairs by position with the column above and by name with a
            // parameter added in AddInsertCommandParametersForDHO; the sixth column sTTFont, for
            // example, takes ?sTTFont, filled from dho.TTFont.
            paramStr.Append("?lCompId, " +
                            "?lPosColor, ?lNegColor, ?nNegFrmt, ?lTTColor, ?sTTFont, ?nTTPoint, ?bTTBold, ?bTTItalic, ?lCTColor, ?sCTFont, ?nCTPoint, " +
                            "?bCTBold, ?bCTItalic, ?lDLColor, ?sDLFont, ?nDLPoint, ?bDLBold, ?bDLItalic, ?lSTColor, ?sSTFont, ?nSTPoint, ?bSTBold, " +
                            "?bSTItalic, ?lFTColor, ?sFTFont, ?nFTPoint, ?bFTBold, ?bFTItalic, ?lHDColor, ?sHDFont, ?nHDPoint, ?bHDBold, ?bHDItalic, " +
                            "?nHDAlign, ?nTTAlign, ?nFTAlign, ?nPntOrient, ?nLeftMarg, ?nTopMarg, ?bDevPrint, ?bCompMarg, ?bCompFont, ?lRptOptId, " +
                            "?lReportId, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        } // GetInsertColumns

        /// <summary>
        /// Add a parameter for each column we are inserting.
        /// </summary>
        /// <param name="baseDHO">Source of inserted data</param>
        /// <param name="command">Insert command</param>
        /// <param name="dbOperation">DB Context for the database operation</param>
        /// <param name="isReusingCmd">If true, add/modify parameter values and return;</param>
        protected override void AddInsertCommandParametersForDHO(
            EntityDHO baseDHO,
            IDbCommand command,
            DbOperationContext dbOperation,
            bool isReusingCmd)
        {
            // The base class adds its parameters before this class adds its 49.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            // AuditStamp.PreIncrement, called just after this cast, runs before any parameter is
            // built, so the four audit parameters carry the stamp as it stands after that call. It
            // runs on every insert call, including when isReusingCmd is true.
            ReportDisplayOptionsDHO dho = (ReportDisplayOptionsDHO)baseDHO;

            // Process the audit stamp (typically increments the revision #)
            dho.AuditStamp.PreIncrement();

            {
                // Key: lCompId
                EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);

                // Group: 0
                EntityDLO.AddParameter(command, isReusingCmd, "?lPosColor", DbType.Int32, dho.PosColor);
                // Every name passed here must appear as a placeholder in GetInsertColumns.
                // isReusingCmd is forwarded unchanged to each AddParameter call, so the same 49
                // names are supplied whether the command is new or reused.
                EntityDLO.AddParameter(command, isReusingCmd, "?lNegColor", DbType.Int32, dho.NegColor);
                EntityDLO.AddParameter(command, isReusingCmd, "?nNegFrmt", DbType.Int16, dho.NegFormat);
                EntityDLO.AddParameter(command, isReusingCmd, "?lTTColor", DbType.Int32, dho.TTColor);
                EntityDLO.AddParameter(command, isReusingCmd, "?sTTFont", DbType.String, dho.TTFont);
                EntityDLO.AddParameter(command, isReusingCmd, "?nTTPoint", DbType.Int16, dho.TTPoint);
                EntityDLO.AddParameter(command, isReusingCmd, "?bTTBold", DbType.Byte, dho.TTBold);
                EntityDLO.AddParameter(command, isReusingCmd, "?bTTItalic", DbType.Byte, dho.TTItalic);
                EntityDLO.AddParameter(command, isReusingCmd, "?lCTColor", DbType.Int32, dho.CTColor);
                EntityDLO.AddParameter(command, isReusingCmd, "?sCTFont", DbType.String, dho.CTFont);
                EntityDLO.AddParameter(command, isReusingCmd, "?nCTPoint", DbType.Int16, dho.CTPoint);
                EntityDLO.AddParameter(command, isReusingCmd, "?bCTBold", DbType.Byte, dho.CTBold);
                EntityDLO.AddParameter(command, isReusingCmd, "?bCTItalic", DbType.Byte, dho.CTItalic);
                EntityDLO.AddParameter(command, isReusingCmd, "?lDLColor", DbType.Int32, dho.DLColor);
                EntityDLO.AddParameter(command, isReusingCmd, "?sDLFont", DbType.String, dho.DLFont);
                EntityDLO.AddParameter(command, isReusingCmd, "?nDLPoint", DbType.Int16, dho.DLPoint);
                EntityDLO.AddParameter(command, isReusingCmd, "?bDLBold", DbType.Byte, dho.DLBold);
                EntityDLO.AddParameter(command, isReusingCmd, "?bDLItalic", DbType.Byte, dho.DLItalic);
                EntityDLO.AddParameter(command, isReusingCmd, "?lSTColor", DbType.Int32, dho.STColor);
                EntityDLO.AddParameter(command, isReusingCmd, "?sSTFont", DbType.String, dho.STFont);
                EntityDLO.AddParameter(command, isReusingCmd, "?nSTPoint", DbType.Int16, dho.STPoint);
                EntityDLO.AddParameter(command, isReusingCmd, "?bSTBold", DbType.Byte, dho.STBold);
                EntityDLO.AddParameter(command, isReusingCmd, "?bSTItalic", DbType.Byte, dho.STItalic);
                EntityDLO.AddParameter(command, isReusingCmd, "?lFTColor", DbType.Int32, dho.FTColor);
                EntityDLO.AddParameter(command, isReusingCmd, "?sFTFont", DbType.String, dho.FTFont);
                EntityDLO.AddParameter(command, isReusingCmd, "?nFTPoint", DbType.Int16, dho.FTPoint);
                EntityDLO.AddParameter(command, isReusingCmd, "?bFTBold", DbType.Byte, dho.FTBold);
                EntityDLO.AddParameter(command, isReusingCmd, "?bFTItalic", DbType.Byte, dho.FTItalic);
                EntityDLO.AddParameter(command, isReusingCmd, "?lHDColor", DbType.Int32, dho.HDColor);
                EntityDLO.AddParameter(command, isReusingCmd, "?sHDFont", DbType.String, dho.HDFont);
                EntityDLO.AddParameter(command, isReusingCmd, "?nHDPoint", DbType.Int16, dho.HDPoint);
                EntityDLO.AddParameter(command, isReusingCmd, "?bHDBold", DbType.Byte, dho.HDBold);
                EntityDLO.AddParameter(command, isReusingCmd, "?bHDItalic", DbType.Byte, dho.HDItalic);
                // Alignments are cast to short to fit DbType.Int16, the reverse of the (HAlign)
                // cast in FillDHOFromReader; an HAlign whose underlying value is 2 is sent as 2.
                EntityDLO.AddParameter(command, isReusingCmd, "?nHDAlign", DbType.Int16, ((short)dho.CompanyNameAlign));
                EntityDLO.AddParameter(command, isReusingCmd, "?nTTAlign", DbType.Int16, ((short)dho.ReportTitleAlign));
                EntityDLO.AddParameter(command, isReusingCmd, "?nFTAlign", DbType.Int16, ((short)dho.ReportFooterAlign));
                EntityDLO.AddParameter(command, isReusingCmd, "?nPntOrient", DbType.Int16, dho.PrintOrientation);
                EntityDLO.AddParameter(command, isReusingCmd, "?nLeftMarg", DbType.Int32, dho.LeftMargin);
                EntityDLO.AddParameter(command, isReusingCmd, "?nTopMarg", DbType.Int32, dho.TopMargin);
                EntityDLO.AddParameter(command, isReusingCmd, "?bDevPrint", DbType.Byte, dho.UsePrinterOrientation);
                EntityDLO.AddParameter(command, isReusingCmd, "?bCompMarg", DbType.Byte, dho.UseCompMargin);
                EntityDLO.AddParameter(command, isReusingCmd, "?bCompFont", DbType.Byte, dho.UseCompFont);
                EntityDLO.AddParameter(command, isReusingCmd, "?lRptOptId", DbType.Int32, dho.ReportOptionsID);
                EntityDLO.AddParameter(command, isReusingCmd, "?lReportId", DbType.Int32, dho.ReportID);
                // These audit values come from AuditStamp after PreIncrement; the WHERE side of an
                // update uses AuditStamp.PrevAuditStamp instead.
                EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
            }

        } // AddInsertCommandParametersForDHO

        /// <summary>
        /// Add a parameter for each column for in the specified group.
        /// </summary>
        /// <param name="groupNumber">The entity group</param>
        /// <param name="baseDHO">Source of updated data</param>
        /// <param name="command">Update command</param>
        /// <param name="dbOperation">DB Context for the database operation</param>
        /// <param name="isReusingCmd">If true, add/modify parameter values and return;</param>
        protected override void AddUpdateCommandParametersForDHO(
            int groupNumber,
            EntityDHO baseDHO,
            IDbCommand command,
            DbOperationContext dbOperation,
            bool isReusingCmd)
        {
            // Base parameters are added first, as in the insert path.
            base.AddUpdateCommandParametersForDHO(
                groupNumber,
                baseDHO,
                command,
                dbOperation,
                isReusingCmd);

            ReportDisplayOptionsDHO dho = (ReportDisplayOptionsDHO)baseDHO;

            // Process the audit stamp (typically increments the revision #)
            if (groupNumber == 0)
            {
                // PreIncrement is reached only for group 0. For any other group the switch below
                // throws ApplicationException, and since the stamp was not touched first, the
                // DHO's audit stamp is left as it was.
                dho.AuditStamp.PreIncrement();
            }
            switch (groupNumber)
            {
                case 0:
                    // Group 0 adds the same 49 parameters, with the same names and DbTypes as the
                    // insert path, one for each "col = ?col" assignment in
                    // GetUpdateColumnsForGroup. The key columns are included, so the SET part also
                    // rewrites lCompId, lRptOptId and lReportId with the DHO's current values.
                    EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId); // lCompId
                    EntityDLO.AddParameter(command, isReusingCmd, "?lPosColor", DbType.Int32, dho.PosColor); // lPosColor
                    EntityDLO.AddParameter(command, isReusingCmd, "?lNegColor", DbType.Int32, dho.NegColor); // lNegColor
                    EntityDLO.AddParameter(command, isReusingCmd, "?nNegFrmt", DbType.Int16, dho.NegFormat); // nNegFrmt
                    EntityDLO.AddParameter(command, isReusingCmd, "?lTTColor", DbType.Int32, dho.TTColor); // lTTColor
                    EntityDLO.AddParameter(command, isReusingCmd, "?sTTFont", DbType.String, dho.TTFont); // sTTFont
                    EntityDLO.AddParameter(command, isReusingCmd, "?nTTPoint", DbType.Int16, dho.TTPoint); // nTTPoint
                    EntityDLO.AddParameter(command, isReusingCmd, "?bTTBold", DbType.Byte, dho.TTBold); // bTTBold
                    EntityDLO.AddParameter(command, isReusingCmd, "?bTTItalic", DbType.Byte, dho.TTItalic); // bTTItalic
                    EntityDLO.AddParameter(command, isReusingCmd, "?lCTColor", DbType.Int32, dho.CTColor); // lCTColor
                    EntityDLO.AddParameter(command, isReusingCmd, "?sCTFont", DbType.String, dho.CTFont); // sCTFont
                    EntityDLO.AddParameter(command, isReusingCmd, "?nCTPoint", DbType.Int16, dho.CTPoint); // nCTPoint
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCTBold", DbType.Byte, dho.CTBold); // bCTBold
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCTItalic", DbType.Byte, dho.CTItalic); // bCTItalic
                    EntityDLO.AddParameter(command, isReusingCmd, "?lDLColor", DbType.Int32, dho.DLColor); // lDLColor
                    EntityDLO.AddParameter(command, isReusingCmd, "?sDLFont", DbType.String, dho.DLFont); // sDLFont
                    EntityDLO.AddParameter(command, isReusingCmd, "?nDLPoint", DbType.Int16, dho.DLPoint); // nDLPoint
                    EntityDLO.AddParameter(command, isReusingCmd, "?bDLBold", DbType.Byte, dho.DLBold); // bDLBold
                    EntityDLO.AddParameter(command, isReusingCmd, "?bDLItalic", DbType.Byte, dho.DLItalic); // bDLItalic
                    EntityDLO.AddParameter(command, isReusingCmd, "?lSTColor", DbType.Int32, dho.STColor); // lSTColor
                    EntityDLO.AddParameter(command, isReusingCmd, "?sSTFont", DbType.String, dho.STFont); // sSTFont
                    EntityDLO.AddParameter(command, isReusingCmd, "?nSTPoint", DbType.Int16, dho.STPoint); // nSTPoint
                    EntityDLO.AddParameter(command, isReusingCmd, "?bSTBold", DbType.Byte, dho.STBold); // bSTBold
                    EntityDLO.AddParameter(command, isReusingCmd, "?bSTItalic", DbType.Byte, dho.STItalic); // bSTItalic
                    EntityDLO.AddParameter(command, isReusingCmd, "?lFTColor", DbType.Int32, dho.FTColor); // lFTColor
                    EntityDLO.AddParameter(command, isReusingCmd, "?sFTFont", DbType.String, dho.FTFont); // sFTFont
                    EntityDLO.AddParameter(command, isReusingCmd, "?nFTPoint", DbType.Int16, dho.FTPoint); // nFTPoint
                    EntityDLO.AddParameter(command, isReusingCmd, "?bFTBold", DbType.Byte, dho.FTBold); // bFTBold
                    EntityDLO.AddParameter(command, isReusingCmd, "?bFTItalic", DbType.Byte, dho.FTItalic); // bFTItalic
                    EntityDLO.AddParameter(command, isReusingCmd, "?lHDColor", DbType.Int32, dho.HDColor); // lHDColor
                    EntityDLO.AddParameter(command, isReusingCmd, "?sHDFont", DbType.String, dho.HDFont); // sHDFont
                    EntityDLO.AddParameter(command, isReusingCmd, "?nHDPoint", DbType.Int16, dho.HDPoint); // nHDPoint
                    EntityDLO.AddParameter(command, isReusingCmd, "?bHDBold", DbType.Byte, dho.HDBold); // bHDBold
                    EntityDLO.AddParameter(command, isReusingCmd, "?bHDItalic", DbType.Byte, dho.HDItalic); // bHDItalic
                    // Alignments are cast to short as on insert, matching DbType.Int16.
                    EntityDLO.AddParameter(command, isReusingCmd, "?nHDAlign", DbType.Int16, ((short)dho.CompanyNameAlign)); // nHDAlign
                    EntityDLO.AddParameter(command, isReusingCmd, "?nTTAlign", DbType.Int16, ((short)dho.ReportTitleAlign)); // nTTAlign
                    EntityDLO.AddParameter(command, isReusingCmd, "?nFTAlign", DbType.Int16, ((short)dho.ReportFooterAlign)); // nFTAlign
                    EntityDLO.AddParameter(command, isReusingCmd, "?nPntOrient", DbType.Int16, dho.PrintOrientation); // nPntOrient
                    EntityDLO.AddParameter(command, isReusingCmd, "?nLeftMarg", DbType.Int32, dho.LeftMargin); // nLeftMarg
                    EntityDLO.AddParameter(command, isReusingCmd, "?nTopMarg", DbType.Int32, dho.TopMargin); // nTopMarg
                    EntityDLO.AddParameter(command, isReusingCmd, "?bDevPrint", DbType.Byte, dho.UsePrinterOrientation); // bDevPrint
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCompMarg", DbType.Byte, dho.UseCompMargin); // bCompMarg
                    EntityDLO.AddParameter(command, isReusingCmd, "?bCompFont", DbType.Byte, dho.UseCompFont); // bCompFont
                    EntityDLO.AddParameter(command, isReusingCmd, "?lRptOptId", DbType.Int32, dho.ReportOptionsID); // lRptOptId
                    EntityDLO.AddParameter(command, isReusingCmd, "?lReportId", DbType.Int32, dho.ReportID); // lReportId
                    // The SET side receives the stamp as it stands after PreIncrement, while
                    // AddUpdateWhereParametersForDHO compares the stored row against
                    // AuditStamp.PrevAuditStamp, so the new stamp is written only where the
                    // previous one still matches.
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date); // dtASDate
                    EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time); // tmASTime
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId); // sASUserId
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId); // sASOrgId
                    break;

                default:
                    // Same unsupported-group exception and message format as the other group
                    // switches in this class.
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        } // AddUpdateCommandParametersForDHO

        /// <summary>
        /// Add a parameter for each key column and revision column in the specified group.
        /// </summary>
        /// <param name="groupNumber">The entity group</param>
        /// <param name="baseDHO">Source of key and revision data</param>
        /// <param name="command">Update command</param>
        /// <param name="dbOperation">DB Context for the database operation</param>
        /// <param name="isReusingCmd">If true, add/modify parameter values and return;</param>
        protected override void AddUpdateWhereParametersForDHO(
            int groupNumber,
            EntityDHO baseDHO,
            IDbCommand command,
            DbOperationContext dbOperation,
            bool isReusingCmd)
        {
            // Base WHERE parameters are added first, matching GetWhereClause, which keeps the base
            // condition in front of this class's.
            base.AddUpdateWhereParametersForDHO(
                groupNumber,
                baseDHO,
                command,
                dbOperation,
                isReusingCmd);

            // Unlike the other update methods, this one has no group switch: the seven WHERE
            // parameters are added for any groupNumber.
            ReportDisplayOptionsDHO dho = (ReportDisplayOptionsDHO)baseDHO;

            // The "Wh" prefix keeps these key parameters apart from ?lCompId, ?lRptOptId and
            // ?lReportId in the SET list, since both sets live in one command. Both sets take
            // their values from the same DHO properties, so the row is located by the DHO's
            // current key.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, dho.CompId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlRptOptId", DbType.Int32, dho.ReportOptionsID);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlReportId", DbType.Int32, dho.ReportID);
            // The revision checks use PrevAuditStamp rather than AuditStamp, so they compare
            // against the stamp the row held before this update, not the stamp being written.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        } // AddUpdateWhereParametersForDHO

        /// <summary>
        /// Return a comma-delimited list of column assignments based
        /// on the specified entity group.
        /// </summary>
        /// <param name="groupNumber">The entity group</param>
        /// <returns>The comma-delimited list of column assignments</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            // Base assignments come first, as with the other column lists.
            string baseColumnList = base.GetUpdateColumnsForGroup(groupNumber);

            // Same null and empty handling as SelectFieldsForGroup: the comma follows only a
            // non-empty base list, and a null base leaves just this class's assignments.
            if ((baseColumnList != null) && (baseColumnList.Length > 0))
            {
                baseColumnList += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    // Each "column = ?column" assignment needs a parameter of the same name from
                    // AddUpdateCommandParametersForDHO; the list covers all 49 columns, keys and
                    // audit stamp included.
                    baseColumnList
                        += @"lCompId = ?lCompId, lPosColor = ?lPosColor, lNegColor = ?lNegColor, nNegFrmt = ?nNegFrmt, lTTColor = ?lTTColor, " +
                           @"sTTFont = ?sTTFont, nTTPoint = ?nTTPoint, bTTBold = ?bTTBold, bTTItalic = ?bTTItalic, lCTColor = ?lCTColor, sCTFont = ?sCTFont, nCTPoint = ?nCTPoint, " +
                           @"bCTBold = ?bCTBold, bCTItalic = ?bCTItalic, lDLColor = ?lDLColor, sDLFont = ?sDLFont, nDLPoint = ?nDLPoint, bDLBold = ?bDLBold, bDLItalic = ?bDLItalic, " +
                           @"lSTColor = ?lSTColor, sSTFont = ?sSTFont, nSTPoint = ?nSTPoint, bSTBold = ?bSTBold, bSTItalic = ?bSTItalic, lFTColor = ?lFTColor, sFTFont = ?sFTFont, " +
                           @"nFTPoint = ?nFTPoint, bFTBold = ?bFTBold, bFTItalic = ?bFTItalic, lHDColor = ?lHDColor, sHDFont = ?sHDFont, nHDPoint = ?nHDPoint, bHDBold = ?bHDBold, " +
                           @"bHDItalic = ?bHDItalic, nHDAlign = ?nHDAlign, nTTAlign = ?nTTAlign, nFTAlign = ?nFTAlign, nPntOrient = ?nPntOrient, nLeftMarg = ?nLeftMarg, " +
                           @"nTopMarg = ?nTopMarg, bDevPrint = ?bDevPrint, bCompMarg = ?bCompMarg, bCompFont = ?bCompFont, lRptOptId = ?lRptOptId, lReportId = ?lReportId, " +
                           @"dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;

                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return baseColumnList;
        } // GetUpdateColumnsForGroup

        /// <summary>
        /// Build the WHERE clause for an UPDATE command.
        /// </summary>
        /// <returns>Where phrase to use</returns>
        protected override string GetWhereClause()
        {
            // The base WHERE text, if any, is kept and combined with this class's condition below.
            string baseWhere = base.GetWhereClause();

            // The row must match all three key parts exactly. Each of the four stamp columns
            // passes either when it is NULL in the row or when it equals the previous stamp: the
            // date when TIMESTAMPDIFF in days is 0, the time when the difference in seconds is 0.
            // A stored time of 10:15:30 against a previous time of 10:15:31 differs by 1 second,
            // so the row is not matched; the same holds for a user or org id that differs.
            string whereClauseToAdd
                = @"lCompId = ?WhlCompId AND lRptOptId = ?WhlRptOptId AND lReportId = ?WhlReportId AND " +
                  @"(dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND " +
                  @"(tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND " +
                  @"(sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND " +
                  @"(sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // A missing or empty base clause gives just this class's condition. Otherwise both are
            // parenthesised and joined, so a base clause X yields "(X) AND (lCompId = ?WhlCompId
            // AND ...)".
            if ((baseWhere == null) || (baseWhere.Length == 0))
            {
                baseWhere = whereClauseToAdd;
            }
            else
            {
                baseWhere = string.Format("({0}) AND ({1})", baseWhere, whereClauseToAdd);
            }

            return baseWhere;
        } // GetWhereClause
        #endregion Override methods

        /// <summary>
        /// Singleton implementation - access the sole instance of DLO.
        /// </summary>
        public static ReportDisplayOptionsDLO Instance
        {
            get
            {
                // The instance is created on the first read of Instance, and the same object is
                // returned on every later read. Because the constructor is protected, code outside
                // this class and its subclasses must go through this property.
                if (s_DLO == null)
                {
                    s_DLO = new ReportDisplayOptionsDLO();
                }
                return s_DLO;
            } //get
        }
    }
    
}
