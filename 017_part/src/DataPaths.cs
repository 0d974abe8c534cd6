using System.IO;
using System.Windows.Forms;

/// <summary>
/// Folders of the data-set files: the program's folder holds the ini file and is also the default
/// data directory.
/// </summary>
internal static class DataPaths
{
    /// <summary>
    /// The program's folder, ending with a separator so that a file name can be appended.
    /// </summary>
    public static readonly string ProgramFolder = Application.StartupPath + Path.DirectorySeparatorChar;

    /// <summary>
    /// The data directory used when the ini file names none that exists.
    /// </summary>
    public static readonly string DefaultDataDirectory = Application.StartupPath;
}
