// Stand-in for the Windows-only Jet OLE DB provider (System.Data.OleDb).
// It holds only the members that PmHelper.Activate calls and hands the work on to
// Microsoft.Data.Sqlite: the "Data Source" of the OLE DB connection string names the
// .PMD company file, which is opened here as a SQLite database, read-write, never created.
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		private string m_strConnectionString = "";
		internal SqliteConnection m_cnnSqlite = null;

		public OleDbConnection()
		{
		}

		public string ConnectionString
		{
			get { return m_strConnectionString; }
			set { m_strConnectionString = value; }
		}

		public ConnectionState State
		{
			get { return (null == m_cnnSqlite) ? ConnectionState.Closed : m_cnnSqlite.State; }
		}

		public void Open()
		{
			DbConnectionStringBuilder builderOleDb = new DbConnectionStringBuilder();
			builderOleDb.ConnectionString = m_strConnectionString;

			SqliteConnectionStringBuilder builderSqlite = new SqliteConnectionStringBuilder();
			builderSqlite.DataSource = (string)builderOleDb["Data Source"];
			builderSqlite.Mode = SqliteOpenMode.ReadWrite;
			builderSqlite.Pooling = false;

			m_cnnSqlite = new SqliteConnection(builderSqlite.ToString());
			m_cnnSqlite.Open();
		}

		public OleDbTransaction BeginTransaction()
		{
			return new OleDbTransaction(m_cnnSqlite.BeginTransaction());
		}

		public void Close()
		{
			m_cnnSqlite.Close();
		}
	}

	public class OleDbTransaction
	{
		internal SqliteTransaction m_tranSqlite = null;

		internal OleDbTransaction(SqliteTransaction tranSqlite)
		{
			m_tranSqlite = tranSqlite;
		}

		public void Commit()
		{
			m_tranSqlite.Commit();
		}
	}

	public class OleDbCommand
	{
		private string m_strCommandText = "";
		private OleDbConnection m_cnn = null;
		private OleDbTransaction m_tran = null;

		public OleDbCommand()
		{
		}

		public OleDbCommand(string strCommandText, OleDbConnection cnn)
		{
			m_strCommandText = strCommandText;
			m_cnn = cnn;
		}

		public OleDbConnection Connection
		{
			get { return m_cnn; }
			set { m_cnn = value; }
		}

		public string CommandText
		{
			get { return m_strCommandText; }
			set { m_strCommandText = value; }
		}

		public OleDbTransaction Transaction
		{
			get { return m_tran; }
			set { m_tran = value; }
		}

		public int ExecuteNonQuery()
		{
			return CreateSqliteCommand().ExecuteNonQuery();
		}

		public OleDbDataReader ExecuteReader()
		{
			return new OleDbDataReader(CreateSqliteCommand().ExecuteReader());
		}

		private SqliteCommand CreateSqliteCommand()
		{
			SqliteCommand cmd = m_cnn.m_cnnSqlite.CreateCommand();
			cmd.CommandText = m_strCommandText;
			if (null != m_tran)
			{
				cmd.Transaction = m_tran.m_tranSqlite;
			}
			return cmd;
		}
	}

	public class OleDbDataReader
	{
		private SqliteDataReader m_reader = null;

		internal OleDbDataReader(SqliteDataReader reader)
		{
			m_reader = reader;
		}

		public bool Read()
		{
			return m_reader.Read();
		}

		public string GetString(int nOrdinal)
		{
			return m_reader.GetString(nOrdinal);
		}

		public void Close()
		{
			m_reader.Close();
		}
	}
}
