using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Status codes of a reconciliation transaction (nStatus, nSessStat) the reports test: a
	/// transaction still at its beginning state is the unresolved (outstanding, not cleared) code.
	/// </summary>
	public partial class BRTrans
	{
		public const short BRSTATUS_BEGINNING_TRAN = (short)BankRecStatusType.bsUnresolved;
		public const short BRSESSSTAT_BEGINNING_TRAN = (short)BankRecStatusType.bsUnresolved;
	}
}
