using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The dialogs and helpers as the example (standing for the lost main window) joins them, on case
/// folders made here. Modal dialogs are answered by a timer.
/// </summary>
public class JobTests : IDisposable
{
    const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    readonly string folder = Path.Combine(Path.GetTempPath(), "010-" + Guid.NewGuid().ToString("N"));
    readonly List<string> messages = new List<string>();
    readonly Timer timer = new Timer { Interval = 50 };
    Func<Form, bool> answer = form => false;

    public JobTests()
    {
        Directory.CreateDirectory(folder);
        PageCatalog.DatabaseSets.Clear();
        timer.Tick += (s, e) =>
        {
            var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null || answer(dialog)) return;
            var text = dialog.Controls.OfType<Label>().FirstOrDefault()?.Text ?? dialog.GetType().GetField("msgbox_text", Flags)?.GetValue(dialog) as string;
            messages.Add(text);
            dialog.DialogResult = DialogResult.OK;
        };
        timer.Start();
    }

    public void Dispose()
    {
        timer.Dispose();
        Directory.Delete(folder, true);
    }

    static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, Flags).GetValue(owner);

    static object Call(object owner, string name, params object[] args)
    {
        try { return ((owner as Type) ?? owner.GetType()).GetMethod(name, Flags).Invoke(owner is Type ? null : owner, args); }
        catch (TargetInvocationException ex) { throw ex.InnerException; }
    }

    static void Wait(Func<bool> done)
    {
        for (int i = 0; i < 200 && !done(); i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        Assert.True(done());
    }

    /// <summary>A case folder: a settings file listing the files, which are made too.</summary>
    SqliteDatabaseSet Case(string name, params string[] files)
    {
        var path = Path.Combine(folder, name);
        Directory.CreateDirectory(path);
        foreach (var file in files)
            File.WriteAllText(Path.Combine(path, file), file);
        File.WriteAllLines(Path.Combine(path, "case.ini"), new[] { "[Settings]", "Version = 11", "Value = 2403", "[Copy]" }.Concat(files.Select(f => "CopyFile = " + f)));
        Assert.True(ConfigLoader.TryLoad(Path.Combine(path, "case.ini"), out var loader));
        var set = new SqliteDatabaseSet(name, loader);
        PageCatalog.DatabaseSets.Add(set);
        return set;
    }

    /// <summary>A time-based case file (kind 1) with one record a minute from 10:00.</summary>
    MediaFile TimeFile(string path, int records)
    {
        File.Delete(path);
        using (var connection = new SQLiteConnection("Data Source=" + path))
        {
            connection.Open();
            new SQLiteCommand($"PRAGMA user_version = 1; CREATE TABLE \"{MediaFile.RecordsTable}\" (Key TEXT, \"{MediaFile.TimeColumn}\" DATETIME)", connection).ExecuteNonQuery();
            for (int i = 0; i < records; i++)
            {
                var insert = new SQLiteCommand($"INSERT INTO \"{MediaFile.RecordsTable}\" VALUES ('k{i % 2}', @time)", connection);
                insert.Parameters.AddWithValue("@time", new DateTime(2024, 5, 1, 10, i, 0));
                insert.ExecuteNonQuery();
            }
        }
        Assert.True(MediaFile.TryOpen(path, out var file, (OpenOptions)320 | OpenOptions.ReadTimes, false, MediaFile.RecordsTable));
        return file;
    }

    [Fact]
    public void CopyCaseFiles_CopiesTheCheckedFilesWithUniqueNamesAndListsThem()
    {
        Case("one", "a.db", "b.db");
        Case("two", "a.db");
        var target = Path.Combine(folder, "target");
        Directory.CreateDirectory(target);
        using (var form = new ExportForm())
        {
            form.Show();
            var tree = Get<RadTreeView>(form, "filesTreeView");
            Assert.Equal(new[] { "a.db", "b.db", "a.db" }, tree.Nodes.SelectMany(n => n.Nodes).Select(n => n.Text));
            foreach (var node in tree.Nodes.SelectMany(n => n.Nodes).ToList())
                node.Checked = true;
            Call(form, "OnAddClick", form, EventArgs.Empty);
            var selection = Get<RadCheckedListBox>(form, "selectionListBox");
            Assert.Equal(new[] { "a.db", "b.db", "a (1).db" }, selection.Items.Select(i => i.Text));
            Assert.True(Get<RadButton>(form, "okButton").Enabled);

            answer = dialog =>
            {
                var owner = dialog.GetType().GetField("owner", Flags)?.GetValue(dialog) as FolderBrowserDialog;
                if (owner == null) return false;
                owner.SelectedPath = target;
                typeof(FolderBrowserDialog).GetMethod("OnClickOKButton", Flags).Invoke(owner, new object[] { null, EventArgs.Empty });
                return true;
            };
            Call(form, "OnOkClick", form, EventArgs.Empty);
        }
        Assert.Equal(new[] { "a (1).db", "a.db", "b.db" }, Directory.GetFiles(target, "*.db").Select(Path.GetFileName).OrderBy(n => n));
        Assert.Equal("a.db", File.ReadAllText(Path.Combine(target, "a (1).db")));
        var settings = SharpConfig.Configuration.LoadFromFile(Directory.GetFiles(target, "*.ini").Single());
        Assert.Equal(new[] { "a.db", "b.db", "a (1).db" }, settings["Copy"].GetSettingsNamed("CopyFile").Select(s => s.StringValue));
        Assert.Equal(11d, settings["Settings"]["Version"].DoubleValue);
        Assert.Equal("The files were successfully copied.", messages.Single());
    }

    [Fact]
    public void OpenACase_StopsAtTheHiddenPathSeparatorAndReadsFilesBehindIt()
    {
        var set = Case("one", "a.db");
        Assert.Empty(set.Databases);
        Assert.Equal(0, set.Summary.Rows.Count);

        // Behind the stop: a case file opens with its kind and its first and last record time.
        var file = TimeFile(Path.Combine(folder, "one", "a.db"), 3);
        Assert.Equal(1, file.Kind);
        Assert.Equal(new DateTime(2024, 5, 1, 10, 2, 0), file.LastTime);
        Assert.False(MediaFile.TryOpen(Path.Combine(folder, "missing.db"), out _, (OpenOptions)320, false, MediaFile.RecordsTable));
    }

    [Fact]
    public void ExportATimeRange_StopsAtTheHiddenQueryAndRemovesTheEmptyFolder()
    {
        var set = Case("one", "a.db");
        set.Databases.Add(TimeFile(Path.Combine(folder, "one", "a.db"), 5));
        using (var form = new ExportRangeForm(set))
        {
            form.Show();
            Assert.Equal(new DateTime(2024, 5, 1, 10, 4, 0), Get<RadDateTimePicker>(form, "endDatePicker").Value);
            // The whole span would only repeat the case, so it is refused.
            Call(form, "OkButton_Click", form, EventArgs.Empty);
            Wait(() => messages.Count >= 1);
            Assert.Equal(new[] { "1263252852" }, messages);

            Get<RadTimePicker>(form, "endTimePicker").Value = new DateTime(2024, 5, 1, 10, 2, 0);
            answer = dialog => dialog is WaitingDialog;
            Call(form, "OkButton_Click", form, EventArgs.Empty);
            Wait(() => messages.Count == 2);
            Assert.Equal("1263252734", messages[1]);
        }
        Assert.Equal(new[] { "one" }, Directory.GetDirectories(folder).Select(Path.GetFileName));
    }

    [Fact]
    public void NameACase_RefusesANameInUseWhateverItsCase()
    {
        var set = Case("Alpha", "a.db");
        using (var dialog = new FileNameDialog(set.Config))
        {
            dialog.Show();
            var name = Get<RadTextBox>(dialog, "nameTextBox");
            Assert.Equal("Alpha", name.Text);
            name.Text = "--";
            Assert.False(Get<RadButton>(dialog, "okButton").Enabled);
            name.Text = " alpha ";
            Call(dialog, "OkButton_Click", dialog, EventArgs.Empty);
            Wait(() => messages.Count == 1);
            Assert.Null(dialog.Tag);
            name.Text = " Beta ";
            Call(dialog, "OkButton_Click", dialog, EventArgs.Empty);
            Assert.Equal("Beta", dialog.Tag);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }
    }

    [Fact]
    public void PickItems_ReturnsTheCheckedIndexes()
    {
        using (var dialog = new CheckedListDialog("Pick", new List<string> { "a", "b", "c" }, "b"))
        {
            dialog.Show();
            var list = Get<RadCheckedListBox>(dialog, "listBox");
            Assert.Equal(ToggleState.On, list.Items[1].CheckState);
            var all = Get<RadCheckBox>(dialog, "selectAllCheckBox");
            Assert.Equal(ToggleState.Indeterminate, all.ToggleState);
            all.ToggleState = ToggleState.On;
            Assert.All(list.Items, item => Assert.Equal(ToggleState.On, item.CheckState));
            list.Items[0].CheckState = ToggleState.Off;
            Assert.Equal(ToggleState.Indeterminate, all.ToggleState);
            Get<RadButton>(dialog, "okButton").PerformClick();
            Assert.Equal(new[] { 1, 2 }, (int[])dialog.Tag);
        }
    }

    [Fact]
    public void SearchAcrossCases_StopsAtTheHiddenQuery()
    {
        var set = Case("one", "a.db");
        set.Databases.Add(TimeFile(Path.Combine(folder, "one", "a.db"), 1));
        using (var window = new CaseManagerWindow { CurrentCase = set })
        {
            Assert.Equal(0, QueryResults(new SearchCondition { Condition = " " }, out var none));
            Assert.Null(none);
            Assert.Throws<SQLiteException>(() => QueryResults(new SearchCondition { Condition = "Key = 'k0'" }, out _));
        }
    }

    static int QueryResults(SearchCondition item, out DataTable found) => QueryRunner.QueryResults(new List<SearchCondition> { item }, out found);

    [Fact]
    public void Groups_SaveAndLoadBackByFileName()
    {
        var set = Case("one", "a.db");
        var file = TimeFile(Path.Combine(folder, "one", "a.db"), 1);
        var store = new GroupConfigStore();
        store.Groups.Add(new CaseGroup("towers", CaseLib.GroupType.Tower));
        store.Groups[0].Files.Add(file);
        var path = Path.Combine(folder, "groups.ini");
        store.SaveGroups(path);

        var loaded = new GroupConfigStore();
        Assert.True(loaded.LoadGroups(path, new List<MediaFile> { file }));
        Assert.Equal("towers", loaded.Groups.Single().Name);
        Assert.Equal(CaseLib.GroupType.Tower, loaded.Groups[0].Type);
        Assert.Same(file, loaded.Groups[0].Files.Single());
        // With no groups the file is removed.
        loaded.Groups.Clear();
        loaded.SaveGroups(path);
        Assert.False(File.Exists(path));
    }

    [Fact]
    public void Catalogues_StayEmptyWithoutTheirDatabases()
    {
        Assert.Empty(EntryCatalog.Entries);
        Assert.Empty(LookupCache.Entries);
    }

    /// <summary>
    /// The handler ends the application (Application.Exit), so it runs in an application domain
    /// of its own, which answers the message box and hands its text back.
    /// </summary>
    [Fact]
    public void UnhandledError_IsLoggedAndShown()
    {
        var domain = AppDomain.CreateDomain("error", null, AppDomain.CurrentDomain.SetupInformation);
        try
        {
            domain.SetData("folder", folder + Path.DirectorySeparatorChar);
            domain.DoCallBack(ReportAnError);
            Assert.Equal("1263264399broken", domain.GetData("shown"));
        }
        finally
        {
            AppDomain.Unload(domain);
        }
        Assert.StartsWith("broken1263264390", File.ReadAllText(Directory.GetFiles(folder).Single()));
    }

    static void ReportAnError()
    {
        CatalogSource.Folder = (string)AppDomain.CurrentDomain.GetData("folder");
        var answer = new Timer { Interval = 50 };
        answer.Tick += (s, e) =>
        {
            var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (box == null) return;
            AppDomain.CurrentDomain.SetData("shown", box.GetType().GetField("msgbox_text", Flags).GetValue(box));
            box.DialogResult = DialogResult.OK;
            answer.Dispose();
        };
        answer.Start();
        Call(typeof(GlobalExceptionHandler), "HandleException", new InvalidOperationException("broken"));
    }
}
