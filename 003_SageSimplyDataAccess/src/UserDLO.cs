namespace Sage.Simply.DataAccess
{
	using System;
	using System.Data;
	using System.Text;

	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.Simply.Common;
	using Sage.Simply.DataTypes;
	using PropertyEnums = Sage.Simply.DataTypes.PropertyEnums;

	/// <summary>Singleton used for persistence operations for <see
	/// cref="User"/> objects.</summary>
	public class UserDLO : SimplyDLO
	{
		/// <summary>The only column group (all fields).</summary>
		private const int GROUP_0 = 0;

		//
		// Constructors
		//

		/// <summary>Protected constructor to enforce singleton.</summary>
		protected UserDLO() : base() {}


		//
		// Properties
		//

		/// <summary>Gets the name of the table in the database that <see
		/// cref="User"/> objects are stored.</summary>
		/// <value>Name of database table as a <see cref="String"/>.</value>
		public override string TableName
		{
			// The framework uses this name to build every statement for this class, so it must
			// match the table that the column lists below refer to.
			get
			{
				return "tUser";
			}
		}

		/// <summary>Gets the database column names for the primary keys.</summary>
		/// <value>Database column names as a <see cref="String"/>.</value>
		public override string PrimaryKeyColumnNames
		{
			get
			{
				// This single column is also the only column that LookupKeyColumnNames returns and
				// the column that GetWhereClause matches on.
				return "lId";
			}
		}

		/// <summary>Gets the database column names for the revision columns.</summary>
		/// <value>Database column names as a <see cref="String"/>.</value>
		public override string RevisionColumnNames
		{
			get
			{
				// An empty string means this table has no revision columns, so the base where
				// clause adds no concurrency check of its own for users.
				return "";
			}
		}


		//
		// Methods
		//

		/// <summary>Creates a new <see cref="UserDHO"/> object.</summary>
		/// <returns>A newly created <see cref="UserDHO"/>.</returns>
		public override EntityDHO CreateDHO()
		{
			return new UserDHO();
		}


		/// <summary>This method will extract the Primary Key Info from a Data Reader.</summary>
		/// <param name="reader"><see cref="IDataReader"/> to pull information from.</param>
		/// <returns>A new <see cref="KeyInfoBase"/> object.</returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			int lId;

			// Reads ordinal 0 as the key, so any query whose reader is passed here must return lId
			// as its first column.
			lId = EntityDLO.GetInt32(reader, 0);

			return new KeyInfo<int>(lId);
		}

		/// <summary>Assigns the newly determined unique ID to the data helper object.</summary>
		/// <param name="dho">The data helper in question.</param>
		/// <param name="nextID">A <see cref="int"/> for the next unique ID.</param>
		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			// The cast throws InvalidCastException if any other DHO type is passed; only UserDHO
			// objects from CreateDHO are expected here.
			UserDHO test = (UserDHO) dho;

			test.ID = nextID;
		}

		/// <summary>Gets the name of the database column for an enumerated value.</summary>
		/// <param name="value">Enumerated value in question.</param>
		/// <returns>The name of the database column as a <see cref="String"/>.</returns>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// A property with no case below leaves this null, so callers get a null column name
			// rather than an exception.
			string columnName = null;

			// The cast assumes the value is a UserProperty; a value from another enum is cast by
			// its number and may map to an unrelated column or to none.
			switch ((PropertyEnums.UserProperty) value)
			{
				case PropertyEnums.UserProperty.ID:
					columnName = "lId";
					break;
				case PropertyEnums.UserProperty.Username:
					columnName = "sName";
					break;
				case PropertyEnums.UserProperty.GLAccess:
					columnName = "nGLAccess";
					break;
				case PropertyEnums.UserProperty.PAAccess:
					columnName = "nPAAccess";
					break;
				case PropertyEnums.UserProperty.REAccess:
					columnName = "nREAccess";
					break;
				case PropertyEnums.UserProperty.PRAccess:
					columnName = "nPRAccess";
					break;
				case PropertyEnums.UserProperty.INAccess:
					columnName = "nINAccess";
					break;
				case PropertyEnums.UserProperty.PJAccess:
					columnName = "nPJAccess";
					break;
				case PropertyEnums.UserProperty.ThirdParty:
					columnName = "n3rdParty";
					break;
				case PropertyEnums.UserProperty.Admin:
					columnName = "bAdmin";
					break;
				case PropertyEnums.UserProperty.TBAccess:
					columnName = "nTBAccess";
					break;
				case PropertyEnums.UserProperty.GJAccess:
					columnName = "nGJAccess";
					break;
				case PropertyEnums.UserProperty.PUJAccess:
					columnName = "nPUJAccess";
					break;
				case PropertyEnums.UserProperty.PYJAccess:
					columnName = "nPYJAccess";
					break;
				case PropertyEnums.UserProperty.SJAccess:
					columnName = "nSJAccess";
					break;
				case PropertyEnums.UserProperty.RJAccess:
					columnName = "nRJAccess";
					break;
				case PropertyEnums.UserProperty.PRJAccess:
					columnName = "nPRJAccess";
					break;
				case PropertyEnums.UserProperty.IJAccess:
					columnName = "nIJAccess";
					break;
				case PropertyEnums.UserProperty.FullAccess:
					columnName = "bFullAcc";
					break;
				case PropertyEnums.UserProperty.LangPref:
					columnName = "nLangPref";
					break;
				case PropertyEnums.UserProperty.UserType:
					columnName = "nUserType";
					break;
				case PropertyEnums.UserProperty.Password:
					columnName = "sPassword";
					break;
				case PropertyEnums.UserProperty.IsExpired:
					columnName = "bExpired";
					break;
				case PropertyEnums.UserProperty.Role:
					columnName = "lRole";
					break;
				case PropertyEnums.UserProperty.BRAccess:
					columnName = "nBRAccess";
					break;
				case PropertyEnums.UserProperty.DSAccess:
					columnName = "nDSAccess";
					break;
			}

			return columnName;
		}

		/// <summary>Appends a parameter onto the query based on the sort order's property.</summary>
		/// <param name="command">The command that the result will be appended onto.</param>
		/// <param name="parameterName">The name of the parameter to be used to represent that value in the query.</param>
		/// <param name="sortOrder">The property order.</param>
		/// <param name="dho">The data-holder object from which to extract the value to pass.</param>
		/// <returns>An Database Parameter whose value is <paramref name="dho.&lt;property&gt;"/>.</returns>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName,
			PropertySortOrder sortOrder, EntityDHO dho)
		{
			UserDHO temp;
			IDbDataParameter parameter;

			// A non-User DHO makes this cast throw before any parameter is created or added to the
			// command.
			temp = (UserDHO) dho;
			parameter = command.CreateParameter();

			switch ((PropertyEnums.UserProperty) sortOrder.Property)
			{
				case PropertyEnums.UserProperty.ID:
					parameter.Value = temp.ID;
					parameter.DbType = DbType.Int32;
					break;

				case PropertyEnums.UserProperty.Username:
					parameter.Value = temp.Username;
					parameter.DbType = DbType.String;
					// Size is taken from the current value, so Username must not be null here or
					// reading Length throws NullReferenceException.
					parameter.Size = temp.Username.Length;
					break;

				case PropertyEnums.UserProperty.GLAccess:
					parameter.Value = temp.GLAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.PAAccess: 
					parameter.Value = temp.PAAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.REAccess:
					parameter.Value = temp.REAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.PRAccess:
					parameter.Value = temp.PRAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.INAccess:
					parameter.Value = temp.INAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.PJAccess:
					parameter.Value = temp.PJAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.ThirdParty:
					parameter.Value = temp.ThirdParty;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.Admin:
					// The boolean flags are sent as DbType.Byte, matching the single-byte columns
					// that FillDHOFromReader reads back with GetBooleanByte.
					parameter.Value = temp.Admin;
					parameter.DbType = DbType.Byte;
					break;

				case PropertyEnums.UserProperty.TBAccess:
					parameter.Value = temp.TBAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.GJAccess:
					parameter.Value = temp.GJAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.PUJAccess:
					parameter.Value = temp.PUJAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.PYJAccess:
					parameter.Value = temp.PYJAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.SJAccess:
					parameter.Value = temp.SJAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.RJAccess:
					parameter.Value = temp.RJAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.PRJAccess:
					parameter.Value = temp.PRJAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.IJAccess:
					parameter.Value = temp.IJAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.FullAccess:
					parameter.Value = temp.FullAccess;
					parameter.DbType = DbType.Byte;
					break;

				case PropertyEnums.UserProperty.LangPref:
					parameter.Value = temp.LangPref;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.UserType:
					parameter.Value = temp.UserType;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.Password:
					parameter.Value = temp.Password;
					parameter.DbType = DbType.String;
					// As with Username, Password must be non-null because its Length sets the
					// parameter size.
					parameter.Size = temp.Password.Length;
					break;

				case PropertyEnums.UserProperty.IsExpired:
					parameter.Value = temp.IsExpired;
					parameter.DbType = DbType.Byte;
					break;

				case PropertyEnums.UserProperty.Role:
					parameter.Value = temp.Role;
					parameter.DbType = DbType.Int32;
					break;

				case PropertyEnums.UserProperty.BRAccess:
					parameter.Value = temp.BRAccess;
					parameter.DbType = DbType.Int16;
					break;

				case PropertyEnums.UserProperty.DSAccess:
					parameter.Value = temp.DSAccess;
					parameter.DbType = DbType.Int16;
					break;

				default:
					// Unlike ColumnNameFromEnum, which quietly returns null, an unmapped property
					// here always fails before the parameter is added to the command.
					throw new System.InvalidCastException("Unknown property given.");
			}

			// The name is set only after the switch, so a throwing case leaves the command's
			// parameter collection unchanged.
			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);

			return parameter;
		}

		/// <summary>Gets the column names that the DLO will need to build a key.</summary>
		/// <param name="key">A <see cref="KeyInfoBase"/> associated with the operation to be performed.</param>
		/// <returns>An <see cref="Array"/> of <see cref="String"/>'s containing the column names.</returns>
		protected override String[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] keyColumnNames = null;

			// Only integer keys are accepted, matching the KeyInfo<int> built in GetKeyFromReader.
			if (key is KeyInfo<int>)
				keyColumnNames = new string[] {"lId"};
			else
			{
				Log.Error(LogCategory.Application, "Bad key type given for User");
				throw new ArgumentException("Unknown key type", "key");
			}

			return keyColumnNames;
		}

		/// <summary>Fills in a <see cref="EntityDHO"/> from the current row from the given <see cref="IDataRecord"/> .</summary>
		/// <param name="groupNumber">The index of the columns to process.</param>
		/// <param name="record">The data reader to get values from.</param>
		/// <param name="baseDHO">The <see cref="EntityDHO"/> to fill.</param>
		/// <param name="currentColumn">The current column to retrieve from.</param>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class reads its own columns first and advances currentColumn past them, so
			// the reads below start right after those columns.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			UserDHO dho;

			dho = (UserDHO) baseDHO;

			switch(groupNumber)
			{
				case GROUP_0:
					// { "lId", "sName", "nGLAccess", "nPAAccess", "nREAccess", "nPRAccess", "nINAccess",
					//	"nPJAccess", "n3rdParty", "bAdmin", "nTBAccess", "nGJAccess", "nPUJAccess", "nPYJAccess",
					//  "nSJAccess", "nRJAccess", "nPRJAccess", "nIJAccess", "bFullAcc", "nLangPref", "nUserType",
					//  "sPassword", "bExpired", "lRole", "nBRAccess", "nDSAccess" };
					dho.ID = EntityDLO.GetInt32(record, currentColumn++);
					// Each read must follow the exact column order of SelectFieldsForGroup;
					// inserting, removing or reordering one column there without the same change
					// here shifts every later field onto the wrong value.
					dho.Username = EntityDLO.GetString(record, currentColumn++);
					dho.GLAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.PAAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.REAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.PRAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.INAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.PJAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.ThirdParty = EntityDLO.GetInt16(record, currentColumn++);
					// GetBooleanByte turns the stored byte back into the flag that
					// AppendValueParameter and the insert and update paths write as DbType.Byte.
					dho.Admin = EntityDLO.GetBooleanByte(record, currentColumn++);
					dho.TBAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.GJAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.PUJAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.PYJAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.SJAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.RJAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.PRJAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.IJAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.FullAccess = EntityDLO.GetBooleanByte(record, currentColumn++);
					dho.LangPref = EntityDLO.GetInt16(record, currentColumn++);
					dho.UserType = EntityDLO.GetInt16(record, currentColumn++);
					dho.Password = EntityDLO.GetString(record, currentColumn++);
					dho.IsExpired = EntityDLO.GetBooleanByte(record, currentColumn++);
					dho.Role = EntityDLO.GetInt32(record, currentColumn++);
					dho.BRAccess = EntityDLO.GetInt16(record, currentColumn++);
					dho.DSAccess = EntityDLO.GetInt16(record, currentColumn++);
					// Marked unchanged last, after every setter has run, so loading a row is not
					// itself seen as an edit.
					dho.IsUnchanged = true;
					break;
				default:
					// Only GROUP_0 is defined; every group-based method in this class throws the
					// same way for any other group number.
					throw new ApplicationException(
						string.Format("Group {0} is not supported by {1}.", 
						groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>Selects the fields/columns necessary based on the group number.</summary>
		/// <param name="groupNumber">The group number.</param>
		/// <returns>The fields/columns associated with the group number passed in as a <see cref="string"/>.</returns>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// The base columns come first, matching the order in which FillDHOFromReader lets the
			// base class consume them.
			string columnsToLoad = base.SelectFieldsForGroup(groupNumber);

			// The comma is added only when the base returned columns; with an empty base list the
			// result starts directly with lId.
			if ((!string.IsNullOrEmpty(columnsToLoad)))
				columnsToLoad = columnsToLoad + ", ";

			switch (groupNumber)
			{
				case GROUP_0:
					// The embedded line breaks and spaces are whitespace in the SQL and do not
					// affect parsing; the column order is what FillDHOFromReader relies on.
					columnsToLoad += "lId, sName, nGLAccess, nPAAccess, nREAccess, nPRAccess, nINAccess, nPJAccess, n3rdParty, bAdmin, nTBAccess, \r\n                        nGJAccess, nPUJAccess, nPYJAccess, nSJAccess, nRJAccess, nPRJAccess, nIJAccess, bFullAcc, nLangPref, nUserType, sPassword, " +
						"\r\n                        bExpired, lRole, nBRAccess, nDSAccess";
					break;
				default:
					throw new ApplicationException(
						string.Format("Group {0} is not supported by {1}.", 
						groupNumber.ToString(), this.GetType().Name));
			}

			return columnsToLoad;
		}

		/// <summary>Gets the insert columns specific for the User.</summary>
		/// <param name="columnNames">Column names to append to.</param>
		/// <param name="paramStr">Parameter strings to append to.</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			// The base columns and parameters are appended first, and both builders receive the
			// separator together so the two lists stay aligned.
			base.GetInsertColumns(columnNames, paramStr);

			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			// INSERT matches columns to values by position, so this list and the ?-parameter list
			// below must keep the same order and count of 26 entries.
			columnNames.Append("lId, sName, nGLAccess, nPAAccess, nREAccess, nPRAccess, nINAccess, nPJAccess, " +
				"n3rdParty, bAdmin, nTBAccess, nGJAccess, nPUJAccess, nPYJAccess, nSJAccess, nRJAccess, nPRJAccess, " +
				"nIJAccess, bFullAcc, nLangPref, nUserType, sPassword, bExpired, lRole, nBRAccess, nDSAccess");
			paramStr.Append("?lId, ?sName, ?nGLAccess, ?nPAAccess, ?nREAccess, ?nPRAccess, ?nINAccess, ?nPJAccess, " +
				"?n3rdParty, ?bAdmin, ?nTBAccess, ?nGJAccess, ?nPUJAccess, ?nPYJAccess, ?nSJAccess, ?nRJAccess, " +
				"?nPRJAccess, ?nIJAccess, ?bFullAcc, ?nLangPref, ?nUserType, ?sPassword, ?bExpired, ?lRole, ?nBRAccess, " +
				"?nDSAccess");
		}

		/// <summary>Adds the parameters necessary for the Insert statement for the specific DHO.</summary>
		/// <param name="baseDHO">The data holder object to get the values from.</param>
		/// <param name="command">Command to recieve the parameters.</param>
		/// <param name="dbOperation">The current database operation.</param>
		/// <param name="isReusingCmd"><c>True</c> if reusing the same command/parameters;
		/// <c>false</c> if not.</param>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			// The base parameters are added first; the "?" names here must match the placeholders
			// that GetInsertColumns writes.
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			UserDHO dho;

			dho = (UserDHO) baseDHO;

			// The id is inserted explicitly from the DHO, which AssignNextPID fills in before the
			// insert.
			EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, 
				dho.ID);
			EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, 
				dho.Username);
			EntityDLO.AddParameter(command, isReusingCmd, "?nGLAccess", DbType.Int16, 
				dho.GLAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?nPAAccess", DbType.Int16, 
				dho.PAAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?nREAccess", DbType.Int16, 
				dho.REAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?nPRAccess", DbType.Int16, 
				dho.PRAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?nINAccess", DbType.Int16, 
				dho.INAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?nPJAccess", DbType.Int16, 
				dho.PJAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?n3rdParty", DbType.Int16, 
				dho.ThirdParty);
			EntityDLO.AddParameter(command, isReusingCmd, "?bAdmin", DbType.Byte, 
				dho.Admin);
			EntityDLO.AddParameter(command, isReusingCmd, "?nTBAccess", DbType.Int16,
				dho.TBAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?nGJAccess", DbType.Int16,
				dho.GJAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?nPUJAccess", DbType.Int16,
				dho.PUJAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?nPYJAccess", DbType.Int16,
				dho.PYJAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?nSJAccess", DbType.Int16,
				dho.SJAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?nRJAccess", DbType.Int16,
				dho.RJAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?nPRJAccess", DbType.Int16,
				dho.PRJAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?nIJAccess", DbType.Int16,
				dho.IJAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?bFullAcc", DbType.Byte, 
				dho.FullAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?nLangPref", DbType.Int16, 
				dho.LangPref);
			EntityDLO.AddParameter(command, isReusingCmd, "?nUserType", DbType.Int16, 
				dho.UserType);
			EntityDLO.AddParameter(command, isReusingCmd, "?sPassword", DbType.String, 
				dho.Password);
			EntityDLO.AddParameter(command, isReusingCmd, "?bExpired", DbType.Byte, 
				dho.IsExpired);
			EntityDLO.AddParameter(command, isReusingCmd, "?lRole", DbType.Int32, 
				dho.Role);
			EntityDLO.AddParameter(command, isReusingCmd, "?nBRAccess", DbType.Int16, 
				dho.BRAccess);
			EntityDLO.AddParameter(command, isReusingCmd, "?nDSAccess", DbType.Int16, 
				dho.DSAccess);
		}

		/// <summary>Adds the parameters necessary for the update statement for the specific DHO.</summary>
		/// <param name="groupNumber">The group number to use on which fields to set.</param>
		/// <param name="baseDHO">The DHO where the value come from.</param>
		/// <param name="command">Command to recieve the parameters.</param>
		/// <param name="dbOperation">The current database operation.</param>
		/// <param name="isReusingCmd"><c>True</c> if reusing the same command/parameters;
		/// <c>false</c> if not.</param>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			// These names must match the "?" placeholders produced by GetUpdateColumnsForGroup for
			// the same group.
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			UserDHO dho;

			dho = (UserDHO) baseDHO;

			switch (groupNumber)
			{
				case GROUP_0:
					// The key is also written back as a SET value, using the same dho.ID that the
					// WHERE clause matches, so the row keeps its id.
					EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, 
						dho.ID);
					EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String,
						dho.Username);
					EntityDLO.AddParameter(command, isReusingCmd, "?nGLAccess", DbType.Int16, 
						dho.GLAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?nPAAccess", DbType.Int16,
						dho.PAAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?nREAccess", DbType.Int16,
						dho.REAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?nPRAccess", DbType.Int16,
						dho.PRAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?nINAccess", DbType.Int16,
						dho.INAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?nPJAccess", DbType.Int16,
						dho.PJAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?n3rdParty", DbType.Int16, 
						dho.ThirdParty);
					EntityDLO.AddParameter(command, isReusingCmd, "?bAdmin", DbType.Byte, 
						dho.Admin);
					EntityDLO.AddParameter(command, isReusingCmd, "?nTBAccess", DbType.Int16,
						dho.TBAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?nGJAccess", DbType.Int16,
						dho.GJAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?nPUJAccess", DbType.Int16,
						dho.PUJAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?nPYJAccess", DbType.Int16,
						dho.PYJAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?nSJAccess", DbType.Int16,
						dho.SJAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?nRJAccess", DbType.Int16,
						dho.RJAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?nPRJAccess", DbType.Int16,
						dho.PRJAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?nIJAccess", DbType.Int16,
						dho.IJAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?bFullAcc", DbType.Byte, 
						dho.FullAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?nLangPref", DbType.Int16, 
						dho.LangPref);
					EntityDLO.AddParameter(command, isReusingCmd, "?nUserType", DbType.Int16, 
						dho.UserType);
					EntityDLO.AddParameter(command, isReusingCmd, "?sPassword", DbType.String,
						dho.Password);
					EntityDLO.AddParameter(command, isReusingCmd, "?bExpired", DbType.Byte, 
						dho.IsExpired);
					EntityDLO.AddParameter(command, isReusingCmd, "?lRole", DbType.Int32, 
						dho.Role);
					EntityDLO.AddParameter(command, isReusingCmd, "?nBRAccess", DbType.Int16, 
						dho.BRAccess);
					EntityDLO.AddParameter(command, isReusingCmd, "?nDSAccess", DbType.Int16, 
						dho.DSAccess);
					break;
				default:
					throw new ApplicationException(
						string.Format("Group {0} is not supported by {1}.", 
						groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>Adds the parameters necessary for the where statement for the specific DHO.</summary>
		/// <param name="groupNumber">The group number to use on which fields to set.</param>
		/// <param name="baseDHO">The DHO where the value come from.</param>
		/// <param name="command">Command to recieve the parameters.</param>
		/// <param name="dbOperation">The current database operation.</param>
		/// <param name="isReusingCmd"><c>True</c> if reusing the same command/parameters;
		/// <c>false</c> if not.</param>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, 
			IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// The where parameters are added after the base concurrency parameters, pairing with
			// GetWhereClause, which places the base conditions before the id match.
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			UserDHO dho;

			dho = (UserDHO) baseDHO;

			// A separate name, ?WhlId, keeps the WHERE value distinct from the ?lId parameter
			// already added for the SET list.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, 
				dho.ID);
		}

		/// <summary>Get the update string for the table for the specific group.</summary>
		/// <param name="groupNumber">The group number.</param>
		/// <returns>A <see cref="String"/> representing the update string.</returns>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			// The base SET list comes first, with a comma added only when it is non-empty, as in
			// SelectFieldsForGroup.
			string columns = base.GetUpdateColumnsForGroup(groupNumber);

			if (!string.IsNullOrEmpty(columns))
				columns += ", ";

			switch (groupNumber)
			{
				case GROUP_0:
					// Every column is rewritten on each update, so a DHO saved with stale values
					// overwrites all of that row's columns.
					columns+= "lId = ?lId, sName = ?sName, nGLAccess = ?nGLAccess, nPAAccess = ?nPAAccess, nREAccess = ?nREAccess, " + 
						"nPRAccess = ?nPRAccess, nINAccess = ?nINAccess, nPJAccess = ?nPJAccess, n3rdParty = ?n3rdParty, " + 
						"bAdmin = ?bAdmin, nTBAccess = ?nTBAccess, nGJAccess = ?nGJAccess, nPUJAccess = ?nPUJAccess, nPYJAccess = ?nPYJAccess, " +
						"nSJAccess = ?nSJAccess, nRJAccess = ?nRJAccess, nPRJAccess = ?nPRJAccess, nIJAccess = ?nIJAccess, bFullAcc = ?bFullAcc, nLangPref = ?nLangPref, " +
						"nUserType = ?nUserType, sPassword = ?sPassword, bExpired = ?bExpired, lRole = ?lRole, nBRAccess = ?nBRAccess, nDSAccess = ?nDSAccess";
					break;
				default:
					throw new ApplicationException(
						string.Format("Group {0} is not supported by {1}.", 
						groupNumber.ToString(), this.GetType().Name));
			}

			return columns;
		}

		/// <summary>Gets the where clause for the table.</summary>
		/// <returns>A <see cref="String"/> representing the where clause for the table.</returns>
		protected override string GetWhereClause()
		{
			// Because RevisionColumnNames is empty here, the base may return nothing, and then the
			// clause is only the id match.
			string where = base.GetWhereClause();	// Concurrency WHERE Columns

			const string WHERE_LCLID = "lId = ?WhlId";

			// For example, if the base returns "a = ?x", the result is "(a = ?x) AND (lId =
			// ?WhlId)"; an empty or null base result gives "lId = ?WhlId".
			if (string.IsNullOrEmpty(where))
				where = WHERE_LCLID;
			else
				where = string.Format("({0}) AND (" + WHERE_LCLID + ")", where);

			return where;
		}


		//
		// Properties
		//

		/// <summary>Gets the <see cref="UserDLO"/> instance.</summary>
		/// <value>The single instance of the <see cref="UserDLO"/>.</value>
		public static UserDLO Instance
		{
			get
			{
				// The instance is created lazily on first access and then reused for every later
				// call.
				if (s_DLO == null)
					s_DLO = new UserDLO();

				return s_DLO;
			}
		}


		//
		// Member variables
		//

		/// <summary>The singleton to this class.</summary>
		private static UserDLO s_DLO;
	}
}
