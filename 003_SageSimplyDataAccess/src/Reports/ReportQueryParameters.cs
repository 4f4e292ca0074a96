using System;
using System.Collections;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Puts report query values into a command as parameters.
	/// </summary>
	internal static class ReportQueryParameters
	{
		/// <summary>
		/// Adds one Int32 parameter per id (?name0, ?name1, ...) and returns the list to put inside
		/// IN ( ); an empty list gives NULL, which matches no row.
		/// </summary>
		public static string AddIdList(IDbCommand command, string name, IList ids)
		{
			if (ids == null || ids.Count == 0)
				return "NULL";
			StringBuilder list = new StringBuilder();
			for (int i = 0; i < ids.Count; i++)
			{
				string parameter = "?" + name + i;
				EntityDLO.AddParameter(command, false, parameter, DbType.Int32, Convert.ToInt32(ids[i]));
				if (i > 0)
					list.Append(", ");
				list.Append(parameter);
			}
			return list.ToString();
		}
	}
}
