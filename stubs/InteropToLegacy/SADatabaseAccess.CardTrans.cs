// Stands in for the legacy native host program's database access (Sage.Simply.InteropToLegacy.SADatabaseAccess):
// the host's record of a card transaction, written to the company database it has open.
namespace Sage.Simply.InteropToLegacy
{
	using System;
	using MySql.Data.MySqlClient;

	public static partial class SADatabaseAccess
	{
		/// <summary>
		/// Adds one row to the company's card transaction table (tCCardTr) on the database opened by
		/// OpenDatabase. False when no database is open or the insert fails (e.g. the key exists).
		/// </summary>
		public static bool AddSPSCCTrans(int transId, int transType, string source, DateTime? trDate, double amount,
			string name, string address1, string address2, string city, string provState, string postalZip,
			string country, string comment, string email, string ccNum, string authCode, string refNum)
		{
			if (s_connection == null)
			{
				return false;
			}
			const string sql = "INSERT INTO tCCardTr (lSPSTrId, lSPSTrType, sSource, dtTrDate, dAmount, sName, sAddress1, " +
				"sAddress2, sCity, sProvState, sPostalZip, sCountry, sComment, sEmail, sCCNum, sAuthCode, sRefNum) VALUES " +
				"(@id, @type, @source, @date, @amount, @name, @address1, @address2, @city, @prov, @postal, @country, " +
				"@comment, @email, @ccNum, @authCode, @refNum)";
			using (MySqlCommand command = new MySqlCommand(sql, s_connection))
			{
				command.Parameters.AddWithValue("@id", transId);
				command.Parameters.AddWithValue("@type", transType);
				command.Parameters.AddWithValue("@source", source);
				command.Parameters.AddWithValue("@date", trDate.HasValue ? (object)trDate.Value : DBNull.Value);
				command.Parameters.AddWithValue("@amount", amount);
				command.Parameters.AddWithValue("@name", name);
				command.Parameters.AddWithValue("@address1", address1);
				command.Parameters.AddWithValue("@address2", address2);
				command.Parameters.AddWithValue("@city", city);
				command.Parameters.AddWithValue("@prov", provState);
				command.Parameters.AddWithValue("@postal", postalZip);
				command.Parameters.AddWithValue("@country", country);
				command.Parameters.AddWithValue("@comment", comment);
				command.Parameters.AddWithValue("@email", email);
				command.Parameters.AddWithValue("@ccNum", ccNum);
				command.Parameters.AddWithValue("@authCode", authCode);
				command.Parameters.AddWithValue("@refNum", refNum);
				try
				{
					return command.ExecuteNonQuery() == 1;
				}
				catch (MySqlException)
				{
					return false;
				}
			}
		}
	}
}
