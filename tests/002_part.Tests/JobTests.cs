using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The six forms as the example opens them, on lookup tables and files made here; message boxes
/// are answered by a timer and their texts kept.
/// </summary>
public class JobTests : IDisposable
{
    const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;
    readonly string folder = Path.Combine(Path.GetTempPath(), "002-" + Guid.NewGuid().ToString("N"));
    readonly string home = Directory.GetCurrentDirectory();
    readonly List<string> messages = new List<string>();

    public JobTests()
    {
        Directory.CreateDirectory(folder);
        Directory.SetCurrentDirectory(folder);
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.GetType().Name == "RadMessageBoxForm");
            if (box == null) return;
            messages.Add(box.Controls.OfType<Label>().First().Text);
            box.DialogResult = DialogResult.OK;
        };
        timer.Start();
        disposeTimer = timer.Dispose;
    }

    readonly Action disposeTimer;

    public void Dispose()
    {
        disposeTimer();
        Directory.SetCurrentDirectory(home);
        Directory.Delete(folder, true);
    }

    static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, Flags).GetValue(owner);

    static void Click(Form form, string handler) => form.GetType().GetMethod(handler, Flags).Invoke(form, new object[] { form, EventArgs.Empty });

    static T Shown<T>(T form) where T : Form
    {
        form.Show();
        Application.DoEvents();
        return form;
    }

    static int Visible(RadGridView grid) => grid.ChildRows.Count;

    [Fact]
    public void CodeList_FiltersByCodeAndWarnsOutsideTheRange()
    {
        Records.All[60001] = Record.Create(1, 1);
        Records.All[71500] = Record.Create(2, 9);
        LabelTables.Labels[1] = "label 1";
        using (var form = Shown(new ResultsForm()))
        {
            var grid = Get<RadGridView>(form, "grid");
            Assert.Equal(new object[] { 60001, "1", "label 1" }, grid.ChildRows[0].Cells.Select(c => c.Value));
            var box = Get<RadTextBoxControl>(form, "codeTextBox");
            box.Text = " 71500 ";
            Click(form, "SearchButton_Click");
            Assert.Equal("71500", box.Text);
            Assert.Equal(1, Visible(grid));
            // Out of range only warns; the filter stays.
            box.Text = "12";
            Click(form, "SearchButton_Click");
            Wait(() => messages.Count == 1);
            Assert.Equal("221399066", messages[0]);
            Assert.Equal(1, Visible(grid));
            box.Text = "";
            Click(form, "SearchButton_Click");
            Assert.Equal(2, Visible(grid));
        }
        Records.All.Clear();
    }

    [Fact]
    public void CodeAndDayList_FiltersByBothAndRefusesOtherCodes()
    {
        RecordRegistry.All.AddRange(new[] { new ReportRecord { Code = 404, Day = 1 }, new ReportRecord { Code = 404, Day = 17 }, new ReportRecord { Code = 405, Day = 932 } });
        using (var form = Shown(new PageForm()))
        {
            var grid = Get<RadGridView>(form, "drGrid");
            Assert.Equal(3, Visible(grid));
            Get<RadTextBoxControl>(form, "tbResponseCode").Text = "404";
            Get<RadTextBoxControl>(form, "tbDay").Text = "17";
            Click(form, "btnFilter_Click");
            Assert.Equal(1, Visible(grid));
            Get<RadTextBoxControl>(form, "tbDay").Text = "933";
            Click(form, "btnFilter_Click");
            Wait(() => messages.Count == 1);
            Assert.Equal(1, Visible(grid));
            Click(form, "btnClear_Click");
            Assert.Equal(3, Visible(grid));
        }
        RecordRegistry.All.Clear();
    }

    [Fact]
    public void AreaCodeTable_OneRowPerLineCodeFilteredByAreaAndHoming()
    {
        ItemCatalog.LineCodesByArea[201] = new[] { "2011", "2012" };
        ItemCatalog.LineCodesByArea[973] = new[] { "9731" };
        ItemCatalog.HomingByLineCode["2011"] = "homing 1";
        ItemCatalog.HomingByLineCode["2012"] = "homing 2";
        ItemCatalog.HomingByLineCode["9731"] = "homing 3";
        using (var form = Shown(new FilterForm()))
        {
            var grid = Get<RadGridView>(form, "RDGrid");
            Assert.Equal(3, Visible(grid));
            Get<RadTextBoxControl>(form, "NpaFltrTxt").Text = "201";
            Get<RadTextBoxControl>(form, "DnlhFltrTxt").Text = "ing 2";
            Click(form, "Fiter");
            Assert.Equal("homing 2", grid.ChildRows.Single().Cells[2].Value);
            Get<RadTextBoxControl>(form, "NpaFltrTxt").Text = "999";
            Click(form, "Fiter");
            Wait(() => messages.Count == 1);
            Assert.Equal("Invalid filter value! Valid range:[1,998]", messages[0]);
        }
        ItemCatalog.LineCodesByArea.Clear();
        ItemCatalog.HomingByLineCode.Clear();
    }

    [Fact]
    public void SubscriberTable_FiltersBySixDigitIdAndName()
    {
        using (var connection = new SQLiteConnection("Data Source=" + FilePaths.SubscriberDatabase))
        {
            connection.Open();
            new SQLiteCommand("CREATE TABLE Subscribers (User_Id, Sub_Id, Name, c3, c4, c5, c6, c7, imported_by_name);" +
                "INSERT INTO Subscribers VALUES (1, '100001', 'name 1', 'a', 'a', 'b', 'c', 'd', 'x'), (2, '100002', 'name 2', 'a', 'a', 'b', 'c', 'd', 'x');", connection).ExecuteNonQuery();
        }
        using (var form = Shown(new FilterGridForm()))
        {
            var grid = Get<RadGridView>(form, "grid");
            Assert.Equal(2, Visible(grid));
            Assert.False(grid.Columns["imported_by_name"].IsVisible);
            var ok = Get<RadButton>(form, "okButton");
            Get<RadTextBoxControl>(form, "nameTextBox").Text = "e 2";
            ok.PerformClick();
            Assert.Equal("name 2", grid.ChildRows.Single().Cells["Name"].Value);
            Get<RadTextBoxControl>(form, "subIdTextBox").Text = "12345";
            ok.PerformClick();
            Wait(() => messages.Count == 1);
            Assert.Equal("\"Sub_Id\" has to be a six-digit integer.", messages[0]);
        }
        // Without the database the grid stays empty and OK does nothing.
        File.Delete(FilePaths.SubscriberDatabase);
        using (var form = Shown(new FilterGridForm()))
        {
            Wait(() => messages.Count == 2);
            Get<RadButton>(form, "okButton").PerformClick();
            Assert.Equal(0, Get<RadGridView>(form, "grid").Columns.Count);
        }
        Assert.Equal("Error while fetching Data from Subscribers.", messages[1]);
    }

    [Fact]
    public void PacketCsv_ShowsTheExportAndFiltersPorts()
    {
        File.WriteAllText(FilePaths.csvPath, "time,c1,c2,c3,c4,c5,sport,dport\n1,1700000001,a,0,60,6,443,51000\n2,1700000002,b,0,80,17,53,5353\n");
        using (var form = Shown(new DataSearchForm()))
        {
            var grid = Get<RadGridView>(form, "gridView");
            Assert.Equal("Src Port", grid.Columns[6].HeaderText);
            Assert.False(grid.Columns["time"].IsVisible);
            Get<RadTextBoxControl>(form, "destPortTextBox").Text = ":53!";
            Click(form, "searchButton_Click");
            Assert.Equal("53", Get<RadTextBoxControl>(form, "destPortTextBox").Text);
            Assert.Equal("5353", grid.ChildRows.Single().Cells["dport"].Value);
        }
        // Without the export the form only tells so, and Search does nothing.
        File.Delete(FilePaths.csvPath);
        using (var form = Shown(new DataSearchForm()))
        {
            Wait(() => messages.Count == 1);
            Get<RadTextBoxControl>(form, "destPortTextBox").Text = "53";
            Click(form, "searchButton_Click");
            Assert.Equal(0, Get<RadGridView>(form, "gridView").Columns.Count);
        }
        Assert.Equal("Export file \"packets.csv\" could not be loaded.", messages[0]);
    }

    [Fact]
    public void HexToText_DecodesHexPairsAndRejectsOtherInput()
    {
        using (var form = Shown(new HexDecodeForm()))
        {
            var input = Get<RadTextBox>(form, "hexTextBox");
            var output = Get<RadTextBox>(form, "byteValueTextBox");
            string Decode(string text)
            {
                input.Text = text;
                Click(form, "byteDecodeButton_Click");
                return output.Text;
            }
            Assert.Equal("Hello", Decode("48656C6C6F"));
            Assert.Equal("A", Decode("0x41"));
            Assert.True(Get<RadButton>(form, "byteDecodeButton").Enabled);
            // No letter or digit, or an odd count of hex digits once the other characters are dropped.
            Assert.Equal("ERROR", Decode("--"));
            Assert.Equal("ERROR", Decode("41 5"));
        }
    }

    void Wait(Func<bool> done)
    {
        for (int i = 0; i < 100 && !done(); i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        Assert.True(done());
    }
}
