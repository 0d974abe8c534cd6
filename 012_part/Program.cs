using System;
using System.Windows.Forms;

internal static class Program {
	[STAThread]
	static void Main() {
		Application.EnableVisualStyles();
		Application.Run(new GraphExplorerForm());
	}
}
