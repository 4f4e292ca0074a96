/*
 * Maps rows of the account table to AccountDHO objects and back for a generic entity data-layer
 * base class. It supplies the table, key and audit-stamp column names, the SELECT, INSERT and
 * UPDATE column text, and binds entity values to named parameters prefixed with "?". Reading goes
 * through SelectFieldsForGroup and FillDHOFromReader, which must list the same 52 columns in the
 * same order because values are read by ordinal. Writing pairs SQL text with parameters:
 * GetInsertColumns with AddInsertCommandParametersForDHO, and GetUpdateColumnsForGroup plus
 * GetWhereClause with AddUpdateCommandParametersForDHO and AddUpdateWhereParametersForDHO, matched
 * by parameter name. An update only matches a row whose stored audit stamp agrees with the
 * entity's previous stamp, which gives an optimistic concurrency check. Only column group 0 is
 * supported, and one shared instance is reached through Instance.
 */
using System;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary> This type encapsulates read and write access to a data store. </summary>
	public class AccountDLO : SimplyDLO
	{
		/// <summary> Default Constructor </summary>
		protected AccountDLO(): base() {}
		
		/// <summary> Singleton Instance</summary>
		private static AccountDLO s_DLO = null;
				
		/// <summary> This DLO supports an IAuditable implementation. </summary>
		public override bool HasAuditStamp
		{
			// Always true for this table; the four audit-stamp columns named in
			// RevisionColumnNames are read, written and checked on update.
			get{return true;}
		}
			
		/// <summary> Database Table Name </summary>
		public override string TableName
		{
			get{return "tAccount";}
		}
		
		/// <summary> Primary Key Column Name(s) </summary>
		public override string PrimaryKeyColumnNames
		{
			// Single-column key; ColumnNameFromEnum maps AccountProperty.ID to this same column,
			// and LookupKeyColumnNames returns it for a KeyInfo<int> key.
			get{return "lIntrnalId";}
		}
		
		/// <summary> Revision Column Name </summary>
		public override string RevisionColumnNames
		{
			// These four columns make up the audit stamp; the WHERE clause built in GetWhereClause
			// compares each of them against the entity's previous stamp.
			get {return "dtASDate, tmASTime, sASUserId, sASOrgId";}
		}
		
		/// <summary>
		/// Gives the base class an empty entity of the concrete type, which every method below then
		/// casts its EntityDHO argument to.
		/// </summary>
		public override EntityDHO CreateDHO()
		{
			return new AccountDHO();
		}
		
		/// <summary>
		/// Reads ordinal 0 of the record as an Int32 and wraps it in an int key, so the record
		/// handed in must carry the internal id at ordinal 0.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			int primaryKey = EntityDLO.GetInt32(reader, 0);
			return new KeyInfo<int>(primaryKey);
		}

		/// <summary>
		/// The cast throws InvalidCastException if any other DHO type is passed in.
		/// </summary>
		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			AccountDHO theEntity = (AccountDHO)dho;
			
			// ID is the property mapped to the lIntrnalId primary key column, so the next id
			// supplied by the caller becomes the row's key on insert.
			theEntity.ID = nextID;
		}
						
		/// <summary>
		/// Translates an AccountProperty value into its database column name; any value not listed
		/// leaves propertyName null, and casting a value from another enum type throws
		/// InvalidCastException.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string propertyName = null;
			AccountProperty theProp = (AccountProperty) value;
			
			switch (theProp)
			{
				case AccountProperty.AcctClass:		propertyName = "nAcctClass";	break;
				case AccountProperty.AcctMapId:		propertyName = "lAcctMapId";  break;
				case AccountProperty.AcctNotes:		propertyName = "sAcctNotes";  break;
				// AcctNum maps to lId, the column LookupKeyColumnNames uses for an account-number
				// key; it is a different column from BankAcctNumber, which maps to sAcctNum.
				case AccountProperty.AcctNum:		propertyName = "lId";  break;
				case AccountProperty.BankAccountType:		propertyName = "nAcctType";  break;
				case AccountProperty.Allocate:		propertyName = "bAllocate";  break;
				case AccountProperty.AuditStamp_Date:		propertyName = "dtASDate";  break;
				case AccountProperty.AuditStamp_Time:		propertyName = "tmASTime";  break;
				case AccountProperty.AuditStamp_UserId:		propertyName = "sASUserId";  break;
				case AccountProperty.AuditStamp_OrgId:		propertyName = "sASOrgId";  break;
				case AccountProperty.BankAcctNumber:		propertyName = "sAcctNum";  break;
				case AccountProperty.BankName:		propertyName = "sBankName";  break;
				case AccountProperty.OnLineBankingURL:		propertyName = "sBnkingURL";  break;
				case AccountProperty.BankSelect:		propertyName = "nBnkSelect";  break;
				case AccountProperty.BranchName:		propertyName = "sBrnchName";  break;
				case AccountProperty.BRSetOStd:		propertyName = "bBRSetOStd";  break;
				case AccountProperty.CompId:		propertyName = "lCompId";  break;
				case AccountProperty.Credit:		propertyName = "bCredit";  break;
				case AccountProperty.Currency:		propertyName = "lCurrncyId";  break;
				case AccountProperty.DisplayNotes:		propertyName = "bDispNotes";  break;
				case AccountProperty.DoBRec:		propertyName = "bDoBRec";  break;
				case AccountProperty.DoBudget:		propertyName = "bDoBudget";  break;
				case AccountProperty.NextDSNum:		propertyName = "lDSNum";  break;
				case AccountProperty.FrgnCurrentBalance:		propertyName = "dForYtc";  break;
				case AccountProperty.FrgnCurrentBalanceLY:		propertyName = "dForYtcLY";  break;
				case AccountProperty.FrgnStartBalance:		propertyName = "dForYts";  break;
				case AccountProperty.FrgnStartBalanceLY:		propertyName = "dForYtsLY";  break;
				case AccountProperty.Func:		propertyName = "cFunc";  break;
				case AccountProperty.GifiCode:		propertyName = "sGifiCode";  break;
				// ID and AcctNum are two separate columns: ID is the internal primary key,
				// lIntrnalId, while AcctNum is lId.
				case AccountProperty.ID:		propertyName = "lIntrnalId";  break;
				case AccountProperty.Inactive:		propertyName = "bInactive";  break;
				case AccountProperty.InvBld:		propertyName = "bInvBld";  break;
				case AccountProperty.Invent:		propertyName = "bInvent";  break;
				case AccountProperty.Name:		propertyName = "sName";  break;
				case AccountProperty.NameAlt:		propertyName = "sNameAlt";  break;
				case AccountProperty.NextChequeNum:		propertyName = "lNxtPayChk";  break;
				case AccountProperty.NxtPrlChk:		propertyName = "lNxtPrlChk";  break;
				case AccountProperty.ChequeDateFormatPayment:		propertyName = "nPmtDtFmt";  break;
				case AccountProperty.ChequeDateFormatPayroll:		propertyName = "nPrlDtFmt";  break;
				case AccountProperty.ReadyBR:		propertyName = "bReadyBR";  break;
				case AccountProperty.SamePmtPrlCheque:		propertyName = "bSmPmtPrl";  break;
				case AccountProperty.Suppress:		propertyName = "bSuppress";  break;
				case AccountProperty.BankTransitNumber:		propertyName = "sTranNum";  break;
				case AccountProperty.Used:		propertyName = "bUsed";  break;
				case AccountProperty.UsedLY:		propertyName = "bUsedLY";  break;
				case AccountProperty.UseOnLineBanking:		propertyName = "bUseOLB";  break;
				case AccountProperty.WageExp:		propertyName = "bWageExp";  break;
				case AccountProperty.BankWebSite:		propertyName = "sWebSite";  break;
				case AccountProperty.CurrentBalance:		propertyName = "dYtc";  break;
				case AccountProperty.CurrentBalanceLY:		propertyName = "dYtcLY";  break;
				case AccountProperty.StartBalance:		propertyName = "dYts";  break;
				case AccountProperty.StartBalanceLY:		propertyName = "dYtsLY";  break;
			}
			// Returns null for a property with no case above, so a caller receives no column name
			// rather than an exception.
			return propertyName;
		}

		/// <summary>
		/// Builds one command parameter for the property named in sortOrder, taking its value from
		/// the entity and choosing a DbType that matches the column, then adds it to the command
		/// under parameterName and returns it.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			AccountDHO theEntity = (AccountDHO)dho;
			IDbDataParameter theParam = command.CreateParameter();
			// Only sortOrder.Property is used here; the sort direction it also carries plays no
			// part in building the parameter.
			AccountProperty theProp = (AccountProperty) sortOrder.Property;
			
			switch (theProp)
			{
				case AccountProperty.AcctClass:
				{
					theParam.Value = theEntity.AcctClass;
					theParam.DbType = DbType.Int16;
				}
				break;
				case AccountProperty.AcctMapId:
				{
					theParam.Value = theEntity.AcctMapId;
					theParam.DbType = DbType.Int32;
				}
				break;
				case AccountProperty.AcctNotes:
				{
					// For string columns Size is set to the current string length, so a value of
					// "Cash" gives a parameter of Size 4.
					theParam.Value = theEntity.AcctNotes;
					theParam.DbType = DbType.String;
					theParam.Size = theEntity.AcctNotes.Length;
				}
				break;
				case AccountProperty.AcctNum:
				{
					theParam.Value = theEntity.AcctNum;
					theParam.DbType = DbType.Int32;
				}
				break;
				case AccountProperty.BankAccountType:
				{
					theParam.Value = theEntity.BankAccountType;
					theParam.DbType = DbType.Int16;
				}
				break;
				case AccountProperty.Allocate:
				{
					theParam.Value = theEntity.Allocate;
					// Flag properties are sent as Byte, matching FillDHOFromReader, which reads
					// these columns back with GetBooleanByte.
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.AuditStamp_Date:
				{
					// Date and Time both go out as DateTime; they are separate columns, and
					// GetWhereClause compares them at day and second precision respectively.
					theParam.Value = theEntity.AuditStamp.Date;
					theParam.DbType = DbType.DateTime;
				}
				break;
				case AccountProperty.AuditStamp_Time:
				{
					theParam.Value = theEntity.AuditStamp.Time;
					theParam.DbType = DbType.DateTime;
				}
				break;
				case AccountProperty.AuditStamp_UserId:
				{
					theParam.Value = theEntity.AuditStamp.UserId;
					theParam.DbType = DbType.String;
					theParam.Size = theEntity.AuditStamp.UserId.Length;
				}
				break;
				case AccountProperty.AuditStamp_OrgId:
				{
					theParam.Value = theEntity.AuditStamp.OrgId;
					theParam.DbType = DbType.String;
					theParam.Size = theEntity.AuditStamp.OrgId.Length;
				}
				break;
				case AccountProperty.BankAcctNumber:
				{
					theParam.Value = theEntity.BankAcctNumber;
					theParam.DbType = DbType.String;
					theParam.Size = theEntity.BankAcctNumber.Length;
				}
				break;
				case AccountProperty.BankName:
				{
					theParam.Value = theEntity.BankName;
					theParam.DbType = DbType.String;
					theParam.Size = theEntity.BankName.Length;
				}
				break;
				case AccountProperty.OnLineBankingURL:
				{
					theParam.Value = theEntity.OnLineBankingURL;
					theParam.DbType = DbType.String;
					theParam.Size = theEntity.OnLineBankingURL.Length;
				}
				break;
				case AccountProperty.BankSelect:
				{
					theParam.Value = theEntity.BankSelect;
					theParam.DbType = DbType.Int16;
				}
				break;
				case AccountProperty.BranchName:
				{
					theParam.Value = theEntity.BranchName;
					theParam.DbType = DbType.String;
					theParam.Size = theEntity.BranchName.Length;
				}
				break;
				case AccountProperty.BRSetOStd:
				{
					theParam.Value = theEntity.BRSetOStd;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.CompId:
				{
					theParam.Value = theEntity.CompId;
					theParam.DbType = DbType.Int32;
				}
				break;
				case AccountProperty.Credit:
				{
					theParam.Value = theEntity.Credit;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.Currency:
				{
					theParam.Value = theEntity.Currency;
					theParam.DbType = DbType.Int32;
				}
				break;
				case AccountProperty.DisplayNotes:
				{
					theParam.Value = theEntity.DisplayNotes;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.DoBRec:
				{
					theParam.Value = theEntity.DoBRec;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.DoBudget:
				{
					theParam.Value = theEntity.DoBudget;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.NextDSNum:
				{
					theParam.Value = theEntity.NextDSNum;
					theParam.DbType = DbType.Int32;
				}
				break;
				case AccountProperty.FrgnCurrentBalance:
				{
					theParam.Value = theEntity.FrgnCurrentBalance;
					theParam.DbType = DbType.Double;
				}
				break;
				case AccountProperty.FrgnCurrentBalanceLY:
				{
					theParam.Value = theEntity.FrgnCurrentBalanceLY;
					theParam.DbType = DbType.Double;
				}
				break;
				case AccountProperty.FrgnStartBalance:
				{
					theParam.Value = theEntity.FrgnStartBalance;
					theParam.DbType = DbType.Double;
				}
				break;
				case AccountProperty.FrgnStartBalanceLY:
				{
					theParam.Value = theEntity.FrgnStartBalanceLY;
					theParam.DbType = DbType.Double;
				}
				break;
				case AccountProperty.Func:
				{
					theParam.Value = theEntity.Func;
					theParam.DbType = DbType.String;
					theParam.Size = theEntity.Func.Length;
				}
				break;
				case AccountProperty.GifiCode:
				{
					theParam.Value = theEntity.GifiCode;
					theParam.DbType = DbType.String;
					theParam.Size = theEntity.GifiCode.Length;
				}
				break;
				case AccountProperty.ID:
				{
					theParam.Value = theEntity.ID;
					theParam.DbType = DbType.Int32;
				}
				break;
				case AccountProperty.Inactive:
				{
					theParam.Value = theEntity.Inactive;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.InvBld:
				{
					theParam.Value = theEntity.InvBld;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.Invent:
				{
					theParam.Value = theEntity.Invent;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.Name:
				{
					theParam.Value = theEntity.Name;
					theParam.DbType = DbType.String;
					theParam.Size = theEntity.Name.Length;
				}
				break;
				case AccountProperty.NameAlt:
				{
					theParam.Value = theEntity.NameAlt;
					theParam.DbType = DbType.String;
					theParam.Size = theEntity.NameAlt.Length;
				}
				break;
				case AccountProperty.NextChequeNum:
				{
					theParam.Value = theEntity.NextChequeNum;
					theParam.DbType = DbType.Int32;
				}
				break;
				case AccountProperty.NxtPrlChk:
				{
					theParam.Value = theEntity.NxtPrlChk;
					theParam.DbType = DbType.Int32;
				}
				break;
				case AccountProperty.ChequeDateFormatPayment:
				{
					theParam.Value = theEntity.ChequeDateFormatPayment;
					theParam.DbType = DbType.Int16;
				}
				break;
				case AccountProperty.ChequeDateFormatPayroll:
				{
					theParam.Value = theEntity.ChequeDateFormatPayroll;
					theParam.DbType = DbType.Int16;
				}
				break;
				case AccountProperty.ReadyBR:
				{
					theParam.Value = theEntity.ReadyBR;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.SamePmtPrlCheque:
				{
					theParam.Value = theEntity.SamePmtPrlCheque;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.Suppress:
				{
					theParam.Value = theEntity.Suppress;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.BankTransitNumber:
				{
					theParam.Value = theEntity.BankTransitNumber;
					theParam.DbType = DbType.String;
					theParam.Size = theEntity.BankTransitNumber.Length;
				}
				break;
				case AccountProperty.Used:
				{
					theParam.Value = theEntity.Used;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.UsedLY:
				{
					theParam.Value = theEntity.UsedLY;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.UseOnLineBanking:
				{
					theParam.Value = theEntity.UseOnLineBanking;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.WageExp:
				{
					theParam.Value = theEntity.WageExp;
					theParam.DbType = DbType.Byte;
				}
				break;
				case AccountProperty.BankWebSite:
				{
					theParam.Value = theEntity.BankWebSite;
					theParam.DbType = DbType.String;
					theParam.Size = theEntity.BankWebSite.Length;
				}
				break;
				case AccountProperty.CurrentBalance:
				{
					theParam.Value = theEntity.CurrentBalance;
					theParam.DbType = DbType.Double;
				}
				break;
				case AccountProperty.CurrentBalanceLY:
				{
					theParam.Value = theEntity.CurrentBalanceLY;
					theParam.DbType = DbType.Double;
				}
				break;
				case AccountProperty.StartBalance:
				{
					theParam.Value = theEntity.StartBalance;
					theParam.DbType = DbType.Double;
				}
				break;
				case AccountProperty.StartBalanceLY:
				{
					theParam.Value = theEntity.StartBalanceLY;
					theParam.DbType = DbType.Double;
				}
				break;
				default:
				// A property with no case above never reaches the lines that name the parameter
				// and add it to the command, so nothing is added before this throw.
				throw new InvalidCastException("Unknown property given.");
			}
			// The name is applied after the switch so all cases share it; it must match a
			// placeholder in the SQL that the caller builds.
			theParam.ParameterName = parameterName;
			command.Parameters.Add(theParam);
			return theParam;
		}
		
		
		/// <summary>
		/// Chooses which columns a lookup key is matched against by its runtime type: the internal
		/// id for an int key, or the account-number column for an AcctNumKey.
		/// </summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] columnNames = null;
			
			//Code that determines What to do when specific object types are passed in.
			if (key is KeyInfo<int>)
			{
				// Assign columnNames based on the PK Column names defined for this DLO.
				string[] temp1 = {"lIntrnalId"};
                // The array has one entry, so a key of either type matches on a single column.
                columnNames = temp1;
			}
			else if (key is KeyInfo<KeyInfoWrapper.AcctNumKey>)
			{
				// Assign columnNames based on a unique index defined for this DLO.
				string[] temp1 = {"lId"};
                columnNames = temp1;
			}
			else
			{
				// Any other key type, including a null key, falls through to here, is logged and
				// then rejected with ArgumentException.
				Log.Error(LogCategory.DataAccess, "Bad key type given for Account");
				throw new ArgumentException("Unknown key type", "key");
			} 
			
			return columnNames; 
		}
		
		/// <summary>
		/// Copies one result row into the entity for the given column group, reading columns by
		/// ordinal starting from whatever position currentColumn holds after the base call.
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
		    // The base call runs first and may advance currentColumn past columns it reads, so the
		    // columns below start wherever it stopped.
		    base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			AccountDHO theEntity = (AccountDHO) baseDHO;
			      
		    //READ COLUMN GROUP
		    switch(groupNumber)
		    {
				case 0:
				{
					//Fill DHO properties by column ordinal
					theEntity.AcctClass = EntityDLO.GetInt16(record, currentColumn++);
					// Each read advances currentColumn by one; if the base read no columns and
					// currentColumn started at 0, AcctClass comes from ordinal 0 and currentColumn
					// ends at 52 after StartBalanceLY.
					theEntity.AcctMapId = EntityDLO.GetInt32(record, currentColumn++);
					theEntity.AcctNotes = EntityDLO.GetString(record, currentColumn++);
					theEntity.AcctNum = EntityDLO.GetInt32(record, currentColumn++);
					theEntity.BankAccountType = EntityDLO.GetInt16(record, currentColumn++);
					// The order of these reads must match the column list in SelectFieldsForGroup
					// exactly; swapping one line without the other puts values in the wrong
					// properties, or fails when the reader types differ.
					theEntity.Allocate = EntityDLO.GetBooleanByte(record, currentColumn++);
					// Audit date and time are read as nullable DateTime values, matching the IS
					// NULL cases accepted in GetWhereClause.
					theEntity.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
					theEntity.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
					theEntity.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++);
					theEntity.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++);
					theEntity.BankAcctNumber = EntityDLO.GetString(record, currentColumn++);
					theEntity.BankName = EntityDLO.GetString(record, currentColumn++);
					theEntity.OnLineBankingURL = EntityDLO.GetString(record, currentColumn++);
					theEntity.BankSelect = EntityDLO.GetInt16(record, currentColumn++);
					theEntity.BranchName = EntityDLO.GetString(record, currentColumn++);
					theEntity.BRSetOStd = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.CompId = EntityDLO.GetInt32(record, currentColumn++);
					theEntity.Credit = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.Currency = EntityDLO.GetInt32(record, currentColumn++);
					theEntity.DisplayNotes = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.DoBRec = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.DoBudget = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.NextDSNum = EntityDLO.GetInt32(record, currentColumn++);
					// Foreign balances come in select order dForYtc, dForYtcLY, dForYts,
					// dForYtsLY, which is current before start, unlike the start-first order of
					// the insert and update lists.
					theEntity.FrgnCurrentBalance = EntityDLO.GetDouble(record, currentColumn++);
					theEntity.FrgnCurrentBalanceLY = EntityDLO.GetDouble(record, currentColumn++);
					theEntity.FrgnStartBalance = EntityDLO.GetDouble(record, currentColumn++);
					theEntity.FrgnStartBalanceLY = EntityDLO.GetDouble(record, currentColumn++);
					theEntity.Func = EntityDLO.GetString(record, currentColumn++);
					theEntity.GifiCode = EntityDLO.GetString(record, currentColumn++);
					// ID is filled from lIntrnalId at its position in the select list, the
					// thirtieth column of this group, not from ordinal 0.
					theEntity.ID = EntityDLO.GetInt32(record, currentColumn++);
					theEntity.Inactive = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.InvBld = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.Invent = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.Name = EntityDLO.GetString(record, currentColumn++);
					theEntity.NameAlt = EntityDLO.GetString(record, currentColumn++);
					theEntity.NextChequeNum = EntityDLO.GetInt32(record, currentColumn++);
					theEntity.NxtPrlChk = EntityDLO.GetInt32(record, currentColumn++);
					theEntity.ChequeDateFormatPayment = EntityDLO.GetInt16(record, currentColumn++);
					theEntity.ChequeDateFormatPayroll = EntityDLO.GetInt16(record, currentColumn++);
					theEntity.ReadyBR = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.SamePmtPrlCheque = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.Suppress = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.BankTransitNumber = EntityDLO.GetString(record, currentColumn++);
					theEntity.Used = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.UsedLY = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.UseOnLineBanking = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.WageExp = EntityDLO.GetBooleanByte(record, currentColumn++);
					theEntity.BankWebSite = EntityDLO.GetString(record, currentColumn++);
					theEntity.CurrentBalance = EntityDLO.GetDouble(record, currentColumn++);
					theEntity.CurrentBalanceLY = EntityDLO.GetDouble(record, currentColumn++);
					theEntity.StartBalance = EntityDLO.GetDouble(record, currentColumn++);
					theEntity.StartBalanceLY = EntityDLO.GetDouble(record, currentColumn++);
					// Set after every property assignment, so it is the final value the loaded
					// entity carries whatever the setters above did to this flag.
					theEntity.IsUnchanged = true; 
			        break;
		    	}
		    	default:
		    	{
					// Any group number other than 0 throws, after the base method has already run
					// for that group.
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		    	}
		    }
		}
		
		/// <summary>
		/// Returns the comma-separated column list for a group, placed after whatever list the base
		/// class supplies.
		/// </summary>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// If the base returns null, C# string concatenation treats it as empty, so the result
			// is just this class's columns with no leading separator.
			string selectStatement = base.SelectFieldsForGroup(groupNumber);
			// The separator is added only when the base list has text: a base list of "x" becomes
			// "x, nAcctClass, ...", while an empty list becomes "nAcctClass, ...".
			if (selectStatement != null && selectStatement.Length != 0)
			{
				selectStatement += ", ";
			}
			switch (groupNumber)
			{
				case 0:
				// This column order is the contract FillDHOFromReader reads by ordinal; adding,
				// removing or moving a column here needs the same change there.
				selectStatement +=	@"nAcctClass, lAcctMapId, sAcctNotes, lId, nAcctType, bAllocate, dtASDate, tmASTime, sASUserId, sASOrgId, sAcctNum, 
                        sBankName, sBnkingURL, nBnkSelect, sBrnchName, bBRSetOStd, lCompId, bCredit, lCurrncyId, bDispNotes, bDoBRec, bDoBudget, 
                        lDSNum, dForYtc, dForYtcLY, dForYts, dForYtsLY, cFunc, sGifiCode, lIntrnalId, bInactive, bInvBld, bInvent, 
                        sName, sNameAlt, lNxtPayChk, lNxtPrlChk, nPmtDtFmt, nPrlDtFmt, bReadyBR, bSmPmtPrl, bSuppress, sTranNum, bUsed, 
                        bUsedLY, bUseOLB, bWageExp, sWebSite, dYtc, dYtcLY, dYts, dYtsLY";
				break;
				default:
				// Unsupported groups throw here, the same as in FillDHOFromReader, so a group
				// number has to be valid in both methods.
				throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return selectStatement; 
        }
		
		/// <summary>
		/// Appends the INSERT column list and its matching placeholder list; the nth column gets
		/// the value of the nth placeholder.
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
			// Only the column builder is checked, but the separator goes on both, so the base must
			// have put text in both builders or in neither.
			if (columnNames.Length != 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			// Column order here differs from the select list; that is harmless because values come
			// from placeholders bound by name, not by ordinal.
			columnNames.Append("lId, sName, lIntrnalId, cFunc, nAcctClass, sGifiCode, dYts, dYtc, dYtsLY, dYtcLY, bInactive, bSuppress, bInvent, bCredit, bUsed, bDoBudget, bDoBRec, bReadyBR, bAllocate, bUseOLB, bUsedLY, lCurrncyId, nBnkSelect, sBankName, sBrnchName, sTranNum, sAcctNum, nAcctType, sWebSite, sBnkingURL, lNxtPayChk, lNxtPrlChk, dForYts, dForYtc, dForYtsLY, dForYtcLY, bInvBld, bWageExp, lCompId, sNameAlt, bBRSetOStd, lAcctMapId, lDSNum, nPmtDtFmt, nPrlDtFmt, bDispNotes, sAcctNotes, bSmPmtPrl, dtASDate, tmASTime, sASUserId, sASOrgId");
			// Each placeholder must have a parameter of the same name added by
			// AddInsertCommandParametersForDHO, and the two lists must stay in the same order as
			// each other.
			paramStr.Append("?lId, ?sName, ?lIntrnalId, ?cFunc, ?nAcctClass, ?sGifiCode, ?dYts, ?dYtc, ?dYtsLY, ?dYtcLY, ?bInactive, ?bSuppress, ?bInvent, ?bCredit, ?bUsed, ?bDoBudget, ?bDoBRec, ?bReadyBR, ?bAllocate, ?bUseOLB, ?bUsedLY, ?lCurrncyId, ?nBnkSelect, ?sBankName, ?sBrnchName, ?sTranNum, ?sAcctNum, ?nAcctType, ?sWebSite, ?sBnkingURL, ?lNxtPayChk, ?lNxtPrlChk, ?dForYts, ?dForYtc, ?dForYtsLY, ?dForYtcLY, ?bInvBld, ?bWageExp, ?lCompId, ?sNameAlt, ?bBRSetOStd, ?lAcctMapId, ?lDSNum, ?nPmtDtFmt, ?nPrlDtFmt, ?bDispNotes, ?sAcctNotes, ?bSmPmtPrl, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}
		
		/// <summary>
		/// Binds one parameter per placeholder in GetInsertColumns; isReusingCmd is passed through
		/// to AddParameter on every call, for a command already built by an earlier call.
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
		    base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			AccountDHO theEntity = (AccountDHO) baseDHO;
	
            // Called before the audit-stamp values are bound at the end of this method, so the
            // inserted row gets the stamp as it stands after this call.
            theEntity.AuditStamp.PreIncrement();
			
			// The order of these calls follows the placeholder list, though only the names have to
			// match for the values to reach the right columns.
			EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, theEntity.AcctNum);
			EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, theEntity.Name);
			EntityDLO.AddParameter(command, isReusingCmd, "?lIntrnalId", DbType.Int32, theEntity.ID);
			EntityDLO.AddParameter(command, isReusingCmd, "?cFunc", DbType.String, theEntity.Func);
			EntityDLO.AddParameter(command, isReusingCmd, "?nAcctClass", DbType.Int16, theEntity.AcctClass);
			EntityDLO.AddParameter(command, isReusingCmd, "?sGifiCode", DbType.String, theEntity.GifiCode);
			EntityDLO.AddParameter(command, isReusingCmd, "?dYts", DbType.Double, theEntity.StartBalance);
			EntityDLO.AddParameter(command, isReusingCmd, "?dYtc", DbType.Double, theEntity.CurrentBalance);
			EntityDLO.AddParameter(command, isReusingCmd, "?dYtsLY", DbType.Double, theEntity.StartBalanceLY);
			EntityDLO.AddParameter(command, isReusingCmd, "?dYtcLY", DbType.Double, theEntity.CurrentBalanceLY);
			EntityDLO.AddParameter(command, isReusingCmd, "?bInactive", DbType.Byte, theEntity.Inactive);
			EntityDLO.AddParameter(command, isReusingCmd, "?bSuppress", DbType.Byte, theEntity.Suppress);
			EntityDLO.AddParameter(command, isReusingCmd, "?bInvent", DbType.Byte, theEntity.Invent);
			EntityDLO.AddParameter(command, isReusingCmd, "?bCredit", DbType.Byte, theEntity.Credit);
			EntityDLO.AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, theEntity.Used);
			EntityDLO.AddParameter(command, isReusingCmd, "?bDoBudget", DbType.Byte, theEntity.DoBudget);
			EntityDLO.AddParameter(command, isReusingCmd, "?bDoBRec", DbType.Byte, theEntity.DoBRec);
			EntityDLO.AddParameter(command, isReusingCmd, "?bReadyBR", DbType.Byte, theEntity.ReadyBR);
			EntityDLO.AddParameter(command, isReusingCmd, "?bAllocate", DbType.Byte, theEntity.Allocate);
			EntityDLO.AddParameter(command, isReusingCmd, "?bUseOLB", DbType.Byte, theEntity.UseOnLineBanking);
			EntityDLO.AddParameter(command, isReusingCmd, "?bUsedLY", DbType.Byte, theEntity.UsedLY);
			EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, theEntity.Currency);
			EntityDLO.AddParameter(command, isReusingCmd, "?nBnkSelect", DbType.Int16, theEntity.BankSelect);
			EntityDLO.AddParameter(command, isReusingCmd, "?sBankName", DbType.String, theEntity.BankName);
			EntityDLO.AddParameter(command, isReusingCmd, "?sBrnchName", DbType.String, theEntity.BranchName);
			EntityDLO.AddParameter(command, isReusingCmd, "?sTranNum", DbType.String, theEntity.BankTransitNumber);
			EntityDLO.AddParameter(command, isReusingCmd, "?sAcctNum", DbType.String, theEntity.BankAcctNumber);
			EntityDLO.AddParameter(command, isReusingCmd, "?nAcctType", DbType.Int16, theEntity.BankAccountType);
			EntityDLO.AddParameter(command, isReusingCmd, "?sWebSite", DbType.String, theEntity.BankWebSite);
			EntityDLO.AddParameter(command, isReusingCmd, "?sBnkingURL", DbType.String, theEntity.OnLineBankingURL);
			EntityDLO.AddParameter(command, isReusingCmd, "?lNxtPayChk", DbType.Int32, theEntity.NextChequeNum);
			EntityDLO.AddParameter(command, isReusingCmd, "?lNxtPrlChk", DbType.Int32, theEntity.NxtPrlChk);
			EntityDLO.AddParameter(command, isReusingCmd, "?dForYts", DbType.Double, theEntity.FrgnStartBalance);
			EntityDLO.AddParameter(command, isReusingCmd, "?dForYtc", DbType.Double, theEntity.FrgnCurrentBalance);
			EntityDLO.AddParameter(command, isReusingCmd, "?dForYtsLY", DbType.Double, theEntity.FrgnStartBalanceLY);
			EntityDLO.AddParameter(command, isReusingCmd, "?dForYtcLY", DbType.Double, theEntity.FrgnCurrentBalanceLY);
			EntityDLO.AddParameter(command, isReusingCmd, "?bInvBld", DbType.Byte, theEntity.InvBld);
			EntityDLO.AddParameter(command, isReusingCmd, "?bWageExp", DbType.Byte, theEntity.WageExp);
			EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, theEntity.CompId);
			EntityDLO.AddParameter(command, isReusingCmd, "?sNameAlt", DbType.String, theEntity.NameAlt);
			EntityDLO.AddParameter(command, isReusingCmd, "?bBRSetOStd", DbType.Byte, theEntity.BRSetOStd);
			EntityDLO.AddParameter(command, isReusingCmd, "?lAcctMapId", DbType.Int32, theEntity.AcctMapId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lDSNum", DbType.Int32, theEntity.NextDSNum);
			EntityDLO.AddParameter(command, isReusingCmd, "?nPmtDtFmt", DbType.Int16, theEntity.ChequeDateFormatPayment);
			EntityDLO.AddParameter(command, isReusingCmd, "?nPrlDtFmt", DbType.Int16, theEntity.ChequeDateFormatPayroll);
			EntityDLO.AddParameter(command, isReusingCmd, "?bDispNotes", DbType.Byte, theEntity.DisplayNotes);
			EntityDLO.AddParameter(command, isReusingCmd, "?sAcctNotes", DbType.String, theEntity.AcctNotes);
			EntityDLO.AddParameter(command, isReusingCmd, "?bSmPmtPrl", DbType.Byte, theEntity.SamePmtPrlCheque);
			// The audit stamp is bound last, reading the entity after PreIncrement at the top of
			// this method.
			EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theEntity.AuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theEntity.AuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theEntity.AuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theEntity.AuditStamp.OrgId);
		}

		/// <summary>
		/// Binds the SET-clause parameters for an update of the given group; the parameter names
		/// must match those in GetUpdateColumnsForGroup.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
		    // The base call runs before the group check, so for an unsupported group the base has
		    // already added its parameters when the exception below is thrown.
		    base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			AccountDHO theEntity = (AccountDHO) baseDHO;  
			// Only group 0 writes the audit-stamp columns, so only that group moves the stamp on
			// before binding.
			if (groupNumber == 0)
            {
                theEntity.AuditStamp.PreIncrement();
		    }
		    switch(groupNumber)
			{
				case 0:
				{
					
					// The SET parameters reuse the plain column names, while
					// AddUpdateWhereParametersForDHO uses names prefixed "Wh", so one command can
					// carry the new stamp in SET and the previous stamp in WHERE.
					EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, theEntity.AcctNum);
					EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, theEntity.Name);
					EntityDLO.AddParameter(command, isReusingCmd, "?lIntrnalId", DbType.Int32, theEntity.ID);
					EntityDLO.AddParameter(command, isReusingCmd, "?cFunc", DbType.String, theEntity.Func);
					EntityDLO.AddParameter(command, isReusingCmd, "?nAcctClass", DbType.Int16, theEntity.AcctClass);
					EntityDLO.AddParameter(command, isReusingCmd, "?sGifiCode", DbType.String, theEntity.GifiCode);
					EntityDLO.AddParameter(command, isReusingCmd, "?dYts", DbType.Double, theEntity.StartBalance);
					EntityDLO.AddParameter(command, isReusingCmd, "?dYtc", DbType.Double, theEntity.CurrentBalance);
					EntityDLO.AddParameter(command, isReusingCmd, "?dYtsLY", DbType.Double, theEntity.StartBalanceLY);
					EntityDLO.AddParameter(command, isReusingCmd, "?dYtcLY", DbType.Double, theEntity.CurrentBalanceLY);
					EntityDLO.AddParameter(command, isReusingCmd, "?bInactive", DbType.Byte, theEntity.Inactive);
					EntityDLO.AddParameter(command, isReusingCmd, "?bSuppress", DbType.Byte, theEntity.Suppress);
					EntityDLO.AddParameter(command, isReusingCmd, "?bInvent", DbType.Byte, theEntity.Invent);
					EntityDLO.AddParameter(command, isReusingCmd, "?bCredit", DbType.Byte, theEntity.Credit);
					EntityDLO.AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, theEntity.Used);
					EntityDLO.AddParameter(command, isReusingCmd, "?bDoBudget", DbType.Byte, theEntity.DoBudget);
					EntityDLO.AddParameter(command, isReusingCmd, "?bDoBRec", DbType.Byte, theEntity.DoBRec);
					EntityDLO.AddParameter(command, isReusingCmd, "?bReadyBR", DbType.Byte, theEntity.ReadyBR);
					EntityDLO.AddParameter(command, isReusingCmd, "?bAllocate", DbType.Byte, theEntity.Allocate);
					EntityDLO.AddParameter(command, isReusingCmd, "?bUseOLB", DbType.Byte, theEntity.UseOnLineBanking);
					EntityDLO.AddParameter(command, isReusingCmd, "?bUsedLY", DbType.Byte, theEntity.UsedLY);
					EntityDLO.AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, theEntity.Currency);
					EntityDLO.AddParameter(command, isReusingCmd, "?nBnkSelect", DbType.Int16, theEntity.BankSelect);
					EntityDLO.AddParameter(command, isReusingCmd, "?sBankName", DbType.String, theEntity.BankName);
					EntityDLO.AddParameter(command, isReusingCmd, "?sBrnchName", DbType.String, theEntity.BranchName);
					EntityDLO.AddParameter(command, isReusingCmd, "?sTranNum", DbType.String, theEntity.BankTransitNumber);
					EntityDLO.AddParameter(command, isReusingCmd, "?sAcctNum", DbType.String, theEntity.BankAcctNumber);
					EntityDLO.AddParameter(command, isReusingCmd, "?nAcctType", DbType.Int16, theEntity.BankAccountType);
					EntityDLO.AddParameter(command, isReusingCmd, "?sWebSite", DbType.String, theEntity.BankWebSite);
					EntityDLO.AddParameter(command, isReusingCmd, "?sBnkingURL", DbType.String, theEntity.OnLineBankingURL);
					EntityDLO.AddParameter(command, isReusingCmd, "?lNxtPayChk", DbType.Int32, theEntity.NextChequeNum);
					EntityDLO.AddParameter(command, isReusingCmd, "?lNxtPrlChk", DbType.Int32, theEntity.NxtPrlChk);
					EntityDLO.AddParameter(command, isReusingCmd, "?dForYts", DbType.Double, theEntity.FrgnStartBalance);
					EntityDLO.AddParameter(command, isReusingCmd, "?dForYtc", DbType.Double, theEntity.FrgnCurrentBalance);
					EntityDLO.AddParameter(command, isReusingCmd, "?dForYtsLY", DbType.Double, theEntity.FrgnStartBalanceLY);
					EntityDLO.AddParameter(command, isReusingCmd, "?dForYtcLY", DbType.Double, theEntity.FrgnCurrentBalanceLY);
					EntityDLO.AddParameter(command, isReusingCmd, "?bInvBld", DbType.Byte, theEntity.InvBld);
					EntityDLO.AddParameter(command, isReusingCmd, "?bWageExp", DbType.Byte, theEntity.WageExp);
					EntityDLO.AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, theEntity.CompId);
					EntityDLO.AddParameter(command, isReusingCmd, "?sNameAlt", DbType.String, theEntity.NameAlt);
					EntityDLO.AddParameter(command, isReusingCmd, "?bBRSetOStd", DbType.Byte, theEntity.BRSetOStd);
					EntityDLO.AddParameter(command, isReusingCmd, "?lAcctMapId", DbType.Int32, theEntity.AcctMapId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lDSNum", DbType.Int32, theEntity.NextDSNum);
					EntityDLO.AddParameter(command, isReusingCmd, "?nPmtDtFmt", DbType.Int16, theEntity.ChequeDateFormatPayment);
					EntityDLO.AddParameter(command, isReusingCmd, "?nPrlDtFmt", DbType.Int16, theEntity.ChequeDateFormatPayroll);
					EntityDLO.AddParameter(command, isReusingCmd, "?bDispNotes", DbType.Byte, theEntity.DisplayNotes);
					EntityDLO.AddParameter(command, isReusingCmd, "?sAcctNotes", DbType.String, theEntity.AcctNotes);
					EntityDLO.AddParameter(command, isReusingCmd, "?bSmPmtPrl", DbType.Byte, theEntity.SamePmtPrlCheque);
					// These four carry the stamp after PreIncrement; the WHERE clause is checked
					// against PrevAuditStamp instead.
					EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theEntity.AuditStamp.Date);
					EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theEntity.AuditStamp.Time);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theEntity.AuditStamp.UserId);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theEntity.AuditStamp.OrgId);
				// The return skips the throw below, so only group 0 finishes without an exception.
				return;
				}
		    }
			throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}
		
		/// <summary>
		/// Binds the WHERE-clause values that GetWhereClause expects: the internal id, and the four
		/// audit-stamp fields taken from the entity's previous stamp rather than its current one.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber,  EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
		    base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			AccountDHO theEntity = (AccountDHO) baseDHO;
			
			//Primary Key Where Clause Columns
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlIntrnalId", DbType.Int32, theEntity.ID);

			//Revision Where Clause Columns
			EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, theEntity.AuditStamp.PrevAuditStamp.Date);
			// These values come from PrevAuditStamp, the stamp the row is expected to still hold;
			// if another save has changed the stored stamp since, the WHERE clause matches
			// nothing.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, theEntity.AuditStamp.PrevAuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, theEntity.AuditStamp.PrevAuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, theEntity.AuditStamp.PrevAuditStamp.OrgId);
		}
		
		/// <summary>
		/// Returns the SET list for an update of the given group, placed after any list the base
		/// class supplies.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			// As in SelectFieldsForGroup, a null or empty base result adds no ", ", and a
			// non-empty one is followed by a separator.
			string UpdateStatement = base.GetUpdateColumnsForGroup(groupNumber);
			if (UpdateStatement != null && UpdateStatement.Length != 0)
			{
				UpdateStatement += ", ";
			}
			switch(groupNumber)
			{
			       case 0:
			       {
					// Every column, including the lIntrnalId key and all four audit-stamp columns,
					// is rewritten; each ?name must have a parameter bound in
					// AddUpdateCommandParametersForDHO.
					UpdateStatement +=	"lId = ?lId, sName = ?sName, lIntrnalId = ?lIntrnalId, cFunc = ?cFunc, nAcctClass = ?nAcctClass, sGifiCode = ?sGifiCode, dYts = ?dYts, dYtc = ?dYtc, dYtsLY = ?dYtsLY, dYtcLY = ?dYtcLY, bInactive = ?bInactive, bSuppress = ?bSuppress, bInvent = ?bInvent, bCredit = ?bCredit, bUsed = ?bUsed, bDoBudget = ?bDoBudget, bDoBRec = ?bDoBRec, bReadyBR = ?bReadyBR, bAllocate = ?bAllocate, bUseOLB = ?bUseOLB, bUsedLY = ?bUsedLY, lCurrncyId = ?lCurrncyId, nBnkSelect = ?nBnkSelect, sBankName = ?sBankName, sBrnchName = ?sBrnchName, sTranNum = ?sTranNum, sAcctNum = ?sAcctNum, nAcctType = ?nAcctType, sWebSite = ?sWebSite, sBnkingURL = ?sBnkingURL, lNxtPayChk = ?lNxtPayChk, lNxtPrlChk = ?lNxtPrlChk, dForYts = ?dForYts, dForYtc = ?dForYtc, dForYtsLY = ?dForYtsLY, dForYtcLY = ?dForYtcLY, bInvBld = ?bInvBld, bWageExp = ?bWageExp, lCompId = ?lCompId, sNameAlt = ?sNameAlt, bBRSetOStd = ?bBRSetOStd, lAcctMapId = ?lAcctMapId, lDSNum = ?lDSNum, nPmtDtFmt = ?nPmtDtFmt, nPrlDtFmt = ?nPrlDtFmt, bDispNotes = ?bDispNotes, sAcctNotes = ?sAcctNotes, bSmPmtPrl = ?bSmPmtPrl, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
			       }
			       break;
			       default:
			           // Unsupported groups throw here as they do in the parameter, select and
			           // fill methods.
			           throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		    }
			return UpdateStatement;
		}
				
		/// <summary>
		/// Builds the UPDATE row filter: match the internal id, then require each stored
		/// audit-stamp column to be NULL or equal to the matching "Wh" parameter.
		/// </summary>
		protected override string GetWhereClause()
		{
			string WhereClause = base.GetWhereClause();
			// The date is compared at day precision and the time at second precision with
			// TIMESTAMPDIFF; a stored date on the same day as ?WhdtASDate gives a difference of 0
			// and passes, while a stored date one day later gives 1 and the row is not updated.
			string WhereClause2 = "lIntrnalId = ?WhlIntrnalId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			// With no base clause this class's filter is used on its own.
			if (WhereClause == null || WhereClause.Length == 0)
			{
				WhereClause = WhereClause2;
			}
			else
			{
				// Both clauses are wrapped in parentheses before joining, so an OR inside either
				// one cannot attach itself to the other: base "a OR b" becomes "(a OR b) AND
				// (lIntrnalId = ...)".
				WhereClause = string.Format("({0}) AND ({1})", WhereClause, WhereClause2);
			}
			return WhereClause;
		}

		/// <summary> AccountDLO singleton object </summary>
		public static AccountDLO Instance
		{
			get
			{
				// The instance is created on the first read and the same object is returned on
				// every later read.
				if (s_DLO == null)
				{
					s_DLO = new AccountDLO();
				}
				return s_DLO;
			}
		}
	}
}
