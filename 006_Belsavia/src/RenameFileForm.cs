using System;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI;

public sealed partial class RenameFileForm : RadForm
{
    private string DataFileFolder;
    private string DataFilename;

    /// <summary>
    /// "Rename Qlik Report Datafile" form.
    /// </summary>
    /// <param name="dataFileFolder">Qlik Reports folder.</param>
    /// <param name="dataFilename">Original filename.</param>
    public RenameFileForm(string dataFileFolder, string dataFilename)
    {
        InitializeComponent();

        DataFileFolder = dataFileFolder;
        DataFilename = dataFilename;
    }

    /// <summary>
    /// Populate "tb_Qlik" and "tb_Filename" with "DataFilename" as initial values.
    /// </summary>
    private void RenameFileForm_Load(object sender, EventArgs e)
    {
        // Setting tb_Filename raises TextChanged, which enables Ok (disabled in the designer)
        // unless the name is whitespace.
        this.tb_Qlik.Text = this.tb_Filename.Text = DataFilename;

        // Move cursor just before the dot in the file extension.
        this.tb_Filename.SelectionStart =
            Path.GetFileNameWithoutExtension(DataFilename).Length;
    }

    /// <summary>
    /// Enable "Ok" only if text-box is not whitespace.
    /// </summary>
    private void TextBox_Filename_TextChanged(object sender, EventArgs e)
    {
        this.btn_Ok.Enabled = !String.IsNullOrWhiteSpace(
                this.tb_Filename.Text);
    }

    /// <summary>
    /// Call "OkButton_Click" if text-box is not empty and Enter is pressed.
    /// </summary>
    private void Enter_KeyDown(object sender, KeyEventArgs e)
    {
        // Only a bare Enter matches KeyData; with Ok disabled, a whitespace name is ignored.
        if (e.KeyData == Keys.Enter && this.btn_Ok.Enabled)
        {
            this.btn_Ok.PerformClick();
        }
    }

    /// <summary>
    /// Renames the data file to the given file name and stores the new name in
    /// "Tag" if the given file name is a valid file, otherwise show a message.
    /// </summary>
    private void OkButton_Click(object sender, EventArgs e)
    {
        // The trimmed name is used both for the path and for Tag.
        string newName = this.tb_Filename.Text.Trim();

        string fullPath = Path.Combine(DataFileFolder, newName);
        // Checked before the probe write, because that write would truncate an existing file.
        // Keeping the original name also lands here.
        if (File.Exists(fullPath))
        {
            Logger.ShowDialog("File already exists.");
            return;
        }

        try // To check if filename is a valid path.
        {
            // Creates an empty file at the target; any failure means the name or path cannot be
            // used.
            File.WriteAllText(fullPath, String.Empty);
        }
        catch
        {
            Logger.ShowDialog("Filename cannot be invalid.");
            return;
        }

        try // To rename the file.
        {
            // The probe is deleted first because File.Move fails when the destination exists.
            File.Delete(fullPath);
            File.Move(Path.Combine(DataFileFolder, DataFilename), fullPath);
        }
        catch (Exception ex)
        {
            Logger.ShowDialog("Could not rename file:\n" + ex.Message);
            return;
        }

        //  *   *   *   *   *   *
        // Success at this point

        // The calling form can read the new name from this property.
        this.Tag = newName;

        // Tag is set before this, so the caller can read it once the dialog closes.
        this.DialogResult = DialogResult.OK;
    }

    // This time, we don't have to do anything - though CancelButton = btn_Cancel
    // helps us address the INTENTION of this piece of code better.
    private void CancelButton_Click(object sender, EventArgs e)
    {
        // Nothing to do here!
    }
}
