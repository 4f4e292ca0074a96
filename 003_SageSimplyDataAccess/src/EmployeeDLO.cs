/*
 * Maps employee records between EmployeeDHO objects and the tEmp table of a MySQL database, as a
 * subclass of SimplyDLO that supplies the table-specific pieces the base class asks for. Every
 * query is built from parallel column lists: SelectFieldsForGroup and FillDHOFromReader must keep
 * the same column order, GetInsertColumns must name the same parameters that
 * AddInsertCommandParametersForDHO adds, and GetUpdateColumnsForGroup must name the same
 * parameters that AddUpdateCommandParametersForDHO adds. Updates match on lId plus the audit stamp
 * the DHO holds as its previous stamp, through GetWhereClause and AddUpdateWhereParametersForDHO.
 * Only group 0 is handled. The single shared instance comes from Instance.
 */
using System;
using System.Data;
using System.Text;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using MySql.Data.MySqlClient;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
/// <summary>
/// This class is the Factory that deal with Create, Retrieve, Update and Delete objects
/// </summary>
public class EmployeeDLO : SimplyDLO
{
	// Unique instance of EmployeeDLO class
	private static EmployeeDLO s_DLO;

	/// <summary>
	/// Default protected constructor.  This maintains the singleton pattern, allowing for an
	/// "instance" property, while still allowing this class to be inherited.
	/// </summary>
	protected EmployeeDLO()
		: base()
	{
	}

	#region Table/Entity and column information related properties.

	/// <summary>
	/// Indicates whether the audit stamp is tracked for entities related to
	/// this DLO class.
	/// </summary>
	public override bool HasAuditStamp
	{
		get
		{
			// Returning true declares that employee rows carry the four audit columns named in
			// RevisionColumnNames. The insert, update and WHERE code below always writes or
			// compares those columns, so this must stay true while that code remains.
			return true;
		}
	}

	/// <summary>
	/// This abstract property returns the name of the main table this entity maps to.
	/// </summary>
	public override string TableName
	{
		get
		{
			// Every SQL string in this class uses bare column names, so they all assume this one
			// table.
			return "tEmp";
		}
	}

	/// <summary>
	/// This abstract property returns a list of primary key columns in the primary
	/// table, separated by commas.
	/// </summary>
	public override string PrimaryKeyColumnNames
	{
		get
		{
			// The single key column. It is the same column GetKeyFromReader reads as an int,
			// LookupKeyColumnNames returns for integer keys, and AssignNextPID fills through
			// EmployeeDHO.ID.
			return "lId";
		}
	}

	/// <summary>
	/// This property returns the comma delimited list of column names that are related
	/// to the record revision.
	/// </summary>
	public override string RevisionColumnNames
	{
		get
		{
			// These are the same four audit columns that close the group 0 select, insert and SET
			// lists, and that GetWhereClause compares against the ?Wh parameters.
			return "dtASDate, tmASTime, sASUserId, sASOrgId";
		}
	}
	#endregion

	#region Abstract Helper Functions

	/// <summary>
	/// Used wherever the base class needs an empty employee object, for example before
	/// FillDHOFromReader fills it from a row.
	/// </summary>
	public override EntityDHO CreateDHO()
	{
		// Returns a new object on each call. Nothing is cached or shared between calls.
		return new EmployeeDHO();
	}

	/// <summary>
	/// This method returns a new key instance (performing proper casting from the Enum) from
	/// the given reader with the primary key information.
	/// </summary>
	/// <param name="reader"></param>
	/// <returns></returns>
	public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
	{
		// Reads ordinal 0 of the record, so the caller's record must have the key as its first
		// column. The trailing 0 argument is what GetInt32 receives as its last parameter.
		int id = GetInt32(reader, 0, 0);
		// The key is wrapped as KeyInfo<int>, the key type LookupKeyColumnNames maps back to lId.
		return new KeyInfo<int>(id);
	}

	protected override void AssignNextPID(EntityDHO dho, int nextID)
	{
		// A DHO of any other type makes this cast throw InvalidCastException before anything is
		// assigned.
		EmployeeDHO EmployeeDHO = (EmployeeDHO)dho;
		// The number the base class chooses is stored directly as the primary key and is written
		// later through the ?lId parameter.
		EmployeeDHO.ID = nextID;
	}

	/// <summary>
	/// This method returns the column name given the Enum object, used by CreateWhereClause
	/// and other functions.
	/// </summary>
	/// <param name="value"></param>
	/// <returns></returns>
	protected override string ColumnNameFromEnum(Enum value)
	{
		// Stays null if the property matches no case below, so callers receive null instead of an
		// exception.
		string retVal = null;

		// Property enums are passed boxed as Enum, so they are cast back to EmployeeProperty
		// before the switch.
		EmployeeProperty propVal = (EmployeeProperty)value;
		// Each case returns the column that holds the property in the select, insert and update
		// lists. Adding a property means extending this switch, AppendValueParameter,
		// FillDHOFromReader and all three column lists together.
		switch (propVal)
		{
		case EmployeeProperty.ID:
			retVal = "lId";
			break;
		case EmployeeProperty.Name:
			retVal = "sName";
			break;
		case EmployeeProperty.Street1:
			retVal = "sStreet1";
			break;
		case EmployeeProperty.Street2:
			retVal = "sStreet2";
			break;
		case EmployeeProperty.City:
			retVal = "sCity";
			break;
		case EmployeeProperty.ProvState:
			retVal = "sProvState";
			break;
		case EmployeeProperty.Country:
			retVal = "sCountry";
			break;
		case EmployeeProperty.PostalZip:
			retVal = "sPostalZip";
			break;
		case EmployeeProperty.Phone1:
			retVal = "sPhone1";
			break;
		case EmployeeProperty.Phone2:
			retVal = "sPhone2";
			break;
		case EmployeeProperty.Birth:
			retVal = "dtBirth";
			break;
		case EmployeeProperty.Hire:
			retVal = "dtHire";
			break;
		case EmployeeProperty.SIN:
			retVal = "sSIN";
			break;
		case EmployeeProperty.ProvNum:
			retVal = "nProvNum";
			break;
		case EmployeeProperty.TD1Amt:
			retVal = "dTD1Amt";
			break;
		case EmployeeProperty.ProvClaim:
			retVal = "dProvClaim";
			break;
		case EmployeeProperty.ExtraTax:
			retVal = "dExtraTax";
			break;
		case EmployeeProperty.EIRate:
			retVal = "fEIRate";
			break;
		case EmployeeProperty.Insure:
			retVal = "bInsure";
			break;
		case EmployeeProperty.Retain:
			retVal = "bRetain";
			break;
		case EmployeeProperty.MemInTodo:
			retVal = "bMemInTodo";
			break;
		case EmployeeProperty.PayPeriod:
			retVal = "nPayPeriod";
			break;
		case EmployeeProperty.LastPaid:
			retVal = "dtLastPaid";
			break;
		case EmployeeProperty.Inactive:
			retVal = "bInactive";
			break;
		case EmployeeProperty.FedIndex:
			retVal = "dFedIndex";
			break;
		case EmployeeProperty.ProvIndex:
			retVal = "dProvIndex";
			break;
		case EmployeeProperty.WageExp:
			retVal = "bWageExp";
			break;
		case EmployeeProperty.AcWageExp:
			retVal = "lAcWageExp";
			break;
		case EmployeeProperty.Term:
			retVal = "dtTerm";
			break;
		// This column name begins with a c, not an s, although the value is handled as a string
		// everywhere else in this class.
		case EmployeeProperty.ROECode:
			retVal = "cROECode";
			break;
		case EmployeeProperty.DpWageExp:
			retVal = "lDpWageExp";
			break;
		case EmployeeProperty.DfltDptId:
			retVal = "lDfltDptId";
			break;
		case EmployeeProperty.CompId:
			retVal = "lCompId";
			break;
		case EmployeeProperty.DirectDep:
			retVal = "bDirectDep";
			break;
		case EmployeeProperty.EmpEtHrs:
			retVal = "dEmpEtHrs";
			break;
		case EmployeeProperty.EmpEtATrk:
			retVal = "dEmpEtATrk";
			break;
		case EmployeeProperty.EmpEtAMax:
			retVal = "dEmpEtAMax";
			break;
		case EmployeeProperty.EmpEtAClr:
			retVal = "bEmpEtAClr";
			break;
		case EmployeeProperty.EmpEtBTrk:
			retVal = "dEmpEtBTrk";
			break;
		case EmployeeProperty.EmpEtBMax:
			retVal = "dEmpEtBMax";
			break;
		case EmployeeProperty.EmpEtBClr:
			retVal = "bEmpEtBClr";
			break;
		case EmployeeProperty.EmpEtCTrk:
			retVal = "dEmpEtCTrk";
			break;
		case EmployeeProperty.EmpEtCMax:
			retVal = "dEmpEtCMax";
			break;
		case EmployeeProperty.EmpEtCClr:
			retVal = "bEmpEtCClr";
			break;
		case EmployeeProperty.EmpEtDTrk:
			retVal = "dEmpEtDTrk";
			break;
		case EmployeeProperty.EmpEtDMax:
			retVal = "dEmpEtDMax";
			break;
		case EmployeeProperty.EmpEtDClr:
			retVal = "bEmpEtDClr";
			break;
		case EmployeeProperty.EmpEtETrk:
			retVal = "dEmpEtETrk";
			break;
		case EmployeeProperty.EmpEtEMax:
			retVal = "dEmpEtEMax";
			break;
		case EmployeeProperty.EmpEtEClr:
			retVal = "bEmpEtEClr";
			break;
		case EmployeeProperty.DefUDExpA:
			retVal = "dDefUDExpA";
			break;
		case EmployeeProperty.DefUDExpB:
			retVal = "dDefUDExpB";
			break;
		case EmployeeProperty.DefUDExpC:
			retVal = "dDefUDExpC";
			break;
		case EmployeeProperty.DefUDExpD:
			retVal = "dDefUDExpD";
			break;
		case EmployeeProperty.DefUDExpE:
			retVal = "dDefUDExpE";
			break;
		case EmployeeProperty.CPPExempt:
			retVal = "bCPPExempt";
			break;
		case EmployeeProperty.JobCatId:
			retVal = "lJobCatId";
			break;
		case EmployeeProperty.LangPref:
			retVal = "nLangPref";
			break;
		case EmployeeProperty.ModVer:
			retVal = "lModVer";
			break;
		case EmployeeProperty.RPPRegNo:
			retVal = "sRPPRegNo";
			break;
		case EmployeeProperty.EmpCode:
			retVal = "sEmpCode";
			break;
		case EmployeeProperty.PenAdj:
			retVal = "fPenAdj";
			break;
		case EmployeeProperty.AdrProvCD:
			retVal = "nAdrProvCD";
			break;
		case EmployeeProperty.ExpGrpId:
			retVal = "lExpGrpId";
			break;
		case EmployeeProperty.QpipIns:
			retVal = "bQpipIns";
			break;
		case EmployeeProperty.VacOnVac:
			retVal = "bVacOnVac";
			break;
		// The four audit-stamp properties map to the revision columns, so callers can filter or
		// sort on the audit stamp like any other field.
		case EmployeeProperty.AuditStamp_Date:
			retVal = "dtASDate";
			break;
		case EmployeeProperty.AuditStamp_Time:
			retVal = "tmASTime";
			break;
		case EmployeeProperty.AuditStamp_UserId:
			retVal = "sASUserId";
			break;
		case EmployeeProperty.AuditStamp_OrgId:
			retVal = "sASOrgId";
			break;
		// The column name is not built from the property name. AdditionalQueTax is stored in
		// dAddQueTax.
		case EmployeeProperty.AdditionalQueTax:
			retVal = "dAddQueTax";
			break;
		case EmployeeProperty.Email:
			retVal = "sEmail";
			break;
		}

		// Unlike AppendValueParameter, an unknown property yields null here and does not throw.
		return retVal;
	}

