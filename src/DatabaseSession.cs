using System;
using System.Windows.Forms;
using ByteFX.Data.MySqlClient;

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


	#region Destructor ------------------------------------------
	public void Dispose()
	{
		// Passes true so managed resources such as the connection are released as well.
		Dispose(true);
	}
	#endregion ------------------------------------------ Destructor
}
#endregion --------------------------------------- Class DatabaseSession
