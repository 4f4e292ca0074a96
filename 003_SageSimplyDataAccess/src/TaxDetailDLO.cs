/*
 * Maps TaxDetailDHO objects to rows of the tTaxDtl table, keyed on the integer column lId. The
 * base class calls these overrides to build SQL text and fill its parameters. SelectFieldsForGroup
 * lists columns in the order FillDHOFromReader reads them by position. GetInsertColumns and
 * GetUpdateColumnsForGroup emit "?"-prefixed names that the matching Add...ParametersForDHO
 * methods bind under the same names, and the ?WhlId in GetWhereClause is bound by
 * AddUpdateWhereParametersForDHO. Each override calls base first and appends its own part after
 * the base output, and only group 0 is supported; other group numbers throw ApplicationException.
 */
using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
namespace Sage.Simply.DataAccess {
	public class TaxDetailDLO : SimplyDLO {

#region Instance Variables
		/// <summary>
		/// Single shared instance, created lazily by Instance and reused on every later access.
		/// </summary>
		private static TaxDetailDLO s_DLO;
#endregion
#region Constructors
		/// <summary>
		/// Protected, so outside code obtains the object through Instance rather than constructing
		/// it.
		/// </summary>
		protected TaxDetailDLO() {}
#endregion
#region Properties
		public override string TableName {
			get { return "tTaxDtl"; }
		}
		public override string PrimaryKeyColumnNames {
			get { return "lId"; }
		}
		public override string RevisionColumnNames {
			get { return ""; }
		}
		public static TaxDetailDLO Instance {
			get {
				// The first access creates the instance; later accesses return the same object.
				if( s_DLO == null ) {
					s_DLO = new TaxDetailDLO();
				}
				return s_DLO;
			}
		}
#endregion
#region Public Methods
		public override EntityDHO CreateDHO() {
			return new TaxDetailDHO();
		}
		/// <summary>
		/// Reads column 0 as the lId key, with 0 passed as the fallback value, so the reader must
		/// place the key column first.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader( IDataRecord reader ) {
			int lId = GetInt32(reader, 0, 0);
			return new KeyInfo<int>(lId);
		}
#endregion
#region Private and Protected Methods
		/// <summary>
		/// Stores the newly assigned id in ID, the property that maps to the lId primary key.
		/// </summary>
		protected override void AssignNextPID(EntityDHO dho, int nextID) {
			TaxDetailDHO aDHO = (TaxDetailDHO)dho;
			aDHO.ID = nextID;
		}
		/// <summary>
		/// Translates a TaxDetailProperty into its column name, and returns null for any value
		/// without a case. Several names differ from the property, e.g. TotalTax maps to "dTotTax"
		/// and TaxRevision to "lTaxRev".
		/// </summary>
		protected override string ColumnNameFromEnum(System.Enum value) {
			string name = null;
			TaxDetailProperty propval = (TaxDetailProperty)value;
			switch( propval ) {
				case TaxDetailProperty.ID: name = "lId"; break;
				case TaxDetailProperty.TaxAuth: name = "lTaxAuth"; break;
				case TaxDetailProperty.Comment: name = "sComment"; break;
				case TaxDetailProperty.RecId: name = "lRecId"; break;
				case TaxDetailProperty.Module: name = "nModule"; break;
				case TaxDetailProperty.Source: name = "sSource"; break;
				case TaxDetailProperty.Date: name = "dtDate"; break;
				case TaxDetailProperty.Total: name = "dTotal"; break;
				case TaxDetailProperty.Taxable: name = "dTaxable"; break;
				case TaxDetailProperty.Tax: name = "dTax"; break;
				case TaxDetailProperty.NonRef: name = "dNonRef"; break;
				case TaxDetailProperty.TotalTax: name = "dTotTax"; break;
				case TaxDetailProperty.Rate: name = "dRate"; break;
				case TaxDetailProperty.JourId: name = "lJourId"; break;
				case TaxDetailProperty.Version: name = "lVersion"; break;
				case TaxDetailProperty.Report: name = "nReport"; break;
				case TaxDetailProperty.Status: name = "nStatus"; break;
				case TaxDetailProperty.TaxCode: name = "lTaxCode"; break;
				case TaxDetailProperty.TaxRevision: name = "lTaxRev"; break;
			}
			return name;
		}
		/// <summary>
		/// Builds one parameter for the property named by sortOrder.Property, taking its value from
		/// the DHO and a DbType that matches the column. The parameter is added to the command
		/// before it is returned, and an unmapped property throws InvalidCastException before
		/// anything is added.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter( IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho ) {
			TaxDetailDHO aDHO = (TaxDetailDHO)dho;
			IDbDataParameter parm = command.CreateParameter();

