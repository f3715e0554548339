using System.Windows.Forms;
using System.Collections.Generic;

/// <summary>
/// Configuration Management 
/// </summary>
public sealed class ItemRegistry
{
	/// <value> Holds all connection settings. </value>	
	public static List<ConnectionSettings> Items = null;
	/// <summary>
	/// Relative file name, resolved against the current working directory.
	/// </summary>
	private static string Config_File = "config.xml";
}