	/// <summary>
	/// This method adds a strongly typed value parameter to the given command
	/// </summary>
	/// <param name="command"></param>
	/// <param name="parameterName"></param>
	/// <param name="sortOrder"></param>
	/// <param name="dho"></param>
	protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
	{
		// Same cast rule as AssignNextPID: a DHO that is not an EmployeeDHO throws at this line.
		EmployeeDHO EmployeeDHO = (EmployeeDHO)dho;

		// The parameter is created by the command itself, so it belongs to the command's own
		// provider, and it is added to the command only after its value and type are set.
		IDbDataParameter param = command.CreateParameter();

		// The property to bind comes from sortOrder.Property. sortOrder is not otherwise read, so
		// the sort direction plays no part here.
		EmployeeProperty propVal = (EmployeeProperty)sortOrder.Property;
		switch (propVal)
		{
		// Each case sets the value from the DHO and the DbType that the INSERT and UPDATE
		// parameter lists use for the same column, so a filter value is typed the same way the
		// column is written.
		case EmployeeProperty.ID:
			param.Value = EmployeeDHO.ID;
			param.DbType = DbType.Int32;
			break;
		case EmployeeProperty.Name:
			param.Value = EmployeeDHO.Name;
			param.DbType = DbType.String;
			// Size is set to the current string length, so the property must not be null here. For
			// example, a Name of "Smith" gives Size 5.
			param.Size = EmployeeDHO.Name.Length;
			break;
		case EmployeeProperty.Street1:
			param.Value = EmployeeDHO.Street1;
			param.DbType = DbType.String;
			param.Size = EmployeeDHO.Street1.Length;
			break;
		case EmployeeProperty.Street2:
			param.Value = EmployeeDHO.Street2;
			param.DbType = DbType.String;
			param.Size = EmployeeDHO.Street2.Length;
			break;
		case EmployeeProperty.City:
			param.Value = EmployeeDHO.City;
			param.DbType = DbType.String;
			param.Size = EmployeeDHO.City.Length;
			break;
		case EmployeeProperty.ProvState:
			param.Value = EmployeeDHO.ProvState;
			param.DbType = DbType.String;
			param.Size = EmployeeDHO.ProvState.Length;
			break;
		case EmployeeProperty.Country:
			param.Value = EmployeeDHO.Country;
			param.DbType = DbType.String;
			param.Size = EmployeeDHO.Country.Length;
			break;
		case EmployeeProperty.PostalZip:
			param.Value = EmployeeDHO.PostalZip;
			param.DbType = DbType.String;
			param.Size = EmployeeDHO.PostalZip.Length;
			break;
		case EmployeeProperty.Phone1:
			param.Value = EmployeeDHO.Phone1;
			param.DbType = DbType.String;
			param.Size = EmployeeDHO.Phone1.Length;
			break;
		case EmployeeProperty.Phone2:
			param.Value = EmployeeDHO.Phone2;
			param.DbType = DbType.String;
			param.Size = EmployeeDHO.Phone2.Length;
			break;
		case EmployeeProperty.Birth:
			// Date, numeric and flag cases leave Size unset. Only the string cases set it.
			param.Value = EmployeeDHO.Birth;
			param.DbType = DbType.DateTime;
			break;
		case EmployeeProperty.Hire:
			param.Value = EmployeeDHO.Hire;
			param.DbType = DbType.DateTime;
			break;
		case EmployeeProperty.SIN:
			param.Value = EmployeeDHO.SIN;
			param.DbType = DbType.String;
			param.Size = EmployeeDHO.SIN.Length;
			break;
		case EmployeeProperty.ProvNum:
			param.Value = EmployeeDHO.ProvNum;
			param.DbType = DbType.Int16;
			break;
		case EmployeeProperty.TD1Amt:
			param.Value = EmployeeDHO.TD1Amt;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.ProvClaim:
			param.Value = EmployeeDHO.ProvClaim;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.ExtraTax:
			param.Value = EmployeeDHO.ExtraTax;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.EIRate:
			param.Value = EmployeeDHO.EIRate;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.Insure:
			param.Value = EmployeeDHO.Insure;
			// Boolean flags are bound as DbType.Byte, matching the Byte parameters used on insert
			// and update and the GetBooleanByte reads in FillDHOFromReader.
			param.DbType = DbType.Byte;
			break;
		case EmployeeProperty.Retain:
			param.Value = EmployeeDHO.Retain;
			param.DbType = DbType.Byte;
			break;
		case EmployeeProperty.MemInTodo:
			param.Value = EmployeeDHO.MemInTodo;
			param.DbType = DbType.Byte;
			break;
		case EmployeeProperty.PayPeriod:
			param.Value = EmployeeDHO.PayPeriod;
			param.DbType = DbType.Int16;
			break;
		case EmployeeProperty.LastPaid:
			param.Value = EmployeeDHO.LastPaid;
			param.DbType = DbType.DateTime;
			break;
		case EmployeeProperty.Inactive:
			param.Value = EmployeeDHO.Inactive;
			param.DbType = DbType.Byte;
			break;
		case EmployeeProperty.FedIndex:
			param.Value = EmployeeDHO.FedIndex;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.ProvIndex:
			param.Value = EmployeeDHO.ProvIndex;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.WageExp:
			param.Value = EmployeeDHO.WageExp;
			param.DbType = DbType.Byte;
			break;
		case EmployeeProperty.AcWageExp:
			param.Value = EmployeeDHO.AcWageExp;
			param.DbType = DbType.Int32;
			break;
		case EmployeeProperty.Term:
			param.Value = EmployeeDHO.Term;
			param.DbType = DbType.DateTime;
			break;
		case EmployeeProperty.ROECode:
			param.Value = EmployeeDHO.ROECode;
			param.DbType = DbType.String;
			param.Size = EmployeeDHO.ROECode.Length;
			break;
		case EmployeeProperty.DpWageExp:
			param.Value = EmployeeDHO.DpWageExp;
			param.DbType = DbType.Int32;
			break;
		case EmployeeProperty.DfltDptId:
			param.Value = EmployeeDHO.DfltDptId;
			param.DbType = DbType.Int32;
			break;
		case EmployeeProperty.CompId:
			param.Value = EmployeeDHO.CompId;
			param.DbType = DbType.Int32;
			break;
		case EmployeeProperty.DirectDep:
			param.Value = EmployeeDHO.DirectDep;
			param.DbType = DbType.Byte;
			break;
		case EmployeeProperty.EmpEtHrs:
			param.Value = EmployeeDHO.EmpEtHrs;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.EmpEtATrk:
			param.Value = EmployeeDHO.EmpEtATrk;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.EmpEtAMax:
			param.Value = EmployeeDHO.EmpEtAMax;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.EmpEtAClr:
			param.Value = EmployeeDHO.EmpEtAClr;
			param.DbType = DbType.Byte;
			break;
		case EmployeeProperty.EmpEtBTrk:
			param.Value = EmployeeDHO.EmpEtBTrk;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.EmpEtBMax:
			param.Value = EmployeeDHO.EmpEtBMax;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.EmpEtBClr:
			param.Value = EmployeeDHO.EmpEtBClr;
			param.DbType = DbType.Byte;
			break;
		case EmployeeProperty.EmpEtCTrk:
			param.Value = EmployeeDHO.EmpEtCTrk;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.EmpEtCMax:
			param.Value = EmployeeDHO.EmpEtCMax;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.EmpEtCClr:
			param.Value = EmployeeDHO.EmpEtCClr;
			param.DbType = DbType.Byte;
			break;
		case EmployeeProperty.EmpEtDTrk:
			param.Value = EmployeeDHO.EmpEtDTrk;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.EmpEtDMax:
			param.Value = EmployeeDHO.EmpEtDMax;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.EmpEtDClr:
			param.Value = EmployeeDHO.EmpEtDClr;
			param.DbType = DbType.Byte;
			break;
		case EmployeeProperty.EmpEtETrk:
			param.Value = EmployeeDHO.EmpEtETrk;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.EmpEtEMax:
			param.Value = EmployeeDHO.EmpEtEMax;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.EmpEtEClr:
			param.Value = EmployeeDHO.EmpEtEClr;
			param.DbType = DbType.Byte;
			break;
		case EmployeeProperty.DefUDExpA:
			param.Value = EmployeeDHO.DefUDExpA;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.DefUDExpB:
			param.Value = EmployeeDHO.DefUDExpB;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.DefUDExpC:
			param.Value = EmployeeDHO.DefUDExpC;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.DefUDExpD:
			param.Value = EmployeeDHO.DefUDExpD;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.DefUDExpE:
			param.Value = EmployeeDHO.DefUDExpE;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.CPPExempt:
			param.Value = EmployeeDHO.CPPExempt;
			param.DbType = DbType.Byte;
			break;
		case EmployeeProperty.JobCatId:
			param.Value = EmployeeDHO.JobCatId;
			param.DbType = DbType.Int32;
			break;
		case EmployeeProperty.LangPref:
			param.Value = EmployeeDHO.LangPref;
			param.DbType = DbType.Int16;
			break;
		case EmployeeProperty.ModVer:
			param.Value = EmployeeDHO.ModVer;
			param.DbType = DbType.Int32;
			break;
		case EmployeeProperty.RPPRegNo:
			param.Value = EmployeeDHO.RPPRegNo;
			param.DbType = DbType.String;
			param.Size = EmployeeDHO.RPPRegNo.Length;
			break;
		case EmployeeProperty.EmpCode:
			param.Value = EmployeeDHO.EmpCode;
			param.DbType = DbType.String;
			param.Size = EmployeeDHO.EmpCode.Length;
			break;
		case EmployeeProperty.PenAdj:
			param.Value = EmployeeDHO.PenAdj;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.AdrProvCD:
			param.Value = EmployeeDHO.AdrProvCD;
			param.DbType = DbType.Int16;
			break;
		case EmployeeProperty.ExpGrpId:
			param.Value = EmployeeDHO.ExpGrpId;
			param.DbType = DbType.Int32;
			break;
		case EmployeeProperty.QpipIns:
			param.Value = EmployeeDHO.QpipIns;
			param.DbType = DbType.Byte;
			break;
		case EmployeeProperty.VacOnVac:
			param.Value = EmployeeDHO.VacOnVac;
			param.DbType = DbType.Byte;
			break;
		case EmployeeProperty.AuditStamp_Date:
			// Filters on audit fields use the DHO's current AuditStamp values, not PrevAuditStamp,
			// which is only used by the update WHERE parameters.
			param.Value = EmployeeDHO.AuditStamp.Date;
			param.DbType = DbType.DateTime;
			break;
		case EmployeeProperty.AuditStamp_Time:
			param.Value = EmployeeDHO.AuditStamp.Time;
			param.DbType = DbType.DateTime;
			break;
		case EmployeeProperty.AuditStamp_UserId:
			param.Value = EmployeeDHO.AuditStamp.UserId;
			param.DbType = DbType.String;
			// UserId and OrgId follow the string rule above: the Length read requires a non-null
			// value.
			param.Size = EmployeeDHO.AuditStamp.UserId.Length;
			break;
		case EmployeeProperty.AuditStamp_OrgId:
			param.Value = EmployeeDHO.AuditStamp.OrgId;
			param.DbType = DbType.String;
			param.Size = EmployeeDHO.AuditStamp.OrgId.Length;
			break;
		case EmployeeProperty.AdditionalQueTax:
			param.Value = EmployeeDHO.AdditionalQueTax;
			param.DbType = DbType.Double;
			break;
		case EmployeeProperty.Email:
			param.Value = EmployeeDHO.Email;
			param.DbType = DbType.String;
			param.Size = EmployeeDHO.Email.Length;
			break;
		// Any property without a case, including one added to EmployeeProperty but not here, fails
		// loudly.
		default:
			// Because of this throw, no unbound parameter is ever added to the command.
			throw new InvalidCastException("Unknown property given.");
		}

		// The name is applied last, after the switch, so a failed lookup leaves the command's
		// parameter collection unchanged.
		param.ParameterName = parameterName;
		command.Parameters.Add(param);

		// The added parameter is returned so the caller can read or adjust it, for example to
		// match it to a placeholder it builds.
		return param;
	}

