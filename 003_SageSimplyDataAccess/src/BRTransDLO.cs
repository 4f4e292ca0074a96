/*
 * Maps BRTransDHO objects to and from rows of table tBRTr by overriding hooks of SimplyDLO and
 * EntityDLO, and is reached through the single object held by Instance. Reads pair
 * SelectFieldsForGroup, which lists the columns, with FillDHOFromReader, which consumes them in
 * the same order. Inserts pair GetInsertColumns with AddInsertCommandParametersForDHO, and updates
 * pair GetUpdateColumnsForGroup and GetWhereClause with the two update parameter methods, linked
 * by placeholder names of the form ?column and ?Whcolumn. Inserts and group-0 updates call
 * AuditStamp.PreIncrement before binding the stamp, while the WHERE parameters bind
 * PrevAuditStamp, so an update only matches a row whose stored stamp agrees with that previous
 * stamp or is NULL. Only group 0 is supported; the group-aware methods throw for any other number.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Implements the DLO class for BRTrans
	/// </summary>
	public class BRTransDLO : SimplyDLO
	{ 
#region Member Variables
 
		// The DLO object singleton for this class. 
		static BRTransDLO s_DLO;
        
#endregion Member Variables
    
#region Constructors
    
		/// <summary>
		/// Constructs the DLO.
		/// </summary>
		protected BRTransDLO()
		{
		}

#endregion Constructors

#region Properties
		
		#region Instance

		/// <summary>
		/// Gets the DLO singleton for BRTrans.
		/// </summary>
		public static BRTransDLO Instance
		{
			get
			{
				// The object is created on the first read and the same object is returned on every
				// later read; the constructor is protected, so outside subclasses this property is
				// how callers obtain one.
				if ( s_DLO == null )
				{
					s_DLO = new BRTransDLO();
				}
				return s_DLO;
			}
		}
		#endregion Instance
		
		#region HasAuditStamp 
        
		/// <summary>
		/// Gets whether this object is audit stamped or not.
		/// </summary>
		public override bool HasAuditStamp
		{
			get
			{
				// Returning true ties this class to the four stamp columns that insert and update
				// bind and that GetWhereClause checks.
				return true;
			}
		}
		#endregion HasAuditStamp
 
		#region TableName
        
		/// <summary>
		/// Get's the database table name for BRTrans.
		/// </summary>
		public override string TableName
		{
			get
			{
				// Every column list in this class names columns of this table, so renaming it
				// means the lists below must still fit the new table.
				return "tBRTr";
			}
		}    
		#endregion TableName
        
		#region PrimaryKeyColumnNames

		/// <summary>
		/// A comma-separated list of the primary key column names for BRTrans.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get
			{
				// The single key column, the same lId that LookupKeyColumnNames returns and that
				// AssignNextPID fills through ID.
				return "lId";
			}
		}
		#endregion PrimaryKeyColumnNames

		#region RevisionColumnNames

		/// <summary>
		/// A comma-separated list of timestamp/revision column names for BRTrans.
		/// </summary>
		public override string RevisionColumnNames
		{
			get
			{
				// The same four columns appear at the end of the insert list and are compared
				// against the ?Wh parameters in GetWhereClause.
				return "dtASDate, tmASTime, sASUserId, sASOrgId";
			}
		}
		#endregion RevisionColumnNames

#endregion Properties        

#region Methods

#region Abstract Method Overrides
        
		#region CreateDHO
        
		/// <summary>
		/// See <see cref="EntityDLO.CreateDHO"/>
		/// </summary>
		public override EntityDHO CreateDHO()
		{ 
			// Every other method here casts its EntityDHO argument to BRTransDHO, so an object of
			// any other type throws InvalidCastException at that cast.
			return new BRTransDHO();
		}

		#endregion CreateDHO
        
		#region GetKeyFromReader
        
		/// <summary>
		/// See <see cref="EntityDLO.GetKeyFromReader"/>
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{ 
			// Get the primary key of BRTrans
			int kId = EntityDLO.GetInt32(reader, 0, 0);
			// The key is read from ordinal 0, so a reader passed here must carry lId as its first
			// column; the result is a KeyInfo<int>, the one key type LookupKeyColumnNames accepts.
			return new KeyInfo<int>( kId );
		}

		#endregion GetKeyFromReader
        
		#region AssignNextPID
        
		/// <summary>
		/// See <see cref="SimplyDLO.AssignNextPID"/>
		/// </summary>
		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{ 
			BRTransDHO entityDHO = (BRTransDHO)dho;
			// ID maps to lId, so nextID becomes the primary key written through the ?lId insert
			// parameter.
			entityDHO.ID = nextID;             
		}
		#endregion AssignNextPID

#endregion Abstract Method Overrides

#region SimplyDLO Method Overrides

		#region ColumnNameFromEnum
		
		/// <summary>
		/// See <see cref="SimplyDLO.ColumnNameFromEnum"/>
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// Stays null for any value without a case below, and that null is returned;
			// AppendValueParameter, by contrast, throws for an unmatched property.
			string columnName = null;

			// Unboxing to BRTransProperty throws InvalidCastException if value holds a different
			// enum type.
			BRTransProperty propertyName = (BRTransProperty)value;
			switch ( propertyName )
			{
				case BRTransProperty.AcctId:
				{
					columnName = "lAcctId";
					break;
				}
				case BRTransProperty.AcIntrnal:
				{
					columnName = "lAcIntrnal";
					break;
				}
				case BRTransProperty.AddSource:
				{
					columnName = "sAddSource";
					break;
				}
				case BRTransProperty.AmtHome:
				{
					columnName = "dAmtHome";
					break;
				}
				// The four AuditStamp parts map to the columns listed in RevisionColumnNames.
				case BRTransProperty.AuditStamp_Date:
				{
					columnName = "dtASDate";
					break;
				}
				case BRTransProperty.AuditStamp_Time:
				{
					columnName = "tmASTime";
					break;
				}
				case BRTransProperty.AuditStamp_UserId:
				{
					columnName = "sASUserId";
					break;
				}
				case BRTransProperty.AuditStamp_OrgId:
				{
					columnName = "sASOrgId";
					break;
				}
				case BRTransProperty.BRSumId:
				{
					columnName = "lBRSumId";
					break;
				}
				case BRTransProperty.ByModule:
				{
					columnName = "nByModule";
					break;
				}
				case BRTransProperty.Comment:
				{
					columnName = "sComment";
					break;
				}
				case BRTransProperty.Cr:
				{
					columnName = "dCr";
					break;
				}
				case BRTransProperty.CurrncyId:
				{
					columnName = "lCurrncyId";
					break;
				}
				case BRTransProperty.DepSlipId:
				{
					columnName = "lDepSlipId";
					break;
				}
				case BRTransProperty.Dr:
				{
					columnName = "dDr";
					break;
				}
				case BRTransProperty.ExchRate:
				{
					columnName = "dExchRate";
					break;
				}
				// ID is the property behind the primary key column lId.
				case BRTransProperty.ID:
				{
					columnName = "lId";
					break;
				}
				case BRTransProperty.JourDate:
				{
					columnName = "dtJourDate";
					break;
				}
				case BRTransProperty.JourId:
				{
					columnName = "lJourId";
					break;
				}
				// OnFly and UserSaved are the boolean properties; their b-prefixed columns are
				// bound elsewhere in this class as DbType.Byte.
				case BRTransProperty.OnFly:
				{
					columnName = "bOnFly";
					break;
				}
				case BRTransProperty.PostId:
				{
					columnName = "lPostId";
					break;
				}
				case BRTransProperty.SessStat:
				{
					columnName = "nSessStat";
					break;
				}
				case BRTransProperty.Source:
				{
					columnName = "sSource";
					break;
				}
				case BRTransProperty.Status:
				{
					columnName = "nStatus";
					break;
				}
				case BRTransProperty.TranType:
				{
					columnName = "nTranType";
					break;
				}
				case BRTransProperty.UserSaved:
				{
					columnName = "bUserSaved";
					break;
				}
			}

			return columnName;
		}
		#endregion ColumnNameFromEnum
        
		#region AppendValueParameter
        
		/// <summary>
		/// See <see cref="SimplyDLO.AppendValueParameter"/>
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{  
			BRTransDHO localDHO = (BRTransDHO)dho;

			// The parameter comes from the command itself, so its concrete type fits that
			// command's provider; it is only attached after value, type and name are set.
			IDbDataParameter param = command.CreateParameter();
			// Only the Property of sortOrder is used to pick the value; nothing else it carries
			// affects the parameter.
			BRTransProperty propertyName = (BRTransProperty)sortOrder.Property;
			
			switch ( propertyName )
			{
				case BRTransProperty.AcctId:
				{
					param.Value = localDHO.AcctId;
					param.DbType = DbType.Int32;
					break;
				}
				case BRTransProperty.AcIntrnal:
				{
					param.Value = localDHO.AcIntrnal;
					param.DbType = DbType.Int32;
					break;
				}
				case BRTransProperty.AddSource:
				{
					param.Value = localDHO.AddSource;
					param.DbType = DbType.String;
					// For string properties Size is the current length, for example 7 for a
					// seven-character value, so Length is read and these properties must be
					// non-null when they reach this method.
					param.Size = localDHO.AddSource.Length;
					break;
				}
				case BRTransProperty.AmtHome:
				{
					param.Value = localDHO.AmtHome;
					param.DbType = DbType.Double;
					break;
				}
				case BRTransProperty.AuditStamp_Date:
				{
					// Date and time of the stamp are both sent as DbType.DateTime.
					param.Value = localDHO.AuditStamp.Date;
					param.DbType = DbType.DateTime;
					break;
				}
				case BRTransProperty.AuditStamp_Time:
				{
					param.Value = localDHO.AuditStamp.Time;
					param.DbType = DbType.DateTime;
					break;
				}
				case BRTransProperty.AuditStamp_UserId:
				{
					param.Value = localDHO.AuditStamp.UserId;
					param.DbType = DbType.String;
					// Same length rule as the other strings: UserId and OrgId of the stamp must be
					// non-null here.
					param.Size = localDHO.AuditStamp.UserId.Length;
					break;
				}
				case BRTransProperty.AuditStamp_OrgId:
				{
					param.Value = localDHO.AuditStamp.OrgId;
					param.DbType = DbType.String;
					param.Size = localDHO.AuditStamp.OrgId.Length;
					break;
				}
				case BRTransProperty.BRSumId:
				{
					param.Value = localDHO.BRSumId;
					param.DbType = DbType.Int32;
					break;
				}
				case BRTransProperty.ByModule:
				{
					param.Value = localDHO.ByModule;
					param.DbType = DbType.Int16;
					break;
				}
				case BRTransProperty.Comment:
				{
					param.Value = localDHO.Comment;
					param.DbType = DbType.String;
					param.Size = localDHO.Comment.Length;
					break;
				}
				case BRTransProperty.Cr:
				{
					param.Value = localDHO.Cr;
					param.DbType = DbType.Double;
					break;
				}
				case BRTransProperty.CurrncyId:
				{
					param.Value = localDHO.CurrncyId;
					param.DbType = DbType.Int32;
					break;
				}
				case BRTransProperty.DepSlipId:
				{
					param.Value = localDHO.DepSlipId;
					param.DbType = DbType.Int32;
					break;
				}
				case BRTransProperty.Dr:
				{
					param.Value = localDHO.Dr;
					param.DbType = DbType.Double;
					break;
				}
				case BRTransProperty.ExchRate:
				{
					param.Value = localDHO.ExchRate;
					param.DbType = DbType.Double;
					break;
				}
				case BRTransProperty.ID:
				{
					param.Value = localDHO.ID;
					param.DbType = DbType.Int32;
					break;
				}
				case BRTransProperty.JourDate:
				{
					param.Value = localDHO.JourDate;
					param.DbType = DbType.DateTime;
					break;
				}
				case BRTransProperty.JourId:
				{
					param.Value = localDHO.JourId;
					param.DbType = DbType.Int32;
					break;
				}
				case BRTransProperty.OnFly:
				{
					param.Value = localDHO.OnFly;
					// The boolean is passed as it is with DbType.Byte, the same type used for
					// bOnFly on insert and update.
					param.DbType = DbType.Byte;
					break;
				}
				case BRTransProperty.PostId:
				{
					param.Value = localDHO.PostId;
					param.DbType = DbType.Int32;
					break;
				}
				case BRTransProperty.SessStat:
				{
					param.Value = localDHO.SessStat;
					param.DbType = DbType.Int16;
					break;
				}
				case BRTransProperty.Source:
				{
					param.Value = localDHO.Source;
					param.DbType = DbType.String;
					param.Size = localDHO.Source.Length;
					break;
				}
				case BRTransProperty.Status:
				{
					param.Value = localDHO.Status;
					param.DbType = DbType.Int16;
					break;
				}
				case BRTransProperty.TranType:
				{
					param.Value = localDHO.TranType;
					param.DbType = DbType.Int16;
					break;
				}
				case BRTransProperty.UserSaved:
				{
					param.Value = localDHO.UserSaved;
					param.DbType = DbType.Byte;
					break;
				}
				default:
				{
					// A property without a case ends here with InvalidCastException instead of
					// yielding an empty parameter.
					throw new InvalidCastException( "Unknown property given." );
				}
			}

			// The name is set last and the parameter added to command, so the caller receives one
			// that is already part of that command.
			param.ParameterName = parameterName;

			command.Parameters.Add( param );

			return param;
		}

		#endregion AppendValueParameter

		#region LookupKeyColumnNames

		/// <summary>
		/// See <see cref="EntityDLO.LookupKeyColumnNames"/>
		/// </summary>
		 protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		 { 
			 string[] keyColumnNames = null;
			 // Only KeyInfo<int> is accepted, giving the single column lId; any other key type is
			 // logged and rejected with ArgumentException naming the key argument.
			 if ( key is KeyInfo<int> )
			 {
				 string[] columnNames = 
				 {
					 "lId"
				 };
				 
				 keyColumnNames = columnNames;
			 }
			 else
			 {
				 Log.Error( LogCategory.ProcessorError, "Bad key type given for BRTrans" );
				 throw new ArgumentException( "Unknown key type", "key" );
			 }

			 return keyColumnNames;
		 }
		#endregion LookupKeyColumnNames

		#region FillDHOFromReader
		
		/// <summary>
		/// See <see cref="EntityDLO.FillDHOFromReader"/>
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base runs first and gets currentColumn by reference, so any columns it reads
			// come before the ones read here, just as SelectFieldsForGroup puts the base list
			// ahead of this class's list.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			
			BRTransDHO dho = (BRTransDHO)baseDHO;
			// Only group 0 is defined; its reads mirror the group 0 list in SelectFieldsForGroup.
			switch ( groupNumber )
			{
				case (0):
				{
					// The 26 reads must follow the select list one for one, each advancing
					// currentColumn; with currentColumn at 0 after the base call, lAcctId is
					// ordinal 0, lId ordinal 16 and bUserSaved ordinal 25, leaving currentColumn
					// at 26, and moving a column in one place only shifts every later value.
					dho.AcctId = EntityDLO.GetInt32( record, currentColumn++, 0 );
					dho.AcIntrnal = EntityDLO.GetInt32( record, currentColumn++, 0 );
					dho.AddSource = EntityDLO.GetString( record, currentColumn++, string.Empty );
					dho.AmtHome = EntityDLO.GetDouble( record, currentColumn++, 0.0d );
					// The stamp date and time, like JourDate below, use the nullable reader, which
					// takes no trailing argument.
					dho.AuditStamp.Date = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					dho.AuditStamp.Time = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					dho.AuditStamp.UserId = EntityDLO.GetString( record, currentColumn++, string.Empty );
					dho.AuditStamp.OrgId = EntityDLO.GetString( record, currentColumn++, string.Empty );
					dho.BRSumId = EntityDLO.GetInt32( record, currentColumn++, 0 );
					dho.ByModule = EntityDLO.GetInt16( record, currentColumn++, 0 );
					dho.Comment = EntityDLO.GetString( record, currentColumn++, string.Empty );
					dho.Cr = EntityDLO.GetDouble( record, currentColumn++, 0.0d );
					dho.CurrncyId = EntityDLO.GetInt32( record, currentColumn++, 0 );
					dho.DepSlipId = EntityDLO.GetInt32( record, currentColumn++, 0 );
					dho.Dr = EntityDLO.GetDouble( record, currentColumn++, 0.0d );
					dho.ExchRate = EntityDLO.GetDouble( record, currentColumn++, 0.0d );
					dho.ID = EntityDLO.GetInt32( record, currentColumn++, 0 );
					dho.JourDate = EntityDLO.GetNullableDateTime( record, currentColumn++ );
					dho.JourId = EntityDLO.GetInt32( record, currentColumn++, 0 );
					// OnFly and UserSaved are read with GetBooleanByte, the reading side of the
					// Byte parameters bound on insert and update.
					dho.OnFly = EntityDLO.GetBooleanByte( record, currentColumn++, false );
					dho.PostId = EntityDLO.GetInt32( record, currentColumn++, 0 );
					dho.SessStat = EntityDLO.GetInt16( record, currentColumn++, 0 );
					dho.Source = EntityDLO.GetString( record, currentColumn++, string.Empty );
					dho.Status = EntityDLO.GetInt16( record, currentColumn++, 0 );
					dho.TranType = EntityDLO.GetInt16( record, currentColumn++, 0 );
					dho.UserSaved = EntityDLO.GetBooleanByte( record, currentColumn++, false );

					// Set after every assignment above, so the loaded object is flagged unchanged
					// once it holds the row's values.
					dho.IsUnchanged = true;

					break;
				}
				default:
				{
					// For example group 1 on BRTransDLO itself gives "Group 1 is not supported by
					// BRTransDLO."; GetType reports the runtime type, so a subclass name would
					// appear instead.
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
				}
			}
		}
		#endregion FillDHOFromDR
		
		#region SelectFieldsForGroup

		/// <summary>
		/// See <see cref="EntityDLO.SelectFieldsForGroup"/>
		/// </summary>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string selectColumns = base.SelectFieldsForGroup(groupNumber);
			// The comma is added only after a non-empty base list, so the result never starts with
			// a separator; with a null or empty base list the result is just the group 0 columns.
			if ( selectColumns != null && selectColumns.Length > 0 )
			{
				selectColumns += ", ";
			}

			switch ( groupNumber )
			{
				case (0):
				{
					// The embedded line breaks and spaces are only whitespace inside the SQL
					// column list; the order here is the order FillDHOFromReader reads in.
					selectColumns += "lAcctId, lAcIntrnal, sAddSource, dAmtHome, dtASDate, tmASTime, sASUserId, sASOrgId, lBRSumId, nByModule, sComment, \r\n                        " +
                        "dCr, lCurrncyId, lDepSlipId, dDr, dExchRate, lId, dtJourDate, lJourId, bOnFly, lPostId, nSessStat, \r\n                        " +
                        "sSource, nStatus, nTranType, bUserSaved";
  					
					break;
				}
				default:
				{
					// Any group other than 0 fails here, matching the reader and update methods.
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
				}
			}

			return selectColumns;
		}
		#endregion SelectFieldsForGroup

		#region GetInsertColumns
		
		/// <summary>
		/// See <see cref="EntityDLO.GetInsertColumns"/>
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);

			// Only columnNames is checked, yet both builders get a separator, keeping the column
			// list and the parameter list in step.
			if ( columnNames.Length > 0 )
			{
				columnNames.Append( ", " );
				paramStr.Append( ", " );
			}

			// Each of the 26 columns has a placeholder at the same position in paramStr; this
			// order differs from the select order, which does not matter as long as these two
			// lists stay aligned with each other.
			columnNames.Append( "lId, lBRSumId, lAcctId, nStatus, nSessStat, nByModule, " +
				"sAddSource, nTranType, sComment, dtJourDate, dDr, dCr, lJourId, sSource, lCurrncyId, " +
				"dAmtHome, dExchRate, bOnFly, lPostId, bUserSaved, lDepSlipId, lAcIntrnal, dtASDate, " +
				"tmASTime, sASUserId, sASOrgId" );

			// Each ?name here must match a name bound in AddInsertCommandParametersForDHO, or the
			// placeholder is left without a value.
			paramStr.Append( "?lId, ?lBRSumId, ?lAcctId, ?nStatus, ?nSessStat, ?nByModule, " +
				"?sAddSource, ?nTranType, ?sComment, ?dtJourDate, ?dDr, ?dCr, ?lJourId, ?sSource, ?lCurrncyId, " +
				"?dAmtHome, ?dExchRate, ?bOnFly, ?lPostId, ?bUserSaved, ?lDepSlipId, ?lAcIntrnal, ?dtASDate, " +
				"?tmASTime, ?sASUserId, ?sASOrgId" );
		}
		#endregion GetInsertColumns
		
		#region GetInsertValues
		/// <summary>
		/// See <see cref="EntityDLO.AddInsertCommandParameters"/>
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// Base parameters are added first, before the BRTrans ones.
			base.AddInsertCommandParametersForDHO( baseDHO, command, dbOperation, isReusingCmd );

			BRTransDHO dho = (BRTransDHO)baseDHO;

			// PreIncrement runs before any stamp value is read, so the four stamp parameters carry
			// the stamp as it stands after that call.
			dho.AuditStamp.PreIncrement();

			// isReusingCmd is passed unchanged to every AddParameter call; the 26 names here are
			// exactly those listed in GetInsertColumns.
			EntityDLO.AddParameter( command, isReusingCmd, "?lId", DbType.Int32, dho.ID );
			EntityDLO.AddParameter( command, isReusingCmd, "?lBRSumId", DbType.Int32, dho.BRSumId );
			EntityDLO.AddParameter( command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctId );
			EntityDLO.AddParameter( command, isReusingCmd, "?nStatus", DbType.Int16, dho.Status );
			EntityDLO.AddParameter( command, isReusingCmd, "?nSessStat", DbType.Int16, dho.SessStat );
			EntityDLO.AddParameter( command, isReusingCmd, "?nByModule", DbType.Int16, dho.ByModule );
			EntityDLO.AddParameter( command, isReusingCmd, "?sAddSource", DbType.String, dho.AddSource );
			EntityDLO.AddParameter( command, isReusingCmd, "?nTranType", DbType.Int16, dho.TranType );
			EntityDLO.AddParameter( command, isReusingCmd, "?sComment", DbType.String, dho.Comment );
			EntityDLO.AddParameter( command, isReusingCmd, "?dtJourDate", DbType.DateTime, dho.JourDate );
			EntityDLO.AddParameter( command, isReusingCmd, "?dDr", DbType.Double, dho.Dr );
			EntityDLO.AddParameter( command, isReusingCmd, "?dCr", DbType.Double, dho.Cr );
			EntityDLO.AddParameter( command, isReusingCmd, "?lJourId", DbType.Int32, dho.JourId );
			EntityDLO.AddParameter( command, isReusingCmd, "?sSource", DbType.String, dho.Source );
			EntityDLO.AddParameter( command, isReusingCmd, "?lCurrncyId", DbType.Int32, dho.CurrncyId );
			EntityDLO.AddParameter( command, isReusingCmd, "?dAmtHome", DbType.Double, dho.AmtHome );
			EntityDLO.AddParameter( command, isReusingCmd, "?dExchRate", DbType.Double, dho.ExchRate );
			EntityDLO.AddParameter( command, isReusingCmd, "?bOnFly", DbType.Byte, dho.OnFly );
			EntityDLO.AddParameter( command, isReusingCmd, "?lPostId", DbType.Int32, dho.PostId );
			EntityDLO.AddParameter( command, isReusingCmd, "?bUserSaved", DbType.Byte, dho.UserSaved );
			EntityDLO.AddParameter( command, isReusingCmd, "?lDepSlipId", DbType.Int32, dho.DepSlipId );
			EntityDLO.AddParameter( command, isReusingCmd, "?lAcIntrnal", DbType.Int32, dho.AcIntrnal );
			EntityDLO.AddParameter( command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date );
			EntityDLO.AddParameter( command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time );
			EntityDLO.AddParameter( command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId );
			EntityDLO.AddParameter( command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId );
		}
		#endregion GetInsertValues

		#region AddUpdateCommandParameters

		/// <summary>
		/// See <see cref="EntityDLO.AddUpdateCommandParametersForDHO"/>
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// The base call runs for every group, including those the switch below then rejects.
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			BRTransDHO dho = (BRTransDHO)baseDHO;

			// PreIncrement runs only for group 0, the one group the switch accepts, and before the
			// stamp values are bound.
			if ( groupNumber == 0 )
			{
				dho.AuditStamp.PreIncrement();
			}

			switch ( groupNumber )
			{
				case (0):
				{
					// Every column, key and stamp included, is bound for the SET list under the
					// names used in GetUpdateColumnsForGroup; the WHERE side uses separate ?Wh
					// names, so both sets of values can live in one command.
					EntityDLO.AddParameter( command, isReusingCmd, "?lId", DbType.Int32, dho.ID );
					EntityDLO.AddParameter( command, isReusingCmd, "?lBRSumId", DbType.Int32, dho.BRSumId );
					EntityDLO.AddParameter( command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctId );
					EntityDLO.AddParameter( command, isReusingCmd, "?nStatus", DbType.Int16, dho.Status );
					EntityDLO.AddParameter( command, isReusingCmd, "?nSessStat", DbType.Int16, dho.SessStat );
					EntityDLO.AddParameter( command, isReusingCmd, "?nByModule", DbType.Int16, dho.ByModule );
					EntityDLO.AddParameter( command, isReusingCmd, "?sAddSource", DbType.String, dho.AddSource );
					EntityDLO.AddParameter( command, isReusingCmd, "?nTranType", DbType.Int16, dho.TranType );
					EntityDLO.AddParameter( command, isReusingCmd, "?sComment", DbType.String, dho.Comment );
					EntityDLO.AddParameter( command, isReusingCmd, "?dtJourDate", DbType.DateTime, dho.JourDate );
					EntityDLO.AddParameter( command, isReusingCmd, "?dDr", DbType.Double, dho.Dr );
					EntityDLO.AddParameter( command, isReusingCmd, "?dCr", DbType.Double, dho.Cr );
					EntityDLO.AddParameter( command, isReusingCmd, "?lJourId", DbType.Int32, dho.JourId );
					EntityDLO.AddParameter( command, isReusingCmd, "?sSource", DbType.String, dho.Source );
					EntityDLO.AddParameter( command, isReusingCmd, "?lCurrncyId", DbType.Int32, dho.CurrncyId );
					EntityDLO.AddParameter( command, isReusingCmd, "?dAmtHome", DbType.Double, dho.AmtHome );
					EntityDLO.AddParameter( command, isReusingCmd, "?dExchRate", DbType.Double, dho.ExchRate );
					EntityDLO.AddParameter( command, isReusingCmd, "?bOnFly", DbType.Byte, dho.OnFly );
					EntityDLO.AddParameter( command, isReusingCmd, "?lPostId", DbType.Int32, dho.PostId );
					EntityDLO.AddParameter( command, isReusingCmd, "?bUserSaved", DbType.Byte, dho.UserSaved );
					EntityDLO.AddParameter( command, isReusingCmd, "?lDepSlipId", DbType.Int32, dho.DepSlipId );
					EntityDLO.AddParameter( command, isReusingCmd, "?lAcIntrnal", DbType.Int32, dho.AcIntrnal );
					EntityDLO.AddParameter( command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date );
					EntityDLO.AddParameter( command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time );
					EntityDLO.AddParameter( command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId );
					EntityDLO.AddParameter( command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId );
					
					break;
				}
				default:
				{
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
				}
			}
		}
		#endregion AddUpdateCommandParameters

		#region AddUpdateWhereParametersForDHO
		
		/// <summary>
		/// See <see cref="EntityDLO.AddUpdateWhereParameters"/>
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// No group check is made here: the same five WHERE parameters are bound for any group
			// number.
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			BRTransDHO dho = (BRTransDHO)baseDHO;
			
			EntityDLO.AddParameter( command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID );
			// These come from PrevAuditStamp rather than the AuditStamp bound for the SET list, so
			// GetWhereClause compares the stored row against the previous stamp.
			EntityDLO.AddParameter( command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date );
			EntityDLO.AddParameter( command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time );
			EntityDLO.AddParameter( command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId );
			EntityDLO.AddParameter( command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId );
		}
		#endregion AddUpdateWhereParametersForDHO
		
		#region GetUpdateColumnsForGroup
		/// <summary>
		/// See <see cref="EntityDLO.GetUpdateColumnsForGroup"/>
		/// </summary>
		protected override string GetUpdateColumnsForGroup( int groupNumber )
		{
			string setColumns = base.GetUpdateColumnsForGroup(groupNumber);
			// Same separator rule as SelectFieldsForGroup: the comma follows only a non-empty base
			// list.
			if ( setColumns != null && setColumns.Length > 0 )
			{
				setColumns += ", ";
			}
			switch ( groupNumber )
			{
				case (0):
				{
					// lId is in the SET list too, bound to the same ID as ?WhlId, so the key is
					// written back with the value it is matched on.
					setColumns += "lId = ?lId, lBRSumId = ?lBRSumId, lAcctId = ?lAcctId, nStatus = ?nStatus, nSessStat = ?nSessStat, nByModule = ?nByModule, " +
						"sAddSource = ?sAddSource, nTranType = ?nTranType, sComment = ?sComment, dtJourDate = ?dtJourDate, dDr = ?dDr, dCr = ?dCr, " +
						"lJourId = ?lJourId, sSource = ?sSource, lCurrncyId = ?lCurrncyId, dAmtHome = ?dAmtHome, dExchRate = ?dExchRate, bOnFly = ?bOnFly, " +
						"lPostId = ?lPostId, bUserSaved = ?bUserSaved, lDepSlipId = ?lDepSlipId, lAcIntrnal = ?lAcIntrnal, dtASDate = ?dtASDate, tmASTime = ?tmASTime, " +
						"sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
  					
					break;
				}
				default:
				{
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
				}
			}
			
			return setColumns;		
		}
		#endregion GetUpdateColumnsForGroup
		
		#region GetWhereClause
		/// <summary>
		/// See <see cref="EntityDLO.GetWhereClause"/>
		/// </summary>
		protected override string GetWhereClause()
		{
			string clause = base.GetWhereClause();
			// A row matches when lId equals ?WhlId and each stamp column is NULL or agrees with
			// its ?Wh value; TIMESTAMPDIFF compares dates in whole days and times in whole
			// seconds, so a stored 10:00:05.7 matches a bound 10:00:05.2 while 10:00:06 against
			// 10:00:05 does not.
			string localWhereClause = "lId = ?WhlId AND " +
				"(dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND " +
				"(tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND " +
				"(sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND " +
				"(sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			// A null or empty base clause is replaced outright by the local one.
			if( clause == null || clause.Length == 0 )
			{
				clause = localWhereClause;
			}
			else
			{
				// Both parts are wrapped in parentheses before joining, so an OR inside the base
				// clause cannot bind to the terms added here.
				clause = string.Format( "({0}) AND ({1})", clause, localWhereClause );
			}

			return clause;
		}
		#endregion GetWhereClause

#endregion SimplyDLO Method Overrides

#endregion Methods

	}
}
