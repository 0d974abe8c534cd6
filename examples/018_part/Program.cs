using System;
using System.Windows.Forms;

/// <summary>
/// Example for 018_part: does the missing main window's part. It opens the import-options dialog
/// for the source file named on the command line and shows the options it returns, and parses an
/// operator code typed in the box, plain ("40412...") or separated ("404-12").
/// </summary>
internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        SharedState.SourcePath = args.Length > 0 ? args[0] : string.Empty;

        var form = new Form { Text = "018_part example", Width = 420, Height = 160 };
        var code = new TextBox { Left = 10, Top = 10, Width = 380 };
        var import = new Button { Left = 10, Top = 40, Width = 180, Text = "Import options..." };
        var parse = new Button { Left = 210, Top = 40, Width = 180, Text = "Parse code" };
        var result = new Label { Left = 10, Top = 75, Width = 380, Height = 40 };
        import.Click += (s, e) =>
        {
            using (var dialog = new ImportDialog())
            {
                if (dialog.ShowDialog(form) == DialogResult.OK)
                {
                    var options = (ImportOptions)dialog.Tag;
                    result.Text = $"limit {options.LimitIndex}, prefix {options.PrefixIndex}, column name {options.ColumnNameIndex}, {options.Workbook.Worksheets.Count} sheet(s)";
                }
            }
        };
        parse.Click += (s, e) =>
        {
            bool parsed = ProductCode.TryParse(code.Text, out ProductCode value, out int start) || ProductCode.TryParseSeparated(code.Text, out value);
            result.Text = parsed ? $"{value.Major} {value.Minor} {value.Revision} {value.Build} (next character {start})" : "not an operator code";
        };
        form.Controls.AddRange(new Control[] { code, import, parse, result });
        Application.Run(form);
    }
}
