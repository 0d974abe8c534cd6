using System;
using System.Windows.Forms;

internal static class Program {
	[STAThread]
	static void Main() {
		Application.EnableVisualStyles();
		if (!LicenseForm.EnsureAccepted(AppPaths.DataSettingsFile))
			return;
		Application.Run(new GraphExplorerForm());
	}
}