	/// <summary>
	/// Returns the primary key column names used by the given key object (eg a query value)
	/// </summary>
	/// <param name="key"></param>
	protected override string[] LookupKeyColumnNames(KeyInfoBase key)
	{
		// Every path either assigns this or throws, so a null result is never returned.
		string[] result = null;

		// Integer keys, such as those GetKeyFromReader produces, are looked up by the primary key
		// column.
		if (key is KeyInfo<int>)
		{
			result = new string[] { "lId" };
		}
		else if (key is KeyInfo<string>)
		{
			// String keys are looked up by sName, so a name lookup can match more than one row if
			// names are not unique in the table.
			result = new string[] { "sName" };
		}
		else
		{
			// The error is logged before throwing, so any other key type leaves a log entry as
			// well as the ArgumentException naming the key parameter.
			Log.Error(LogCategory.COMMERCIAL, "Bad key type given for Employee");
			throw new ArgumentException("Unknown key type", "key");
		}

		return result;
	}

	/// <summary>
	/// This method fills in DHO information from the given reader.  It is meant to be called after the base class
	/// implementation.
	/// </summary>
	/// <param name="groupNumber"></param>
	/// <param name="record"></param>
	/// <param name="baseDHO"></param>
	/// <param name="currentColumn"></param>
	protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
	{
		// The base class reads its own columns first and moves currentColumn forward through the
		// ref parameter. The reads below start wherever it stops, which matches
		// SelectFieldsForGroup putting the base fields before this class's list.
		base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
		// The cast follows the base call, so a wrong DHO type fails only after the base class has
		// already read its columns.
		EmployeeDHO EmployeeDHO = (EmployeeDHO)baseDHO;

		switch (groupNumber)
		{
			case 0:
				// Each read moves currentColumn forward by one. This sequence must follow the
				// group 0 list in SelectFieldsForGroup column by column, or every later field will
				// receive its neighbour's value.
				EmployeeDHO.ID = GetInt32(record, currentColumn++, 0);
				// String columns are read with string.Empty as the last argument, the value
				// AppendValueParameter relies on being non-null when it reads Length.
				EmployeeDHO.Name = GetString(record, currentColumn++, string.Empty);
				EmployeeDHO.Street1 = GetString(record, currentColumn++, string.Empty);
				EmployeeDHO.Street2 = GetString(record, currentColumn++, string.Empty);
				EmployeeDHO.City = GetString(record, currentColumn++, string.Empty);
				EmployeeDHO.ProvState = GetString(record, currentColumn++, string.Empty);
				EmployeeDHO.Country = GetString(record, currentColumn++, string.Empty);
				EmployeeDHO.PostalZip = GetString(record, currentColumn++, string.Empty);
				EmployeeDHO.Phone1 = GetString(record, currentColumn++, string.Empty);
				EmployeeDHO.Phone2 = GetString(record, currentColumn++, string.Empty);
				// Date columns go through GetNullableDateTime with no default argument, unlike the
				// string and number reads around them.
				EmployeeDHO.Birth = GetNullableDateTime(record, currentColumn++);
				EmployeeDHO.Hire = GetNullableDateTime(record, currentColumn++);
				EmployeeDHO.SIN = GetString(record, currentColumn++, string.Empty);
				EmployeeDHO.ProvNum = GetInt16(record, currentColumn++, 0);
				EmployeeDHO.TD1Amt = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.ProvClaim = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.ExtraTax = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.EIRate = GetDouble(record, currentColumn++, 0);
				// Flag columns are read through GetBooleanByte with false as the last argument.
				// This is the reverse of the Byte binding used when they are written.
				EmployeeDHO.Insure = GetBooleanByte(record, currentColumn++, false);
				EmployeeDHO.Retain = GetBooleanByte(record, currentColumn++, false);
				EmployeeDHO.MemInTodo = GetBooleanByte(record, currentColumn++, false);
				EmployeeDHO.PayPeriod = GetInt16(record, currentColumn++, 0);
				EmployeeDHO.LastPaid = GetNullableDateTime(record, currentColumn++);
				EmployeeDHO.Inactive = GetBooleanByte(record, currentColumn++, false);
				EmployeeDHO.FedIndex = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.ProvIndex = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.WageExp = GetBooleanByte(record, currentColumn++, false);
				EmployeeDHO.AcWageExp = GetInt32(record, currentColumn++, 0);
				EmployeeDHO.Term = GetNullableDateTime(record, currentColumn++);
				EmployeeDHO.ROECode = GetString(record, currentColumn++, string.Empty);
				EmployeeDHO.DpWageExp = GetInt32(record, currentColumn++, 0);
				EmployeeDHO.DfltDptId = GetInt32(record, currentColumn++, 0);
				EmployeeDHO.CompId = GetInt32(record, currentColumn++, 0);
				EmployeeDHO.DirectDep = GetBooleanByte(record, currentColumn++, false);
				EmployeeDHO.EmpEtHrs = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.EmpEtATrk = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.EmpEtAMax = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.EmpEtAClr = GetBooleanByte(record, currentColumn++, false);
				EmployeeDHO.EmpEtBTrk = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.EmpEtBMax = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.EmpEtBClr = GetBooleanByte(record, currentColumn++, false);
				EmployeeDHO.EmpEtCTrk = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.EmpEtCMax = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.EmpEtCClr = GetBooleanByte(record, currentColumn++, false);
				EmployeeDHO.EmpEtDTrk = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.EmpEtDMax = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.EmpEtDClr = GetBooleanByte(record, currentColumn++, false);
				EmployeeDHO.EmpEtETrk = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.EmpEtEMax = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.EmpEtEClr = GetBooleanByte(record, currentColumn++, false);
				EmployeeDHO.DefUDExpA = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.DefUDExpB = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.DefUDExpC = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.DefUDExpD = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.DefUDExpE = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.CPPExempt = GetBooleanByte(record, currentColumn++, false);
				EmployeeDHO.JobCatId = GetInt32(record, currentColumn++, 0);
				EmployeeDHO.LangPref = GetInt16(record, currentColumn++, 0);
				EmployeeDHO.ModVer = GetInt32(record, currentColumn++, 0);
				EmployeeDHO.RPPRegNo = GetString(record, currentColumn++, string.Empty);
				EmployeeDHO.EmpCode = GetString(record, currentColumn++, string.Empty);
				EmployeeDHO.PenAdj = GetDouble(record, currentColumn++, 0);
				EmployeeDHO.AdrProvCD = GetInt16(record, currentColumn++, 0);
				EmployeeDHO.ExpGrpId = GetInt32(record, currentColumn++, 0);
				EmployeeDHO.QpipIns = GetBooleanByte(record, currentColumn++, false);
				EmployeeDHO.VacOnVac = GetBooleanByte(record, currentColumn++, false);
				// The audit stamp is filled from the same four columns that GetWhereClause later
				// compares, through PrevAuditStamp, to detect changes.
				EmployeeDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
				EmployeeDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
				EmployeeDHO.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
				EmployeeDHO.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
				EmployeeDHO.AdditionalQueTax = GetDouble(record, currentColumn++, 0);
				// Last column of group 0. After this read, currentColumn points one past sEmail,
				// where any later reader would continue.
				EmployeeDHO.Email = GetString(record, currentColumn++, string.Empty);

				// New DHOs are IsDirty by default, so set this back to false here.
				EmployeeDHO.IsUnchanged = true;
				break;

			default:
				// Any group other than 0 throws, with a message naming the group and the runtime
				// type of the DLO.
				throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}
	}

