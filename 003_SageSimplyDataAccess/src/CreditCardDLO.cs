/*
 * Maps credit card setup rows in the tCCard table to and from CreditCardDHO objects for a shared
 * data-access base class. That base calls these overrides to build SELECT, INSERT and UPDATE text
 * and to bind parameters. Only column group 0 is supported, and every group-based override throws
 * ApplicationException for any other group. Each statement piece must line up with the others: the
 * select list with the reader order in FillDHOFromReader, the insert and update column lists with
 * their named parameters, and the ?Wh parameters with GetWhereClause. One shared instance, reached
 * through Instance, serves every caller.
 */
#region

using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;
using PropertyEnums = Sage.Simply.DataTypes.PropertyEnums;

#endregion

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Credit Card setup.
	/// </summary>
	public class CreditCardDLO : SimplyDLO
	{
		#region Properties

		/// <summary>
		/// True here because the select, insert, update and where pieces below all read, write or
		/// compare the four audit-stamp columns.
		/// </summary>
		public override bool HasAuditStamp { get { return true; } }

		public override string TableName { get { return "tCCard"; } }

		public override string PrimaryKeyColumnNames { get { return "lId"; } }

		/// <summary>
		/// Same four columns, in the same order, as the audit-stamp part of the select list and of
		/// the ?Wh where parameters.
		/// </summary>
		public override string RevisionColumnNames { get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; } }
		#endregion

		#region CreateDHO: creates a data host object.
		/// <summary>
		/// Creates a blank credit card setup DHO
		/// </summary>
		/// <returns>Blank credit card setup DHO</returns>
		public override EntityDHO CreateDHO()
		{
			// The new object keeps its field defaults: zero ids, zero fee, an empty Name and Used
			// false.
			return new CreditCardDHO();
		}
		#endregion

		#region GetKeyFromReader: Gets the key from a reader.
		/// <summary>
		/// Gets the key value from the specified reader.
		/// </summary>
		/// <param name="reader">Database Record</param>
		/// <returns>Key of the record</returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Reads ordinal 0 of the record as an int, with 0 as the fallback argument, and wraps
			// it in the same KeyInfo<int> shape that CreditCardDHO.Key builds from ID.
			int id = GetInt32(reader, 0, 0);
			return new KeyInfo<int>( id );
		}
		#endregion

		#region Protected

		#region AssignNextPID
		/// <summary>
		/// Assigns the next PID to the specified DHO.
		/// </summary> 
		/// <param name="dho">The dho to have a PID assigned to it.</param> 
		/// <param name="nextID">The next PID to assign to the dho.</param> 
		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			// The DHO passed in must be a CreditCardDHO, or the cast throws InvalidCastException.
			CreditCardDHO tmpDHO = (CreditCardDHO)dho;
			// Storing the id in ID also changes Key, since Key is built from ID each time it is
			// read.
			tmpDHO.ID = nextID;
		}
		#endregion

		#region ColumnNameFromEnum: Returns a database table property from a PropertyEnums.CreditCardProperty.
		/// <summary>
		/// Turns a CreditCardProperty value into its tCCard column name; the same fourteen
		/// properties are handled in AppendValueParameter.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// Stays null for any property not listed below, because the switch has no default
			// case, so callers can get null back instead of an exception.
			string propColumnName = null;

			var property = (CreditCardProperty) value;
			switch (property)
			{
				case CreditCardProperty.ActAssId:
					propColumnName = "lActAssId";
					break;

				case CreditCardProperty.ActExpId:
					propColumnName = "lActExpId";
					break;

				case CreditCardProperty.ActPayId:
					propColumnName = "lActPayId";
					break;

                case CreditCardProperty.AuditStamp_Date:
                    propColumnName = "dtASDate";
                    break;

				case CreditCardProperty.AuditStamp_Time:
					propColumnName = "tmASTime";
					break;

				case CreditCardProperty.AuditStamp_UserId:
					propColumnName = "sASUserId";
					break;

				case CreditCardProperty.AuditStamp_OrgId:
					propColumnName = "sASOrgId";
					break;

				case CreditCardProperty.DptAssId:
					propColumnName = "lDptAssId";
					break;

				case CreditCardProperty.DptExpId:
					propColumnName = "lDptExpId";
					break;

				case CreditCardProperty.DptPayId:
					propColumnName = "lDptPayId";
					break;

				case CreditCardProperty.FeePer:
					propColumnName = "fFeePer";
					break;

				case CreditCardProperty.ID:
					propColumnName = "lId";
					break;

				case CreditCardProperty.Name:
					propColumnName = "sName";
					break;

				case CreditCardProperty.Used:
					propColumnName = "bUsed";
					break;
			}

			return propColumnName;
		}
		#endregion

		#region AppendValueParameter: Appends the value of the property to the command.
		/// <summary>
		/// Append the credit card property value to the command.
		/// </summary>
		/// <param name="command">command object.</param>
		/// <param name="parameterName">name of credit card property to append.</param>
		/// <param name="sortOrder">ordering specification for credit card property name.</param>
		/// <param name="dho">Database Object Model for credit card.</param>
		/// <returns>IDbDataParameter</returns>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			var tmpDHO = (CreditCardDHO)dho;
			var parameter = command.CreateParameter();

			// The property to bind comes from the sort specification, and the switch below picks
			// both the DHO value and its DbType from it.
			var property = (CreditCardProperty) sortOrder.Property;
			switch (property)
			{
				//	int properties
                case CreditCardProperty.ActAssId:
					parameter.Value = tmpDHO.ActAssId;
					parameter.DbType = DbType.Int32;
					break;

                case CreditCardProperty.ActExpId:
					parameter.Value = tmpDHO.ActExpId;
					parameter.DbType = DbType.Int32;
					break;

                case CreditCardProperty.ActPayId:
					parameter.Value = tmpDHO.ActPayId;
					parameter.DbType = DbType.Int32;
					break;

				//	auditstamp properties
                case CreditCardProperty.AuditStamp_Date:
					parameter.Value = tmpDHO.AuditStamp.Date;
					parameter.DbType = DbType.DateTime;
					break;

				case CreditCardProperty.AuditStamp_Time:
					parameter.Value = tmpDHO.AuditStamp.Time;
					parameter.DbType = DbType.DateTime;
					break;

				case CreditCardProperty.AuditStamp_UserId:
					parameter.Value = tmpDHO.AuditStamp.UserId;
					parameter.DbType = DbType.String;
					// Size is the current string length, so the stamp's UserId, and OrgId and Name
					// below, must not be null when this runs; for example, a five-character UserId
					// gives Size 5.
					parameter.Size = tmpDHO.AuditStamp.UserId.Length;
					break;

				case CreditCardProperty.AuditStamp_OrgId:
					parameter.Value = tmpDHO.AuditStamp.OrgId;
					parameter.DbType = DbType.String;
					parameter.Size = tmpDHO.AuditStamp.OrgId.Length;
					break;

                case CreditCardProperty.DptAssId:
					parameter.Value = tmpDHO.DptAssId;
					parameter.DbType = DbType.Int32;
					break;

                case CreditCardProperty.DptExpId:
					parameter.Value = tmpDHO.DptExpId;
					parameter.DbType = DbType.Int32;
					break;

                case CreditCardProperty.DptPayId:
					parameter.Value = tmpDHO.DptPayId;
					parameter.DbType = DbType.Int32;
					break;

                case CreditCardProperty.FeePer:
					parameter.Value = tmpDHO.FeePer;
					parameter.DbType = DbType.Double;
					break;

                case CreditCardProperty.ID:
					parameter.Value = tmpDHO.ID;
					parameter.DbType = DbType.Int32;
					break;

				//	string property
				case CreditCardProperty.Name:
					parameter.Value = tmpDHO.Name;
					parameter.DbType = DbType.String;
					parameter.Size = tmpDHO.Name.Length;
					break;
					
				//	Bool properties
				case CreditCardProperty.Used:
					// The bool is sent with DbType.Byte, matching GetBooleanByte on the read side
					// and the ?bUsed binding used by insert and update.
					parameter.Value = tmpDHO.Used;
					parameter.DbType = DbType.Byte;
					break;

				default:
					// Reached for any property without a case above; the exception type is
					// InvalidCastException even though no cast failed.
					throw new InvalidCastException("Unknown property given.");
			}

			// The name is set after the switch so that every case shares it; an unknown property
			// throws first, and nothing is added to the command.
			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);
			return parameter;
		}
		#endregion

		#region LookupKeyColumnNames: Returns the column names for the given key.
		/// <summary>
		/// Returns the column names for the given key or null if the key does not match
		/// the default key for the data access class.
		/// </summary>
		/// <returns>The key column names.</returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] keyColumnNames = null;
			// Only the single-int key shape is accepted; a null key also fails this test and takes
			// the error branch.
			if ( key is KeyInfo<int> )
				keyColumnNames = new string[] { "lId" };
			else
			{
				Log.Error(LogCategory.FrameworkCore, "Bad key type given for CreditCard");
				throw new ArgumentException( "Unknown key type", "key" );
			}
			return keyColumnNames;
		}
		#endregion

		#region FillDHOFromReader: Fills a DHO from a data reader.
		/// <summary>
		/// Fills the given DHO from the given reader.
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base reads its own columns first and moves currentColumn past them, so the reads
			// below begin where the base stopped.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			var impl = (CreditCardDHO)baseDHO;

			switch (groupNumber)
			{
				//	Fill basic data columns
				case 0:
					// These fourteen reads must keep the exact order of the group 0 select list;
					// for example, if the base used two columns, ActAssId comes from ordinal 2,
					// Used from ordinal 15, and currentColumn ends at 16.
					impl.ActAssId = GetInt32(record, currentColumn++, 0);
					impl.ActExpId = GetInt32(record, currentColumn++, 0);
					impl.ActPayId = GetInt32(record, currentColumn++, 0);
					// Null stamp dates and times stay null here, matching the where clause, which
					// treats a null stored stamp column as a match.
					impl.AuditStamp.Date = GetNullableDateTime( record, currentColumn++ );
					impl.AuditStamp.Time = GetNullableDateTime( record, currentColumn++ );
					impl.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
					impl.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
					impl.DptAssId = GetInt32(record, currentColumn++, 0);
					impl.DptExpId = GetInt32(record, currentColumn++, 0);
					impl.DptPayId = GetInt32(record, currentColumn++, 0);
					impl.FeePer = GetDouble(record, currentColumn++, 0.0);
					impl.ID = GetInt32(record, currentColumn++, 0);
					impl.Name = GetString(record, currentColumn++, string.Empty);
					impl.Used = GetBooleanByte(record, currentColumn++, false);
                    
					// The object is marked unchanged after loading, so the field setters above are
					// not taken as user edits.
					impl.IsUnchanged = true;
					break;

				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}
		#endregion

		#region SelectFieldsForGroup: Returns a string of column names to select for a specified group.
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// The base columns come first, and a comma is added only when the base returned some,
			// so the list never starts with a comma.
			string selectFields = base.SelectFieldsForGroup(groupNumber);

			// Separate from the base columns
			if(!string.IsNullOrEmpty(selectFields))
				selectFields += ", ";

			switch (groupNumber)
			{
				//	Select basic data columns
				case 0:
					// The verbatim string keeps its line break and indentation, which SQL reads as
					// plain whitespace; changing this order means changing FillDHOFromReader too.
					selectFields += @"lActAssId, lActExpId, lActPayId, dtASDate, tmASTime, sASUserId, sASOrgId, lDptAssId, lDptExpId, lDptPayId, fFeePer, 
                        lId, sName, bUsed";
					break;

				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}

			return selectFields;
		}
		#endregion

		#region GetInsertColumns: Returns columns and parameter names used for the insert of new records.
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			// The base writes its columns and parameters first, and the comma goes on both
			// builders only when the base wrote something, so the two lists stay the same length.
			base.GetInsertColumns(columnNames, paramStr);

			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			// Column order here may differ from the select list, but each column must sit in the
			// same position as its ?name in paramStr on the next line.
			columnNames.Append("lId, sName, fFeePer, lActExpId, lActAssId, lActPayId, bUsed, lDptExpId, lDptAssId, lDptPayId, dtASDate, tmASTime, sASUserId, sASOrgId");
			paramStr.Append("?lId, ?sName, ?fFeePer, ?lActExpId, ?lActAssId, ?lActPayId, ?bUsed, ?lDptExpId, ?lDptAssId, ?lDptPayId, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}
		#endregion

		#region AddInsertCommandParametersForDHO: Adds parameters for an insert statement to a command for this DHO.
		/// <summary>
		/// Binds one named parameter for each entry that GetInsertColumns wrote, so the two methods
		/// must change together.
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, 
			bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO( baseDHO, command, dbOperation, isReusingCmd );
			CreditCardDHO impl = (CreditCardDHO)baseDHO;

			//	Custom logic:  Pre-increment audit stamp version properties
			impl.AuditStamp.PreIncrement();

            // The audit-stamp values bound below are read after PreIncrement, so the row is
            // inserted with the stamp as PreIncrement left it.
            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, impl.ID);
            AddParameter(command, isReusingCmd, "?sName", DbType.String, impl.Name);
            AddParameter(command, isReusingCmd, "?fFeePer", DbType.Double, impl.FeePer);
            AddParameter(command, isReusingCmd, "?lActExpId", DbType.Int32, impl.ActExpId);
            AddParameter(command, isReusingCmd, "?lActAssId", DbType.Int32, impl.ActAssId);
            AddParameter(command, isReusingCmd, "?lActPayId", DbType.Int32, impl.ActPayId);
            AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, impl.Used);
            AddParameter(command, isReusingCmd, "?lDptExpId", DbType.Int32, impl.DptExpId);
            AddParameter(command, isReusingCmd, "?lDptAssId", DbType.Int32, impl.DptAssId);
            AddParameter(command, isReusingCmd, "?lDptPayId", DbType.Int32, impl.DptPayId);
			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, impl.AuditStamp.Date);
			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, impl.AuditStamp.Time);
			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, impl.AuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, impl.AuditStamp.OrgId);
        }
		#endregion

		#region AddUpdateCommandParametersForDHO: Adds parameters to a command for update statements on this DHO.
		/// <summary>
		/// Binds the SET parameters named in GetUpdateColumnsForGroup; the where parameters come
		/// from AddUpdateWhereParametersForDHO.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, 
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			var impl = (CreditCardDHO)baseDHO;

			//	Custom logic:  Pre-increment audit stamp version properties
			if (groupNumber == 0)
				impl.AuditStamp.PreIncrement();

			// For a group other than 0, PreIncrement is skipped above and the default case throws,
			// so the stamp is left as it was.
			switch (groupNumber)
			{
				//	Add parameters for non key properties
				case 0:
                    // The current stamp values, as PreIncrement left them, go into the SET list,
                    // while the where clause uses PrevAuditStamp.
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, impl.ID);
					AddParameter(command, isReusingCmd, "?sName", DbType.String, impl.Name);
                    AddParameter(command, isReusingCmd, "?fFeePer", DbType.Double, impl.FeePer);
					AddParameter(command, isReusingCmd, "?lActExpId", DbType.Int32, impl.ActExpId);
					AddParameter(command, isReusingCmd, "?lActAssId", DbType.Int32, impl.ActAssId);
					AddParameter(command, isReusingCmd, "?lActPayId", DbType.Int32, impl.ActPayId);
					AddParameter(command, isReusingCmd, "?bUsed", DbType.Byte, impl.Used);
					AddParameter(command, isReusingCmd, "?lDptExpId", DbType.Int32, impl.DptExpId);
					AddParameter(command, isReusingCmd, "?lDptAssId", DbType.Int32, impl.DptAssId);
					AddParameter(command, isReusingCmd, "?lDptPayId", DbType.Int32, impl.DptPayId);
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, impl.AuditStamp.Date);
					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, impl.AuditStamp.Time);
					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, impl.AuditStamp.UserId);
					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, impl.AuditStamp.OrgId);
					break;

				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}
		#endregion

		#region AddUpdateWhereParametersForDHO: Adds parameters to a command for where clauses on this DHO
		/// <summary>
		/// Has no group check, so the key and stamp where parameters are bound for whatever group
		/// is being updated.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, 
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO (groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			var impl = (CreditCardDHO)baseDHO;

			// The key is matched through ?WhlId, a name kept apart from ?lId in the SET list so
			// the two can hold different values.
			AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, impl.ID);

			// The previous stamp fills the ?Wh parameters, so the update matches a row only if its
			// stored stamp still equals that previous stamp or is null.
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, impl.AuditStamp.PrevAuditStamp.Date);
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, impl.AuditStamp.PrevAuditStamp.Time);
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, impl.AuditStamp.PrevAuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, impl.AuditStamp.PrevAuditStamp.OrgId);
		}
		#endregion

		#region GetUpdateColumnsForGroup: Returns columns and parameter names used for the update of this DHO.
		/// <summary>
		/// Each ?name here must be bound by AddUpdateCommandParametersForDHO, and lId is both set
		/// and matched by key in the where clause.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string updateNames = base.GetUpdateColumnsForGroup(groupNumber);

			// Separate from the base columns
			if(!string.IsNullOrEmpty(updateNames))
				updateNames += ", ";

			switch (groupNumber)
			{
				case 0:
					updateNames += "lId = ?lId, sName = ?sName, fFeePer = ?fFeePer, lActExpId = ?lActExpId, lActAssId = ?lActAssId, lActPayId = ?lActPayId, bUsed = ?bUsed, lDptExpId = ?lDptExpId, lDptAssId = ?lDptAssId, lDptPayId = ?lDptPayId, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;

				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			return updateNames;
		}
		#endregion

		#region GetWhereClause: Returns sql fragment for the where clause
		/// <summary>
		/// Used for updates: it pairs the key with a check of the previous audit stamp, and the
		/// parameters it names come from AddUpdateWhereParametersForDHO.
		/// </summary>
		protected override string GetWhereClause()
		{
			string whereClause = base.GetWhereClause();
			// The date is compared at day level and the time at second level, so a stored date on
			// the same calendar day as ?WhdtASDate gives a difference of 0 and matches; a null
			// stored column matches any value.
			string localWhereClause = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

			// An empty base clause is replaced by the local one; a non-empty one is wrapped,
			// giving "(base) AND (local)", so the OR terms cannot mix with the base terms.
			if ( string.IsNullOrEmpty(whereClause) )
				whereClause = localWhereClause;
			else
				whereClause = string.Format("({0}) AND ({1})", whereClause, localWhereClause);
			return whereClause;
		}
		#endregion
		#endregion

		/// <summary>
		/// Singleton instance
		/// </summary>
		public static CreditCardDLO Instance
		{
			// Built on first access and then returned on every later call;
			// CreditCardTransDHODataSource and other callers reach the table through this one
			// object.
			get
			{
				if (s_DLO == null)
					s_DLO = new CreditCardDLO();
				return s_DLO;
			}
		}


		#region Data members

		/// <summary> database access object </summary> 
		private static CreditCardDLO s_DLO;
		#endregion

		#region Constructor: CreditCardDLO
		/// <summary>
		/// The protected constructor stops outside code from calling new, so outside callers go
		/// through Instance; subclasses can still call it.
		/// </summary>
		protected CreditCardDLO() 
		{}
		#endregion
	}
}
