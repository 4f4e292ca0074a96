using System;
using System.Data;
using System.Text;

namespace Sage.DALRONO.RALNONO.Framework.Common
{
	/// <summary>
	/// Small checks and formatting used across the framework.
	/// </summary>
	public static class Helpers
	{
		/// <summary>
		/// Throws ArgumentNullException naming <paramref name="name"/> when the value is null.
		/// </summary>
		public static void CheckForNullReference(object value, string name)
		{
			if (value == null)
			{
				throw new ArgumentNullException(name);
			}
		}

		/// <summary>
		/// The text of a command and the name, type and value of each of its parameters, for logs.
		/// </summary>
		public static string DumpCommandAndParameters(IDbCommand command)
		{
			if (command == null)
			{
				return "<null command>";
			}
			StringBuilder text = new StringBuilder(command.CommandText);
			foreach (IDataParameter parameter in command.Parameters)
			{
				object value = parameter.Value;
				text.AppendFormat("{0}  {1} ({2}) = {3}", Environment.NewLine, parameter.ParameterName, parameter.DbType,
					(value == null || value == DBNull.Value) ? "NULL" : value.ToString());
			}
			return text.ToString();
		}
	}
}
