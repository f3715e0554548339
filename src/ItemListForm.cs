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
	/// -1 means no item is selected in the list.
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
		// Items must already be loaded; a null list throws here.
		foreach ( ConnectionSettings v in ItemRegistry.Items ) lbExisting.Items.Add(v.ToConnectionString());
	}
	#endregion -------------------------------------------- Constructors


	#region Destructor ------------------------------------------
	protected override void Dispose( bool disposing ) 
	{
		if (disposing)
		{
			// components stays null when no designer components were created, so it is checked
			// first.
			if (components != null) components.Dispose();
		}
		base.Dispose( disposing );
	}
	#endregion ------------------------------------------ Destructors
}
#endregion --------------------------------------- Class ItemListForm
