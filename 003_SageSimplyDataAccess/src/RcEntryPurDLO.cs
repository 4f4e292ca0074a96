using System;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Participates in the Entity Layer providing Simply database connectivity for the RcEntryPur entity.
	/// </summary>
	public class RcEntryPurDLO: SimplyDLO
	{
		#region Constructors

		/// <summary>
		/// Protected constructor to prevent instantiation. Cached instance should be used instead.
		/// </summary>
		protected RcEntryPurDLO()
		{
		}

		#endregion

		#region Base Overriden Methods

		/// <summary>
		/// Returns true if the entity has an AuditStamp column
		/// </summary>
		public override bool HasAuditStamp
		{
			// Returning true makes the base class treat the four audit columns as part of every
			// row. The concurrency check in GetWhereClause depends on them.
			get { return true; }
		}

		/// <summary>
		/// Gets the table in the industry database that stores the information for the RcEntryPur.
		/// </summary> 
		public override string TableName
		{
			get { return "tRCPur"; }
		}

		/// <summary>
		/// Gets the column name(s) in the industry database table that make up the primary key for the RcEntryPur.
		/// </summary> 
		public override string PrimaryKeyColumnNames
		{
			get { return "lId"; }
		}

		/// <summary>
		/// Gets the column name(s) in the industry database table that stores the revision date
		/// and revision time or other fields associated with a RcEntryPur.
		/// </summary>
		/// <returns>Column names for revision date and time and any other revision fields associated with a RcEntryPur.</returns>
		public override string RevisionColumnNames
		{
			// These are the same four audit columns that GetWhereClause compares against the
			// previous stamp.
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
		}

		/// <summary>
		/// Creates a strongly-typed RcEntryPurDHO to be filled from the data store.
		/// </summary>
		/// <returns>A strongly-typed RcEntryPurDHO from the data access layer.</returns>
		public override EntityDHO CreateDHO()
		{
			return new RcEntryPurDHO();
		}

        /// <summary>
        /// Gets a key object from the passed in reader starting in column 0
        /// </summary>
        /// <param name="reader">The reader from which to get the key.</param>
        /// <returns>The key object.</returns>
        /// <remarks>The column order in the reader must correspond with the primary key column order.</remarks>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
			// This reads column 0 only, so the key column must come first in the reader. A NULL
			// key becomes 0.
			int id = GetInt32(reader, 0, 0);

			return new KeyInfo<int>(id);
        }

		/// <summary>
		/// Assigns a pregenerated ID to the dho
		/// </summary>
		/// <param name="dho">The DataHolderObject to be updated with the pregenerated ID.</param>
		/// <param name="nextID">The next ID that was pregenerated</param>
		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			RcEntryPurDHO rcEntryPurDHO = (RcEntryPurDHO) dho;

            // The pregenerated ID is written onto the entry before insert, so the ?lId parameter
            // carries it.
            rcEntryPurDHO.ID = nextID;

            return;
        }

		#endregion

		#region Protected Methods

		/// <summary>
		/// Gets the database column name for the given RcEntryPur property.
		/// </summary>
		/// <returns>The column name, or null if the property has no column.</returns>
		protected override string ColumnNameFromEnum(System.Enum value)
		{
			string columnName = null;

			// Any property not listed here gives null, which the caller reads as having no column.
			switch((RcEntryPurProperty)value)
			{
				case RcEntryPurProperty.ID:
					columnName = "lId";
					break;
				case RcEntryPurProperty.NextDue:
					columnName = "dtNextDue";
					break;
				case RcEntryPurProperty.RcEntryName:
					columnName = "sRCName";
					break;
				case RcEntryPurProperty.LastPosted:
					columnName = "dtLastPost";
					break;
				case RcEntryPurProperty.EndOfMonth:
					columnName = "bEndMonth";
					break;
				case RcEntryPurProperty.Frequency:
					columnName = "nFrequency";
					break;
				case RcEntryPurProperty.VenId:
					columnName = "lVenId";
					break;
				case RcEntryPurProperty.Contact:
					columnName = "sContact";
					break;
				case RcEntryPurProperty.Address1:
					columnName = "sAddress1";
					break;
				case RcEntryPurProperty.Address2:
					columnName = "sAddress2";
					break;
				case RcEntryPurProperty.Address3:
					columnName = "sAddress3";
					break;
				case RcEntryPurProperty.Address4:
					columnName = "sAddress4";
					break;
				case RcEntryPurProperty.ShipTo1:
					columnName = "sShipTo1";
					break;
				case RcEntryPurProperty.ShipTo2:
					columnName = "sShipTo2";
					break;
				case RcEntryPurProperty.ShipTo3:
					columnName = "sShipTo3";
					break;
				case RcEntryPurProperty.ShipTo4:
					columnName = "sShipTo4";
					break;
				case RcEntryPurProperty.ShipTo5:
					columnName = "sShipTo5";
					break;
				case RcEntryPurProperty.ShipTo6:
					columnName = "sShipTo6";
					break;
				case RcEntryPurProperty.CashPur:
					columnName = "bCashPur";
					break;
				case RcEntryPurProperty.OneTime:
					columnName = "bOneTime";
					break;
				case RcEntryPurProperty.PO:
					columnName = "bPO";
					break;
				case RcEntryPurProperty.Quote:
					columnName = "bQuote";
					break;
				case RcEntryPurProperty.PdByCash:
					columnName = "bPdByCash";
					break;
				case RcEntryPurProperty.PdByCC:
					columnName = "bPdByCC";
					break;
				case RcEntryPurProperty.DiscPer:
					columnName = "fDiscPer";
					break;
				case RcEntryPurProperty.DiscDay:
					columnName = "nDiscDay";
					break;
				case RcEntryPurProperty.NetDay:
					columnName = "nNetDay";
					break;
				case RcEntryPurProperty.DiscAmt:
					columnName = "dDiscAmt";
					break;
				case RcEntryPurProperty.Shipper:
					columnName = "sShipper";
					break;
				case RcEntryPurProperty.CCName:
					columnName = "sCCName";
					break;
				case RcEntryPurProperty.UseFCurr:
					columnName = "bUseFCurr";
					break;
				case RcEntryPurProperty.CurrncyId:
					columnName = "lCurrncyId";
					break;
				case RcEntryPurProperty.ExchRate:
					columnName = "dExchRate";
					break;
				case RcEntryPurProperty.BankActId:
					columnName = "lBankActId";
					break;
				case RcEntryPurProperty.OneTmName:
					columnName = "sOneTmName";
					break;
				case RcEntryPurProperty.StoreDuty:
					columnName = "bStoreDuty";
					break;
				case RcEntryPurProperty.BankDptId:
					columnName = "lBankDptId";
					break;
				case RcEntryPurProperty.AlocToAll:
					columnName = "bAlocToAll";
					break;
				case RcEntryPurProperty.InvLocId:
					columnName = "lInvLocId";
					break;
				case RcEntryPurProperty.TmplType:
					columnName = "nTmplType";
					break;
				case RcEntryPurProperty.LangPref:
					columnName = "nLangPref";
					break;
				case RcEntryPurProperty.tDate:
					columnName = "dtASDate";
					break;
				case RcEntryPurProperty.tTime:
					columnName = "tmASTime";
					break;
				case RcEntryPurProperty.userId:
					columnName = "sASUserId";
					break;
				case RcEntryPurProperty.orgId:
					columnName = "sASOrgId";
					break;
			}
			
			return columnName;
		}

        /// <summary>
        /// Add a parameter to the command object for the given properties.
        /// </summary>
        /// <param name="command">The command object to add the parameter to.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="sortOrder"><see cref="PropertySortOrder"/> whose property selects the value to add.</param>
		/// <param name="dho">The data holder object to add the parameter from.</param>
		/// <returns>The parameter added to the command.</returns>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
			RcEntryPurDHO rcEntryPurDHO = (RcEntryPurDHO) dho;

            IDbDataParameter dataParameter = command.CreateParameter();

            switch((RcEntryPurProperty)sortOrder.Property)
            {
				case RcEntryPurProperty.ID:
					dataParameter.Value = rcEntryPurDHO.ID;
					dataParameter.DbType = DbType.Int32;
					break;
				case RcEntryPurProperty.NextDue:
					dataParameter.Value = rcEntryPurDHO.NextDue;
					dataParameter.DbType = DbType.DateTime;
					break;
				case RcEntryPurProperty.RcEntryName:
					dataParameter.Value = rcEntryPurDHO.RcEntryName;
					dataParameter.DbType = DbType.String;
					// Size is taken from the string's current length, so a null value throws here
					// rather than binding a NULL. An empty string gives a size of 0.
					dataParameter.Size = rcEntryPurDHO.RcEntryName.Length;
					break;
				case RcEntryPurProperty.LastPosted:
					dataParameter.Value = rcEntryPurDHO.LastPosted;
					dataParameter.DbType = DbType.DateTime;
					break;
				case RcEntryPurProperty.EndOfMonth:
					dataParameter.Value = rcEntryPurDHO.EndOfMonth;
					dataParameter.DbType = DbType.Byte;
					break;
				case RcEntryPurProperty.Frequency:
					dataParameter.Value = rcEntryPurDHO.Frequency;
					dataParameter.DbType = DbType.Int16;
					break;
				case RcEntryPurProperty.VenId:
					dataParameter.Value = rcEntryPurDHO.VenId;
					dataParameter.DbType = DbType.Int32;
					break;
				case RcEntryPurProperty.Contact:
					dataParameter.Value = rcEntryPurDHO.Contact;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.Contact.Length;
					break;
				case RcEntryPurProperty.Address1:
					dataParameter.Value = rcEntryPurDHO.Address1;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.Address1.Length;
					break;
				case RcEntryPurProperty.Address2:
					dataParameter.Value = rcEntryPurDHO.Address2;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.Address2.Length;
					break;
				case RcEntryPurProperty.Address3:
					dataParameter.Value = rcEntryPurDHO.Address3;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.Address3.Length;
					break;
				case RcEntryPurProperty.Address4:
					dataParameter.Value = rcEntryPurDHO.Address4;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.Address4.Length;
					break;
				case RcEntryPurProperty.ShipTo1:
					dataParameter.Value = rcEntryPurDHO.ShipTo1;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.ShipTo1.Length;
					break;
				case RcEntryPurProperty.ShipTo2:
					dataParameter.Value = rcEntryPurDHO.ShipTo2;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.ShipTo2.Length;
					break;
				case RcEntryPurProperty.ShipTo3:
					dataParameter.Value = rcEntryPurDHO.ShipTo3;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.ShipTo3.Length;
					break;
				case RcEntryPurProperty.ShipTo4:
					dataParameter.Value = rcEntryPurDHO.ShipTo4;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.ShipTo4.Length;
					break;
				case RcEntryPurProperty.ShipTo5:
					dataParameter.Value = rcEntryPurDHO.ShipTo5;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.ShipTo5.Length;
					break;
				case RcEntryPurProperty.ShipTo6:
					dataParameter.Value = rcEntryPurDHO.ShipTo6;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.ShipTo6.Length;
					break;
				case RcEntryPurProperty.CashPur:
					dataParameter.Value = rcEntryPurDHO.CashPur;
					dataParameter.DbType = DbType.Byte;
					break;
				case RcEntryPurProperty.OneTime:
					dataParameter.Value = rcEntryPurDHO.OneTime;
					dataParameter.DbType = DbType.Byte;
					break;
				case RcEntryPurProperty.PO:
					dataParameter.Value = rcEntryPurDHO.PO;
					dataParameter.DbType = DbType.Byte;
					break;
				case RcEntryPurProperty.Quote:
					dataParameter.Value = rcEntryPurDHO.Quote;
					dataParameter.DbType = DbType.Byte;
					break;
				case RcEntryPurProperty.PdByCash:
					dataParameter.Value = rcEntryPurDHO.PdByCash;
					dataParameter.DbType = DbType.Byte;
					break;
				case RcEntryPurProperty.PdByCC:
					dataParameter.Value = rcEntryPurDHO.PdByCC;
					dataParameter.DbType = DbType.Byte;
					break;
				case RcEntryPurProperty.DiscPer:
					dataParameter.Value = rcEntryPurDHO.DiscPer;
					dataParameter.DbType = DbType.Double;
					break;
				case RcEntryPurProperty.DiscDay:
					dataParameter.Value = rcEntryPurDHO.DiscDay;
					dataParameter.DbType = DbType.Int16;
					break;
				case RcEntryPurProperty.NetDay:
					dataParameter.Value = rcEntryPurDHO.NetDay;
					dataParameter.DbType = DbType.Int16;
					break;
				case RcEntryPurProperty.DiscAmt:
					dataParameter.Value = rcEntryPurDHO.DiscAmt;
					dataParameter.DbType = DbType.Double;
					break;
				case RcEntryPurProperty.Shipper:
					dataParameter.Value = rcEntryPurDHO.Shipper;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.Shipper.Length;
					break;
				case RcEntryPurProperty.CCName:
					dataParameter.Value = rcEntryPurDHO.CCName;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.CCName.Length;
					break;
				case RcEntryPurProperty.UseFCurr:
					dataParameter.Value = rcEntryPurDHO.UseFCurr;
					dataParameter.DbType = DbType.Byte;
					break;
				case RcEntryPurProperty.CurrncyId:
					dataParameter.Value = rcEntryPurDHO.CurrncyId;
					dataParameter.DbType = DbType.Int32;
					break;
				case RcEntryPurProperty.ExchRate:
					dataParameter.Value = rcEntryPurDHO.ExchRate;
					dataParameter.DbType = DbType.Double;
					break;
				case RcEntryPurProperty.BankActId:
					dataParameter.Value = rcEntryPurDHO.BankActId;
					dataParameter.DbType = DbType.Int32;
					break;
				case RcEntryPurProperty.OneTmName:
					dataParameter.Value = rcEntryPurDHO.OneTmName;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.OneTmName.Length;
					break;
				case RcEntryPurProperty.StoreDuty:
					dataParameter.Value = rcEntryPurDHO.StoreDuty;
					dataParameter.DbType = DbType.Byte;
					break;
				case RcEntryPurProperty.BankDptId:
					dataParameter.Value = rcEntryPurDHO.BankDptId;
					dataParameter.DbType = DbType.Int32;
					break;
				case RcEntryPurProperty.AlocToAll:
					dataParameter.Value = rcEntryPurDHO.AlocToAll;
					dataParameter.DbType = DbType.Byte;
					break;
				case RcEntryPurProperty.InvLocId:
					dataParameter.Value = rcEntryPurDHO.InvLocId;
					dataParameter.DbType = DbType.Int32;
					break;
				case RcEntryPurProperty.TmplType:
					dataParameter.Value = rcEntryPurDHO.TmplType;
					dataParameter.DbType = DbType.Int16;
					break;
				case RcEntryPurProperty.LangPref:
					dataParameter.Value = rcEntryPurDHO.LangPref;
					dataParameter.DbType = DbType.Int16;
					break;
                case RcEntryPurProperty.tDate:
                    // The audit stamp fields are read from AuditStamp and not from properties on
                    // the entry itself.
                    dataParameter.Value = rcEntryPurDHO.AuditStamp.Date;
                    dataParameter.DbType = DbType.DateTime;
					break;
				case RcEntryPurProperty.tTime:
					dataParameter.Value = rcEntryPurDHO.AuditStamp.Time;
					dataParameter.DbType = DbType.DateTime;
					break;
				case RcEntryPurProperty.userId:
					dataParameter.Value = rcEntryPurDHO.AuditStamp.UserId;
					dataParameter.DbType = DbType.String;
					// Like the other string cases, this needs a non-null audit user id, because
					// its length sets the size.
					dataParameter.Size = rcEntryPurDHO.AuditStamp.UserId.Length;
					break;
				case RcEntryPurProperty.orgId:
					dataParameter.Value = rcEntryPurDHO.AuditStamp.OrgId;
					dataParameter.DbType = DbType.String;
					dataParameter.Size = rcEntryPurDHO.AuditStamp.OrgId.Length;
					break;
                default:
                    // Every property mapped in ColumnNameFromEnum needs a case here. A property
                    // without one throws instead of being bound.
                    throw new InvalidCastException("Unknown property given.");
            }

			dataParameter.ParameterName = parameterName;

            command.Parameters.Add(dataParameter);

			return dataParameter;
        }

		/// <summary>
		/// Gets the column names that make up the given key.
		/// </summary>
		/// <param name="key">The key whose type to find the column names for.</param>
		/// <returns>The comma delimited column names.</returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] keyNames = null;

			// Only int keys are accepted, matching the single int primary key lId. Any other key
			// type is logged and then rejected.
			if (key is KeyInfo<int>)
			{
				keyNames = new string[] { "lId" };
			}
			else
			{
				Log.Error(LogCategory.Database, "Bad key type given for RcEntryPur");

				throw new ArgumentException("Unknown key type", "key");
			}

			return keyNames;
		}

        /// <summary>
        /// Fill dho from record reader, using the groupNumber to determine what fields to pull from the reader.  
        /// </summary>
        /// <param name="groupNumber">There is a 1-to-1 relationship between a group number and reader object.</param>
        /// <param name="record">The reader to pull the column data from.</param>
        /// <param name="baseDHO">The data holder object to to fill the data of</param>
        /// <param name="currentColumn">The column index of the reader to retrieve the data for the specific group.</param>
        /// <remarks>
        /// This method must be overriden in any class that introduces new groups.
        /// </remarks>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			RcEntryPurDHO rcEntryPurDHO = (RcEntryPurDHO) baseDHO;

			switch(groupNumber)
			{
				case 0:
        // Each read moves currentColumn forward by one, so these reads must keep exactly the
        // column order of SelectFieldsForGroup. Inserting or reordering a column in one place
        // without the other shifts every field after it. When the base class has filled its own
        // columns first, currentColumn already points past them.
        rcEntryPurDHO.ID = GetInt32(record, currentColumn++, 0);
				// A NULL date stays null here, while NULL strings, numbers and flags fall back to
				// the defaults given in each call.
				rcEntryPurDHO.NextDue = GetNullableDateTime(record, currentColumn++);
				rcEntryPurDHO.RcEntryName = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.LastPosted = GetNullableDateTime(record, currentColumn++);
				rcEntryPurDHO.EndOfMonth = GetBooleanByte(record, currentColumn++, false);
				rcEntryPurDHO.Frequency = (RC_FREQUENCY_TYPES) GetInt16(record, currentColumn++);
				rcEntryPurDHO.VenId = GetInt32(record, currentColumn++, 0);
				rcEntryPurDHO.Contact = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.Address1 = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.Address2 = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.Address3 = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.Address4 = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.ShipTo1 = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.ShipTo2 = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.ShipTo3 = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.ShipTo4 = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.ShipTo5 = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.ShipTo6 = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.CashPur = GetBooleanByte(record, currentColumn++, false);
				rcEntryPurDHO.OneTime = GetBooleanByte(record, currentColumn++, false);
				rcEntryPurDHO.PO = GetBooleanByte(record, currentColumn++, false);
				rcEntryPurDHO.Quote = GetBooleanByte(record, currentColumn++, false);
				rcEntryPurDHO.PdByCash = GetBooleanByte(record, currentColumn++, false);
				rcEntryPurDHO.PdByCC = GetBooleanByte(record, currentColumn++, false);
				rcEntryPurDHO.DiscPer = GetDouble(record, currentColumn++, 0.0);
				rcEntryPurDHO.DiscDay = GetInt16(record, currentColumn++, 0);
				rcEntryPurDHO.NetDay = GetInt16(record, currentColumn++, 0);
				rcEntryPurDHO.DiscAmt = GetDouble(record, currentColumn++, 0.0);
				rcEntryPurDHO.Shipper = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.CCName = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.UseFCurr = GetBooleanByte(record, currentColumn++, false);
				rcEntryPurDHO.CurrncyId = GetInt32(record, currentColumn++, 0);
				rcEntryPurDHO.ExchRate = GetDouble(record, currentColumn++, 0.0);
				rcEntryPurDHO.BankActId = GetInt32(record, currentColumn++, 0);
				rcEntryPurDHO.OneTmName = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.StoreDuty = GetBooleanByte(record, currentColumn++, false);
				rcEntryPurDHO.BankDptId = GetInt32(record, currentColumn++, 0);
				rcEntryPurDHO.AlocToAll = GetBooleanByte(record, currentColumn++, false);
				rcEntryPurDHO.InvLocId = GetInt32(record, currentColumn++, 0);
				rcEntryPurDHO.TmplType = GetInt16(record, currentColumn++, 0);
				rcEntryPurDHO.LangPref = GetInt16(record, currentColumn++, 0);
				rcEntryPurDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
				rcEntryPurDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
				rcEntryPurDHO.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
				rcEntryPurDHO.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);

            // The entry is marked unchanged only after every column, audit stamp included, has
            // been loaded, so filling it from the reader does not count as an edit.
            rcEntryPurDHO.IsUnchanged = true;
					break;
				default:
					// Only group 0 exists for this entity. Any other group number is a caller
					// error, not something to skip.
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}


        /// <summary>
        /// Build the select fields for a given group, using this class to determine all the fields.  
        /// 
        /// In this particular version we assume that all queries and inserts use the 
        /// same order of columns.
        /// </summary>
		/// <param name="groupNumber">There is a 1-to-1 relationship between a group number and a parameter object.</param>
		/// <remarks>
		/// Derived classes should override this method if they have added new groups.
		/// </remarks>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
            string selectStmt = base.SelectFieldsForGroup(groupNumber);

			// The separator is added only when the base class returned columns, so the list never
			// starts with a comma.
			if (selectStmt != null  && selectStmt.Length > 0)
			{
				// we need to add this only if the base has returned a value to append onto.
				selectStmt += ", ";
			}

			switch(groupNumber)
			{
				case 0:
                    // This column list, the insert lists, the update list and the reads in
                    // FillDHOFromReader must all stay in step. A column added to one of them must
                    // be added to all of them.
                    selectStmt += @"lId, dtNextDue, sRCName, dtLastPost, bEndMonth, nFrequency, lVenId, sContact, sAddress1, sAddress2, sAddress3, 
                        sAddress4, sShipTo1, sShipTo2, sShipTo3, sShipTo4, sShipTo5, sShipTo6, bCashPur, bOneTime, bPO, bQuote, 
                        bPdByCash, bPdByCC, fDiscPer, nDiscDay, nNetDay, dDiscAmt, sShipper, sCCName, bUseFCurr, lCurrncyId, dExchRate, 
                        lBankActId, sOneTmName, bStoreDuty, lBankDptId, bAlocToAll, lInvLocId, nTmplType, nLangPref, dtASDate, tmASTime, sASUserId, 
                        sASOrgId";
                        break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}

			return selectStmt;
		}

        /// <summary>
        /// Gets the comma delimited columns names and paramStr for an Insert as both a column and value.
        /// </summary>
        /// <param name="columnNames">Comma-delimited column names that are to be inserted into for Insert command object</param>
        /// <param name="paramStr">Comma-delimited parameter names for the VALUES portion of an Insert statement</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);

			// The separator goes on both builders together, so the column list and the value list
			// stay the same length.
			if (columnNames.Length > 0)
			{
				// we need to add this only if the base has already added entries.
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

            // This list and the parameter list on the next line pair up by position. The nth
            // column takes the nth parameter, so both must change together.
            columnNames.Append("lId, dtNextDue, sRCName, dtLastPost, bEndMonth, nFrequency, lVenId, sContact, sAddress1, sAddress2, sAddress3, sAddress4, sShipTo1, sShipTo2, sShipTo3, sShipTo4, sShipTo5, sShipTo6, bCashPur, bOneTime, bPO, bQuote, bPdByCash, bPdByCC, fDiscPer, nDiscDay, nNetDay, dDiscAmt, sShipper, sCCName, bUseFCurr, lCurrncyId, dExchRate, lBankActId, sOneTmName, bStoreDuty, lBankDptId, bAlocToAll, lInvLocId, nTmplType, nLangPref, dtASDate, tmASTime, sASUserId, sASOrgId");
            // Each ?name here must match a name bound in AddInsertCommandParametersForDHO.
            paramStr.Append("?lId, ?dtNextDue, ?sRCName, ?dtLastPost, ?bEndMonth, ?nFrequency, ?lVenId, ?sContact, ?sAddress1, ?sAddress2, ?sAddress3, ?sAddress4, ?sShipTo1, ?sShipTo2, ?sShipTo3, ?sShipTo4, ?sShipTo5, ?sShipTo6, ?bCashPur, ?bOneTime, ?bPO, ?bQuote, ?bPdByCash, ?bPdByCC, ?fDiscPer, ?nDiscDay, ?nNetDay, ?dDiscAmt, ?sShipper, ?sCCName, ?bUseFCurr, ?lCurrncyId, ?dExchRate, ?lBankActId, ?sOneTmName, ?bStoreDuty, ?lBankDptId, ?bAlocToAll, ?lInvLocId, ?nTmplType, ?nLangPref, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}
		
        /// <summary>
        /// 	Add the command object parameters for the dho and this DLO.
        /// </summary>
        /// 
        /// <param name="baseDHO">Data holder object to pull the data from to add the parameter.</param>
        /// <param name="command">Command to add the parameter to.</param>
        /// <param name="dbOperation">Indicates what the dho will be used to perform.</param>
		/// <param name="isReusingCmd">True to reuse current command object.</param>
		/// <remarks>
		/// Derived classes should override this method if they have added new parameters
		/// to the insert or added new DHOs to the DLO.  When overriding this method the
		/// derived class should call the base class implementation to add the groups base
		/// parameters if applicable.
		/// </remarks>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			RcEntryPurDHO rcEntryPurDHO = (RcEntryPurDHO) baseDHO;

			// Update audit data
			rcEntryPurDHO.AuditStamp.PreIncrement();
			
            // Group: Default
			EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, rcEntryPurDHO.ID);
			EntityDLO.AddParameter(command, isReusingCmd, "?dtNextDue", DbType.DateTime, rcEntryPurDHO.NextDue);
			EntityDLO.AddParameter(command, isReusingCmd, "?sRCName", DbType.String, rcEntryPurDHO.RcEntryName);
			EntityDLO.AddParameter(command, isReusingCmd, "?dtLastPost", DbType.DateTime, rcEntryPurDHO.LastPosted);
			EntityDLO.AddParameter(command, isReusingCmd, "?bEndMonth", DbType.Byte, rcEntryPurDHO.EndOfMonth);
			// The frequency enum is cast to short so the value bound matches the Int16 type given
			// for the parameter.
			EntityDLO.AddParameter(command, isReusingCmd, "?nFrequency", DbType.Int16, (short)rcEntryPurDHO.Frequency);
			EntityDLO.AddParameter(command, isReusingCmd, "?lVenId", DbType.Int32, rcEntryPurDHO.VenId);
			EntityDLO.AddParameter(command, isReusingCmd, "?sContact", DbType.String, rcEntryPurDHO.Contact);
			EntityDLO.AddParameter(command, isReusingCmd, "?sAddress1", DbType.String, rcEntryPurDHO.Address1);
			EntityDLO.AddParameter(command, isReusingCmd, "?sAddress2", DbType.String, rcEntryPurDHO.Address2);
			EntityDLO.AddParameter(command, isReusingCmd, "?sAddress3", DbType.String, rcEntryPurDHO.Address3);
			EntityDLO.AddParameter(command, isReusingCmd, "?sAddress4", DbType.String, rcEntryPurDHO.Address4);
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo1", DbType.String, rcEntryPurDHO.ShipTo1);
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo2", DbType.String, rcEntryPurDHO.ShipTo2);
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo3", DbType.String, rcEntryPurDHO.ShipTo3);
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo4", DbType.String, rcEntryPurDHO.ShipTo4);
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo5", DbType.String, rcEntryPurDHO.ShipTo5);
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo6", DbType.String, rcEntryPurDHO.ShipTo6);
			EntityDLO.AddParameter(command, isReusingCmd, "?bCashPur", DbType.Byte, rcEntryPurDHO.CashPur);
			EntityDLO.AddParameter(command, isReusingCmd, "?bOneTime", DbType.Byte, rcEntryPurDHO.OneTime);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPO", DbType.Byte, rcEntryPurDHO.PO);
			EntityDLO.AddParameter(command, isReusingCmd, "?bQuote", DbType.Byte, rcEntryPurDHO.Quote);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPdByCash", DbType.Byte, rcEntryPurDHO.PdByCash);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPdByCC", DbType.Byte, rcEntryPurDHO.PdByCC);
			EntityDLO.AddParameter(command, isReusingCmd, "?fDiscPer", DbType.Double, rcEntryPurDHO.DiscPer);
			EntityDLO.AddParameter(command, isReusingCmd, "?nDiscDay", DbType.Int16, rcEntryPurDHO.DiscDay);
			EntityDLO.AddParameter(command, isReusingCmd, "?nNetDay", DbType.Int16, rcEntryPurDHO.NetDay);
			EntityDLO.AddParameter(command, isReusingCmd, "?dDiscAmt", DbType.Double, rcEntryPurDHO.DiscAmt);
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipper", DbType.String, rcEntryPurDHO.Shipper);
			EntityDLO.AddParameter(command, isReusingCmd, "?sCCName", DbType.String, rcEntryPurDHO.CCName);
			EntityDLO.AddParameter(command, isReusingCmd, "?bUseFCurr", DbType.Byte, rcEntryPurDHO.UseFCurr);
			EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, rcEntryPurDHO.CurrncyId);
			EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, rcEntryPurDHO.ExchRate);
			EntityDLO.AddParameter(command, isReusingCmd, "?lBankActId", DbType.Int32, rcEntryPurDHO.BankActId);
			EntityDLO.AddParameter(command, isReusingCmd, "?sOneTmName", DbType.String, rcEntryPurDHO.OneTmName);
			EntityDLO.AddParameter(command, isReusingCmd, "?bStoreDuty", DbType.Byte, rcEntryPurDHO.StoreDuty);
			EntityDLO.AddParameter(command, isReusingCmd, "?lBankDptId", DbType.Int32, rcEntryPurDHO.BankDptId);
			EntityDLO.AddParameter(command, isReusingCmd, "?bAlocToAll", DbType.Byte, rcEntryPurDHO.AlocToAll);
			EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, rcEntryPurDHO.InvLocId);
			EntityDLO.AddParameter(command, isReusingCmd, "?nTmplType", DbType.Int16, rcEntryPurDHO.TmplType);
			EntityDLO.AddParameter(command, isReusingCmd, "?nLangPref", DbType.Int16, rcEntryPurDHO.LangPref);
			EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, rcEntryPurDHO.AuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, rcEntryPurDHO.AuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, rcEntryPurDHO.AuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, rcEntryPurDHO.AuditStamp.OrgId);
		}

        /// <summary>
        /// 	Add the command object parameters for the dho and this DLO.
        /// </summary>
        /// 
        /// <param name="groupNumber">Indicates which group of parameters to add to the update command</param>
        /// <param name="baseDHO">Data holder object to pull the data from to add the parameter.</param>
        /// <param name="command">Command to add the parameter to.</param>
        /// <param name="dbOperation">Indicates what the dho will be used to perform.</param>
		/// <param name="isReusingCmd">True to reuse current command object.</param>
		/// <remarks>
		/// Derived classes should override this method if they have added new parameters
		/// to the update or added new DHOs to the DLO.  When overriding this method the
		/// derived class should call the base class implementation to add the groups base
		/// parameters if applicable.
		/// </remarks>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			RcEntryPurDHO rcEntryPurDHO = (RcEntryPurDHO) baseDHO;

			// The stamp is moved forward only for group 0, the one group this class writes. Any
			// other group number throws below, after the stamp has already been left untouched.
			if (groupNumber == 0)
			{
				// Update audit data
				rcEntryPurDHO.AuditStamp.PreIncrement();
			}

			switch(groupNumber)
			{
				case 0:
		            // Group: Default
					EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, rcEntryPurDHO.ID);
					EntityDLO.AddParameter(command, isReusingCmd, "?dtNextDue", DbType.DateTime, rcEntryPurDHO.NextDue);
					EntityDLO.AddParameter(command, isReusingCmd, "?sRCName", DbType.String, rcEntryPurDHO.RcEntryName);
					EntityDLO.AddParameter(command, isReusingCmd, "?dtLastPost", DbType.DateTime, rcEntryPurDHO.LastPosted);
					EntityDLO.AddParameter(command, isReusingCmd, "?bEndMonth", DbType.Byte, rcEntryPurDHO.EndOfMonth);
					// The frequency enum is cast to short so the value bound matches the Int16
					// type given for the parameter.
					EntityDLO.AddParameter(command, isReusingCmd, "?nFrequency", DbType.Int16, (short)rcEntryPurDHO.Frequency);
					EntityDLO.AddParameter(command, isReusingCmd, "?lVenId", DbType.Int32, rcEntryPurDHO.VenId);
					EntityDLO.AddParameter(command, isReusingCmd, "?sContact", DbType.String, rcEntryPurDHO.Contact);
					EntityDLO.AddParameter(command, isReusingCmd, "?sAddress1", DbType.String, rcEntryPurDHO.Address1);
					EntityDLO.AddParameter(command, isReusingCmd, "?sAddress2", DbType.String, rcEntryPurDHO.Address2);
					EntityDLO.AddParameter(command, isReusingCmd, "?sAddress3", DbType.String, rcEntryPurDHO.Address3);
					EntityDLO.AddParameter(command, isReusingCmd, "?sAddress4", DbType.String, rcEntryPurDHO.Address4);
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo1", DbType.String, rcEntryPurDHO.ShipTo1);
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo2", DbType.String, rcEntryPurDHO.ShipTo2);
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo3", DbType.String, rcEntryPurDHO.ShipTo3);
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo4", DbType.String, rcEntryPurDHO.ShipTo4);
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo5", DbType.String, rcEntryPurDHO.ShipTo5);
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipTo6", DbType.String, rcEntryPurDHO.ShipTo6);
					EntityDLO.AddParameter(command, isReusingCmd, "?bCashPur", DbType.Byte, rcEntryPurDHO.CashPur);
					EntityDLO.AddParameter(command, isReusingCmd, "?bOneTime", DbType.Byte, rcEntryPurDHO.OneTime);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPO", DbType.Byte, rcEntryPurDHO.PO);
					EntityDLO.AddParameter(command, isReusingCmd, "?bQuote", DbType.Byte, rcEntryPurDHO.Quote);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPdByCash", DbType.Byte, rcEntryPurDHO.PdByCash);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPdByCC", DbType.Byte, rcEntryPurDHO.PdByCC);
					EntityDLO.AddParameter(command, isReusingCmd, "?fDiscPer", DbType.Double, rcEntryPurDHO.DiscPer);
					EntityDLO.AddParameter(command, isReusingCmd, "?nDiscDay", DbType.Int16, rcEntryPurDHO.DiscDay);
					EntityDLO.AddParameter(command, isReusingCmd, "?nNetDay", DbType.Int16, rcEntryPurDHO.NetDay);
					EntityDLO.AddParameter(command, isReusingCmd, "?dDiscAmt", DbType.Double, rcEntryPurDHO.DiscAmt);
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipper", DbType.String, rcEntryPurDHO.Shipper);
					EntityDLO.AddParameter(command, isReusingCmd, "?sCCName", DbType.String, rcEntryPurDHO.CCName);
					EntityDLO.AddParameter(command, isReusingCmd, "?bUseFCurr", DbType.Byte, rcEntryPurDHO.UseFCurr);
					EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, rcEntryPurDHO.CurrncyId);
					EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, rcEntryPurDHO.ExchRate);
					EntityDLO.AddParameter(command, isReusingCmd, "?lBankActId", DbType.Int32, rcEntryPurDHO.BankActId);
					EntityDLO.AddParameter(command, isReusingCmd, "?sOneTmName", DbType.String, rcEntryPurDHO.OneTmName);
					EntityDLO.AddParameter(command, isReusingCmd, "?bStoreDuty", DbType.Byte, rcEntryPurDHO.StoreDuty);
					EntityDLO.AddParameter(command, isReusingCmd, "?lBankDptId", DbType.Int32, rcEntryPurDHO.BankDptId);
					EntityDLO.AddParameter(command, isReusingCmd, "?bAlocToAll", DbType.Byte, rcEntryPurDHO.AlocToAll);
					EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, rcEntryPurDHO.InvLocId);
					EntityDLO.AddParameter(command, isReusingCmd, "?nTmplType", DbType.Int16, rcEntryPurDHO.TmplType);
					EntityDLO.AddParameter(command, isReusingCmd, "?nLangPref", DbType.Int16, rcEntryPurDHO.LangPref);
					EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, rcEntryPurDHO.AuditStamp.Date);
					EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, rcEntryPurDHO.AuditStamp.Time);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, rcEntryPurDHO.AuditStamp.UserId);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, rcEntryPurDHO.AuditStamp.OrgId);
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}
        
		/// <summary>
        /// 	Add the where clause parameters for the dho and this DLO.
        /// </summary>
        /// 
        /// <param name="groupNumber">Indicates which group of parameters to add to the update command</param>
        /// <param name="baseDHO">Data holder object to pull the data from to add the parameter.</param>
        /// <param name="command">Command to add the parameter to.</param>
        /// <param name="dbOperation">Indicates what the dho will be used to perform.</param>
		/// <param name="isReusingCmd">True to reuse current command object.</param>
		/// <remarks>
		/// Derived classes should override this method if they have added new parameters
		/// to the update or added new DHOs to the DLO.  When overriding this method the
		/// derived class should call the base class implementation to add the groups base
		/// parameters if applicable.
		/// </remarks>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			RcEntryPurDHO rcEntryPurDHO = (RcEntryPurDHO) baseDHO;

            // These names must match the ?Wh placeholders in GetWhereClause exactly, or the where
            // clause has nothing bound to it.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, rcEntryPurDHO.ID);
			// The where parameters use the previous stamp, not the current one. Insert and update
			// move the current stamp forward before binding the new values, so only the previous
			// stamp still holds what was read from the row.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, rcEntryPurDHO.AuditStamp.PrevAuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, rcEntryPurDHO.AuditStamp.PrevAuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, rcEntryPurDHO.AuditStamp.PrevAuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, rcEntryPurDHO.AuditStamp.PrevAuditStamp.OrgId);
		}

        /// <summary>
        /// Gets the delimited set of update columns for a given group number.
        /// Is called repeatedly for each group the dho is a part of to build the parameter listing.
        /// </summary>
        /// <param name="groupNumber">The group number to get the columns for.</param>
        /// <returns>A set of comma delimited column names with the associated command parameters.</returns>
		/// <remarks>
		/// Derived classes should override this method if they have added new groups.
		/// </remarks>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string updateStmt = base.GetUpdateColumnsForGroup(groupNumber);

			// The separator is added only when the base class returned assignments, so the SET
			// list never starts with a comma.
			if (updateStmt != null  && updateStmt.Length > 0)
			{
				// we need to add this only if the base has returned a value to append onto.
				updateStmt += ", ";
			}

			switch(groupNumber)
			{
				case 0:
					// Each ?name here must match a name bound in AddUpdateCommandParametersForDHO
					// for group 0.
					updateStmt += @"lId = ?lId, dtNextDue = ?dtNextDue, sRCName = ?sRCName, dtLastPost = ?dtLastPost, bEndMonth = ?bEndMonth, nFrequency = ?nFrequency, lVenId = ?lVenId, sContact = ?sContact, sAddress1 = ?sAddress1, sAddress2 = ?sAddress2, sAddress3 = ?sAddress3, sAddress4 = ?sAddress4, sShipTo1 = ?sShipTo1, sShipTo2 = ?sShipTo2, sShipTo3 = ?sShipTo3, sShipTo4 = ?sShipTo4, sShipTo5 = ?sShipTo5, sShipTo6 = ?sShipTo6, bCashPur = ?bCashPur, bOneTime = ?bOneTime, bPO = ?bPO, bQuote = ?bQuote, bPdByCash = ?bPdByCash, bPdByCC = ?bPdByCC, fDiscPer = ?fDiscPer, nDiscDay = ?nDiscDay, nNetDay = ?nNetDay, dDiscAmt = ?dDiscAmt, sShipper = ?sShipper, sCCName = ?sCCName, bUseFCurr = ?bUseFCurr, lCurrncyId = ?lCurrncyId, dExchRate = ?dExchRate, lBankActId = ?lBankActId, sOneTmName = ?sOneTmName, bStoreDuty = ?bStoreDuty, lBankDptId = ?lBankDptId, bAlocToAll = ?bAlocToAll, lInvLocId = ?lInvLocId, nTmplType = ?nTmplType, nLangPref = ?nLangPref, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}

			return updateStmt;
		}

		/// <summary>
		/// Builds the where clause matching the key and the previous audit stamp.
		/// </summary>
		/// <returns>The where clause without a where.</returns>
		protected override string GetWhereClause()
		{
			string whereString = base.GetWhereClause();
			// Optimistic concurrency check: the update matches only if the row still carries the
			// audit stamp that was read, so a row changed by someone else since then matches
			// nothing and the stale update is rejected. The date is compared to the day and the
			// time to the second, so a stored value that differs only below that precision still
			// counts as a match. A NULL stamp column always passes, which lets rows that were
			// never stamped be updated.
			string localWhereString = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

			if (whereString == null || whereString.Length == 0)
			{
				whereString = localWhereString;
			}
			else
			{
				// Both clauses are wrapped in parentheses so that an OR inside either one cannot
				// bind across the AND that joins them.
				whereString = string.Format("({0}) AND ({1})", whereString, localWhereString);
			}

			return whereString;
		}

		#endregion

        #region Public Properties

		/// <summary>
		/// Gets the instance of this class to use
		/// </summary>
		public static RcEntryPurDLO Instance
		{
			get
			{
				// The instance is created lazily without any locking, so two threads that arrive
				// first at the same time can each build one. The class holds no instance fields,
				// so either instance behaves the same.
				if (s_DLO == null)
				{
					s_DLO = new RcEntryPurDLO();
				}

				return s_DLO;
			}
		}

        #endregion

		#region Private Members

		private static RcEntryPurDLO s_DLO;

		#endregion
	}
}