	#endregion

	#region SELECT helper functions

	/// <summary>
	/// This method returns the SELECT fields for the given group
	/// </summary>
	/// <param name="groupNumber"></param>
	protected override string SelectFieldsForGroup(int groupNumber)
	{
		// The base select fields come first. The group number is passed on, so the base class
		// decides whether it contributes to this group.
		string retVal = base.SelectFieldsForGroup(groupNumber);
		// The separator is added only when the base returned text. If it returned null, the +=
		// below still works, because C# treats a null string as empty when concatenating.
		if (retVal != null && retVal.Length > 0)
		{
			// For example, a base result of "x" becomes "x, lId, sName, ...", while an empty
			// result becomes "lId, sName, ..." with no leading comma.
			retVal += ", ";
		}

		switch (groupNumber)
		{
		case 0:
			// The verbatim string keeps its line breaks and indentation, which SQL treats as
			// whitespace. The order here defines the column positions FillDHOFromReader reads.
			retVal +=
			@"lId, sName, sStreet1, sStreet2, sCity, sProvState, sCountry, sPostalZip, sPhone1, sPhone2, dtBirth, 
                        dtHire, sSIN, nProvNum, dTD1Amt, dProvClaim, dExtraTax, fEIRate, bInsure, bRetain, bMemInTodo, nPayPeriod, 
                        dtLastPaid, bInactive, dFedIndex, dProvIndex, bWageExp, lAcWageExp, dtTerm, cROECode, lDpWageExp, lDfltDptId, lCompId, 
                        bDirectDep, dEmpEtHrs, dEmpEtATrk, dEmpEtAMax, bEmpEtAClr, dEmpEtBTrk, dEmpEtBMax, bEmpEtBClr, dEmpEtCTrk, dEmpEtCMax, bEmpEtCClr, 
                        dEmpEtDTrk, dEmpEtDMax, bEmpEtDClr, dEmpEtETrk, dEmpEtEMax, bEmpEtEClr, dDefUDExpA, dDefUDExpB, dDefUDExpC, dDefUDExpD, dDefUDExpE, 
                        bCPPExempt, lJobCatId, nLangPref, lModVer, sRPPRegNo, sEmpCode, fPenAdj, nAdrProvCD, lExpGrpId, bQpipIns, bVacOnVac, 
                        dtASDate, tmASTime, sASUserId, sASOrgId, dAddQueTax, sEmail";
			break;

		default:
			// As in FillDHOFromReader, unsupported groups throw, so the select and fill code
			// always reject the same groups.
			throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}

		return retVal;
	}

