using System;
using System.Windows.Forms;

#region Class MainForm ------------------------------------------
/// <summary>
/// Main window: the checks of the current suite, the connection they run on, and the commands
/// that open, edit, save, test and fix the suite.
/// </summary>
public sealed class MainForm : System.Windows.Forms.Form
{
	#region Variables ------------------------------------------
	/// <value> The suite on screen. </value>
	public static TestSuite CurrentSuite;
	private System.Windows.Forms.MenuStrip msCommands = new System.Windows.Forms.MenuStrip();
	private System.Windows.Forms.ComboBox cbConnection = new System.Windows.Forms.ComboBox();
	private System.Windows.Forms.ListView lvChecks = new System.Windows.Forms.ListView();
	#endregion ------------------------------------------ Variables


	#region Entry point ------------------------------------------
	/// <summary>
	/// Loads the saved connections and runs the main window.
	/// </summary>
	[STAThread]
	public static void Main()
	{
		ItemRegistry.Load();
		Application.EnableVisualStyles();
		Application.Run(new MainForm());
	}
	#endregion ------------------------------------------ Entry point


	#region Constructors ------------------------------------------
	/// <summary>
	/// Lays out the window and starts with an empty suite.
	/// </summary>
	public MainForm()
	{
		System.Windows.Forms.ToolStripMenuItem suiteMenu = new System.Windows.Forms.ToolStripMenuItem("Suite");
		suiteMenu.DropDownItems.Add("Open...", null, this.OnOpenClicked);
		suiteMenu.DropDownItems.Add("Save", null, this.OnSaveClicked);
		System.Windows.Forms.ToolStripMenuItem checkMenu = new System.Windows.Forms.ToolStripMenuItem("Check");
		checkMenu.DropDownItems.Add("Add...", null, this.OnAddClicked);
		checkMenu.DropDownItems.Add("Edit...", null, this.OnEditClicked);
		checkMenu.DropDownItems.Add("Delete", null, this.OnDeleteClicked);
		System.Windows.Forms.ToolStripMenuItem runMenu = new System.Windows.Forms.ToolStripMenuItem("Run");
		runMenu.DropDownItems.Add("Test all", null, delegate { RunAll(true); });
		runMenu.DropDownItems.Add("Fix all", null, delegate { RunAll(false); });
		runMenu.DropDownItems.Add("Test chosen check", null, delegate { RunChosen(true); });
		runMenu.DropDownItems.Add("Fix chosen check", null, delegate { RunChosen(false); });
		msCommands.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { suiteMenu, checkMenu, runMenu });
		msCommands.Items.Add("Connections...", null, this.OnConnectionsClicked);
		msCommands.Items.Add("About", null, this.OnAboutClicked);

		cbConnection.Dock = System.Windows.Forms.DockStyle.Top;
		cbConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		lvChecks.Dock = System.Windows.Forms.DockStyle.Fill;
		lvChecks.View = System.Windows.Forms.View.Details;
		lvChecks.FullRowSelect = true;
		lvChecks.MultiSelect = false;
		lvChecks.HideSelection = false;
		lvChecks.Columns.Add("Check", 240);
		lvChecks.Columns.Add("Status", 500);
		// The last control docks first, so the menu sits above the connection choice.
		this.Controls.AddRange(new System.Windows.Forms.Control[] { lvChecks, cbConnection, msCommands });
		this.MainMenuStrip = msCommands;
		this.ClientSize = new System.Drawing.Size(780, 440);

