// Stands in for the legacy native host program's recurring-entry amounts of the cash flow projection
// (Sage.Simply.InteropToLegacy.SAReport.InitTaxInMemory and GetRecur*TransAmount). The host works out
// what one occurrence of a stored recurring entry moves through a cash account. Here it is read from
// the company database the host has open (SADatabaseAccess.OpenDatabase): the recurring entry's header
// (tRCPur, tRCSal, tRCPay, tRCPrl) and the amounts of its lines (with the tax the lines store; sales
// lines store no tax, so a sale counts its lines' amounts). Money out is negative, money in positive.
namespace Sage.Simply.InteropToLegacy
{
	using System;
	using MySql.Data.MySqlClient;

	public static partial class SAReport
	{
		/// <summary>
		/// The host loads the tax codes for the amount helpers; the lines' stored amounts are read
		/// here instead, so there is nothing to load.
		/// </summary>
		public static void InitTaxInMemory()
		{
		}

		/// <summary>
		/// A recurring purchase: paid at once from acctId, its total goes out on the due date; bought
		/// on account (and recurring transactions asked for), it goes out the net days later.
		/// </summary>
		public static double GetRecurPurchaseTransAmount(ref DateTime date, DateTime endDate, int headerId, int acctId, bool recurTrans)
		{
			double total = Scalar("SELECT SUM(dAmount + dTaxAmt) FROM tRCPurL WHERE lRCPurId = @id", headerId);
			return -Occurrence("tRCPur", headerId, acctId, recurTrans, total, ref date);
		}

		/// <summary>
		/// A recurring sale: paid at once into acctId, its total comes in on the due date; paid by
		/// credit card only when card sales are asked for; sold on account (and recurring transactions
		/// asked for), it comes in the net days later.
		/// </summary>
		public static double GetRecurSaleTransAmount(ref DateTime date, DateTime endDate, int headerId, int acctId, bool recurTrans, bool recurCreditCardSales)
		{
			double total = Scalar("SELECT SUM(dAmount) FROM tRCSalL WHERE lRCSalId = @id", headerId);
			if (Scalar("SELECT bPdByCC FROM tRCSal WHERE lId = @id", headerId) != 0)
			{
				return recurCreditCardSales && (int)Scalar("SELECT lBankActId FROM tRCSal WHERE lId = @id", headerId) == acctId ? total : 0;
			}
			return Occurrence("tRCSal", headerId, acctId, recurTrans, total, ref date);
		}

		/// <summary>A recurring payment made from acctId (not by credit card): its lines' total goes out.</summary>
		public static double GetRecurPaymentTransAmount(int headerId, int acctId)
		{
			if (Scalar("SELECT bPdByCC FROM tRCPay WHERE lId = @id", headerId) != 0
				|| (int)Scalar("SELECT lBankId FROM tRCPay WHERE lId = @id", headerId) != acctId)
			{
				return 0;
			}
			return -Scalar("SELECT SUM(dAmount + dTaxAmt) FROM tRCPayL WHERE lRCPayId = @id", headerId);
		}

		/// <summary>
		/// A recurring paycheque: the host works the net pay out from the payroll tables as at the
		/// date; here it is the employee's last paycheque up to that date that was not reversed.
		/// </summary>
		public static double GetRecurPayrollTransAmount(DateTime asAtDate, int headerId)
		{
			int empId = (int)Scalar("SELECT lEmpId FROM tRCPrl WHERE lId = @id", headerId);
			using (MySqlCommand command = Command("SELECT dAmount FROM tPrlHdr WHERE lEmpId = @id AND dtDate <= @date AND bReversed = 0 AND bReversal = 0 ORDER BY dtDate DESC, lChqId DESC LIMIT 1", empId))
			{
				command.Parameters.AddWithValue("@date", asAtDate);
				object value = command.ExecuteScalar();
				return value == null || value is DBNull ? 0 : -Convert.ToDouble(value);
			}
		}

		/// <summary>
		/// The amount of one occurrence of a purchase or sale header: paid by cash or cheque it moves
		/// on the date through its bank account; on account it moves nNetDay days later, when asked for.
		/// </summary>
		private static double Occurrence(string table, int headerId, int acctId, bool recurTrans, double total, ref DateTime date)
		{
			if (Scalar("SELECT bPdByCash FROM " + table + " WHERE lId = @id", headerId) != 0)
			{
				return (int)Scalar("SELECT lBankActId FROM " + table + " WHERE lId = @id", headerId) == acctId ? total : 0;
			}
			if (!recurTrans)
			{
				return 0;
			}
			date = date.AddDays(Scalar("SELECT nNetDay FROM " + table + " WHERE lId = @id", headerId));
			return total;
		}

		private static MySqlCommand Command(string sql, int id)
		{
			MySqlConnection connection = SADatabaseAccess.OpenConnection;
			if (connection == null)
			{
				throw new InvalidOperationException("The company database is not open.");
			}
			MySqlCommand command = new MySqlCommand(sql, connection);
			command.Parameters.AddWithValue("@id", id);
			return command;
		}

		private static double Scalar(string sql, int id)
		{
			using (MySqlCommand command = Command(sql, id))
			{
				object value = command.ExecuteScalar();
				return value == null || value is DBNull ? 0 : Convert.ToDouble(value);
			}
		}
	}
}
