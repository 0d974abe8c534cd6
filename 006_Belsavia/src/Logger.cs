using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// The application's title, culture and message boxes: warnings and notices are shown over the
/// attached main window, under the application's name; Log writes a line to the error output.
/// </summary>
internal static class Logger
{
	public static CultureInfo MyCulture = new CultureInfo("en-US");

	private static string applicationName = string.Empty;
	private static Form owner;

	/// <summary>
	/// The attached window while it is open; message boxes of a closed window's jobs have no owner.
	/// </summary>
	private static Form Owner => owner != null && !owner.IsDisposed ? owner : null;

	public static void SetApplicationName(string name)
	{
		applicationName = name;
	}

	/// <summary>
	/// A fixed culture keeps number and date formats the same whatever the machine's settings.
	/// </summary>
	public static void Start()
	{
		Thread.CurrentThread.CurrentCulture = MyCulture;
		Thread.CurrentThread.CurrentUICulture = MyCulture;
	}

	public static void AttachTo(Form form)
	{
		owner = form;
	}

	public static void ShowWarning(string message)
	{
		MessageBox.Show(Owner, message, applicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}

	public static void ShowDialog(string message)
	{
		MessageBox.Show(Owner, message, applicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	public static void Log(string message)
	{
		Console.Error.WriteLine(applicationName + ": " + message);
	}
}
