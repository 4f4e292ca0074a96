using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes.PropertyEnums;

//WARNING: AUTO-GENERATED CLASS. DO NOT MODIFY.
namespace Sage.Simply.DataAccess
{
	public class StatusDLO : SimplyDLO
	{
		#region Private Members

		private static StatusDLO s_DLO;

		/// <summary>The column groups of the table: only Default (all fields).</summary>
		private enum Group
		{
			Default = 0
		}

		#region Constructors

		protected StatusDLO()
		{
			//Constructor for Singleton Pattern
		}
		#endregion

		#endregion

		public override bool HasAuditStamp
		{
			get
			{
				return true;
			}
		}

		public override string TableName
		{
			get
			{
				return "tTBStat";
			}
		}

		public override string PrimaryKeyColumnNames 
		{
			get { return "lId"; }
		}

		//WARNING: This property will not be correct for record types
		//with multiple groups or those that do not have audit stamps.
		public override string RevisionColumnNames
		{
			// Order must match the stamp columns in SelectFieldsForGroup and GetInsertColumns.
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
		}

		public override EntityDHO CreateDHO()
		{
			return new StatusDHO();
		}

		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
		// Table # DataObject.Id1
		// 0 lId int(10) NO PRI  int(10)
            int idKey = GetInt32( reader, 0, 0 );

			return new KeyInfo<int>( idKey );
		}


		protected override string ColumnNameFromEnum( Enum value )
		{
			string column = null;
			StatusProperty typedValue = ( StatusProperty ) value;
            
			switch( typedValue )
			{
				case StatusProperty.ID:
					column = "lId";
					break;

				case StatusProperty.AuditStamp_Date:
					column = "dtASDate";
					break;

				case StatusProperty.AuditStamp_Time:
					column = "tmASTime";
					break;

				case StatusProperty.AuditStamp_UserId:
					column = "sASUserId";
					break;

				case StatusProperty.AuditStamp_OrgId:
					column = "sASOrgId";
					break;

			}
			return column;
		}