			TaxDetailProperty propVal = (TaxDetailProperty)sortOrder.Property;

			switch( propVal ) { 
				case TaxDetailProperty.ID: 
					parm.Value = aDHO.ID;
					parm.DbType = DbType.Int32;
					break;
				case TaxDetailProperty.TaxAuth: 
					parm.Value = aDHO.TaxAuth;
					parm.DbType = DbType.Int32;
					break;
				case TaxDetailProperty.Comment: 
					parm.Value = aDHO.Comment;
					parm.DbType = DbType.String;
					// Size follows the current text length, e.g. a 12-character comment gives Size
					// 12.
					parm.Size = aDHO.Comment.Length;
					break;
				case TaxDetailProperty.RecId: 
					parm.Value = aDHO.RecId;
					parm.DbType = DbType.Int32;
					break;
				case TaxDetailProperty.Module: 
					parm.Value = aDHO.Module;
					parm.DbType = DbType.Int16;
					break;
				case TaxDetailProperty.Source: 
					parm.Value = aDHO.Source;
					parm.DbType = DbType.String;
					parm.Size = aDHO.Source.Length;
					break;
				case TaxDetailProperty.Date: 
					parm.Value = aDHO.Date;
					parm.DbType = DbType.DateTime;
					break;
				case TaxDetailProperty.Total: 
					parm.Value = aDHO.Total;
					parm.DbType = DbType.Double;
					break;
				case TaxDetailProperty.Taxable: 
					parm.Value = aDHO.Taxable;
					parm.DbType = DbType.Double;
					break;
				case TaxDetailProperty.Tax: 
					parm.Value = aDHO.Tax;
					parm.DbType = DbType.Double;
					break;
				case TaxDetailProperty.NonRef: 
					parm.Value = aDHO.NonRef;
					parm.DbType = DbType.Double;
					break;
				case TaxDetailProperty.TotalTax: 
					parm.Value = aDHO.TotalTax;
					parm.DbType = DbType.Double;
					break;
				case TaxDetailProperty.Rate: 
					parm.Value = aDHO.Rate;
					parm.DbType = DbType.Double;
					break;
				case TaxDetailProperty.JourId: 
					parm.Value = aDHO.JourId;
					parm.DbType = DbType.Int32;
					break;
				case TaxDetailProperty.Version: 
					parm.Value = aDHO.Version;
					parm.DbType = DbType.Int32;
					break;
				case TaxDetailProperty.Report: 
					parm.Value = aDHO.Report;
					parm.DbType = DbType.Int16;
					break;
				case TaxDetailProperty.Status: 
					parm.Value = aDHO.Status;
					parm.DbType = DbType.Int16;
					break;
				case TaxDetailProperty.TaxCode: 
					parm.Value = aDHO.TaxCode;
					parm.DbType = DbType.Int32;
					break;
				case TaxDetailProperty.TaxRevision: 
					parm.Value = aDHO.TaxRevision;
					parm.DbType = DbType.Int32;
					break;
				default:
					throw new InvalidCastException("Unknown property given.");
			}
			// Named after the switch so every case shares this step; the default case has already
			// thrown by this point.
			parm.ParameterName = parameterName;
			command.Parameters.Add(parm);
			return parm;
		}
		/// <summary>
		/// Only KeyInfo&lt;int&gt; keys are accepted, and they map to the single lId column. Any
		/// other key type is logged and then raises ArgumentException.
		/// </summary>
		protected override string[] LookupKeyColumnNames( KeyInfoBase key ) {
			string[] results = null;
			if( key is KeyInfo<int> ) {
				results = new string[1];
				results[0] = "lId";
			} else {
				Log.Error( LogCategory.Application, "Bad key type given for TaxDetail" );
				throw new System.ArgumentException( "Unknown key type", "key");
			}
			return results;
		}
		/// <summary>
		/// The base fills its own columns first and advances currentColumn. This method then reads
		/// 19 columns in the order SelectFieldsForGroup lists them, leaving currentColumn just past
		/// lTaxRev. For example, if base consumed 2 columns, lId is read at index 2, lTaxRev at 20,
		/// and currentColumn ends at 21.
		/// </summary>
		protected override void FillDHOFromReader( int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn) {
			base.FillDHOFromReader(groupNumber,record, baseDHO, ref currentColumn);
			TaxDetailDHO aDHO = (TaxDetailDHO)baseDHO;
			switch( groupNumber ) {
				case 0: // Default group
					// Each read uses the post-increment, so this list must keep exactly the order
					// and count of the group 0 select list.
					aDHO.ID = GetInt32(record, currentColumn++, 0);
					aDHO.TaxAuth = GetInt32(record, currentColumn++, 0);
					aDHO.Comment = GetString(record, currentColumn++, string.Empty);
					aDHO.RecId = GetInt32(record, currentColumn++, 0);
					// Module and Status are read with GetInt16 without a fallback argument and
					// then cast to their enum types.
					aDHO.Module = (MODULES)GetInt16(record, currentColumn++);
					aDHO.Source = GetString(record, currentColumn++, string.Empty);
					// Date is read as a nullable value rather than with a default.
					aDHO.Date = GetNullableDateTime(record, currentColumn++);
					aDHO.Total = GetDouble(record, currentColumn++, 0);
					aDHO.Taxable = GetDouble(record, currentColumn++, 0);
					aDHO.Tax = GetDouble(record, currentColumn++, 0);
					aDHO.NonRef = GetDouble(record, currentColumn++, 0);
					aDHO.TotalTax = GetDouble(record, currentColumn++, 0);
					aDHO.Rate = GetDouble(record, currentColumn++, 0);
					aDHO.JourId = GetInt32(record, currentColumn++, 0);
					aDHO.Version = GetInt32(record, currentColumn++, 0);
					aDHO.Report = GetInt16(record, currentColumn++, 0);
					aDHO.Status = (TaxStatus)GetInt16(record, currentColumn++);
					aDHO.TaxCode = GetInt32(record, currentColumn++, 0);
					aDHO.TaxRevision = GetInt32(record, currentColumn++, 0);
					// Marks the object unchanged, since its values now match the row just read.
					aDHO.IsUnchanged = true;
					break;
				default:
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}
		protected override string SelectFieldsForGroup(int groupNumber) {
			// Base fields come first, and a comma is added only when base returned text, so the
			// list never starts with a separator.
			string result = base.SelectFieldsForGroup(groupNumber);

			if (result != null && result.Length > 0) {
				result = result + ", ";
			}

			switch (groupNumber) {
				case 0: // Default group
					// The embedded line break and spaces are only whitespace inside the SQL column
					// list. The order here must match FillDHOFromReader.
					result = result + "lId, lTaxAuth, sComment, lRecId, nModule, sSource, dtDate, dTotal, dTaxable, dTax, dNonRef, \r\n                        dTotTax, dRate, lJourId, lVersion, nReport, nStatus, lTaxCode, lTaxRev";
					break;
				default:
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return result;

		}
		/// <summary>
		/// Builds the column list and the parameter list in parallel. Each column's parameter is
		/// "?" plus the column name, which AddInsertCommandParametersForDHO binds.
		/// </summary>
		protected override void GetInsertColumns( System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr ) {

			base.GetInsertColumns(columnNames, paramStr);

			// The separator goes into both builders but is decided by columnNames alone, so base
			// must extend both builders together.
			if( columnNames.Length > 0 ) { 
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			columnNames.Append("lId, lTaxAuth, sComment, lRecId, nModule, sSource, dtDate, dTotal, dTaxable, dTax, dNonRef, dTotTax, dRate, lJourId, lVersion, nReport, nStatus, lTaxCode, lTaxRev" );
			paramStr.Append("?lId, ?lTaxAuth, ?sComment, ?lRecId, ?nModule, ?sSource, ?dtDate, ?dTotal, ?dTaxable, ?dTax, ?dNonRef, ?dTotTax, ?dRate, ?lJourId, ?lVersion, ?nReport, ?nStatus, ?lTaxCode, ?lTaxRev" );
		}
		/// <summary>
		/// Binds every parameter named in GetInsertColumns after the base parameters, with
		/// isReusingCmd passed through to EntityDLO.AddParameter each time.
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, System.Data.IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd) {

			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			TaxDetailDHO aDHO = (TaxDetailDHO)baseDHO;

			EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, aDHO.ID );
			EntityDLO.AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, aDHO.TaxAuth );
			EntityDLO.AddParameter(command, isReusingCmd, "?sComment", DbType.String, aDHO.Comment );
			EntityDLO.AddParameter(command, isReusingCmd, "?lRecId", DbType.Int32, aDHO.RecId );
			// Enum values are cast to short to match the Int16 parameter type.
			EntityDLO.AddParameter(command, isReusingCmd, "?nModule", DbType.Int16, (short)aDHO.Module );
			EntityDLO.AddParameter(command, isReusingCmd, "?sSource", DbType.String, aDHO.Source );
			EntityDLO.AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, aDHO.Date );
			EntityDLO.AddParameter(command, isReusingCmd, "?dTotal", DbType.Double, aDHO.Total );
			EntityDLO.AddParameter(command, isReusingCmd, "?dTaxable", DbType.Double, aDHO.Taxable );
			EntityDLO.AddParameter(command, isReusingCmd, "?dTax", DbType.Double, aDHO.Tax );
			EntityDLO.AddParameter(command, isReusingCmd, "?dNonRef", DbType.Double, aDHO.NonRef );
			EntityDLO.AddParameter(command, isReusingCmd, "?dTotTax", DbType.Double, aDHO.TotalTax );
			EntityDLO.AddParameter(command, isReusingCmd, "?dRate", DbType.Double, aDHO.Rate );
			EntityDLO.AddParameter(command, isReusingCmd, "?lJourId", DbType.Int32, aDHO.JourId );
			EntityDLO.AddParameter(command, isReusingCmd, "?lVersion", DbType.Int32, aDHO.Version );
			EntityDLO.AddParameter(command, isReusingCmd, "?nReport", DbType.Int16, aDHO.Report );
			EntityDLO.AddParameter(command, isReusingCmd, "?nStatus", DbType.Int16, (short)aDHO.Status );
			EntityDLO.AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, aDHO.TaxCode );
			EntityDLO.AddParameter(command, isReusingCmd, "?lTaxRev", DbType.Int32, aDHO.TaxRevision );
		}
		/// <summary>
		/// Binds the same 19 values as the insert, under the names used by
		/// GetUpdateColumnsForGroup, and only for group 0.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, System.Data.IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd) {

			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			TaxDetailDHO aDHO = (TaxDetailDHO)baseDHO;
			switch (groupNumber) {
				case 0: // Default group
					// lId appears in the SET list as well as in the WHERE clause; the WHERE side
					// uses the separate ?WhlId name, so the two parameters stay distinct.
					EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, aDHO.ID );
					EntityDLO.AddParameter(command, isReusingCmd, "?lTaxAuth", DbType.Int32, aDHO.TaxAuth );
					EntityDLO.AddParameter(command, isReusingCmd, "?sComment", DbType.String, aDHO.Comment );
					EntityDLO.AddParameter(command, isReusingCmd, "?lRecId", DbType.Int32, aDHO.RecId );
					EntityDLO.AddParameter(command, isReusingCmd, "?nModule", DbType.Int16, (short)aDHO.Module );
					EntityDLO.AddParameter(command, isReusingCmd, "?sSource", DbType.String, aDHO.Source );
					EntityDLO.AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, aDHO.Date );
					EntityDLO.AddParameter(command, isReusingCmd, "?dTotal", DbType.Double, aDHO.Total );
					EntityDLO.AddParameter(command, isReusingCmd, "?dTaxable", DbType.Double, aDHO.Taxable );
					EntityDLO.AddParameter(command, isReusingCmd, "?dTax", DbType.Double, aDHO.Tax );
					EntityDLO.AddParameter(command, isReusingCmd, "?dNonRef", DbType.Double, aDHO.NonRef );
					EntityDLO.AddParameter(command, isReusingCmd, "?dTotTax", DbType.Double, aDHO.TotalTax );
					EntityDLO.AddParameter(command, isReusingCmd, "?dRate", DbType.Double, aDHO.Rate );
					EntityDLO.AddParameter(command, isReusingCmd, "?lJourId", DbType.Int32, aDHO.JourId );
					EntityDLO.AddParameter(command, isReusingCmd, "?lVersion", DbType.Int32, aDHO.Version );
					EntityDLO.AddParameter(command, isReusingCmd, "?nReport", DbType.Int16, aDHO.Report );
					EntityDLO.AddParameter(command, isReusingCmd, "?nStatus", DbType.Int16, (short)aDHO.Status );
					EntityDLO.AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, aDHO.TaxCode );
					EntityDLO.AddParameter(command, isReusingCmd, "?lTaxRev", DbType.Int32, aDHO.TaxRevision );
					break;
				default:
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}
		/// <summary>
		/// Binds the ?WhlId key parameter used by GetWhereClause after the base where-parameters,
		/// for any group number.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, System.Data.IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd) {

			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			TaxDetailDHO aDHO = (TaxDetailDHO)baseDHO;

			EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, aDHO.ID );
		}
		/// <summary>
		/// Produces the SET portion as "column = ?column" pairs for group 0, appended after any
		/// base assignments.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber) {

			string result = base.GetUpdateColumnsForGroup(groupNumber);

			if (result != null && result.Length > 0) {
				result += ", ";
			}

			switch (groupNumber) {
				case 0: // Default group
					result += "lId = ?lId, lTaxAuth = ?lTaxAuth, sComment = ?sComment, lRecId = ?lRecId, nModule = ?nModule, sSource = ?sSource," +
						" dtDate = ?dtDate, dTotal = ?dTotal, dTaxable = ?dTaxable, dTax = ?dTax, dNonRef = ?dNonRef, dTotTax = ?dTotTax, dRate = ?dRate," +
						" lJourId = ?lJourId, lVersion = ?lVersion, nReport = ?nReport, nStatus = ?nStatus, lTaxCode = ?lTaxCode, lTaxRev = ?lTaxRev";
					break;
				default:
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return result;
		}
		/// <summary>
		/// Combines any base condition with the key match. For example, a base result of "x = 1"
		/// gives "(x = 1) AND (lId = ?WhlId)", while a null or empty base gives just "lId =
		/// ?WhlId".
		/// </summary>
		protected override string GetWhereClause() {

			String result = base.GetWhereClause();
			String keyWhere = "lId = ?WhlId";
			if (result == null || result.Length == 0) {
				result = keyWhere;
			} else {
				result = string.Format("({0}) AND ({1})", result, keyWhere);
			}
			return result;
		}

#endregion
	}
}
