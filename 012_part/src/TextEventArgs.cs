using System;

//*************************************************************************
//  Class: TextEventArgs
//
/// <summary>
/// Event arguments carrying a message.
/// </summary>
//*************************************************************************

internal sealed class TextEventArgs : EventArgs
{
	//*************************************************************
	//  Field: Message
	//
	/// <summary>
	/// The message.
	/// </summary>
	//*************************************************************

	public readonly String Message;

	//*************************************************************
	//  Constructor: TextEventArgs()
	//
	/// <summary>
	/// Initializes a new instance of the TextEventArgs class.
	/// </summary>
	///
	/// <param name="strMessage">
	/// The message.
	/// </param>
	//*************************************************************

	public TextEventArgs(String strMessage)
	{
		// The message is stored as passed, null included.
		Message = strMessage;
	}
}
