using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

/// <summary>Asks for a database file and reads its table.</summary>
internal static class TableSource
{
    /// <summary>
    /// The file is an SQLite database; its first table by name is read whole. False when the user
    /// cancels, or after an error message when the file cannot be read.
    /// </summary>
    public static bool GetPath4SelectedDataBase(out string path, out DataTable table)
    {
        path = null;
        table = null;
        using (var dialog = new OpenFileDialog())
        {
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            path = dialog.FileName;
        }

        try
        {
            using (var connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = path, FailIfMissing = true }.ConnectionString))
            {
                connection.Open();
                string name;
                using (var command = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name LIMIT 1", connection))
                {
                    name = (string)command.ExecuteScalar();
                }
                table = new DataTable(name);
                using (var command = new SQLiteCommand("SELECT * FROM \"" + name.Replace("\"", "\"\"") + "\"", connection))
                using (var reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
            }
            return true;
        }
        catch (Exception ex)
        {
            DialogHelper.ShowError(ex.Message);
            return false;
        }
    }
}
