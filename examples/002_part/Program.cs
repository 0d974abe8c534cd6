using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Example for 002_part: does the missing main window's part. It fills the lookup tables from the
/// small data files beside it, makes the subscriber database from subscribers.csv when it is
/// missing, and opens each form with ShowDialog. The files are read from the data folder beside it.
/// </summary>
internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Directory.SetCurrentDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
        foreach (int[] row in Rows("codes.csv").Select(Numbers))
            Records.All[row[0]] = Record.Create(row[1], row[2]);
        foreach (int[] row in Rows("codedays.csv").Select(Numbers))
            RecordRegistry.All.Add(new ReportRecord { Code = row[0], Day = row[1], Category = row[2], LabelId = row[3] });
        foreach (string[] row in Rows("labels.csv"))
            LabelTables.Labels[int.Parse(row[0])] = row[1];
        foreach (var area in Rows("areacodes.csv").GroupBy(row => int.Parse(row[0])))
        {
            ItemCatalog.LineCodesByArea[area.Key] = area.Select(row => row[1]).ToArray();
            foreach (string[] row in area)
                ItemCatalog.HomingByLineCode[row[1]] = row[2];
        }
        if (!File.Exists(FilePaths.SubscriberDatabase))
            MakeSubscriberDatabase();

        var form = new Form { Text = "002_part example", Width = 300, Height = 260 };
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        Add(buttons, "Hex to text", () => new HexDecodeForm());
        Add(buttons, "Code list", () => new ResultsForm());
        Add(buttons, "Code and day list", () => new PageForm());
        Add(buttons, "Area codes and homing", () => new FilterForm());
        Add(buttons, "Subscribers", () => new FilterGridForm());
        Add(buttons, "Packet CSV", () => new DataSearchForm());
        form.Controls.Add(buttons);
        Application.Run(form);
    }

    private static void Add(Control panel, string text, Func<Form> open)
    {
        var button = new Button { Text = text, Width = 250 };
        button.Click += (s, e) => { using (Form dialog = open()) dialog.ShowDialog(); };
        panel.Controls.Add(button);
    }

    private static string[][] Rows(string file) => File.ReadAllLines(file).Where(line => line.Length != 0).Select(line => line.Split(',')).ToArray();

    private static int[] Numbers(string[] row) => row.Select(int.Parse).ToArray();

    private static void MakeSubscriberDatabase()
    {
        string[][] rows = Rows("subscribers.csv");
        using (var connection = new SQLiteConnection("Data Source=" + FilePaths.SubscriberDatabase))
        {
            connection.Open();
            string table = FilePaths.SubscriberDatabase;
            new SQLiteCommand($"CREATE TABLE \"{table}\" ({string.Join(", ", rows[0].Select(c => "\"" + c + "\""))})", connection).ExecuteNonQuery();
            foreach (string[] row in rows.Skip(1))
            {
                var insert = new SQLiteCommand($"INSERT INTO \"{table}\" VALUES ({string.Join(", ", row.Select((_, i) => "@p" + i))})", connection);
                for (int i = 0; i < row.Length; i++)
                    insert.Parameters.AddWithValue("@p" + i, row[i]);
                insert.ExecuteNonQuery();
            }
        }
    }
}
