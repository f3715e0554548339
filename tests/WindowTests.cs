/*
 * Exercises the main window, the about box, and the saving and loading of connections. The
 * connections file config.xml in the working folder is deleted before or after each use, so one
 * fact's file does not reach the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The windows and the connections file, in the test's output folder, which holds Icons/ as the
/// program's folder does.
/// </summary>
public class WindowTests
{
	[Fact]
	public void MainWindowStartsWithAnEmptySuite()
	{
		// With no file there are no connections, so the connection list must stay empty.
		File.Delete("config.xml");
		ItemRegistry.Load();
		using (MainForm window = new MainForm())
		{
			window.Show();
			Assert.Empty(MainForm.CurrentSuite.Tests);
			Assert.Empty(window.Controls.OfType<ListView>().Single().Items);
			Assert.Empty(window.Controls.OfType<ComboBox>().Single().Items);
		}
	}

	[Fact]
	public void AboutBoxShowsProductVersionAndCopyright()
	{
		string copyright = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(typeof(AboutBox).Assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
		using (AboutBox box = new AboutBox())
		{
			box.Show();
			// Collects the text of each top-level control.
			string[] texts = box.Controls.Cast<Control>().Select(c => c.Text).ToArray();
			Assert.Contains(Application.ProductName, texts);
			Assert.Contains(Application.ProductVersion, texts);
			Assert.Contains(copyright, texts);
			Assert.Equal(copyright, box.Controls.OfType<LinkLabel>().Single().Text);
		}
	}

	[Fact]
	public void SavedConnectionsComeBackWithEveryField()
	{
		ConnectionSettings saved = new ConnectionSettings();
		saved.Database = DatabaseKind.MySQL;
		saved.Server = "db.example";
		saved.DatabaseName = "shop";
		saved.User = "auditor";
		saved.Password = "s3cret";
		ItemRegistry.Items = new System.Collections.Generic.List<ConnectionSettings> { saved };
		ItemRegistry.Save();
		// Clearing the list first makes the asserts depend on what Load reads from the file.
		ItemRegistry.Items = null;
		ItemRegistry.Load();
		// Deleted at once, so later facts start without saved connections.
		File.Delete("config.xml");

		ConnectionSettings loaded = ItemRegistry.Items.Single();
		Assert.Equal(new[] { "db.example", "shop", "auditor", "s3cret" }, new[] { loaded.Server, loaded.DatabaseName, loaded.User, loaded.Password });
		Assert.Equal(DatabaseKind.MySQL, loaded.Database);
	}

	[Fact]
	public void MissingConnectionsFileGivesAnEmptyList()
	{
		File.Delete("config.xml");
		ItemRegistry.Items = null;
		ItemRegistry.Load();
		Assert.Empty(ItemRegistry.Items);
	}
}
