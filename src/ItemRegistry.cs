using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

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
	private static XmlSerializer serializer = new XmlSerializer(typeof(List<ConnectionSettings>));

	#region Methods ------------------------------------------
	/// <summary>
	/// Loads Items from Config_File; an absent file gives an empty list.
	/// </summary>
	public static void Load()
	{
		if ( !File.Exists(Config_File) )
		{
			Items = new List<ConnectionSettings>();
			return;
		}
		using ( FileStream stream = File.OpenRead(Config_File) ) Items = (List<ConnectionSettings>)serializer.Deserialize(stream);
	}

	/// <summary>
	/// Writes Items to Config_File, one element per connection with its fields.
	/// </summary>
	public static void Save()
	{
		using ( FileStream stream = File.Create(Config_File) ) serializer.Serialize(stream, Items);
	}
	#endregion ------------------------------------------ Methods
}