	#endregion

	#region INSERT helper functions

	/// <summary>
	/// This method returns the INSERT field list, as 2 StringBuilders, to build up from
	/// </summary>
	/// <param name="columnNames"></param>
	/// <param name="paramStr"></param>
	protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
	{
		// The base class writes its columns and placeholders into both builders first. This method
		// only appends to them.
		base.GetInsertColumns(columnNames, paramStr);

		// Only columnNames is checked, but the separator goes into both builders, so the two lists
		// stay the same length in entries.
		if (columnNames.Length > 0)
		{
			columnNames.Append(", ");
			paramStr.Append(", ");
		}

		// The column order here must match the placeholder order on the next line, position by
		// position, because an INSERT pairs columns with values by position.
		columnNames.Append("lId, sName, sStreet1, sStreet2, sCity, sProvState, sCountry, sPostalZip, sPhone1, sPhone2, dtBirth, dtHire, sSIN, nProvNum, dTD1Amt, dProvClaim, dExtraTax, fEIRate, bInsure, bRetain, bMemInTodo, nPayPeriod, dtLastPaid, bInactive, dFedIndex, dProvIndex, bWageExp, lAcWageExp, dtTerm, cROECode, lDpWageExp, lDfltDptId, lCompId, bDirectDep, dEmpEtHrs, dEmpEtATrk, dEmpEtAMax, bEmpEtAClr, dEmpEtBTrk, dEmpEtBMax, bEmpEtBClr, dEmpEtCTrk, dEmpEtCMax, bEmpEtCClr, dEmpEtDTrk, dEmpEtDMax, bEmpEtDClr, dEmpEtETrk, dEmpEtEMax, bEmpEtEClr, dDefUDExpA, dDefUDExpB, dDefUDExpC, dDefUDExpD, dDefUDExpE, bCPPExempt, lJobCatId, nLangPref, lModVer, sRPPRegNo, sEmpCode, fPenAdj, nAdrProvCD, lExpGrpId, bQpipIns, bVacOnVac, dtASDate, tmASTime, sASUserId, sASOrgId, dAddQueTax, sEmail");

		// Each placeholder is the column name with a leading ?, the same names
		// AddInsertCommandParametersForDHO binds, so a rename must change both lines and that
		// method.
		paramStr.Append("?lId, ?sName, ?sStreet1, ?sStreet2, ?sCity, ?sProvState, ?sCountry, ?sPostalZip, ?sPhone1, ?sPhone2, ?dtBirth, ?dtHire, ?sSIN, ?nProvNum, ?dTD1Amt, ?dProvClaim, ?dExtraTax, ?fEIRate, ?bInsure, ?bRetain, ?bMemInTodo, ?nPayPeriod, ?dtLastPaid, ?bInactive, ?dFedIndex, ?dProvIndex, ?bWageExp, ?lAcWageExp, ?dtTerm, ?cROECode, ?lDpWageExp, ?lDfltDptId, ?lCompId, ?bDirectDep, ?dEmpEtHrs, ?dEmpEtATrk, ?dEmpEtAMax, ?bEmpEtAClr, ?dEmpEtBTrk, ?dEmpEtBMax, ?bEmpEtBClr, ?dEmpEtCTrk, ?dEmpEtCMax, ?bEmpEtCClr, ?dEmpEtDTrk, ?dEmpEtDMax, ?bEmpEtDClr, ?dEmpEtETrk, ?dEmpEtEMax, ?bEmpEtEClr, ?dDefUDExpA, ?dDefUDExpB, ?dDefUDExpC, ?dDefUDExpD, ?dDefUDExpE, ?bCPPExempt, ?lJobCatId, ?nLangPref, ?lModVer, ?sRPPRegNo, ?sEmpCode, ?fPenAdj, ?nAdrProvCD, ?lExpGrpId, ?bQpipIns, ?bVacOnVac, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId, ?dAddQueTax, ?sEmail");
	}

