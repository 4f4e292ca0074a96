/*
 * Maps user-role records between the tUsrRole table and UserRoleDHO objects for a shared
 * data-access framework. A single lazily created instance supplies the table and key names, builds
 * the SELECT column list, the INSERT and UPDATE column and parameter lists and the WHERE clause,
 * and turns reader rows back into DHOs. Each SQL fragment names the same 22 columns in the same
 * order, and the values bound to the ?name placeholders must line up with them, so a column that
 * is added or moved must change in every method together. The methods that switch on a group
 * number accept only group 0 and throw ApplicationException for any other.
 */
using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using PE = Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess 
{
	public class UserRoleDLO : SimplyDLO
	{
		/// <summary>
		/// Holds the one shared instance; it stays null until Instance is first read.
		/// </summary>
		private static UserRoleDLO s_DLO = null;

		//protected constructor, this DLO will be implemented as a singleton as there will not be a need for inherited DLO classes
		protected UserRoleDLO() : base()
		{

		}

		//return the static instance of this DLO
		public static UserRoleDLO Instance
		{
			// Creates the instance on first access and hands back that same object on every later
			// call, so all callers share one DLO.
			get
			{
				if (s_DLO == null)
				{
					s_DLO = new UserRoleDLO();
				}
				return s_DLO;
			}
		}

		//name of the table this DLO manipulates
		public override string TableName
		{
			get{return "tUsrRole";}
		}

		//names of the primary key column(s)
		public override string PrimaryKeyColumnNames
		{
			get{return "lId";}
		}

		//names of the consistency checking columns
		public override string RevisionColumnNames
		{
			get{return "";}
		}
		//gets the appropriate DHO for this DLO
		public override EntityDHO CreateDHO()
		{
			return new UserRoleDHO();
		}	


		//Unwrap the key and return its type-specific internal value(s) as a sequential list of objects. 
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Assumes the key value sits in column 0 of the record, with 0 as the default, the
			// same default FillDHOFromReader uses for ID.
			int id1  =  GetInt32(reader, 0, 0);
			return new KeyInfo<int>(id1);
		}

		//assign the newly generated PID (as a KeyInfo object) to the given DHO
		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			// The cast throws InvalidCastException if a DHO of another type is passed; the
			// generated number becomes the role's ID, which is written to lId.
			UserRoleDHO concreteDho = (UserRoleDHO) dho;
			concreteDho.ID = nextID;
		}		

		/// <summary>
		/// Translates a UserRoleProperty value to its tUsrRole column name, for example Description
		/// gives "sDesc" and FullAccess gives "bFullAcc". A value with no case leaves
		/// realColumnName null, and null is returned, unlike AppendValueParameter, which throws for
		/// an unknown property.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string realColumnName = null;
			PE.UserRoleProperty casted = (PE.UserRoleProperty) value;
			switch (casted)
			{
				case PE.UserRoleProperty.ID:
					realColumnName = "lId";
					break;
				case PE.UserRoleProperty.Name:
					realColumnName = "sName";
					break;
				case PE.UserRoleProperty.NameFr:
					realColumnName = "sNameFr";
					break;
				case PE.UserRoleProperty.Description:
					realColumnName = "sDesc";
					break;
				case PE.UserRoleProperty.DescriptionFr:
					realColumnName = "sDescFr";
					break;
				case PE.UserRoleProperty.GLAccess:
					realColumnName = "nGLAccess";
					break;
				case PE.UserRoleProperty.PAAccess:
					realColumnName = "nPAAccess";
					break;
				case PE.UserRoleProperty.REAccess:
					realColumnName = "nREAccess";
					break;
				case PE.UserRoleProperty.PRAccess:
					realColumnName = "nPRAccess";
					break;
				case PE.UserRoleProperty.INAccess:
					realColumnName = "nINAccess";
					break;
				case PE.UserRoleProperty.PJAccess:
					realColumnName = "nPJAccess";
					break;
				case PE.UserRoleProperty.TBAccess:
					realColumnName = "nTBAccess";
					break;
				case PE.UserRoleProperty.GJAccess:
					realColumnName = "nGJAccess";
					break;
				case PE.UserRoleProperty.PUJAccess:
					realColumnName = "nPUJAccess";
					break;
				case PE.UserRoleProperty.PYJAccess:
					realColumnName = "nPYJAccess";
					break;
				case PE.UserRoleProperty.SJAccess:
					realColumnName = "nSJAccess";
					break;
				case PE.UserRoleProperty.RJAccess:
					realColumnName = "nRJAccess";
					break;
				case PE.UserRoleProperty.PRJAccess:
					realColumnName = "nPRJAccess";
					break;
				case PE.UserRoleProperty.IJAccess:
					realColumnName = "nIJAccess";
					break;
				case PE.UserRoleProperty.FullAccess:
					realColumnName = "bFullAcc";
					break;
				case PE.UserRoleProperty.BRAccess:
					realColumnName = "nBRAccess";
					break;
				case PE.UserRoleProperty.DSAccess:
					realColumnName = "nDSAccess";
					break;
			}
			return realColumnName;
		}

		/// <summary>
		/// Builds one parameter for the property named in sortOrder, fills it from the DHO with the
		/// matching DbType, then names it and adds it to the command before returning it. The
		/// string cases set Size to the current text length, so Name "Clerk" gives Size 5, and
		/// those four text properties must not be null here. FillDHOFromReader loads them as
		/// String.Empty by default.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			UserRoleDHO concreteDHO = (UserRoleDHO) dho;
			IDbDataParameter parameter = command.CreateParameter();
			PE.UserRoleProperty concreteProperty = (PE.UserRoleProperty)sortOrder.Property;
			switch (concreteProperty)
			{
				case PE.UserRoleProperty.ID:
					parameter.Value = concreteDHO.ID;
					parameter.DbType = DbType.Int32;
					break;
				case PE.UserRoleProperty.Name:
					parameter.Value = concreteDHO.Name;
					parameter.DbType = DbType.String;
					parameter.Size = concreteDHO.Name.Length;
					break;
				case PE.UserRoleProperty.NameFr:
					parameter.Value = concreteDHO.NameFr;
					parameter.DbType = DbType.String;
					parameter.Size = concreteDHO.NameFr.Length;
					break;
				case PE.UserRoleProperty.Description:
					parameter.Value = concreteDHO.Description;
					parameter.DbType = DbType.String;
					parameter.Size = concreteDHO.Description.Length;
					break;
				case PE.UserRoleProperty.DescriptionFr:
					parameter.Value = concreteDHO.DescriptionFr;
					parameter.DbType = DbType.String;
					parameter.Size = concreteDHO.DescriptionFr.Length;
					break;
				// Access columns go out as Int16, the same type used by the insert and update
				// parameters and by GetInt16 on read.
				case PE.UserRoleProperty.GLAccess:
					parameter.Value = concreteDHO.GLAccess;
					parameter.DbType = DbType.Int16;
					break;
				case PE.UserRoleProperty.PAAccess:
					parameter.Value = concreteDHO.PAAccess;
					parameter.DbType = DbType.Int16;
					break;
				case PE.UserRoleProperty.REAccess:
					parameter.Value = concreteDHO.REAccess;
					parameter.DbType = DbType.Int16;
					break;
				case PE.UserRoleProperty.PRAccess:
					parameter.Value = concreteDHO.PRAccess;
					parameter.DbType = DbType.Int16;
					break;
				case PE.UserRoleProperty.INAccess:
					parameter.Value = concreteDHO.INAccess;
					parameter.DbType = DbType.Int16;
					break;
				case PE.UserRoleProperty.PJAccess:
					parameter.Value = concreteDHO.PJAccess;
					parameter.DbType = DbType.Int16;
					break;
				case PE.UserRoleProperty.TBAccess:
					parameter.Value = concreteDHO.TBAccess;
					parameter.DbType = DbType.Int16;
					break;
				case PE.UserRoleProperty.GJAccess:
					parameter.Value = concreteDHO.GJAccess;
					parameter.DbType = DbType.Int16;
					break;
				case PE.UserRoleProperty.PUJAccess:
					parameter.Value = concreteDHO.PUJAccess;
					parameter.DbType = DbType.Int16;
					break;
				case PE.UserRoleProperty.PYJAccess:
					parameter.Value = concreteDHO.PYJAccess;
					parameter.DbType = DbType.Int16;
					break;
				case PE.UserRoleProperty.SJAccess:
					parameter.Value = concreteDHO.SJAccess;
					parameter.DbType = DbType.Int16;
					break;
				case PE.UserRoleProperty.RJAccess:
					parameter.Value = concreteDHO.RJAccess;
					parameter.DbType = DbType.Int16;
					break;
				case PE.UserRoleProperty.PRJAccess:
					parameter.Value = concreteDHO.PRJAccess;
					parameter.DbType = DbType.Int16;
					break;
				case PE.UserRoleProperty.IJAccess:
					parameter.Value = concreteDHO.IJAccess;
					parameter.DbType = DbType.Int16;
					break;
				// FullAccess is sent as Byte, which matches how FillDHOFromReader reads it through
				// GetBooleanByte.
				case PE.UserRoleProperty.FullAccess:
					parameter.Value = concreteDHO.FullAccess;
					parameter.DbType = DbType.Byte;
					break;
				case PE.UserRoleProperty.BRAccess:
					parameter.Value = concreteDHO.BRAccess;
					parameter.DbType = DbType.Int16;
					break;
				case PE.UserRoleProperty.DSAccess:
					parameter.Value = concreteDHO.DSAccess;
					parameter.DbType = DbType.Int16;
					break;
				// Any property outside the 22 handled above throws here, before the parameter is
				// named or added, so the command gains nothing.
				default:
					throw new InvalidCastException("Unknown property given.");
			}
			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);
			return parameter;
		}

		//return the names of the columns that identify the given key
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] keyColumnNames = null;
			// Only a plain int key is recognised, and it resolves to the single lId column. Any
			// other key type, null included since it fails the is test, is logged as an
			// application error and rejected with ArgumentException, so null is never returned.
			if (key is KeyInfo<int>)
			{
				keyColumnNames = new string[]{"lId"};
			}
			else
			{
				Log.Error(LogCategory.ApplicationError, "Bad key type given for UserRole");

                throw new ArgumentException("Unknown key type", "key");
			}
			return keyColumnNames;
		}			
		
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base columns are read first, so this group's reads start wherever currentColumn
			// stands after the base call. The ref increments below then leave it just past the
			// last column read here.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			UserRoleDHO dho = (UserRoleDHO) baseDHO;
			switch(groupNumber)
			{
				case 0:
				{
					// These reads must follow the exact order of the group 0 list in
					// SelectFieldsForGroup. Swapping two lines here without changing that list
					// would load values into the wrong properties. Text defaults to String.Empty,
					// numbers to 0 and FullAccess to false.
					dho.ID      =  GetInt32(record, currentColumn++, 0);
					dho.Name     =  GetString(record, currentColumn++, String.Empty);
					dho.NameFr   =  GetString(record, currentColumn++, String.Empty);
					dho.Description  =  GetString(record, currentColumn++, String.Empty);
					dho.DescriptionFr     =  GetString(record, currentColumn++, String.Empty);
					dho.GLAccess       =  GetInt16(record, currentColumn++, 0);
					dho.PAAccess       =  GetInt16(record, currentColumn++, 0);
					dho.REAccess       =  GetInt16(record, currentColumn++, 0);
					dho.PRAccess       =  GetInt16(record, currentColumn++, 0);
					dho.INAccess       =  GetInt16(record, currentColumn++, 0);
					dho.PJAccess       =  GetInt16(record, currentColumn++, 0);
					dho.TBAccess       =  GetInt16(record, currentColumn++, 0);
					dho.GJAccess       =  GetInt16(record, currentColumn++, 0);
					dho.PUJAccess       =  GetInt16(record, currentColumn++, 0);
					dho.PYJAccess       =  GetInt16(record, currentColumn++, 0);
					dho.SJAccess       =  GetInt16(record, currentColumn++, 0);
					dho.RJAccess       =  GetInt16(record, currentColumn++, 0);
					dho.PRJAccess       =  GetInt16(record, currentColumn++, 0);
					dho.IJAccess       =  GetInt16(record, currentColumn++, 0);
					dho.FullAccess       =  GetBooleanByte(record, currentColumn++, false);
					dho.BRAccess       =  GetInt16(record, currentColumn++, 0);
					dho.DSAccess       =  GetInt16(record, currentColumn++, 0);
				}
					break;
				default:
					// An unsupported group throws only after the base class has already filled its
					// own part of the DHO.
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			// The change flag is cleared last, after every property setter above has run, so the
			// freshly loaded DHO starts out unchanged.
			dho.IsUnchanged = true;
		}



		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// Base columns come first, and the separator is added only when the base returned a
			// non-empty list. For example, a base result of "x" yields "x, lId, sName, ...", while
			// null or "" yields "lId, sName, ...".
			string columnNames = base.SelectFieldsForGroup(groupNumber);
			if ( (columnNames != null) && (columnNames.Length > 0) )
			{
				columnNames += ", ";
			}
			switch(groupNumber)
			{
				case 0:
				// The line break and spaces inside this literal are only whitespace between column
				// names in the SQL text. The column order is what FillDHOFromReader relies on.
				columnNames += "lId, sName, sNameFr, sDesc, sDescFr, nGLAccess, nPAAccess, nREAccess, nPRAccess, nINAccess, nPJAccess, \r\n                        nTBAccess, nGJAccess, nPUJAccess, nPYJAccess, nSJAccess, nRJAccess, nPRJAccess, nIJAccess, bFullAcc, nBRAccess, nDSAccess";
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return columnNames;
		}	


		//append individual table/group column names to the insert command...
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			//get the base column names first
			base.GetInsertColumns(columnNames, paramStr);
			// Both builders get a separator only when the base has already written columns, which
			// keeps the column list and the placeholder list paired position by position.
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			//specify the column names and their parameter names in ?name1, ?name2, etc. format
			columnNames.Append("lId, sName, sNameFr, sDesc, sDescFr, nGLAccess, nPAAccess, nREAccess, nPRAccess, nINAccess, nPJAccess, nTBAccess, nGJAccess, nPUJAccess, nPYJAccess, nSJAccess, nRJAccess, nPRJAccess, nIJAccess, bFullAcc, nBRAccess, nDSAccess");
			// Each ?name placeholder must be bound by a parameter of the same name in
			// AddInsertCommandParametersForDHO and must sit in the same position as its column
			// above.
			paramStr.Append("?lId, ?sName, ?sNameFr, ?sDesc, ?sDescFr, ?nGLAccess, ?nPAAccess, ?nREAccess, ?nPRAccess, ?nINAccess, ?nPJAccess, ?nTBAccess, ?nGJAccess, ?nPUJAccess, ?nPYJAccess, ?nSJAccess, ?nRJAccess, ?nPRJAccess, ?nIJAccess, ?bFullAcc, ?nBRAccess, ?nDSAccess");
		}

		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			UserRoleDHO dho = (UserRoleDHO) baseDHO;
			// lId is inserted from ID, the property AssignNextPID writes. The names and DbTypes
			// here must match the placeholders built in GetInsertColumns.
			AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
			AddParameter(command, isReusingCmd, "?sName", DbType.String, dho.Name);
			AddParameter(command, isReusingCmd, "?sNameFr", DbType.String, dho.NameFr);
			AddParameter(command, isReusingCmd, "?sDesc", DbType.String, dho.Description);
			AddParameter(command, isReusingCmd, "?sDescFr", DbType.String, dho.DescriptionFr);
			AddParameter(command, isReusingCmd, "?nGLAccess", DbType.Int16, dho.GLAccess);
			AddParameter(command, isReusingCmd, "?nPAAccess", DbType.Int16, dho.PAAccess);
			AddParameter(command, isReusingCmd, "?nREAccess", DbType.Int16, dho.REAccess);
			AddParameter(command, isReusingCmd, "?nPRAccess", DbType.Int16, dho.PRAccess);
			AddParameter(command, isReusingCmd, "?nINAccess", DbType.Int16, dho.INAccess);
			AddParameter(command, isReusingCmd, "?nPJAccess", DbType.Int16, dho.PJAccess);
			AddParameter(command, isReusingCmd, "?nTBAccess", DbType.Int16, dho.TBAccess);
			AddParameter(command, isReusingCmd, "?nGJAccess", DbType.Int16, dho.GJAccess);
			AddParameter(command, isReusingCmd, "?nPUJAccess", DbType.Int16, dho.PUJAccess);
			AddParameter(command, isReusingCmd, "?nPYJAccess", DbType.Int16, dho.PYJAccess);
			AddParameter(command, isReusingCmd, "?nSJAccess", DbType.Int16, dho.SJAccess);
			AddParameter(command, isReusingCmd, "?nRJAccess", DbType.Int16, dho.RJAccess);
			AddParameter(command, isReusingCmd, "?nPRJAccess", DbType.Int16, dho.PRJAccess);
			AddParameter(command, isReusingCmd, "?nIJAccess", DbType.Int16, dho.IJAccess);
			AddParameter(command, isReusingCmd, "?bFullAcc", DbType.Byte, dho.FullAccess);
			AddParameter(command, isReusingCmd, "?nBRAccess", DbType.Int16, dho.BRAccess);
			AddParameter(command, isReusingCmd, "?nDSAccess", DbType.Int16, dho.DSAccess);
		}

		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			UserRoleDHO dho = (UserRoleDHO) baseDHO;
			switch(groupNumber)
			{
				case 0:
				{
					// Every column, lId included, is rewritten on update. These parameter names
					// must match the SET list built in GetUpdateColumnsForGroup.
					AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
					AddParameter(command, isReusingCmd, "?sName", DbType.String, dho.Name);
					AddParameter(command, isReusingCmd, "?sNameFr", DbType.String, dho.NameFr);
					AddParameter(command, isReusingCmd, "?sDesc", DbType.String, dho.Description);
					AddParameter(command, isReusingCmd, "?sDescFr", DbType.String, dho.DescriptionFr);
					AddParameter(command, isReusingCmd, "?nGLAccess", DbType.Int16, dho.GLAccess);
					AddParameter(command, isReusingCmd, "?nPAAccess", DbType.Int16, dho.PAAccess);
					AddParameter(command, isReusingCmd, "?nREAccess", DbType.Int16, dho.REAccess);
					AddParameter(command, isReusingCmd, "?nPRAccess", DbType.Int16, dho.PRAccess);
					AddParameter(command, isReusingCmd, "?nINAccess", DbType.Int16, dho.INAccess);
					AddParameter(command, isReusingCmd, "?nPJAccess", DbType.Int16, dho.PJAccess);
					AddParameter(command, isReusingCmd, "?nTBAccess", DbType.Int16, dho.TBAccess);
					AddParameter(command, isReusingCmd, "?nGJAccess", DbType.Int16, dho.GJAccess);
					AddParameter(command, isReusingCmd, "?nPUJAccess", DbType.Int16, dho.PUJAccess);
					AddParameter(command, isReusingCmd, "?nPYJAccess", DbType.Int16, dho.PYJAccess);
					AddParameter(command, isReusingCmd, "?nSJAccess", DbType.Int16, dho.SJAccess);
					AddParameter(command, isReusingCmd, "?nRJAccess", DbType.Int16, dho.RJAccess);
					AddParameter(command, isReusingCmd, "?nPRJAccess", DbType.Int16, dho.PRJAccess);
					AddParameter(command, isReusingCmd, "?nIJAccess", DbType.Int16, dho.IJAccess);
					AddParameter(command, isReusingCmd, "?bFullAcc", DbType.Byte, dho.FullAccess);
					AddParameter(command, isReusingCmd, "?nBRAccess", DbType.Int16, dho.BRAccess);
					AddParameter(command, isReusingCmd, "?nDSAccess", DbType.Int16, dho.DSAccess);
				}
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}        
		}

		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			UserRoleDHO dho = (UserRoleDHO) baseDHO;

			// The WHERE value uses its own name, ?WhlId, so it does not clash with the ?lId of the
			// SET list. Both are bound to dho.ID, so the row is found and rewritten with the same
			// key.
			AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID);
		}

		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			// The same separator rule as SelectFieldsForGroup applies: ", " follows the base
			// assignments only when there are any.
			string columnNames = base.GetUpdateColumnsForGroup(groupNumber);
			if ( (columnNames != null) && (columnNames.Length > 0) )
			{
				columnNames += ", ";
			}
			switch(groupNumber)
			{
				case 0:
				// Each "column = ?param" pair here needs a parameter of that name added by
				// AddUpdateCommandParametersForDHO.
				columnNames += "lId = ?lId, sName = ?sName, sNameFr = ?sNameFr, sDesc = ?sDesc, sDescFr = ?sDescFr, nGLAccess = ?nGLAccess, nPAAccess = ?nPAAccess, nREAccess = ?nREAccess, nPRAccess = ?nPRAccess, nINAccess = ?nINAccess, nPJAccess = ?nPJAccess, nTBAccess = ?nTBAccess, nGJAccess = ?nGJAccess, nPUJAccess = ?nPUJAccess, nPYJAccess = ?nPYJAccess, nSJAccess = ?nSJAccess, nRJAccess = ?nRJAccess, nPRJAccess = ?nPRJAccess, nIJAccess = ?nIJAccess, bFullAcc = ?bFullAcc, nBRAccess = ?nBRAccess, nDSAccess = ?nDSAccess";
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return columnNames;
		}


		protected override string GetWhereClause()
		{
			// The key test is added to whatever the base returns. With no base clause the result
			// is just "lId = ?WhlId", and a base clause "a = ?x" becomes "(a = ?x) AND (lId =
			// ?WhlId)".
			string whereClause = base.GetWhereClause();
			string myClause = "lId = ?WhlId";
			if ( (whereClause == null) || (whereClause.Length == 0) )
			{
				whereClause = myClause;
			}
			else
			{
				// The parentheses keep an OR inside the base clause from binding across the AND.
				whereClause = String.Format("({0}) AND ({1})", whereClause, myClause);
			}
			return whereClause;
		}
	}
}
