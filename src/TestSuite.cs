/*
 * Holds a named list of checks, loads and saves them as XML, and runs them against a database.
 * LoadTests derives the suite name from the file name and reads each check; SaveTests writes them
 * to a file named from the suite name and clears the change flags. RunTests and RunTest open a
 * DatabaseSession, pass the chosen checks to RunTestCore and dispose the session afterwards.
 * RunTestCore either evaluates a check's query or runs its fix script, and reports status to
 * progress handlers. Checks are found by name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

using System.Windows.Forms;
using MySqlConnector;


 public sealed class TestSuite
 {
  /// <summary>
  /// Set by MarkChanged for changes to the list itself; cleared only by SaveTests.
  /// </summary>
  private bool suiteChanged;
  private string filePath;
  /// <summary>
  /// Exists only during RunTests or RunTest; RunTestCore depends on it being set.
  /// </summary>
  private DatabaseSession session;
  public string suiteName;
  public List<TestCase> Tests;
  /// <summary>
  /// The combined delegate of all registered handlers; null when none are registered.
  /// </summary>
  private ReportHandler progressHandlers;

   public TestSuite()
 {

  this.filePath = string.Empty;
  this.suiteChanged = false;
  this.suiteName = string.Empty;
  this.Tests = new List<TestCase>();
 }

 /// <summary>
 /// Synchronized locks on the instance, so concurrent adds and removes cannot overwrite each
 /// other's combined delegate.
 /// </summary>
 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
 public void AddProgressHandler(ReportHandler handler)
 {
  this.progressHandlers = (ReportHandler)System.Delegate.Combine(this.progressHandlers, handler);
 }

 [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
 public void RemoveProgressHandler(ReportHandler handler)
 {
  this.progressHandlers = (ReportHandler)System.Delegate.Remove(this.progressHandlers, handler);
 }

 public bool HasChanges()
 {
  // A change to the suite itself, such as a removed check, counts here too; SaveTests clears it
  // with the checks' own flags.
  if (this.suiteChanged)
  {
   return true;
  }
  foreach (TestCase test in this.Tests)
  {
   if (test.IsChanged)
   {
    return true;
   }
  }
  return false;
 }

 public void MarkChanged()
 {
  this.suiteChanged = true;
 }

 /// <summary>
 /// Example: a file name My_Checks.abc gives the suite name "My Checks". The name is the text after
 /// the last separator, cut at the first dot, with underscores turned into spaces. A name with no
 /// dot makes IndexOf return -1 and Substring throw. Loaded checks are appended to any already in
 /// Tests.
 /// </summary>
 public void LoadTests(string path)
 {
  this.filePath = path;
  this.suiteName = path.Substring(path.LastIndexOf(Path.DirectorySeparatorChar) + 1);
  this.suiteName = this.suiteName.Substring(0, this.suiteName.IndexOf('.')).Replace('_', ' ');
  if (!File.Exists(this.filePath))
  {
   throw new FileNotFoundException(ResourceStrings.GetString(-1364392396));
  }
  XmlDocument document = new XmlDocument();
  // With no resolver, external references in the file are not fetched while loading.
  document.XmlResolver = null;
  document.Load(this.filePath);
  XmlNodeList nodes = document.SelectNodes(ResourceStrings.GetString(-1364392212));
  foreach (XmlNode node in nodes)
  {
   TestCase test = new TestCase();
   // The name attribute and the three child elements are required. A missing one causes a null
   // reference and stops the load partway, with the earlier checks already added.
   test.TestName = node.Attributes[ResourceStrings.GetString(-1364392316)].Value;
   test.FixSql = node.SelectSingleNode(ResourceStrings.GetString(-1364392311)).InnerText.Trim();
   test.Query = node.SelectSingleNode(ResourceStrings.GetString(-1364392289)).InnerText.Trim();
   test.Description = node.SelectSingleNode(ResourceStrings.GetString(-1364392284)).InnerText.Trim();
   test.Status = CheckStatus.NotTested;
   // The three optional attributes keep the defaults false, 0 and 0 when absent; values that fail
   // to parse also become false or 0.
   XmlAttribute attribute = node.Attributes[ResourceStrings.GetString(-1364392280)];
   if (attribute != null)
   {
    test.AlwaysRuns = ValueConverter.ToBoolean(attribute.Value);
   }
   attribute = node.Attributes[ResourceStrings.GetString(-1364392264)];
   if (attribute != null)
   {
    test.ExpectedRows = ValueConverter.ToInt32(attribute.Value);
   }
   attribute = node.Attributes[ResourceStrings.GetString(-1364392105)];
   if (attribute != null)
   {
    test.ExpectedValue = ValueConverter.ToInt32(attribute.Value);
   }
   // Freshly loaded checks count as unchanged.
   test.IsChanged = false;
   this.Tests.Add(test);
  }
 }

 public bool SaveTests()
 {
  // The path is rebuilt from the suite name with spaces turned back into underscores. It has no
  // directory part, so it resolves against the process's current directory.
  this.filePath = this.suiteName.Replace(' ', '_') + ResourceStrings.GetString(-1364392091);
  // An existing file is overwritten only after the user confirms. Cancel returns false and leaves
  // every change flag set.
  if (File.Exists(this.filePath) && MessageBox.Show(ResourceStrings.GetString(-1364392074), ResourceStrings.GetString(-1364392176), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
  {
   return false;
  }
  XmlDocument document = new XmlDocument();
  XmlNode root = document.CreateElement(ResourceStrings.GetString(-1364392146));
  foreach (TestCase test in this.Tests)
  {
   XmlElement element = document.CreateElement(ResourceStrings.GetString(-1364392130));
   element.SetAttribute(ResourceStrings.GetString(-1364392316), test.TestName);
   element.SetAttribute(ResourceStrings.GetString(-1364392280), test.AlwaysRuns.ToString());
   element.SetAttribute(ResourceStrings.GetString(-1364392264), test.ExpectedRows.ToString());
   element.SetAttribute(ResourceStrings.GetString(-1364392105), test.ExpectedValue.ToString());
   XmlNode fixNode = document.CreateNode(ResourceStrings.GetString(-1364391999), ResourceStrings.GetString(-1364392311), string.Empty);
   // Each text child is wrapped in newlines; LoadTests trims inner text, which removes the leading
   // newline again on reload.
   fixNode.InnerText = Environment.NewLine + test.FixSql + Environment.NewLine + ResourceStrings.GetString(-1364391981);
   element.AppendChild(fixNode);
   XmlNode queryNode = document.CreateNode(ResourceStrings.GetString(-1364391999), ResourceStrings.GetString(-1364392289), string.Empty);
   queryNode.InnerText = Environment.NewLine + test.Query + Environment.NewLine + ResourceStrings.GetString(-1364391981);
   element.AppendChild(queryNode);
   XmlNode descriptionNode = document.CreateNode(ResourceStrings.GetString(-1364391999), ResourceStrings.GetString(-1364392284), string.Empty);
   descriptionNode.InnerText = Environment.NewLine + test.Description + Environment.NewLine + ResourceStrings.GetString(-1364391981);
   element.AppendChild(descriptionNode);
   root.AppendChild(element);
   // Each check's flag is cleared as it is written; the suite flag is cleared after the save.
   test.IsChanged = false;
  }
  document.AppendChild(root);
  document.Save(this.filePath);
  this.suiteChanged = false;
  return true;
 }

 public bool ContainsTest(string name)
 {
  foreach (TestCase test in this.Tests)
  {
   if (test.TestName == name)
   {
    return true;
   }
  }
  return false;
 }

 public int IndexOfTest(string name)
 {
  for (int index = 0; index < this.Tests.Count; index++)
  {
   if (this.Tests[index].TestName == name)
   {
    return index;
   }
  }
  return -1;
 }

 /// <summary>
 /// With testOnly true, every check is evaluated. Otherwise only checks whose status is
 /// TestedMissing or AlwaysRuns get their fix script run.
 /// </summary>
 public void RunTests(bool testOnly, ConnectionSettings settings)
 {
  this.session = new DatabaseSession(settings);
  bool anyRun = false;
  try
  {
   foreach (TestCase test in this.Tests)
   {
    if ((testOnly || test.Status == CheckStatus.TestedMissing) || test.Status == CheckStatus.AlwaysRuns)
    {
     anyRun = true;
     this.RunTestCore(testOnly, test.TestName);
    }
   }
  }
  finally
  {
   // This runs in finally. When no check was selected, the message's second line depends on
   // whether the list is empty, and the session is disposed either way.
   if (!anyRun)
   {
    string reason = (this.Tests.Count == 0 ? ResourceStrings.GetString(-1364392055) : ResourceStrings.GetString(-1364391973));
    MessageBox.Show(ResourceStrings.GetString(-1364392015) + Environment.NewLine + reason);
   }
   this.session.Dispose();
   this.session = null;
  }
 }

 /// <summary>
 /// Runs one named check in its own session and returns its new status. An unknown name makes
 /// IndexOfTest return -1, and the indexing then throws.
 /// </summary>
 public CheckStatus RunTest(bool testOnly, ConnectionSettings settings, string testName)
 {
  this.session = new DatabaseSession(settings);
  try
  {
   this.RunTestCore(testOnly, testName);
  }
  finally
  {
   this.session.Dispose();
   this.session = null;
  }
  return this.Tests[this.IndexOfTest(testName)].Status;
 }

 /// <summary>
 /// Handlers hear the running status first and the final status last. The last report is in
 /// finally, so it fires even when the work throws.
 /// </summary>
 private void RunTestCore(bool testOnly, string testName)
 {
  int index = this.IndexOfTest(testName);
  if (testOnly)
  {
   this.Tests[index].Status = CheckStatus.RunningTest;
   this.progressHandlers?.Invoke(this, new ResultEventArgs(testName, this.Tests[index].Status));
   try
   {
    // AlwaysRuns checks skip their query and take that status, so the next fix run always includes
    // them.
    if (this.Tests[index].AlwaysRuns)
    {
     this.Tests[index].Status = CheckStatus.AlwaysRuns;
     return ;
    }
    // The status starts as TestedOk and becomes TestedMissing when the expectation matches, and a
    // match is what makes RunTests run the fix.
    this.Tests[index].Status = CheckStatus.TestedOk;
    // -2 compares one returned value with ExpectedValue; for example, a result of 3 with
    // ExpectedValue 3 gives TestedMissing. -1 matches any non-empty result, other values need an
    // exact row count (0 means an empty result), and -3 never equals a count.
    if (this.Tests[index].ExpectedRows == -2)
    {
     int value = ValueConverter.ToInt32(this.session.QueryValue(this.Tests[index].Query));
     if (value == this.Tests[index].ExpectedValue)
     {
      this.Tests[index].Status = CheckStatus.TestedMissing;
     }
    }
    else
    {
     int rowCount = this.session.QueryTable(this.Tests[index].Query).Rows.Count;
     if (this.Tests[index].ExpectedRows == -1 && rowCount > 0)
     {
      this.Tests[index].Status = CheckStatus.TestedMissing;
     }
     else if (rowCount == this.Tests[index].ExpectedRows)
     {
      this.Tests[index].Status = CheckStatus.TestedMissing;
     }
    }
   }
   catch (MySqlException ex)
   {
    this.Tests[index].Status = CheckStatus.Problem;
    this.Tests[index].ErrorMessage = ex.Message;
   }
   finally
   {
    this.progressHandlers?.Invoke(this, new ResultEventArgs(testName, this.Tests[index].Status));
   }
   return ;
  }
  // Fix mode runs FixSql and ends as Fixed, or as Problem with the error text.
  this.Tests[index].Status = CheckStatus.RunningFix;
  this.progressHandlers?.Invoke(this, new ResultEventArgs(testName, this.Tests[index].Status));
  try
  {
   this.session.RunScript(this.Tests[index].FixSql);
   this.Tests[index].Status = CheckStatus.Fixed;
  }
  catch (MySqlException ex)
  {
   this.Tests[index].Status = CheckStatus.Problem;
   this.Tests[index].ErrorMessage = ex.Message;
  }
  finally
  {
   this.progressHandlers?.Invoke(this, new ResultEventArgs(testName, this.Tests[index].Status));
  }
 }
}
