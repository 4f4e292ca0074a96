/*
 * Maps vendor rows between the tVendor table and VendorDHO objects for the entity data-access base
 * class. It names the table, key and audit-stamp columns, builds the column text for SELECT,
 * INSERT and UPDATE, reads record columns into the DHO by position, and binds DHO fields to typed
 * command parameters. Each override calls its base version first and appends after it, so the
 * select text must stay aligned with FillDHOFromReader, and the insert and update text with the
 * parameter methods. Only group 0 is handled; other groups throw. Inserts and group-0 updates call
 * AuditStamp.PreIncrement before binding, and updates match the row by id plus the stamp held in
 * PrevAuditStamp.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess {
    /// <summary>
    /// Every method here that receives an EntityDHO casts it to VendorDHO straight away. Callers
    /// must therefore pass objects made by CreateDHO or other VendorDHO instances; any other DHO
    /// type fails at the cast with InvalidCastException before any column or parameter work is
    /// done.
    /// </summary>
    public class VendorDLO : SimplyDLO {
        /// <summary>
        /// True tells the base that rows carry an audit stamp; the four stamp columns are read,
        /// written and compared by the methods below.
        /// </summary>
        public override bool HasAuditStamp { get { return true; } }
        /// <summary>
        /// All column names used in this class, in lists and in the WHERE text, refer to this
        /// table.
        /// </summary>
        public override string TableName { get { return ("tVendor"); } }
        /// <summary>
        /// The single key column; the int key from GetKeyFromReader, the KeyInfo&lt;int&gt; branch
        /// of LookupKeyColumnNames and the ?WhlId test in GetWhereClause all use it.
        /// </summary>
        public override string PrimaryKeyColumnNames { get { return ("lId"); } }
        /// <summary>
        /// One comma-separated string holding the four stamp columns; the same four close the
        /// select, insert and update lists and are the columns tested in GetWhereClause.
        /// </summary>
        public override string RevisionColumnNames { get { return ("dtASDate, tmASTime, sASUserId, sASOrgId"); } }
        #region Private Data Members

        /// <summary>
        /// Shared instance behind Instance; it stays null until Instance is first read.
        /// </summary>
        private static VendorDLO s_DLO;
        #endregion Private Data Members

        #region Constructors

        /// <summary>
        /// Protected, so outside code cannot construct this class and reaches it through Instance;
        /// subclasses can still call it.
        /// </summary>
        protected VendorDLO() { }
        #endregion Constructors

        #region Public Methods
        #region EntityDLO

        /// <summary>
        /// Supplies the concrete DHO that every cast in this class expects; FillDHOFromReader and
        /// AssignNextPID then work on what this returns.
        /// </summary>
        public override EntityDHO CreateDHO() {
            return (new VendorDHO());
        }

        /// <summary>
        /// Takes ordinal 0 of the current record as an Int32 and wraps it in KeyInfo&lt;int&gt;,
        /// the key form LookupKeyColumnNames maps to lId. The record must hold the id at position
        /// 0: a record whose first value is 42 gives KeyInfo&lt;int&gt;(42), while a non-integer
        /// first column fails in the read.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader) {
            int keyVal = GetInt32(reader, 0);
            return (new KeyInfo<int>(keyVal));
        }
        #endregion EntityDLO
        #endregion Public Methods

        #region Protected Methods
        #region EntityDLO

        /// <summary>
        /// Writes the id passed in onto the DHO's ID, which AddInsertCommandParametersForDHO later
        /// binds to ?lId; this override keeps no counter of its own.
        /// </summary>
        protected override void AssignNextPID(EntityDHO dho, int nextID) {
            VendorDHO workDHO = (VendorDHO)dho;
            workDHO.ID = nextID;
        }
        /// <summary>
        /// Turns a VendorProperty value into its tVendor column by a plain switch; for example
        /// VendorProperty.DiscPercent gives "fDiscPay" and VendorProperty.LastInvoice gives
        /// "dtLastPur". A value with no matching case falls through, so the method returns null
        /// instead of throwing, and callers must cope with a null name.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value) {
            string colName = null;
            switch ((VendorProperty)value) {
                case VendorProperty.ID:
                    colName = "lId";
                    break;
                case VendorProperty.Name:
                    colName = "sName";
                    break;
                case VendorProperty.Contact:
                    colName = "sCntcName";
                    break;
                case VendorProperty.Street1:
                    colName = "sStreet1";
                    break;
                case VendorProperty.Street2:
                    colName = "sStreet2";
                    break;
                case VendorProperty.City:
                    colName = "sCity";
                    break;
                case VendorProperty.ProvState:
                    colName = "sProvState";
                    break;
                case VendorProperty.Country:
                    colName = "sCountry";
                    break;
                case VendorProperty.PostalZip:
                    colName = "sPostalZip";
                    break;
                case VendorProperty.Phone1:
                    colName = "sPhone1";
                    break;
                case VendorProperty.Phone2:
                    colName = "sPhone2";
                    break;
                case VendorProperty.Fax:
                    colName = "sFax";
                    break;
                case VendorProperty.TaxId:
                    colName = "sTaxId";
                    break;
                case VendorProperty.AmountYtd:
                    colName = "dAmtYtd";
                    break;
                case VendorProperty.LastYrAmt:
                    colName = "dLastYrAmt";
                    break;
                case VendorProperty.LCYrAdjPy:
                    colName = "dLCYrAdjPy";
                    break;
                case VendorProperty.CCYrAdjPy:
                    colName = "dCCYrAdjPy";
                    break;
                case VendorProperty.LCYrClrPy:
                    colName = "dLCYrClrPy";
                    break;
                case VendorProperty.CCYrClrPy:
                    colName = "dCCYrClrPy";
                    break;
                case VendorProperty.DiscPercent:
                    colName = "fDiscPay";
                    break;
                case VendorProperty.DiscountDay:
                    colName = "nDiscDay";
                    break;
                case VendorProperty.NetDay:
                    colName = "nNetDay";
                    break;
                case VendorProperty.Statement:
                    colName = "bStatement";
                    break;
                case VendorProperty.ContactOnCheck:
                    colName = "bContOnChq";
                    break;
                case VendorProperty.DiscBfrTx:
                    colName = "bDiscBfrTx";
                    break;
                case VendorProperty.Misc1099:
                    colName = "bMisc1099";
                    break;
                case VendorProperty.Misc1099B:
                    colName = "nMisc1099B";
                    break;
                case VendorProperty.AmountYtdHome:
                    colName = "dAmtYtdHm";
                    break;
                case VendorProperty.AmountLYHome:
                    colName = "dAmtLYHm";
                    break;
                case VendorProperty.LCYrAPyHm:
                    colName = "dLCYrAPyHm";
                    break;
                case VendorProperty.CCYrAPyHm:
                    colName = "dCCYrAPyHm";
                    break;
                case VendorProperty.LCYrCPyHm:
                    colName = "dLCYrCPyHm";
                    break;
                case VendorProperty.CCYrCPyHm:
                    colName = "dCCYrCPyHm";
                    break;
                case VendorProperty.Used:
                    colName = "bUsed";
                    break;
                case VendorProperty.CurrencyID:
                    colName = "lCurrncyId";
                    break;
                case VendorProperty.EmailForms:
                    colName = "bEmailForm";
                    break;
                case VendorProperty.EmailConfirm:
                    colName = "bEmailCnfm";
                    break;
                case VendorProperty.UseSimply:
                    colName = "bUseSimply";
                    break;
                case VendorProperty.UseMyItemNumber:
                    colName = "bUseMyItem";
                    break;
                case VendorProperty.MemoInToDo:
                    colName = "bMemInToDo";
                    break;
                case VendorProperty.Email:
                    colName = "sEmail";
                    break;
                case VendorProperty.WebSite:
                    colName = "sWebSite";
                    break;
                case VendorProperty.Inactive:
                    colName = "bInactive";
                    break;
                case VendorProperty.ChrgeDuty:
                    colName = "bChrgeDuty";
                    break;
                case VendorProperty.TaxCodeID:
                    colName = "lTaxCode";
                    break;
                case VendorProperty.DefaultDeptID:
                    colName = "lDfltDptId";
                    break;
                case VendorProperty.CompID:
                    colName = "lCompId";
                    break;
                case VendorProperty.LanguagePref:
                    colName = "nLangPref";
                    break;
                case VendorProperty.PayAuth:
                    colName = "bPayAuth";
                    break;
                case VendorProperty.PDAModVer:
                    colName = "lModVer";
                    break;
                case VendorProperty.Since:
                    colName = "dtSince";
                    break;
                case VendorProperty.LastInvoice:
                    colName = "dtLastPur";
                    break;
                case VendorProperty.SyncOutLook:
                    colName = "bSyncOL";
                    break;
                case VendorProperty.InvtLocationID:
                    colName = "lInvLocId";
                    break;
                case VendorProperty.AuditStamp_Date:
                    colName = "dtASDate";
                    break;
                case VendorProperty.AuditStamp_Time:
                    colName = "tmASTime";
                    break;
                case VendorProperty.AuditStamp_UserId:
                    colName = "sASUserId";
                    break;
                case VendorProperty.AuditStamp_OrgId:
                    colName = "sASOrgId";
                    break;
            }
            // Still null here when no case matched the given property.
            return (colName);
        }
        /// <summary>
        /// Builds one typed parameter for the property picked by sortOrder.Property, takes its
        /// value from the DHO, names it and appends it to the command, then returns the same
        /// parameter to the caller. Types follow the reads in FillDHOFromReader: strings as String,
        /// flag fields as Byte, amounts and the discount percent as Double, day counts and similar
        /// small numbers as Int16, ids as Int32, dates as DateTime.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(
            IDbCommand command, string parameterName, PropertySortOrder sortOrder,
            EntityDHO dho) {
            // Make sure we're working with the right type of DHO.
            VendorDHO workDHO = (VendorDHO)dho;
            // Make a parameter of the right type.
            IDbDataParameter param = command.CreateParameter();
            // Type-specific code that creates parameter, sets type & value.
            switch ((VendorProperty)sortOrder.Property) {
                // Int32 here matches the GetInt32 read of lId.
                case VendorProperty.ID:
                    param.Value = workDHO.ID;
                    param.DbType = DbType.Int32;
                    break;
                case VendorProperty.Name:
                    param.Value = workDHO.Name;
                    param.DbType = DbType.String;
                    // Size is the current string length, so the parameter is sized to exactly this
                    // value; a Name of "abc" gives Size 3. Every string case below sets Size the
                    // same way.
                    param.Size = workDHO.Name.Length;
                    break;
                case VendorProperty.Contact:
                    param.Value = workDHO.Contact;
                    param.DbType = DbType.String;
                    param.Size = workDHO.Contact.Length;
                    break;
                case VendorProperty.Street1:
                    param.Value = workDHO.Street1;
                    param.DbType = DbType.String;
                    param.Size = workDHO.Street1.Length;
                    break;
                case VendorProperty.Street2:
                    param.Value = workDHO.Street2;
                    param.DbType = DbType.String;
                    param.Size = workDHO.Street2.Length;
                    break;
                case VendorProperty.City:
                    param.Value = workDHO.City;
                    param.DbType = DbType.String;
                    param.Size = workDHO.City.Length;
                    break;
                case VendorProperty.ProvState:
                    param.Value = workDHO.ProvState;
                    param.DbType = DbType.String;
                    param.Size = workDHO.ProvState.Length;
                    break;
                case VendorProperty.Country:
                    param.Value = workDHO.Country;
                    param.DbType = DbType.String;
                    param.Size = workDHO.Country.Length;
                    break;
                case VendorProperty.PostalZip:
                    param.Value = workDHO.PostalZip;
                    param.DbType = DbType.String;
                    param.Size = workDHO.PostalZip.Length;
                    break;
                case VendorProperty.Phone1:
                    param.Value = workDHO.Phone1;
                    param.DbType = DbType.String;
                    param.Size = workDHO.Phone1.Length;
                    break;
                case VendorProperty.Phone2:
                    param.Value = workDHO.Phone2;
                    param.DbType = DbType.String;
                    param.Size = workDHO.Phone2.Length;
                    break;
                case VendorProperty.Fax:
                    param.Value = workDHO.Fax;
                    param.DbType = DbType.String;
                    param.Size = workDHO.Fax.Length;
                    break;
                case VendorProperty.TaxId:
                    param.Value = workDHO.TaxId;
                    param.DbType = DbType.String;
                    param.Size = workDHO.TaxId.Length;
                    break;
                case VendorProperty.AmountYtd:
                    // Double matches the GetDouble read of this column; the other amount cases
                    // below follow the same pattern.
                    param.Value = workDHO.AmountYtd;
                    param.DbType = DbType.Double;
                    break;
                case VendorProperty.LastYrAmt:
                    param.Value = workDHO.LastYrAmt;
                    param.DbType = DbType.Double;
                    break;
                case VendorProperty.LCYrAdjPy:
                    param.Value = workDHO.LCYrAdjPy;
                    param.DbType = DbType.Double;
                    break;
                case VendorProperty.CCYrAdjPy:
                    param.Value = workDHO.CCYrAdjPy;
                    param.DbType = DbType.Double;
                    break;
                case VendorProperty.LCYrClrPy:
                    param.Value = workDHO.LCYrClrPy;
                    param.DbType = DbType.Double;
                    break;
                case VendorProperty.CCYrClrPy:
                    param.Value = workDHO.CCYrClrPy;
                    param.DbType = DbType.Double;
                    break;
                case VendorProperty.DiscPercent:
                    param.Value = workDHO.DiscPercent;
                    param.DbType = DbType.Double;
                    break;
                case VendorProperty.DiscountDay:
                    param.Value = workDHO.DiscountDay;
                    // Int16 matches the GetInt16 read used for this column in FillDHOFromReader.
                    param.DbType = DbType.Int16;
                    break;
                case VendorProperty.NetDay:
                    param.Value = workDHO.NetDay;
                    param.DbType = DbType.Int16;
                    break;
                case VendorProperty.Statement:
                    param.Value = workDHO.Statement;
                    // Flag fields are read with GetBooleanByte and go back out as Byte.
                    param.DbType = DbType.Byte;
                    break;
                case VendorProperty.ContactOnCheck:
                    param.Value = workDHO.ContactOnCheck;
                    param.DbType = DbType.Byte;
                    break;
                case VendorProperty.DiscBfrTx:
                    param.Value = workDHO.DiscBfrTx;
                    param.DbType = DbType.Byte;
                    break;
                case VendorProperty.Misc1099:
                    param.Value = workDHO.Misc1099;
                    param.DbType = DbType.Byte;
                    break;
                case VendorProperty.Misc1099B:
                    param.Value = workDHO.Misc1099B;
                    param.DbType = DbType.Int16;
                    break;
                case VendorProperty.AmountYtdHome:
                    param.Value = workDHO.AmountYtdHome;
                    param.DbType = DbType.Double;
                    break;
                case VendorProperty.AmountLYHome:
                    param.Value = workDHO.AmountLYHome;
                    param.DbType = DbType.Double;
                    break;
                case VendorProperty.LCYrAPyHm:
                    param.Value = workDHO.LCYrAPyHm;
                    param.DbType = DbType.Double;
                    break;
                case VendorProperty.CCYrAPyHm:
                    param.Value = workDHO.CCYrAPyHm;
                    param.DbType = DbType.Double;
                    break;
                case VendorProperty.LCYrCPyHm:
                    param.Value = workDHO.LCYrCPyHm;
                    param.DbType = DbType.Double;
                    break;
                case VendorProperty.CCYrCPyHm:
                    param.Value = workDHO.CCYrCPyHm;
                    param.DbType = DbType.Double;
                    break;
                case VendorProperty.Used:
                    param.Value = workDHO.Used;
                    param.DbType = DbType.Byte;
                    break;
                case VendorProperty.CurrencyID:
                    param.Value = workDHO.CurrencyID;
                    param.DbType = DbType.Int32;
                    break;
                case VendorProperty.EmailForms:
                    param.Value = workDHO.EmailForms;
                    param.DbType = DbType.Byte;
                    break;
                case VendorProperty.EmailConfirm:
                    param.Value = workDHO.EmailConfirm;
                    param.DbType = DbType.Byte;
                    break;
                case VendorProperty.UseSimply:
                    param.Value = workDHO.UseSimply;
                    param.DbType = DbType.Byte;
                    break;
                case VendorProperty.UseMyItemNumber:
                    param.Value = workDHO.UseMyItemNumber;
                    param.DbType = DbType.Byte;
                    break;
                case VendorProperty.MemoInToDo:
                    param.Value = workDHO.MemoInToDo;
                    param.DbType = DbType.Byte;
                    break;
                case VendorProperty.Email:
                    param.Value = workDHO.Email;
                    param.DbType = DbType.String;
                    param.Size = workDHO.Email.Length;
                    break;
                case VendorProperty.WebSite:
                    param.Value = workDHO.WebSite;
                    param.DbType = DbType.String;
                    param.Size = workDHO.WebSite.Length;
                    break;
                case VendorProperty.Inactive:
                    param.Value = workDHO.Inactive;
                    param.DbType = DbType.Byte;
                    break;
                case VendorProperty.ChrgeDuty:
                    param.Value = workDHO.ChrgeDuty;
                    param.DbType = DbType.Byte;
                    break;
                case VendorProperty.TaxCodeID:
                    param.Value = workDHO.TaxCodeID;
                    param.DbType = DbType.Int32;
                    break;
                case VendorProperty.DefaultDeptID:
                    param.Value = workDHO.DefaultDeptID;
                    param.DbType = DbType.Int32;
                    break;
                case VendorProperty.CompID:
                    param.Value = workDHO.CompID;
                    param.DbType = DbType.Int32;
                    break;
                case VendorProperty.LanguagePref:
                    param.Value = workDHO.LanguagePref;
                    param.DbType = DbType.Int16;
                    break;
                case VendorProperty.PayAuth:
                    param.Value = workDHO.PayAuth;
                    param.DbType = DbType.Byte;
                    break;
                case VendorProperty.PDAModVer:
                    param.Value = workDHO.PDAModVer;
                    param.DbType = DbType.Int32;
                    break;
                case VendorProperty.Since:
                    param.Value = workDHO.Since;
                    // The DHO value goes in unchanged; on reads this field comes from
                    // GetNullableDateTime.
                    param.DbType = DbType.DateTime;
                    break;
                case VendorProperty.LastInvoice:
                    param.Value = workDHO.LastInvoice;
                    param.DbType = DbType.DateTime;
                    break;
                case VendorProperty.SyncOutLook:
                    param.Value = workDHO.SyncOutLook;
                    param.DbType = DbType.Byte;
                    break;
                case VendorProperty.InvtLocationID:
                    param.Value = workDHO.InvtLocationID;
                    param.DbType = DbType.Int32;
                    break;
                case VendorProperty.AuditStamp_Date:
                    // The four stamp parts come from the nested AuditStamp object rather than from
                    // fields on the DHO itself.
                    param.Value = workDHO.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                    break;
                case VendorProperty.AuditStamp_Time:
                    param.Value = workDHO.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                    break;
                case VendorProperty.AuditStamp_UserId:
                    param.Value = workDHO.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    // Sized from the stamp's UserId length, the same rule as the other strings.
                    param.Size = workDHO.AuditStamp.UserId.Length;
                    break;
                case VendorProperty.AuditStamp_OrgId:
                    param.Value = workDHO.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    param.Size = workDHO.AuditStamp.OrgId.Length;
                    break;
                default:
                    // A property without a case throws before the parameter gets a name or joins
                    // the command, so the command is left without it; InvalidCastException is
                    // thrown here whatever the unmatched value is.
                    throw (new InvalidCastException("Unknown property given."));
            }
            // Set parameter name & add to given command.
            param.ParameterName = parameterName;
            // Naming happens once after the switch so each case only sets value and type; the
            // parameter is added to the command and also returned so the caller can reach it.
            command.Parameters.Add(param);
            return (param);
        }
        /// <summary>
        /// Picks the lookup column from the key's runtime type: KeyInfo&lt;int&gt; gives lId and
        /// KeyInfo&lt;string&gt; gives sName, so KeyInfo&lt;string&gt;("abc") yields {"sName"}.
        /// Both branches return a one-element array.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key) {
            string[] colNames = null;
            if (key is KeyInfo<int>) {
                colNames = new string[1];
                colNames[0] = "lId";
            }
            else if (key is KeyInfo<string>) {
                colNames = new string[1];
                colNames[0] = "sName";
            }
            else {
                // Any other key type is logged under the Operations category before the
                // ArgumentException for parameter "key" is thrown, so the failure leaves a log
                // entry even if a caller catches it.
                Log.Error(LogCategory.Operations, ("Bad key type given for Vendor"));
                throw (new ArgumentException("Unknown key type", "key"));
            }
            return (colNames);
        }
        /// <summary>
        /// Fills one DHO from the current record, reading columns by position. The base runs first
        /// with the same ref currentColumn, consuming its own columns; group 0 then reads the 60
        /// vendor columns in the exact order SelectFieldsForGroup lists them. Each read
        /// post-increments, so currentColumn ends 60 past where the vendor columns began: starting
        /// at 0, ID comes from 0, Name from 1, and OrgId from 59, leaving 60.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber,
            IDataRecord record,
            EntityDHO baseDHO, ref int currentColumn) {
            // Local alias for record; both names refer to the same data record.
            IDataRecord sdr = record;
            // Must run before the vendor reads, since the base columns sit ahead of the vendor
            // list in the select text and the base moves currentColumn past them.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            VendorDHO workDHO = (VendorDHO)baseDHO;
            switch (groupNumber) {
                case 0:
                    // Order matters: swapping two lines here without the same swap in the select
                    // text puts values into the wrong fields or makes a typed read fail.
                    workDHO.ID = GetInt32(sdr, currentColumn++);
                    workDHO.Name = GetString(sdr, currentColumn++);
                    workDHO.Contact = GetString(sdr, currentColumn++);
                    workDHO.Street1 = GetString(sdr, currentColumn++);
                    workDHO.Street2 = GetString(sdr, currentColumn++);
                    workDHO.City = GetString(sdr, currentColumn++);
                    workDHO.ProvState = GetString(sdr, currentColumn++);
                    workDHO.Country = GetString(sdr, currentColumn++);
                    workDHO.PostalZip = GetString(sdr, currentColumn++);
                    workDHO.Phone1 = GetString(sdr, currentColumn++);
                    workDHO.Phone2 = GetString(sdr, currentColumn++);
                    workDHO.Fax = GetString(sdr, currentColumn++);
                    workDHO.TaxId = GetString(sdr, currentColumn++);
                    workDHO.AmountYtd = GetDouble(sdr, currentColumn++);
                    workDHO.LastYrAmt = GetDouble(sdr, currentColumn++);
                    workDHO.LCYrAdjPy = GetDouble(sdr, currentColumn++);
                    workDHO.CCYrAdjPy = GetDouble(sdr, currentColumn++);
                    workDHO.LCYrClrPy = GetDouble(sdr, currentColumn++);
                    workDHO.CCYrClrPy = GetDouble(sdr, currentColumn++);
                    workDHO.DiscPercent = GetDouble(sdr, currentColumn++);
                    workDHO.DiscountDay = GetInt16(sdr, currentColumn++);
                    workDHO.NetDay = GetInt16(sdr, currentColumn++);
                    // Flag columns are read through GetBooleanByte, matching the Byte type they
                    // are written with.
                    workDHO.Statement = GetBooleanByte(sdr, currentColumn++);
                    workDHO.ContactOnCheck = GetBooleanByte(sdr, currentColumn++);
                    workDHO.DiscBfrTx = GetBooleanByte(sdr, currentColumn++);
                    workDHO.Misc1099 = GetBooleanByte(sdr, currentColumn++);
                    workDHO.Misc1099B = GetInt16(sdr, currentColumn++);
                    workDHO.AmountYtdHome = GetDouble(sdr, currentColumn++);
                    workDHO.AmountLYHome = GetDouble(sdr, currentColumn++);
                    workDHO.LCYrAPyHm = GetDouble(sdr, currentColumn++);
                    workDHO.CCYrAPyHm = GetDouble(sdr, currentColumn++);
                    workDHO.LCYrCPyHm = GetDouble(sdr, currentColumn++);
                    workDHO.CCYrCPyHm = GetDouble(sdr, currentColumn++);
                    workDHO.Used = GetBooleanByte(sdr, currentColumn++);
                    workDHO.CurrencyID = GetInt32(sdr, currentColumn++);
                    workDHO.EmailForms = GetBooleanByte(sdr, currentColumn++);
                    workDHO.EmailConfirm = GetBooleanByte(sdr, currentColumn++);
                    workDHO.UseSimply = GetBooleanByte(sdr, currentColumn++);
                    workDHO.UseMyItemNumber = GetBooleanByte(sdr, currentColumn++);
                    workDHO.MemoInToDo = GetBooleanByte(sdr, currentColumn++);
                    workDHO.Email = GetString(sdr, currentColumn++);
                    workDHO.WebSite = GetString(sdr, currentColumn++);
                    workDHO.Inactive = GetBooleanByte(sdr, currentColumn++);
                    workDHO.ChrgeDuty = GetBooleanByte(sdr, currentColumn++);
                    workDHO.TaxCodeID = GetInt32(sdr, currentColumn++);
                    // These two come from lAcDefExp and lDpDefExp, positions 46 and 47 of the
                    // group-0 column list (counting from 1).
                    workDHO.DefaultAcctNum = GetInt32(sdr, currentColumn++);
                    workDHO.DefaultAcctDeptID = GetInt32(sdr, currentColumn++);
                    workDHO.DefaultDeptID = GetInt32(sdr, currentColumn++);
                    workDHO.CompID = GetInt32(sdr, currentColumn++);
                    workDHO.LanguagePref = GetInt16(sdr, currentColumn++);
                    workDHO.PayAuth = GetBooleanByte(sdr, currentColumn++);
                    workDHO.PDAModVer = GetInt32(sdr, currentColumn++);
                    // Date columns use the nullable read, both for these two fields and for the
                    // stamp date and time below.
                    workDHO.Since = GetNullableDateTime(sdr, currentColumn++);
                    workDHO.LastInvoice = GetNullableDateTime(sdr, currentColumn++);
                    workDHO.SyncOutLook = GetBooleanByte(sdr, currentColumn++);
                    workDHO.InvtLocationID = GetInt32(sdr, currentColumn++);
                    // The stamp is filled with the values as stored in the row.
                    workDHO.AuditStamp.Date = GetNullableDateTime(sdr, currentColumn++);
                    workDHO.AuditStamp.Time = GetNullableDateTime(sdr, currentColumn++);
                    workDHO.AuditStamp.UserId = GetString(sdr, currentColumn++);
                    workDHO.AuditStamp.OrgId = GetString(sdr, currentColumn++);
                    // Set after every field is assigned, so the DHO ends in the unchanged state no
                    // matter what the setters above did to it.
                    workDHO.IsUnchanged = true;
                    break;

                default:
                    // Any other group fails; for group 2 on this class the message reads "Group 2
                    // is not supported by VendorDLO.", and GetType().Name reports a subclass's own
                    // name when one is used.
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }
        /// <summary>
        /// Builds the select column text for a group: the base text, then ", " only when the base
        /// returned something, then the vendor columns. With an empty base the result starts "lId,
        /// sName"; with a base of "x" it starts "x, lId".
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber) {
            string selection = base.SelectFieldsForGroup(groupNumber);
            if ((selection != null) && (selection.Length > 0))
                selection += (", ");
            switch (groupNumber) {
                case 0:
                    // These 60 names, in this order, are what FillDHOFromReader reads by position;
                    // add, remove or move columns in both places together.
                    selection += ("lId, sName, sCntcName, sStreet1, sStreet2, sCity, sProvState, sCountry, sPostalZip, sPhone1, sPhone2, " +
                                    "sFax, sTaxId, dAmtYtd, dLastYrAmt, dLCYrAdjPy, dCCYrAdjPy, dLCYrClrPy, dCCYrClrPy, fDiscPay, nDiscDay, nNetDay, " +
                                    "bStatement, bContOnChq, bDiscBfrTx, bMisc1099, nMisc1099B, dAmtYtdHm, dAmtLYHm, dLCYrAPyHm, dCCYrAPyHm, dLCYrCPyHm, dCCYrCPyHm, " +
                                    "bUsed, lCurrncyId, bEmailForm, bEmailCnfm, bUseSimply, bUseMyItem, bMemInToDo, sEmail, sWebSite, bInactive, bChrgeDuty, " +
                                    "lTaxCode, lAcDefExp, lDpDefExp, lDfltDptId, lCompId, nLangPref, bPayAuth, lModVer, dtSince, dtLastPur, bSyncOL, " +
                                    "lInvLocId, dtASDate, tmASTime, sASUserId, sASOrgId");
                    break;

                default:
                    // Unsupported groups throw here just as in FillDHOFromReader.
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
            return (selection);
        }
        /// <summary>
        /// Appends the vendor insert columns and their placeholders to two builders the base has
        /// already written into. The separator goes to both builders when columnNames already has
        /// text, keeping them in step; only columnNames is tested, so the base is expected to grow
        /// both builders together.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr) {
            base.GetInsertColumns(columnNames, paramStr);
            if (columnNames.Length > 0) {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            // Column n here pairs with placeholder n below; both lists hold 60 entries in the same
            // order.
            columnNames.Append("lId, sName, sCntcName, sStreet1, sStreet2, sCity, sProvState, sCountry, sPostalZip, sPhone1, sPhone2, sFax, " +
                                "sTaxId, dAmtYtd, dLastYrAmt, dLCYrAdjPy, dCCYrAdjPy, dLCYrClrPy, dCCYrClrPy, fDiscPay, nDiscDay, nNetDay, bStatement, " +
                                "bContOnChq, bDiscBfrTx, bMisc1099, nMisc1099B, dAmtYtdHm, dAmtLYHm, dLCYrAPyHm, dCCYrAPyHm, dLCYrCPyHm, dCCYrCPyHm, " +
                                "bUsed, lCurrncyId, bEmailForm, bEmailCnfm, bUseSimply, bUseMyItem, bMemInToDo, sEmail, sWebSite, bInactive, bChrgeDuty, " +
                                "lTaxCode, lAcDefExp, lDpDefExp, lDfltDptId, lCompId, nLangPref, bPayAuth, lModVer, dtSince, dtLastPur, bSyncOL, lInvLocId, " +
                                "dtASDate, tmASTime, sASUserId, sASOrgId");
            // Each placeholder is "?" plus the column name, and must equal a name bound in
            // AddInsertCommandParametersForDHO, or the statement has an unbound placeholder.
            paramStr.Append("?lId, ?sName, ?sCntcName, ?sStreet1, ?sStreet2, ?sCity, ?sProvState, ?sCountry, ?sPostalZip, ?sPhone1, ?sPhone2, ?sFax, " +
                            "?sTaxId, ?dAmtYtd, ?dLastYrAmt, ?dLCYrAdjPy, ?dCCYrAdjPy, ?dLCYrClrPy, ?dCCYrClrPy, ?fDiscPay, ?nDiscDay, ?nNetDay, ?bStatement, " +
                            "?bContOnChq, ?bDiscBfrTx, ?bMisc1099, ?nMisc1099B, ?dAmtYtdHm, ?dAmtLYHm, ?dLCYrAPyHm, ?dCCYrAPyHm, ?dLCYrCPyHm, ?dCCYrCPyHm, " +
                            "?bUsed, ?lCurrncyId, ?bEmailForm, ?bEmailCnfm, ?bUseSimply, ?bUseMyItem, ?bMemInToDo, ?sEmail, ?sWebSite, ?bInactive, ?bChrgeDuty, " +
                            "?lTaxCode, ?lAcDefExp, ?lDpDefExp, ?lDfltDptId, ?lCompId, ?nLangPref, ?bPayAuth, ?lModVer, ?dtSince, ?dtLastPur, ?bSyncOL, " +
                            "?lInvLocId, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }
        /// <summary>
        /// Binds a value for every placeholder produced by GetInsertColumns: base parameters first,
        /// then the stamp advance, then 60 vendor parameters. isReusingCmd is handed to each
        /// AddParameter call unchanged.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(
            EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd) {
            // first handle base class properties.
            base.AddInsertCommandParametersForDHO(baseDHO, command,
                dbOperation, isReusingCmd);
            // cast to sub-type since we are expecting if from here on in.
            VendorDHO workDHO = (VendorDHO)baseDHO;
            // Update revisioning info on DHO and system columns.
            workDHO.AuditStamp.PreIncrement();

            // The name string in each call is what ties the value to its placeholder; the order
            // mirrors the column list for easy comparison.
            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, workDHO.ID);
            AddParameter(command, isReusingCmd, "?sName", DbType.String, workDHO.Name);
            AddParameter(command, isReusingCmd, "?sCntcName", DbType.String, workDHO.Contact);
            AddParameter(command, isReusingCmd, "?sStreet1", DbType.String, workDHO.Street1);
            AddParameter(command, isReusingCmd, "?sStreet2", DbType.String, workDHO.Street2);
            AddParameter(command, isReusingCmd, "?sCity", DbType.String, workDHO.City);
            AddParameter(command, isReusingCmd, "?sProvState", DbType.String, workDHO.ProvState);
            AddParameter(command, isReusingCmd, "?sCountry", DbType.String, workDHO.Country);
            AddParameter(command, isReusingCmd, "?sPostalZip", DbType.String, workDHO.PostalZip);
            AddParameter(command, isReusingCmd, "?sPhone1", DbType.String, workDHO.Phone1);
            AddParameter(command, isReusingCmd, "?sPhone2", DbType.String, workDHO.Phone2);
            AddParameter(command, isReusingCmd, "?sFax", DbType.String, workDHO.Fax);
            AddParameter(command, isReusingCmd, "?sTaxId", DbType.String, workDHO.TaxId);
            AddParameter(command, isReusingCmd, "?dAmtYtd", DbType.Double, workDHO.AmountYtd);
            AddParameter(command, isReusingCmd, "?dLastYrAmt", DbType.Double, workDHO.LastYrAmt);
            AddParameter(command, isReusingCmd, "?dLCYrAdjPy", DbType.Double, workDHO.LCYrAdjPy);
            AddParameter(command, isReusingCmd, "?dCCYrAdjPy", DbType.Double, workDHO.CCYrAdjPy);
            AddParameter(command, isReusingCmd, "?dLCYrClrPy", DbType.Double, workDHO.LCYrClrPy);
            AddParameter(command, isReusingCmd, "?dCCYrClrPy", DbType.Double, workDHO.CCYrClrPy);
            AddParameter(command, isReusingCmd, "?fDiscPay", DbType.Double, workDHO.DiscPercent);
            AddParameter(command, isReusingCmd, "?nDiscDay", DbType.Int16, workDHO.DiscountDay);
            AddParameter(command, isReusingCmd, "?nNetDay", DbType.Int16, workDHO.NetDay);
            AddParameter(command, isReusingCmd, "?bStatement", DbType.Byte, workDHO.Statement);
            AddParameter(command, isReusingCmd, "?bContOnChq", DbType.Byte, workDHO.ContactOnCheck);
            AddParameter(command, isReusingCmd, "?bDiscBfrTx", DbType.Byte, workDHO.DiscBfrTx);
            AddParameter(command, isReusingCmd, "?bMisc1099", DbType.Byte, workDHO.Misc1099);
            AddParameter(command, isReusingCmd, "?nMisc1099B", DbType.Int16, workDHO.Misc1099B);
            AddParameter(command, isReusingCmd, "?dAmtYtdHm", DbType.Double, workDHO.AmountYtdHome);
            AddParameter(command, isReusingCmd, "?dAmtLYHm", DbType.Double, workDHO.AmountLYHome);
            AddParameter(command, isReusingCmd, "?dLCYrAPyHm", DbType.Double, workDHO.LCYrAPyHm);
            AddParameter(command, isReusingCmd, "?dCCYrAPyHm", DbType.Double, workDHO.CCYrAPyHm);
            AddParameter(command, isReusingCmd, "?dLCYrCPyHm", DbType.Double, workDHO.LCYrCPyHm);
            AddParameter(command, isReusingCmd, "?dCCYrCPyHm", DbType.Double, workDHO.CCYrCPyHm);
            AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, workDHO.Used);
            AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, workDHO.CurrencyID);
            AddParameter(command, isReusingCmd, "?bEmailForm", DbType.Byte, workDHO.EmailForms);
            AddParameter(command, isReusingCmd, "?bEmailCnfm", DbType.Byte, workDHO.EmailConfirm);
            AddParameter(command, isReusingCmd, "?bUseSimply", DbType.Byte, workDHO.UseSimply);
            AddParameter(command, isReusingCmd, "?bUseMyItem", DbType.Byte, workDHO.UseMyItemNumber);
            AddParameter(command, isReusingCmd, "?bMemInToDo", DbType.Byte, workDHO.MemoInToDo);
            AddParameter(command, isReusingCmd, "?sEmail", DbType.String, workDHO.Email);
            AddParameter(command, isReusingCmd, "?sWebSite", DbType.String, workDHO.WebSite);
            AddParameter(command, isReusingCmd, "?bInactive", DbType.Byte, workDHO.Inactive);
            AddParameter(command, isReusingCmd, "?bChrgeDuty", DbType.Byte, workDHO.ChrgeDuty);
            AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, workDHO.TaxCodeID);
            // The two fields read from lAcDefExp and lDpDefExp are written back to the same
            // columns here.
            AddParameter(command, isReusingCmd, "?lAcDefExp", DbType.Int32, workDHO.DefaultAcctNum);
            AddParameter(command, isReusingCmd, "?lDpDefExp", DbType.Int32, workDHO.DefaultAcctDeptID);
            AddParameter(command, isReusingCmd, "?lDfltDptId", DbType.Int32, workDHO.DefaultDeptID);
            AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, workDHO.CompID);
            AddParameter(command, isReusingCmd, "?nLangPref", DbType.Int16, workDHO.LanguagePref);
            AddParameter(command, isReusingCmd, "?bPayAuth", DbType.Byte, workDHO.PayAuth);
            AddParameter(command, isReusingCmd, "?lModVer", DbType.Int32, workDHO.PDAModVer);
            // These date values come straight from the DHO, where reads place them through
            // GetNullableDateTime.
            AddParameter(command, isReusingCmd, "?dtSince", DbType.DateTime, workDHO.Since);
            AddParameter(command, isReusingCmd, "?dtLastPur", DbType.DateTime, workDHO.LastInvoice);
            AddParameter(command, isReusingCmd, "?bSyncOL", DbType.Byte, workDHO.SyncOutLook);
            AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, workDHO.InvtLocationID);
            // Stamp values are taken after PreIncrement, so the new row holds the advanced stamp.
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, workDHO.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, workDHO.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, workDHO.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, workDHO.AuditStamp.OrgId);
        }
        /// <summary>
        /// Binds the SET values for an update group. The base runs first; group 0 then advances the
        /// stamp and binds 60 names that match GetUpdateColumnsForGroup. Any other group throws
        /// after the base call, with the stamp left untouched.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber,
            EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd) {
            // first handle base class properties.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO,
                command, dbOperation, isReusingCmd);
            // cast to sub-type since we are expecting it from here on in.
            VendorDHO workDHO = (VendorDHO)baseDHO;
            // Guarded by the group test so an unsupported group throws below without advancing the
            // stamp.
            if (groupNumber == 0)
                workDHO.AuditStamp.PreIncrement();
            switch (groupNumber) {
                case 0:
                    // Names match the placeholders in GetUpdateColumnsForGroup; because the SET
                    // text includes lId = ?lId, the key column is also rewritten with the DHO's
                    // current ID.
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, workDHO.ID);
                    AddParameter(command, isReusingCmd, "?sName", DbType.String, workDHO.Name);
                    AddParameter(command, isReusingCmd, "?sCntcName", DbType.String, workDHO.Contact);
                    AddParameter(command, isReusingCmd, "?sStreet1", DbType.String, workDHO.Street1);
                    AddParameter(command, isReusingCmd, "?sStreet2", DbType.String, workDHO.Street2);
                    AddParameter(command, isReusingCmd, "?sCity", DbType.String, workDHO.City);
                    AddParameter(command, isReusingCmd, "?sProvState", DbType.String, workDHO.ProvState);
                    AddParameter(command, isReusingCmd, "?sCountry", DbType.String, workDHO.Country);
                    AddParameter(command, isReusingCmd, "?sPostalZip", DbType.String, workDHO.PostalZip);
                    AddParameter(command, isReusingCmd, "?sPhone1", DbType.String, workDHO.Phone1);
                    AddParameter(command, isReusingCmd, "?sPhone2", DbType.String, workDHO.Phone2);
                    AddParameter(command, isReusingCmd, "?sFax", DbType.String, workDHO.Fax);
                    AddParameter(command, isReusingCmd, "?sTaxId", DbType.String, workDHO.TaxId);
                    AddParameter(command, isReusingCmd, "?dAmtYtd", DbType.Double, workDHO.AmountYtd);
                    AddParameter(command, isReusingCmd, "?dLastYrAmt", DbType.Double, workDHO.LastYrAmt);
                    AddParameter(command, isReusingCmd, "?dLCYrAdjPy", DbType.Double, workDHO.LCYrAdjPy);
                    AddParameter(command, isReusingCmd, "?dCCYrAdjPy", DbType.Double, workDHO.CCYrAdjPy);
                    AddParameter(command, isReusingCmd, "?dLCYrClrPy", DbType.Double, workDHO.LCYrClrPy);
                    AddParameter(command, isReusingCmd, "?dCCYrClrPy", DbType.Double, workDHO.CCYrClrPy);
                    AddParameter(command, isReusingCmd, "?fDiscPay", DbType.Double, workDHO.DiscPercent);
                    AddParameter(command, isReusingCmd, "?nDiscDay", DbType.Int16, workDHO.DiscountDay);
                    AddParameter(command, isReusingCmd, "?nNetDay", DbType.Int16, workDHO.NetDay);
                    AddParameter(command, isReusingCmd, "?bStatement", DbType.Byte, workDHO.Statement);
                    AddParameter(command, isReusingCmd, "?bContOnChq", DbType.Byte, workDHO.ContactOnCheck);
                    AddParameter(command, isReusingCmd, "?bDiscBfrTx", DbType.Byte, workDHO.DiscBfrTx);
                    AddParameter(command, isReusingCmd, "?bMisc1099", DbType.Byte, workDHO.Misc1099);
                    AddParameter(command, isReusingCmd, "?nMisc1099B", DbType.Int16, workDHO.Misc1099B);
                    AddParameter(command, isReusingCmd, "?dAmtYtdHm", DbType.Double, workDHO.AmountYtdHome);
                    AddParameter(command, isReusingCmd, "?dAmtLYHm", DbType.Double, workDHO.AmountLYHome);
                    AddParameter(command, isReusingCmd, "?dLCYrAPyHm", DbType.Double, workDHO.LCYrAPyHm);
                    AddParameter(command, isReusingCmd, "?dCCYrAPyHm", DbType.Double, workDHO.CCYrAPyHm);
                    AddParameter(command, isReusingCmd, "?dLCYrCPyHm", DbType.Double, workDHO.LCYrCPyHm);
                    AddParameter(command, isReusingCmd, "?dCCYrCPyHm", DbType.Double, workDHO.CCYrCPyHm);
                    AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, workDHO.Used);
                    AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, workDHO.CurrencyID);
                    AddParameter(command, isReusingCmd, "?bEmailForm", DbType.Byte, workDHO.EmailForms);
                    AddParameter(command, isReusingCmd, "?bEmailCnfm", DbType.Byte, workDHO.EmailConfirm);
                    AddParameter(command, isReusingCmd, "?bUseSimply", DbType.Byte, workDHO.UseSimply);
                    AddParameter(command, isReusingCmd, "?bUseMyItem", DbType.Byte, workDHO.UseMyItemNumber);
                    AddParameter(command, isReusingCmd, "?bMemInToDo", DbType.Byte, workDHO.MemoInToDo);
                    AddParameter(command, isReusingCmd, "?sEmail", DbType.String, workDHO.Email);
                    AddParameter(command, isReusingCmd, "?sWebSite", DbType.String, workDHO.WebSite);
                    AddParameter(command, isReusingCmd, "?bInactive", DbType.Byte, workDHO.Inactive);
                    AddParameter(command, isReusingCmd, "?bChrgeDuty", DbType.Byte, workDHO.ChrgeDuty);
                    AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, workDHO.TaxCodeID);
                    AddParameter(command, isReusingCmd, "?lAcDefExp", DbType.Int32, workDHO.DefaultAcctNum);
                    AddParameter(command, isReusingCmd, "?lDpDefExp", DbType.Int32, workDHO.DefaultAcctDeptID);
                    AddParameter(command, isReusingCmd, "?lDfltDptId", DbType.Int32, workDHO.DefaultDeptID);
                    AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, workDHO.CompID);
                    AddParameter(command, isReusingCmd, "?nLangPref", DbType.Int16, workDHO.LanguagePref);
                    AddParameter(command, isReusingCmd, "?bPayAuth", DbType.Byte, workDHO.PayAuth);
                    AddParameter(command, isReusingCmd, "?lModVer", DbType.Int32, workDHO.PDAModVer);
                    AddParameter(command, isReusingCmd, "?dtSince", DbType.DateTime, workDHO.Since);
                    AddParameter(command, isReusingCmd, "?dtLastPur", DbType.DateTime, workDHO.LastInvoice);
                    AddParameter(command, isReusingCmd, "?bSyncOL", DbType.Byte, workDHO.SyncOutLook);
                    AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, workDHO.InvtLocationID);
                    // SET writes the stamp as it stands after PreIncrement, while the WHERE values
                    // are bound from PrevAuditStamp in AddUpdateWhereParametersForDHO.
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, workDHO.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, workDHO.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, workDHO.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, workDHO.AuditStamp.OrgId);
                    break;

                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }
        /// <summary>
        /// Binds the five placeholders used by GetWhereClause. The Wh prefix keeps them apart from
        /// SET names such as ?lId, so both sets of parameters can share one command. groupNumber
        /// only goes to the base call; the same five are bound for any group.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber,
            EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd) {
            // First handle base class properties.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            // cast to sub-type since we are expecting it from here on in.
            VendorDHO workDHO = (VendorDHO)baseDHO;

            // Called through the fully qualified static name; the id comes from the DHO's current
            // ID.
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, workDHO.ID);
            // The stamp parts come from AuditStamp.PrevAuditStamp rather than AuditStamp, so the
            // row is matched against that stamp while SET writes the current one.
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, workDHO.AuditStamp.PrevAuditStamp.Date);
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, workDHO.AuditStamp.PrevAuditStamp.Time);
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, workDHO.AuditStamp.PrevAuditStamp.UserId);
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, workDHO.AuditStamp.PrevAuditStamp.OrgId);
        }
        /// <summary>
        /// Builds the SET text for an update group: the base text, then ", " only when the base
        /// returned something, then "column = ?column" for each vendor column.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber) {
            string colStr = base.GetUpdateColumnsForGroup(groupNumber);
            if ((colStr != null) && (colStr.Length > 0))
                colStr += (", ");
            switch (groupNumber) {
                case 0:
                    // Each "?name" here must be bound in AddUpdateCommandParametersForDHO under
                    // the same name and group.
                    colStr += ("lId = ?lId, sName = ?sName, sCntcName = ?sCntcName, sStreet1 = ?sStreet1, sStreet2 = ?sStreet2, sCity = ?sCity, " +
                                "sProvState = ?sProvState, sCountry = ?sCountry, sPostalZip = ?sPostalZip, sPhone1 = ?sPhone1, sPhone2 = ?sPhone2, " +
                                "sFax = ?sFax, sTaxId = ?sTaxId, dAmtYtd = ?dAmtYtd, dLastYrAmt = ?dLastYrAmt, dLCYrAdjPy = ?dLCYrAdjPy, " +
                                "dCCYrAdjPy = ?dCCYrAdjPy, dLCYrClrPy = ?dLCYrClrPy, dCCYrClrPy = ?dCCYrClrPy, fDiscPay = ?fDiscPay, " +
                                "nDiscDay = ?nDiscDay, nNetDay = ?nNetDay, bStatement = ?bStatement, bContOnChq = ?bContOnChq, bDiscBfrTx = ?bDiscBfrTx, " +
                                "bMisc1099 = ?bMisc1099, nMisc1099B = ?nMisc1099B, dAmtYtdHm = ?dAmtYtdHm, dAmtLYHm = ?dAmtLYHm, dLCYrAPyHm = ?dLCYrAPyHm, " +
                                "dCCYrAPyHm = ?dCCYrAPyHm, dLCYrCPyHm = ?dLCYrCPyHm, dCCYrCPyHm = ?dCCYrCPyHm, bUsed = ?bUsed, lCurrncyId = ?lCurrncyId, " +
                                "bEmailForm = ?bEmailForm, bEmailCnfm = ?bEmailCnfm, bUseSimply = ?bUseSimply, bUseMyItem = ?bUseMyItem, " +
                                "bMemInToDo = ?bMemInToDo, sEmail = ?sEmail, sWebSite = ?sWebSite, bInactive = ?bInactive, bChrgeDuty = ?bChrgeDuty, " +
                                "lTaxCode = ?lTaxCode, lAcDefExp = ?lAcDefExp, lDpDefExp = ?lDpDefExp, lDfltDptId = ?lDfltDptId, lCompId = ?lCompId, " +
                                "nLangPref = ?nLangPref, bPayAuth = ?bPayAuth, lModVer = ?lModVer, dtSince = ?dtSince, dtLastPur = ?dtLastPur, " +
                                "bSyncOL = ?bSyncOL, lInvLocId = ?lInvLocId, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, " +
                                "sASOrgId = ?sASOrgId");
                    break;

                default:
                    // Unsupported groups throw here as well, in step with the parameter method.
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
            return (colStr);
        }
        /// <summary>
        /// Joins the base criteria with the vendor row test: the id must match, and each stamp
        /// column must be NULL or agree with its ?Wh value. Dates agree when TIMESTAMPDIFF in whole
        /// days is 0 and times when it is 0 in whole seconds. So stored 10:15:30.8 against bound
        /// 10:15:30.2 differ by 0 seconds and match, while 10:15:32 differs by 2 and fails. A stamp
        /// column left NULL passes, so such a row matches on id and the other parts alone.
        /// </summary>
        protected override string GetWhereClause() {
            // first get any base-class where criteria
            string where = base.GetWhereClause();

            // Append our own primary keys...
            string whereConflict = "lId = ?WhlId AND " +
                                    "(dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, " +
                                    "?WhdtASDate, dtASDate)) AND " +
                                    "(tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, " +
                                    "?WhtmASTime, tmASTime)) AND " +
                                    "(sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND " +
                                    "(sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // With no base criteria the vendor test stands alone; otherwise each side gets
            // parentheses, so a base of "a OR b" becomes "(a OR b) AND (lId = ...)" and the OR
            // cannot absorb the vendor tests.
            if ((where == null) || (where.Length == 0))
                where = whereConflict;
            else
                where = string.Format("({0}) AND ({1})", where, whereConflict);
            // The result is the whole WHERE text; the caller binds its placeholders through
            // AddUpdateWhereParametersForDHO.
            return (where);
        }
        #endregion EntityDLO
        #endregion Protected Methods

        #region Public Properties

        /// <summary>
        /// Shared accessor; the first read constructs the instance and later reads return that same
        /// object.
        /// </summary>
        public static VendorDLO Instance {
            get {
                // The null test makes construction happen only on first access.
                if (s_DLO == null)
                    s_DLO = new VendorDLO();
                return (s_DLO);
            }
        }
        #endregion Public Properties
    }
}
