using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// About box showing product name, version and copyright.
/// </summary>
public sealed partial class AboutBox : System.Windows.Forms.Form
{
	#region Variables ------------------------------------------
	/// <summary>
	/// These defaults are replaced by the parameterless constructor, which every constructor runs
	/// first.
	/// </summary>
	private string productName = "Your Product";
	private string version = "0.0.0.0";
	private string copyright = "Copyright";
	/// <summary>
	/// Relative path, so it resolves against the process working directory; only the four-argument
	/// constructor changes it.
	/// </summary>
	private string iconname = "Icons\\i.ico";
	/// <summary>
	/// The labels use these fonts but do not own them, so Dispose(bool) frees them.
	/// </summary>
	private Font fChapeau = new Font( "Tahoma", 20, FontStyle.Bold );
	private Font fVersion = new Font( "Tahoma", 12 );

	private System.Windows.Forms.Button btnOK = new System.Windows.Forms.Button();
	private System.Windows.Forms.PictureBox pbCompanyLogo = new System.Windows.Forms.PictureBox();
	private System.Windows.Forms.Label lbProgramName = new System.Windows.Forms.Label();
	private System.Windows.Forms.Label lbVersion = new System.Windows.Forms.Label();
	private System.Windows.Forms.LinkLabel llCopyright = new System.Windows.Forms.LinkLabel();
	private System.Windows.Forms.TextBox tbAbout = new System.Windows.Forms.TextBox();
	private System.Windows.Forms.Label lbCopyright = new System.Windows.Forms.Label();

	#endregion ------------------------------------------ Variables


	#region Constructors ------------------------------------------
	public AboutBox()
	{
		Assembly a = Assembly.GetExecutingAssembly();
		productName	= Application.ProductName.Trim();
		version		= Application.ProductVersion.Trim();
		AssemblyCopyrightAttribute ac = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(a, typeof(AssemblyCopyrightAttribute));
		copyright = ac.Copyright;
	}

	public AboutBox(string productName, string version, string copyright, string icon) : this()
	{
		if ( productName != null && productName != string.Empty ) this.productName = productName;
		if ( version != null && version != string.Empty ) this.version = version;
		if ( copyright != null && copyright != string.Empty ) this.copyright = copyright;
		if ( icon != null && icon != string.Empty ) this.iconname = icon;
	}
	#endregion ------------------------------------------


	#region Overrides ------------------------------------------
	/// <summary>
	/// Places the controls with the values gathered by the constructors and hooks the handlers
	/// that Dispose unhooks.
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		// With no border, Size equals ClientSize, which OnPaint relies on when it draws to the
		// full Size.
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		// The 420x260 area fits the lowest control, the OK button, which ends at y 246.
		this.ClientSize = new System.Drawing.Size(420, 260);
		this.Text = productName;

		// The stream resolves the backslash path under Mono, which the file-name overloads do not.
		using ( System.IO.FileStream stream = new System.IO.FileStream(iconname, System.IO.FileMode.Open, System.IO.FileAccess.Read) )
			pbCompanyLogo.Image = new Icon(stream).ToBitmap();
		// Stretching scales whatever icon size the file holds to the 48x48 bounds set next.
		pbCompanyLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		pbCompanyLogo.SetBounds(16, 16, 48, 48);
		lbProgramName.Font = fChapeau;
		lbProgramName.Text = productName;
		lbProgramName.SetBounds(80, 14, 330, 36);
		lbVersion.Font = fVersion;
		lbVersion.Text = version;
		lbVersion.SetBounds(80, 52, 330, 22);
		lbCopyright.Text = copyright;
		lbCopyright.SetBounds(16, 86, 390, 20);
		llCopyright.Text = copyright;
		llCopyright.SetBounds(16, 108, 390, 20);
		tbAbout.ReadOnly = true;
		tbAbout.Multiline = true;
		tbAbout.SetBounds(16, 134, 388, 74);
		btnOK.Text = "OK";
		btnOK.SetBounds(316, 220, 88, 26);
		// Enter triggers btnOK, whose handler closes the form.
		this.AcceptButton = btnOK;
		this.Controls.AddRange(new System.Windows.Forms.Control[] { pbCompanyLogo, lbProgramName, lbVersion, lbCopyright, llCopyright, tbAbout, btnOK });

		// Removing a newly built delegate in Dispose works because delegates compare equal by
		// target and method.
		btnOK.Click += new System.EventHandler(this.OnOkClicked);
		pbCompanyLogo.Click += new System.EventHandler(this.OnLogoClicked);
		llCopyright.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnCopyrightClicked);
		// The base call comes last, so Load subscribers see the controls already placed.
		base.OnLoad(e);
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		// The frame is drawn after the base paint so it sits on top of the background.
		base.OnPaint(e);

		/// Draw Border
		using ( Pen border = new Pen(Brushes.DarkOrange, 3) )
			e.Graphics.DrawRectangle(border, 0, 0, this.Size.Width-1, this.Size.Height-1 );		//Main
		// The Orange top and left edges and the DarkGray bottom and right edges give a raised look
		// over the 3-pixel main frame.
		e.Graphics.DrawLine(Pens.Orange, 0, 0, this.Size.Width-1, 0 );												//Inset
		e.Graphics.DrawLine(Pens.Orange, 0, 0, 0, this.Size.Height-1 );
		// Starting at 3 leaves the corner that the Orange lines and the frame cover.
		e.Graphics.DrawLine(Pens.DarkGray, 3, this.Size.Height-1, this.Size.Width-1, this.Size.Height-1 );			//Outset
		e.Graphics.DrawLine(Pens.DarkGray, this.Size.Width-1, 3, this.Size.Width-1, this.Size.Height-1 );
	}

	protected override void Dispose (bool disposing)
	{
		/// Unregister delegates
		btnOK.Click -= new System.EventHandler(this.OnOkClicked);
		pbCompanyLogo.Click -= new System.EventHandler(this.OnLogoClicked);
		llCopyright.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnCopyrightClicked);

		// Fonts are freed only on an explicit dispose, after the base has disposed the controls
		// that used them.
		base.Dispose(disposing);
		if ( disposing )
		{
			fChapeau.Dispose();
			fVersion.Dispose();
		}
	}
	#endregion ------------------------------------------ Overrides


	#region Handlers ------------------------------------------
	private void OnOkClicked(object sender, EventArgs e)
	{
		this.Close();
	}

	/// <summary>
	/// The logo dismisses the box like OK.
	/// </summary>
	private void OnLogoClicked(object sender, EventArgs e)
	{
		this.Close();
	}

	/// <summary>
	/// The copyright names no target, so a click only marks the link as visited.
	/// </summary>
	private void OnCopyrightClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		llCopyright.LinkVisited = true;
	}
	#endregion ------------------------------------------ Handlers

	private delegate void VoidHandler();
}