		protected override IDbDataParameter AppendValueParameter( IDbCommand command, string parameterName, 
				PropertySortOrder sortOrder, EntityDHO dho )
		{
			StatusDHO typedDHO = ( StatusDHO ) dho;

			IDbDataParameter parameter = command.CreateParameter();

			StatusProperty typedValue = ( StatusProperty ) sortOrder.Property;
			switch( typedValue )
			{
				case StatusProperty.ID:
					parameter.Value = typedDHO.ID;
					parameter.DbType = DbType.Int32;
					break;

				case StatusProperty.AuditStamp_Date:
					parameter.Value = typedDHO.AuditStamp.Date;
					parameter.DbType = DbType.DateTime;
					break;

				case StatusProperty.AuditStamp_Time:
					parameter.Value = typedDHO.AuditStamp.Time;
					parameter.DbType = DbType.DateTime;
					break;

				case StatusProperty.AuditStamp_UserId:
					parameter.Value = typedDHO.AuditStamp.UserId;
					parameter.DbType = DbType.String;
					// Size is the current string length, so a null UserId throws here rather than
					// binding NULL.
					parameter.Size = typedDHO.AuditStamp.UserId.Length;
					break;

				case StatusProperty.AuditStamp_OrgId:
					parameter.Value = typedDHO.AuditStamp.OrgId;
					parameter.DbType = DbType.String;
					parameter.Size = typedDHO.AuditStamp.OrgId.Length;
					break;

				// ColumnNameFromEnum returns null for an unmapped property, but binding one throws
				// instead.
				default:
					throw new InvalidCastException("Unknown property given.");
			}

			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);
			return parameter;
		}

		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			//for each key type the setup how the key will work,if key dont match it reached this exception because we dont know that key,
			//then set up the properly name for each key and return the value , and put that value into the where statement.

			if( key is KeyInfo<int> )
			{
				return new string[] {"lId"} ;
			}
			else
			{
				Log.Error(LogCategory.Application, "Bad key type given for Status");
				throw new ArgumentException("Unknown key type", "key");
			}
		}


		protected override void FillDHOFromReader( int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn )
		{
			base.FillDHOFromReader( groupNumber, record, baseDHO, ref currentColumn );
			StatusDHO typedDHO = ( StatusDHO ) baseDHO;

			switch( groupNumber )
			{
				case ( int ) Group.Default:
					// Columns are read by position, so this order must match the field list in
					// SelectFieldsForGroup for the same group; a NULL id reads as 0.
					typedDHO.ID = GetInt32( record, currentColumn++, 0 );
					typedDHO.AuditStamp.Date = GetNullableDateTime( record, currentColumn++ );
					typedDHO.AuditStamp.Time = GetNullableDateTime( record, currentColumn++ );
					// NULL text columns come back as empty strings, never null.
					typedDHO.AuditStamp.UserId = GetString( record, currentColumn++, string.Empty );
					typedDHO.AuditStamp.OrgId = GetString( record, currentColumn++, string.Empty );
					// Values just read from the database count as unchanged until a property is
					// set.
					typedDHO.IsUnchanged = true;
					break;

				default:
					//This exception will never, ever be thrown if all code was auto-generated.
					throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.", 
						groupNumber.ToString(),
						GetType().Name ) ); 
			}
		}

		protected override string SelectFieldsForGroup( int groupNumber )
		{
			string fields = base.SelectFieldsForGroup( groupNumber );
			// Base fields come first and are joined with a comma only when there are any.
			if (fields != null && fields.Length != 0)
				fields += ", ";

			switch( groupNumber )
			{
				case ( int ) Group.Default:
					fields += "lId, dtASDate, tmASTime, sASUserId, sASOrgId";
					break;

				default:
					//This exception will never, ever be thrown if all code was auto-generated.
					throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.", 
						groupNumber.ToString(),
						GetType().Name ) ); 
			}

			return fields;
		}

		protected override void GetInsertColumns( System.Text.StringBuilder columnNames, 
			System.Text.StringBuilder paramStr )
		{
			base.GetInsertColumns( columnNames, paramStr );

			// The separator is added to both builders together so column names and placeholders
			// stay paired by position.
			if( columnNames.Length != 0 )
			{
				columnNames.Append( ", " );
				paramStr.Append( ", " );
			}

			columnNames.Append( "lId, dtASDate, tmASTime, sASUserId, sASOrgId" );
			paramStr.Append( "?lId, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId" );
		}

		protected override void AddInsertCommandParametersForDHO( EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddInsertCommandParametersForDHO( baseDHO, command, dbOperation, isReusingCmd );
			StatusDHO typedDHO = ( StatusDHO ) baseDHO;

			// Advancing the stamp before binding means the inserted row carries the new stamp
			// rather than the one that was loaded.
			typedDHO.AuditStamp.PreIncrement();

			// lId lId int(10) lId NO PRI  int(10)
			AddParameter( command, isReusingCmd, "?lId", DbType.Int32, typedDHO.ID );

			// dtASDate dtASDate datetime dtASDate YES  MUL datetime
			AddParameter( command, isReusingCmd, "?dtASDate", DbType.DateTime, typedDHO.AuditStamp.Date );

			// tmASTime tmASTime time tmASTime YES  UNI time
			AddParameter( command, isReusingCmd, "?tmASTime", DbType.DateTime, typedDHO.AuditStamp.Time );

			// sASUserId sASUserId char(15) sASUserId YES  MUL char(15)
			AddParameter( command, isReusingCmd, "?sASUserId", DbType.String, typedDHO.AuditStamp.UserId );

			// sASOrgId sASOrgId char(15) sASOrgId YES  MUL char(15)
			AddParameter( command, isReusingCmd, "?sASOrgId", DbType.String, typedDHO.AuditStamp.OrgId );
		}

		protected override void AddUpdateCommandParametersForDHO( int groupNumber, EntityDHO baseDHO, IDbCommand command, 
			DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddUpdateCommandParametersForDHO( groupNumber, baseDHO, command, dbOperation, isReusingCmd );
			StatusDHO typedDHO = ( StatusDHO ) baseDHO;

			// Only the Default group advances the stamp; any other group throws below before a
			// parameter is added.
			if( groupNumber == (int)Group.Default )
				typedDHO.AuditStamp.PreIncrement();

			switch( groupNumber )
			{
				case ( int ) Group.Default:
					// lId lId int(10) lId NO PRI  int(10)
					AddParameter( command, isReusingCmd, "?lId", DbType.Int32, typedDHO.ID );

					// dtASDate dtASDate datetime dtASDate YES  MUL datetime
					AddParameter( command, isReusingCmd, "?dtASDate", DbType.DateTime, typedDHO.AuditStamp.Date );

					// tmASTime tmASTime time tmASTime YES  UNI time
					AddParameter( command, isReusingCmd, "?tmASTime", DbType.DateTime, typedDHO.AuditStamp.Time );

					// sASUserId sASUserId char(15) sASUserId YES  MUL char(15)
					AddParameter( command, isReusingCmd, "?sASUserId", DbType.String, typedDHO.AuditStamp.UserId );

					// sASOrgId sASOrgId char(15) sASOrgId YES  MUL char(15)
					AddParameter( command, isReusingCmd, "?sASOrgId", DbType.String, typedDHO.AuditStamp.OrgId );
					break;

				default:
					//This exception will never, ever be thrown if all code was auto-generated.
					throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.", 
						groupNumber.ToString(),
						GetType().Name ) ); 
			}

		}

		protected override void AddUpdateWhereParametersForDHO( int groupNumber, EntityDHO baseDHO,
			IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddUpdateWhereParametersForDHO( groupNumber, baseDHO, command, dbOperation, isReusingCmd );
			StatusDHO typedDHO = ( StatusDHO ) baseDHO;
			// lId lId int(10) lId NO PRI  int(10)
			AddParameter( command, isReusingCmd, "?WhlId", DbType.Int32, typedDHO.ID );
			// These bind the previous stamp, not the current one, because PreIncrement has already
			// moved the current stamp forward for the SET values.
			AddParameter( command, isReusingCmd, "?WhdtASDate", DbType.DateTime, typedDHO.AuditStamp.PrevAuditStamp.Date );
			AddParameter( command, isReusingCmd, "?WhtmASTime", DbType.DateTime, typedDHO.AuditStamp.PrevAuditStamp.Time );
			AddParameter( command, isReusingCmd, "?WhsASUserId", DbType.String, typedDHO.AuditStamp.PrevAuditStamp.UserId );
			AddParameter( command, isReusingCmd, "?WhsASOrgId", DbType.String, typedDHO.AuditStamp.PrevAuditStamp.OrgId );


		}

		protected override string GetUpdateColumnsForGroup( int groupNumber )
		{
			string setValues = base.GetUpdateColumnsForGroup( groupNumber );

			// The base SET list, if any, comes before this group's assignments.
			if( setValues != null && setValues.Length != 0 )
				setValues += ", ";

			switch( groupNumber )
			{
				case ( int ) Group.Default:
				// lId lId int(10) lId NO PRI  int(10)
				//groupname=Default
					setValues += "lId = ?lId, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;

				default:
					//This exception will never, ever be thrown if all code was auto-generated.
					throw new ApplicationException( string.Format( "Group {0} is not supported by {1}.", 
						groupNumber.ToString(),
						GetType().Name ) ); 
			}
			return setValues;
		}

		protected override string GetWhereClause()
		{
			string whereStr = base.GetWhereClause();

			// A row matches only if its key matches and each stamp column is null or equal to the
			// value read earlier, so an update after someone else's edit changes no rows. Date is
			// compared to the day and time to the second, so finer differences still match.
			const string auditStampClause = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

			// Any base condition is kept and combined with the stamp check by AND.
			if( whereStr == null || whereStr.Length == 0 )
				whereStr = auditStampClause;
			else
				whereStr = string.Format("({0}) AND ({1})", whereStr, auditStampClause);

			return whereStr;
		}

		#region Singleton Instance

		#region properties
		/// <summary>
		/// Gets the sole instance of the StatusDLO class.
		/// </summary>
		public static StatusDLO Instance
		{
			get
			{
				// Lazy creation without a lock, so two threads reading this at once may each build
				// an instance.
				if (null == s_DLO)
				{
					s_DLO = new StatusDLO();
				}
				return s_DLO;
			}
		}

		#endregion
		#endregion
	}
}
