/*
 * Maps rows of the tRCSal table to RcEntrySalDHO objects and back by overriding SimplyDLO members
 * that supply SQL fragments and bind values. Reads pair SelectFieldsForGroup, whose column list
 * fixes the positions, with FillDHOFromReader, which consumes those positions in the same order.
 * Writes pair the INSERT column list and the UPDATE SET list with AddParameter calls that bind the
 * same ?-prefixed names. Updates add a WHERE clause that matches the row by lId and by its
 * previous audit stamp, and both inserts and updates advance the stamp before binding it. Only
 * column group 0 is supported, and one shared instance is handed out through Instance.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// RcEntrySalDLO encapsulates the data logic/access for RcEntrySal.
    /// </summary>
    public class RcEntrySalDLO : SimplyDLO
    {
        #region Member Variables

        //
        // Singleton Object

        private static RcEntrySalDLO s_DLO;
        #endregion

        #region Constructors

        /// <summary>
        /// The constructor is protected, so code outside the class hierarchy cannot call new on it
        /// and must go through the static Instance property; derived classes can still chain to it.
        /// </summary>
        protected RcEntrySalDLO()
            : base()
        {
        }

        #endregion

        #region Method Overrides

        
        #region DLO Feature-related

        /// <summary>
        /// Indicates whether this DLO provides audit stamp support.
        /// </summary>
        public override System.Boolean HasAuditStamp
        {
            // Returning true here goes together with the four audit columns this class reads in
            // FillDHOFromReader, writes in the INSERT and SET lists, and checks in GetWhereClause;
            // turning it off without changing those would leave them out of step.
            get { return true; }
        }

        /// <summary>
        /// Gets the name of the table/view that this DLO is designed to access.
        /// </summary>
        public override string TableName
        { get { return @"tRCSal";  } }

        /// <summary>
        /// Names of the primary key columns as a comma separated string.
        /// </summary>
        public override string PrimaryKeyColumnNames
        { get { return @"lId";  } }

        /// <summary>
        /// Names of the record revision columns (audit stamp date,time; revision number)
        /// as a comma separated string.
        /// </summary>
        public override string RevisionColumnNames
        { get { return @"dtASDate, tmASTime, sASUserId, sASOrgId";  } }

        /// <summary>
        /// Creates a new, empty DHO for this DLO.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            // Every override below casts its EntityDHO argument to RcEntrySalDHO, so the object
            // created here is the type the rest of the class expects; passing any other DHO type
            // makes those casts throw InvalidCastException.
            return new RcEntrySalDHO();
        }

        
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            KeyInfoBase key = null;
            // Reads reader column 0 as an Int32, with 0 as the fallback value handed to GetInt32,
            // and wraps it in KeyInfo<int>, the only key type LookupKeyColumnNames accepts. Column
            // 0 is lId when the base select adds no columns before the group 0 list.
            int value = GetInt32(reader, 0, 0);
            key = new KeyInfo<int>(value);
            return key;
        }

        #endregion

        /// <summary>
        /// Assigns the next autonumber PID to the DHO's key field(s).
        /// </summary>
        /// <param name="dho">DHO to set next ID to</param>
        /// <param name="nextId">the next PID to be assigned</param>
        protected override void AssignNextPID(EntityDHO dho, int nextID)
        { 
            // Only ID is assigned because lId is the single primary key column. The cast throws
            // InvalidCastException if the DHO did not come from CreateDHO.
            RcEntrySalDHO entryDho = (RcEntrySalDHO)dho;
			entryDho.ID = nextID;
        }

        /// <summary>
        /// Returns the column name that corresponds to the given enumeration value
        /// for this DHO/DLO pair.
        /// </summary>
        /// <param name="value">An enumeration taken from one of the DLO's subclasses</param>
        /// <returns>A string name for the column.  If there was no match, returns null.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Translates a property enum into its tRCSal column. There is no default branch, so
            // any value not listed leaves columnName null and null is returned;
            // AppendValueParameter throws for the same case instead.
            string columnName = null;
            RcEntrySalProperty property = (RcEntrySalProperty)value;
            switch (property)
            {
				case RcEntrySalProperty.ID:
					columnName = "lId";
					break;
				case RcEntrySalProperty.NextDue:
					columnName = "dtNextDue";
					break;
				case RcEntrySalProperty.RcEntryName:
					columnName = "sRCName";
					break;
				case RcEntrySalProperty.LastPosted:
					columnName = "dtLastPost";
					break;
				case RcEntrySalProperty.EndOfMonth:
					columnName = "bEndMonth";
					break;
				case RcEntrySalProperty.Frequency:
					columnName = "nFrequency";
					break;
				case RcEntrySalProperty.CusId:
					columnName = "lCusId";
					break;
				case RcEntrySalProperty.Comment:
					columnName = "sComment";
					break;
				case RcEntrySalProperty.Contact:
					columnName = "sContact";
					break;
				case RcEntrySalProperty.Address1:
					columnName = "sAddress1";
					break;
				case RcEntrySalProperty.Address2:
					columnName = "sAddress2";
					break;
				case RcEntrySalProperty.Address3:
					columnName = "sAddress3";
					break;
				case RcEntrySalProperty.Address4:
					columnName = "sAddress4";
					break;
				case RcEntrySalProperty.ShipTo1:
					columnName = "sShipTo1";
					break;
				case RcEntrySalProperty.ShipTo2:
					columnName = "sShipTo2";
					break;
				case RcEntrySalProperty.ShipTo3:
					columnName = "sShipTo3";
					break;
				case RcEntrySalProperty.ShipTo4:
					columnName = "sShipTo4";
					break;
				case RcEntrySalProperty.ShipTo5:
					columnName = "sShipTo5";
					break;
				case RcEntrySalProperty.ShipTo6:
					columnName = "sShipTo6";
					break;
				case RcEntrySalProperty.CashSale:
					columnName = "bCashSale";
					break;
				case RcEntrySalProperty.OneTime:
					columnName = "bOneTime";
					break;
				// Comment1 is the byte flag column bComment, separate from the text column
				// sComment that the Comment property maps to; the two are easy to confuse when
				// adding fields.
				case RcEntrySalProperty.Comment1:
					columnName = "bComment";
					break;
				case RcEntrySalProperty.ShipTo:
					columnName = "bShipTo";
					break;
				case RcEntrySalProperty.SO:
					columnName = "bSO";
					break;
				case RcEntrySalProperty.Quote:
					columnName = "bQuote";
					break;
				case RcEntrySalProperty.PdByCash:
					columnName = "bPdByCash";
					break;
				case RcEntrySalProperty.PdByCC:
					columnName = "bPdByCC";
					break;
				case RcEntrySalProperty.DiscPer:
					columnName = "fDiscPer";
					break;
				case RcEntrySalProperty.DiscDay:
					columnName = "nDiscDay";
					break;
				case RcEntrySalProperty.NetDay:
					columnName = "nNetDay";
					break;
				case RcEntrySalProperty.DiscAmt:
					columnName = "dDiscAmt";
					break;
				case RcEntrySalProperty.Shipper:
					columnName = "sShipper";
					break;
				case RcEntrySalProperty.CCName:
					columnName = "sCCName";
					break;
				case RcEntrySalProperty.UseFCurr:
					columnName = "bUseFCurr";
					break;
				case RcEntrySalProperty.CurrncyId:
					columnName = "lCurrncyId";
					break;
				case RcEntrySalProperty.ExchRate:
					columnName = "dExchRate";
					break;
				case RcEntrySalProperty.BankActId:
					columnName = "lBankActId";
					break;
				case RcEntrySalProperty.OneTmName:
					columnName = "sOneTmName";
					break;
				case RcEntrySalProperty.BankDptId:
					columnName = "lBankDptId";
					break;
				case RcEntrySalProperty.PaidByWeb:
					columnName = "bPaidByWeb";
					break;
				case RcEntrySalProperty.SoldBy:
					columnName = "lSoldBy";
					break;
				case RcEntrySalProperty.AlocToAll:
					columnName = "bAlocToAll";
					break;
				case RcEntrySalProperty.InvLocId:
					columnName = "lInvLocId";
					break;
				case RcEntrySalProperty.TmplType:
					columnName = "nTmplType";
					break;
				case RcEntrySalProperty.AddrId:
					columnName = "lAddrId";
					break;
				case RcEntrySalProperty.LangPref:
					columnName = "nLangPref";
					break;
				// The four AuditStamp_ entries map to the same four columns listed in
				// RevisionColumnNames, in the same order.
				case RcEntrySalProperty.AuditStamp_Date:
					columnName = "dtASDate";
					break;
				case RcEntrySalProperty.AuditStamp_Time:
					columnName = "tmASTime";
					break;
				case RcEntrySalProperty.AuditStamp_UserId:
					columnName = "sASUserId";
					break;
				case RcEntrySalProperty.AuditStamp_OrgId:
					columnName = "sASOrgId";
					break;
            }
            return columnName;
        }

        /// <summary>
        /// Appends the value of a parameter given by the column name taken from the SortOrder
        /// and using DHO values to the IDbCommand.  Column name refers to the column this value
        /// is from in data source, not necessary the name of the form property the value belongs to.
        /// </summary>
        /// <param name="command">an SQL command</param>
        /// <param name="parameterName">a query parameter's name (ex. ('?activity_id')</param>
        /// <param name="sortOrder">enumeration for the column this value is from</param>
        /// <param name="dho">DHO to query value from</param>
        /// <returns>the newly created IDbDataParameter</returns>
        /// <exception cref="System.InvalidCastException">The property given is not associated with this column name</exception>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // Builds one parameter for the column chosen by sortOrder.Property, taking its value
            // from the DHO and picking a DbType that matches the column prefix. For example, with
            // ID = 42 the result has Value 42, DbType Int32 and the given name, and it is already
            // attached to the command when returned.
            RcEntrySalDHO destinationDHO = (RcEntrySalDHO)dho;
            IDbDataParameter parameter = command.CreateParameter();
            // The property comes from the sort order rather than from a column name, so the switch
            // below must keep one case per RcEntrySalProperty that can appear in a sort order.
            RcEntrySalProperty property = (RcEntrySalProperty)sortOrder.Property;
            switch (property)
            {
				case RcEntrySalProperty.ID:
					parameter.Value = destinationDHO.ID;
					parameter.DbType = DbType.Int32;
					break;
				case RcEntrySalProperty.NextDue:
					// NextDue and LastPosted are filled through GetNullableDateTime in
					// FillDHOFromReader, so their values may be null here.
					parameter.Value = destinationDHO.NextDue;
					parameter.DbType = DbType.DateTime;
					break;
				case RcEntrySalProperty.RcEntryName:
					parameter.Value = destinationDHO.RcEntryName;
					parameter.DbType = DbType.String;
					// Size is taken from the current string length, or 0 for a null string.
					// The same applies to every string case below.
					parameter.Size = destinationDHO.RcEntryName == null ? 0 : destinationDHO.RcEntryName.Length;
					break;
				case RcEntrySalProperty.LastPosted:
					parameter.Value = destinationDHO.LastPosted;
					parameter.DbType = DbType.DateTime;
					break;
				case RcEntrySalProperty.EndOfMonth:
					// Boolean flags such as EndOfMonth are bound as DbType.Byte, matching the
					// byte-backed columns that FillDHOFromReader reads with GetBooleanByte; every
					// flag case below follows the same rule.
					parameter.Value = destinationDHO.EndOfMonth;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntrySalProperty.Frequency:
					parameter.Value = destinationDHO.Frequency;
					parameter.DbType = DbType.Int16;
					break;
				case RcEntrySalProperty.CusId:
					parameter.Value = destinationDHO.CusId;
					parameter.DbType = DbType.Int32;
					break;
				case RcEntrySalProperty.Comment:
					parameter.Value = destinationDHO.Comment;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.Comment == null ? 0 : destinationDHO.Comment.Length;
					break;
				case RcEntrySalProperty.Contact:
					parameter.Value = destinationDHO.Contact;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.Contact == null ? 0 : destinationDHO.Contact.Length;
					break;
				case RcEntrySalProperty.Address1:
					parameter.Value = destinationDHO.Address1;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.Address1 == null ? 0 : destinationDHO.Address1.Length;
					break;
				case RcEntrySalProperty.Address2:
					parameter.Value = destinationDHO.Address2;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.Address2 == null ? 0 : destinationDHO.Address2.Length;
					break;
				case RcEntrySalProperty.Address3:
					parameter.Value = destinationDHO.Address3;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.Address3 == null ? 0 : destinationDHO.Address3.Length;
					break;
				case RcEntrySalProperty.Address4:
					parameter.Value = destinationDHO.Address4;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.Address4 == null ? 0 : destinationDHO.Address4.Length;
					break;
				case RcEntrySalProperty.ShipTo1:
					parameter.Value = destinationDHO.ShipTo1;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.ShipTo1 == null ? 0 : destinationDHO.ShipTo1.Length;
					break;
				case RcEntrySalProperty.ShipTo2:
					parameter.Value = destinationDHO.ShipTo2;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.ShipTo2 == null ? 0 : destinationDHO.ShipTo2.Length;
					break;
				case RcEntrySalProperty.ShipTo3:
					parameter.Value = destinationDHO.ShipTo3;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.ShipTo3 == null ? 0 : destinationDHO.ShipTo3.Length;
					break;
				case RcEntrySalProperty.ShipTo4:
					parameter.Value = destinationDHO.ShipTo4;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.ShipTo4 == null ? 0 : destinationDHO.ShipTo4.Length;
					break;
				case RcEntrySalProperty.ShipTo5:
					parameter.Value = destinationDHO.ShipTo5;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.ShipTo5 == null ? 0 : destinationDHO.ShipTo5.Length;
					break;
				case RcEntrySalProperty.ShipTo6:
					parameter.Value = destinationDHO.ShipTo6;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.ShipTo6 == null ? 0 : destinationDHO.ShipTo6.Length;
					break;
				case RcEntrySalProperty.CashSale:
					parameter.Value = destinationDHO.CashSale;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntrySalProperty.OneTime:
					parameter.Value = destinationDHO.OneTime;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntrySalProperty.Comment1:
					parameter.Value = destinationDHO.Comment1;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntrySalProperty.ShipTo:
					parameter.Value = destinationDHO.ShipTo;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntrySalProperty.SO:
					parameter.Value = destinationDHO.SO;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntrySalProperty.Quote:
					parameter.Value = destinationDHO.Quote;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntrySalProperty.PdByCash:
					parameter.Value = destinationDHO.PdByCash;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntrySalProperty.PdByCC:
					parameter.Value = destinationDHO.PdByCC;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntrySalProperty.DiscPer:
					// DiscPer, DiscAmt and ExchRate are bound as Double, the same type
					// FillDHOFromReader reads them with through GetDouble.
					parameter.Value = destinationDHO.DiscPer;
					parameter.DbType = DbType.Double;
					break;
				case RcEntrySalProperty.DiscDay:
					parameter.Value = destinationDHO.DiscDay;
					parameter.DbType = DbType.Int16;
					break;
				case RcEntrySalProperty.NetDay:
					parameter.Value = destinationDHO.NetDay;
					parameter.DbType = DbType.Int16;
					break;
				case RcEntrySalProperty.DiscAmt:
					parameter.Value = destinationDHO.DiscAmt;
					parameter.DbType = DbType.Double;
					break;
				case RcEntrySalProperty.Shipper:
					parameter.Value = destinationDHO.Shipper;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.Shipper == null ? 0 : destinationDHO.Shipper.Length;
					break;
				case RcEntrySalProperty.CCName:
					parameter.Value = destinationDHO.CCName;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.CCName == null ? 0 : destinationDHO.CCName.Length;
					break;
				case RcEntrySalProperty.UseFCurr:
					parameter.Value = destinationDHO.UseFCurr;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntrySalProperty.CurrncyId:
					parameter.Value = destinationDHO.CurrncyId;
					parameter.DbType = DbType.Int32;
					break;
				case RcEntrySalProperty.ExchRate:
					parameter.Value = destinationDHO.ExchRate;
					parameter.DbType = DbType.Double;
					break;
				case RcEntrySalProperty.BankActId:
					parameter.Value = destinationDHO.BankActId;
					parameter.DbType = DbType.Int32;
					break;
				case RcEntrySalProperty.OneTmName:
					parameter.Value = destinationDHO.OneTmName;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.OneTmName == null ? 0 : destinationDHO.OneTmName.Length;
					break;
				case RcEntrySalProperty.BankDptId:
					parameter.Value = destinationDHO.BankDptId;
					parameter.DbType = DbType.Int32;
					break;
				case RcEntrySalProperty.PaidByWeb:
					parameter.Value = destinationDHO.PaidByWeb;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntrySalProperty.SoldBy:
					parameter.Value = destinationDHO.SoldBy;
					parameter.DbType = DbType.Int32;
					break;
				case RcEntrySalProperty.AlocToAll:
					parameter.Value = destinationDHO.AlocToAll;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntrySalProperty.InvLocId:
					parameter.Value = destinationDHO.InvLocId;
					parameter.DbType = DbType.Int32;
					break;
				case RcEntrySalProperty.TmplType:
					parameter.Value = destinationDHO.TmplType;
					parameter.DbType = DbType.Int16;
					break;
				case RcEntrySalProperty.AddrId:
					parameter.Value = destinationDHO.AddrId;
					parameter.DbType = DbType.Int32;
					break;
				case RcEntrySalProperty.LangPref:
					parameter.Value = destinationDHO.LangPref;
					parameter.DbType = DbType.Int16;
					break;
				case RcEntrySalProperty.AuditStamp_Date:
					// These four cases take the current AuditStamp values, whereas
					// AddUpdateWhereParametersForDHO binds the values from
					// AuditStamp.PrevAuditStamp.
					parameter.Value = destinationDHO.AuditStamp.Date;
					parameter.DbType = DbType.DateTime;
					break;
				case RcEntrySalProperty.AuditStamp_Time:
					parameter.Value = destinationDHO.AuditStamp.Time;
					parameter.DbType = DbType.DateTime;
					break;
				case RcEntrySalProperty.AuditStamp_UserId:
					parameter.Value = destinationDHO.AuditStamp.UserId;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.AuditStamp.UserId == null ? 0 : destinationDHO.AuditStamp.UserId.Length;
					break;
				case RcEntrySalProperty.AuditStamp_OrgId:
					parameter.Value = destinationDHO.AuditStamp.OrgId;
					parameter.DbType = DbType.String;
					parameter.Size = destinationDHO.AuditStamp.OrgId == null ? 0 : destinationDHO.AuditStamp.OrgId.Length;
					break;
                default:
                    // Any property without a case ends here, so no parameter is created or added
                    // to the command for it.
                    throw new InvalidCastException("Unknown property given.");
            }
            // The name is set once after the switch so every case shares it, and the parameter is
            // added to the command here, which means callers must not add the returned object
            // again.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Gets a list of names of columns that corresponding to the type of keys
        /// given.
        /// </summary>
        /// <param name="key">a key to lookup</param>
        /// <returns>a list of field names</returns>
        /// <exception cref="System.ArgumentException">if the given key is not a known type</exception>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            // Only KeyInfo<int> is recognised, and it maps to the single column lId, matching
            // PrimaryKeyColumnNames. A null key fails the is test as well, so it is logged and
            // rejected with ArgumentException like any other key type.
            string[] columns = null;
            if (key is KeyInfo<int>)
            {               
				columns = new string[] { "lId" };
            }
            else
            {
                Log.Error(LogCategory.Developer, "Bad key type given for RcEntrySal");
                throw new ArgumentException("Unknown key type", "key");
            }
            return columns;
        }

        /// <summary>
        /// Fills the given DHO with fields from the given data, using the given grouping (by name)
        /// for a specific subset of fields, and requiring that the given column in the record
        /// matches the given name.
        /// </summary>
        /// <param name="groupNumber">A number that identifies the sub-group of columns to add to this DHO.</param>
        /// <param name="record">a source of data fields for this DHO</param>
        /// <param name="baseDHO">a DHO to hold the data</param>
        /// <param name="currentColumn">starting column number - will be incremented for each column
        /// handled</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base fills its own fields first and advances currentColumn past whatever columns
            // it consumed, so the reads below start right after them.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            RcEntrySalDHO dho = (RcEntrySalDHO)baseDHO;            
            // Group 0 is the only group handled; any other number skips the switch and reaches the
            // exception at the end.
            switch (groupNumber)
            {
				case 0:
				// Each read takes currentColumn and then increments it, so the order of these
				// assignments must match the group 0 list in SelectFieldsForGroup exactly.
				// Starting at column 0, lId comes from column 0, dtNextDue from 1 and sASOrgId
				// from 49, which leaves currentColumn at 50 for the caller.
				dho.ID              = GetInt32(record, currentColumn++, default(System.Int32));
				dho.NextDue         = GetNullableDateTime(record, currentColumn++);
				dho.RcEntryName     = GetString(record, currentColumn++, default(System.String));
				dho.LastPosted      = GetNullableDateTime(record, currentColumn++);
				dho.EndOfMonth      = GetBooleanByte(record, currentColumn++, default(System.Boolean));
                // nFrequency is stored as a 16-bit number and converted to RC_FREQUENCY_TYPES
                // here; the insert and update binders cast it back to short.
                dho.Frequency       = (RC_FREQUENCY_TYPES) GetInt16(record, currentColumn++);
				dho.CusId           = GetInt32(record, currentColumn++, default(System.Int32));
				dho.Comment         = GetString(record, currentColumn++, default(System.String));
				dho.Contact         = GetString(record, currentColumn++, default(System.String));
				dho.Address1        = GetString(record, currentColumn++, default(System.String));
				dho.Address2        = GetString(record, currentColumn++, default(System.String));
				dho.Address3        = GetString(record, currentColumn++, default(System.String));
				dho.Address4        = GetString(record, currentColumn++, default(System.String));
				dho.ShipTo1         = GetString(record, currentColumn++, default(System.String));
				dho.ShipTo2         = GetString(record, currentColumn++, default(System.String));
				dho.ShipTo3         = GetString(record, currentColumn++, default(System.String));
				dho.ShipTo4         = GetString(record, currentColumn++, default(System.String));
				dho.ShipTo5         = GetString(record, currentColumn++, default(System.String));
				dho.ShipTo6         = GetString(record, currentColumn++, default(System.String));
				dho.CashSale        = GetBooleanByte(record, currentColumn++, default(System.Boolean));
				dho.OneTime         = GetBooleanByte(record, currentColumn++, default(System.Boolean));
				dho.Comment1        = GetBooleanByte(record, currentColumn++, default(System.Boolean));
				dho.ShipTo          = GetBooleanByte(record, currentColumn++, default(System.Boolean));
				dho.SO              = GetBooleanByte(record, currentColumn++, default(System.Boolean));
				dho.Quote           = GetBooleanByte(record, currentColumn++, default(System.Boolean));
				dho.PdByCash        = GetBooleanByte(record, currentColumn++, default(System.Boolean));
				dho.PdByCC          = GetBooleanByte(record, currentColumn++, default(System.Boolean));
				dho.DiscPer         = GetDouble(record, currentColumn++, default(System.Double));
				// DiscDay, NetDay, TmplType and LangPref are read as Int16, matching the Int16
				// parameters bound for them on insert and update.
				dho.DiscDay         = GetInt16(record, currentColumn++, default(System.Int16));
				dho.NetDay          = GetInt16(record, currentColumn++, default(System.Int16));
				dho.DiscAmt         = GetDouble(record, currentColumn++, default(System.Double));
				dho.Shipper         = GetString(record, currentColumn++, default(System.String));
				dho.CCName          = GetString(record, currentColumn++, default(System.String));
				dho.UseFCurr        = GetBooleanByte(record, currentColumn++, default(System.Boolean));
				dho.CurrncyId       = GetInt32(record, currentColumn++, default(System.Int32));
				dho.ExchRate        = GetDouble(record, currentColumn++, default(System.Double));
				dho.BankActId       = GetInt32(record, currentColumn++, default(System.Int32));
				dho.OneTmName       = GetString(record, currentColumn++, default(System.String));
				dho.BankDptId       = GetInt32(record, currentColumn++, default(System.Int32));
				dho.PaidByWeb       = GetBooleanByte(record, currentColumn++, default(System.Boolean));
				dho.SoldBy          = GetInt32(record, currentColumn++, default(System.Int32));
				dho.AlocToAll       = GetBooleanByte(record, currentColumn++, default(System.Boolean));
				dho.InvLocId        = GetInt32(record, currentColumn++, default(System.Int32));
                dho.TmplType        = GetInt16(record, currentColumn++, default(System.Int16));
				dho.AddrId          = GetInt32(record, currentColumn++, default(System.Int32));
                dho.LangPref        = GetInt16(record, currentColumn++, default(System.Int16));
				// The audit stamp is loaded from the four revision columns in the order
				// RevisionColumnNames gives them; the date and time parts are read as nullable.
				dho.AuditStamp.Date   = GetNullableDateTime(record, currentColumn++);
				dho.AuditStamp.Time   = GetNullableDateTime(record, currentColumn++);
				dho.AuditStamp.UserId = GetString(record, currentColumn++, default(System.String));
				dho.AuditStamp.OrgId  = GetString(record, currentColumn++, default(System.String));
                // The DHO is marked unchanged only after every field has been assigned, so the
                // values just loaded count as its starting state.
                dho.IsUnchanged       = true;                
                // Returning here keeps group 0 from falling through to the unsupported-group
                // exception below.
                return;
            }
            // Any group number other than 0 reaches this line.
            throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
        }

        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base columns come first, and the separator is added only when the base returned
            // text. If the base returns null, the += below still yields just this list, because C#
            // string concatenation treats null as empty. A base result of "x" gives "x, lId,
            // dtNextDue, ...".
            string result = base.SelectFieldsForGroup(groupNumber);
            if (!(result == null || result.Length == 0))
            {
                result += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    // These 50 columns fix the positions that FillDHOFromReader reads in order;
                    // the embedded line breaks and spaces are only whitespace inside the SQL text.
                    // Adding, removing or reordering a column here means making the same change
                    // there.
                    result += "lId, dtNextDue, sRCName, dtLastPost, bEndMonth, nFrequency, lCusId, sComment, sContact, sAddress1, sAddress2, \r\n" +
                        "                        sAddress3, sAddress4, sShipTo1, sShipTo2, sShipTo3, sShipTo4, sShipTo5, sShipTo6, bCashSale, bOneTime, bComment, \r\n" +
                        "                        bShipTo, bSO, bQuote, bPdByCash, bPdByCC, fDiscPer, nDiscDay, nNetDay, dDiscAmt, sShipper, sCCName, \r\n" +
                        "                        bUseFCurr, lCurrncyId, dExchRate, lBankActId, sOneTmName, lBankDptId, bPaidByWeb, lSoldBy, bAlocToAll, lInvLocId, nTmplType, \r\n" +
                        "                        lAddrId, nLangPref, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    // Groups other than 0 are rejected here as well, consistent with
                    // FillDHOFromReader.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return result;
        }

        /// <summary>
        /// Fills the StringBuilders with column names for the INSERT
        /// statement and values / parameter names accordingly.
        /// </summary>
        /// <param name="columnNames">StringBuilder to fill with comma delimited column names</param>
        /// <param name="paramStr">StringBuilder to fill with comma delimited parameter names.  E.g. "?a, ?b, ?c" or "'a', 'b', 'c'"</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // The base appends first, and the ", " separator is added to both builders only when
            // the base wrote columns, so the two lists stay aligned.
            base.GetInsertColumns(columnNames, paramStr);
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            // Column names and placeholders are positional pairs: the first column lId goes with
            // the first placeholder ?lId, and so on through sASOrgId with ?sASOrgId.
            // AddInsertCommandParametersForDHO binds values under these same placeholder names.
            columnNames.Append(@"lId, dtNextDue, sRCName, dtLastPost, bEndMonth, nFrequency, lCusId, sComment, sContact, sAddress1, sAddress2, sAddress3, sAddress4, sShipTo1, sShipTo2, sShipTo3, sShipTo4, sShipTo5, sShipTo6, bCashSale, bOneTime, bComment, bShipTo, bSO, bQuote, bPdByCash, bPdByCC, fDiscPer, nDiscDay, nNetDay, dDiscAmt, sShipper, sCCName, bUseFCurr, lCurrncyId, dExchRate, lBankActId, sOneTmName, lBankDptId, bPaidByWeb, lSoldBy, bAlocToAll, lInvLocId, nTmplType, lAddrId, nLangPref, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append(@"?lId, ?dtNextDue, ?sRCName, ?dtLastPost, ?bEndMonth, ?nFrequency, ?lCusId, ?sComment, ?sContact, ?sAddress1, ?sAddress2, ?sAddress3, ?sAddress4, ?sShipTo1, ?sShipTo2, ?sShipTo3, ?sShipTo4, ?sShipTo5, ?sShipTo6, ?bCashSale, ?bOneTime, ?bComment, ?bShipTo, ?bSO, ?bQuote, ?bPdByCash, ?bPdByCC, ?fDiscPer, ?nDiscDay, ?nNetDay, ?dDiscAmt, ?sShipper, ?sCCName, ?bUseFCurr, ?lCurrncyId, ?dExchRate, ?lBankActId, ?sOneTmName, ?lBankDptId, ?bPaidByWeb, ?lSoldBy, ?bAlocToAll, ?lInvLocId, ?nTmplType, ?lAddrId, ?nLangPref, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Adds the parameter values used in the INSERT command for the given group number,
        /// using data from the given DTO.
        /// </summary>
        /// <param name="baseDHO">a collection of data</param>
        /// <param name="command">an SQL CRUD command</param>
        /// <param name="dbOperation">the database operation to get info from</param>
        /// <param name="isReusingCmd">command object is being reused from previous call, no need to create new parameters</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base binds its own parameters first, then the DHO is cast to the concrete type
            // whose fields are bound below.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            RcEntrySalDHO dho = (RcEntrySalDHO)baseDHO;

            //
            // Since this function is called before the actual file entry is made,
            // we need to bump up the revision number here.

            dho.AuditStamp.PreIncrement();

            // Binds one value for each placeholder written by GetInsertColumns, all 50 of them,
            // using the DbType that matches each column prefix. isReusingCmd is passed through so
            // AddParameter can reuse the command's existing parameters instead of creating new
            // ones.
            AddParameter(command, isReusingCmd, @"?lId", DbType.Int32, dho.ID);
            AddParameter(command, isReusingCmd, @"?dtNextDue", DbType.DateTime, dho.NextDue);
            AddParameter(command, isReusingCmd, @"?sRCName", DbType.String, dho.RcEntryName);
            AddParameter(command, isReusingCmd, @"?dtLastPost", DbType.DateTime, dho.LastPosted);
            AddParameter(command, isReusingCmd, @"?bEndMonth", DbType.Byte, dho.EndOfMonth);
            // Frequency is an RC_FREQUENCY_TYPES value in the DHO, so it is cast to short to match
            // the Int16 column.
            AddParameter(command, isReusingCmd, @"?nFrequency", DbType.Int16, (short)dho.Frequency);
            AddParameter(command, isReusingCmd, @"?lCusId", DbType.Int32, dho.CusId);
            AddParameter(command, isReusingCmd, @"?sComment", DbType.String, dho.Comment);
            AddParameter(command, isReusingCmd, @"?sContact", DbType.String, dho.Contact);
            AddParameter(command, isReusingCmd, @"?sAddress1", DbType.String, dho.Address1);
            AddParameter(command, isReusingCmd, @"?sAddress2", DbType.String, dho.Address2);
            AddParameter(command, isReusingCmd, @"?sAddress3", DbType.String, dho.Address3);
            AddParameter(command, isReusingCmd, @"?sAddress4", DbType.String, dho.Address4);
            AddParameter(command, isReusingCmd, @"?sShipTo1", DbType.String, dho.ShipTo1);
            AddParameter(command, isReusingCmd, @"?sShipTo2", DbType.String, dho.ShipTo2);
            AddParameter(command, isReusingCmd, @"?sShipTo3", DbType.String, dho.ShipTo3);
            AddParameter(command, isReusingCmd, @"?sShipTo4", DbType.String, dho.ShipTo4);
            AddParameter(command, isReusingCmd, @"?sShipTo5", DbType.String, dho.ShipTo5);
            AddParameter(command, isReusingCmd, @"?sShipTo6", DbType.String, dho.ShipTo6);
            AddParameter(command, isReusingCmd, @"?bCashSale", DbType.Byte, dho.CashSale);
            AddParameter(command, isReusingCmd, @"?bOneTime", DbType.Byte, dho.OneTime);
            AddParameter(command, isReusingCmd, @"?bComment", DbType.Byte, dho.Comment1);
            AddParameter(command, isReusingCmd, @"?bShipTo", DbType.Byte, dho.ShipTo);
            AddParameter(command, isReusingCmd, @"?bSO", DbType.Byte, dho.SO);
            AddParameter(command, isReusingCmd, @"?bQuote", DbType.Byte, dho.Quote);
            AddParameter(command, isReusingCmd, @"?bPdByCash", DbType.Byte, dho.PdByCash);
            AddParameter(command, isReusingCmd, @"?bPdByCC", DbType.Byte, dho.PdByCC);
            AddParameter(command, isReusingCmd, @"?fDiscPer", DbType.Double, dho.DiscPer);
            AddParameter(command, isReusingCmd, @"?nDiscDay", DbType.Int16, dho.DiscDay);
            AddParameter(command, isReusingCmd, @"?nNetDay", DbType.Int16, dho.NetDay);
            AddParameter(command, isReusingCmd, @"?dDiscAmt", DbType.Double, dho.DiscAmt);
            AddParameter(command, isReusingCmd, @"?sShipper", DbType.String, dho.Shipper);
            AddParameter(command, isReusingCmd, @"?sCCName", DbType.String, dho.CCName);
            AddParameter(command, isReusingCmd, @"?bUseFCurr", DbType.Byte, dho.UseFCurr);
            AddParameter(command, isReusingCmd, @"?lCurrncyId", DbType.Int32, dho.CurrncyId);
            AddParameter(command, isReusingCmd, @"?dExchRate", DbType.Double, dho.ExchRate);
            AddParameter(command, isReusingCmd, @"?lBankActId", DbType.Int32, dho.BankActId);
            AddParameter(command, isReusingCmd, @"?sOneTmName", DbType.String, dho.OneTmName);
            AddParameter(command, isReusingCmd, @"?lBankDptId", DbType.Int32, dho.BankDptId);
            AddParameter(command, isReusingCmd, @"?bPaidByWeb", DbType.Byte, dho.PaidByWeb);
            AddParameter(command, isReusingCmd, @"?lSoldBy", DbType.Int32, dho.SoldBy);
            AddParameter(command, isReusingCmd, @"?bAlocToAll", DbType.Byte, dho.AlocToAll);
            AddParameter(command, isReusingCmd, @"?lInvLocId", DbType.Int32, dho.InvLocId);
            AddParameter(command, isReusingCmd, @"?nTmplType", DbType.Int16, dho.TmplType);
            AddParameter(command, isReusingCmd, @"?lAddrId", DbType.Int32, dho.AddrId);
            AddParameter(command, isReusingCmd, @"?nLangPref", DbType.Int16, dho.LangPref);
            // The audit values are read after PreIncrement above, so the inserted row gets the
            // advanced stamp rather than the one the DHO held on entry.
            AddParameter(command, isReusingCmd, @"?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, @"?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, @"?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, @"?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// Adds the parameter values used in the UPDATE command for the given group number,
        /// using data from the given DTO.
        /// </summary>
        /// <param name="groupNumber">group number to add</param>
        /// <param name="baseDHO">a collection of data</param>
        /// <param name="command">an SQL CRUD command</param>
        /// <param name="dbOperation">the database operation to get info from</param>
        /// <param name="isReusingCmd">command object is being reused from previous call, no need to create new parameters</param>
        protected override void AddUpdateCommandParametersForDHO( int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base adds its parameters before this class does. The stamp is advanced only for
            // group 0, and every other group throws in the switch below without binding anything.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            RcEntrySalDHO dho = (RcEntrySalDHO)baseDHO;
            if ( groupNumber == 0 )
            {
                // Since this function is called before the actual file entry is made,
                // we need to bump up the revision number here.
                dho.AuditStamp.PreIncrement();                
            }
            switch ( groupNumber)
            {
                case 0:
                	// lId is rebound under ?lId for the SET list; the WHERE clause uses the
                	// separate name ?WhlId, so both parameters can exist on the same command.
                	AddParameter(command, isReusingCmd, @"?lId", DbType.Int32, dho.ID);
                	AddParameter(command, isReusingCmd, @"?dtNextDue", DbType.DateTime, dho.NextDue);
                	AddParameter(command, isReusingCmd, @"?sRCName", DbType.String, dho.RcEntryName);
                	AddParameter(command, isReusingCmd, @"?dtLastPost", DbType.DateTime, dho.LastPosted);
                	AddParameter(command, isReusingCmd, @"?bEndMonth", DbType.Byte, dho.EndOfMonth);
                	// Same short cast as in the insert binder, because nFrequency is an Int16
                	// column.
                	AddParameter(command, isReusingCmd, @"?nFrequency", DbType.Int16, (short)dho.Frequency);
                	AddParameter(command, isReusingCmd, @"?lCusId", DbType.Int32, dho.CusId);
                	AddParameter(command, isReusingCmd, @"?sComment", DbType.String, dho.Comment);
                	AddParameter(command, isReusingCmd, @"?sContact", DbType.String, dho.Contact);
                	AddParameter(command, isReusingCmd, @"?sAddress1", DbType.String, dho.Address1);
                	AddParameter(command, isReusingCmd, @"?sAddress2", DbType.String, dho.Address2);
                	AddParameter(command, isReusingCmd, @"?sAddress3", DbType.String, dho.Address3);
                	AddParameter(command, isReusingCmd, @"?sAddress4", DbType.String, dho.Address4);
                	AddParameter(command, isReusingCmd, @"?sShipTo1", DbType.String, dho.ShipTo1);
                	AddParameter(command, isReusingCmd, @"?sShipTo2", DbType.String, dho.ShipTo2);
                	AddParameter(command, isReusingCmd, @"?sShipTo3", DbType.String, dho.ShipTo3);
                	AddParameter(command, isReusingCmd, @"?sShipTo4", DbType.String, dho.ShipTo4);
                	AddParameter(command, isReusingCmd, @"?sShipTo5", DbType.String, dho.ShipTo5);
                	AddParameter(command, isReusingCmd, @"?sShipTo6", DbType.String, dho.ShipTo6);
                	AddParameter(command, isReusingCmd, @"?bCashSale", DbType.Byte, dho.CashSale);
                	AddParameter(command, isReusingCmd, @"?bOneTime", DbType.Byte, dho.OneTime);
                	AddParameter(command, isReusingCmd, @"?bComment", DbType.Byte, dho.Comment1);
                	AddParameter(command, isReusingCmd, @"?bShipTo", DbType.Byte, dho.ShipTo);
                	AddParameter(command, isReusingCmd, @"?bSO", DbType.Byte, dho.SO);
                	AddParameter(command, isReusingCmd, @"?bQuote", DbType.Byte, dho.Quote);
                	AddParameter(command, isReusingCmd, @"?bPdByCash", DbType.Byte, dho.PdByCash);
                	AddParameter(command, isReusingCmd, @"?bPdByCC", DbType.Byte, dho.PdByCC);
                	AddParameter(command, isReusingCmd, @"?fDiscPer", DbType.Double, dho.DiscPer);
                	AddParameter(command, isReusingCmd, @"?nDiscDay", DbType.Int16, dho.DiscDay);
                	AddParameter(command, isReusingCmd, @"?nNetDay", DbType.Int16, dho.NetDay);
                	AddParameter(command, isReusingCmd, @"?dDiscAmt", DbType.Double, dho.DiscAmt);
                	AddParameter(command, isReusingCmd, @"?sShipper", DbType.String, dho.Shipper);
                	AddParameter(command, isReusingCmd, @"?sCCName", DbType.String, dho.CCName);
                	AddParameter(command, isReusingCmd, @"?bUseFCurr", DbType.Byte, dho.UseFCurr);
                	AddParameter(command, isReusingCmd, @"?lCurrncyId", DbType.Int32, dho.CurrncyId);
                	AddParameter(command, isReusingCmd, @"?dExchRate", DbType.Double, dho.ExchRate);
                	AddParameter(command, isReusingCmd, @"?lBankActId", DbType.Int32, dho.BankActId);
                	AddParameter(command, isReusingCmd, @"?sOneTmName", DbType.String, dho.OneTmName);
                	AddParameter(command, isReusingCmd, @"?lBankDptId", DbType.Int32, dho.BankDptId);
                	AddParameter(command, isReusingCmd, @"?bPaidByWeb", DbType.Byte, dho.PaidByWeb);
                	AddParameter(command, isReusingCmd, @"?lSoldBy", DbType.Int32, dho.SoldBy);
                	AddParameter(command, isReusingCmd, @"?bAlocToAll", DbType.Byte, dho.AlocToAll);
                	AddParameter(command, isReusingCmd, @"?lInvLocId", DbType.Int32, dho.InvLocId);
                	AddParameter(command, isReusingCmd, @"?nTmplType", DbType.Int16, dho.TmplType);
                	AddParameter(command, isReusingCmd, @"?lAddrId", DbType.Int32, dho.AddrId);
                	AddParameter(command, isReusingCmd, @"?nLangPref", DbType.Int16, dho.LangPref);
                	// These carry the stamp as advanced by PreIncrement above, which is what gets
                	// written; the match condition in the WHERE clause uses the PrevAuditStamp
                	// values instead.
                	AddParameter(command, isReusingCmd, @"?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                	AddParameter(command, isReusingCmd, @"?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                	AddParameter(command, isReusingCmd, @"?sASUserId", DbType.String, dho.AuditStamp.UserId);
                	AddParameter(command, isReusingCmd, @"?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }
        /// <summary>
        /// Adds the parameter values used in the UPDATE command for the given group number,
        /// using data from the given DTO.  This data is for the WHERE clause in the UPDATE command.
        /// </summary>
        /// <param name="groupNumber">group number to add</param>
        /// <param name="baseDHO">a collection of data</param>
        /// <param name="command">an SQL CRUD command</param>
        /// <param name="dbOperation">the database operation to get info from</param>
        /// <param name="isReusingCmd">command object is being reused from previous call, no need to create new parameters</param>
        protected override void AddUpdateWhereParametersForDHO( int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
             // groupNumber is not checked here, so these five WHERE parameters are added for
             // whatever group the base passes. The Wh prefix keeps them apart from the SET
             // parameters for the same columns.
             base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
             RcEntrySalDHO dho = (RcEntrySalDHO)baseDHO;

                // Binds the five placeholders used in GetWhereClause: the row ID and the four
                // parts of AuditStamp.PrevAuditStamp.
                AddParameter(command, isReusingCmd, @"?WhlId", DbType.Int32, dho.ID);
				AddParameter(command, isReusingCmd, @"?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
				AddParameter(command, isReusingCmd, @"?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
				AddParameter(command, isReusingCmd, @"?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
				AddParameter(command, isReusingCmd, @"?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Gets a list of the SET clauses for the given group in an UPDATE command.
        /// </summary>
        /// <param name="groupNumber">group number to add</param>
        /// <returns>Concatenated string of SET clauses (i.e. "x = y, z =w")</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            // Same joining rule as SelectFieldsForGroup: base SET clauses come first, with ", "
            // added only if the base returned text.
            string result = base.GetUpdateColumnsForGroup(groupNumber);
            if (!(result == null || result.Length == 0))
            {
                result += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // Every column is set from a placeholder with the same name, and these are
                    // exactly the names AddUpdateCommandParametersForDHO binds for group 0; the
                    // audit columns receive the advanced stamp.
                    result += "lId = ?lId, dtNextDue = ?dtNextDue, sRCName = ?sRCName, dtLastPost = ?dtLastPost, bEndMonth = ?bEndMonth, nFrequency = ?nFrequency, lCusId = ?lCusId, sComment = ?sComment, sContact = ?sContact, sAddress1 = ?sAddress1, sAddress2 = ?sAddress2, sAddress3 = ?sAddress3, sAddress4 = ?sAddress4, sShipTo1 = ?sShipTo1, sShipTo2 = ?sShipTo2, sShipTo3 = ?sShipTo3, sShipTo4 = ?sShipTo4, sShipTo5 = ?sShipTo5, sShipTo6 = ?sShipTo6, bCashSale = ?bCashSale, bOneTime = ?bOneTime, bComment = ?bComment, bShipTo = ?bShipTo, bSO = ?bSO, bQuote = ?bQuote, bPdByCash = ?bPdByCash, bPdByCC = ?bPdByCC, fDiscPer = ?fDiscPer, nDiscDay = ?nDiscDay, nNetDay = ?nNetDay, dDiscAmt = ?dDiscAmt, sShipper = ?sShipper, sCCName = ?sCCName, bUseFCurr = ?bUseFCurr, lCurrncyId = ?lCurrncyId, dExchRate = ?dExchRate, lBankActId = ?lBankActId, sOneTmName = ?sOneTmName, lBankDptId = ?lBankDptId, bPaidByWeb = ?bPaidByWeb, lSoldBy = ?lSoldBy, bAlocToAll = ?bAlocToAll, lInvLocId = ?lInvLocId, nTmplType = ?nTmplType, lAddrId = ?lAddrId, nLangPref = ?nLangPref, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return result;
        }

        /// <summary>
        /// Builds the UPDATE WHERE condition, combined with any condition supplied by the base.
        /// </summary>
        protected override string GetWhereClause() 
        {
            string result = base.GetWhereClause();

            // A row matches only when lId equals ?WhlId and each audit column is either NULL in
            // the row or agrees with the previous stamp. The date must be less than one whole day
            // from ?WhdtASDate and the time less than one second from ?WhtmASTime. If the user or
            // organisation parameter is null, the equality test is unknown in SQL, so that part
            // passes only where the column is NULL. A row whose stamp was changed by another write
            // matches nothing.
            string dhoClause = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // With no base condition the audit clause is used alone, so no empty parentheses or
            // dangling AND are produced.
            if ( result == null || result.Length == 0)
            {
                result = dhoClause;
            }
            else
            {
                // Both parts are wrapped in parentheses so that an OR inside either one cannot
                // bind across the AND. A base condition "a = 1" gives "(a = 1) AND (lId = ?WhlId
                // AND ...)".
                result = String.Format( "({0}) AND ({1})", result, dhoClause);
            }
            return result;
        }

        #endregion

        #region Public Static Interface
        /// <summary>
        /// Provides single instance of class to callers.  
        /// </summary>
        public static RcEntrySalDLO Instance
        {
           get 
           {
              // The instance is created on first access and the same object is returned on every
              // later access.
              if (s_DLO == null)
                 s_DLO = new RcEntrySalDLO();
              return s_DLO;
           }
        }

		#endregion
    }
}
