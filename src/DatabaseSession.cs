using System;
using System.Data;
using System.Windows.Forms;
using MySqlConnector;

#region Class DatabaseSession ------------------------------------------
/// <summary>
/// Helper class for managing MySql Databases.
/// </summary>
public sealed partial class DatabaseSession : IDisposable
{
	#region Variables ------------------------------------------
	private MySqlConnection dbcon;
	private string query;
	private ConnectionSettings config;
	#endregion ------------------------------------------


	#region Constructor ------------------------------------------
	/// <summary>
	/// Constructor functions. 
	/// Keeps a reference to cf, the connection settings.
	/// Calls Initialize() to create the connection.
	/// </summary>
	public DatabaseSession(ConnectionSettings cf)
	{
		this.config = cf;
		// config must be set before Initialize runs, since the connection is built from it.
		this.dbcon = Initialize();
	}
	#endregion ------------------------------------------ Constructor


	#region Methods ------------------------------------------
	/// <summary>
	/// Builds the connection from the server, database, user and password in config.
	/// It is opened by the first query, so a refused login reaches the caller as a MySqlException.
	/// </summary>
	private MySqlConnection Initialize()
	{
		MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
		builder.Server = config.Server;
		builder.Database = config.DatabaseName;
		builder.UserID = config.User;
		builder.Password = config.Password;
		// The checks' SQL runs as given, so its @variables are the server's, not parameters.
		builder.AllowUserVariables = true;
		return new MySqlConnection(builder.ConnectionString);
	}

	/// <summary>
	/// Remembers sql as the last query and returns a command for it on the opened connection.
	/// </summary>
	private MySqlCommand Prepare(string sql)
	{
		this.query = sql;
		if ( dbcon.State != ConnectionState.Open ) dbcon.Open();
		return new MySqlCommand(sql, dbcon);
	}

	/// <summary>
	/// Runs sql and returns the single value it yields.
	/// </summary>
	public object QueryValue(string sql)
	{
		using ( MySqlCommand command = Prepare(sql) ) return command.ExecuteScalar();
	}

	/// <summary>
	/// Runs sql and returns the rows it yields.
	/// </summary>
	public DataTable QueryTable(string sql)
	{
		DataTable table = new DataTable();
		using ( MySqlCommand command = Prepare(sql) )
		using ( MySqlDataAdapter adapter = new MySqlDataAdapter(command) ) adapter.Fill(table);
		return table;
	}

	/// <summary>
	/// Runs a fix script, which may hold several statements.
	/// </summary>
	public void RunScript(string sql)
	{
		using ( MySqlCommand command = Prepare(sql) ) command.ExecuteNonQuery();
	}
	#endregion ------------------------------------------ Methods


	#region Destructor ------------------------------------------
	public void Dispose()
	{
		// Passes true so managed resources such as the connection are released as well.
		Dispose(true);
	}

	private void Dispose(bool disposing)
	{
		if ( disposing && dbcon != null ) dbcon.Dispose();
		dbcon = null;
	}
	#endregion ------------------------------------------ Destructor
}
#endregion --------------------------------------- Class DatabaseSession
