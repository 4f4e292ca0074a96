/*
 * Maps RcEntryGJTaxDHO objects to rows of the tRCGenLT table by overriding SimplyDLO hooks that
 * build SELECT, INSERT and UPDATE text, append typed parameters and read rows back. The hooks that
 * switch on a group number accept only group 0 and throw for any other. In each hook the ten
 * columns appear in one fixed order, shared by the column text, the parameters and the reader, so
 * they must be changed together. Rows are identified by lRCGenId plus nLineNum, with a parent
 * RcEntryGJDHO's ID supplying lRCGenId, and DeleteForParent removes all rows of one parent in a
 * single statement.
 */
using System;
using System.Text;
using System.Data;

using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.Common.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
	public class RcEntryGJTaxDLO : SimplyDLO
	{
		// Singleton Instance
		private static RcEntryGJTaxDLO s_DLO;

		// Constructors (hidden)
		protected RcEntryGJTaxDLO()
			: base()
		{
		}

		// Properties
		public override String TableName
		{
			get
			{
				// DeleteForParent also uses this name to build its DELETE text.
				return "tRCGenLT";
			}
		}
		public override String PrimaryKeyColumnNames
		{
			get
			{
				// Same pair, in the same order, as the key built by GetKeyFromReader and the
				// condition written by GetWhereClause.
				return "lRCGenId, nLineNum";
			}
		}
		public override String RevisionColumnNames
		{
			get
			{
				return string.Empty;
			}
		}

		// DHO FACTORY OPERATIONS
		public override EntityDHO CreateDHO()
		{
			return new RcEntryGJTaxDHO();
		}

		public override KeyInfoBase GetKeyFromReader(System.Data.IDataRecord reader)
		{
			// Reads by ordinal, so the record must hold lRCGenId at position 0 and nLineNum at
			// position 1.
			Int32 rCGenId = EntityDLO.GetInt32(reader, 0, 0);
			Int16 lineNum = EntityDLO.GetInt16(reader, 1, 0);
			return new KeyInfo<RCGenLTKey>(new RCGenLTKey(rCGenId, lineNum) );
		}
		
		/// - All SortOrders are based on RcEntryGJTaxProperty enumerations.
		
		protected override String ColumnNameFromEnum( Enum value )
		{
			// There is no default branch, so a property outside the ten listed cases returns null
			// instead of throwing.
			String columnName = null;
			RcEntryGJTaxProperty specificValue = (RcEntryGJTaxProperty) value;
            switch ( specificValue )
            {
				case RcEntryGJTaxProperty.RCGenId:
					columnName = "lRCGenId";
                    break;
				case RcEntryGJTaxProperty.LineNum:
					columnName = "nLineNum";
                    break;
				case RcEntryGJTaxProperty.AcctId:
					columnName = "lAcctId";
                    break;
				case RcEntryGJTaxProperty.TaxAuth:
					columnName = "lTaxAuth";
                    break;
				case RcEntryGJTaxProperty.TaxCode:
					columnName = "lTaxCode";
                    break;
				case RcEntryGJTaxProperty.Type:
					columnName = "nType";
                    break;
				case RcEntryGJTaxProperty.Tax:
					columnName = "dTax";
                    break;
				case RcEntryGJTaxProperty.OthTax:
					columnName = "dOthTax";
                    break;
				case RcEntryGJTaxProperty.Taxable:
					columnName = "dTaxable";
                    break;
				case RcEntryGJTaxProperty.AcctDptId:
					columnName = "lAcctDptId";
                    break;
            }
            return columnName;
		}
		
		protected override IDbDataParameter AppendValueParameter ( System.Data.IDbCommand command, String parameterName, PropertySortOrder sortOrder, EntityDHO dho )
		{
			RcEntryGJTaxDHO myDHO = (RcEntryGJTaxDHO) dho;

			// The parameter is created by the command itself and added only after the switch has
			// set its value and type, so an unknown property throws before anything is attached to
			// the command.
			IDbDataParameter newParameter = command.CreateParameter();
			RcEntryGJTaxProperty specificProperty = (RcEntryGJTaxProperty) sortOrder.Property;
            switch ( specificProperty )
            {
				case RcEntryGJTaxProperty.RCGenId:
					newParameter.Value = myDHO.RCGenId;
                    newParameter.DbType = DbType.Int32;
                    break;
				case RcEntryGJTaxProperty.LineNum:
					newParameter.Value = myDHO.LineNum;
                    newParameter.DbType = DbType.Int16;
                    break;
				case RcEntryGJTaxProperty.AcctId:
					newParameter.Value = myDHO.AcctId;
                    newParameter.DbType = DbType.Int32;
                    break;
				case RcEntryGJTaxProperty.TaxAuth:
					newParameter.Value = myDHO.TaxAuth;
                    newParameter.DbType = DbType.Int32;
                    break;
				case RcEntryGJTaxProperty.TaxCode:
					newParameter.Value = myDHO.TaxCode;
                    newParameter.DbType = DbType.Int32;
                    break;
				case RcEntryGJTaxProperty.Type:
					newParameter.Value = myDHO.Type;
                    newParameter.DbType = DbType.Int16;
                    break;
				case RcEntryGJTaxProperty.Tax:
					newParameter.Value = myDHO.Tax;
                    newParameter.DbType = DbType.Double;
                    break;
				case RcEntryGJTaxProperty.OthTax:
					newParameter.Value = myDHO.OthTax;
                    newParameter.DbType = DbType.Double;
                    break;
				case RcEntryGJTaxProperty.Taxable:
					newParameter.Value = myDHO.Taxable;
                    newParameter.DbType = DbType.Double;
                    break;
				case RcEntryGJTaxProperty.AcctDptId:
					newParameter.Value = myDHO.AcctDptId;
                    newParameter.DbType = DbType.Int32;
                    break;
				default:
                    // Unlike ColumnNameFromEnum, which returns null, an unrecognised property is
                    // an error here.
                    throw new InvalidCastException("Unknown property given.");
            }
            newParameter.ParameterName = parameterName;
            command.Parameters.Add(newParameter);

            return newParameter;
		}

		protected override String[] LookupKeyColumnNames( KeyInfoBase key )
		{
			String[] columns = null;

            // Only the composite RCGenLTKey wrapper is accepted; any other key, a plain
            // KeyInfo<Int32> included, is logged and rejected with ArgumentException.
            if ( key is KeyInfo<RCGenLTKey> )
            {
				columns = new string[] {"lRCGenId",
										"nLineNum" };
            }
			else
			{
	            Log.Error(LogCategory.Application, "Bad key type given for RcEntryGJTax");
	            throw new ArgumentException( "Unknown key type", "key" );
			}
			return columns;
		}

		// DHO State Change Actions
		protected override void FillDHOFromReader(
			int groupNumber,
			System.Data.IDataRecord record,
			EntityDHO baseDHO,
			ref int currentColumn
			)
		{
			// Base columns are read first and advance currentColumn, so the reads below start just
			// after them; this matches SelectFieldsForGroup, which also lists base fields first.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			RcEntryGJTaxDHO dho = (RcEntryGJTaxDHO) baseDHO;

			switch ( groupNumber )
			{
				case 0:
					dho.RCGenId = GetInt32( record, currentColumn++ );
					dho.LineNum = GetInt16( record, currentColumn++ );
					dho.AcctId = GetInt32( record, currentColumn++ );
					dho.TaxAuth = GetInt32( record, currentColumn++ );
					dho.TaxCode = GetInt32( record, currentColumn++ );
					// The stored Int16 is cast to MODULES; a number with no named member still
					// casts without error.
					dho.Type = (MODULES)GetInt16( record, currentColumn++ );
					dho.Tax = GetDouble( record, currentColumn++ );
					dho.OthTax = GetDouble( record, currentColumn++ );
					dho.Taxable = GetDouble( record, currentColumn++ );
					dho.AcctDptId = GetInt32( record, currentColumn++, 0 );
					// Set only after all ten fields are assigned, so the loaded object is flagged
					// as matching its row.
					dho.IsUnchanged = true;
					break;
				default:
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}
		
		protected override String SelectFieldsForGroup( int groupNumber )
		{
            // A comma is added only when the base returned text; a null or empty base leaves just
            // the ten columns, since appending to null yields the appended string alone.
            String selectSql = base.SelectFieldsForGroup( groupNumber );
            if ( selectSql != null && selectSql.Length > 0 )
            {
                selectSql += ", ";
            }
			switch ( groupNumber )
			{
				case 0:
					selectSql += "lRCGenId, nLineNum, lAcctId, lTaxAuth, lTaxCode, nType, dTax, dOthTax, dTaxable, lAcctDptId";
					break;
				default:
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
            return selectSql;
		}
		
		protected override void GetInsertColumns ( System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr )
		{
			// The separator goes onto both builders together, keeping the column list and the
			// placeholder list in step.
			base.GetInsertColumns(  columnNames, paramStr );
            if ( columnNames.Length > 0 )
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
			// Member Properties;
			columnNames.Append( "lRCGenId, nLineNum, lAcctId, lTaxAuth, lTaxCode, nType, dTax, dOthTax, dTaxable, lAcctDptId");

			// Each ?name placeholder must match a parameter of the same name added in
			// AddInsertCommandParametersForDHO.
			paramStr.Append("?lRCGenId, ?nLineNum, ?lAcctId, ?lTaxAuth, ?lTaxCode, ?nType, ?dTax, ?dOthTax, ?dTaxable, ?lAcctDptId");
		}

		protected override void AddInsertCommandParametersForDHO(
			EntityDHO baseDHO,
			System.Data.IDbCommand command,
			DbOperationContext dbOperation,
			bool isReusingCmd)
		{
			// Base parameters go in first, matching GetInsertColumns, which writes base columns
			// ahead of these.
			base.AddInsertCommandParametersForDHO(
				baseDHO,
				command,
				dbOperation,
				isReusingCmd);

			RcEntryGJTaxDHO dho = (RcEntryGJTaxDHO) baseDHO;

			// Add Parameters in the order that they appear in the SQL.
			// Member Properties first.
			AddParameter( command, isReusingCmd, "?lRCGenId", DbType.Int32, dho.RCGenId );
			AddParameter( command, isReusingCmd, "?nLineNum", DbType.Int16, dho.LineNum );
			AddParameter( command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctId );
			AddParameter( command, isReusingCmd, "?lTaxAuth", DbType.Int32, dho.TaxAuth );
			AddParameter( command, isReusingCmd, "?lTaxCode", DbType.Int32, dho.TaxCode );
			// The enum is cast to Int16 to agree with the declared DbType and the nType column.
			AddParameter( command, isReusingCmd, "?nType", DbType.Int16, (Int16) dho.Type );
			AddParameter( command, isReusingCmd, "?dTax", DbType.Double, dho.Tax );
			AddParameter( command, isReusingCmd, "?dOthTax", DbType.Double, dho.OthTax );
			AddParameter( command, isReusingCmd, "?dTaxable", DbType.Double, dho.Taxable );
            AddParameter( command, isReusingCmd, "?lAcctDptId", DbType.Int32, dho.AcctDptId );
		}	
		protected override void AddUpdateCommandParametersForDHO(
			int groupNumber, 
			EntityDHO baseDHO, 
			System.Data.IDbCommand command,
			DbOperationContext dbOperation, 
			bool isReusingCmd)
		{
			// Base SET parameters come first, as GetUpdateColumnsForGroup puts base columns ahead
			// of these.
			base.AddUpdateCommandParametersForDHO(
				groupNumber,
				baseDHO,
				command,
				dbOperation,
				isReusingCmd);

			RcEntryGJTaxDHO dho = (RcEntryGJTaxDHO) baseDHO;

			switch ( groupNumber )
			{
				case 0:
					// Add Parameters in the order that they appear in the SQL.
					// Member Properties first.
					AddParameter( command, isReusingCmd, "?lRCGenId", DbType.Int32, dho.RCGenId );
					AddParameter( command, isReusingCmd, "?nLineNum", DbType.Int16, dho.LineNum );
					AddParameter( command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctId );
					AddParameter( command, isReusingCmd, "?lTaxAuth", DbType.Int32, dho.TaxAuth );
					AddParameter( command, isReusingCmd, "?lTaxCode", DbType.Int32, dho.TaxCode );
					AddParameter( command, isReusingCmd, "?nType", DbType.Int16, (Int16) dho.Type );
					AddParameter( command, isReusingCmd, "?dTax", DbType.Double, dho.Tax );
					AddParameter( command, isReusingCmd, "?dOthTax", DbType.Double, dho.OthTax );
					AddParameter( command, isReusingCmd, "?dTaxable", DbType.Double, dho.Taxable );
            		AddParameter( command, isReusingCmd, "?lAcctDptId", DbType.Int32, dho.AcctDptId );
					break;
				default:
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}

		protected override void AddUpdateWhereParametersForDHO(
			int groupNumber, 
			EntityDHO baseDHO, 
			System.Data.IDbCommand command,
			DbOperationContext dbOperation, 
			bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(
				groupNumber,
				baseDHO,
				command,
				dbOperation,
				isReusingCmd);

			RcEntryGJTaxDHO dho = (RcEntryGJTaxDHO) baseDHO;

			// The Wh prefix gives the WHERE clause names apart from the SET list's ?lRCGenId and
			// ?nLineNum, as GetWhereClause expects; no group check is made here, so both are added
			// for any group number.
			AddParameter( command, isReusingCmd, "?WhlRCGenId", DbType.Int32, dho.RCGenId );
			AddParameter( command, isReusingCmd, "?WhnLineNum", DbType.Int16, dho.LineNum );
		}
		
		protected override String GetUpdateColumnsForGroup ( int groupNumber )
		{
			String updateSetSql = base.GetUpdateColumnsForGroup( groupNumber );
            if ( updateSetSql != null && updateSetSql.Length > 0 )
            {
                updateSetSql += ", ";
            }
			switch ( groupNumber )
			{
				case 0:
					// The key columns are in the SET list as well, so an update writes all ten
					// columns.
					updateSetSql += "lRCGenId = ?lRCGenId, nLineNum = ?nLineNum, lAcctId = ?lAcctId, lTaxAuth = ?lTaxAuth, lTaxCode = ?lTaxCode, nType = ?nType, dTax = ?dTax, dOthTax = ?dOthTax, dTaxable = ?dTaxable, lAcctDptId = ?lAcctDptId";
					break;
				default:
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
            return updateSetSql;
 		}
		
		protected override String GetWhereClause( )
		{
			String whereClause = base.GetWhereClause();
			// With an empty base clause the result is this text alone; otherwise both are wrapped,
			// so a base of x = 1 gives (x = 1) AND (lRCGenId = ?WhlRCGenId AND nLineNum =
			// ?WhnLineNum).
			String columnWhereClause = "lRCGenId = ?WhlRCGenId AND nLineNum = ?WhnLineNum";
			if (whereClause == null || whereClause.Length == 0)
			{
				whereClause = columnWhereClause;
			}
			else
			{
				whereClause = string.Format("({0}) AND ({1})", whereClause, columnWhereClause);
			}
			return whereClause;
		}
		
		
		public override void ResolveParentRelationships( 
			EntityDHO parent,
			EntityDHO child )
		{
			// The cast throws if the child is not an RcEntryGJTaxDHO.
			RcEntryGJTaxDHO realChild = (RcEntryGJTaxDHO) child;
			// Only an RcEntryGJDHO parent copies its ID into RCGenId, and LineNum is left
			// unchanged; any other parent type goes to the base.
			if (parent is RcEntryGJDHO)
			{
				RcEntryGJDHO myParent = (RcEntryGJDHO)parent;
				realChild.RCGenId = myParent.ID;
			}
			else
			{
				base.ResolveParentRelationships( parent, child);
			}
		}

		// DHO COLLECTION DELETE OPERATIONS
		public Int32 DeleteForParent(RcEntryGJDHO parentDHO, DbOperationContext dbOperation)
		{
			#region Initial Validation
			// Checking both flags first means the key string is built only when debug logging for
			// the category is on.
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Application))
			{
				Log.DebugFormat(
					LogCategory.Application,
					"Deleting rcEntryGJTaxes for RcEntryGJ = {0}",
					parentDHO.Key.ToString());
			}
			#endregion

			Int32 rowCount = 0;
			IDbCommand command = dbOperation.CreateCommand();
			try
			{
				command.CommandType = CommandType.Text;
				#region Parameters
				// Matches on lRCGenId alone, so every line of that parent is deleted whatever its
				// nLineNum; the table name is back-quoted and the ID goes in as a parameter.
				command.CommandText = string.Format("DELETE FROM `{0}` WHERE lRCGenId=?RCGenId", TableName);
				Int32 p_parentRCGenId = parentDHO.ID;

		    	// false is passed as the reuse flag because this command has just been created.
		    	EntityDLO.AddParameter(command, false,"?RCGenId", DbType.Int32, p_parentRCGenId);

			    #endregion
				if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.SQLCommand))
				{
                	Log.DebugFormat(LogCategory.SQLCommand, "Deleting rcEntryGJTaxes: {0}", Helpers.DumpCommandAndParameters(command));
				}
				// The affected row count is returned, which is 0 when the parent has no tax lines.
				rowCount = command.ExecuteNonQuery();
			}
			finally
			{
				// The command is disposed even when ExecuteNonQuery throws, and the exception
				// still reaches the caller.
				if (command != null)
				command.Dispose();
			}
			#region Post-execution processing
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Application))
			{
				Log.DebugFormat(
					LogCategory.Application,
					"Deleted {0} rcEntryGJTaxes.",
					rowCount.ToString());
			}
			#endregion
			
			return rowCount;
		}
		
		// Singleton Instance Property
		public static RcEntryGJTaxDLO Instance
		{
			get
			{
				// Created on the first read of Instance and returned again on later reads.
				if (s_DLO == null)
				{
					s_DLO = new RcEntryGJTaxDLO();
				}
				return s_DLO;
			}
		}
	}
}
