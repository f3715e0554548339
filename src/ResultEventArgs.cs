using System;

/// <summary>
/// Event arguments carrying a message for the user and a status value.
/// </summary>
public sealed class ResultEventArgs : EventArgs
{
	/// <value>Status associated with the message.</value>
	public CheckStatus	Payload;

	/// <value>Message to display to the User</value>
	public string		Message	= string.Empty;

	/// <summary>
	/// Message is replaced by msg even when msg is null, so the empty default is lost.
	/// </summary>
	public ResultEventArgs( string msg, CheckStatus status )
	{
		Message = msg;
		Payload	= status;
	}
}
