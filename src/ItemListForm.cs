/*
 * Edits the shared list of saved MySQL connection settings held in ItemRegistry.Items. The list
 * box shows one line per entry in list order, so a list box index is also an Items index. Add,
 * Edit and Delete change Items in memory and then rebuild the list box. OK writes Items to the
 * config file, and any other close reloads Items from that file, which drops unsaved changes.
 * ItemRegistry.Items must be loaded before the form is built, because the constructor enumerates
 * it.
 */
using System.ComponentModel;
using System.Windows.Forms;

#region Class ItemListForm ------------------------------------------
/// <summary>
/// Provides User Configuration and Management Functionality.  
/// </summary>
public sealed partial class ItemListForm : System.Windows.Forms.Form
{
	#region Variables ------------------------------------------
	/// <summary>
	/// -1 means no selection; otherwise it indexes both lbExisting and ItemRegistry.Items.
	/// </summary>
	private int currentItem = -1;
	IContainer components;
	private System.Windows.Forms.Button btnEdit;
	private System.Windows.Forms.Button btnDelete;
	private System.Windows.Forms.Button btnAdd;
	private System.Windows.Forms.Button btnCancel;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.TextBox tbName;
	private System.Windows.Forms.TextBox tbPass;
	private System.Windows.Forms.TextBox tbServer;
	private System.Windows.Forms.GroupBox gbDetails;
	private System.Windows.Forms.TextBox tbDatabase;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.ListBox lbExisting;
	#endregion ------------------------------------------


	#region Constructors ------------------------------------------
	/// <summary>
	/// Constructor - Initializes Form Elements
	/// </summary>
	public ItemListForm ()
	{
		InitializeComponents();
		// Added in Items order, so list box positions match Items indices.
		foreach ( ConnectionSettings v in ItemRegistry.Items ) lbExisting.Items.Add(v.ToConnectionString());
	}
	#endregion -------------------------------------------- Constructors


	#region Layout ------------------------------------------
	/// <summary>
	/// Creates and places the list, the detail fields and the buttons, and hooks their handlers.
	/// </summary>
	private void InitializeComponents()
	{
		lbExisting = new System.Windows.Forms.ListBox();
		gbDetails = new System.Windows.Forms.GroupBox();
		label1 = new System.Windows.Forms.Label();
		label2 = new System.Windows.Forms.Label();
		label3 = new System.Windows.Forms.Label();
		label4 = new System.Windows.Forms.Label();
		label5 = new System.Windows.Forms.Label();
		tbServer = new System.Windows.Forms.TextBox();
		tbDatabase = new System.Windows.Forms.TextBox();
		tbName = new System.Windows.Forms.TextBox();
		tbPass = new System.Windows.Forms.TextBox();
		btnAdd = new System.Windows.Forms.Button();
		btnEdit = new System.Windows.Forms.Button();
		btnDelete = new System.Windows.Forms.Button();
		btnOK = new System.Windows.Forms.Button();
		btnCancel = new System.Windows.Forms.Button();

		lbExisting.SetBounds(10, 10, 220, 250);
		// Selecting an entry copies its values into the detail fields and records its index for
		// Edit and Delete.
		lbExisting.SelectedIndexChanged += new System.EventHandler(this.OnItemSelected);

		gbDetails.Text = "Connection";
		gbDetails.SetBounds(240, 4, 280, 170);
		label1.Text = "Server";
		label1.SetBounds(10, 22, 80, 20);
		tbServer.SetBounds(95, 20, 175, 20);
		label2.Text = "Database";
		label2.SetBounds(10, 50, 80, 20);
		tbDatabase.SetBounds(95, 48, 175, 20);
		label3.Text = "User";
		label3.SetBounds(10, 78, 80, 20);
		tbName.SetBounds(95, 76, 175, 20);
		label4.Text = "Password";
		label4.SetBounds(10, 106, 80, 20);
		tbPass.PasswordChar = '*';
		tbPass.SetBounds(95, 104, 175, 20);
		// Only the MySQL kind is offered; OnAddClicked sets it on every new entry.
		label5.Text = "Type: " + DatabaseKind.MySQL;
		label5.SetBounds(10, 138, 260, 20);
		gbDetails.Controls.AddRange(new System.Windows.Forms.Control[] { label1, tbServer, label2, tbDatabase, label3, tbName, label4, tbPass, label5 });

		btnAdd.Text = "Add";
		btnAdd.SetBounds(240, 184, 88, 26);
		btnAdd.Click += new System.EventHandler(this.OnAddClicked);
		btnEdit.Text = "Edit";
		btnEdit.SetBounds(336, 184, 88, 26);
		btnEdit.Click += new System.EventHandler(this.OnEditClicked);
		btnDelete.Text = "Delete";
		btnDelete.SetBounds(432, 184, 88, 26);
		btnDelete.Click += new System.EventHandler(this.OnDeleteClicked);
		btnOK.Text = "OK";
		btnOK.SetBounds(336, 234, 88, 26);
		btnOK.Click += new System.EventHandler(this.OnOkClicked);
		btnCancel.Text = "Cancel";
		// This DialogResult closes the modal dialog without a handler, and OnFormClosed then
		// reloads the saved connections.
		btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		btnCancel.SetBounds(432, 234, 88, 26);

		this.Text = "Connections";
		this.ClientSize = new System.Drawing.Size(530, 270);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.AcceptButton = btnOK;
		// Esc acts like Cancel, and Enter acts like OK, which saves.
		this.CancelButton = btnCancel;
		this.Controls.AddRange(new System.Windows.Forms.Control[] { lbExisting, gbDetails, btnAdd, btnEdit, btnDelete, btnOK, btnCancel });
	}
	#endregion ------------------------------------------ Layout


