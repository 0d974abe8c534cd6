using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// The about box: the program's name and version.
/// </summary>
internal sealed class AboutForm : RadForm
{
	public AboutForm()
	{
		var name = Assembly.GetExecutingAssembly().GetName();
		Text = "About";
		FormBorderStyle = FormBorderStyle.FixedDialog;
		StartPosition = FormStartPosition.CenterParent;
		MaximizeBox = MinimizeBox = false;
		ClientSize = new Size(300, 100);
		var okButton = new RadButton() { Text = "OK", DialogResult = DialogResult.OK };
		okButton.SetBounds(213, 64, 75, 24);
		Controls.Add(new RadLabel() { Text = name.Name + " " + name.Version, Location = new Point(12, 20), UseMnemonic = false });
		Controls.Add(okButton);
		AcceptButton = CancelButton = okButton;
	}
}
