using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Example for 010_part: the case manager's main window is not in the repository, so this form
/// stands for it (CaseManagerWindow: the "search all cases" box and the current case) and opens the folder's
/// dialogs. A case is opened from its settings file (section Copy, CopyFile entries).
/// </summary>
internal sealed class ExampleForm : CaseManagerWindow
{
    private readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 40 };
    private readonly TextBox conditions = new TextBox { Width = 300 };
    private readonly GroupConfigStore groups = new GroupConfigStore();

    private ExampleForm()
    {
        Text = "010_part example";
        Width = 720;
        Height = 260;
        SearchAllCheckBox.Text = "Search all cases";
        var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
        Add(panel, "Pick items...", PickItems);
        Add(panel, "Open case...", OpenCase);
        Add(panel, "Copy case files...", () => Show(new ExportForm()));
        Add(panel, "Export time range...", () => WithCase(() => Show(new ExportRangeForm(CurrentCase))));
        Add(panel, "Case name...", () => WithCase(() => status.Text = Show(new FileNameDialog(CurrentCase.Config)) as string ?? status.Text));
        Add(panel, "Load groups...", () => WithCase(() => status.Text = Pick(new OpenFileDialog(), path => groups.LoadGroups(path, CurrentCase.Databases) + ": " + groups.Groups.Count + " groups")));
        Add(panel, "Save groups...", () => status.Text = Pick(new SaveFileDialog(), path => { groups.SaveGroups(path); return "Saved"; }));
        Add(panel, "Catalogues", () => status.Text = EntryCatalog.Entries.Count + " entries, " + LookupCache.Entries.Count + " lookups");
        Add(panel, "Fail", () => throw new InvalidOperationException("A test failure"));
        panel.Controls.Add(SearchAllCheckBox);
        panel.Controls.Add(conditions);
        Add(panel, "Search", Search);
        Controls.Add(panel);
        Controls.Add(status);
    }

    private static void Add(Control panel, string text, Action click)
    {
        var button = new Button { Text = text, AutoSize = true };
        button.Click += (s, e) => click();
        panel.Controls.Add(button);
    }

    private void WithCase(Action use)
    {
        if (CurrentCase == null)
            status.Text = "Open a case first";
        else
            use();
    }

    private static object Show(Form dialog)
    {
        using (dialog)
            return dialog.ShowDialog() == DialogResult.OK ? dialog.Tag : null;
    }

    private static string Pick(FileDialog dialog, Func<string, string> use)
    {
        using (dialog)
            return dialog.ShowDialog() == DialogResult.OK ? use(dialog.FileName) : null;
    }

    private void PickItems()
    {
        var picked = Show(new CheckedListDialog("Pick", new List<string> { "first", "second", "third" })) as int[];
        if (picked != null)
            status.Text = "Picked " + string.Join(", ", picked);
    }

    private void OpenCase()
    {
        status.Text = Pick(new OpenFileDialog { Filter = "Case settings|*.ini" }, path =>
        {
            if (!ConfigLoader.TryLoad(path, out ConfigLoader loader))
                return "Not a case settings file";
            CurrentCase = new SqliteDatabaseSet(Path.GetFileName(loader.FolderPath), loader);
            PageCatalog.DatabaseSets.Add(CurrentCase);
            return CurrentCase.Name + ": " + loader.FileNames.Count + " files, " + CurrentCase.Databases.Count + " opened";
        }) ?? status.Text;
    }

    private void Search()
    {
        var items = conditions.Text.Split(';').Select(c => new SearchCondition { Condition = c }).ToList();
        int cases = QueryRunner.QueryResults(items, out DataTable found);
        status.Text = found == null ? "Nothing to search for" : cases + " cases, " + found.Rows.Count + " records";
    }

    [STAThread]
    private static void Main()
    {
        GlobalExceptionHandler.Install();
        Application.EnableVisualStyles();
        Application.Run(new ExampleForm());
    }
}
