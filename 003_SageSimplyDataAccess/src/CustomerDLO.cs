/*
 * Maps customer rows of the tCustomr table to and from CustomerDHO objects by overriding the hooks
 * of the SimplyDLO base class, which calls them to build SQL text and bind parameters. Reads,
 * inserts and updates all use the same 54 columns in the same order, and group 0 is the only group
 * the group-based overrides accept. The select list, the reader walk in FillDHOFromReader, the
 * insert column and placeholder lists, and the update SET list must therefore stay aligned column
 * for column. Updates are guarded by the key and the four audit-stamp columns: PreIncrement is
 * called on the stamp before its values are bound, while the WHERE parameters come from
 * PrevAuditStamp. A stored row whose non-null stamp differs from that previous stamp therefore
 * does not match. Callers reach the object through the lazily created Instance property.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using PropertyEnums = Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Each override below casts the incoming EntityDHO to CustomerDHO, so these hooks only work
    /// with objects made by CreateDHO or otherwise of that type.
    /// </summary>
    public class CustomerDLO : Sage.Simply.DataAccess.SimplyDLO
    {
        // singleton data layer object for this type
        private static CustomerDLO s_DLO;
        /// <summary>
        /// Being protected, the constructor cannot be called from outside, so other code gets the
        /// object through Instance; derived classes can still construct their own.
        /// </summary>
        protected CustomerDLO() {}

        /// <summary>
        /// Marks rows of this table as carrying an audit stamp. The four audit columns are read
        /// into AuditStamp in FillDHOFromReader, refreshed through PreIncrement on insert and
        /// update, and compared in GetWhereClause.
        /// </summary>
        public override bool HasAuditStamp
        {
            get { return true; }
        }
        public override string TableName
        {
            // The physical table name. The column names used throughout this class belong to this
            // table.
            get { return "tCustomr"; }
        }
        public override string PrimaryKeyColumnNames
        {
            // The single key column. LookupKeyColumnNames returns the same name for Int32 keys,
            // and GetWhereClause compares it against ?WhlId.
            get { return "lId"; }
        }
        public override string RevisionColumnNames
        {
            // One comma-separated string holding the same four audit columns that GetWhereClause
            // checks when an update runs.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }
        //-------------------------------------------------------------------
        public override EntityDHO CreateDHO()
        {
            // Returns an empty customer object. FillDHOFromReader fills it, and the casts in the
            // other overrides depend on it being a CustomerDHO.
            return new CustomerDHO();
        }

        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Reads column 0 of the record as the Int32 key, so this depends on lId being the
            // first column of the reader it is given.
            KeyInfo<Int32> key = new KeyInfo<Int32>(EntityDLO.GetInt32(reader, 0, 0));
            return key;
        }

        protected override void AssignNextPID(EntityDHO dho, int nextID)
        {
            // A reference cast, so any EntityDHO that is not a CustomerDHO throws
            // InvalidCastException here.
            CustomerDHO csr = (CustomerDHO)dho;
            // The new key lands in ID, which the insert later binds as ?lId.
            csr.ID = nextID;
        }
        protected override string ColumnNameFromEnum(Enum value)
        {
            // No default case exists, so any enum value not listed below falls through and the
            // method returns null.
            string retVal = null;
            // Callers pass property enum values as the base Enum type, and this cast turns them
            // back into CustomerProperty so they can be switched on.
            PropertyEnums.CustomerProperty property = (PropertyEnums.CustomerProperty)value;
            switch (property)
            {
                case PropertyEnums.CustomerProperty.ID:
                    retVal = "lId";
                    break;
                case PropertyEnums.CustomerProperty.Name:
                    retVal = "sName";
                    break;
                case PropertyEnums.CustomerProperty.Contact:
                    retVal = "sCntcName";
                    break;
                case PropertyEnums.CustomerProperty.Street1:
                    retVal = "sStreet1";
                    break;
                case PropertyEnums.CustomerProperty.Street2:
                    retVal = "sStreet2";
                    break;
                case PropertyEnums.CustomerProperty.City:
                    retVal = "sCity";
                    break;
                case PropertyEnums.CustomerProperty.ProvState:
                    retVal = "sProvState";
                    break;
                case PropertyEnums.CustomerProperty.Country:
                    retVal = "sCountry";
                    break;
                case PropertyEnums.CustomerProperty.PostalZip:
                    retVal = "sPostalZip";
                    break;
                case PropertyEnums.CustomerProperty.Phone1:
                    retVal = "sPhone1";
                    break;
                case PropertyEnums.CustomerProperty.Phone2:
                    retVal = "sPhone2";
                    break;
                case PropertyEnums.CustomerProperty.Fax:
                    retVal = "sFax";
                    break;
                case PropertyEnums.CustomerProperty.CrLimit:
                    retVal = "dCrLimit";
                    break;
                case PropertyEnums.CustomerProperty.AmountYtd:
                    retVal = "dAmtYtd";
                    break;
                case PropertyEnums.CustomerProperty.LastYrAmt:
                    retVal = "dLastYrAmt";
                    break;
                // Column names do not always follow property names. For example DiscPercent is
                // fDiscPay, LastInvoice is dtLastSal and PDAModVer is lModVer, so check this table
                // rather than guessing from the property.
                case PropertyEnums.CustomerProperty.DiscPercent:
                    retVal = "fDiscPay";
                    break;
                case PropertyEnums.CustomerProperty.DiscountDay:
                    retVal = "nDiscDay";
                    break;
                case PropertyEnums.CustomerProperty.NetDay:
                    retVal = "nNetDay";
                    break;
                case PropertyEnums.CustomerProperty.Statement:
                    retVal = "bStatement";
                    break;
                case PropertyEnums.CustomerProperty.ContactOnCheck:
                    retVal = "bContOnChq";
                    break;
                case PropertyEnums.CustomerProperty.EmailForms:
                    retVal = "bEmailForm";
                    break;
                case PropertyEnums.CustomerProperty.EmailConfirm:
                    retVal = "bEmailCnfm";
                    break;
                case PropertyEnums.CustomerProperty.UseSimply:
                    retVal = "bUseSimply";
                    break;
                case PropertyEnums.CustomerProperty.UseMyItemNumber:
                    retVal = "bUseMyItem";
                    break;
                case PropertyEnums.CustomerProperty.AmountYtdHome:
                    retVal = "dAmtYtdHm";
                    break;
                case PropertyEnums.CustomerProperty.AmountLYHome:
                    retVal = "dAmtLYHm";
                    break;
                case PropertyEnums.CustomerProperty.CrLimitHm:
                    retVal = "dCrLimitHm";
                    break;
                case PropertyEnums.CustomerProperty.MemoInToDo:
                    retVal = "bMemInToDo";
                    break;
                case PropertyEnums.CustomerProperty.Used:
                    retVal = "bUsed";
                    break;
                case PropertyEnums.CustomerProperty.CurrencyID:
                    retVal = "lCurrncyId";
                    break;
                case PropertyEnums.CustomerProperty.Email:
                    retVal = "sEmail";
                    break;
                case PropertyEnums.CustomerProperty.WebSite:
                    retVal = "sWebSite";
                    break;
                case PropertyEnums.CustomerProperty.UseMailAd:
                    retVal = "bUseMailAd";
                    break;
                case PropertyEnums.CustomerProperty.Inactive:
                    retVal = "bInactive";
                    break;
                case PropertyEnums.CustomerProperty.TaxCodeID:
                    retVal = "lTaxCode";
                    break;
                case PropertyEnums.CustomerProperty.IntCust:
                    retVal = "bIntCust";
                    break;
                case PropertyEnums.CustomerProperty.DefaultDeptID:
                    retVal = "lDfltDptId";
                    break;
                case PropertyEnums.CustomerProperty.CompID:
                    retVal = "lCompId";
                    break;
                case PropertyEnums.CustomerProperty.LanguagePref:
                    retVal = "nLangPref";
                    break;
                case PropertyEnums.CustomerProperty.PrcListId:
                    retVal = "lPrcListId";
                    break;
                case PropertyEnums.CustomerProperty.PDAModVer:
                    retVal = "lModVer";
                    break;
                case PropertyEnums.CustomerProperty.Since:
                    retVal = "dtSince";
                    break;
                case PropertyEnums.CustomerProperty.LastInvoice:
                    retVal = "dtLastSal";
                    break;
                case PropertyEnums.CustomerProperty.SyncOutLook:
                    retVal = "bSyncOL";
                    break;
                case PropertyEnums.CustomerProperty.InvtLocationID:
                    retVal = "lInvLocId";
                    break;
                case PropertyEnums.CustomerProperty.StdDisc:
                    retVal = "dStdDisc";
                    break;
                case PropertyEnums.CustomerProperty.SalManID:
                    retVal = "lSalManID";
                    break;
                // The four AuditStamp_ members map to the same columns listed in
                // RevisionColumnNames.
                case PropertyEnums.CustomerProperty.AuditStamp_Date:
                    retVal = "dtASDate";
                    break;
                case PropertyEnums.CustomerProperty.AuditStamp_Time:
                    retVal = "tmASTime";
                    break;
                case PropertyEnums.CustomerProperty.AuditStamp_UserId:
                    retVal = "sASUserId";
                    break;
                case PropertyEnums.CustomerProperty.AuditStamp_OrgId:
                    retVal = "sASOrgId";
                    break;
                case PropertyEnums.CustomerProperty.BillingBossDataId:
                    retVal = "lBBDataId";
                    break;
            }
            // The return is null for unmapped values, so callers building SQL from it get no
            // column name for those.
            return retVal;
        }

        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The parameter value is taken from this object, not from the sort order.
            CustomerDHO csr = (CustomerDHO)dho;
            // The parameter is created through the command so that it has the provider's parameter
            // type. It is not attached to the command until the switch has succeeded.
            IDbDataParameter retVal = command.CreateParameter();

            // Only the Property member of sortOrder picks the case; the value always comes from
            // the current field of the customer object.
            PropertyEnums.CustomerProperty property = (PropertyEnums.CustomerProperty)sortOrder.Property;
            switch (property)
            {
                // Integer ids and foreign keys are bound as Int32, matching the l-prefixed
                // columns.
                case PropertyEnums.CustomerProperty.ID:
                    retVal.Value = csr.ID;
                    retVal.DbType = DbType.Int32;
                    break;
                case PropertyEnums.CustomerProperty.Name:
                    // For strings, Size is set to the current length. For example, a Name of
                    // "Acme" gives Size 4. Reading .Length requires each string property to be
                    // non-null when it is bound here.
                    retVal.Value = csr.Name;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.Name.Length;
                    break;
                case PropertyEnums.CustomerProperty.Contact:
                    retVal.Value = csr.Contact;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.Contact.Length;
                    break;
                case PropertyEnums.CustomerProperty.Street1:
                    retVal.Value = csr.Street1;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.Street1.Length;
                    break;
                case PropertyEnums.CustomerProperty.Street2:
                    retVal.Value = csr.Street2;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.Street2.Length;
                    break;
                case PropertyEnums.CustomerProperty.City:
                    retVal.Value = csr.City;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.City.Length;
                    break;
                case PropertyEnums.CustomerProperty.ProvState:
                    retVal.Value = csr.ProvState;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.ProvState.Length;
                    break;
                case PropertyEnums.CustomerProperty.Country:
                    retVal.Value = csr.Country;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.Country.Length;
                    break;
                case PropertyEnums.CustomerProperty.PostalZip:
                    retVal.Value = csr.PostalZip;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.PostalZip.Length;
                    break;
                case PropertyEnums.CustomerProperty.Phone1:
                    retVal.Value = csr.Phone1;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.Phone1.Length;
                    break;
                case PropertyEnums.CustomerProperty.Phone2:
                    retVal.Value = csr.Phone2;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.Phone2.Length;
                    break;
                case PropertyEnums.CustomerProperty.Fax:
                    retVal.Value = csr.Fax;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.Fax.Length;
                    break;
                case PropertyEnums.CustomerProperty.CrLimit:
                    // Amounts and limits are bound as Double, matching the d-prefixed columns and
                    // GetDouble on read.
                    retVal.Value = csr.CrLimit;
                    retVal.DbType = DbType.Double;
                    break;
                case PropertyEnums.CustomerProperty.AmountYtd:
                    retVal.Value = csr.AmountYtd;
                    retVal.DbType = DbType.Double;
                    break;
                case PropertyEnums.CustomerProperty.LastYrAmt:
                    retVal.Value = csr.LastYrAmt;
                    retVal.DbType = DbType.Double;
                    break;
                case PropertyEnums.CustomerProperty.DiscPercent:
                    // The discount percent also travels as Double, for the fDiscPay column.
                    retVal.Value = csr.DiscPercent;
                    retVal.DbType = DbType.Double;
                    break;
                case PropertyEnums.CustomerProperty.DiscountDay:
                    // Day counts are bound as Int16, matching the n-prefixed columns and GetInt16
                    // on read.
                    retVal.Value = csr.DiscountDay;
                    retVal.DbType = DbType.Int16;
                    break;
                case PropertyEnums.CustomerProperty.NetDay:
                    retVal.Value = csr.NetDay;
                    retVal.DbType = DbType.Int16;
                    break;
                case PropertyEnums.CustomerProperty.Statement:
                    // Flags are bound as DbType.Byte, matching the b-prefixed columns that
                    // FillDHOFromReader reads with GetBooleanByte.
                    retVal.Value = csr.Statement;
                    retVal.DbType = DbType.Byte;
                    break;
                case PropertyEnums.CustomerProperty.ContactOnCheck:
                    retVal.Value = csr.ContactOnCheck;
                    retVal.DbType = DbType.Byte;
                    break;
                case PropertyEnums.CustomerProperty.EmailForms:
                    retVal.Value = csr.EmailForms;
                    retVal.DbType = DbType.Byte;
                    break;
                case PropertyEnums.CustomerProperty.EmailConfirm:
                    retVal.Value = csr.EmailConfirm;
                    retVal.DbType = DbType.Byte;
                    break;
                case PropertyEnums.CustomerProperty.UseSimply:
                    retVal.Value = csr.UseSimply;
                    retVal.DbType = DbType.Byte;
                    break;
                case PropertyEnums.CustomerProperty.UseMyItemNumber:
                    retVal.Value = csr.UseMyItemNumber;
                    retVal.DbType = DbType.Byte;
                    break;
                case PropertyEnums.CustomerProperty.AmountYtdHome:
                    retVal.Value = csr.AmountYtdHome;
                    retVal.DbType = DbType.Double;
                    break;
                case PropertyEnums.CustomerProperty.AmountLYHome:
                    retVal.Value = csr.AmountLYHome;
                    retVal.DbType = DbType.Double;
                    break;
                case PropertyEnums.CustomerProperty.CrLimitHm:
                    retVal.Value = csr.CrLimitHm;
                    retVal.DbType = DbType.Double;
                    break;
                case PropertyEnums.CustomerProperty.MemoInToDo:
                    retVal.Value = csr.MemoInToDo;
                    retVal.DbType = DbType.Byte;
                    break;
                case PropertyEnums.CustomerProperty.Used:
                    retVal.Value = csr.Used;
                    retVal.DbType = DbType.Byte;
                    break;
                case PropertyEnums.CustomerProperty.CurrencyID:
                    retVal.Value = csr.CurrencyID;
                    retVal.DbType = DbType.Int32;
                    break;
                case PropertyEnums.CustomerProperty.Email:
                    retVal.Value = csr.Email;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.Email.Length;
                    break;
                case PropertyEnums.CustomerProperty.WebSite:
                    retVal.Value = csr.WebSite;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.WebSite.Length;
                    break;
                case PropertyEnums.CustomerProperty.UseMailAd:
                    retVal.Value = csr.UseMailAd;
                    retVal.DbType = DbType.Byte;
                    break;
                case PropertyEnums.CustomerProperty.Inactive:
                    retVal.Value = csr.Inactive;
                    retVal.DbType = DbType.Byte;
                    break;
                case PropertyEnums.CustomerProperty.TaxCodeID:
                    retVal.Value = csr.TaxCodeID;
                    retVal.DbType = DbType.Int32;
                    break;
                case PropertyEnums.CustomerProperty.IntCust:
                    retVal.Value = csr.IntCust;
                    retVal.DbType = DbType.Byte;
                    break;
                case PropertyEnums.CustomerProperty.DefaultDeptID:
                    retVal.Value = csr.DefaultDeptID;
                    retVal.DbType = DbType.Int32;
                    break;
                case PropertyEnums.CustomerProperty.CompID:
                    retVal.Value = csr.CompID;
                    retVal.DbType = DbType.Int32;
                    break;
                case PropertyEnums.CustomerProperty.LanguagePref:
                    // The language preference is an Int16, like the day counts, because its column
                    // is n-prefixed.
                    retVal.Value = csr.LanguagePref;
                    retVal.DbType = DbType.Int16;
                    break;
                case PropertyEnums.CustomerProperty.PrcListId:
                    retVal.Value = csr.PrcListId;
                    retVal.DbType = DbType.Int32;
                    break;
                case PropertyEnums.CustomerProperty.PDAModVer:
                    retVal.Value = csr.PDAModVer;
                    retVal.DbType = DbType.Int32;
                    break;
                case PropertyEnums.CustomerProperty.Since:
                    // Both customer dates are bound as DateTime. They are read back with
                    // GetNullableDateTime.
                    retVal.Value = csr.Since;
                    retVal.DbType = DbType.DateTime;
                    break;
                case PropertyEnums.CustomerProperty.LastInvoice:
                    retVal.Value = csr.LastInvoice;
                    retVal.DbType = DbType.DateTime;
                    break;
                case PropertyEnums.CustomerProperty.SyncOutLook:
                    retVal.Value = csr.SyncOutLook;
                    retVal.DbType = DbType.Byte;
                    break;
                case PropertyEnums.CustomerProperty.InvtLocationID:
                    retVal.Value = csr.InvtLocationID;
                    retVal.DbType = DbType.Int32;
                    break;
                case PropertyEnums.CustomerProperty.StdDisc:
                    retVal.Value = csr.StdDisc;
                    retVal.DbType = DbType.Double;
                    break;
                case PropertyEnums.CustomerProperty.SalManID:
                    retVal.Value = csr.SalManID;
                    retVal.DbType = DbType.Int32;
                    break;
                case PropertyEnums.CustomerProperty.AuditStamp_Date:
                    // The audit date and time are bound as separate DateTime values, one for
                    // dtASDate and one for tmASTime.
                    retVal.Value = csr.AuditStamp.Date;
                    retVal.DbType = DbType.DateTime;
                    break;
                case PropertyEnums.CustomerProperty.AuditStamp_Time:
                    retVal.Value = csr.AuditStamp.Time;
                    retVal.DbType = DbType.DateTime;
                    break;
                case PropertyEnums.CustomerProperty.AuditStamp_UserId:
                    // Like the other strings, the audit user and organisation ids take their Size
                    // from their current length, so they too must be set before binding.
                    retVal.Value = csr.AuditStamp.UserId;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.AuditStamp.UserId.Length;
                    break;
                case PropertyEnums.CustomerProperty.AuditStamp_OrgId:
                    retVal.Value = csr.AuditStamp.OrgId;
                    retVal.DbType = DbType.String;
                    retVal.Size = csr.AuditStamp.OrgId.Length;
                    break;
                case PropertyEnums.CustomerProperty.BillingBossDataId:
                    retVal.Value = csr.BillingBossDataId;
                    retVal.DbType = DbType.Int32;
                    break;
                default:
                    // Thrown before Parameters.Add, so an unknown property leaves the command with
                    // no half-built parameter.
                    throw new System.InvalidCastException("Unknown property given.");
            }

            // The name is assigned after the switch, so every case shares one assignment.
            retVal.ParameterName = parameterName;

            // The parameter is attached here and also returned, so the caller can still inspect or
            // adjust it.
            command.Parameters.Add(retVal);
            return retVal;
        }

        /// <summary>
        /// Chooses the lookup column from the runtime type of the key rather than its value.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] retVal = null;
            // An Int32 key is the primary key, as built by GetKeyFromReader.
            if (key is KeyInfo<Int32>)
            {
                retVal = new string[] { "lId" };
            }
            else if (key is KeyInfo<String>)
            {
                // A String key looks the customer up by sName, so name lookups use the same method
                // as id lookups.
                retVal = new string[] { "sName" };
            }
            else
            {
                // Any other key type is logged under the Runtime category before the
                // ArgumentException is thrown, so the failure is recorded even if a caller catches
                // it.
                Log.Error(LogCategory.Runtime, "Bad key type given for Customer");
                throw new System.ArgumentException("Unknown key type", "key");
            }
            return retVal;
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// Protected version of FillDHOFromReader to be overidden by derived classes, but not called by clients.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base runs first and advances currentColumn past any columns it reads, matching
            // SelectFieldsForGroup, which puts the base fields ahead of this class's list.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            CustomerDHO csr = (CustomerDHO)baseDHO;
            switch (groupNumber)
            {
                // Group 0 reads the full customer row. Each read below takes the column at
                // currentColumn and moves it on by one, 54 times in all. If the base leaves
                // currentColumn at 0, lId is read from 0 and lBBDataId from 53, with currentColumn
                // ending at 54.
                case 0:
                    // select lId, sName, sCntcName, sStreet1, sStreet2, sCity, sProvState, sCountry, sPostalZip, sPhone1, sPhone2, sFax,
                    //        dCrLimit, dAmtYtd, dLastYrAmt, fDiscPay, nDiscDay, nNetDay, bStatement, bContOnChq, bEmailForm, bEmailCnfm,
                    //        bUseSimply, bUseMyItem, dAmtYtdHm, dAmtLYHm, dCrLimitHm, bMemInToDo, bUsed, lCurrncyId, sEmail, sWebSite, bUseMailAd,
                    //        bInactive, lTaxCode, bIntCust, lDfltDptId, lAcDefRev, lDpDefRev, lCompId, nLangPref, lPrcListId, lModVer, dtSince, 
                    //        dtLastSal, bSyncOL, lInvLocId, dStdDisc, lSalManID, dtASDate, tmASTime, sASUserId, sASOrgId, lBBDataId
                    csr.ID = EntityDLO.GetInt32(record, currentColumn++);
                    // The twelve text columns from sName to sFax come next, in the select-list
                    // order.
                    csr.Name = EntityDLO.GetString(record, currentColumn++);
                    csr.Contact = EntityDLO.GetString(record, currentColumn++);
                    csr.Street1 = EntityDLO.GetString(record, currentColumn++);
                    csr.Street2 = EntityDLO.GetString(record, currentColumn++);
                    csr.City = EntityDLO.GetString(record, currentColumn++);
                    csr.ProvState = EntityDLO.GetString(record, currentColumn++);
                    csr.Country = EntityDLO.GetString(record, currentColumn++);
                    csr.PostalZip = EntityDLO.GetString(record, currentColumn++);
                    csr.Phone1 = EntityDLO.GetString(record, currentColumn++);
                    csr.Phone2 = EntityDLO.GetString(record, currentColumn++);
                    csr.Fax = EntityDLO.GetString(record, currentColumn++);
                    
                    // The money and discount columns start here. They are read as Double, and the
                    // two day counts after them are read as Int16.
                    csr.CrLimit = EntityDLO.GetDouble(record, currentColumn++);
                    csr.AmountYtd = EntityDLO.GetDouble(record, currentColumn++);
                    csr.LastYrAmt = EntityDLO.GetDouble(record, currentColumn++);
                    csr.DiscPercent = EntityDLO.GetDouble(record, currentColumn++);
                    csr.DiscountDay = EntityDLO.GetInt16(record, currentColumn++);
                    csr.NetDay = EntityDLO.GetInt16(record, currentColumn++);
                    // Flag columns are read with GetBooleanByte, matching the Byte type used when
                    // binding them.
                    csr.Statement = EntityDLO.GetBooleanByte(record, currentColumn++);
                    csr.ContactOnCheck = EntityDLO.GetBooleanByte(record, currentColumn++);
                    csr.EmailForms = EntityDLO.GetBooleanByte(record, currentColumn++);
                    csr.EmailConfirm = EntityDLO.GetBooleanByte(record, currentColumn++);
                    csr.UseSimply = EntityDLO.GetBooleanByte(record, currentColumn++);
                    csr.UseMyItemNumber = EntityDLO.GetBooleanByte(record, currentColumn++);
                    csr.AmountYtdHome = EntityDLO.GetDouble(record, currentColumn++);
                    csr.AmountLYHome = EntityDLO.GetDouble(record, currentColumn++);
                    csr.CrLimitHm = EntityDLO.GetDouble(record, currentColumn++);
                    csr.MemoInToDo = EntityDLO.GetBooleanByte(record, currentColumn++);
                    csr.Used = EntityDLO.GetBooleanByte(record, currentColumn++);
                    csr.CurrencyID = EntityDLO.GetInt32(record, currentColumn++);
                    csr.Email = EntityDLO.GetString(record, currentColumn++);
                    csr.WebSite = EntityDLO.GetString(record, currentColumn++);
                    csr.UseMailAd = EntityDLO.GetBooleanByte(record, currentColumn++);

                    csr.Inactive = EntityDLO.GetBooleanByte(record, currentColumn++);
                    csr.TaxCodeID = EntityDLO.GetInt32(record, currentColumn++);
                    csr.IntCust = EntityDLO.GetBooleanByte(record, currentColumn++);
                    csr.DefaultDeptID = EntityDLO.GetInt32(record, currentColumn++);
                    // The value here is read from lAcDefRev, and the next line reads lDpDefRev. In
                    // every column list these two sit between lDfltDptId and lCompId, which keeps
                    // the positions lined up.
                    csr.DefaultAcctNum = EntityDLO.GetInt32(record, currentColumn++); // income account
                    csr.DefaultAcctDeptID = EntityDLO.GetInt32(record, currentColumn++);
                    csr.CompID = EntityDLO.GetInt32(record, currentColumn++);
                    csr.LanguagePref = EntityDLO.GetInt16(record, currentColumn++);
                    csr.PrcListId = EntityDLO.GetInt32(record, currentColumn++);
                    csr.PDAModVer = EntityDLO.GetInt32(record, currentColumn++);
                    // The two customer dates are read as nullable, so a NULL column does not stop
                    // the read.
                    csr.Since = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    csr.LastInvoice = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    csr.SyncOutLook = EntityDLO.GetBooleanByte(record, currentColumn++);
                    csr.InvtLocationID = EntityDLO.GetInt32(record, currentColumn++);
                    csr.StdDisc = EntityDLO.GetDouble(record, currentColumn++);
                    csr.SalManID = EntityDLO.GetInt32(record, currentColumn++);
                    
                    // The stamp read here is the one the row held at load time.
                    csr.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    csr.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    csr.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++);
                    csr.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++);
                    // The last column of the group. Adding a column means adding it at the same
                    // position here, in both select strings, in the insert lists, and in the
                    // update SET list.
                    csr.BillingBossDataId = EntityDLO.GetInt32(record, currentColumn++);
                    
                    // All fields in this DHO are now unchanged.
                    csr.IsUnchanged = true;
                    break;
                default:
                    // Any group other than 0 is rejected with the group number and the concrete
                    // class name in the message.
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
        }
        //-------------------------------------------------------------------
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // The base may return null, empty, or its own fields, which go ahead of this class's
            // columns.
            string retVal = base.SelectFieldsForGroup(groupNumber);
            // A separator is only added after real base text. With null or empty, += simply starts
            // from the customer list, because in C# null concatenated with a string gives that
            // string.
            if (retVal != null && retVal.Length > 0)
            {
                retVal += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    // A verbatim string, so the line breaks inside it become whitespace in the SQL
                    // text. The order must match the reads in FillDHOFromReader one for one.
                    retVal += @"lId, sName, sCntcName, sStreet1, sStreet2, sCity, sProvState, sCountry, sPostalZip, sPhone1, sPhone2, 
                        sFax, dCrLimit, dAmtYtd, dLastYrAmt, fDiscPay, nDiscDay, nNetDay, bStatement, bContOnChq, bEmailForm, bEmailCnfm, 
                        bUseSimply, bUseMyItem, dAmtYtdHm, dAmtLYHm, dCrLimitHm, bMemInToDo, bUsed, lCurrncyId, sEmail, sWebSite, bUseMailAd, 
                        bInactive, lTaxCode, bIntCust, lDfltDptId, lAcDefRev, lDpDefRev, lCompId, nLangPref, lPrcListId, lModVer, dtSince, 
                        dtLastSal, bSyncOL, lInvLocId, dStdDisc, lSalManID, dtASDate, tmASTime, sASUserId, sASOrgId, lBBDataId";
                    break;
                default:
                    // Only group 0 has a column list, which is the same rule the fill and update
                    // overrides keep.
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
            return retVal;
        }
        //-------------------------------------------------------------------
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // Columns contributed by the base go in first, so the customer columns follow them in
            // both builders.
            base.GetInsertColumns(columnNames, paramStr);
            
            if(columnNames.Length > 0)
            {
                // If the base DLO already added some columns, put a separator.
                columnNames.Append(", ");
                // Both builders get the separator together, which keeps each column lined up with
                // its placeholder.
                paramStr.Append(", ");
            }
            
            // The 54 insert columns, in the same order as the select list. They include lId, so
            // the key must already be set, for example through AssignNextPID.
            columnNames.Append("lId, sName, sCntcName, sStreet1, sStreet2, sCity, sProvState, sCountry, sPostalZip, sPhone1, sPhone2, sFax, dCrLimit, dAmtYtd, dLastYrAmt, fDiscPay, nDiscDay, nNetDay, bStatement, bContOnChq, bEmailForm, bEmailCnfm, bUseSimply, bUseMyItem, dAmtYtdHm, dAmtLYHm, dCrLimitHm, bMemInToDo, bUsed, lCurrncyId, sEmail, sWebSite, bUseMailAd, bInactive, lTaxCode, bIntCust, lDfltDptId, lAcDefRev, lDpDefRev, lCompId, nLangPref, lPrcListId, lModVer, dtSince, dtLastSal, bSyncOL, lInvLocId, dStdDisc, lSalManID, dtASDate, tmASTime, sASUserId, sASOrgId, lBBDataId");
            // Each placeholder is the column name with a ? prefix, and it must equal the name
            // given to AddParameter in AddInsertCommandParametersForDHO.
            paramStr.Append("?lId, ?sName, ?sCntcName, ?sStreet1, ?sStreet2, ?sCity, ?sProvState, ?sCountry, ?sPostalZip, ?sPhone1, ?sPhone2, ?sFax, ?dCrLimit, ?dAmtYtd, ?dLastYrAmt, ?fDiscPay, ?nDiscDay, ?nNetDay, ?bStatement, ?bContOnChq, ?bEmailForm, ?bEmailCnfm, ?bUseSimply, ?bUseMyItem, ?dAmtYtdHm, ?dAmtLYHm, ?dCrLimitHm, ?bMemInToDo, ?bUsed, ?lCurrncyId, ?sEmail, ?sWebSite, ?bUseMailAd, ?bInactive, ?lTaxCode, ?bIntCust, ?lDfltDptId, ?lAcDefRev, ?lDpDefRev, ?lCompId, ?nLangPref, ?lPrcListId, ?lModVer, ?dtSince, ?dtLastSal, ?bSyncOL, ?lInvLocId, ?dStdDisc, ?lSalManID, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId, ?lBBDataId");
        }

        //-------------------------------------------------------------------
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base adds its own parameters before the customer ones are added.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            CustomerDHO csr = (CustomerDHO)baseDHO;
            // PreIncrement is called before the audit parameters below are read, so they carry the
            // stamp as it stands after that call.
            csr.AuditStamp.PreIncrement();

            // Parameters are added in column-list order, each named after its placeholder.
            // isReusingCmd is passed through unchanged on every call.
            EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, csr.ID);
            EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, csr.Name);
            EntityDLO.AddParameter(command, isReusingCmd, "?sCntcName", DbType.String, csr.Contact);
            EntityDLO.AddParameter(command, isReusingCmd, "?sStreet1", DbType.String, csr.Street1);
            EntityDLO.AddParameter(command, isReusingCmd, "?sStreet2", DbType.String, csr.Street2);
            EntityDLO.AddParameter(command, isReusingCmd, "?sCity", DbType.String, csr.City);
            EntityDLO.AddParameter(command, isReusingCmd, "?sProvState", DbType.String, csr.ProvState);
            EntityDLO.AddParameter(command, isReusingCmd, "?sCountry", DbType.String, csr.Country);
            EntityDLO.AddParameter(command, isReusingCmd, "?sPostalZip", DbType.String, csr.PostalZip);
            EntityDLO.AddParameter(command, isReusingCmd, "?sPhone1", DbType.String, csr.Phone1);
            EntityDLO.AddParameter(command, isReusingCmd, "?sPhone2", DbType.String, csr.Phone2);
            EntityDLO.AddParameter(command, isReusingCmd, "?sFax", DbType.String, csr.Fax);

            EntityDLO.AddParameter(command, isReusingCmd, "?dCrLimit", DbType.Double, csr.CrLimit);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAmtYtd", DbType.Double, csr.AmountYtd);
            EntityDLO.AddParameter(command, isReusingCmd, "?dLastYrAmt", DbType.Double, csr.LastYrAmt);
            EntityDLO.AddParameter(command, isReusingCmd, "?fDiscPay", DbType.Double, csr.DiscPercent);
            EntityDLO.AddParameter(command, isReusingCmd, "?nDiscDay", DbType.Int16, csr.DiscountDay);
            EntityDLO.AddParameter(command, isReusingCmd, "?nNetDay", DbType.Int16, csr.NetDay);
            EntityDLO.AddParameter(command, isReusingCmd, "?bStatement", DbType.Byte, csr.Statement);
            EntityDLO.AddParameter(command, isReusingCmd, "?bContOnChq", DbType.Byte, csr.ContactOnCheck);
            EntityDLO.AddParameter(command, isReusingCmd, "?bEmailForm", DbType.Byte, csr.EmailForms);
            EntityDLO.AddParameter(command, isReusingCmd, "?bEmailCnfm", DbType.Byte, csr.EmailConfirm);
            EntityDLO.AddParameter(command, isReusingCmd, "?bUseSimply", DbType.Byte, csr.UseSimply);
            EntityDLO.AddParameter(command, isReusingCmd, "?bUseMyItem", DbType.Byte, csr.UseMyItemNumber);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAmtYtdHm", DbType.Double, csr.AmountYtdHome);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAmtLYHm", DbType.Double, csr.AmountLYHome);
            EntityDLO.AddParameter(command, isReusingCmd, "?dCrLimitHm", DbType.Double, csr.CrLimitHm);
            EntityDLO.AddParameter(command, isReusingCmd, "?bMemInToDo", DbType.Byte, csr.MemoInToDo);
            EntityDLO.AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, csr.Used);
            EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, csr.CurrencyID);
            EntityDLO.AddParameter(command, isReusingCmd, "?sEmail", DbType.String, csr.Email);
            EntityDLO.AddParameter(command, isReusingCmd, "?sWebSite", DbType.String, csr.WebSite);
            EntityDLO.AddParameter(command, isReusingCmd, "?bUseMailAd", DbType.Byte, csr.UseMailAd);

            EntityDLO.AddParameter(command, isReusingCmd, "?bInactive", DbType.Byte, csr.Inactive);
            EntityDLO.AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, csr.TaxCodeID);
            EntityDLO.AddParameter(command, isReusingCmd, "?bIntCust", DbType.Byte, csr.IntCust);
            EntityDLO.AddParameter(command, isReusingCmd, "?lDfltDptId", DbType.Int32, csr.DefaultDeptID);
            // The default account number goes into lAcDefRev and its department into lDpDefRev,
            // the two columns with no property enum case.
            EntityDLO.AddParameter(command, isReusingCmd, "?lAcDefRev", DbType.Int32, csr.DefaultAcctNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?lDpDefRev", DbType.Int32, csr.DefaultAcctDeptID);
            EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, csr.CompID);
            EntityDLO.AddParameter(command, isReusingCmd, "?nLangPref", DbType.Int16, csr.LanguagePref);
            EntityDLO.AddParameter(command, isReusingCmd, "?lPrcListId", DbType.Int32, csr.PrcListId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lModVer", DbType.Int32, csr.PDAModVer);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtSince", DbType.DateTime, csr.Since);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtLastSal", DbType.DateTime, csr.LastInvoice);
            EntityDLO.AddParameter(command, isReusingCmd, "?bSyncOL", DbType.Byte, csr.SyncOutLook);
            EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, csr.InvtLocationID);
            EntityDLO.AddParameter(command, isReusingCmd, "?dStdDisc", DbType.Double, csr.StdDisc);
            EntityDLO.AddParameter(command, isReusingCmd, "?lSalManID", DbType.Int32, csr.SalManID);
            // These four values reflect the stamp after the PreIncrement above.
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, csr.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, csr.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, csr.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, csr.AuditStamp.OrgId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lBBDataId", DbType.Int32, csr.BillingBossDataId);
        }
       
        //-------------------------------------------------------------------
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // As with inserts, the base adds its update parameters before the customer ones.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            CustomerDHO csr = (CustomerDHO)baseDHO;
            // The stamp is only touched for group 0. For any other group it is left alone and the
            // switch below throws.
            if(0 == groupNumber)
            {
                csr.AuditStamp.PreIncrement();
            }
            switch (groupNumber)
            {
                case 0:
                    // Update group 0 parameters.
                    EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, csr.ID);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, csr.Name);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sCntcName", DbType.String, csr.Contact);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sStreet1", DbType.String, csr.Street1);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sStreet2", DbType.String, csr.Street2);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sCity", DbType.String, csr.City);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sProvState", DbType.String, csr.ProvState);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sCountry", DbType.String, csr.Country);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sPostalZip", DbType.String, csr.PostalZip);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sPhone1", DbType.String, csr.Phone1);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sPhone2", DbType.String, csr.Phone2);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sFax", DbType.String, csr.Fax);

                    EntityDLO.AddParameter(command, isReusingCmd, "?dCrLimit", DbType.Double, csr.CrLimit);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dAmtYtd", DbType.Double, csr.AmountYtd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dLastYrAmt", DbType.Double, csr.LastYrAmt);
                    EntityDLO.AddParameter(command, isReusingCmd, "?fDiscPay", DbType.Double, csr.DiscPercent);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nDiscDay", DbType.Int16, csr.DiscountDay);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nNetDay", DbType.Int16, csr.NetDay);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bStatement", DbType.Byte, csr.Statement);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bContOnChq", DbType.Byte, csr.ContactOnCheck);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bEmailForm", DbType.Byte, csr.EmailForms);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bEmailCnfm", DbType.Byte, csr.EmailConfirm);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bUseSimply", DbType.Byte, csr.UseSimply);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bUseMyItem", DbType.Byte, csr.UseMyItemNumber);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dAmtYtdHm", DbType.Double, csr.AmountYtdHome);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dAmtLYHm", DbType.Double, csr.AmountLYHome);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dCrLimitHm", DbType.Double, csr.CrLimitHm);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bMemInToDo", DbType.Byte, csr.MemoInToDo);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, csr.Used);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, csr.CurrencyID);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sEmail", DbType.String, csr.Email);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sWebSite", DbType.String, csr.WebSite);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bUseMailAd", DbType.Byte, csr.UseMailAd);

                    EntityDLO.AddParameter(command, isReusingCmd, "?bInactive", DbType.Byte, csr.Inactive);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, csr.TaxCodeID);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bIntCust", DbType.Byte, csr.IntCust);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lDfltDptId", DbType.Int32, csr.DefaultDeptID);
                    // lAcDefRev and lDpDefRev are rewritten from the object just as they are on
                    // insert.
                    EntityDLO.AddParameter(command, isReusingCmd, "?lAcDefRev", DbType.Int32, csr.DefaultAcctNum); // income account
                    EntityDLO.AddParameter(command, isReusingCmd, "?lDpDefRev", DbType.Int32, csr.DefaultAcctDeptID);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, csr.CompID);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nLangPref", DbType.Int16, csr.LanguagePref);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lPrcListId", DbType.Int32, csr.PrcListId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lModVer", DbType.Int32, csr.PDAModVer);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtSince", DbType.DateTime, csr.Since);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtLastSal", DbType.DateTime, csr.LastInvoice);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bSyncOL", DbType.Byte, csr.SyncOutLook);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, csr.InvtLocationID);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dStdDisc", DbType.Double, csr.StdDisc);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lSalManID", DbType.Int32, csr.SalManID);

                    // The SET side writes the freshly incremented stamp, while
                    // AddUpdateWhereParametersForDHO binds the previous one for the match.
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, csr.AuditStamp.Date);
                    EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, csr.AuditStamp.Time);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, csr.AuditStamp.UserId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, csr.AuditStamp.OrgId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lBBDataId", DbType.Int32, csr.BillingBossDataId);
                    
                    break;
                default:
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
        }

        //-------------------------------------------------------------------
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base WHERE parameters are added first, to go with the base part of
            // GetWhereClause.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            CustomerDHO dho = (CustomerDHO)baseDHO;
            // The WHERE names carry a Wh prefix, so they cannot clash with the SET parameters for
            // the same columns. For example, ?WhlId and ?lId are both present in one update.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID);
            // The four stamp checks use PrevAuditStamp, not the stamp now being written, so the
            // row is matched against the stamp from before PreIncrement.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        //-------------------------------------------------------------------
        protected override string GetUpdateColumnsForGroup (int groupNumber)
        {
            // Base SET assignments come first, joined to the customer ones by the separator below.
            string retVal = base.GetUpdateColumnsForGroup(groupNumber);
            // Like SelectFieldsForGroup, a separator is added only after non-empty base text; null
            // += string yields the string alone.
            if (retVal != null && retVal.Length > 0)
            {
                retVal += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    // Every customer column is assigned, including lId and the four audit columns,
                    // so an update writes the whole row rather than only the changed fields.
                    retVal += @"lId = ?lId, sName = ?sName, sCntcName = ?sCntcName, sStreet1 = ?sStreet1, sStreet2 = ?sStreet2, sCity = ?sCity, sProvState = ?sProvState, sCountry = ?sCountry, sPostalZip = ?sPostalZip, sPhone1 = ?sPhone1, sPhone2 = ?sPhone2, sFax = ?sFax, dCrLimit = ?dCrLimit, dAmtYtd = ?dAmtYtd, dLastYrAmt = ?dLastYrAmt, fDiscPay = ?fDiscPay, nDiscDay = ?nDiscDay, nNetDay = ?nNetDay, bStatement = ?bStatement, bContOnChq = ?bContOnChq, bEmailForm = ?bEmailForm, bEmailCnfm = ?bEmailCnfm, bUseSimply = ?bUseSimply, bUseMyItem = ?bUseMyItem, dAmtYtdHm = ?dAmtYtdHm, dAmtLYHm = ?dAmtLYHm, dCrLimitHm = ?dCrLimitHm, bMemInToDo = ?bMemInToDo, bUsed = ?bUsed, lCurrncyId = ?lCurrncyId, sEmail = ?sEmail, sWebSite = ?sWebSite, bUseMailAd = ?bUseMailAd, bInactive = ?bInactive, lTaxCode = ?lTaxCode, bIntCust = ?bIntCust, lDfltDptId = ?lDfltDptId, lAcDefRev = ?lAcDefRev, lDpDefRev = ?lDpDefRev, lCompId = ?lCompId, nLangPref = ?nLangPref, lPrcListId = ?lPrcListId, lModVer = ?lModVer, dtSince = ?dtSince, dtLastSal = ?dtLastSal, bSyncOL = ?bSyncOL, lInvLocId = ?lInvLocId, dStdDisc = ?dStdDisc, lSalManID = ?lSalManID, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId, lBBDataId = ?lBBDataId";
                    break;
                default:
                    // Only group 0 has SET columns, which matches the rule in
                    // AddUpdateCommandParametersForDHO.
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
            return retVal;
        }

        //-------------------------------------------------------------------
        protected override string GetWhereClause()
        {
            // The base may supply its own condition, which is combined with the customer condition
            // below.
            string retVal = base.GetWhereClause();
            // The clause matches on the key and on each audit column, where a NULL stored value
            // passes that check. The date is compared to the day and the time to the second. For
            // example, a stored tmASTime of 10:15:30 matches a ?WhtmASTime of 10:15:30 even if
            // fractions of a second differ, because TIMESTAMPDIFF in SECOND units gives 0.
            string colSpecClause = @"lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            // With no base condition, the customer clause is used alone.
            if (retVal == null || retVal.Length == 0)
            {
                retVal = colSpecClause;
            }
            else
            {
                // Both sides are wrapped in parentheses so that an OR in either one keeps its
                // meaning. For example, "a OR b" from the base becomes "(a OR b) AND (...)".
                retVal = string.Format("({0}) AND ({1})", retVal, colSpecClause);
            }
            return retVal;
        }
        #region Properties
        //-------------------------------------------------------------------
        /// <summary>
        /// This is a singleton instance of this DLO.
        /// </summary>
        public static CustomerDLO Instance
        {
            get
            {
                // Created on the first read and then reused; nothing here ever resets s_DLO.
                if (s_DLO == null)
                {
                    s_DLO = new CustomerDLO();
                }
                return s_DLO;
            }
        }
        #endregion //Properties
    }
}
