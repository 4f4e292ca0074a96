using System;
using System.Collections.Generic;
using System.Data;

namespace Sage.DALRONO.RALNONO.Framework.DataAccess
{
	/// <summary>
	/// Reads the rows of a hand-written query (reports) into read-only data holders.
	/// </summary>
	public abstract class TransientDLO : DLOBase
	{
		protected TransientDLO()
		{
		}

		protected abstract TransientDHO CreateDHO();

		/// <summary>Fills the holder from the row; the subclass knows the column order of its query.</summary>
		protected abstract void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO);

		/// <summary>
		/// Runs the query and returns one holder per row.
		/// </summary>
		protected List<TransientDHO> LoadRange(string sql, DbOperationContext operation)
		{
			using (IDbCommand command = operation.CreateCommand(sql))
			{
				return LoadRange(command);
			}
		}

		/// <summary>
		/// Runs a query whose values are the command's parameters and returns one holder per row.
		/// </summary>
		protected List<TransientDHO> LoadRange(IDbCommand command)
		{
			List<TransientDHO> dhos = new List<TransientDHO>();
			try
			{
				using (IDataReader reader = ExecuteReader(command))
				{
					while (reader.Read())
					{
						TransientDHO dho = CreateDHO();
						FillDHOFromReader(reader, dho);
						dhos.Add(dho);
					}
				}
			}
			catch (Exception ex)
			{
				Exception translated = TranslateException(ex, "running a query");
				if (object.ReferenceEquals(ex, translated))
					throw;
				if (translated != null)
					throw translated;
			}
			return dhos;
		}
	}
}
