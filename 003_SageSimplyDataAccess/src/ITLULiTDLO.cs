/*
 * Maps ITLULiTDHO objects to the tITLULiT table through hooks the base data-layer class calls
 * while it composes SELECT, INSERT and UPDATE statements and binds their parameters. Each hook
 * extends whatever the base produces with this table's six columns. Column order, placeholder
 * names and Wh-prefixed key names must therefore agree across methods. The key is lITRecId,
 * nLineNum and lTaxAuth, and only group 0 is supported. bExempt holds a bool that is written as
 * DbType.Byte and read back with GetBooleanByte.
 */
using System;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	public class ITLULiTDLO : SimplyDLO
	{
		/// <summary>
		/// Filled on the first read of Instance and then shared by every caller.
		/// </summary>
		private static	ITLULiTDLO s_DLO = null;

		/// <summary>
		/// Protected, so code outside subclasses obtains the object through Instance.
		/// </summary>
		protected ITLULiTDLO()
		{
		}

		public override string TableName
		{
			get { return "tITLULiT"; }
		}

		public override string PrimaryKeyColumnNames
		{
			get { return "lITRecId, nLineNum, lTaxAuth"; }
		}

		public override string RevisionColumnNames
		{
			get { return ""; }
		}

		public override EntityDHO CreateDHO() 
		{
			return( new ITLULiTDHO() );
		}


		/// <summary>
		/// Reads ordinals 0 to 2 as Int32, Int16 and Int32, so the record must start with lITRecId,
		/// nLineNum and lTaxAuth in that order.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader( IDataRecord reader )
		{
			int keyValue0 = EntityDLO.GetInt32( reader, 0, 0 );
			short keyValue1 = EntityDLO.GetInt16( reader, 1, 0 );
			int keyValue2 = EntityDLO.GetInt32( reader, 2, 0 );
			return( new KeyInfo<ITLULiTKey>( new ITLULiTKey( keyValue0, keyValue1, keyValue2 ) ) );
		}

		/// <summary>
		/// An unlisted enum value falls through and returns null.
		/// </summary>
		protected override string ColumnNameFromEnum( Enum value )
		{
			string colName = null;
			switch( (ITLULiTProperty) value )
			{
				case ITLULiTProperty.ITRecId:
					colName = "lITRecId";
				break;
				case ITLULiTProperty.LineNum:
					colName = "nLineNum";
				break;
				case ITLULiTProperty.TaxAuth:
					colName = "lTaxAuth";
				break;
				case ITLULiTProperty.Exempt:
					colName = "bExempt";
				break;
				case ITLULiTProperty.TaxAmt:
					colName = "dTaxAmt";
				break;
				case ITLULiTProperty.DeptId:
					colName = "lDeptId";
				break;
			}
			return( colName );
		}

		/// <summary>
		/// Puts the DHO's current value for the chosen property into a typed parameter, adds it
		/// under the caller's name and returns it. For example, Exempt gives a Byte-typed parameter
		/// that holds the bool. Any other property throws InvalidCastException.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(
				IDbCommand command, string parameterName,
				PropertySortOrder sortOrder, EntityDHO dho )
		{
			ITLULiTDHO myDHO = (ITLULiTDHO) dho;
			IDbDataParameter param = command.CreateParameter();
			switch( (ITLULiTProperty) sortOrder.Property )
			{
				case ITLULiTProperty.ITRecId:
					param.Value = myDHO.ITRecId;
					param.DbType = DbType.Int32;
				break;
				case ITLULiTProperty.LineNum:
					param.Value = myDHO.LineNum;
					param.DbType = DbType.Int16;
				break;
				case ITLULiTProperty.TaxAuth:
					param.Value = myDHO.TaxAuth;
					param.DbType = DbType.Int32;
				break;
				case ITLULiTProperty.Exempt:
					param.Value = myDHO.Exempt;
					param.DbType = DbType.Byte;
				break;
				case ITLULiTProperty.TaxAmt:
					param.Value = myDHO.TaxAmt;
					param.DbType = DbType.Double;
				break;
				case ITLULiTProperty.DeptId:
					param.Value = myDHO.DeptId;
					param.DbType = DbType.Int32;
				break;
				default:
					throw new System.InvalidCastException("Unknown property given.");
			}
			param.ParameterName = parameterName;
			command.Parameters.Add( param );
			return( param );
		}

		/// <summary>
		/// Only a KeyInfo that wraps ITLULiTKey is accepted. Any other key type is logged and then
		/// rejected with ArgumentException.
		/// </summary>
		protected override string[] LookupKeyColumnNames( KeyInfoBase key )
		{
			string[] colNames = null;
			if( key is KeyInfo< ITLULiTKey > )
			{
				colNames = new string[]{ "lITRecId", "nLineNum", "lTaxAuth" };
			}
			else
			{
				Log.Error( LogCategory.Application, "Bad key type given for ITLULiT" );
				throw new ArgumentException("Unknown key type", "key");
			}
			return( colNames );
		}

		/// <summary>
		/// Reads six columns starting wherever the base call leaves currentColumn. For example,
		/// entering at 0 reads lITRecId from column 0 through lDeptId from column 5 and leaves the
		/// counter at 6. The order must match SelectFieldsForGroup.
		/// </summary>
		protected override void FillDHOFromReader( int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn )
		{
			base.FillDHOFromReader( groupNumber, record, baseDHO, ref currentColumn );
			ITLULiTDHO dho = (ITLULiTDHO) baseDHO;
			switch( groupNumber )
			{
				case 0:
					dho.ITRecId = EntityDLO.GetInt32( record, currentColumn++, 0 );
					dho.LineNum = EntityDLO.GetInt16( record, currentColumn++, 0 );
					dho.TaxAuth = EntityDLO.GetInt32( record, currentColumn++, 0 );
					dho.Exempt = EntityDLO.GetBooleanByte( record, currentColumn++, false );
					dho.TaxAmt = EntityDLO.GetDouble( record, currentColumn++, 0 );
					dho.DeptId = EntityDLO.GetInt32( record, currentColumn++, 0 );
					// Set last, after every field is assigned, so the loaded object is flagged
					// unchanged.
					dho.IsUnchanged = true;
				break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}

		/// <summary>
		/// The comma goes in only when the base returned text, so an empty base result yields just
		/// this table's six columns.
		/// </summary>
		protected override string SelectFieldsForGroup( int groupNumber )
		{
			string fields = base.SelectFieldsForGroup( groupNumber );
			if( (fields != null) && (fields.Length > 0) )
			{
				fields += ", ";
			}
			switch( groupNumber )
			{
				case 0:
					fields += "lITRecId, nLineNum, lTaxAuth, bExempt, dTaxAmt, lDeptId";
				break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			return( fields );
		}

		/// <summary>
		/// The separator depends only on columnNames but is added to both builders, which keeps the
		/// column and placeholder lists aligned position for position.
		/// </summary>
		protected override void GetInsertColumns( StringBuilder columnNames, StringBuilder paramStr )
		{
			base.GetInsertColumns( columnNames, paramStr );

			if( columnNames.Length > 0 )
			{
				columnNames.Append( ", ");
				paramStr.Append( ", ");
			}

			columnNames.Append( "lITRecId, nLineNum, lTaxAuth, bExempt, dTaxAmt, lDeptId" );
			paramStr.Append( "?lITRecId, ?nLineNum, ?lTaxAuth, ?bExempt, ?dTaxAmt, ?lDeptId" );
		}

		/// <summary>
		/// The parameter names must match the placeholders from GetInsertColumns, and Exempt is
		/// bound as DbType.Byte.
		/// </summary>
		protected override void AddInsertCommandParametersForDHO( EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddInsertCommandParametersForDHO( baseDHO, command, dbOperation, isReusingCmd );
			ITLULiTDHO dho = (ITLULiTDHO) baseDHO;

			EntityDLO.AddParameter( command,  isReusingCmd, "?lITRecId", DbType.Int32, dho.ITRecId );
			EntityDLO.AddParameter( command,  isReusingCmd, "?nLineNum", DbType.Int16, dho.LineNum );
			EntityDLO.AddParameter( command,  isReusingCmd, "?lTaxAuth", DbType.Int32, dho.TaxAuth );
			EntityDLO.AddParameter( command,  isReusingCmd, "?bExempt", DbType.Byte, dho.Exempt );
			EntityDLO.AddParameter( command,  isReusingCmd, "?dTaxAmt", DbType.Double, dho.TaxAmt );
			EntityDLO.AddParameter( command,  isReusingCmd, "?lDeptId", DbType.Int32, dho.DeptId );
		}

		/// <summary>
		/// Binds the SET parameters, key columns included, from the DHO's current values.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO( int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddUpdateCommandParametersForDHO( groupNumber, baseDHO, command, dbOperation, isReusingCmd );
			ITLULiTDHO dho = (ITLULiTDHO) baseDHO;
			switch( groupNumber )
			{
				case 0:
					EntityDLO.AddParameter( command,  isReusingCmd, "?lITRecId", DbType.Int32, dho.ITRecId );
					EntityDLO.AddParameter( command,  isReusingCmd, "?nLineNum", DbType.Int16, dho.LineNum );
					EntityDLO.AddParameter( command,  isReusingCmd, "?lTaxAuth", DbType.Int32, dho.TaxAuth );
					EntityDLO.AddParameter( command,  isReusingCmd, "?bExempt", DbType.Byte, dho.Exempt );
					EntityDLO.AddParameter( command,  isReusingCmd, "?dTaxAmt", DbType.Double, dho.TaxAmt );
					EntityDLO.AddParameter( command,  isReusingCmd, "?lDeptId", DbType.Int32, dho.DeptId );
				break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}

		/// <summary>
		/// Binds the WHERE parameters, whose Wh prefix keeps them distinct from the SET parameters
		/// for the same columns. Their names must match GetWhereClause.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO( int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd )
		{
			base.AddUpdateWhereParametersForDHO( groupNumber, baseDHO, command, dbOperation, isReusingCmd );
			ITLULiTDHO dho = (ITLULiTDHO) baseDHO;
			EntityDLO.AddParameter( command,  isReusingCmd, "?WhlITRecId", DbType.Int32, dho.ITRecId );
			EntityDLO.AddParameter( command,  isReusingCmd, "?WhnLineNum", DbType.Int16, dho.LineNum );
			EntityDLO.AddParameter( command,  isReusingCmd, "?WhlTaxAuth", DbType.Int32, dho.TaxAuth );
		}

		/// <summary>
		/// Produces one "column = ?column" pair for each of the six columns, preceded by a comma
		/// when the base returned text.
		/// </summary>
		protected override string GetUpdateColumnsForGroup( int groupNumber )
		{
			string updateColumns = base.GetUpdateColumnsForGroup( groupNumber );
			if( (updateColumns != null) && (updateColumns.Length > 0) )
			{
				updateColumns += ", ";
			}
			switch( groupNumber )
			{
				case 0:
					updateColumns += "lITRecId = ?lITRecId, nLineNum = ?nLineNum, lTaxAuth = ?lTaxAuth, bExempt = ?bExempt, dTaxAmt = ?dTaxAmt, lDeptId = ?lDeptId";
				break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			return( updateColumns );
		}

		/// <summary>
		/// A non-empty base clause "A" becomes "(A) AND (key condition)", and an empty one leaves
		/// the key condition alone.
		/// </summary>
		protected override string GetWhereClause()
		{
			string whereClause = base.GetWhereClause();
			string primaryWhere = "lITRecId = ?WhlITRecId AND nLineNum = ?WhnLineNum AND lTaxAuth = ?WhlTaxAuth";
			if( whereClause == null || whereClause.Length == 0 )
			{
				whereClause = primaryWhere;
			}
			else
			{
				whereClause = string.Format( "({0}) AND ({1})", whereClause, primaryWhere );
			}
			return( whereClause );
		}

		/// <summary>
		/// The new modifier hides the base Instance member. The same lazily built object is
		/// returned on every read.
		/// </summary>
		public static new ITLULiTDLO Instance
		{
			get { 
				if( s_DLO == null ) 
				{ 
					s_DLO = new ITLULiTDLO(); 
				} 

				return( s_DLO );			
			} // get
		}

	}
}
