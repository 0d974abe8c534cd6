using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// The about box: the program's name and version.
/// </summary>
internal sealed class AboutForm : RadForm {
	public AboutForm() {
		AssemblyName name = Assembly.GetExecutingAssembly().GetName();
		Text = name.Name;
		FormBorderStyle = FormBorderStyle.FixedDialog;
		StartPosition = FormStartPosition.CenterScreen;
		MaximizeBox = MinimizeBox = false;
		ShowInTaskbar = false;
		ClientSize = new Size(300, 100);
		var okButton = new RadButton() { Text = "OK", DialogResult = DialogResult.OK };
		okButton.SetBounds(213, 64, 75, 26);
		Controls.Add(new RadLabel() { Text = name.Name + " " + name.Version, UseMnemonic = false, Location = new Point(12, 20) });
		Controls.Add(okButton);
		AcceptButton = CancelButton = okButton;
	}
}
