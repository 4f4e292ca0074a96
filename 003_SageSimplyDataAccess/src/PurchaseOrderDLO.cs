/*
 * Maps purchase-order objects to and from rows of the tPurOrdr table, and builds the column lists,
 * parameters and row filter that the inherited framework turns into SQL. Reads work as a pair:
 * SelectFieldsForGroup names 46 columns, and FillDHOFromReader consumes them in the same order
 * from the shared currentColumn position. Inserts and updates pair a column or SET list with
 * parameters whose ?names must match it exactly. Updates and deletes also filter on the primary
 * key and on the audit stamp the row had when it was loaded. Each override calls its base version
 * first and appends its own part, and Instance hands out one lazily created shared object.
 */
namespace Sage.Simply.DataAccess
{
    using System;
    using System.Data;
    using System.Text;
    using Sage.Simply.Common;
    using Sage.Simply.DataTypes;
    using Sage.Simply.DataTypes.PropertyEnums;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    /// <summary>
    /// This is the data access layer object used to access a purchase order in the database
    /// </summary>
    [ DataAccessClass ( Extendable = true, PcgPath = "Simply.DataAccess\\PO" ) ]
    [ PerCompanyData ]
    public class PurchaseOrderDLO :
            SimplyDLO
    {
        /// <summary>The column groups: only BasePurchaseOrder (all fields).</summary>
        private static class PurchaseOrderDH
        {
            /// <summary>
            /// Group numbers used by every group-aware override below. Only value 0 exists, so each
            /// switch on groupNumber handles 0 and throws for any other number.
            /// </summary>
            public enum TableGroups
            {
                /// <summary>
                /// Covers all 46 columns of the table: the select list, the reader fill, the SET
                /// list and the update parameters all handle this one group.
                /// </summary>
                BasePurchaseOrder = 0
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// The lone static class instance
        /// </summary>
        static private PurchaseOrderDLO  s_DLO    = null;

        //--------------------------------------------------------------------------
        /// <summary>
        /// Constructor... use Instance to get an instance of this class
        /// </summary>
        protected PurchaseOrderDLO()
        {
        }
        /// <summary>
        /// Flags whether or not this table has an Audit Stamp/Revision
        /// </summary>
        public override bool HasAuditStamp
        {
            // Returning true declares that rows carry the four audit-stamp columns named in
            // RevisionColumnNames. The insert and update paths stamp the object before writing,
            // and the where clause compares the previous stamp.
            get    { return true; }
        }
        /// <summary>
        /// The name of the database table that this object represents
        /// </summary>
        public override string TableName
        {
            // The single table that every column list, SET fragment and where clause in this class
            // refers to.
            get        { return "tPurOrdr"; }
        }
        /// <summary>
        /// The db column names for the primary key
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // Only "lId" forms the key. This matches LookupKeyColumnNames, GetKeyFromReader (a
            // single int) and the lId test in GetWhereClause, so changing the key means changing
            // all four together.
            get        { return "lId"; }
        }
        /// <summary>
        /// Gets the revision (Audit Stamp) column names
        /// </summary>
        public override string RevisionColumnNames
        {
            // The same four columns, in the same order, that close the select list, the insert
            // list and the SET list.
            get        { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        //--------------------------------------------------------------------------
        /* Methods */
        /// <summary>
        /// Creates a new Data Holding Object of type PurchaseOrder
        /// </summary>
        /// <returns>
        /// An EntityDHO
        /// </returns>
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
        {
            // Every method below casts the EntityDHO it receives to PurchaseOrderDHO. Objects
            // handed to this class should therefore come from here, or a cast throws
            // InvalidCastException.
            return new PurchaseOrderDHO();
        }
        /// <summary>
        /// Gets the primary key from the given dataReader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public override KeyInfoBase GetKeyFromReader( IDataRecord reader )
        {
            // Takes ordinal 0 of the record as the id and passes 0 as the final argument, the same
            // trailing value used for integer columns in FillDHOFromReader. Correct results depend
            // on the key being the first column of the reader.
            int id = GetInt32(reader, 0, 0);
            // Wraps the id in an int key, which is the only key type that LookupKeyColumnNames
            // accepts.
            return new KeyInfo<int>(id);
        }
        /// <summary>
        /// Assigns the next key in the DB to the given DHO
        /// </summary>
        /// <param name="dho"></param>
        /// <param name="nextID"></param>
        protected override void
                AssignNextPID( EntityDHO dho, int nextID )
        {
            // A direct cast, so passing an object of any other entity type throws
            // InvalidCastException before the id is set.
            PurchaseOrderDHO po = (PurchaseOrderDHO)dho;
            // The id the framework supplies becomes the value written to lId by the insert
            // parameters.
            po.ID = nextID;
        }
        /// <summary>
        /// Gets the column name for the given enum value
        /// </summary>
        /// <param name="value"></param>
        protected override string
                ColumnNameFromEnum( Enum value )
        {
            // Starts as null and stays null for a value that no case below handles, so callers
            // receive null rather than an exception for an unmapped property.
            string retVal = null;
            PurchaseOrderProperty enu = (PurchaseOrderProperty)value;
            // Each case returns the column used for the same property in SelectFieldsForGroup and
            // FillDHOFromReader. A property added to one place needs matching entries in the
            // others.
            switch(enu)
            {
                // The key column, also used alone by PrimaryKeyColumnNames and
                // LookupKeyColumnNames.
                case PurchaseOrderProperty.ID:
                    retVal = "lId";
                    break;
                case PurchaseOrderProperty.LedgerId:
                    retVal = "lVenId";
                    break;
                case PurchaseOrderProperty.OrderNumber:
                    retVal = "sPONum";
                    break;
                case PurchaseOrderProperty.Name:
                    retVal = "sName";
                    break;
                case PurchaseOrderProperty.Address1:
                    // Address1 to Address5 map to sFrom1 to sFrom5, one column per line, in the
                    // same order they are read.
                    retVal = "sFrom1";
                    break;
                case PurchaseOrderProperty.Address2:
                    retVal = "sFrom2";
                    break;
                case PurchaseOrderProperty.Address3:
                    retVal = "sFrom3";
                    break;
                case PurchaseOrderProperty.Address4:
                    retVal = "sFrom4";
                    break;
                case PurchaseOrderProperty.Address5:
                    retVal = "sFrom5";
                    break;
                case PurchaseOrderProperty.ShipToAddress1:
                    // The ship-to block has six lines (sShipTo1 to sShipTo6), one more than the
                    // five sFrom address lines.
                    retVal = "sShipTo1";
                    break;
                case PurchaseOrderProperty.ShipToAddress2:
                    retVal = "sShipTo2";
                    break;
                case PurchaseOrderProperty.ShipToAddress3:
                    retVal = "sShipTo3";
                    break;
                case PurchaseOrderProperty.ShipToAddress4:
                    retVal = "sShipTo4";
                    break;
                case PurchaseOrderProperty.ShipToAddress5:
                    retVal = "sShipTo5";
                    break;
                case PurchaseOrderProperty.ShipToAddress6:
                    retVal = "sShipTo6";
                    break;
                case PurchaseOrderProperty.ShipDate:
                    // ShipDate is stored in the dtReqDate column.
                    retVal = "dtReqDate";
                    break;
                case PurchaseOrderProperty.OrderDate:
                    retVal = "dtPODate";
                    break;
                case PurchaseOrderProperty.Printed:
                    // Boolean properties map to b-prefixed columns, which AppendValueParameter and
                    // the insert and update parameters send as DbType.Byte.
                    retVal = "bPrinted";
                    break;
                case PurchaseOrderProperty.Emailed:
                    retVal = "bEmailed";
                    break;
                case PurchaseOrderProperty.User:
                    retVal = "sUser";
                    break;
                case PurchaseOrderProperty.DiscountPercent:
                    retVal = "fDiscPer";
                    break;
                case PurchaseOrderProperty.DiscountDay:
                    retVal = "nDiscDay";
                    break;
                case PurchaseOrderProperty.NetDay:
                    retVal = "nNetDay";
                    break;
                case PurchaseOrderProperty.Total:
                    retVal = "dTotal";
                    break;
                case PurchaseOrderProperty.JournalID:
                    retVal = "lNxtJourId";
                    break;
                case PurchaseOrderProperty.Shipper:
                    retVal = "sShipper";
                    break;
                case PurchaseOrderProperty.IsQuote:
                    retVal = "bQuote";
                    break;
                case PurchaseOrderProperty.IsImport:
                    retVal = "bImport";
                    break;
                case PurchaseOrderProperty.DutyStore:
                    retVal = "bDutyStore";
                    break;
                case PurchaseOrderProperty.CurrencyId:
                    retVal = "lCurrncyId";
                    break;
                case PurchaseOrderProperty.ExchangeRate:
                    retVal = "dExchRate";
                    break;
                case PurchaseOrderProperty.IsPrepaid:
                    retVal = "bPrePaid";
                    break;
                case PurchaseOrderProperty.PaidJor:
                    retVal = "lPaidJor";
                    break;
                case PurchaseOrderProperty.PaymentType:
                    retVal = "nPdType";
                    break;
                case PurchaseOrderProperty.CardName:
                    retVal = "sCrdName";
                    break;
                case PurchaseOrderProperty.AccountNum:
                    retVal = "lAcctNum";
                    break;
                case PurchaseOrderProperty.DepartmentID:
                    retVal = "lDepId";
                    break;
                case PurchaseOrderProperty.Cleared:
                    retVal = "bCleared";
                    break;
                case PurchaseOrderProperty.ChequeID:
                    retVal = "lChqId";
                    break;
                case PurchaseOrderProperty.InvLocationID:
                    retVal = "lInvLocId";
                    break;
                case PurchaseOrderProperty.IsRmBPLst:
                    retVal = "bRmBPLst";
                    break;
                case PurchaseOrderProperty.LanguagePref:
                    retVal = "nLangPref";
                    break;
                case PurchaseOrderProperty.AuditStamp_Date:
                    // The four audit-stamp properties map to the columns listed in
                    // RevisionColumnNames and matched in GetWhereClause.
                    retVal = "dtASDate";
                    break;
                case PurchaseOrderProperty.AuditStamp_Time:
                    retVal = "tmASTime";
                    break;
                case PurchaseOrderProperty.AuditStamp_UserId:
                    retVal = "sASUserId";
                    break;
                case PurchaseOrderProperty.AuditStamp_OrgId:
                    retVal = "sASOrgId";
                    break;
            }
            // Null when the switch found no case.
            return retVal;
        }
        /// <summary>
        /// Completes the command by appending the parameter for the given property and DHO
        /// </summary>
        /// <param name="command">
        /// An IDbCommand
        /// </param>
        /// <param name="parameterName">
        /// Gets the parameter name to use.
        /// </param>
        /// <param name="sortOrder">
        /// The propertyEnum of the property to append; this is also value to do the
        /// comparison against.
        /// </param>
        /// <param name="dho">
        /// An EntityDHO
        /// </param>
        /// <returns>
        /// An IDbDataParameter
        /// </returns>
        protected override IDbDataParameter
                AppendValueParameter( IDbCommand command, string parameterName,
                        PropertySortOrder sortOrder, EntityDHO dho )
        {
            // Builds one typed parameter from the value of the property named by sortOrder on this
            // object. Per the existing parameter comment, that value is the one compared against.
            PurchaseOrderDHO valueObj = (PurchaseOrderDHO)dho;
            // The parameter comes from the command, so its concrete type matches the command's
            // provider. It is only added to the command at the end, after type, value and name are
            // set.
            IDbDataParameter parameter = command.CreateParameter();
            // The property to read comes from sortOrder.Property. Values outside the cases below
            // reach the default branch.
            PurchaseOrderProperty enu
                    = (PurchaseOrderProperty)sortOrder.Property;
            switch(enu)
            {
                // Integer ids and foreign keys are sent as Int32, counts and codes as Int16, money
                // and rates as Double, dates as DateTime, flags as Byte and text as String.
                case PurchaseOrderProperty.ID:
            parameter.Value = valueObj.ID;
            parameter.DbType = System.Data.DbType.Int32;
                    break;
                case PurchaseOrderProperty.LedgerId:
            parameter.Value = valueObj.LedgerId;
            parameter.DbType = System.Data.DbType.Int32;
                    break;
                case PurchaseOrderProperty.OrderNumber:
            parameter.Value = valueObj.OrderNumber;
            parameter.DbType = System.Data.DbType.String;
            // String parameters get an explicit Size equal to the current text length. For an
            // order number of "PO-77" the Size is 5.
            parameter.Size = valueObj.OrderNumber.Length;
                    break;
                case PurchaseOrderProperty.Name:
            parameter.Value = valueObj.Name;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.Name.Length;
                    break;
                case PurchaseOrderProperty.Address1:
            parameter.Value = valueObj.Address1;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.Address1.Length;
                    break;
                case PurchaseOrderProperty.Address2:
            parameter.Value = valueObj.Address2;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.Address2.Length;
                    break;
                case PurchaseOrderProperty.Address3:
            parameter.Value = valueObj.Address3;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.Address3.Length;
                    break;
                case PurchaseOrderProperty.Address4:
            parameter.Value = valueObj.Address4;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.Address4.Length;
                    break;
                case PurchaseOrderProperty.Address5:
            parameter.Value = valueObj.Address5;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.Address5.Length;
                    break;
                case PurchaseOrderProperty.ShipToAddress1:
            parameter.Value = valueObj.ShipToAddress1;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.ShipToAddress1.Length;
                    break;
                case PurchaseOrderProperty.ShipToAddress2:
            parameter.Value = valueObj.ShipToAddress2;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.ShipToAddress2.Length;
                    break;
                case PurchaseOrderProperty.ShipToAddress3:
            parameter.Value = valueObj.ShipToAddress3;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.ShipToAddress3.Length;
                    break;
                case PurchaseOrderProperty.ShipToAddress4:
            parameter.Value = valueObj.ShipToAddress4;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.ShipToAddress4.Length;
                    break;
                case PurchaseOrderProperty.ShipToAddress5:
            parameter.Value = valueObj.ShipToAddress5;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.ShipToAddress5.Length;
                    break;
                case PurchaseOrderProperty.ShipToAddress6:
            parameter.Value = valueObj.ShipToAddress6;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.ShipToAddress6.Length;
                    break;
                case PurchaseOrderProperty.ShipDate:
            // Date properties are assigned as they stand and typed DateTime.
            parameter.Value = valueObj.ShipDate;
            parameter.DbType = System.Data.DbType.DateTime;
                    break;
                case PurchaseOrderProperty.OrderDate:
            parameter.Value = valueObj.OrderDate;
            parameter.DbType = System.Data.DbType.DateTime;
                    break;
                case PurchaseOrderProperty.Printed:
            parameter.Value = valueObj.Printed;
            // Flags are typed Byte while the value assigned is the property itself, as in the
            // insert and update parameters.
            parameter.DbType = System.Data.DbType.Byte;
                    break;
                case PurchaseOrderProperty.Emailed:
            parameter.Value = valueObj.Emailed;
            parameter.DbType = System.Data.DbType.Byte;
                    break;
                case PurchaseOrderProperty.User:
            parameter.Value = valueObj.User;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.User.Length;
                    break;
                case PurchaseOrderProperty.DiscountPercent:
            parameter.Value = valueObj.DiscountPercent;
            parameter.DbType = System.Data.DbType.Double;
                    break;
                case PurchaseOrderProperty.DiscountDay:
            parameter.Value = valueObj.DiscountDay;
            // Day counts go out as Int16, the same type the reader uses with GetInt16 for
            // nDiscDay.
            parameter.DbType = System.Data.DbType.Int16;
                    break;
                case PurchaseOrderProperty.NetDay:
            parameter.Value = valueObj.NetDay;
            parameter.DbType = System.Data.DbType.Int16;
                    break;
                case PurchaseOrderProperty.Total:
            parameter.Value = valueObj.Total;
            parameter.DbType = System.Data.DbType.Double;
                    break;
                case PurchaseOrderProperty.JournalID:
            parameter.Value = valueObj.JournalID;
            parameter.DbType = System.Data.DbType.Int32;
                    break;
                case PurchaseOrderProperty.Shipper:
            parameter.Value = valueObj.Shipper;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.Shipper.Length;
                    break;
                case PurchaseOrderProperty.IsQuote:
            parameter.Value = valueObj.IsQuote;
            parameter.DbType = System.Data.DbType.Byte;
                    break;
                case PurchaseOrderProperty.IsImport:
            parameter.Value = valueObj.IsImport;
            parameter.DbType = System.Data.DbType.Byte;
                    break;
                case PurchaseOrderProperty.DutyStore:
            parameter.Value = valueObj.DutyStore;
            parameter.DbType = System.Data.DbType.Byte;
                    break;
                case PurchaseOrderProperty.CurrencyId:
            parameter.Value = valueObj.CurrencyId;
            parameter.DbType = System.Data.DbType.Int32;
                    break;
                case PurchaseOrderProperty.ExchangeRate:
            parameter.Value = valueObj.ExchangeRate;
            parameter.DbType = System.Data.DbType.Double;
                    break;
                case PurchaseOrderProperty.IsPrepaid:
            parameter.Value = valueObj.IsPrepaid;
            parameter.DbType = System.Data.DbType.Byte;
                    break;
                case PurchaseOrderProperty.PaidJor:
            parameter.Value = valueObj.PaidJor;
            parameter.DbType = System.Data.DbType.Int32;
                    break;
                case PurchaseOrderProperty.PaymentType:
            parameter.Value = valueObj.PaymentType;
            parameter.DbType = System.Data.DbType.Int16;
                    break;
                case PurchaseOrderProperty.CardName:
            parameter.Value = valueObj.CardName;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.CardName.Length;
                    break;
                case PurchaseOrderProperty.AccountNum:
            parameter.Value = valueObj.AccountNum;
            parameter.DbType = System.Data.DbType.Int32;
                    break;
                case PurchaseOrderProperty.DepartmentID:
            parameter.Value = valueObj.DepartmentID;
            parameter.DbType = System.Data.DbType.Int32;
                    break;
                case PurchaseOrderProperty.Cleared:
            parameter.Value = valueObj.Cleared;
            parameter.DbType = System.Data.DbType.Byte;
                    break;
                case PurchaseOrderProperty.ChequeID:
            parameter.Value = valueObj.ChequeID;
            parameter.DbType = System.Data.DbType.Int32;
                    break;
                case PurchaseOrderProperty.InvLocationID:
            parameter.Value = valueObj.InvLocationID;
            parameter.DbType = System.Data.DbType.Int32;
                    break;
                case PurchaseOrderProperty.IsRmBPLst:
            parameter.Value = valueObj.IsRmBPLst;
            parameter.DbType = System.Data.DbType.Byte;
                    break;
                case PurchaseOrderProperty.LanguagePref:
            parameter.Value = valueObj.LanguagePref;
            parameter.DbType = System.Data.DbType.Int16;
                    break;
                case PurchaseOrderProperty.AuditStamp_Date:
            // The audit-stamp cases read from the nested AuditStamp object, not from top-level
            // properties.
            parameter.Value = valueObj.AuditStamp.Date;
            parameter.DbType = System.Data.DbType.DateTime;
                    break;
                case PurchaseOrderProperty.AuditStamp_Time:
            parameter.Value = valueObj.AuditStamp.Time;
            parameter.DbType = System.Data.DbType.DateTime;
                    break;
                case PurchaseOrderProperty.AuditStamp_UserId:
            parameter.Value = valueObj.AuditStamp.UserId;
            parameter.DbType = System.Data.DbType.String;
            // Size comes from the current UserId text length, as for the other strings.
            parameter.Size = valueObj.AuditStamp.UserId.Length;
                    break;
                case PurchaseOrderProperty.AuditStamp_OrgId:
            parameter.Value = valueObj.AuditStamp.OrgId;
            parameter.DbType = System.Data.DbType.String;
            parameter.Size = valueObj.AuditStamp.OrgId.Length;
                    break;
                // Any property without a case ends here, so this method never returns a half-built
                // parameter.
                default:
                    // InvalidCastException is thrown for an unknown property, whereas
                    // ColumnNameFromEnum returns null for the same input.
                    throw new InvalidCastException( "Unknown property given." );
            }
            // The name is set last and taken from the caller, so the caller decides how the value
            // is referenced in the SQL text.
            parameter.ParameterName = parameterName;
            // The parameter is added to the command as well as returned, so callers should not add
            // it a second time.
            command.Parameters.Add(parameter);
            return parameter;
        }
        /// <summary>
        /// Gets the keys for the given key.
        /// </summary>
        /// <param name="key"></param>
        protected override string[]
                LookupKeyColumnNames( KeyInfoBase key )
        {
            // Only the int-key branch assigns a value. The other branch throws, so this is never
            // returned as null.
            string[] retVal = null;
            // Matches the key type produced by GetKeyFromReader.
            if (key is KeyInfo<int>)
            {
                // A single column, matching PrimaryKeyColumnNames.
                retVal = new string[]{"lId"};
            }
            else
            {
                // Any other key type is logged under the data-access category before the
                // exception, so the cause appears in the log as well as in the exception.
                Log.Error(LogCategory.DataAccess, "Bad key type given for PurchaseOrder");
                // The exception names the "key" argument.
                throw new ArgumentException("Unknown key type", "key");
            }
            return retVal;
        }
        /// <summary>
        /// Fills the DHO from the IDataReader
        /// </summary>
        /// <param name="groupNumber">
        /// An Int32
        /// </param>
        /// <param name="record">
        /// An IDataRecord
        /// </param>
        /// <param name="baseDHO">
        /// An EntityDHO
        /// </param>
        /// <param name="currentColumn">
        /// An Int32 ref
        /// </param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record,
                EntityDHO baseDHO, ref int currentColumn)
        {
            // The base fill runs first and may read columns and advance currentColumn. This class
            // then continues from wherever the base stopped.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            // A cast that throws InvalidCastException for any other DHO type.
            PurchaseOrderDHO dho = (PurchaseOrderDHO)baseDHO;
                switch (groupNumber)
                {
                // Reads 46 columns in exactly the order SelectFieldsForGroup lists them. Each read
                // post-increments currentColumn, so if the base left it at 2, this group reads
                // ordinals 2 to 47 and leaves it at 48. Reordering, adding or removing one read
                // without changing the select list shifts every later value into the wrong
                // property.
                case (int) PurchaseOrderDH.TableGroups.BasePurchaseOrder :
// The trailing arguments (0, string.Empty, false) are the values passed alongside each read. The
// date reads take no such argument.
dho.ID = GetInt32(record, currentColumn++, 0);
dho.LedgerId = GetInt32(record, currentColumn++, 0);
dho.OrderNumber = GetString(record, currentColumn++, string.Empty);
dho.Name = GetString(record, currentColumn++, string.Empty);
dho.Address1 = GetString(record, currentColumn++, string.Empty);
dho.Address2 = GetString(record, currentColumn++, string.Empty);
dho.Address3 = GetString(record, currentColumn++, string.Empty);
dho.Address4 = GetString(record, currentColumn++, string.Empty);
dho.Address5 = GetString(record, currentColumn++, string.Empty);
dho.ShipToAddress1 = GetString(record, currentColumn++, string.Empty);
dho.ShipToAddress2 = GetString(record, currentColumn++, string.Empty);
dho.ShipToAddress3 = GetString(record, currentColumn++, string.Empty);
dho.ShipToAddress4 = GetString(record, currentColumn++, string.Empty);
dho.ShipToAddress5 = GetString(record, currentColumn++, string.Empty);
dho.ShipToAddress6 = GetString(record, currentColumn++, string.Empty);
// Both ShipDate (dtReqDate) and OrderDate (dtPODate) use GetNullableDateTime.
dho.ShipDate = GetNullableDateTime(record, currentColumn++);
dho.OrderDate = GetNullableDateTime(record, currentColumn++);
// Flag columns are read with GetBooleanByte, matching the Byte type they are written with.
dho.Printed = GetBooleanByte(record, currentColumn++, false);
dho.Emailed = GetBooleanByte(record, currentColumn++, false);
dho.User = GetString(record, currentColumn++, string.Empty);
// Percent, total and exchange rate are read as doubles and written as DbType.Double.
dho.DiscountPercent = GetDouble(record, currentColumn++, 0);
dho.DiscountDay = GetInt16(record, currentColumn++, 0);
dho.NetDay = GetInt16(record, currentColumn++, 0);
dho.Total = GetDouble(record, currentColumn++, 0);
dho.JournalID = GetInt32(record, currentColumn++, 0);
dho.Shipper = GetString(record, currentColumn++, string.Empty);
dho.IsQuote = GetBooleanByte(record, currentColumn++, false);
dho.IsImport = GetBooleanByte(record, currentColumn++, false);
dho.DutyStore = GetBooleanByte(record, currentColumn++, false);
dho.CurrencyId = GetInt32(record, currentColumn++, 0);
dho.ExchangeRate = GetDouble(record, currentColumn++, 0);
dho.IsPrepaid = GetBooleanByte(record, currentColumn++, false);
dho.PaidJor = GetInt32(record, currentColumn++, 0);
dho.PaymentType = GetInt16(record, currentColumn++, 0);
dho.CardName = GetString(record, currentColumn++, string.Empty);
dho.AccountNum = GetInt32(record, currentColumn++, 0);
dho.DepartmentID = GetInt32(record, currentColumn++, 0);
dho.Cleared = GetBooleanByte(record, currentColumn++, false);
dho.ChequeID = GetInt32(record, currentColumn++, 0);
dho.InvLocationID = GetInt32(record, currentColumn++, 0);
dho.IsRmBPLst = GetBooleanByte(record, currentColumn++, false);
dho.LanguagePref = GetInt16(record, currentColumn++, 0);
// The four stamp columns come last and fill the nested AuditStamp. The insert and update
// parameters write these values back after PreIncrement has run.
dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
dho.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
dho.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
// Set only after every property has been assigned, so the newly loaded object is reported as
// unchanged.
dho.IsUnchanged = true;
                        break;
                // Any group other than 0 is rejected.
                default:
                    // For groupNumber 3 the message reads "Group 3 is not supported by
                    // PurchaseOrderDLO.". GetType().Name gives the runtime class name, so a
                    // derived class's name appears instead.
                    string tmpMessage = string.Format("Group {0} " +
                            "is not supported by {1}.",
                            groupNumber.ToString(),
                            this.GetType().Name);
                    // The same exception type and message format are used by every group switch in
                    // this class.
                    throw new ApplicationException(tmpMessage);
                }
        }

        //--------------------------------------------------------------------------
        /* Methods - Extensibility */
        /// <summary>
        /// Returns list of fields for the Select statement based on the group number, 
        /// starting a fields selection.
        /// </summary>
        protected override string SelectFieldsForGroup( int groupNumber )
        {
            // The base may return null, an empty string or its own column list.
            string tmpResult = base.SelectFieldsForGroup(groupNumber);
            // A separator is added only when the base produced columns. A base result of "a, b"
            // becomes "a, b, lId, ...", while null or "" leads straight to "lId, ...".
            if ( tmpResult != null && tmpResult.Length != 0 )
            {
                // When tmpResult is null, += concatenation treats null as empty, so the select
                // list still begins cleanly with lId.
                tmpResult += ", ";
            }

            switch (groupNumber)
            {
            // The 46 names here set the column order that FillDHOFromReader consumes. Keep the two
            // lists in lockstep.
            case (int) PurchaseOrderDH.TableGroups.BasePurchaseOrder :
                // The embedded "\r\n" and spaces only add whitespace between column names, which
                // SQL ignores. Every name still has its comma.
                tmpResult += "lId, lVenId, sPONum, sName, sFrom1, sFrom2, sFrom3, sFrom4, sFrom5, sShipTo1, sShipTo2, " +
                        "\r\n                        sShipTo3, sShipTo4, sShipTo5, sShipTo6, dtReqDate, dtPODate, bPrinted, bEmailed, sUser, fDiscPer, nDiscDay, " +
                        "\r\n                        nNetDay, dTotal, lNxtJourId, sShipper, bQuote, bImport, bDutyStore, lCurrncyId, dExchRate, bPrePaid, lPaidJor, " +
                        "\r\n                        nPdType, sCrdName, lAcctNum, lDepId, bCleared, lChqId, lInvLocId, bRmBPLst, nLangPref, dtASDate, tmASTime, " +
                        "\r\n                        sASUserId, sASOrgId";
                break;
            // Rejects any group other than 0 with the shared ApplicationException message.
            default:
                    string tmpMessage = string.Format("Group {0} " +
                            "is not supported by {1}.",
                            groupNumber.ToString(),
                            this.GetType().Name);
                    // Same exception and wording as in FillDHOFromReader.
                    throw new ApplicationException(tmpMessage);
            }
            // Base columns first, then this table's columns.
            return tmpResult;
        } // SelectFieldsForGroup

        /// <summary>
        /// Returns a complete set of the table's column names, for insert (primary DML
        /// Table).
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames,
                StringBuilder paramStr)
        {
            // The base appends its own columns and placeholders first.
            base.GetInsertColumns(columnNames, paramStr);
            // Only columnNames is checked, but the separator goes to both builders. This keeps
            // them aligned as long as the base writes to both or to neither. If the base added "a"
            // and "?a", the results start "a, lId" and "?a, ?lId".
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            // Same 46 columns in the same order as the select list.
            columnNames.Append("lId, lVenId, sPONum, sName, sFrom1, sFrom2, sFrom3, sFrom4, sFrom5, sShipTo1, sShipTo2, " +
                    "sShipTo3, sShipTo4, sShipTo5, sShipTo6, dtReqDate, dtPODate, bPrinted, bEmailed, sUser, fDiscPer, nDiscDay, " +
                    "nNetDay, dTotal, lNxtJourId, sShipper, bQuote, bImport, bDutyStore, lCurrncyId, dExchRate, bPrePaid, lPaidJor, " +
                    "nPdType, sCrdName, lAcctNum, lDepId, bCleared, lChqId, lInvLocId, bRmBPLst, nLangPref, dtASDate, tmASTime, " +
                    "sASUserId, sASOrgId");
            // One ?placeholder per column, in matching order. Each name must equal a parameter
            // name added in AddInsertCommandParametersForDHO.
            paramStr.Append("?lId, ?lVenId, ?sPONum, ?sName, ?sFrom1, ?sFrom2, ?sFrom3, ?sFrom4, ?sFrom5, ?sShipTo1, ?sShipTo2, " +
                    "?sShipTo3, ?sShipTo4, ?sShipTo5, ?sShipTo6, ?dtReqDate, ?dtPODate, ?bPrinted, ?bEmailed, ?sUser, ?fDiscPer, ?nDiscDay, " +
                    "?nNetDay, ?dTotal, ?lNxtJourId, ?sShipper, ?bQuote, ?bImport, ?bDutyStore, ?lCurrncyId, ?dExchRate, ?bPrePaid, ?lPaidJor, " + 
                    "?nPdType, ?sCrdName, ?lAcctNum, ?lDepId, ?bCleared, ?lChqId, ?lInvLocId, ?bRmBPLst, ?nLangPref, ?dtASDate, ?tmASTime, " +
                    "?sASUserId, ?sASOrgId");
        } // GetInsertColumns

        /// <summary>
        /// Adds the insert command parameters for a specific DHO in this DLO to the given
        /// command.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
                IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
        {
            // Base parameters are added first, mirroring GetInsertColumns, where base columns come
            // first.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation,
                    isReusingCmd);

            // A cast that throws InvalidCastException for any other DHO type.
            PurchaseOrderDHO dho = (PurchaseOrderDHO)baseDHO;
            // Runs before any parameter is built. The four ?dtASDate, ?tmASTime, ?sASUserId and
            // ?sASOrgId values at the end are therefore read from the stamp as PreIncrement leaves
            // it. Moving this call later would write the stamp as it was before the call.
            dho.AuditStamp.PreIncrement();
            // Each call pairs a placeholder from GetInsertColumns with a DbType and a DHO value,
            // and passes isReusingCmd through. The DbTypes match the ones used in
            // AppendValueParameter.
            EntityDLO.AddParameter(command, isReusingCmd, "?lId",
                    DbType.Int32, dho.ID); 
            EntityDLO.AddParameter(command, isReusingCmd, "?lVenId",
                    DbType.Int32, dho.LedgerId); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sPONum",
                    DbType.String, dho.OrderNumber); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sName",
                    DbType.String, dho.Name); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sFrom1",
                    DbType.String, dho.Address1); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sFrom2",
                    DbType.String, dho.Address2); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sFrom3",
                    DbType.String, dho.Address3); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sFrom4",
                    DbType.String, dho.Address4); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sFrom5",
                    DbType.String, dho.Address5); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo1",
                    DbType.String, dho.ShipToAddress1); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo2",
                    DbType.String, dho.ShipToAddress2); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo3",
                    DbType.String, dho.ShipToAddress3); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo4",
                    DbType.String, dho.ShipToAddress4); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo5",
                    DbType.String, dho.ShipToAddress5); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo6",
                    DbType.String, dho.ShipToAddress6); 
            // The ship date goes to ?dtReqDate, following the ShipDate to dtReqDate mapping in
            // ColumnNameFromEnum.
            EntityDLO.AddParameter(command, isReusingCmd, "?dtReqDate",
                    DbType.DateTime, dho.ShipDate); 
            EntityDLO.AddParameter(command, isReusingCmd, "?dtPODate",
                    DbType.DateTime, dho.OrderDate); 
            // Flags are sent as DbType.Byte, as in the other write paths.
            EntityDLO.AddParameter(command, isReusingCmd, "?bPrinted",
                    DbType.Byte, dho.Printed); 
            EntityDLO.AddParameter(command, isReusingCmd, "?bEmailed",
                    DbType.Byte, dho.Emailed); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sUser",
                    DbType.String, dho.User); 
            EntityDLO.AddParameter(command, isReusingCmd, "?fDiscPer",
                    DbType.Double, dho.DiscountPercent); 
            EntityDLO.AddParameter(command, isReusingCmd, "?nDiscDay",
                    DbType.Int16, dho.DiscountDay); 
            EntityDLO.AddParameter(command, isReusingCmd, "?nNetDay",
                    DbType.Int16, dho.NetDay); 
            EntityDLO.AddParameter(command, isReusingCmd, "?dTotal",
                    DbType.Double, dho.Total); 
            EntityDLO.AddParameter(command, isReusingCmd, "?lNxtJourId",
                    DbType.Int32, dho.JournalID); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sShipper",
                    DbType.String, dho.Shipper); 
            EntityDLO.AddParameter(command, isReusingCmd, "?bQuote",
                    DbType.Byte, dho.IsQuote); 
            EntityDLO.AddParameter(command, isReusingCmd, "?bImport",
                    DbType.Byte, dho.IsImport); 
            EntityDLO.AddParameter(command, isReusingCmd, "?bDutyStore",
                    DbType.Byte, dho.DutyStore); 
            EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId",
                    DbType.Int32, dho.CurrencyId); 
            EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate",
                    DbType.Double, dho.ExchangeRate); 
            EntityDLO.AddParameter(command, isReusingCmd, "?bPrePaid",
                    DbType.Byte, dho.IsPrepaid); 
            EntityDLO.AddParameter(command, isReusingCmd, "?lPaidJor",
                    DbType.Int32, dho.PaidJor); 
            EntityDLO.AddParameter(command, isReusingCmd, "?nPdType",
                    DbType.Int16, dho.PaymentType); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sCrdName",
                    DbType.String, dho.CardName); 
            EntityDLO.AddParameter(command, isReusingCmd, "?lAcctNum",
                    DbType.Int32, dho.AccountNum); 
            EntityDLO.AddParameter(command, isReusingCmd, "?lDepId",
                    DbType.Int32, dho.DepartmentID); 
            EntityDLO.AddParameter(command, isReusingCmd, "?bCleared",
                    DbType.Byte, dho.Cleared); 
            EntityDLO.AddParameter(command, isReusingCmd, "?lChqId",
                    DbType.Int32, dho.ChequeID); 
            EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId",
                    DbType.Int32, dho.InvLocationID); 
            EntityDLO.AddParameter(command, isReusingCmd, "?bRmBPLst",
                    DbType.Byte, dho.IsRmBPLst); 
            EntityDLO.AddParameter(command, isReusingCmd, "?nLangPref",
                    DbType.Int16, dho.LanguagePref); 
            // The audit-stamp values are read after PreIncrement has run above.
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate",
                    DbType.DateTime, dho.AuditStamp.Date); 
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime",
                    DbType.DateTime, dho.AuditStamp.Time); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId",
                    DbType.String, dho.AuditStamp.UserId); 
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId",
                    DbType.String, dho.AuditStamp.OrgId); 
        } // AddInsertCommandParametersForDHO

        /// <summary>
        /// Adds the update command parameters for a specific DHO in this DLO to the given
        /// command.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO( int groupNumber,
                EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation,
                bool isReusingCmd )
        {
            // Base update parameters go in first, before this table's SET values.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command,
                    dbOperation, isReusingCmd);

            // A cast that throws InvalidCastException for any other DHO type.
            PurchaseOrderDHO dho = (PurchaseOrderDHO)baseDHO;
            // Group 0 is the only group that reaches the parameter code below, so in practice
            // every successful call stamps the object.
            if ((groupNumber == (int)PurchaseOrderDH.TableGroups.BasePurchaseOrder))
            {
                // Runs before the stamp parameters are read, for the same reason as in the insert
                // path. The where parameters, by contrast, read AuditStamp.PrevAuditStamp.
                dho.AuditStamp.PreIncrement();
            }
            // Each parameter name here matches a "column = ?name" pair in
            // GetUpdateColumnsForGroup.
            switch (groupNumber)
            {
            case (int) PurchaseOrderDH.TableGroups.BasePurchaseOrder :
                // lId is written back from the object even though it is the key. The row is still
                // located through the separate ?WhlId parameter.
                EntityDLO.AddParameter(command, isReusingCmd, "?lId",
                        DbType.Int32, dho.ID); 
                EntityDLO.AddParameter(command, isReusingCmd, "?lVenId",
                        DbType.Int32, dho.LedgerId); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sPONum",
                        DbType.String, dho.OrderNumber); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sName",
                        DbType.String, dho.Name); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sFrom1",
                        DbType.String, dho.Address1); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sFrom2",
                        DbType.String, dho.Address2); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sFrom3",
                        DbType.String, dho.Address3); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sFrom4",
                        DbType.String, dho.Address4); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sFrom5",
                        DbType.String, dho.Address5); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo1",
                        DbType.String, dho.ShipToAddress1); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo2",
                        DbType.String, dho.ShipToAddress2); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo3",
                        DbType.String, dho.ShipToAddress3); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo4",
                        DbType.String, dho.ShipToAddress4); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo5",
                        DbType.String, dho.ShipToAddress5); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo6",
                        DbType.String, dho.ShipToAddress6); 
                EntityDLO.AddParameter(command, isReusingCmd, "?dtReqDate",
                        DbType.DateTime, dho.ShipDate); 
                EntityDLO.AddParameter(command, isReusingCmd, "?dtPODate",
                        DbType.DateTime, dho.OrderDate); 
                EntityDLO.AddParameter(command, isReusingCmd, "?bPrinted",
                        DbType.Byte, dho.Printed); 
                EntityDLO.AddParameter(command, isReusingCmd, "?bEmailed",
                        DbType.Byte, dho.Emailed); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sUser",
                        DbType.String, dho.User); 
                EntityDLO.AddParameter(command, isReusingCmd, "?fDiscPer",
                        DbType.Double, dho.DiscountPercent); 
                EntityDLO.AddParameter(command, isReusingCmd, "?nDiscDay",
                        DbType.Int16, dho.DiscountDay); 
                EntityDLO.AddParameter(command, isReusingCmd, "?nNetDay",
                        DbType.Int16, dho.NetDay); 
                EntityDLO.AddParameter(command, isReusingCmd, "?dTotal",
                        DbType.Double, dho.Total); 
                EntityDLO.AddParameter(command, isReusingCmd, "?lNxtJourId",
                        DbType.Int32, dho.JournalID); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sShipper",
                        DbType.String, dho.Shipper); 
                EntityDLO.AddParameter(command, isReusingCmd, "?bQuote",
                        DbType.Byte, dho.IsQuote); 
                EntityDLO.AddParameter(command, isReusingCmd, "?bImport",
                        DbType.Byte, dho.IsImport); 
                EntityDLO.AddParameter(command, isReusingCmd, "?bDutyStore",
                        DbType.Byte, dho.DutyStore); 
                EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId",
                        DbType.Int32, dho.CurrencyId); 
                EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate",
                        DbType.Double, dho.ExchangeRate); 
                EntityDLO.AddParameter(command, isReusingCmd, "?bPrePaid",
                        DbType.Byte, dho.IsPrepaid); 
                EntityDLO.AddParameter(command, isReusingCmd, "?lPaidJor",
                        DbType.Int32, dho.PaidJor); 
                EntityDLO.AddParameter(command, isReusingCmd, "?nPdType",
                        DbType.Int16, dho.PaymentType); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sCrdName",
                        DbType.String, dho.CardName); 
                EntityDLO.AddParameter(command, isReusingCmd, "?lAcctNum",
                        DbType.Int32, dho.AccountNum); 
                EntityDLO.AddParameter(command, isReusingCmd, "?lDepId",
                        DbType.Int32, dho.DepartmentID); 
                EntityDLO.AddParameter(command, isReusingCmd, "?bCleared",
                        DbType.Byte, dho.Cleared); 
                EntityDLO.AddParameter(command, isReusingCmd, "?lChqId",
                        DbType.Int32, dho.ChequeID); 
                EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId",
                        DbType.Int32, dho.InvLocationID); 
                EntityDLO.AddParameter(command, isReusingCmd, "?bRmBPLst",
                        DbType.Byte, dho.IsRmBPLst); 
                EntityDLO.AddParameter(command, isReusingCmd, "?nLangPref",
                        DbType.Int16, dho.LanguagePref); 
                // The new audit-stamp values set by this update.
                EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate",
                        DbType.DateTime, dho.AuditStamp.Date); 
                EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime",
                        DbType.DateTime, dho.AuditStamp.Time); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId",
                        DbType.String, dho.AuditStamp.UserId); 
                EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId",
                        DbType.String, dho.AuditStamp.OrgId); 
            break;
            // Rejects any group other than 0 with the shared ApplicationException message.
            default:
                    // Same exception and wording as in the other group switches.
                    string tmpMessage = string.Format("Group {0} " +
                            "is not supported by {1}.",
                            groupNumber.ToString(),
                            this.GetType().Name);
                    throw new ApplicationException(tmpMessage);
            }
        } // AddUpdateCommandParametersForDHO

        /// <summary>
        /// Adds the where clause values for update or delete command parameters for a
        /// specific DHO in this DLO to the given command.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO( int groupNumber,
                EntityDHO baseDHO, IDbCommand command,
                DbOperationContext dbOperation, bool isReusingCmd )
        {
            // Base where-values first, matching the base-first order in GetWhereClause.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command,
                    dbOperation, isReusingCmd);

            // No group check here: these five parameters are added for every call.
            PurchaseOrderDHO dho = (PurchaseOrderDHO)baseDHO;
            // The "Wh" prefix keeps these names distinct from the SET parameters (?lId against
            // ?WhlId). Both sets can then live in one update command without clashing.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlId",
                    DbType.Int32, dho.ID); 
            // The previous stamp, not the current one, is compared against the row. An update or
            // delete therefore matches only if the stored stamp still equals the one read when the
            // object was loaded.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate",
                    DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date); 
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime",
                    DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time); 
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId",
                    DbType.String, dho.AuditStamp.PrevAuditStamp.UserId); 
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId",
                    DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId); 
        } // AddUpdateWhereParametersForDHO

        /// <summary>
        /// Returns the update columns that should be updated based on the modifications
        /// to the DHO's during the update, for this group within the DLO.
        /// </summary>
        protected override string GetUpdateColumnsForGroup( int groupNumber )
        {
            // The base may return null, an empty string or its own SET pairs.
            string tmpResult = base.GetUpdateColumnsForGroup(groupNumber);
            // Adds the comma only when the base produced pairs. With a base result of "x = ?x",
            // the SET list becomes "x = ?x, lId = ?lId, ...".
            if ( tmpResult != null && tmpResult.Length != 0 )
            {
                tmpResult += ", ";
            }

            switch (groupNumber)
            {
            case (int) PurchaseOrderDH.TableGroups.BasePurchaseOrder :
                // Assigns all 46 columns, including the four audit-stamp columns, from the
                // parameters added in AddUpdateCommandParametersForDHO. Each ?name must match
                // there exactly.
                tmpResult += "lId = ?lId, lVenId = ?lVenId, sPONum = ?sPONum, sName = ?sName, sFrom1 = ?sFrom1, sFrom2 = ?sFrom2, sFrom3 = ?sFrom3, sFrom4 = ?sFrom4, sFrom5 = ?sFrom5, sShipTo1 = ?sShipTo1, sShipTo2 = ?sShipTo2, sShipTo3 = ?sShipTo3, sShipTo4 = ?sShipTo4, sShipTo5 = ?sShipTo5, sShipTo6 = ?sShipTo6, dtReqDate = ?dtReqDate, dtPODate = ?dtPODate, bPrinted = ?bPrinted, bEmailed = ?bEmailed, sUser = ?sUser, fDiscPer = ?fDiscPer, nDiscDay = ?nDiscDay, nNetDay = ?nNetDay, dTotal = ?dTotal, lNxtJourId = ?lNxtJourId, sShipper = ?sShipper, bQuote = ?bQuote, bImport = ?bImport, bDutyStore = ?bDutyStore, lCurrncyId = ?lCurrncyId, dExchRate = ?dExchRate, bPrePaid = ?bPrePaid, lPaidJor = ?lPaidJor, nPdType = ?nPdType, sCrdName = ?sCrdName, lAcctNum = ?lAcctNum, lDepId = ?lDepId, bCleared = ?bCleared, lChqId = ?lChqId, lInvLocId = ?lInvLocId, bRmBPLst = ?bRmBPLst, nLangPref = ?nLangPref, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                break;
            // Rejects any group other than 0 with the shared ApplicationException message.
            default:
                    string tmpMessage = string.Format("Group {0} " +
                            "is not supported by {1}.",
                            groupNumber.ToString(),
                            this.GetType().Name);
                    throw new ApplicationException(tmpMessage);
            }
            // Base pairs first, then this table's pairs.
            return tmpResult;
        } // GetUpdateColumnsForGroup

        /// <summary>
        /// Returns the where clause which idenfities the rows that should be updated or
        /// deleted.
        /// </summary>
        protected override string GetWhereClause()
        {
            // The base may supply its own condition, which is kept and combined below.
            string clause = base.GetWhereClause();
            // A row matches when lId equals ?WhlId and each audit-stamp column either is NULL or
            // agrees with the previous stamp. Dates must be 0 whole days apart and times 0 whole
            // seconds apart, so a stored time of 10:15:30.4 matches a previous time of 10:15:30.9.
            // A change to the stamp since loading means no row matches.
            string extensionClause = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            // With no base condition, this table's condition is the whole clause.
            if (clause == null || clause.Length == 0)
            {
                clause = extensionClause;
            }
            else
            {
                // Both parts are parenthesised so that the ORs inside each part cannot bind across
                // the AND. A base condition "x = 1" gives "(x = 1) AND (lId = ?WhlId AND ...)".
                clause = string.Format("({0}) AND ({1})", clause, extensionClause);
            }
            // Never null or empty, because the extension clause is always present.
            return clause;
        } // GetWhereClause

        //--------------------------------------------------------------------------
        /* Methods - Static */
        /// <summary>
        /// Gets an instance (possibly the only instance) of this DLO
        /// </summary>
        static public PurchaseOrderDLO Instance
        {
            // The constructor is protected, so code outside this class hierarchy gets the object
            // through here.
            get
            {
                // The first access creates the object, and later accesses return that same one.
                if (s_DLO == null)
                {
                    // Stored in the static field so every caller in the process shares this
                    // object.
                    s_DLO = new PurchaseOrderDLO();
                }
                // Returns the shared object.
                return s_DLO;
            }
        }

    } // Class: PurchaseOrderDLO

} // Namespace: Sage.Simply.DataAccess
