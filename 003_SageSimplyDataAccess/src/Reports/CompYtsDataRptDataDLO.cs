/*
 * Loads one amount row per company for a given account, this year or last year, as
 * CompYtsDataRptDataDHO rows. Each loader formats an sbl_sql template and passes it to the
 * inherited LoadRange, and FillDHOFromReader maps three columns by position.
 */
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Reports
{
	public class CompYtsDataRptDataDLO : TransientDLO
	{
		public List<TransientDHO> Load(DbOperationContext operation, int acctIntrnalId)
		{
			string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_YTSOFEACHCOMPANY");

			// The same account ID is passed twice so that it fills both {0} and {1}; the template
			// can refer to either number.
			sql = string.Format(sql, acctIntrnalId, acctIntrnalId);

			return LoadRange(sql, operation);
		}

		public List<TransientDHO> LoadLY(DbOperationContext operation, int acctIntrnalId)
		{
			string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_YTSLYOFEACHCOMPANY");

			sql = string.Format(sql, acctIntrnalId, acctIntrnalId);

			return LoadRange(sql, operation);
		}
		
		/// <summary>
		/// Columns are read by position: 0 company ID, 1 amount, 2 foreign amount, with 0 and 0.0
		/// passed as the default arguments.
		/// </summary>
		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int index = 0;
			CompYtsDataRptDataDHO dho = (CompYtsDataRptDataDHO)baseDHO;

			dho.lCompId = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetInt32(record, index++, 0);
			dho.dYts = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetDouble(record, index++, 0.0);
            dho.dForYts = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.GetDouble(record, index++, 0.0);
		}

		protected override TransientDHO CreateDHO()
		{
			return new CompYtsDataRptDataDHO();
		}
	}
}
