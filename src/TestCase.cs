 /// <summary>
 /// One check: its name, query, fix script, description, expected-result settings, run status and
 /// change flag.
 /// </summary>
 public sealed class TestCase
 {
  public string TestName;
  public string Description;
  public string FixSql;
  public string Query;
  public string ErrorMessage = string.Empty;
  public CheckStatus Status;
  public bool IsChanged;
  public bool AlwaysRuns;
  public int ExpectedRows;
  public int ExpectedValue;
 }
