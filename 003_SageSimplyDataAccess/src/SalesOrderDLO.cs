/*
 * Maps sales order rows of table tSalOrdr to SalesOrderDHO objects and back, supplying the
 * table-specific pieces the base data-access class asks for: column lists, typed parameters,
 * reader-to-object filling and the update WHERE clause. A single column group, identified by
 * SalesOrderProperty.LID, carries all 52 columns; the methods that switch on a group number throw
 * for any other group. The same column order is repeated in SelectFieldsForGroup,
 * FillDHOFromReader, GetInsertColumns and GetUpdateColumnsForGroup, and the parameter names bound
 * in the Add...Parameters methods must match the placeholders those lists use. On insert and on an
 * update of the LID group the DHO's audit stamp is advanced before its values are bound. The
 * update WHERE clause compares the row's audit-stamp columns with AuditStamp.PrevAuditStamp, so a
 * row whose stored stamp differs from it is not matched unless those stored columns are NULL.
 */
using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataTypes;
using Sage.Simply.Common;

using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Table-specific layer over SimplyDLO for sales orders; it holds no per-call state, and the
	/// only field is the shared instance handed out by Instance.
	/// </summary>
	public class SalesOrderDLO : SimplyDLO
	{
        /// <summary>
        /// Shared instance returned by Instance; it stays null until Instance is first read and is
        /// reused for every later read.
        /// </summary>
        static SalesOrderDLO s_DLO;

        /// <summary>
		/// Protected constructor for class SalesOrderDLO.
        /// Use SalesOrderDLO.Instance to retrieve a shared instance.
		/// </summary>
		protected SalesOrderDLO() 
		{
		}

        #region	EntityDLO overrides

        /// <summary>
        /// Returning true declares that each row carries the four audit-stamp columns named in
        /// RevisionColumnNames; those columns are read last in FillDHOFromReader, written on insert
        /// and update, and matched in GetWhereClause.
        /// </summary>
        public override bool HasAuditStamp
        {
            get { return true; }
        }

        /// <summary>
        /// Name used by the base class when it composes SQL; every column name in this class
        /// belongs to this table.
        /// </summary>
        public override string TableName
        {
            get { return "tSalOrdr"; }
        }

        /// <summary>
        /// The key is the single integer column lId, which agrees with GetKeyFromReader reading
        /// column 0 as Int32 and with LookupKeyColumnNames returning { "lId" }.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "lId"; }
        }

        /// <summary>
        /// Comma-separated list of the same four audit-stamp columns that end the select, insert
        /// and update column lists.
        /// </summary>
        public override string RevisionColumnNames
        {
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// Factory for the object that FillDHOFromReader and the parameter methods cast to
        /// SalesOrderDHO; any other DHO type passed to those methods fails the cast.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new SalesOrderDHO();
        }

        /// <summary>
        /// Assumes the reader's first column is lId, as it is when the key column is selected
        /// first; the last argument of GetInt32 is the fallback value, 0 here, used the same way as
        /// the fallbacks in FillDHOFromReader.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Read the ID
            int id = GetInt32(reader, 0, 0);

            // Return the key as KeyInfo<T>
            return new KeyInfo<int>(id);
        }

        /// <summary>
        /// Translates one SalesOrderProperty value into its tSalOrdr column name, for example
        /// SSONUM gives "sSONum" and AuditStamp_OrgId gives "sASOrgId"; unlike AppendValueParameter
        /// it does not throw on a value without a case but returns null.
        /// </summary>
        protected override string ColumnNameFromEnum(System.Enum value)
        {
		
		    // Starting at null is what makes an unmatched enum value come back as null instead of
		    // a column name.
		    string colName=null;

		    // The incoming System.Enum is treated as a SalesOrderProperty; every case below names
		    // a member of that enum and a column that also appears in the select list.
		    switch((Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty)value)
		    {
		    // LID doubles as the property for the key column and as the group number used by the
		    // group-switching methods below.
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LID:
		        colName = "lId";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LCUSID:
		        colName = "lCusId";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSONUM:
		        colName = "sSONum";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SNAME:
		        colName = "sName";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSOLDTO1:
		        colName = "sSoldTo1";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSOLDTO2:
		        colName = "sSoldTo2";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSOLDTO3:
		        colName = "sSoldTo3";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSOLDTO4:
		        colName = "sSoldTo4";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSOLDTO5:
		        colName = "sSoldTo5";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSHIPTO1:
		        colName = "sShipTo1";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSHIPTO2:
		        colName = "sShipTo2";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSHIPTO3:
		        colName = "sShipTo3";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSHIPTO4:
		        colName = "sShipTo4";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSHIPTO5:
		        colName = "sShipTo5";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSHIPTO6:
		        colName = "sShipTo6";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.DTSHIPDATE:
		        colName = "dtShipDate";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.DTSODATE:
		        colName = "dtSODate";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BPRINTED:
		        colName = "bPrinted";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BEMAILED:
		        colName = "bEmailed";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SUSER:
		        colName = "sUser";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.FDISCPER:
		        colName = "fDiscPer";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.NDISCDAY:
		        colName = "nDiscDay";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.NNETDAY:
		        colName = "nNetDay";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.DTOTAL:
		        colName = "dTotal";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LJOURID:
		        colName = "lJourId";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SCOMMENT:
		        colName = "sComment";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSHIPPER:
		        colName = "sShipper";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BQUOTE:
		        colName = "bQuote";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BIMPORT:
		        colName = "bImport";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LCURRNCYID:
		        colName = "lCurrncyId";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.DEXCHRATE:
		        colName = "dExchRate";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BETRAN:
		        colName = "bEtran";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BPREPAID:
		        colName = "bPrePaid";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LPAIDJOR:
		        colName = "lPaidJor";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.NPDTYPE:
		        colName = "nPdType";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SCRDNAME:
		        colName = "sCrdName";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LACCTNUM:
		        colName = "lAcctNum";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LDEPID:
		        colName = "lDepId";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LSOLDBY:
		        colName = "lSoldBy";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SZSOLDBY:
		        colName = "szSoldBy";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SCHQNUM:
		        colName = "sChqNum";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BDSPROC:
		        colName = "bDSProc";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BCLEARED:
		        colName = "bCleared";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LCHQID:
		        colName = "lChqId";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LINVLOCID:
		        colName = "lInvLocId";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BRMBPLST:
		        colName = "bRmBPLst";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LADDRID:
		        colName = "lAddrId";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.NLANGPREF:
		        colName = "nLangPref";
		        break;
		    // The four audit-stamp properties map onto the revision columns listed in
		    // RevisionColumnNames.
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.AuditStamp_Date:
		        colName = "dtASDate";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.AuditStamp_Time:
		        colName = "tmASTime";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.AuditStamp_UserId:
		        colName = "sASUserId";
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.AuditStamp_OrgId:
		        colName = "sASOrgId";
		        break;
		    }
		
		    // Null here means the property had no case in the switch above.
		    return colName;

        }

        /// <summary>
        /// Builds one typed parameter for the property named by sortOrder.Property, taking its
        /// value from the DHO, names it parameterName, adds it to the command and returns it.
        /// String properties get Size set to their current length, so each string property used
        /// here must be non-null or reading Length throws NullReferenceException. Boolean flags are
        /// bound as DbType.Byte, matching the byte columns that FillDHOFromReader reads back with
        /// GetBooleanByte.
        /// </summary>
        protected override System.Data.IDbDataParameter AppendValueParameter(System.Data.IDbCommand command, 
		    string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // Cast fails with InvalidCastException for a DHO that is not a SalesOrderDHO.
            SalesOrderDHO sdho = (SalesOrderDHO)dho;
		    // Created by the command itself so the parameter is of the provider's own type before
		    // it is added to that command's collection.
		    IDbDataParameter param = command.CreateParameter();
		    // Property selects both the value and the DbType; name and collection are set once
		    // after the switch.
		    switch ((Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty)sortOrder.Property)
		    {
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LID:
		        param.Value = sdho.ID;
		        param.DbType = System.Data.DbType.Int32;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LCUSID:
		        // Property LCUSID is read from LedgerId, which FillDHOFromReader fills from column
		        // lCusId.
		        param.Value = sdho.LedgerId;
		        param.DbType = System.Data.DbType.Int32;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSONUM:
		        param.Value = sdho.OrderNumber;
		        param.DbType = System.Data.DbType.String;
		        // Size is the length of the current value, so an order number "SO-1001" gives Size
		        // 7; an empty string gives Size 0.
		        param.Size = sdho.OrderNumber.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SNAME:
		        param.Value = sdho.Name;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.Name.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSOLDTO1:
		        param.Value = sdho.Address1;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.Address1.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSOLDTO2:
		        param.Value = sdho.Address2;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.Address2.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSOLDTO3:
		        param.Value = sdho.Address3;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.Address3.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSOLDTO4:
		        param.Value = sdho.Address4;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.Address4.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSOLDTO5:
		        param.Value = sdho.Address5;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.Address5.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSHIPTO1:
		        param.Value = sdho.ShipToAddress1;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.ShipToAddress1.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSHIPTO2:
		        param.Value = sdho.ShipToAddress2;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.ShipToAddress2.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSHIPTO3:
		        param.Value = sdho.ShipToAddress3;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.ShipToAddress3.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSHIPTO4:
		        param.Value = sdho.ShipToAddress4;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.ShipToAddress4.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSHIPTO5:
		        param.Value = sdho.ShipToAddress5;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.ShipToAddress5.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSHIPTO6:
		        param.Value = sdho.ShipToAddress6;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.ShipToAddress6.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.DTSHIPDATE:
		        // Dates are handed over as the DHO holds them; FillDHOFromReader fills them with
		        // GetNullableDateTime, so they may be null after a load.
		        param.Value = sdho.ShipDate;
		        param.DbType = System.Data.DbType.DateTime;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.DTSODATE:
		        param.Value = sdho.OrderDate;
		        param.DbType = System.Data.DbType.DateTime;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BPRINTED:
		        param.Value = sdho.Printed;
		        // A boolean flag is bound with DbType.Byte; the column stores the flag as a byte.
		        param.DbType = System.Data.DbType.Byte;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BEMAILED:
		        param.Value = sdho.Emailed;
		        param.DbType = System.Data.DbType.Byte;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SUSER:
		        param.Value = sdho.User;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.User.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.FDISCPER:
		        param.Value = sdho.DiscountPercent;
		        param.DbType = System.Data.DbType.Double;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.NDISCDAY:
		        // Short counts such as the discount and net days use Int16, the same width
		        // GetInt16 reads in FillDHOFromReader.
		        param.Value = sdho.DiscountDay;
		        param.DbType = System.Data.DbType.Int16;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.NNETDAY:
		        param.Value = sdho.NetDay;
		        param.DbType = System.Data.DbType.Int16;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.DTOTAL:
		        param.Value = sdho.Total;
		        param.DbType = System.Data.DbType.Double;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LJOURID:
		        param.Value = sdho.JournalID;
		        param.DbType = System.Data.DbType.Int32;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SCOMMENT:
		        param.Value = sdho.Comment;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.Comment.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SSHIPPER:
		        param.Value = sdho.Shipper;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.Shipper.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BQUOTE:
		        param.Value = sdho.IsQuote;
		        param.DbType = System.Data.DbType.Byte;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BIMPORT:
		        param.Value = sdho.IsImport;
		        param.DbType = System.Data.DbType.Byte;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LCURRNCYID:
		        param.Value = sdho.CurrencyId;
		        param.DbType = System.Data.DbType.Int32;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.DEXCHRATE:
		        param.Value = sdho.ExchangeRate;
		        param.DbType = System.Data.DbType.Double;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BETRAN:
		        param.Value = sdho.Etran;
		        param.DbType = System.Data.DbType.Byte;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BPREPAID:
		        param.Value = sdho.IsPrepaid;
		        param.DbType = System.Data.DbType.Byte;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LPAIDJOR:
		        param.Value = sdho.PaidJor;
		        param.DbType = System.Data.DbType.Int32;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.NPDTYPE:
		        param.Value = sdho.PaymentType;
		        param.DbType = System.Data.DbType.Int16;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SCRDNAME:
		        param.Value = sdho.CardName;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.CardName.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LACCTNUM:
		        param.Value = sdho.AccountNum;
		        param.DbType = System.Data.DbType.Int32;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LDEPID:
		        param.Value = sdho.DepartmentID;
		        param.DbType = System.Data.DbType.Int32;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LSOLDBY:
		        param.Value = sdho.SoldBy;
		        param.DbType = System.Data.DbType.Int32;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SZSOLDBY:
		        // Text column szSoldBy comes from SoldBy1, while integer column lSoldBy comes from
		        // SoldBy.
		        param.Value = sdho.SoldBy1;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.SoldBy1.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.SCHQNUM:
		        param.Value = sdho.ChqNum;
		        param.DbType = System.Data.DbType.String;
		        param.Size = sdho.ChqNum.Length;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BDSPROC:
		        param.Value = sdho.DSProc;
		        param.DbType = System.Data.DbType.Byte;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BCLEARED:
		        param.Value = sdho.Cleared;
		        param.DbType = System.Data.DbType.Byte;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LCHQID:
		        param.Value = sdho.ChequeID;
		        param.DbType = System.Data.DbType.Int32;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LINVLOCID:
		        param.Value = sdho.InvLocationID;
		        param.DbType = System.Data.DbType.Int32;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.BRMBPLST:
		        param.Value = sdho.IsRmBPLst;
		        param.DbType = System.Data.DbType.Byte;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LADDRID:
		        param.Value = sdho.AddrId;
		        param.DbType = System.Data.DbType.Int32;
		        break;
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.NLANGPREF:
		        param.Value = sdho.LanguagePref;
		        param.DbType = System.Data.DbType.Int16;
		        break;
            // --- Audit stamp ---
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.AuditStamp_Date:
		        // Audit-stamp parts are bound from the DHO's current AuditStamp, not from
		        // PrevAuditStamp.
		        param.Value = sdho.AuditStamp.Date;
                param.DbType = System.Data.DbType.DateTime;
                break;
            case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.AuditStamp_Time:
		        param.Value = sdho.AuditStamp.Time;
                param.DbType = System.Data.DbType.DateTime;
                break;
            case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.AuditStamp_UserId:
		        param.Value = sdho.AuditStamp.UserId;
                param.DbType = System.Data.DbType.String;
                // Same Size rule as the other strings: UserId must be non-null for its Length to
                // be read.
                param.Size = sdho.AuditStamp.UserId.Length;
                break;
            case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.AuditStamp_OrgId:
		        param.Value = sdho.AuditStamp.OrgId;
                param.DbType = System.Data.DbType.String;
                param.Size = sdho.AuditStamp.OrgId.Length;
                break;
            default:
		        // Any property outside the cases above, including one that ColumnNameFromEnum
		        // would map to null, stops here before a parameter is named or added.
		        throw new System.InvalidCastException("Unknown property given.");
            }
            // Applied after the switch so every case shares it; the caller chooses the name and
            // must use it in its SQL.
            param.ParameterName = parameterName;

            // The parameter is already part of the command when returned, so the caller must not
            // add it a second time.
            command.Parameters.Add(param);
            return param;

        }

        /// <summary>
        /// Only KeyInfo&lt;int&gt; keys are accepted, giving the single key column lId; any other
        /// key type is logged and rejected with ArgumentException.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key) {

            // Stays null only on the path that throws, so a successful call never returns null.
            string[] columns = null;

            if (key is KeyInfo<int>) {
                columns = new string[] { "lId" };
            } else {
                // Logged before throwing so the bad key type is recorded even if the caller
                // catches the exception.
                Log.Error(LogCategory.SystemRequirement, "Bad key type given for SalesOrder");

                throw new ArgumentException("Unknown key type", "key");
            }

            return columns;
        }

        /// <summary>
        /// Fills a SalesOrderDHO from one reader record, reading 52 columns in the exact order of
        /// SelectFieldsForGroup and advancing currentColumn by one per column. If currentColumn is
        /// 0 after the base call, lId comes from column 0, sASOrgId from column 51, and
        /// currentColumn is left at 52 for any caller reading further. Adding, removing or
        /// reordering a column here without the same change in SelectFieldsForGroup shifts every
        /// later value into the wrong property.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base class runs first and may consume columns of its own; the reads below start
            // wherever it leaves currentColumn.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
		    // Cast fails with InvalidCastException for any DHO other than a SalesOrderDHO.
		    SalesOrderDHO dho = (SalesOrderDHO)baseDHO;

		    // The group number is read as a SalesOrderProperty; only LID has a column layout.
		    switch ((Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty)groupNumber)
		    {
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LID:
		        // Each Get call's last argument is the fallback used for the property; integers
		        // fall back to 0, strings to String.Empty, flags to false and doubles to 0.0.
		        dho.ID = GetInt32(record, currentColumn++, 0);
		        dho.LedgerId = GetInt32(record, currentColumn++, 0);
		        dho.OrderNumber = GetString(record, currentColumn++, String.Empty);
		        dho.Name = GetString(record, currentColumn++, String.Empty);
		        dho.Address1 = GetString(record, currentColumn++, String.Empty);
		        dho.Address2 = GetString(record, currentColumn++, String.Empty);
		        dho.Address3 = GetString(record, currentColumn++, String.Empty);
		        dho.Address4 = GetString(record, currentColumn++, String.Empty);
		        dho.Address5 = GetString(record, currentColumn++, String.Empty);
		        dho.ShipToAddress1 = GetString(record, currentColumn++, String.Empty);
		        dho.ShipToAddress2 = GetString(record, currentColumn++, String.Empty);
		        dho.ShipToAddress3 = GetString(record, currentColumn++, String.Empty);
		        dho.ShipToAddress4 = GetString(record, currentColumn++, String.Empty);
		        dho.ShipToAddress5 = GetString(record, currentColumn++, String.Empty);
		        dho.ShipToAddress6 = GetString(record, currentColumn++, String.Empty);
		        // Dates use GetNullableDateTime with no fallback, so a missing date is kept as
		        // null rather than replaced by a default date.
		        dho.ShipDate = GetNullableDateTime(record, currentColumn++);
		        dho.OrderDate = GetNullableDateTime(record, currentColumn++);
		        // Byte flag columns are turned into booleans by GetBooleanByte, the reverse of the
		        // DbType.Byte binding used on insert and update.
		        dho.Printed = GetBooleanByte(record, currentColumn++, false);
		        dho.Emailed = GetBooleanByte(record, currentColumn++, false);
		        dho.User = GetString(record, currentColumn++, String.Empty);
		        dho.DiscountPercent = GetDouble(record, currentColumn++, 0.0d);
		        dho.DiscountDay = GetInt16(record, currentColumn++, 0);
		        dho.NetDay = GetInt16(record, currentColumn++, 0);
		        dho.Total = GetDouble(record, currentColumn++, 0.0d);
		        dho.JournalID = GetInt32(record, currentColumn++, 0);
		        dho.Comment = GetString(record, currentColumn++, String.Empty);
		        dho.Shipper = GetString(record, currentColumn++, String.Empty);
		        dho.IsQuote = GetBooleanByte(record, currentColumn++, false);
		        dho.IsImport = GetBooleanByte(record, currentColumn++, false);
		        dho.CurrencyId = GetInt32(record, currentColumn++, 0);
		        dho.ExchangeRate = GetDouble(record, currentColumn++, 0.0d);
		        dho.Etran = GetBooleanByte(record, currentColumn++, false);
		        dho.IsPrepaid = GetBooleanByte(record, currentColumn++, false);
		        dho.PaidJor = GetInt32(record, currentColumn++, 0);
		        dho.PaymentType = GetInt16(record, currentColumn++, 0);
		        dho.CardName = GetString(record, currentColumn++, String.Empty);
		        dho.AccountNum = GetInt32(record, currentColumn++, 0);
		        dho.DepartmentID = GetInt32(record, currentColumn++, 0);
		        dho.SoldBy = GetInt32(record, currentColumn++, 0);
		        // Text column szSoldBy goes to SoldBy1; the integer lSoldBy read just before goes
		        // to SoldBy.
		        dho.SoldBy1 = GetString(record, currentColumn++, String.Empty);
		        dho.ChqNum = GetString(record, currentColumn++, String.Empty);
		        dho.DSProc = GetBooleanByte(record, currentColumn++, false);
		        dho.Cleared = GetBooleanByte(record, currentColumn++, false);
		        dho.ChequeID = GetInt32(record, currentColumn++, 0);
		        dho.InvLocationID = GetInt32(record, currentColumn++, 0);
		        dho.IsRmBPLst = GetBooleanByte(record, currentColumn++, false);
		        dho.AddrId = GetInt32(record, currentColumn++, 0);
		        dho.LanguagePref = GetInt16(record, currentColumn++, 0);
                // The stored audit stamp is loaded last, matching the tail of the select list;
                // these four values later feed the stamp handling on write.
                dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                dho.AuditStamp.UserId = GetString(record, currentColumn++, String.Empty);
                dho.AuditStamp.OrgId = GetString(record, currentColumn++, String.Empty);
                // Set only after every property assignment above, so a freshly loaded order ends
                // up marked unchanged.
                dho.IsUnchanged = true;
		        break;
		    default:
		        // GetType().Name reports the runtime type, so a subclass using this code would
		        // name itself in the message.
		        throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
		    }
        }

        /// <summary>
        /// Returns the base fields followed by this group's 52 columns; the order here is the order
        /// FillDHOFromReader reads, and any other group number throws.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Whatever the base class selects comes first, which is why FillDHOFromReader calls
            // the base reader before its own reads.
            string fields = base.SelectFieldsForGroup (groupNumber);

            // A separator is added only when the base returned text; an empty or null base result
            // leaves no leading comma, while a base result "x" becomes "x, " before lId.
            if(fields != null && fields.Length > 0)
                fields += ", ";

		    switch((Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty)groupNumber)
		    {
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LID:
                // Verbatim string: its line breaks and indentation become part of the SQL as
                // whitespace between column names, which the database ignores.
                fields += @"lId, lCusId, sSONum, sName, sSoldTo1, sSoldTo2, sSoldTo3, sSoldTo4, sSoldTo5, sShipTo1, sShipTo2, 
                        sShipTo3, sShipTo4, sShipTo5, sShipTo6, dtShipDate, dtSODate, bPrinted, bEmailed, sUser, fDiscPer, nDiscDay, 
                        nNetDay, dTotal, lJourId, sComment, sShipper, bQuote, bImport, lCurrncyId, dExchRate, bEtran, bPrePaid, 
                        lPaidJor, nPdType, sCrdName, lAcctNum, lDepId, lSoldBy, szSoldBy, sChqNum, bDSProc, bCleared, lChqId, 
                        lInvLocId, bRmBPLst, lAddrId, nLangPref, dtASDate, tmASTime, sASUserId, sASOrgId";
                break;
		    default:
		        throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

            return fields;
        }

		/// <summary>
		/// Get the insert columns for all groups.
		/// </summary>
		/// <param name="columnNames">Insert columns accumulator.</param>
		/// <param name="paramStr">Value parameter accumulator.</param>
        protected override void GetInsertColumns(System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr)
		{
			// Base columns and placeholders go first in both builders, so this table's columns
			// follow them in the same relative order.
			base.GetInsertColumns(columnNames, paramStr);

			// The separator check looks only at columnNames but appends to both builders, keeping
			// the column list and the placeholder list in step.
			if(columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			// 52 columns, in the same order as the select list; each must have a matching
			// placeholder in the next line.
			columnNames.Append("lId, lCusId, sSONum, sName, sSoldTo1, sSoldTo2, sSoldTo3, sSoldTo4, sSoldTo5, sShipTo1, sShipTo2, sShipTo3, sShipTo4, sShipTo5, sShipTo6, dtShipDate, dtSODate, bPrinted, bEmailed, sUser, fDiscPer, nDiscDay, nNetDay, dTotal, lJourId, sComment, sShipper, bQuote, bImport, lCurrncyId, dExchRate, bEtran, bPrePaid, lPaidJor, nPdType, sCrdName, lAcctNum, lDepId, lSoldBy, szSoldBy, sChqNum, bDSProc, bCleared, lChqId, lInvLocId, bRmBPLst, lAddrId, nLangPref, dtASDate, tmASTime, sASUserId, sASOrgId");
			// Each placeholder is the column name prefixed with "?", and
			// AddInsertCommandParametersForDHO binds parameters under exactly these names.
			paramStr.Append("?lId, ?lCusId, ?sSONum, ?sName, ?sSoldTo1, ?sSoldTo2, ?sSoldTo3, ?sSoldTo4, ?sSoldTo5, ?sShipTo1, ?sShipTo2, ?sShipTo3, ?sShipTo4, ?sShipTo5, ?sShipTo6, ?dtShipDate, ?dtSODate, ?bPrinted, ?bEmailed, ?sUser, ?fDiscPer, ?nDiscDay, ?nNetDay, ?dTotal, ?lJourId, ?sComment, ?sShipper, ?bQuote, ?bImport, ?lCurrncyId, ?dExchRate, ?bEtran, ?bPrePaid, ?lPaidJor, ?nPdType, ?sCrdName, ?lAcctNum, ?lDepId, ?lSoldBy, ?szSoldBy, ?sChqNum, ?bDSProc, ?bCleared, ?lChqId, ?lInvLocId, ?bRmBPLst, ?lAddrId, ?nLangPref, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}

		/// <summary>
		/// Add insert parameters for all groups in the DHO.
		/// </summary>
		/// <param name="baseDHO">Data to write to the database.</param>
		/// <param name="command">Command with all the parameters.</param>
        /// <param name="dbOperation">Database operation context for maintaining state.</param>
        protected override void AddInsertCommandParametersForDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd)
		{
			// Base parameters are added first, mirroring GetInsertColumns where base columns come
			// first.
			base.AddInsertCommandParametersForDHO(baseDHO,command,dbOperation, isReusingCmd);

            // Cast fails with InvalidCastException for any other DHO type; the audit stamp is
            // advanced next so that the stamp values bound at the end are the advanced ones.
            SalesOrderDHO dho = (SalesOrderDHO)baseDHO;

            // Update audit stamp by one increment
            dho.AuditStamp.PreIncrement();

		    // One parameter per placeholder of GetInsertColumns, with the same name; isReusingCmd
		    // is passed unchanged to every AddParameter call.
		    EntityDLO.AddParameter(command, isReusingCmd, "?lId", System.Data.DbType.Int32, dho.ID);
		    EntityDLO.AddParameter(command, isReusingCmd, "?lCusId", System.Data.DbType.Int32, dho.LedgerId);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sSONum", System.Data.DbType.String, dho.OrderNumber);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sName", System.Data.DbType.String, dho.Name);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sSoldTo1", System.Data.DbType.String, dho.Address1);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sSoldTo2", System.Data.DbType.String, dho.Address2);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sSoldTo3", System.Data.DbType.String, dho.Address3);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sSoldTo4", System.Data.DbType.String, dho.Address4);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sSoldTo5", System.Data.DbType.String, dho.Address5);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo1", System.Data.DbType.String, dho.ShipToAddress1);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo2", System.Data.DbType.String, dho.ShipToAddress2);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo3", System.Data.DbType.String, dho.ShipToAddress3);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo4", System.Data.DbType.String, dho.ShipToAddress4);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo5", System.Data.DbType.String, dho.ShipToAddress5);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo6", System.Data.DbType.String, dho.ShipToAddress6);
            // Dates may be null after a load; they are passed on unchanged with DbType.DateTime.
            EntityDLO.AddParameter(command, isReusingCmd, "?dtShipDate", System.Data.DbType.DateTime, dho.ShipDate);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtSODate", System.Data.DbType.DateTime, dho.OrderDate);
            // Boolean flags are bound as DbType.Byte, as in AppendValueParameter.
            EntityDLO.AddParameter(command, isReusingCmd, "?bPrinted", System.Data.DbType.Byte, dho.Printed);
            EntityDLO.AddParameter(command, isReusingCmd, "?bEmailed", System.Data.DbType.Byte, dho.Emailed);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sUser", System.Data.DbType.String, dho.User);
		    EntityDLO.AddParameter(command, isReusingCmd, "?fDiscPer", System.Data.DbType.Double, dho.DiscountPercent);
		    EntityDLO.AddParameter(command, isReusingCmd, "?nDiscDay", System.Data.DbType.Int16, dho.DiscountDay);
		    EntityDLO.AddParameter(command, isReusingCmd, "?nNetDay", System.Data.DbType.Int16, dho.NetDay);
		    EntityDLO.AddParameter(command, isReusingCmd, "?dTotal", System.Data.DbType.Double, dho.Total);
		    EntityDLO.AddParameter(command, isReusingCmd, "?lJourId", System.Data.DbType.Int32, dho.JournalID);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sComment", System.Data.DbType.String, dho.Comment);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sShipper", System.Data.DbType.String, dho.Shipper);
            EntityDLO.AddParameter(command, isReusingCmd, "?bQuote", System.Data.DbType.Byte, dho.IsQuote);
            EntityDLO.AddParameter(command, isReusingCmd, "?bImport", System.Data.DbType.Byte, dho.IsImport);
		    EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId", System.Data.DbType.Int32, dho.CurrencyId);
		    EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", System.Data.DbType.Double, dho.ExchangeRate);
            EntityDLO.AddParameter(command, isReusingCmd, "?bEtran", System.Data.DbType.Byte, dho.Etran);
            EntityDLO.AddParameter(command, isReusingCmd, "?bPrePaid", System.Data.DbType.Byte, dho.IsPrepaid);
		    EntityDLO.AddParameter(command, isReusingCmd, "?lPaidJor", System.Data.DbType.Int32, dho.PaidJor);
		    EntityDLO.AddParameter(command, isReusingCmd, "?nPdType", System.Data.DbType.Int16, dho.PaymentType);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sCrdName", System.Data.DbType.String, dho.CardName);
		    EntityDLO.AddParameter(command, isReusingCmd, "?lAcctNum", System.Data.DbType.Int32, dho.AccountNum);
		    EntityDLO.AddParameter(command, isReusingCmd, "?lDepId", System.Data.DbType.Int32, dho.DepartmentID);
		    EntityDLO.AddParameter(command, isReusingCmd, "?lSoldBy", System.Data.DbType.Int32, dho.SoldBy);
		    // Text column szSoldBy takes SoldBy1; lSoldBy just above takes the integer SoldBy.
		    EntityDLO.AddParameter(command, isReusingCmd, "?szSoldBy", System.Data.DbType.String, dho.SoldBy1);
		    EntityDLO.AddParameter(command, isReusingCmd, "?sChqNum", System.Data.DbType.String, dho.ChqNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?bDSProc", System.Data.DbType.Byte, dho.DSProc);
            EntityDLO.AddParameter(command, isReusingCmd, "?bCleared", System.Data.DbType.Byte, dho.Cleared);
		    EntityDLO.AddParameter(command, isReusingCmd, "?lChqId", System.Data.DbType.Int32, dho.ChequeID);
		    EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId", System.Data.DbType.Int32, dho.InvLocationID);
            EntityDLO.AddParameter(command, isReusingCmd, "?bRmBPLst", System.Data.DbType.Byte, dho.IsRmBPLst);
		    EntityDLO.AddParameter(command, isReusingCmd, "?lAddrId", System.Data.DbType.Int32, dho.AddrId);
		    EntityDLO.AddParameter(command, isReusingCmd, "?nLangPref", System.Data.DbType.Int16, dho.LanguagePref);
            // These four read the stamp after PreIncrement above, so the new row is written with
            // the advanced stamp.
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", System.Data.DbType.DateTime, 
                dho.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", System.Data.DbType.DateTime, 
                dho.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", System.Data.DbType.String, 
                dho.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", System.Data.DbType.String, 
                dho.AuditStamp.OrgId);
		}

		/// <summary>
		/// Add update parameters for a given group in the DHO.
		/// </summary>
		/// <param name="groupNumber">Group to add.</param>
		/// <param name="baseDHO">Data to write to the database.</param>
		/// <param name="command">Command with all the parameters.</param>
		/// <param name="dbOperation">Database operation context for maintaining state.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd)
		{
			// Base parameters are added before this group's, so the command holds both sets.
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            // Cast fails with InvalidCastException for any DHO type other than SalesOrderDHO.
            SalesOrderDHO dho = (SalesOrderDHO)baseDHO;

            // Update audit stamp by one increment on the main group being written
            if (groupNumber == (int)SalesOrderProperty.LID)
                dho.AuditStamp.PreIncrement();

		    // Only the LID group is supported; for any other group the audit-stamp increment above
		    // is skipped and the default case throws.
		    switch((Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty)groupNumber)
		    {
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LID:
		        // Parameter names match the SET clause built by GetUpdateColumnsForGroup; the key
		        // value is bound here as ?lId for the SET, separately from ?WhlId used in the
		        // WHERE clause.
		        EntityDLO.AddParameter(command, isReusingCmd, "?lId", System.Data.DbType.Int32, dho.ID);
		        EntityDLO.AddParameter(command, isReusingCmd, "?lCusId", System.Data.DbType.Int32, dho.LedgerId);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sSONum", System.Data.DbType.String, dho.OrderNumber);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sName", System.Data.DbType.String, dho.Name);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sSoldTo1", System.Data.DbType.String, dho.Address1);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sSoldTo2", System.Data.DbType.String, dho.Address2);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sSoldTo3", System.Data.DbType.String, dho.Address3);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sSoldTo4", System.Data.DbType.String, dho.Address4);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sSoldTo5", System.Data.DbType.String, dho.Address5);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo1", System.Data.DbType.String, dho.ShipToAddress1);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo2", System.Data.DbType.String, dho.ShipToAddress2);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo3", System.Data.DbType.String, dho.ShipToAddress3);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo4", System.Data.DbType.String, dho.ShipToAddress4);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo5", System.Data.DbType.String, dho.ShipToAddress5);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo6", System.Data.DbType.String, dho.ShipToAddress6);
                EntityDLO.AddParameter(command, isReusingCmd, "?dtShipDate", System.Data.DbType.DateTime, dho.ShipDate);
                EntityDLO.AddParameter(command, isReusingCmd, "?dtSODate", System.Data.DbType.DateTime, dho.OrderDate);
                // Flags again use DbType.Byte so updated values have the same representation as
                // inserted ones.
                EntityDLO.AddParameter(command, isReusingCmd, "?bPrinted", System.Data.DbType.Byte, dho.Printed);
                EntityDLO.AddParameter(command, isReusingCmd, "?bEmailed", System.Data.DbType.Byte, dho.Emailed);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sUser", System.Data.DbType.String, dho.User);
		        EntityDLO.AddParameter(command, isReusingCmd, "?fDiscPer", System.Data.DbType.Double, dho.DiscountPercent);
		        EntityDLO.AddParameter(command, isReusingCmd, "?nDiscDay", System.Data.DbType.Int16, dho.DiscountDay);
		        EntityDLO.AddParameter(command, isReusingCmd, "?nNetDay", System.Data.DbType.Int16, dho.NetDay);
		        EntityDLO.AddParameter(command, isReusingCmd, "?dTotal", System.Data.DbType.Double, dho.Total);
		        EntityDLO.AddParameter(command, isReusingCmd, "?lJourId", System.Data.DbType.Int32, dho.JournalID);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sComment", System.Data.DbType.String, dho.Comment);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sShipper", System.Data.DbType.String, dho.Shipper);
                EntityDLO.AddParameter(command, isReusingCmd, "?bQuote", System.Data.DbType.Byte, dho.IsQuote);
                EntityDLO.AddParameter(command, isReusingCmd, "?bImport", System.Data.DbType.Byte, dho.IsImport);
		        EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId", System.Data.DbType.Int32, dho.CurrencyId);
		        EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", System.Data.DbType.Double, dho.ExchangeRate);
                EntityDLO.AddParameter(command, isReusingCmd, "?bEtran", System.Data.DbType.Byte, dho.Etran);
                EntityDLO.AddParameter(command, isReusingCmd, "?bPrePaid", System.Data.DbType.Byte, dho.IsPrepaid);
		        EntityDLO.AddParameter(command, isReusingCmd, "?lPaidJor", System.Data.DbType.Int32, dho.PaidJor);
		        EntityDLO.AddParameter(command, isReusingCmd, "?nPdType", System.Data.DbType.Int16, dho.PaymentType);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sCrdName", System.Data.DbType.String, dho.CardName);
		        EntityDLO.AddParameter(command, isReusingCmd, "?lAcctNum", System.Data.DbType.Int32, dho.AccountNum);
		        EntityDLO.AddParameter(command, isReusingCmd, "?lDepId", System.Data.DbType.Int32, dho.DepartmentID);
		        EntityDLO.AddParameter(command, isReusingCmd, "?lSoldBy", System.Data.DbType.Int32, dho.SoldBy);
		        EntityDLO.AddParameter(command, isReusingCmd, "?szSoldBy", System.Data.DbType.String, dho.SoldBy1);
		        EntityDLO.AddParameter(command, isReusingCmd, "?sChqNum", System.Data.DbType.String, dho.ChqNum);
                EntityDLO.AddParameter(command, isReusingCmd, "?bDSProc", System.Data.DbType.Byte, dho.DSProc);
                EntityDLO.AddParameter(command, isReusingCmd, "?bCleared", System.Data.DbType.Byte, dho.Cleared);
		        EntityDLO.AddParameter(command, isReusingCmd, "?lChqId", System.Data.DbType.Int32, dho.ChequeID);
		        EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId", System.Data.DbType.Int32, dho.InvLocationID);
                EntityDLO.AddParameter(command, isReusingCmd, "?bRmBPLst", System.Data.DbType.Byte, dho.IsRmBPLst);
		        EntityDLO.AddParameter(command, isReusingCmd, "?lAddrId", System.Data.DbType.Int32, dho.AddrId);
		        EntityDLO.AddParameter(command, isReusingCmd, "?nLangPref", System.Data.DbType.Int16, dho.LanguagePref);
                // New stamp values, advanced by PreIncrement above, are written into the row by
                // the SET clause.
                EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", System.Data.DbType.DateTime, 
                    dho.AuditStamp.Date);
                EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", System.Data.DbType.DateTime, 
                    dho.AuditStamp.Time);
                EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", System.Data.DbType.String, 
                    dho.AuditStamp.UserId);
                EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", System.Data.DbType.String, 
                    dho.AuditStamp.OrgId);
		        break;
		    default:
		        // Same message format as the other group switches.
		        throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
		    }
        }

        /// <summary>
        /// Binds the parameters referenced by GetWhereClause: the key and the four parts of
        /// AuditStamp.PrevAuditStamp. Unlike the other group methods it does not look at
        /// groupNumber, so these five parameters are added for every group it is called with.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Base WHERE parameters go first, matching GetWhereClause, which puts the base clause
            // first.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            // Cast fails with InvalidCastException for any DHO type other than SalesOrderDHO.
            SalesOrderDHO dho = (SalesOrderDHO)baseDHO;

            // Find record where unchanged.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", System.Data.DbType.Int32, dho.ID);
            // The "Wh" prefix keeps these names apart from the SET parameters ?lId, ?dtASDate and
            // so on, which sit in the same update command with different values.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", System.Data.DbType.DateTime, 
                dho.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", System.Data.DbType.DateTime, 
                dho.AuditStamp.PrevAuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", System.Data.DbType.String, 
                dho.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", System.Data.DbType.String, 
                dho.AuditStamp.PrevAuditStamp.OrgId);
        }

		/// <summary>
		/// Get the update columns for the given groups.
		/// </summary>
		/// <param name="groupNumber">Requested group of columns for update.</param>
		/// <returns>String with the group's set clause.</returns>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
            // Base SET text comes first, followed by a separator only when it is non-empty.
            string columns = base.GetUpdateColumnsForGroup(groupNumber);

            // A null or empty base result adds no comma, so the clause starts directly with lId.
            if(columns != null && columns.Length > 0)
                columns += ", ";

		    // Group number is read as a SalesOrderProperty; only LID has a SET clause.
		    switch((Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty)groupNumber)
		    {
		    case Sage.Simply.DataTypes.PropertyEnums.SalesOrderProperty.LID:
		        // All 52 columns are assigned, including lId itself and the four audit-stamp
		        // columns; each placeholder must be bound by AddUpdateCommandParametersForDHO
		        // under the same name.
		        columns += "lId = ?lId, lCusId = ?lCusId, sSONum = ?sSONum, sName = ?sName, sSoldTo1 = ?sSoldTo1, sSoldTo2 = ?sSoldTo2, sSoldTo3 = ?sSoldTo3, sSoldTo4 = ?sSoldTo4, sSoldTo5 = ?sSoldTo5, sShipTo1 = ?sShipTo1, sShipTo2 = ?sShipTo2, sShipTo3 = ?sShipTo3, sShipTo4 = ?sShipTo4, sShipTo5 = ?sShipTo5, sShipTo6 = ?sShipTo6, dtShipDate = ?dtShipDate, dtSODate = ?dtSODate, bPrinted = ?bPrinted, bEmailed = ?bEmailed, sUser = ?sUser, fDiscPer = ?fDiscPer, nDiscDay = ?nDiscDay, nNetDay = ?nNetDay, dTotal = ?dTotal, lJourId = ?lJourId, sComment = ?sComment, sShipper = ?sShipper, bQuote = ?bQuote, bImport = ?bImport, lCurrncyId = ?lCurrncyId, dExchRate = ?dExchRate, bEtran = ?bEtran, bPrePaid = ?bPrePaid, lPaidJor = ?lPaidJor, nPdType = ?nPdType, sCrdName = ?sCrdName, lAcctNum = ?lAcctNum, lDepId = ?lDepId, lSoldBy = ?lSoldBy, szSoldBy = ?szSoldBy, sChqNum = ?sChqNum, bDSProc = ?bDSProc, bCleared = ?bCleared, lChqId = ?lChqId, lInvLocId = ?lInvLocId, bRmBPLst = ?bRmBPLst, lAddrId = ?lAddrId, nLangPref = ?nLangPref, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                break;
		    default:
		        // Same message format as the other group switches.
		        throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

            return columns;
        }

        /// <summary>
        /// Returns the row filter for updates: the key match plus one test per audit-stamp part,
        /// combined with any base clause.
        /// </summary>
        protected override string GetWhereClause() 
        {
            // Null or empty from the base means this table's condition is used on its own.
            string whereClause = base.GetWhereClause();

            // A stored date matches when TIMESTAMPDIFF in whole days is 0, so values 23 hours
            // apart match and 25 hours apart do not; time matches to the whole second. Each stamp
            // test also passes when the stored column is NULL. If a ?Wh parameter is null, its
            // comparison yields NULL in SQL, so that test passes only for a stored NULL.
            string whereField = 
                "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";


            // With a base clause "a = 1" the result is "(a = 1) AND (lId = ?WhlId AND ...)"; the
            // parentheses keep each part's AND/OR grouping intact.
            if (whereClause == null || whereClause.Length == 0)
                whereClause = whereField;
            else
                whereClause = string.Format("({0}) AND ({1})", whereClause, whereField);

            return whereClause;
        }
        #endregion

        /// <summary>
        /// The constructor is protected, so code outside this class and its subclasses obtains the
        /// object here; every read returns the same instance once it exists.
        /// </summary>
        public static SalesOrderDLO Instance
        {
            get
            {
                // Created on the first read only; later reads skip construction and return the
                // stored instance.
                if (s_DLO == null)
                    s_DLO = new SalesOrderDLO();

                return s_DLO;
            }

        }

    }
}