	/// <summary>
	/// This method adds parameters for the parameterized INSERT command
	/// </summary>
	/// <param name="baseDHO">DHO to construct parameters for</param>
	/// <param name="command">Insert command built up from the groups</param>
	/// <param name="dbOperation">Current DbOperation being executed</param>
	/// <param name="isReusingCmd"></param>
	protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, System.Data.IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
	{
		// The base parameters are added first, in the same order as the base columns from
		// GetInsertColumns.
		base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
		EmployeeDHO EmployeeDHO = (EmployeeDHO)baseDHO;
		// PreIncrement runs before the four audit parameters are read, so the row is written with
		// whatever values it leaves in AuditStamp. Moving it after those lines would store the
		// stamp as it was before the call.
		EmployeeDHO.AuditStamp.PreIncrement();
		// isReusingCmd is passed through on every call, so AddParameter can decide whether to add
		// a new parameter or reuse one already on the command.
		AddParameter(command, isReusingCmd, ("?lId"), DbType.Int32, EmployeeDHO.ID);
		AddParameter(command, isReusingCmd, ("?sName"), DbType.String, EmployeeDHO.Name);
		AddParameter(command, isReusingCmd, ("?sStreet1"), DbType.String, EmployeeDHO.Street1);
		AddParameter(command, isReusingCmd, ("?sStreet2"), DbType.String, EmployeeDHO.Street2);
		AddParameter(command, isReusingCmd, ("?sCity"), DbType.String, EmployeeDHO.City);
		AddParameter(command, isReusingCmd, ("?sProvState"), DbType.String, EmployeeDHO.ProvState);
		AddParameter(command, isReusingCmd, ("?sCountry"), DbType.String, EmployeeDHO.Country);
		AddParameter(command, isReusingCmd, ("?sPostalZip"), DbType.String, EmployeeDHO.PostalZip);
		AddParameter(command, isReusingCmd, ("?sPhone1"), DbType.String, EmployeeDHO.Phone1);
		AddParameter(command, isReusingCmd, ("?sPhone2"), DbType.String, EmployeeDHO.Phone2);
		AddParameter(command, isReusingCmd, ("?dtBirth"), DbType.DateTime, EmployeeDHO.Birth);
		AddParameter(command, isReusingCmd, ("?dtHire"), DbType.DateTime, EmployeeDHO.Hire);
		AddParameter(command, isReusingCmd, ("?sSIN"), DbType.String, EmployeeDHO.SIN);
		AddParameter(command, isReusingCmd, ("?nProvNum"), DbType.Int16, EmployeeDHO.ProvNum);
		AddParameter(command, isReusingCmd, ("?dTD1Amt"), DbType.Double, EmployeeDHO.TD1Amt);
		AddParameter(command, isReusingCmd, ("?dProvClaim"), DbType.Double, EmployeeDHO.ProvClaim);
		AddParameter(command, isReusingCmd, ("?dExtraTax"), DbType.Double, EmployeeDHO.ExtraTax);
		AddParameter(command, isReusingCmd, ("?fEIRate"), DbType.Double, EmployeeDHO.EIRate);
		AddParameter(command, isReusingCmd, ("?bInsure"), DbType.Byte, EmployeeDHO.Insure);
		AddParameter(command, isReusingCmd, ("?bRetain"), DbType.Byte, EmployeeDHO.Retain);
		AddParameter(command, isReusingCmd, ("?bMemInTodo"), DbType.Byte, EmployeeDHO.MemInTodo);
		AddParameter(command, isReusingCmd, ("?nPayPeriod"), DbType.Int16, EmployeeDHO.PayPeriod);
		AddParameter(command, isReusingCmd, ("?dtLastPaid"), DbType.DateTime, EmployeeDHO.LastPaid);
		AddParameter(command, isReusingCmd, ("?bInactive"), DbType.Byte, EmployeeDHO.Inactive);
		AddParameter(command, isReusingCmd, ("?dFedIndex"), DbType.Double, EmployeeDHO.FedIndex);
		AddParameter(command, isReusingCmd, ("?dProvIndex"), DbType.Double, EmployeeDHO.ProvIndex);
		AddParameter(command, isReusingCmd, ("?bWageExp"), DbType.Byte, EmployeeDHO.WageExp);
		AddParameter(command, isReusingCmd, ("?lAcWageExp"), DbType.Int32, EmployeeDHO.AcWageExp);
		AddParameter(command, isReusingCmd, ("?dtTerm"), DbType.DateTime, EmployeeDHO.Term);
		AddParameter(command, isReusingCmd, ("?cROECode"), DbType.String, EmployeeDHO.ROECode);
		AddParameter(command, isReusingCmd, ("?lDpWageExp"), DbType.Int32, EmployeeDHO.DpWageExp);
		AddParameter(command, isReusingCmd, ("?lDfltDptId"), DbType.Int32, EmployeeDHO.DfltDptId);
		AddParameter(command, isReusingCmd, ("?lCompId"), DbType.Int32, EmployeeDHO.CompId);
		AddParameter(command, isReusingCmd, ("?bDirectDep"), DbType.Byte, EmployeeDHO.DirectDep);
		AddParameter(command, isReusingCmd, ("?dEmpEtHrs"), DbType.Double, EmployeeDHO.EmpEtHrs);
		AddParameter(command, isReusingCmd, ("?dEmpEtATrk"), DbType.Double, EmployeeDHO.EmpEtATrk);
		AddParameter(command, isReusingCmd, ("?dEmpEtAMax"), DbType.Double, EmployeeDHO.EmpEtAMax);
		AddParameter(command, isReusingCmd, ("?bEmpEtAClr"), DbType.Byte, EmployeeDHO.EmpEtAClr);
		AddParameter(command, isReusingCmd, ("?dEmpEtBTrk"), DbType.Double, EmployeeDHO.EmpEtBTrk);
		AddParameter(command, isReusingCmd, ("?dEmpEtBMax"), DbType.Double, EmployeeDHO.EmpEtBMax);
		AddParameter(command, isReusingCmd, ("?bEmpEtBClr"), DbType.Byte, EmployeeDHO.EmpEtBClr);
		AddParameter(command, isReusingCmd, ("?dEmpEtCTrk"), DbType.Double, EmployeeDHO.EmpEtCTrk);
		AddParameter(command, isReusingCmd, ("?dEmpEtCMax"), DbType.Double, EmployeeDHO.EmpEtCMax);
		AddParameter(command, isReusingCmd, ("?bEmpEtCClr"), DbType.Byte, EmployeeDHO.EmpEtCClr);
		AddParameter(command, isReusingCmd, ("?dEmpEtDTrk"), DbType.Double, EmployeeDHO.EmpEtDTrk);
		AddParameter(command, isReusingCmd, ("?dEmpEtDMax"), DbType.Double, EmployeeDHO.EmpEtDMax);
		AddParameter(command, isReusingCmd, ("?bEmpEtDClr"), DbType.Byte, EmployeeDHO.EmpEtDClr);
		AddParameter(command, isReusingCmd, ("?dEmpEtETrk"), DbType.Double, EmployeeDHO.EmpEtETrk);
		AddParameter(command, isReusingCmd, ("?dEmpEtEMax"), DbType.Double, EmployeeDHO.EmpEtEMax);
		AddParameter(command, isReusingCmd, ("?bEmpEtEClr"), DbType.Byte, EmployeeDHO.EmpEtEClr);
		AddParameter(command, isReusingCmd, ("?dDefUDExpA"), DbType.Double, EmployeeDHO.DefUDExpA);
		AddParameter(command, isReusingCmd, ("?dDefUDExpB"), DbType.Double, EmployeeDHO.DefUDExpB);
		AddParameter(command, isReusingCmd, ("?dDefUDExpC"), DbType.Double, EmployeeDHO.DefUDExpC);
		AddParameter(command, isReusingCmd, ("?dDefUDExpD"), DbType.Double, EmployeeDHO.DefUDExpD);
		AddParameter(command, isReusingCmd, ("?dDefUDExpE"), DbType.Double, EmployeeDHO.DefUDExpE);
		AddParameter(command, isReusingCmd, ("?bCPPExempt"), DbType.Byte, EmployeeDHO.CPPExempt);
		AddParameter(command, isReusingCmd, ("?lJobCatId"), DbType.Int32, EmployeeDHO.JobCatId);
		AddParameter(command, isReusingCmd, ("?nLangPref"), DbType.Int16, EmployeeDHO.LangPref);
		AddParameter(command, isReusingCmd, ("?lModVer"), DbType.Int32, EmployeeDHO.ModVer);
		AddParameter(command, isReusingCmd, ("?sRPPRegNo"), DbType.String, EmployeeDHO.RPPRegNo);
		AddParameter(command, isReusingCmd, ("?sEmpCode"), DbType.String, EmployeeDHO.EmpCode);
		AddParameter(command, isReusingCmd, ("?fPenAdj"), DbType.Double, EmployeeDHO.PenAdj);
		AddParameter(command, isReusingCmd, ("?nAdrProvCD"), DbType.Int16, EmployeeDHO.AdrProvCD);
		AddParameter(command, isReusingCmd, ("?lExpGrpId"), DbType.Int32, EmployeeDHO.ExpGrpId);
		AddParameter(command, isReusingCmd, ("?bQpipIns"), DbType.Byte, EmployeeDHO.QpipIns);
		AddParameter(command, isReusingCmd, ("?bVacOnVac"), DbType.Byte, EmployeeDHO.VacOnVac);
		// The INSERT writes AuditStamp, not PrevAuditStamp, unlike the update WHERE parameters.
		AddParameter(command, isReusingCmd, ("?dtASDate"), DbType.DateTime, EmployeeDHO.AuditStamp.Date);
		AddParameter(command, isReusingCmd, ("?tmASTime"), DbType.DateTime, EmployeeDHO.AuditStamp.Time);
		AddParameter(command, isReusingCmd, ("?sASUserId"), DbType.String, EmployeeDHO.AuditStamp.UserId);
		AddParameter(command, isReusingCmd, ("?sASOrgId"), DbType.String, EmployeeDHO.AuditStamp.OrgId);
		AddParameter(command, isReusingCmd, ("?dAddQueTax"), DbType.Double, EmployeeDHO.AdditionalQueTax);
		AddParameter(command, isReusingCmd, ("?sEmail"), DbType.String, EmployeeDHO.Email);

	}
	#endregion

	#region UPDATE helper functions

