/*
 * Limits a transaction adapter to cash sale records: SetFilters creates a new
 * receipts-against-revenues data set and a criteria string matching that transaction type, then
 * stores both in the inherited FilterDataSet and FilterCriteria properties.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Import;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
#pragma warning disable 1591
	internal class QBAdapterNotSupportedException : FrameworkException
	{
		public QBAdapterNotSupportedException()
		{
		}

		public QBAdapterNotSupportedException(System.String message)
			: base(message)
		{
		}
	}
#pragma warning restore 1591

	public class ReceiptsAgainstRevenuesAdapter : TransactionAdapter
	{
		private ReceiptsAgainstRevenuesDataSet receiptsRevenuesDataSet;

		public override String FriendlyName
		{
			get
			{
				return QuickBooksEntities.ReceiptsAgainstRevenues.ToString();
			}
		}

		protected override void SetFilters()
		{
			receiptsRevenuesDataSet = new ReceiptsAgainstRevenuesDataSet();

			// The enum name is quoted, giving a filter such as TransactionType = 'CashSale'.
			String filterCriteria = String.Format("TransactionType = '{0}'", RepresentativeQBTransactionTypes.CashSale.ToString());

			this.FilterDataSet = receiptsRevenuesDataSet;
			this.FilterCriteria = filterCriteria;
		}
	}
}
