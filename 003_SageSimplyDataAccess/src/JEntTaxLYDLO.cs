/*
 * Maps JEntTaxLYDHO objects to rows of the tJEntLYT table through one shared, lazily created
 * instance. Reads select the group-0 column list, and FillDHOFromReader copies those columns into
 * the DHO in the same order, after any columns the base class takes. Inserts and updates write the
 * same twelve columns, and each parameter name must match the SQL fragment built beside it. Rows
 * are identified by lJEntId, nLineNum and lCompId. ResolveParentRelationships and DeleteForParent
 * tie rows to a JournalEntryLYDHO through only its ID and CompId.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;


using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	public class JEntTaxLYDLO : SimplyDLO
	{
		/// <summary>
		/// Holds the single instance handed out by Instance; it stays null until the first access.
		/// </summary>
		private static JEntTaxLYDLO s_DLO;

		/// <summary>
		/// Protected, so other callers reach this class through Instance rather than by
		/// constructing it.
		/// </summary>
		protected JEntTaxLYDLO()
		{
		}

		public override String TableName
		{
			get { return "tJEntLYT"; }
		}

		public override string PrimaryKeyColumnNames
		{
			// These three columns are also the ones GetKeyFromReader reads, LookupKeyColumnNames
			// returns and GetWhereClause matches, in this same order.
			get { return "lJEntId, nLineNum, lCompId"; }
		}

		public override String RevisionColumnNames
		{
			get { return ""; }
		}

		public
		override EntityDHO CreateDHO()
		{
			// Returns an empty DHO of the type that FillDHOFromReader and the parameter methods
			// cast to.
			return new JEntTaxLYDHO();
		}

		/// <summary>
		/// Reads the key from record positions 0, 1 and 2 in primary key order, so it relies on the
		/// key columns coming first in the record it is given.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			int jEntId = GetInt32(reader, 0, 0);
			short lineNum = GetInt16(reader, 1, 0);
			int compId = GetInt32(reader, 2, 0);
			return new KeyInfo<JEntLYTKey>(new JEntLYTKey(jEntId, lineNum, compId));
		}


		/// <summary>
		/// Translates a JEntTaxLYProperty into its column name; a value that matches no case falls
		/// through the switch and returns null.
		/// </summary>
		protected override String ColumnNameFromEnum(Enum value)
		{
			String retval = null;
			JEntTaxLYProperty property = (JEntTaxLYProperty)((Object)value);
			switch (property)
			{
				case JEntTaxLYProperty.JEntId:
					retval = "lJEntId";
					break;
				case JEntTaxLYProperty.LineNum:
					retval = "nLineNum";
					break;
				case JEntTaxLYProperty.AcctId:
					retval = "lAcctId";
					break;
				case JEntTaxLYProperty.TaxAuthority:
					retval = "lTaxAuth";
					break;
				case JEntTaxLYProperty.TaxCode:
					retval = "lTaxCode";
					break;
				case JEntTaxLYProperty.TaxRevision:
					retval = "lTaxRev";
					break;
				case JEntTaxLYProperty.Type:
					retval = "nType";
					break;
				case JEntTaxLYProperty.Tax:
					retval = "dTax";
					break;
				case JEntTaxLYProperty.OthTax:
					retval = "dOthTax";
					break;
				case JEntTaxLYProperty.Taxable:
					retval = "dTaxable";
					break;
				case JEntTaxLYProperty.AcctDptId:
					retval = "lAcctDptId";
					break;
				case JEntTaxLYProperty.CompId:
					retval = "lCompId";
					break;

			}
			return retval;
		}

		/// <summary>
		/// Creates one typed parameter holding the DHO's current value for the property named by
		/// sortOrder and adds it to the command. Unlike ColumnNameFromEnum, an unmatched property
		/// throws here instead of returning null.
		/// </summary>
		protected
		override IDbDataParameter AppendValueParameter(IDbCommand command, String parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			JEntTaxLYDHO currentDHO = (JEntTaxLYDHO)dho;
			IDbDataParameter parameter = command.CreateParameter();
			JEntTaxLYProperty property = (JEntTaxLYProperty)((Object)sortOrder.Property);
			switch (property)
			{
				case JEntTaxLYProperty.JEntId:
					parameter.Value = currentDHO.JEntId;
					parameter.DbType = DbType.Int32;
					break;
				case JEntTaxLYProperty.LineNum:
					parameter.Value = currentDHO.LineNum;
					parameter.DbType = DbType.Int16;
					break;
				case JEntTaxLYProperty.AcctId:
					parameter.Value = currentDHO.AcctId;
					parameter.DbType = DbType.Int32;
					break;
				case JEntTaxLYProperty.TaxAuthority:
					parameter.Value = currentDHO.TaxAuth;
					parameter.DbType = DbType.Int32;
					break;
				case JEntTaxLYProperty.TaxCode:
					parameter.Value = currentDHO.TaxCode;
					parameter.DbType = DbType.Int32;
					break;
				case JEntTaxLYProperty.TaxRevision:
					parameter.Value = currentDHO.TaxRevision;
					parameter.DbType = DbType.Int32;
					break;
				case JEntTaxLYProperty.Type:
					parameter.Value = currentDHO.Type;
					parameter.DbType = DbType.Int16;
					break;
				case JEntTaxLYProperty.Tax:
					parameter.Value = currentDHO.Tax;
					parameter.DbType = DbType.Double;
					break;
				case JEntTaxLYProperty.OthTax:
					parameter.Value = currentDHO.OthTax;
					parameter.DbType = DbType.Double;
					break;
				case JEntTaxLYProperty.Taxable:
					parameter.Value = currentDHO.Taxable;
					parameter.DbType = DbType.Double;
					break;
				case JEntTaxLYProperty.AcctDptId:
					parameter.Value = currentDHO.AcctDptId;
					parameter.DbType = DbType.Int32;
					break;
				case JEntTaxLYProperty.CompId:
					parameter.Value = currentDHO.CompId;
					parameter.DbType = DbType.Int32;
					break;

				// Throws before the parameter is named or added, so the command is left without
				// it.
				default:
					throw new InvalidCastException("Unknown property given.");
			}
			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);

			return parameter;
		}

		/// <summary>
		/// Accepts only the three-part JEntLYTKey wrapper; any other key type is logged and
		/// rejected with an ArgumentException.
		/// </summary>
		protected
		override String[] LookupKeyColumnNames(KeyInfoBase key)
		{
			String[] retval = null;
			if (key is KeyInfo<KeyInfoWrapper.JEntLYTKey>)
			{
				retval = new String[3];
				retval[0] = "lJEntId";
				retval[1] = "nLineNum";
				retval[2] = "lCompId";
			}
			else
			{
				Log.Error(LogCategory.Database, "Bad key type given for JEntTaxLY");
				throw new ArgumentException("Unknown key type", "key");
			}
			return retval;
		}

		/// <summary>
		/// currentColumn is passed by reference: the base call advances it past its own columns,
		/// and each read here advances it by one. For example, if the base takes no columns, JEntId
		/// is read at 0, CompId at 11, and currentColumn ends at 12.
		/// </summary>
		protected
		override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// Must run first so that the base columns are consumed before this class starts
			// reading at currentColumn.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			JEntTaxLYDHO entityDHO = (JEntTaxLYDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					entityDHO.JEntId = GetInt32(record, currentColumn++, 0);
					entityDHO.LineNum = GetInt16(record, currentColumn++, 0);
					entityDHO.AcctId = GetInt32(record, currentColumn++, 0);
					entityDHO.TaxAuth = GetInt32(record, currentColumn++, 0);
					entityDHO.TaxCode = GetInt32(record, currentColumn++, 0);
					entityDHO.TaxRevision = GetInt32(record, currentColumn++, 0);
					entityDHO.Type = GetInt16(record, currentColumn++, 0);
					entityDHO.Tax = GetDouble(record, currentColumn++, 0);
					entityDHO.OthTax = GetDouble(record, currentColumn++, 0);
					entityDHO.Taxable = GetDouble(record, currentColumn++, 0);
					entityDHO.AcctDptId = GetInt32(record, currentColumn++, 0);
					entityDHO.CompId = GetInt32(record, currentColumn++, 0);
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			// Set after every field assignment, so the flag reflects the state right after
			// loading.
			entityDHO.IsUnchanged = true;
		}

		/// <summary>
		/// Appends this class's twelve group-0 columns to whatever the base returns, and the order
		/// must match the reads in FillDHOFromReader. Any other group throws.
		/// </summary>
		protected
		override String SelectFieldsForGroup(int groupNumber)
		{
			String retval = base.SelectFieldsForGroup(groupNumber);

			// The comma is added only when the base returned columns; otherwise the list starts
			// directly with lJEntId.
			if (retval != null && retval.Length > 0)
			{
				retval += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					retval += "lJEntId, nLineNum, lAcctId, lTaxAuth, lTaxCode, lTaxRev, nType, dTax, dOthTax, dTaxable, lAcctDptId, \r\n                        lCompId";
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			return retval;
		}



		/// <summary>
		/// Column names and parameter placeholders are appended in the same order, so the Nth
		/// column pairs with the Nth placeholder. These names must match those added in
		/// AddInsertCommandParametersForDHO.
		/// </summary>
		protected
		override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);

			// Both builders receive a separator only when the base has already written columns,
			// which keeps the two lists aligned.
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			columnNames.Append("lJEntId, nLineNum, lAcctId, lTaxAuth, lTaxCode, lTaxRev, nType, dTax, dOthTax, dTaxable, lAcctDptId, lCompId");
			paramStr.Append("?lJEntId, ?nLineNum, ?lAcctId, ?lTaxAuth, ?lTaxCode, ?lTaxRev, ?nType, ?dTax, ?dOthTax, ?dTaxable, ?lAcctDptId, ?lCompId");
		}

		/// <summary>
		/// Adds one typed parameter per insert placeholder from GetInsertColumns, passing
		/// isReusingCmd through to AddParameter for each one.
		/// </summary>
		protected
		override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);


			JEntTaxLYDHO entityDHO = (JEntTaxLYDHO)baseDHO;
			AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, entityDHO.JEntId);
			AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, entityDHO.LineNum);
			AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, entityDHO.AcctId);
			AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, entityDHO.TaxAuth);
			AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, entityDHO.TaxCode);
			AddParameter(command, isReusingCmd, "?lTaxRev", DbType.Int32, entityDHO.TaxRevision);
			AddParameter(command, isReusingCmd, "?nType", DbType.Int16, entityDHO.Type);
			AddParameter(command, isReusingCmd, "?dTax", DbType.Double, entityDHO.Tax);
			AddParameter(command, isReusingCmd, "?dOthTax", DbType.Double, entityDHO.OthTax);
			AddParameter(command, isReusingCmd, "?dTaxable", DbType.Double, entityDHO.Taxable);
			AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, entityDHO.AcctDptId);
			AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, entityDHO.CompId);


		}

		/// <summary>
		/// Supplies the values for the SET list built by GetUpdateColumnsForGroup; the key columns
		/// are included, so an update also writes lJEntId, nLineNum and lCompId. Only group 0 is
		/// handled.
		/// </summary>
		protected
		override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);


			JEntTaxLYDHO entityDHO = (JEntTaxLYDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					AddParameter(command, isReusingCmd, "?lJEntId", DbType.Int32, entityDHO.JEntId);
					AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, entityDHO.LineNum);
					AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, entityDHO.AcctId);
					AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, entityDHO.TaxAuth);
					AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, entityDHO.TaxCode);
					AddParameter(command, isReusingCmd, "?lTaxRev", DbType.Int32, entityDHO.TaxRevision);
					AddParameter(command, isReusingCmd, "?nType", DbType.Int16, entityDHO.Type);
					AddParameter(command, isReusingCmd, "?dTax", DbType.Double, entityDHO.Tax);
					AddParameter(command, isReusingCmd, "?dOthTax", DbType.Double, entityDHO.OthTax);
					AddParameter(command, isReusingCmd, "?dTaxable", DbType.Double, entityDHO.Taxable);
					AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, entityDHO.AcctDptId);
					AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, entityDHO.CompId);
					break;

				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}

		/// <summary>
		/// Adds the key values for the WHERE clause of GetWhereClause under a separate "Wh" prefix.
		/// This keeps them apart from the same columns' SET parameters, which
		/// AddUpdateCommandParametersForDHO adds to the same command.
		/// </summary>
		protected
		override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);


			JEntTaxLYDHO entityDHO = (JEntTaxLYDHO)baseDHO;
			// All three values are read from the same DHO as the SET values, so the row is found
			// by the DHO's current key.
			AddParameter(command, isReusingCmd, "?WhlJEntId", DbType.Int32, entityDHO.JEntId);
			AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, entityDHO.LineNum);
			AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, entityDHO.CompId);

		}

		/// <summary>
		/// Builds the SET list for group 0. Every placeholder here must have a matching parameter
		/// from AddUpdateCommandParametersForDHO, and any other group throws.
		/// </summary>
		protected
		override String GetUpdateColumnsForGroup(int groupNumber)
		{
			String retval = base.GetUpdateColumnsForGroup(groupNumber);

			if (retval != null && retval.Length > 0)
			{
				retval += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					retval += "lJEntId = ?lJEntId, nLineNum = ?nLineNum, lAcctId = ?lAcctId, lTaxAuth = ?lTaxAuth, lTaxCode = ?lTaxCode, lTaxRev = ?lTaxRev, nType = ?nType, dTax = ?dTax, dOthTax = ?dOthTax, dTaxable = ?dTaxable, lAcctDptId = ?lAcctDptId, lCompId = ?lCompId";
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			return retval;
		}

		/// <summary>
		/// Matches one row by its full three-column key, ANDed with any condition the base
		/// supplies.
		/// </summary>
		protected
		override String GetWhereClause()
		{
			String retval = base.GetWhereClause();

			String baseKeyWhereClause = "lJEntId = ?WhlJEntId AND nLineNum = ?WhnLineNum AND lCompId = ?WhlCompId";
			if (retval != null && retval.Length > 0)
			{
				// Both parts are wrapped in parentheses, so an OR in the base clause cannot bind
				// to the key test; for example, a base clause of "a OR b" becomes "(a OR b) AND
				// (lJEntId = ...)".
				retval = String.Format("({0}) AND ({1})", retval, baseKeyWhereClause);
			}
			else
			{
				retval = baseKeyWhereClause;
			}
			return retval;
		}

		/// <summary>
		/// For a JournalEntryLYDHO parent, copies its ID and CompId into the child's JEntId and
		/// CompId, the two columns DeleteForParent filters on. Any other parent type is left to the
		/// base class.
		/// </summary>
		public
		override void ResolveParentRelationships(EntityDHO parent, EntityDHO child)
		{
			JEntTaxLYDHO cons = (JEntTaxLYDHO)child;
			if (parent is JournalEntryLYDHO)
			{
				JournalEntryLYDHO jEntLYParent = (JournalEntryLYDHO)parent;
				cons.JEntId = jEntLYParent.ID;
				cons.CompId = jEntLYParent.CompId;
			}
			else
			{
				base.ResolveParentRelationships(parent, child);
			}
		}

		//Deletes children of a specific parent
		public int DeleteForParent(JournalEntryLYDHO parentDHO, DbOperationContext dbOperation)
		{
			// Removes every row whose lJEntId and lCompId match the parent's ID and CompId,
			// whatever its nLineNum, and returns the affected-row count from ExecuteNonQuery. The
			// log calls are guarded, so the key text and the command dump are built only when
			// debug logging is on for their category.
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Database))
			{
				Log.DebugFormat(LogCategory.Database, "Deleting jEntTaxLYs for JournalEntryLY = {0}", parentDHO.Key.ToString());
			}

			int numRowsDeleted = 0;
			// The command is created from the caller's operation context and is disposed when the
			// block ends.
			using (IDbCommand command = dbOperation.CreateCommand())
			{
				command.CommandType = CommandType.Text;

				int pkiJEntId = parentDHO.ID;
				AddParameter(command, false, "?JEntId", DbType.Int32, pkiJEntId);
				int pkiCompId = parentDHO.CompId;
				AddParameter(command, false, "?CompId", DbType.Int32, pkiCompId);
				// Only the table name is formatted into the SQL, inside MySQL backtick quoting;
				// the key values go in as typed parameters.
				command.CommandText = string.Format("DELETE FROM `{0}` WHERE lJEntId=?JEntId AND lCompId=?CompId", TableName);

				if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.SQL))
				{
					Log.DebugFormat(LogCategory.SQL, "Deleting jEntTaxLYs: {0}", Helpers.DumpCommandAndParameters(command));
				}

				// A parent with no rows deletes nothing and returns 0.
				numRowsDeleted = command.ExecuteNonQuery();
			}

			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Database))
			{
				Log.DebugFormat(LogCategory.Database, "Deleted {0} jEntTaxLYs.", numRowsDeleted.ToString());
			}
			return numRowsDeleted;
		}
		/// <summary>
		/// Creates the instance on first access and returns that same object on every later call.
		/// </summary>
		public static JEntTaxLYDLO Instance
		{
			get
			{
				if (s_DLO == null)
				{
					s_DLO = new JEntTaxLYDLO();
				}
				return s_DLO;
			}
		}
	}
}
