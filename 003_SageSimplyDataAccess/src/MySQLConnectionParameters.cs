/*
 * Carries MySQL connection settings: the base server, database, user and password, plus an
 * optional port that defaults to an empty string.
 */
using System;

namespace Sage.Simply.DataAccess
{
	public class MySQLConnectionParameters : Sage.DALRONO.RALNONO.Framework.DataAccess.ConnectionParameters
	{
		/// <summary>
		/// Stays empty unless a port is given.
		/// </summary>
		private String m_port;

		public MySQLConnectionParameters()
		{
			m_port = String.Empty;
		}

		public MySQLConnectionParameters( string server, string database, string user, string password, string port )
			: base( server, database, user, password )
		{
			m_port = port;
		}

		public String Port
		{ 
			get
			{ 
				return this.m_port;
			}
			set
			{
				this.m_port = value;
			}
		}
	}
}
