using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The dialog's jobs as its caller joins them, and the operator-code rules. Choosing a file stops
/// at its hidden file filter, so the check behind the file dialog (CheckSDR) runs on files made here.
/// </summary>
public class JobTests : IDisposable
{
    const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

    // The seven expected column-name prefixes, as the hidden-string stand-in gives them.
    static readonly int[] Prefixes = { 1935831201, 1935825838, 1935811069, 1935827721, 1935811051, 1935810966, 1935810951 };

    readonly ImportDialog dialog = new ImportDialog();
    readonly string folder = Path.Combine(Path.GetTempPath(), "018-" + Guid.NewGuid().ToString("N"));

    public JobTests()
    {
        Directory.CreateDirectory(folder);
        SharedState.SourcePath = "source.xlsx";
        dialog.Show();
        Application.DoEvents();
    }

    public void Dispose()
    {
        dialog.Dispose();
        Directory.Delete(folder, true);
    }

    T Get<T>(string name) => (T)typeof(ImportDialog).GetField(name, Flags).GetValue(dialog);

    object Call(string name, params object[] args)
    {
        try { return typeof(ImportDialog).GetMethod(name, Flags).Invoke(dialog, args); }
        catch (TargetInvocationException ex) { throw ex.InnerException; }
    }

    string Workbook(string name, params string[] headers)
    {
        var workbook = new ExcelFile();
        var sheet = workbook.Worksheets.Add("Sheet1");
        for (int c = 0; c < headers.Length; c++)
            sheet.Cells[0, c].Value = headers[c];
        sheet.Cells[1, 0].Value = "row";
        var path = Path.Combine(folder, name);
        workbook.Save(path);
        return path;
    }

    bool Check(string path, out string message)
    {
        var args = new object[] { path, null };
        var valid = (bool)Call("CheckSDR", args);
        message = (string)args[1];
        return valid;
    }

    [Fact]
    public void ChooseTheWorkbook_StopsAtTheHiddenFilterAndChecksTheColumnsBehindIt()
    {
        Assert.Throws<ArgumentException>(() => Call("bt_Open_Click", this, EventArgs.Empty));

        var headers = Array.ConvertAll(Prefixes, p => p + " name");
        Assert.True(Check(Workbook("good.xlsx", headers), out var message));
        Assert.Equal("", message);
        Assert.Equal("row", Get<ExcelFile>("workbook").Worksheets[0].Cells[1, 0].Value);

        // A column out of place, or too few columns, is refused, but the workbook is kept.
        var swapped = (string[])headers.Clone();
        swapped[0] = headers[1];
        Assert.False(Check(Workbook("swapped.xlsx", swapped), out message));
        Assert.Equal("1935810993", message);
        Assert.NotNull(Get<ExcelFile>("workbook"));
        Assert.False(Check(Workbook("short.xlsx", "a", "b"), out message));
        Assert.Equal("1935810993", message);

        // A file that is not a zip package is not XLSX.
        var text = Path.Combine(folder, "plain.xlsx");
        File.WriteAllText(text, "a,b");
        Assert.False(Check(text, out message));
        Assert.Equal("1935810932", message);
    }

    [Fact]
    public void ConfirmTheOptions_ReturnsThemInTag()
    {
        Assert.Equal("source.xlsx", Get<RadTextBox>("tb_File").Text);
        Assert.Equal(4, Get<RadDropDownList>("cb_Limit").Items.Count);
        Check(Workbook("good.xlsx", Array.ConvertAll(Prefixes, p => p.ToString())), out _);
        Get<RadDropDownList>("cb_Limit").SelectedIndex = 2;

        Call("bt_OK_Click", this, EventArgs.Empty);

        var options = (ImportOptions)dialog.Tag;
        Assert.Equal(DialogResult.OK, dialog.DialogResult);
        Assert.Same(Get<ExcelFile>("workbook"), options.Workbook);
        Assert.Equal(new[] { 2, 0, 0 }, new[] { options.LimitIndex, options.PrefixIndex, options.ColumnNameIndex });
    }

    [Fact]
    public void ParseAnOperatorCode_TakesTwoOrForFourHundredFiveThreeDigits()
    {
        // The codes come from operators.txt beside the program.
        Assert.True(ProductCode.TryParse("4041098765", out var code, out int start));
        Assert.Equal(new[] { 404, 10, 5 }, new[] { code.Major, code.Minor, start });
        Assert.True(ProductCode.TryParse("4058541234", out code, out start));
        Assert.Equal(new[] { 405, 854, 6 }, new[] { code.Major, code.Minor, start });
        Assert.True(ProductCode.TryParseSeparated("404_45-x", out code));
        Assert.Equal(45, code.Minor);

        // Other country codes, unknown pairs, short or non-digit text are refused.
        Assert.False(ProductCode.TryParse("4031098765", out code));
        Assert.False(ProductCode.TryParse("4041398765", out code));
        Assert.False(ProductCode.TryParse("4041", out code));
        Assert.False(ProductCode.TryParse("4x41098765", out code));
        Assert.False(ProductCode.TryParseSeparated("404-1a", out code));
        Assert.Null(code);
    }

    [Fact]
    public void ConfirmAnOperatorChoice_NeedsAPrefixAndItsColumnTogether()
    {
        var prefix = Get<RadDropDownList>("cb_Prefix");
        Assert.Equal(new[] { "", "404-10" }, new[] { prefix.Items[0].Text, prefix.Items[1].Text });
        Assert.Equal("1935831201", Get<RadDropDownList>("cb_ColName").Items[1].Text);
        prefix.SelectedIndex = 1;

        string shown = null;
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (box == null) return;
            shown = box.Controls.OfType<Label>().First().Text;
            box.DialogResult = DialogResult.OK;
            timer.Dispose();
        };
        timer.Start();
        Call("bt_OK_Click", this, EventArgs.Empty);
        Assert.Equal("1935810664", shown);
        Assert.Null(dialog.Tag);

        Get<RadDropDownList>("cb_ColName").SelectedIndex = 1;
        Call("bt_OK_Click", this, EventArgs.Empty);
        Assert.Equal(DialogResult.OK, dialog.DialogResult);
        Assert.Equal(new[] { 1, 1 }, new[] { ((ImportOptions)dialog.Tag).PrefixIndex, ((ImportOptions)dialog.Tag).ColumnNameIndex });
    }
}
