/// <summary>
/// Handler signature taking a sender object and ResultEventArgs, returning nothing.
/// </summary>
public delegate void ReportHandler(object sender, ResultEventArgs e);
