using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Example of the 017 library part: a plain window whose buttons do what the missing main
/// program would do with the part's forms and pickers.
/// </summary>
internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.Run(new ExampleForm());
    }
}

internal sealed class ExampleForm : Form
{
    public ExampleForm()
    {
        Text = "017 example";
        ClientSize = new Size(260, 170);
        AddButton("Edit vehicle makes", 10, (s, e) =>
        {
            using (var form = new ItemsGridForm())
                form.ShowDialog(this);
        });
        AddButton("Licence document", 50, (s, e) =>
        {
            var accepted = PdfDocumentDialog.ShowIfNotAccepted(Path.Combine(Application.StartupPath, "licence.ini"));
            MessageBox.Show(this, accepted ? "Accepted" : "Declined");
        });
        AddButton("Pick a data set", 90, (s, e) =>
        {
            if (DataSetImporter.TryPickFile(out var path))
                MessageBox.Show(this, path);
        });
        // The key column is the third of the seven expected columns, the one whose keys the
        // importer shortens before grouping.
        AddButton("Load data sets", 130, (s, e) =>
        {
            if (DataSetImporter.TryLoadRecords(oo.dav(-2043348610), out List<ImportRecord> records, out var total))
                MessageBox.Show(this, records.Count + " data sets, " + total + " keys");
        });
    }

    private void AddButton(string text, int top, EventHandler click)
    {
        var button = new Button { Text = text, Location = new Point(10, top), Size = new Size(240, 30) };
        button.Click += click;
        Controls.Add(button);
    }
}