	/// <summary>
	/// This method adds the parameters for the SET columns of an update command given the current
	/// DHO.
	/// </summary>
	/// <param name="groupNumber"></param>
	/// <param name="baseDHO"></param>
	/// <param name="command"></param>
	/// <param name="dbOperation"></param>
	/// <param name="isReusingCmd"></param>
	override protected void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
	{
		// Base parameters first, then this class's SET parameters, matching the order
		// GetUpdateColumnsForGroup builds.
		base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

		EmployeeDHO EmployeeDHO = (EmployeeDHO)baseDHO;

		//  For Group 0, set audit values
		if (groupNumber == 0)
		{
			// The stamp advances only for group 0, before the SET parameters read it. For any
			// other group it is left alone, and the switch below then throws.
			EmployeeDHO.AuditStamp.PreIncrement();
		}

		//  Add in any parameters needed for that table
		switch (groupNumber)
		{
		case 0:
			// The same ?-named parameters and DbTypes as the insert, one per placeholder in
			// GetUpdateColumnsForGroup. lId is also SET, to its own current value.
			AddParameter(command, isReusingCmd, ("?lId"), DbType.Int32, EmployeeDHO.ID);
			AddParameter(command, isReusingCmd, ("?sName"), DbType.String, EmployeeDHO.Name);
			AddParameter(command, isReusingCmd, ("?sStreet1"), DbType.String, EmployeeDHO.Street1);
			AddParameter(command, isReusingCmd, ("?sStreet2"), DbType.String, EmployeeDHO.Street2);
			AddParameter(command, isReusingCmd, ("?sCity"), DbType.String, EmployeeDHO.City);
			AddParameter(command, isReusingCmd, ("?sProvState"), DbType.String, EmployeeDHO.ProvState);
			AddParameter(command, isReusingCmd, ("?sCountry"), DbType.String, EmployeeDHO.Country);
			AddParameter(command, isReusingCmd, ("?sPostalZip"), DbType.String, EmployeeDHO.PostalZip);
			AddParameter(command, isReusingCmd, ("?sPhone1"), DbType.String, EmployeeDHO.Phone1);
			AddParameter(command, isReusingCmd, ("?sPhone2"), DbType.String, EmployeeDHO.Phone2);
			AddParameter(command, isReusingCmd, ("?dtBirth"), DbType.DateTime, EmployeeDHO.Birth);
			AddParameter(command, isReusingCmd, ("?dtHire"), DbType.DateTime, EmployeeDHO.Hire);
			AddParameter(command, isReusingCmd, ("?sSIN"), DbType.String, EmployeeDHO.SIN);
			AddParameter(command, isReusingCmd, ("?nProvNum"), DbType.Int16, EmployeeDHO.ProvNum);
			AddParameter(command, isReusingCmd, ("?dTD1Amt"), DbType.Double, EmployeeDHO.TD1Amt);
			AddParameter(command, isReusingCmd, ("?dProvClaim"), DbType.Double, EmployeeDHO.ProvClaim);
			AddParameter(command, isReusingCmd, ("?dExtraTax"), DbType.Double, EmployeeDHO.ExtraTax);
			AddParameter(command, isReusingCmd, ("?fEIRate"), DbType.Double, EmployeeDHO.EIRate);
			AddParameter(command, isReusingCmd, ("?bInsure"), DbType.Byte, EmployeeDHO.Insure);
			AddParameter(command, isReusingCmd, ("?bRetain"), DbType.Byte, EmployeeDHO.Retain);
			AddParameter(command, isReusingCmd, ("?bMemInTodo"), DbType.Byte, EmployeeDHO.MemInTodo);
			AddParameter(command, isReusingCmd, ("?nPayPeriod"), DbType.Int16, EmployeeDHO.PayPeriod);
			AddParameter(command, isReusingCmd, ("?dtLastPaid"), DbType.DateTime, EmployeeDHO.LastPaid);
			AddParameter(command, isReusingCmd, ("?bInactive"), DbType.Byte, EmployeeDHO.Inactive);
			AddParameter(command, isReusingCmd, ("?dFedIndex"), DbType.Double, EmployeeDHO.FedIndex);
			AddParameter(command, isReusingCmd, ("?dProvIndex"), DbType.Double, EmployeeDHO.ProvIndex);
			AddParameter(command, isReusingCmd, ("?bWageExp"), DbType.Byte, EmployeeDHO.WageExp);
			AddParameter(command, isReusingCmd, ("?lAcWageExp"), DbType.Int32, EmployeeDHO.AcWageExp);
			AddParameter(command, isReusingCmd, ("?dtTerm"), DbType.DateTime, EmployeeDHO.Term);
			AddParameter(command, isReusingCmd, ("?cROECode"), DbType.String, EmployeeDHO.ROECode);
			AddParameter(command, isReusingCmd, ("?lDpWageExp"), DbType.Int32, EmployeeDHO.DpWageExp);
			AddParameter(command, isReusingCmd, ("?lDfltDptId"), DbType.Int32, EmployeeDHO.DfltDptId);
			AddParameter(command, isReusingCmd, ("?lCompId"), DbType.Int32, EmployeeDHO.CompId);
			AddParameter(command, isReusingCmd, ("?bDirectDep"), DbType.Byte, EmployeeDHO.DirectDep);
			AddParameter(command, isReusingCmd, ("?dEmpEtHrs"), DbType.Double, EmployeeDHO.EmpEtHrs);
			AddParameter(command, isReusingCmd, ("?dEmpEtATrk"), DbType.Double, EmployeeDHO.EmpEtATrk);
			AddParameter(command, isReusingCmd, ("?dEmpEtAMax"), DbType.Double, EmployeeDHO.EmpEtAMax);
			AddParameter(command, isReusingCmd, ("?bEmpEtAClr"), DbType.Byte, EmployeeDHO.EmpEtAClr);
			AddParameter(command, isReusingCmd, ("?dEmpEtBTrk"), DbType.Double, EmployeeDHO.EmpEtBTrk);
			AddParameter(command, isReusingCmd, ("?dEmpEtBMax"), DbType.Double, EmployeeDHO.EmpEtBMax);
			AddParameter(command, isReusingCmd, ("?bEmpEtBClr"), DbType.Byte, EmployeeDHO.EmpEtBClr);
			AddParameter(command, isReusingCmd, ("?dEmpEtCTrk"), DbType.Double, EmployeeDHO.EmpEtCTrk);
			AddParameter(command, isReusingCmd, ("?dEmpEtCMax"), DbType.Double, EmployeeDHO.EmpEtCMax);
			AddParameter(command, isReusingCmd, ("?bEmpEtCClr"), DbType.Byte, EmployeeDHO.EmpEtCClr);
			AddParameter(command, isReusingCmd, ("?dEmpEtDTrk"), DbType.Double, EmployeeDHO.EmpEtDTrk);
			AddParameter(command, isReusingCmd, ("?dEmpEtDMax"), DbType.Double, EmployeeDHO.EmpEtDMax);
			AddParameter(command, isReusingCmd, ("?bEmpEtDClr"), DbType.Byte, EmployeeDHO.EmpEtDClr);
			AddParameter(command, isReusingCmd, ("?dEmpEtETrk"), DbType.Double, EmployeeDHO.EmpEtETrk);
			AddParameter(command, isReusingCmd, ("?dEmpEtEMax"), DbType.Double, EmployeeDHO.EmpEtEMax);
			AddParameter(command, isReusingCmd, ("?bEmpEtEClr"), DbType.Byte, EmployeeDHO.EmpEtEClr);
			AddParameter(command, isReusingCmd, ("?dDefUDExpA"), DbType.Double, EmployeeDHO.DefUDExpA);
			AddParameter(command, isReusingCmd, ("?dDefUDExpB"), DbType.Double, EmployeeDHO.DefUDExpB);
			AddParameter(command, isReusingCmd, ("?dDefUDExpC"), DbType.Double, EmployeeDHO.DefUDExpC);
			AddParameter(command, isReusingCmd, ("?dDefUDExpD"), DbType.Double, EmployeeDHO.DefUDExpD);
			AddParameter(command, isReusingCmd, ("?dDefUDExpE"), DbType.Double, EmployeeDHO.DefUDExpE);
			AddParameter(command, isReusingCmd, ("?bCPPExempt"), DbType.Byte, EmployeeDHO.CPPExempt);
			AddParameter(command, isReusingCmd, ("?lJobCatId"), DbType.Int32, EmployeeDHO.JobCatId);
			AddParameter(command, isReusingCmd, ("?nLangPref"), DbType.Int16, EmployeeDHO.LangPref);
			AddParameter(command, isReusingCmd, ("?lModVer"), DbType.Int32, EmployeeDHO.ModVer);
			AddParameter(command, isReusingCmd, ("?sRPPRegNo"), DbType.String, EmployeeDHO.RPPRegNo);
			AddParameter(command, isReusingCmd, ("?sEmpCode"), DbType.String, EmployeeDHO.EmpCode);
			AddParameter(command, isReusingCmd, ("?fPenAdj"), DbType.Double, EmployeeDHO.PenAdj);
			AddParameter(command, isReusingCmd, ("?nAdrProvCD"), DbType.Int16, EmployeeDHO.AdrProvCD);
			AddParameter(command, isReusingCmd, ("?lExpGrpId"), DbType.Int32, EmployeeDHO.ExpGrpId);
			AddParameter(command, isReusingCmd, ("?bQpipIns"), DbType.Byte, EmployeeDHO.QpipIns);
			AddParameter(command, isReusingCmd, ("?bVacOnVac"), DbType.Byte, EmployeeDHO.VacOnVac);
			// The SET side writes the advanced AuditStamp, while AddUpdateWhereParametersForDHO
			// compares against PrevAuditStamp. The two together make the update replace the stamp
			// it checked.
			AddParameter(command, isReusingCmd, ("?dtASDate"), DbType.DateTime, EmployeeDHO.AuditStamp.Date);
			AddParameter(command, isReusingCmd, ("?tmASTime"), DbType.DateTime, EmployeeDHO.AuditStamp.Time);
			AddParameter(command, isReusingCmd, ("?sASUserId"), DbType.String, EmployeeDHO.AuditStamp.UserId);
			AddParameter(command, isReusingCmd, ("?sASOrgId"), DbType.String, EmployeeDHO.AuditStamp.OrgId);
			AddParameter(command, isReusingCmd, ("?dAddQueTax"), DbType.Double, EmployeeDHO.AdditionalQueTax);
			AddParameter(command, isReusingCmd, ("?sEmail"), DbType.String, EmployeeDHO.Email);
			break;

		default:
			// No parameters from this class are added for other groups, although the base call
			// above has already run.
			throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}

	}

