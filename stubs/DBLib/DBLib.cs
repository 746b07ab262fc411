// Stand-in for the maker's Oracle access library cz.belletix.db (DBLib, ParameterCollection):
// only the members ExportData calls, over MySqlConnector against MariaDB in sql_mode=ORACLE.
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;

namespace cz.belletix.db
{
	public class DBLib
	{
		private readonly string connectionString;

		public DBLib(string connectionString)
		{
			this.connectionString = connectionString;
		}

		public void FillDataTable(DataTable table, string sql, ParameterCollection pars)
		{
			using (MySqlConnection connection = new MySqlConnection(connectionString))
			{
				new MySqlDataAdapter(pars.Bind(new MySqlCommand(sql, connection))).Fill(table);
			}
		}

		public int ExecuteNonQuery(string sql, ParameterCollection pars)
		{
			using (MySqlConnection connection = new MySqlConnection(connectionString))
			{
				connection.Open();
				return pars.Bind(new MySqlCommand(sql, connection)).ExecuteNonQuery();
			}
		}
	}

	public class ParameterCollection
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public ParameterCollection(DBLib db)
		{
		}

		public void AddInt(string name, int value) { values[name] = value; }
		public void AddLong(string name, object value) { values[name] = Convert.ToInt64(value); }
		public void AddDateTime(string name, DateTime value) { values[name] = value; }
		public void AddString(string name, string value) { values[name] = value; }

		internal MySqlCommand Bind(MySqlCommand command)
		{
			foreach (KeyValuePair<string, object> value in values)
				command.Parameters.AddWithValue("@" + value.Key, value.Value);
			return command;
		}
	}
}
