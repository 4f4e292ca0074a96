/*
 * Loads remittance report payment rows for a remittance tag and a date span. It formats a stored
 * SQL template and passes it to LoadRange, which creates RemittanceRptPaymentDataDHO objects and
 * fills each one from its row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;

namespace Sage.Simply.DataAccess.Reports
{
    public class RemittanceRptPaymentDataDLO : TransientDLO
    {
        public RemittanceRptPaymentDataDLO() : base() { }

        public List<TransientDHO> Load(DbOperationContext operation, int remitTag, DateTime? startDate, DateTime? endDate)
        {
            String query = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ITREMIT_RPT");
            // Placeholders {0} and {1} take the dates, {2} takes the remittance tag and {3} takes
            // the fixed value 22.
            query = String.Format(query, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate), remitTag, 22);

            return (LoadRange(query, operation));
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int index = 0;
            RemittanceRptPaymentDataDHO data = (RemittanceRptPaymentDataDHO)baseDHO;

            // Six columns are read by position, starting at the record id, and the SELECT must
            // return them in this order.
            data.lITRecId = EntityDLO.GetInt32(record, index++, 0);
            data.sRemitItem = EntityDLO.GetString(record, index++, String.Empty);
            data.dtJournal = EntityDLO.GetNullableDateTime(record, index++);
            data.dtUsing = EntityDLO.GetNullableDateTime(record, index++);
            data.dPayAmt = EntityDLO.GetDouble(record, index++, 0.0);
            data.dAdjAmt = EntityDLO.GetDouble(record, index++, 0.0);
        }

        protected override TransientDHO CreateDHO()
        {
            return (new RemittanceRptPaymentDataDHO());
        }
    }
}
