/*
 * Dialog for editing one check: a name, a condition query, a description and extra SQL, plus how
 * the query's result is judged. Callers fill it through the Set methods and read it back through
 * the Get methods once it closes with OK. Radio buttons choose no test or a test, then no rows,
 * any rows, an exact count or a custom value. Handlers enable only the controls each choice needs,
 * and the Set methods call them directly because setting Checked in code raises no Click.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


 public sealed class TestEditForm : Form
 {
#region "Fields"

 /// <summary>
 /// When false, OK is refused when CurrentSuite.ContainsTest finds the name. Set it to true
 /// when re-editing an existing check, so its own name is not rejected.
 /// </summary>
 public bool SkipNameCheck;
 private System.ComponentModel.IContainer components;
 private System.Windows.Forms.Panel countPanel;
 private System.Windows.Forms.RadioButton customCountRadio;
 private System.Windows.Forms.TextBox customCountTextBox;
 private System.Windows.Forms.RadioButton noTestRadio;
 private System.Windows.Forms.RadioButton testEnabledRadio;
 private System.Windows.Forms.RadioButton anyRowsRadio;
 private System.Windows.Forms.RadioButton noRowsRadio;
 private System.Windows.Forms.RadioButton exactCountRadio;
 private System.Windows.Forms.TextBox exactCountTextBox;
 private System.Windows.Forms.TextBox extraSqlTextBox;
 private System.Windows.Forms.TabPage extraSqlTab;
 private System.Windows.Forms.TabPage descriptionTab;
 private System.Windows.Forms.TabPage conditionTab;
 private System.Windows.Forms.TabControl tabControl;
 private System.Windows.Forms.TextBox descriptionTextBox;
 private System.Windows.Forms.TextBox conditionTextBox;
 private System.Windows.Forms.TextBox nameTextBox;
 private System.Windows.Forms.Button cancelButton;
 private System.Windows.Forms.Button okButton;
 private System.Windows.Forms.Label descriptionLabel;
 private System.Windows.Forms.Label rowsLabel;
 private System.Windows.Forms.Label nameLabel;
#endregion

 /// <summary>
 /// Starts in the no-test state. The handler is called by hand so the dependent controls start
 /// disabled.
 /// </summary>
 public TestEditForm()
 {
  this.InitializeComponent();
  this.AttachHandlers();
  this.noTestRadio.Checked = true;
  this.OnNoTestClick(null, null);
 }

 public string GetName( )
 {
  return this.nameTextBox.Text;
 }

 public void SetName( string value)
 {
  this.nameTextBox.Text = value;
 }

 public string GetExtraSql( )
 {
  return this.extraSqlTextBox.Text;
 }

 public void SetExtraSql( string value)
 {
  this.extraSqlTextBox.Text = value;
 }

 public string GetDescription( )
 {
  return this.descriptionTextBox.Text;
 }

 public void SetDescription( string value)
 {
  this.descriptionTextBox.Text = value;
 }

 public string GetCondition( )
 {
  return this.conditionTextBox.Text;
 }

 /// <summary>
 /// Empty or null text switches to no test. Any other text switches to a test, which also resets
 /// the count choice to no rows, so call SetExpectedCount after this.
 /// </summary>
 public void SetCondition( string value)
 {
  this.conditionTextBox.Text = value;
  if (ValueConverter.IsEmpty(value))
  {
   this.noTestRadio.Checked = true;
   this.OnNoTestClick(null, null);
   return ;
  }
  this.testEnabledRadio.Checked = true;
  this.OnTestEnabledClick(null, null);
 }

 /// <summary>
 /// Encodes the choice as a number: -3 for no test, -1 for any rows, -2 for a custom value, 0 for
 /// no rows, otherwise the exact count. Example: exact with box text 7 gives 7; exact with text 0
 /// gives 0, which reads back as no rows.
 /// </summary>
 public int GetExpectedCount( )
 {
  if (this.testEnabledRadio.Checked)
  {
   if (this.anyRowsRadio.Checked)
   {
    return -1;
   }
   if (this.customCountRadio.Checked)
   {
    return -2;
   }
   if (this.exactCountRadio.Checked)
   {
    return ValueConverter.ToInt32(this.exactCountTextBox.Text);
   }
   return 0;
  }
  return -3;
 }

 /// <summary>
 /// Reverses GetExpectedCount for -2, -1 and 0. Any other value selects an exact count and writes
 /// it to the box; for example, 5 checks the exact radio and sets the text to 5.
 /// </summary>
 public void SetExpectedCount( int value)
 {
  if (value == -2)
  {
   this.customCountRadio.Checked = true;
   this.OnCustomCountClick(null, null);
   return ;
  }
  if (value == -1)
  {
   this.anyRowsRadio.Checked = true;
   return ;
  }
  if (value == 0)
  {
   this.noRowsRadio.Checked = true;
   return ;
  }
  this.exactCountRadio.Checked = true;
  this.OnExactCountClick(null, null);
  this.exactCountTextBox.Text = value.ToString();
 }

 /// <summary>
 /// Returns the custom box value only while both test and custom value are chosen; otherwise 0.
 /// </summary>
 public int GetCustomCount( )
 {
  if (this.testEnabledRadio.Checked && this.customCountRadio.Checked)
  {
   return ValueConverter.ToInt32(this.customCountTextBox.Text);
  }
  return 0;
 }

 public void SetCustomCount( int value)
 {
  this.customCountTextBox.Text = value.ToString();
 }

 private void OnCancelClick(object sender, EventArgs e)
 {
  this.DialogResult = DialogResult.Cancel;
  this.Close();
 }

 /// <summary>
 /// The checks run in order (blank name, name already used, blank description) and stop at the
 /// first failure with a message. The form stays open until all of them pass.
 /// </summary>
 private void OnOkClick(object sender, EventArgs e)
 {
  if (this.nameTextBox.Text.Trim().Length == 0)
  {
   MessageBox.Show(ResourceStrings.GetString(-1364378842));
   return ;
  }
  // The name is compared as typed, not trimmed, with each check name in the current suite;
  // SkipNameCheck bypasses this for re-edits.
  if (!this.SkipNameCheck && MainForm.CurrentSuite.ContainsTest(this.nameTextBox.Text))
  {
   MessageBox.Show(ResourceStrings.GetString(-1364378677));
   return ;
  }
  if (this.descriptionTextBox.Text.Trim().Length == 0)
  {
   MessageBox.Show(ResourceStrings.GetString(-1364378632));
   return ;
  }
  this.DialogResult = DialogResult.OK;
  this.Close();
 }

 /// <summary>
 /// OnClosing removes exactly this set of handlers, so both lists must change together.
 /// </summary>
 private void AttachHandlers()
 {
  this.noTestRadio.Click += new System.EventHandler(this.OnNoTestClick);
  this.testEnabledRadio.Click += new System.EventHandler(this.OnTestEnabledClick);
  this.noRowsRadio.Click += new System.EventHandler(this.OnNoCountClick);
  this.anyRowsRadio.Click += new System.EventHandler(this.OnNoCountClick);
  this.exactCountRadio.Click += new System.EventHandler(this.OnExactCountClick);
  this.customCountRadio.Click += new System.EventHandler(this.OnCustomCountClick);
  this.exactCountTextBox.TextChanged += new System.EventHandler(this.OnExactCountChanged);
  this.customCountTextBox.TextChanged += new System.EventHandler(this.OnCustomCountChanged);
 }

 public void OnNoTestClick(object sender, EventArgs e)
 {
  this.testEnabledRadio.Checked = false;
  // No test disables every count control and the condition box.
  this.anyRowsRadio.Enabled = this.noRowsRadio.Enabled = this.exactCountRadio.Enabled = this.customCountRadio.Enabled = this.exactCountTextBox.Enabled = this.customCountTextBox.Enabled = this.conditionTextBox.Enabled = false;
 }

 public void OnTestEnabledClick(object sender, EventArgs e)
 {
  this.noTestRadio.Checked = false;
  // The count text boxes stay disabled here; only OnExactCountClick or OnCustomCountClick enables
  // one of them.
  this.anyRowsRadio.Enabled = this.noRowsRadio.Enabled = this.exactCountRadio.Enabled = this.customCountRadio.Enabled = this.conditionTextBox.Enabled = true;
  // Every switch to a test resets the count choice to no rows, which drops an earlier choice.
  this.noRowsRadio.Checked = true;
 }

 public void OnNoCountClick(object sender, EventArgs e)
 {
  this.exactCountTextBox.Enabled = this.customCountTextBox.Enabled = false;
 }

 public void OnExactCountClick(object sender, EventArgs e)
 {
  this.customCountTextBox.Enabled = false;
  this.exactCountTextBox.Enabled = true;
 }

 public void OnCustomCountClick(object sender, EventArgs e)
 {
  this.customCountTextBox.Enabled = true;
  this.exactCountTextBox.Enabled = false;
 }

 /// <summary>
 /// Rewrites the text as its parsed number, so "007" becomes "7" and "12a" becomes "0". Setting
 /// Text raises TextChanged again, but the second pass finds matching text and stops.
 /// </summary>
 public void OnExactCountChanged(object sender, EventArgs e)
 {
  int count = ValueConverter.ToInt32(this.exactCountTextBox.Text);
  if (this.exactCountTextBox.Text != count.ToString())
  {
   this.exactCountTextBox.Text = count.ToString();
  }
 }

 /// <summary>
 /// Same normalizing as the exact box. The custom box allows 15 characters, so a value beyond the
 /// Int32 range fails to parse and becomes 0.
 /// </summary>
 public void OnCustomCountChanged(object sender, EventArgs e)
 {
  int count = ValueConverter.ToInt32(this.customCountTextBox.Text);
  if (this.customCountTextBox.Text != count.ToString())
  {
   this.customCountTextBox.Text = count.ToString();
  }
 }

 /// <summary>
 /// Detaches the handlers added in AttachHandlers before the base close logic runs.
 /// </summary>
 protected override void OnClosing(CancelEventArgs e)
 {
  this.noTestRadio.Click -= new System.EventHandler(this.OnNoTestClick);
  this.testEnabledRadio.Click -= new System.EventHandler(this.OnTestEnabledClick);
  this.noRowsRadio.Click -= new System.EventHandler(this.OnNoCountClick);
  this.anyRowsRadio.Click -= new System.EventHandler(this.OnNoCountClick);
  this.exactCountRadio.Click -= new System.EventHandler(this.OnExactCountClick);
  this.customCountRadio.Click -= new System.EventHandler(this.OnCustomCountClick);
  this.exactCountTextBox.TextChanged -= new System.EventHandler(this.OnExactCountChanged);
  this.customCountTextBox.TextChanged -= new System.EventHandler(this.OnCustomCountChanged);
  base.OnClosing(e);
 }

 protected override void Dispose(bool disposing)
 {
  if (disposing && this.components != null)
  {
   this.components.Dispose();
  }
  base.Dispose(disposing);
 }

#region "Component Designer generated code"

 /// <summary>
 /// Control names and captions come from ResourceStrings codes. Text limits are 50 for the name, 4
 /// for the exact count (so at most 9999) and 15 for the custom value.
 /// </summary>
 private void InitializeComponent()
 {
  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestEditForm));
  this.okButton = new System.Windows.Forms.Button();
  this.cancelButton = new System.Windows.Forms.Button();
  this.nameTextBox = new System.Windows.Forms.TextBox();
  this.nameLabel = new System.Windows.Forms.Label();
  this.conditionTextBox = new System.Windows.Forms.TextBox();
  this.tabControl = new System.Windows.Forms.TabControl();
  this.conditionTab = new System.Windows.Forms.TabPage();
  this.countPanel = new System.Windows.Forms.Panel();
  this.customCountTextBox = new System.Windows.Forms.TextBox();
  this.noRowsRadio = new System.Windows.Forms.RadioButton();
  this.rowsLabel = new System.Windows.Forms.Label();
  this.exactCountRadio = new System.Windows.Forms.RadioButton();
  this.anyRowsRadio = new System.Windows.Forms.RadioButton();
  this.exactCountTextBox = new System.Windows.Forms.TextBox();
  this.customCountRadio = new System.Windows.Forms.RadioButton();
  this.testEnabledRadio = new System.Windows.Forms.RadioButton();
  this.noTestRadio = new System.Windows.Forms.RadioButton();
  this.descriptionTab = new System.Windows.Forms.TabPage();
  this.descriptionTextBox = new System.Windows.Forms.TextBox();
  this.descriptionLabel = new System.Windows.Forms.Label();
  this.extraSqlTab = new System.Windows.Forms.TabPage();
  this.extraSqlTextBox = new System.Windows.Forms.TextBox();
  this.tabControl.SuspendLayout();
  this.conditionTab.SuspendLayout();
  this.countPanel.SuspendLayout();
  this.descriptionTab.SuspendLayout();
  this.extraSqlTab.SuspendLayout();
  this.SuspendLayout();
  //
  //okButton
  //
  this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
  this.okButton.Location = new System.Drawing.Point(289, 423);
  this.okButton.Name = ResourceStrings.GetString(-1364380963);
  this.okButton.Size = new System.Drawing.Size(160, 38);
  this.okButton.TabIndex = 0;
  this.okButton.Text = ResourceStrings.GetString(-1364378718);
  this.okButton.UseVisualStyleBackColor = true;
  this.okButton.Click += new System.EventHandler(this.OnOkClick);
  //
  //cancelButton
  //
  this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
  this.cancelButton.Location = new System.Drawing.Point(33, 423);
  this.cancelButton.Name = ResourceStrings.GetString(-1364380711);
  this.cancelButton.Size = new System.Drawing.Size(160, 38);
  this.cancelButton.TabIndex = 1;
  this.cancelButton.Text = ResourceStrings.GetString(-1364378704);
  this.cancelButton.UseVisualStyleBackColor = true;
  this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
  //
  //nameTextBox
  //
  this.nameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
  this.nameTextBox.Location = new System.Drawing.Point(103, 6);
  this.nameTextBox.MaxLength = 50;
  this.nameTextBox.Name = ResourceStrings.GetString(-1364379573);
  this.nameTextBox.Size = new System.Drawing.Size(377, 21);
  this.nameTextBox.TabIndex = 2;
  //
  //nameLabel
  //
  this.nameLabel.Location = new System.Drawing.Point(12, 9);
  this.nameLabel.Name = ResourceStrings.GetString(-1364381102);
  this.nameLabel.Size = new System.Drawing.Size(95, 20);
  this.nameLabel.TabIndex = 3;
  this.nameLabel.Text = ResourceStrings.GetString(-1364379545);
  //
  //conditionTextBox
  //
  this.conditionTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
  this.conditionTextBox.Location = new System.Drawing.Point(3, 54);
  this.conditionTextBox.Multiline = true;
  this.conditionTextBox.Name = ResourceStrings.GetString(-1364379532);
  this.conditionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
  this.conditionTextBox.Size = new System.Drawing.Size(454, 153);
  this.conditionTextBox.TabIndex = 5;
  //
  //tabControl
  //
  this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
  this.tabControl.Controls.Add(this.conditionTab);
  this.tabControl.Controls.Add(this.descriptionTab);
  this.tabControl.Controls.Add(this.extraSqlTab);
  this.tabControl.Location = new System.Drawing.Point(12, 44);
  this.tabControl.Name = ResourceStrings.GetString(-1364379645);
  this.tabControl.SelectedIndex = 0;
  this.tabControl.Size = new System.Drawing.Size(468, 364);
  this.tabControl.TabIndex = 8;
  //
  //conditionTab
  //
  this.conditionTab.Controls.Add(this.countPanel);
  this.conditionTab.Controls.Add(this.testEnabledRadio);
  this.conditionTab.Controls.Add(this.noTestRadio);
  this.conditionTab.Controls.Add(this.conditionTextBox);
  this.conditionTab.Location = new System.Drawing.Point(4, 24);
  this.conditionTab.Name = ResourceStrings.GetString(-1364379631);
  this.conditionTab.Padding = new System.Windows.Forms.Padding(3);
  this.conditionTab.Size = new System.Drawing.Size(460, 336);
  this.conditionTab.TabIndex = 0;
  this.conditionTab.Text = ResourceStrings.GetString(-1364379614);
  this.conditionTab.UseVisualStyleBackColor = true;
  //
  //countPanel
  //
  this.countPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
  this.countPanel.Controls.Add(this.customCountTextBox);
  this.countPanel.Controls.Add(this.noRowsRadio);
  this.countPanel.Controls.Add(this.rowsLabel);
  this.countPanel.Controls.Add(this.exactCountRadio);
  this.countPanel.Controls.Add(this.anyRowsRadio);
  this.countPanel.Controls.Add(this.exactCountTextBox);
  this.countPanel.Controls.Add(this.customCountRadio);
  this.countPanel.Location = new System.Drawing.Point(17, 211);
  this.countPanel.Name = ResourceStrings.GetString(-1364379597);
  this.countPanel.Size = new System.Drawing.Size(416, 122);
  this.countPanel.TabIndex = 15;
  //
  //customCountTextBox
  //
  this.customCountTextBox.Location = new System.Drawing.Point(153, 94);
  this.customCountTextBox.MaxLength = 15;
  this.customCountTextBox.Name = ResourceStrings.GetString(-1364379450);
  this.customCountTextBox.Size = new System.Drawing.Size(82, 21);
  this.customCountTextBox.TabIndex = 12;
  this.customCountTextBox.Text = ResourceStrings.GetString(-1364379439);
  this.customCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
  //
  //noRowsRadio
  //
  this.noRowsRadio.Location = new System.Drawing.Point(7, 4);
  this.noRowsRadio.Name = ResourceStrings.GetString(-1364379431);
  this.noRowsRadio.Size = new System.Drawing.Size(190, 25);
  this.noRowsRadio.TabIndex = 9;
  this.noRowsRadio.TabStop = true;
  this.noRowsRadio.Text = ResourceStrings.GetString(-1364379404);
  this.noRowsRadio.UseVisualStyleBackColor = true;
  //
  //rowsLabel
  //
  this.rowsLabel.Location = new System.Drawing.Point(141, 67);
  this.rowsLabel.Name = ResourceStrings.GetString(-1364381066);
  this.rowsLabel.Size = new System.Drawing.Size(56, 20);
  this.rowsLabel.TabIndex = 13;
  this.rowsLabel.Text = ResourceStrings.GetString(-1364379506);
  //
  //exactCountRadio
  //
  this.exactCountRadio.Location = new System.Drawing.Point(7, 65);
  this.exactCountRadio.Name = ResourceStrings.GetString(-1364379501);
  this.exactCountRadio.Size = new System.Drawing.Size(75, 21);
  this.exactCountRadio.TabIndex = 11;
  this.exactCountRadio.TabStop = true;
  this.exactCountRadio.Text = ResourceStrings.GetString(-1364379487);
  this.exactCountRadio.UseVisualStyleBackColor = true;
  //
  //anyRowsRadio
  //
  this.anyRowsRadio.Location = new System.Drawing.Point(7, 34);
  this.anyRowsRadio.Name = ResourceStrings.GetString(-1364379469);
  this.anyRowsRadio.Size = new System.Drawing.Size(190, 24);
  this.anyRowsRadio.TabIndex = 10;
  this.anyRowsRadio.TabStop = true;
  this.anyRowsRadio.Text = ResourceStrings.GetString(-1364379313);
  this.anyRowsRadio.UseVisualStyleBackColor = true;
  //
  //exactCountTextBox
  //
  this.exactCountTextBox.Location = new System.Drawing.Point(81, 65);
  this.exactCountTextBox.MaxLength = 4;
  this.exactCountTextBox.Name = ResourceStrings.GetString(-1364379304);
  this.exactCountTextBox.Size = new System.Drawing.Size(54, 21);
  this.exactCountTextBox.TabIndex = 12;
  this.exactCountTextBox.Text = ResourceStrings.GetString(-1364379439);
  this.exactCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
  //
  //customCountRadio
  //
  this.customCountRadio.Location = new System.Drawing.Point(7, 94);
  this.customCountRadio.Name = ResourceStrings.GetString(-1364379276);
  this.customCountRadio.Size = new System.Drawing.Size(160, 21);
  this.customCountRadio.TabIndex = 8;
  this.customCountRadio.TabStop = true;
  this.customCountRadio.Text = ResourceStrings.GetString(-1364379377);
  this.customCountRadio.UseVisualStyleBackColor = true;
  //
  //testEnabledRadio
  //
  this.testEnabledRadio.Location = new System.Drawing.Point(6, 28);
  this.testEnabledRadio.Name = ResourceStrings.GetString(-1364379357);
  this.testEnabledRadio.Size = new System.Drawing.Size(248, 24);
  this.testEnabledRadio.TabIndex = 7;
  this.testEnabledRadio.TabStop = true;
  this.testEnabledRadio.Text = ResourceStrings.GetString(-1364379340);
  this.testEnabledRadio.UseVisualStyleBackColor = true;
  //
  //noTestRadio
  //
  this.noTestRadio.Location = new System.Drawing.Point(6, 6);
  this.noTestRadio.Name = ResourceStrings.GetString(-1364379198);
  this.noTestRadio.Size = new System.Drawing.Size(247, 24);
  this.noTestRadio.TabIndex = 6;
  this.noTestRadio.TabStop = true;
  this.noTestRadio.Text = ResourceStrings.GetString(-1364379169);
  this.noTestRadio.UseVisualStyleBackColor = true;
  //
  //descriptionTab
  //
  this.descriptionTab.Controls.Add(this.descriptionTextBox);
  this.descriptionTab.Controls.Add(this.descriptionLabel);
  this.descriptionTab.Location = new System.Drawing.Point(4, 22);
  this.descriptionTab.Name = ResourceStrings.GetString(-1364379158);
  this.descriptionTab.Padding = new System.Windows.Forms.Padding(3);
  this.descriptionTab.Size = new System.Drawing.Size(460, 338);
  this.descriptionTab.TabIndex = 1;
  this.descriptionTab.Text = ResourceStrings.GetString(-1364379141);
  this.descriptionTab.UseVisualStyleBackColor = true;
  //
  //descriptionTextBox
  //
  this.descriptionTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
  this.descriptionTextBox.Location = new System.Drawing.Point(3, 37);
  this.descriptionTextBox.Multiline = true;
  this.descriptionTextBox.Name = ResourceStrings.GetString(-1364379251);
  this.descriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
  this.descriptionTextBox.Size = new System.Drawing.Size(454, 293);
  this.descriptionTextBox.TabIndex = 6;
  //
  //descriptionLabel
  //
  this.descriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
  this.descriptionLabel.Location = new System.Drawing.Point(3, 3);
  this.descriptionLabel.Name = ResourceStrings.GetString(-1364380805);
  this.descriptionLabel.Size = new System.Drawing.Size(457, 31);
  this.descriptionLabel.TabIndex = 7;
  this.descriptionLabel.Text = ResourceStrings.GetString(-1364379235);
  this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
  //
  //extraSqlTab
  //
  this.extraSqlTab.Controls.Add(this.extraSqlTextBox);
  this.extraSqlTab.Location = new System.Drawing.Point(4, 22);
  this.extraSqlTab.Name = ResourceStrings.GetString(-1364392365);
  this.extraSqlTab.Padding = new System.Windows.Forms.Padding(3);
  this.extraSqlTab.Size = new System.Drawing.Size(460, 338);
  this.extraSqlTab.TabIndex = 2;
  this.extraSqlTab.Text = ResourceStrings.GetString(-1364392348);
  this.extraSqlTab.UseVisualStyleBackColor = true;
  //
  //extraSqlTextBox
  //
  this.extraSqlTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
  this.extraSqlTextBox.Location = new System.Drawing.Point(3, 3);
  this.extraSqlTextBox.Multiline = true;
  this.extraSqlTextBox.Name = ResourceStrings.GetString(-1364392344);
  this.extraSqlTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
  this.extraSqlTextBox.Size = new System.Drawing.Size(454, 332);
  this.extraSqlTextBox.TabIndex = 0;
  //
  //TestEditForm
  //
  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
  this.ClientSize = new System.Drawing.Size(492, 473);
  this.Controls.Add(this.tabControl);
  this.Controls.Add(this.nameTextBox);
  this.Controls.Add(this.nameLabel);
  this.Controls.Add(this.cancelButton);
  this.Controls.Add(this.okButton);
  this.Font = new System.Drawing.Font(ResourceStrings.GetString(-1364381106), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, (byte)0);
  this.Icon = (System.Drawing.Icon)resources.GetObject(ResourceStrings.GetString(-1364380800));
  this.MaximizeBox = false;
  this.MinimizeBox = false;
  this.MinimumSize = new System.Drawing.Size(500, 500);
  this.Name = ResourceStrings.GetString(-1364392327);
  this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
  this.Text = ResourceStrings.GetString(-1364392426);
  this.tabControl.ResumeLayout(false);
  this.conditionTab.ResumeLayout(false);
  this.conditionTab.PerformLayout();
  this.countPanel.ResumeLayout(false);
  this.countPanel.PerformLayout();
  this.descriptionTab.ResumeLayout(false);
  this.descriptionTab.PerformLayout();
  this.extraSqlTab.ResumeLayout(false);
  this.extraSqlTab.PerformLayout();
  this.ResumeLayout(false);
  this.PerformLayout();
 }
#endregion
}
