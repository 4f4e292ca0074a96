using System.Globalization;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    /// <summary>
    /// ChequeHeaderDataService contains custom logic to set the IsAdjusted and IsReversed fields.
    /// </summary>
    public abstract class ChequeHeaderDataService
    {
        /// <summary>
        /// This name fills placeholder 0 of the shared update queries, so subclasses decide which
        /// header table gets updated.
        /// </summary>
        protected abstract string TableName { get; }

        /// <summary>
        /// Mark the payments of the given cheque as adjusted.
        /// </summary>
        public bool SetInvoicePaymentsAdjusted(int chqId)
        {
            // Returns true only when at least one row was updated.
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLUPDATE_INVPMT_ISADJ");
            sql = string.Format(CultureInfo.InvariantCulture, sql, TableName, chqId);
            return GenericDLO.Instance.RunNonQuery(sql, ConnectionManager.Instance.GlobalOperation) > 0;
        }

        /// <summary>
        /// Mark the payments of the given cheque as reversed.
        /// </summary>
        public bool SetInvoicePaymentsReversed(int chqId)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLUPDATE_INVPMT_ISREV");
            sql = string.Format(CultureInfo.InvariantCulture, sql, TableName, chqId);
            return GenericDLO.Instance.RunNonQuery(sql, ConnectionManager.Instance.GlobalOperation) > 0;
        }
    }

    public class PaymentHeaderDataService : ChequeHeaderDataService
    {
        protected override string TableName
        {
            get { return "tPmtHdr"; }
        }
    }

    public class ReceiptHeaderDataService : ChequeHeaderDataService
    {
        protected override string TableName
        {
            get { return "tRcptHdr"; }
        }
    }
}