	/// <summary>
	/// This method adds parameters for the WHERE clause comparisons
	/// </summary>
	/// <param name="groupNumber"></param>
	/// <param name="baseDHO"></param>
	/// <param name="command"></param>
	/// <param name="dbOperation"></param>
	/// <param name="isReusingCmd"></param>
	protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
	{
		// The base WHERE parameters go first. GetWhereClause likewise places the base clause
		// before this class's clause.
		base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

		EmployeeDHO EmployeeDHO = (EmployeeDHO)baseDHO;
		//  Named "WhcFieldName" to make sure these don't conflict with update column names
		AddParameter(command, isReusingCmd, ("?WhlId"), DbType.Int32, EmployeeDHO.ID);
		// The WHERE parameters use PrevAuditStamp, so the stored row must still carry the previous
		// stamp for the update to hit it.
		AddParameter(command, isReusingCmd, ("?WhdtASDate"), DbType.DateTime, EmployeeDHO.AuditStamp.PrevAuditStamp.Date);
		AddParameter(command, isReusingCmd, ("?WhtmASTime"), DbType.DateTime, EmployeeDHO.AuditStamp.PrevAuditStamp.Time);
		// If this UserId is null, the comparison sASUserId = NULL is never true in SQL, so only
		// rows whose column is NULL will match that term.
		AddParameter(command, isReusingCmd, ("?WhsASUserId"), DbType.String, EmployeeDHO.AuditStamp.PrevAuditStamp.UserId);
		AddParameter(command, isReusingCmd, ("?WhsASOrgId"), DbType.String, EmployeeDHO.AuditStamp.PrevAuditStamp.OrgId);
	}

	/// <summary>
	/// Returns the columns to be updated (UPDATE SET columns...)
	/// </summary>
	/// <param name="groupNumber"></param>
	override protected string GetUpdateColumnsForGroup(int groupNumber)
	{
		// Same joining rule as SelectFieldsForGroup: a ", " separator is added only after a
		// non-empty base list.
		string retVal = base.GetUpdateColumnsForGroup(groupNumber);
		if (retVal != null && retVal.Length > 0)
		{
			retVal += ", ";
		}

		switch (groupNumber)
		{
		case 0:
			// Each SET column names a parameter of the same name, and
			// AddUpdateCommandParametersForDHO must add every one of them for the command to run.
			retVal += "lId = ?lId, sName = ?sName, sStreet1 = ?sStreet1, sStreet2 = ?sStreet2, sCity = ?sCity, sProvState = ?sProvState, sCountry = ?sCountry, sPostalZip = ?sPostalZip, sPhone1 = ?sPhone1, sPhone2 = ?sPhone2, dtBirth = ?dtBirth, dtHire = ?dtHire, sSIN = ?sSIN, nProvNum = ?nProvNum, dTD1Amt = ?dTD1Amt, dProvClaim = ?dProvClaim, dExtraTax = ?dExtraTax, fEIRate = ?fEIRate, bInsure = ?bInsure, bRetain = ?bRetain, bMemInTodo = ?bMemInTodo, nPayPeriod = ?nPayPeriod, dtLastPaid = ?dtLastPaid, bInactive = ?bInactive, dFedIndex = ?dFedIndex, dProvIndex = ?dProvIndex, bWageExp = ?bWageExp, lAcWageExp = ?lAcWageExp, dtTerm = ?dtTerm, cROECode = ?cROECode, lDpWageExp = ?lDpWageExp, lDfltDptId = ?lDfltDptId, lCompId = ?lCompId, bDirectDep = ?bDirectDep, dEmpEtHrs = ?dEmpEtHrs, dEmpEtATrk = ?dEmpEtATrk, dEmpEtAMax = ?dEmpEtAMax, bEmpEtAClr = ?bEmpEtAClr, dEmpEtBTrk = ?dEmpEtBTrk, dEmpEtBMax = ?dEmpEtBMax, bEmpEtBClr = ?bEmpEtBClr, dEmpEtCTrk = ?dEmpEtCTrk, dEmpEtCMax = ?dEmpEtCMax, bEmpEtCClr = ?bEmpEtCClr, dEmpEtDTrk = ?dEmpEtDTrk, dEmpEtDMax = ?dEmpEtDMax, bEmpEtDClr = ?bEmpEtDClr, dEmpEtETrk = ?dEmpEtETrk, dEmpEtEMax = ?dEmpEtEMax, bEmpEtEClr = ?bEmpEtEClr, dDefUDExpA = ?dDefUDExpA, dDefUDExpB = ?dDefUDExpB, dDefUDExpC = ?dDefUDExpC, dDefUDExpD = ?dDefUDExpD, dDefUDExpE = ?dDefUDExpE, bCPPExempt = ?bCPPExempt, lJobCatId = ?lJobCatId, nLangPref = ?nLangPref, lModVer = ?lModVer, sRPPRegNo = ?sRPPRegNo, sEmpCode = ?sEmpCode, fPenAdj = ?fPenAdj, nAdrProvCD = ?nAdrProvCD, lExpGrpId = ?lExpGrpId, bQpipIns = ?bQpipIns, bVacOnVac = ?bVacOnVac, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId, dAddQueTax = ?dAddQueTax, sEmail = ?sEmail";
			break;

		default:
			// Unsupported groups throw here too, so the SET text and the SET parameters reject the
			// same groups.
			throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}

		return retVal;
	}

	#endregion

	#region WHERE Clause related functions

	/// <summary>
	/// Returns the basic where clause
	/// </summary>
	override protected string GetWhereClause()
	{
		// The base clause is fetched first so that this class only adds to it and never replaces
		// it.
		string whereClause = base.GetWhereClause();

		// A row matches only if its lId equals the DHO's ID and each audit column equals the
		// previous stamp or is NULL. TIMESTAMPDIFF returns whole units, so values 23 hours apart
		// still count as the same DAY, while 25 hours apart give 1 and fail. A difference of less
		// than one second counts as the same time.
		string updWhereClause = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

		// An empty or null base clause means this clause is used alone, with no stray AND.
		if (whereClause == null || whereClause.Length == 0)
		{
			whereClause = updWhereClause;
		}
		else
		{
			// Both parts are wrapped in parentheses, so an OR inside the base clause cannot bind
			// across the AND. For example, "a OR b" becomes "(a OR b) AND (lId = ?WhlId ...)".
			whereClause = string.Format("({0}) AND ({1})", whereClause, updWhereClause);
		}

		// The update WHERE parameters are added separately, by AddUpdateWhereParametersForDHO,
		// under the ?Wh names used here.
		return whereClause;
	}

	#endregion


	/// <summary>
	/// Returns the one instance of EmployeeDLO class; note that the constructor is protected
	/// to enforce the singleton pattern 
	/// </summary>
	public static EmployeeDLO Instance
	{
		get
		{
			// Use singleton pattern - create new instance only when one does not exist already
			if (s_DLO == null)
			{
				// The instance is created on first access and kept in the static field. Every
				// later call returns that same object, which is always a plain EmployeeDLO, never
				// a subclass.
				s_DLO = new EmployeeDLO();
			}

			// Callers share this one object, and with it any state held by the base class.
			return s_DLO;
		}
	}


}	// class EmployeeDLO
}	// namespace Sage.Simply.DataAccess
