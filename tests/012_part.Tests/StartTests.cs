using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The program's start, run through Program.Main: the terms window comes before the main window, once
/// per version. The acceptance is kept in AppPaths.DataSettingsFile, pointed here at a temporary file,
/// so that no run leaves one beside the test runner.
/// </summary>
public class StartTests : IDisposable {
	readonly string settings = Path.Combine(Path.GetTempPath(), "012-" + Guid.NewGuid().ToString("N") + ".ini");
	readonly string saved = AppPaths.DataSettingsFile;

	public StartTests() => AppPaths.DataSettingsFile = settings;

	public void Dispose() {
		AppPaths.DataSettingsFile = saved;
		File.Delete(settings);
	}

	/// <summary>
	/// Starts the program; answers the terms window with the named button and closes the main window
	/// once it shows. Returns the windows that showed, in order.
	/// </summary>
	static string[] Start(string termsButton) {
		var seen = Application.OpenForms.Cast<Form>().ToList();
		var shown = new List<string>();
		var timer = new Timer() { Interval = 100 };
		timer.Tick += (s, e) => {
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !seen.Contains(f)).ToList()) {
				seen.Add(form);
				shown.Add(form.GetType().Name);
				if (form is LicenseForm) Ui.Field<RadButton>(form, termsButton).PerformClick();
				else form.Close();
			}
		};
		timer.Start();
		typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
		timer.Dispose();
		return shown.ToArray();
	}

	[Fact]
	public void TermsWindowComesBeforeTheMainWindowOncePerVersion() {
		Assert.Equal(new[] { "LicenseForm" }, Start("btnCancel"));
		Assert.False(File.Exists(settings));
		Assert.Equal(new[] { "LicenseForm", "GraphExplorerForm" }, Start("btnOK"));
		Assert.Equal(AppVersion.GetCurrent(), SharpConfig.Configuration.LoadFromFile(settings)["1064367470"]["1064367477"].StringValue);
		Assert.Equal(new[] { "GraphExplorerForm" }, Start("btnOK"));
	}
}
