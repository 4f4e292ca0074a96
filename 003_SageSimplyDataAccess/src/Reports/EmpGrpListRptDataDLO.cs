using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
	/// <summary>
	/// Reads the employees (tEmp) for the grouped employee list report, with their custom
	/// fields, default department and job category, filtered and sorted by the report's
	/// criteria. The year-to-date pay columns are not read here: the report fills them from the
	/// employee records.
	/// </summary>
	public class EmpGrpListRptDataDLO : TransientDLO
	{
		// {0}: the filter text (starts with AND), {1}: the ORDER BY text, from the report's criteria.
		private const string SelectFormat =
			"SELECT tEmp.lId, tEmp.sName, tEmp.sStreet1, tEmp.sStreet2, tEmp.sCity, tEmp.sProvState, tEmp.sCountry, " +
			"tEmp.sPostalZip, tEmp.sPhone1, tEmp.sPhone2, tEmp.bInactive, tEmp.dtHire, tEmp.dtTerm, tEmp.cROECode, tEmp.sEmail, " +
			"tEmp.lExpGrpId, tEmpUDF.sUsrDfnd1, tEmpUDF.sUsrDfnd2, tEmpUDF.sUsrDfnd3, tEmpUDF.sUsrDfnd4, tEmpUDF.sUsrDfnd5, " +
			"tActDpt.sDeptCode, tActDpt.sDeptDesc, tActDpt.sDeptDescF, tJobCat.sName, tJobCat.sNameF " +
			"FROM tEmp LEFT JOIN tEmpUDF ON tEmpUDF.lEmpId = tEmp.lId LEFT JOIN tActDpt ON tActDpt.lId = tEmp.lDfltDptId " +
			"LEFT JOIN tJobCat ON tJobCat.lId = tEmp.lJobCatId WHERE 1 = 1 {0} {1}";

		public EmpGrpListRptDataDLO()
		{
		}

		public List<TransientDHO> Load(DbOperationContext operation, IBasicList sortCriteria, IBasicList filterCriteria)
		{
			string query = SortFilterSQLBuilder.FormatWithSortFilterStrings(SelectFormat, filterCriteria, sortCriteria);
			return LoadRange(query, operation);
		}

		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			// Read by position, in the order of the select list.
			int i = 0;
			EmpGrpListRptDataDHO dho = (EmpGrpListRptDataDHO)baseDHO;
			dho.lId = GetInt32(record, i++, 0);
			dho.sName = GetString(record, i++, string.Empty);
			dho.sStreet1 = GetString(record, i++, string.Empty);
			dho.sStreet2 = GetString(record, i++, string.Empty);
			dho.sCity = GetString(record, i++, string.Empty);
			dho.sProvState = GetString(record, i++, string.Empty);
			dho.sCountry = GetString(record, i++, string.Empty);
			dho.sPostalZip = GetString(record, i++, string.Empty);
			dho.sPhone1 = GetString(record, i++, string.Empty);
			dho.sPhone2 = GetString(record, i++, string.Empty);
			dho.bInactive = GetBooleanByte(record, i++, false);
			dho.dtHire = GetNullableDateTime(record, i++);
			dho.dtTerm = GetNullableDateTime(record, i++);
			dho.cROECode = GetString(record, i++, string.Empty);
			dho.sEmail = GetString(record, i++, string.Empty);
			dho.lExpGrpId = GetInt32(record, i++, 0);
			dho.sUsrDfnd1 = GetString(record, i++, string.Empty);
			dho.sUsrDfnd2 = GetString(record, i++, string.Empty);
			dho.sUsrDfnd3 = GetString(record, i++, string.Empty);
			dho.sUsrDfnd4 = GetString(record, i++, string.Empty);
			dho.sUsrDfnd5 = GetString(record, i++, string.Empty);
			dho.sDeptCode = GetString(record, i++, string.Empty);
			dho.sDeptDesc = GetString(record, i++, string.Empty);
			dho.sDeptDescF = GetString(record, i++, string.Empty);
			dho.sName1 = GetString(record, i++, string.Empty);
			dho.sNameF = GetString(record, i++, string.Empty);
		}

		protected override TransientDHO CreateDHO()
		{
			return new EmpGrpListRptDataDHO();
		}
	}
}
