 /// <summary>
 /// Holds database connection fields; ToConnectionString formats only Server and DatabaseName into
 /// a resource-supplied pattern.
 /// </summary>
 public sealed class ConnectionSettings
 {
  public DatabaseKind Database;
  public string Server;
  public string DatabaseName;
  public string User;
  public string Password;

 public string ToConnectionString( )
 {
  return string.Format(ResourceStrings.GetString(-1364392870), this.Server, this.DatabaseName);
 }
}