	#region Handlers ------------------------------------------
	private void OnItemSelected(object sender, System.EventArgs e)
	{
		currentItem = lbExisting.SelectedIndex;
		// With no selection the detail fields keep their last text, so Add can reuse it.
		if ( currentItem < 0 ) return;
		ConnectionSettings v = ItemRegistry.Items[currentItem];
		tbServer.Text = v.Server;
		tbDatabase.Text = v.DatabaseName;
		tbName.Text = v.User;
		tbPass.Text = v.Password;
	}

	private void OnAddClicked(object sender, System.EventArgs e)
	{
		ConnectionSettings v = new ConnectionSettings();
		v.Database = DatabaseKind.MySQL;
		// Fields are copied as they stand, empty ones included, and the new entry is appended at
		// the end.
		ReadFields(v);
		ItemRegistry.Items.Add(v);
		RefreshList();
	}

	private void OnEditClicked(object sender, System.EventArgs e)
	{
		if ( currentItem < 0 ) return;
		// The entry is changed in place, and the rebuilt list shows its new connection string at
		// the same index.
		ReadFields(ItemRegistry.Items[currentItem]);
		RefreshList();
	}

	private void OnDeleteClicked(object sender, System.EventArgs e)
	{
		if ( currentItem < 0 ) return;
		// Later entries shift down one place, so with Items [A, B, C] deleting index 1 leaves C at
		// index 1; resetting to -1 keeps the old index from reaching C.
		ItemRegistry.Items.RemoveAt(currentItem);
		currentItem = -1;
		RefreshList();
	}

	/// <summary>
	/// Saves the connections to the config file and closes with DialogResult.OK.
	/// </summary>
	private void OnOkClicked(object sender, System.EventArgs e)
	{
		// Save rewrites the file with the whole in-memory list, including every Add, Edit and
		// Delete made here.
		ItemRegistry.Save();
		// DialogResult is set before Close so OnFormClosed sees OK and skips the reload.
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.Close();
	}

	/// <summary>
	/// Closing any other way than OK reloads the saved connections, dropping the changes made here.
	/// </summary>
	protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
	{
		// Load replaces Items with a new list read from the file, or an empty list when the file
		// is absent.
		if ( this.DialogResult != System.Windows.Forms.DialogResult.OK ) ItemRegistry.Load();
		base.OnFormClosed(e);
	}

	/// <summary>
	/// Copies the detail fields into v.
	/// </summary>
	private void ReadFields(ConnectionSettings v)
	{
		v.Server = tbServer.Text;
		v.DatabaseName = tbDatabase.Text;
		v.User = tbName.Text;
		v.Password = tbPass.Text;
	}

	private void RefreshList()
	{
		// The list is rebuilt in full rather than patched, which keeps positions aligned with
		// Items after any change.
		lbExisting.Items.Clear();
		foreach ( ConnectionSettings v in ItemRegistry.Items ) lbExisting.Items.Add(v.ToConnectionString());
	}
	#endregion ------------------------------------------ Handlers


	#region Destructor ------------------------------------------
	protected override void Dispose( bool disposing ) 
	{
		if (disposing)
		{
			if (components != null) components.Dispose();
		}
		base.Dispose( disposing );
	}
	#endregion ------------------------------------------ Destructors
}
#endregion --------------------------------------- Class ItemListForm
