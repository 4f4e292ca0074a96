using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.DALRONO.RALNONO.Framework.DataAccess
{
	/// <summary>
	/// One database connection and the transaction running on it. Every command of the data
	/// layer is created here, so it runs on this connection and inside the current transaction.
	/// A transaction begun while one runs joins it: only the outermost Commit commits.
	/// </summary>
	public class DbOperationContext : IDisposable
	{
		private IDbConnection m_connection;
		private IDbTransaction m_transaction;
		private int m_transactionDepth;

		public DbOperationContext(IDbConnection connection)
		{
			Helpers.CheckForNullReference(connection, "connection");
			m_connection = connection;
		}

		public IDbConnection Connection
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_connection; }
		}

		public bool IsOpen
		{
			get { return m_connection != null && m_connection.State == ConnectionState.Open; }
		}

		public bool IsInATransaction
		{
			get { return m_transaction != null; }
		}

		/// <summary>Opens the connection unless it is open already.</summary>
		public void Open()
		{
			if (!IsOpen)
			{
				m_connection.Open();
			}
		}

		/// <summary>Closes the connection; a transaction still running is rolled back.</summary>
		public void Close()
		{
			if (m_transaction != null)
			{
				try
				{
					m_transaction.Rollback();
				}
				finally
				{
					EndTransaction();
				}
			}
			if (m_connection != null && m_connection.State != ConnectionState.Closed)
			{
				m_connection.Close();
			}
		}

		public void BeginTransaction()
		{
			if (m_transaction != null)
			{
				m_transactionDepth++;
				return;
			}
			Open();
			m_transaction = m_connection.BeginTransaction();
			m_transactionDepth = 1;
		}

		public void Commit()
		{
			if (m_transaction == null)
				throw new InvalidOperationException("Commit called without a transaction");
			if (--m_transactionDepth > 0)
				return;
			try
			{
				m_transaction.Commit();
			}
			finally
			{
				EndTransaction();
			}
		}

		/// <summary>Rolls back the whole transaction, however deep the caller is.</summary>
		public void Rollback()
		{
			if (m_transaction == null)
				throw new InvalidOperationException("Rollback called without a transaction");
			try
			{
				m_transaction.Rollback();
			}
			finally
			{
				EndTransaction();
			}
		}

		private void EndTransaction()
		{
			m_transaction.Dispose();
			m_transaction = null;
			m_transactionDepth = 0;
		}

		/// <summary>A command on this connection (opened if needed) in the current transaction.</summary>
		public IDbCommand CreateCommand()
		{
			Open();
			IDbCommand command = m_connection.CreateCommand();
			command.Transaction = m_transaction;
			return command;
		}

		public IDbCommand CreateCommand(string sql)
		{
			IDbCommand command = CreateCommand();
			command.CommandText = sql;
			return command;
		}

		public IDbDataAdapter CreateDataAdapter(IDbCommand command)
		{
			return DbManager.Instance.CreateDataAdapter(command);
		}

		public void Dispose()
		{
			if (m_connection != null)
			{
				Close();
				m_connection.Dispose();
				m_connection = null;
			}
		}
	}
}
