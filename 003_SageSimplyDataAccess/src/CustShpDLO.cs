/*
 * Maps customer ship-to address records between CustShpDHO objects and the tCustShp table. It
 * supplies the column names, SQL fragments and command parameters that the SimplyDLO base builds
 * its select, insert and update statements from. Each override first calls its base version and
 * then appends its own part, so the base's columns, parameters and where text come before this
 * class's. Reading, inserting and updating handle only field group 0, and any other group number
 * throws. The four audit stamp columns give optimistic concurrency: updates write the stamp after
 * PreIncrement but match the row on the previous stamp.
 */
using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// DLO Implementation for CustShpDLO
	/// </summary>
	public class CustShpDLO : SimplyDLO
	{
		
		/// <summary>
		/// Shared instance created lazily by Instance; the constructor is protected, so other code
		/// goes through that accessor.
		/// </summary>
		private static CustShpDLO s_DLO;
	
		/// <summary>
		/// Protected constructor for this DLO. Use this.Instance to get an instance of this class.
		/// </summary>
		protected CustShpDLO() : base()
		{
		}
	
		/// <summary>
		/// HasAuditStamp - indicates whether the DLO handles the updating of the internal AuditStamp
		/// whenever the full DHO is updated.
		/// </summary>
		public override bool HasAuditStamp
		{
			// True because the insert and update parameter methods below call
			// AuditStamp.PreIncrement and bind the four audit stamp columns.
			get { return true; }
		}	
	
		/// <summary>
		/// TableName - get the name of the underlying database object that contains this DHO.
		/// </summary>		
		public override string TableName
		{
			get 
			{ 
				return "tCustShp";
			}
		}
		
		/// <summary>
		/// PrimaryKeyColumnNames - get the names of the columns that make up the primary key for this record.
		/// Format: "PrimaryColumn1Name[, PrimaryColumn2Name...]"
		/// </summary>	
		public override string PrimaryKeyColumnNames
		{
			get 
			{ 
				// Single-column key; the same name is used by LookupKeyColumnNames and by the lId
				// = ?WhlId test in GetWhereClause.
				return "lId";
			}
		}
		
		/// <summary>
		/// RevisionColumnNames - get the names of the columns that make up the audit stamp for this record.
		/// Format: "RevisionColumn1Name[, RevisionColumn2Name...]"
		/// </summary>						
		public override string RevisionColumnNames
		{
			get 
			{ 
				// These are the four columns GetWhereClause compares against the previous stamp,
				// in the same Date, Time, UserId, OrgId order used throughout this class.
				return "dtASDate, tmASTime, sASUserId, sASOrgId";
			}
		}

		/// <summary>
		/// CreateDHO - wrapper for new CustShpDHO().
		/// </summary>
		public override EntityDHO CreateDHO()
		{
			return new CustShpDHO();
		}

		/// <summary> Return a new key created from the current row of the reader.</summary>		
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Reads ordinal 0 of the row as the int Id, so the reader passed here must have the
			// key column first.
			int Id = EntityDLO.GetInt32(reader, 0, 0);
			
			return new KeyInfo<int>(Id);
		}
		/// <summary>
		/// AssignNextPID - set the next sequential PID for any records being created.
		/// </summary>
		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			CustShpDHO dataObject = (CustShpDHO) dho;
			// Only Id is assigned; CustId keeps whatever value the caller set, which is what ties
			// the address to its customer.
			dataObject.Id = nextID;
		}

		/// <summary>
		/// ColumnNameFromEnum - return the database column name corresponding to the
		/// given enum Value. When in doubt or there is a question, return null, don't throw.
		/// </summary>
		protected override string ColumnNameFromEnum(System.Enum value)
		{
			// Stays null for any enum value without a case, which is how this method reports an
			// unknown property instead of throwing.
			string columnName = null;
			
			CustShpProperty property = (CustShpProperty) value;	

			switch (property)
			{
				case CustShpProperty.CustId : columnName = "lCustId"; break;
				// lId comes second here and in every column list, but the key is lId alone, as
				// PrimaryKeyColumnNames states.
				case CustShpProperty.Id : columnName = "lId"; break;
				case CustShpProperty.AddrName : columnName = "sAddrName"; break;
				case CustShpProperty.AddrNameF : columnName = "sAddrNameF"; break;
				// Property names and column names differ from here on, for example Contact maps to
				// sShipCntc, so this switch is where the two are linked.
				case CustShpProperty.Contact : columnName = "sShipCntc"; break;
				case CustShpProperty.Street1 : columnName = "sShipStrt1"; break;
				case CustShpProperty.Street2 : columnName = "sShipStrt2"; break;
				case CustShpProperty.City : columnName = "sShipCity"; break;
				case CustShpProperty.ProvState : columnName = "sShipPrvSt"; break;
				case CustShpProperty.Country : columnName = "sShipCnty"; break;
				case CustShpProperty.PostalZip : columnName = "sShipPstZp"; break;
				case CustShpProperty.ShipPhn1 : columnName = "sShipPhn1"; break;
				case CustShpProperty.ShipPhn2 : columnName = "sShipPhn2"; break;
				case CustShpProperty.ShipFax : columnName = "sShipFax"; break;
				case CustShpProperty.ShipEmail : columnName = "sShipEmail"; break;
				case CustShpProperty.DefAddr : columnName = "bDefAddr"; break;
				// The audit stamp properties map to the same four columns listed in
				// RevisionColumnNames.
				case CustShpProperty.AuditStamp_Date : columnName = "dtASDate"; break;
				case CustShpProperty.AuditStamp_Time : columnName = "tmASTime"; break;
				case CustShpProperty.AuditStamp_UserId : columnName = "sASUserId"; break;
				case CustShpProperty.AuditStamp_OrgId : columnName = "sASOrgId"; break;
			}
 			
			return columnName;
		}

		/// <summary>
		/// Append the given field and value to the command's parameter list.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
            // Builds one parameter for the single property named by sortOrder, unlike the insert
            // and update methods, which bind every column at once.
            CustShpDHO dataHoldingObject = (CustShpDHO) dho;
			IDbDataParameter param = command.CreateParameter();
			CustShpProperty property = (CustShpProperty) sortOrder.Property;			

            switch (property)
            {
                case CustShpProperty.CustId : 
					param.Value = dataHoldingObject.CustId;
					param.DbType = DbType.Int32;
                    break;
                case CustShpProperty.Id : 
					param.Value = dataHoldingObject.Id;
					param.DbType = DbType.Int32;
                    break;
                case CustShpProperty.AddrName : 
					param.Value = dataHoldingObject.AddrName;
					param.DbType = DbType.String;
                    // String parameters get a Size equal to the value's current length, for
                    // example 7 for an AddrName of "Main St".
                    param.Size = dataHoldingObject.AddrName.Length;
                    break;
                case CustShpProperty.AddrNameF : 
					param.Value = dataHoldingObject.AddrNameF;
					param.DbType = DbType.String;
                    param.Size = dataHoldingObject.AddrNameF.Length;
                    break;
                case CustShpProperty.Contact : 
					param.Value = dataHoldingObject.Contact;
					param.DbType = DbType.String;
                    param.Size = dataHoldingObject.Contact.Length;
                    break;
                case CustShpProperty.Street1 : 
					param.Value = dataHoldingObject.Street1;
					param.DbType = DbType.String;
                    param.Size = dataHoldingObject.Street1.Length;
                    break;
                case CustShpProperty.Street2 : 
					param.Value = dataHoldingObject.Street2;
					param.DbType = DbType.String;
                    param.Size = dataHoldingObject.Street2.Length;
                    break;
                case CustShpProperty.City : 
					param.Value = dataHoldingObject.City;
					param.DbType = DbType.String;
                    param.Size = dataHoldingObject.City.Length;
                    break;
                case CustShpProperty.ProvState : 
					param.Value = dataHoldingObject.ProvState;
					param.DbType = DbType.String;
                    param.Size = dataHoldingObject.ProvState.Length;
                    break;
                case CustShpProperty.Country : 
					param.Value = dataHoldingObject.Country;
					param.DbType = DbType.String;
                    param.Size = dataHoldingObject.Country.Length;
                    break;
                case CustShpProperty.PostalZip : 
					param.Value = dataHoldingObject.PostalZip;
					param.DbType = DbType.String;
                    param.Size = dataHoldingObject.PostalZip.Length;
                    break;
                case CustShpProperty.ShipPhn1 : 
					param.Value = dataHoldingObject.ShipPhn1;
					param.DbType = DbType.String;
                    param.Size = dataHoldingObject.ShipPhn1.Length;
                    break;
                case CustShpProperty.ShipPhn2 : 
					param.Value = dataHoldingObject.ShipPhn2;
					param.DbType = DbType.String;
                    param.Size = dataHoldingObject.ShipPhn2.Length;
                    break;
                case CustShpProperty.ShipFax : 
					param.Value = dataHoldingObject.ShipFax;
					param.DbType = DbType.String;
                    param.Size = dataHoldingObject.ShipFax.Length;
                    break;
                case CustShpProperty.ShipEmail : 
					param.Value = dataHoldingObject.ShipEmail;
					param.DbType = DbType.String;
                    param.Size = dataHoldingObject.ShipEmail.Length;
                    break;
                case CustShpProperty.DefAddr : 
					param.Value = dataHoldingObject.DefAddr;
					// The flag is bound as a byte, matching GetBooleanByte in FillDHOFromReader
					// and the insert and update bindings.
					param.DbType = DbType.Byte;
                    break;
                case CustShpProperty.AuditStamp_Date : 
					param.Value = dataHoldingObject.AuditStamp.Date;
					// Date and time are kept in separate columns, and both are bound as DateTime.
					param.DbType = DbType.DateTime;
                    break;
                case CustShpProperty.AuditStamp_Time : 
					param.Value = dataHoldingObject.AuditStamp.Time;
					param.DbType = DbType.DateTime;
                    break;
                case CustShpProperty.AuditStamp_UserId : 
					param.Value = dataHoldingObject.AuditStamp.UserId;
					param.DbType = DbType.String;
                    param.Size = dataHoldingObject.AuditStamp.UserId.Length;
                    break;
                case CustShpProperty.AuditStamp_OrgId : 
					param.Value = dataHoldingObject.AuditStamp.OrgId;
					param.DbType = DbType.String;
                    param.Size = dataHoldingObject.AuditStamp.OrgId.Length;
                    break;
                default :
                    // Unlike ColumnNameFromEnum, an unmapped property is an error here.
                    throw new InvalidCastException("Unknown property given.");
            }

			// The name comes from the caller, so it must match the placeholder in whatever SQL the
			// caller built.
			param.ParameterName = parameterName;
			command.Parameters.Add(param);
			
			// The parameter is returned after it has been added, so the caller can still adjust
			// it.
			return param;
		}

        /// <summary>
        /// LookupKeyColumnNames - Return an array of column name strings which
        /// correspond to the particular key given.
        /// </summary>
        protected override string [] LookupKeyColumnNames(KeyInfoBase key)
        {
            string [] columns = null;

            // Only an int key is recognised, matching the KeyInfo<int> built by GetKeyFromReader;
            // any other key type is logged as a database error and rejected.
            if (key is KeyInfo<int>) 
            {
                columns = new string [] { "lId" };
            }
            else 
            {
                Log.Error(LogCategory.DatabaseError, "Bad key type given for CustShp");
                throw new ArgumentException("Unknown key type", "key");
            }

            return columns;
        }
	
		/// <summary>
		/// FillDHOFromReader - Fill the DHO with the values from the given DB field group
		/// from the reader.
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base fills its own columns first and moves currentColumn past them, so the reads
			// below start right after.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			CustShpDHO dataObject = (CustShpDHO) baseDHO;		
			
			switch(groupNumber)
			{
				case 0:
					// Each read advances currentColumn by one, so this order must match the group
					// 0 list in SelectFieldsForGroup exactly; 20 fields are read, leaving
					// currentColumn 20 past where this case began.
					dataObject.CustId = EntityDLO.GetInt32(record, currentColumn++);
					dataObject.Id = EntityDLO.GetInt32(record, currentColumn++);
					dataObject.AddrName = EntityDLO.GetString(record, currentColumn++);
					dataObject.AddrNameF = EntityDLO.GetString(record, currentColumn++);
					dataObject.Contact = EntityDLO.GetString(record, currentColumn++);
					dataObject.Street1 = EntityDLO.GetString(record, currentColumn++);
					dataObject.Street2 = EntityDLO.GetString(record, currentColumn++);
					dataObject.City = EntityDLO.GetString(record, currentColumn++);
					dataObject.ProvState = EntityDLO.GetString(record, currentColumn++);
					dataObject.Country = EntityDLO.GetString(record, currentColumn++);
					dataObject.PostalZip = EntityDLO.GetString(record, currentColumn++);
					dataObject.ShipPhn1 = EntityDLO.GetString(record, currentColumn++);
					dataObject.ShipPhn2 = EntityDLO.GetString(record, currentColumn++);
					dataObject.ShipFax = EntityDLO.GetString(record, currentColumn++);
					dataObject.ShipEmail = EntityDLO.GetString(record, currentColumn++);
					dataObject.DefAddr = EntityDLO.GetBooleanByte(record, currentColumn++);
					dataObject.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
					dataObject.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
					dataObject.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++);
					dataObject.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++);

					// Set last, after every property has been assigned, so the object just loaded
					// from the row reports itself as unchanged.
					dataObject.IsUnchanged = true;
					break;
				default:
					// Only group 0 exists for this table.
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// SelectFieldsForGroup - Return a SQL friendly list of values to be selected for
		/// the given group. This comprises the objects that are returned to the consumer when
		/// they ask for a read operation.
		/// </summary>
		protected override string SelectFieldsForGroup(int groupNumber)	
		{
			// A separator is added only when the base returned text, so an empty or null base
			// result gives a list that starts with lCustId.
			string groupField = base.SelectFieldsForGroup(groupNumber);
			if( (groupField != null) && (groupField.Length > 0) )
				groupField += ", ";

			switch(groupNumber)
			{
				case 0:
					// FillDHOFromReader reads by position and depends on this column order.
					groupField += @"lCustId, lId, sAddrName, sAddrNameF, sShipCntc, sShipStrt1, sShipStrt2, sShipCity, sShipPrvSt, sShipCnty, sShipPstZp, 
                        sShipPhn1, sShipPhn2, sShipFax, sShipEmail, bDefAddr, dtASDate, tmASTime, sASUserId, sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			
			return groupField;
		}

		/// <summary>
		/// GetInsertColumns - Return a comma delim string of all the columns being inserted.
		/// Used to build an ADO INSERT statement.
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			// Both builders get a comma only when the base already wrote columns, which keeps the
			// column list and the placeholder list aligned position by position.
			base.GetInsertColumns(columnNames, paramStr);
			
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			
			// Each column pairs with the placeholder at the same position on the next line, and
			// each placeholder name is bound in AddInsertCommandParametersForDHO.
			columnNames.Append("lCustId, lId, sAddrName, sAddrNameF, sShipCntc, sShipStrt1, sShipStrt2, sShipCity, sShipPrvSt, sShipCnty, sShipPstZp, sShipPhn1, sShipPhn2, sShipFax, sShipEmail, bDefAddr, dtASDate, tmASTime, sASUserId, sASOrgId");
			paramStr.Append("?lCustId, ?lId, ?sAddrName, ?sAddrNameF, ?sShipCntc, ?sShipStrt1, ?sShipStrt2, ?sShipCity, ?sShipPrvSt, ?sShipCnty, ?sShipPstZp, ?sShipPhn1, ?sShipPhn2, ?sShipFax, ?sShipEmail, ?bDefAddr, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}
		
		/// <summary>
		/// AddInsertCommandParametersForDHO - Add all parameters for this entire DHO type to the command.
		/// This is used for inserting records into the database. 
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			CustShpDHO dataObject = (CustShpDHO) baseDHO;

			// Update the audit stamp before we save to the db.
			dataObject.AuditStamp.PreIncrement();
			
			// These names must match the placeholders in GetInsertColumns; the values are read
			// after the PreIncrement call above, so the audit columns receive the stamp as it
			// stands after that call.
			EntityDLO.AddParameter(command, isReusingCmd, "?lCustId", DbType.Int32, dataObject.CustId);		
			EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dataObject.Id);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sAddrName", DbType.String, dataObject.AddrName);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sAddrNameF", DbType.String, dataObject.AddrNameF);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipCntc", DbType.String, dataObject.Contact);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipStrt1", DbType.String, dataObject.Street1);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipStrt2", DbType.String, dataObject.Street2);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipCity", DbType.String, dataObject.City);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipPrvSt", DbType.String, dataObject.ProvState);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipCnty", DbType.String, dataObject.Country);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipPstZp", DbType.String, dataObject.PostalZip);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipPhn1", DbType.String, dataObject.ShipPhn1);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipPhn2", DbType.String, dataObject.ShipPhn2);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipFax", DbType.String, dataObject.ShipFax);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sShipEmail", DbType.String, dataObject.ShipEmail);		
			// DefAddr is bound as a byte, as in AppendValueParameter.
			EntityDLO.AddParameter(command, isReusingCmd, "?bDefAddr", DbType.Byte, dataObject.DefAddr);		
			EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dataObject.AuditStamp.Date);		
			EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dataObject.AuditStamp.Time);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dataObject.AuditStamp.UserId);		
			EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dataObject.AuditStamp.OrgId);		
		}

		/// <summary>
		/// AddUpdateCommandParametersForDHO - Add all parameters for this entire DHO type to the command.
		/// This is used for editing records in the database.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			
			CustShpDHO dataObject = (CustShpDHO) baseDHO;
			
			// Update internal audit stamp.
			if (groupNumber == 0)
				dataObject.AuditStamp.PreIncrement();
			
			// The stamp is advanced only for group 0; any other group throws below, after the base
			// has already added its parameters.
			switch(groupNumber)
			{
				case 0:
					// These names match the SET list in GetUpdateColumnsForGroup, and the audit
					// values are taken after PreIncrement, so the update writes the new stamp.
					EntityDLO.AddParameter(command, isReusingCmd, "?lCustId", DbType.Int32, dataObject.CustId);		
					EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dataObject.Id);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sAddrName", DbType.String, dataObject.AddrName);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sAddrNameF", DbType.String, dataObject.AddrNameF);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipCntc", DbType.String, dataObject.Contact);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipStrt1", DbType.String, dataObject.Street1);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipStrt2", DbType.String, dataObject.Street2);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipCity", DbType.String, dataObject.City);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipPrvSt", DbType.String, dataObject.ProvState);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipCnty", DbType.String, dataObject.Country);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipPstZp", DbType.String, dataObject.PostalZip);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipPhn1", DbType.String, dataObject.ShipPhn1);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipPhn2", DbType.String, dataObject.ShipPhn2);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipFax", DbType.String, dataObject.ShipFax);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sShipEmail", DbType.String, dataObject.ShipEmail);		
					EntityDLO.AddParameter(command, isReusingCmd, "?bDefAddr", DbType.Byte, dataObject.DefAddr);		
					EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dataObject.AuditStamp.Date);		
					EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dataObject.AuditStamp.Time);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dataObject.AuditStamp.UserId);		
					EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dataObject.AuditStamp.OrgId);		
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// AddUpdateWhereParametersForDHO - Add all parameters necessary for the where clause of this DHO type to the command.
		/// This exists separately from the AddUpdateCommandParametersForDHO function because a lot of times the update parameters
		/// are different from the whereclause parameters. This function is used for making updates to the database.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			
			CustShpDHO dataObject = (CustShpDHO) baseDHO;

			// Where parameters carry the Wh prefix so they never collide with the SET parameters
			// for the same column in one command.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dataObject.Id);
			// The audit values come from PrevAuditStamp, not the current stamp, so the update only
			// matches a row that still holds the stamp this object had before PreIncrement; if
			// another save changed it, no row is matched.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dataObject.AuditStamp.PrevAuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dataObject.AuditStamp.PrevAuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dataObject.AuditStamp.PrevAuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dataObject.AuditStamp.PrevAuditStamp.OrgId);
		}

		/// <summary>
		/// Gets the name/value fields that should be used in an sql update statement.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)	
		{
			// Same separator rule as SelectFieldsForGroup: a comma is added only after non-empty
			// base text.
			string groupField = base.GetUpdateColumnsForGroup(groupNumber); 
			if( (groupField !=null) && (groupField.Length > 0) )
				groupField += ", ";
			
			switch(groupNumber)
			{
				case 0:
					// Every column, including lId and the audit columns, is rewritten; each
					// placeholder must match one bound in AddUpdateCommandParametersForDHO.
					groupField += "lCustId = ?lCustId, lId = ?lId, sAddrName = ?sAddrName, sAddrNameF = ?sAddrNameF, " +
						"sShipCntc = ?sShipCntc, sShipStrt1 = ?sShipStrt1, sShipStrt2 = ?sShipStrt2, sShipCity = ?sShipCity, " +
						"sShipPrvSt = ?sShipPrvSt, sShipCnty = ?sShipCnty, sShipPstZp = ?sShipPstZp, sShipPhn1 = ?sShipPhn1, " +
						"sShipPhn2 = ?sShipPhn2, sShipFax = ?sShipFax, sShipEmail = ?sShipEmail, bDefAddr = ?bDefAddr, " +
						"dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			return groupField;
		}
	
		/// <summary>
		/// GetWhereClause - this is a Where Clause that uniquely locates the singleton record.
		/// We override this because we wish to check the audit stamp. 
		/// </summary>
		protected override string GetWhereClause()
		{
			string clause = base.GetWhereClause();
			
			// Date is compared to the day and time to the second; a stored tmASTime one second
			// later than ?WhtmASTime gives a difference of 1 and fails, while a NULL stored value
			// in any audit column always passes its test.
			const string auditClause = 
				 "lId = ?WhlId " +
				"AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) " +
				"AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) " +
				"AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) " +
				"AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
				
			// With no base clause the audit clause stands alone; otherwise the two are
			// parenthesised and joined, as in "(X) AND (lId = ?WhlId AND ...)".
			if (clause == null || clause.Length == 0)
				clause = auditClause;
			else
				clause = string.Format("({0}) AND ({1})", clause, auditClause);
				
			return clause;
		}
		
		/// <summary>
		/// Instance - singleton accessor for this DLO class.
		/// </summary>
		public static CustShpDLO Instance
		{
			get
			{
				// Created on first access and returned on every later call, so all callers share
				// this one object.
				if (s_DLO == null)
					s_DLO = new CustShpDLO();
					
				return s_DLO;
			}
		}		
	}
}
