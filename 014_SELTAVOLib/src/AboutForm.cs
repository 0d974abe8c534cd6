using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>The about box: the program's title and version from its assembly attributes.</summary>
internal sealed class AboutForm : RadForm
{
    public AboutForm()
    {
        Assembly assembly = Assembly.GetExecutingAssembly();
        AssemblyName name = assembly.GetName();
        Text = DialogHelper.caption;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = MinimizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new System.Drawing.Size(300, 110);
        var ok = new RadButton { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(210, 75), Size = new System.Drawing.Size(75, 24) };
        Controls.Add(new RadLabel { Text = name.Name, Location = new System.Drawing.Point(15, 15), AutoSize = true });
        Controls.Add(new RadLabel { Text = name.Version.ToString(), Location = new System.Drawing.Point(15, 40), AutoSize = true });
        Controls.Add(ok);
        AcceptButton = ok;
    }
}