		SetSuite(new TestSuite());
		RefreshConnections();
	}
	#endregion ------------------------------------------ Constructors


	#region Suite ------------------------------------------
	/// <summary>
	/// Makes suite the current one, follows the progress of its runs and shows its checks.
	/// </summary>
	private void SetSuite(TestSuite suite)
	{
		CurrentSuite = suite;
		suite.AddProgressHandler(new ReportHandler(this.OnProgress));
		ShowChecks();
	}

	/// <summary>
	/// One row per check, keyed by its name, and the suite's name in the title.
	/// </summary>
	private void ShowChecks()
	{
		this.Text = Application.ProductName + " - " + CurrentSuite.suiteName;
		lvChecks.Items.Clear();
		foreach ( TestCase test in CurrentSuite.Tests )
		{
			lvChecks.Items.Add(test.TestName, test.TestName, -1).SubItems.Add(string.Empty);
			ShowStatus(test);
		}
	}

	private void ShowStatus(TestCase test)
	{
		string status = test.Status.ToString();
		if ( test.Status == CheckStatus.Problem ) status += ": " + test.ErrorMessage;
		lvChecks.Items[test.TestName].SubItems[1].Text = status;
	}

	/// <summary>
	/// Updates the row of the check named in e as the run goes.
	/// </summary>
	private void OnProgress(object sender, ResultEventArgs e)
	{
		TestSuite suite = (TestSuite)sender;
		ShowStatus(suite.Tests[suite.IndexOfTest(e.Message)]);
		lvChecks.Update();
	}

	/// <summary>
	/// Asks whether to save a changed suite first; false when the user cancels.
	/// </summary>
	private bool ConfirmSaved()
	{
		if ( !CurrentSuite.HasChanges() ) return true;
		System.Windows.Forms.DialogResult answer = MessageBox.Show(this, "Save the changes to this suite first?", this.Text, MessageBoxButtons.YesNoCancel);
		if ( answer == System.Windows.Forms.DialogResult.Yes ) return CurrentSuite.SaveTests();
		return answer == System.Windows.Forms.DialogResult.No;
	}

	private void OnOpenClicked(object sender, EventArgs e)
	{
		if ( !ConfirmSaved() ) return;
		using ( System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog() )
		{
			dialog.Filter = "Check suites (*.xml)|*.xml";
			if ( dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK ) return;
			TestSuite suite = new TestSuite();
			suite.LoadTests(dialog.FileName);
			SetSuite(suite);
		}
	}

	private void OnSaveClicked(object sender, EventArgs e)
	{
		if ( CurrentSuite.SaveTests() ) ShowChecks();
	}

	protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
	{
		e.Cancel = !ConfirmSaved();
		base.OnFormClosing(e);
	}
	#endregion ------------------------------------------ Suite


	#region Checks ------------------------------------------
	/// <summary>
	/// The check of the chosen row, or null.
	/// </summary>
	private TestCase ChosenCheck()
	{
		if ( lvChecks.SelectedIndices.Count == 0 ) return null;
		return CurrentSuite.Tests[lvChecks.SelectedIndices[0]];
	}

	/// <summary>
	/// Copies the dialog's fields into test and marks it changed.
	/// </summary>
	private static void ReadCheck(TestEditForm dialog, TestCase test)
	{
		test.TestName = dialog.GetName();
		test.Query = dialog.GetCondition();
		test.ExpectedRows = dialog.GetExpectedCount();
		test.ExpectedValue = dialog.GetCustomCount();
		test.Description = dialog.GetDescription();
		test.FixSql = dialog.GetExtraSql();
		// -3 is the "no test" choice: such a check goes straight to the fix pass.
		test.AlwaysRuns = test.ExpectedRows == -3;
		test.IsChanged = true;
	}

	private void OnAddClicked(object sender, EventArgs e)
	{
		using ( TestEditForm dialog = new TestEditForm() )
		{
			dialog.SkipNameCheck = false;
			if ( dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK ) return;
			TestCase test = new TestCase();
			ReadCheck(dialog, test);
			CurrentSuite.Tests.Add(test);
			ShowChecks();
		}
	}

	private void OnEditClicked(object sender, EventArgs e)
	{
		TestCase test = ChosenCheck();
		if ( test == null ) return;
		using ( TestEditForm dialog = new TestEditForm() )
		{
			dialog.SkipNameCheck = true;
			dialog.SetName(test.TestName);
			dialog.SetCondition(test.Query);
			// SetExpectedCount would turn -3 into an exact count.
			if ( test.ExpectedRows != -3 ) dialog.SetExpectedCount(test.ExpectedRows);
			dialog.SetCustomCount(test.ExpectedValue);
			dialog.SetDescription(test.Description);
			dialog.SetExtraSql(test.FixSql);
			if ( dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK ) return;
			ReadCheck(dialog, test);
			ShowChecks();
		}
	}

	private void OnDeleteClicked(object sender, EventArgs e)
	{
		TestCase test = ChosenCheck();
		if ( test == null ) return;
		CurrentSuite.Tests.Remove(test);
		CurrentSuite.MarkChanged();
		ShowChecks();
	}
	#endregion ------------------------------------------ Checks


	#region Runs ------------------------------------------
	/// <summary>
	/// The chosen connection; null, after telling the user, when there is none.
	/// </summary>
	private ConnectionSettings ChosenConnection()
	{
		if ( cbConnection.SelectedIndex >= 0 ) return ItemRegistry.Items[cbConnection.SelectedIndex];
		MessageBox.Show(this, "Choose a connection first.", this.Text);
		return null;
	}

	private void RunAll(bool testOnly)
	{
		ConnectionSettings connection = ChosenConnection();
		if ( connection != null ) CurrentSuite.RunTests(testOnly, connection);
	}

	private void RunChosen(bool testOnly)
	{
		TestCase test = ChosenCheck();
		if ( test == null ) return;
		ConnectionSettings connection = ChosenConnection();
		if ( connection != null ) CurrentSuite.RunTest(testOnly, connection, test.TestName);
	}

	private void RefreshConnections()
	{
		cbConnection.Items.Clear();
		foreach ( ConnectionSettings v in ItemRegistry.Items ) cbConnection.Items.Add(v.ToConnectionString());
		if ( cbConnection.Items.Count > 0 ) cbConnection.SelectedIndex = 0;
	}

	private void OnConnectionsClicked(object sender, EventArgs e)
	{
		using ( ItemListForm dialog = new ItemListForm() ) dialog.ShowDialog(this);
		RefreshConnections();
	}

	private void OnAboutClicked(object sender, EventArgs e)
	{
		using ( AboutBox box = new AboutBox() ) box.ShowDialog(this);
	}
	#endregion ------------------------------------------ Runs
}
#endregion --------------------------------------- Class MainForm
