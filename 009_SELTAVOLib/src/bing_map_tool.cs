/// <summary>
/// Gathers several WinForms and Telerik helpers that work on their own. FileFormat2 is a fixed
/// table of format descriptors, and RecentFilesMenu drives a split button's list of recent paths,
/// newest first. That menu loads the list from a SharpConfig file when it is built, reorders and
/// rebuilds it as files are opened, and writes it back when the owning form closes. The other types
/// do separate jobs: load a lookup dictionary from a data table, set time-picker defaults, zoom a
/// map with a Ctrl-drag rectangle, rewrite marker lines while reading, filter grid rows by id, hold
/// text-parsing settings that a config file can override, and parse entry keys.
/// </summary>
public sealed class FileFormat2 {
    public bool IsBinary;
    public bool[] Flags;
    /// <summary>
    /// Indexed by format number; the static constructor fills indices 1 to 10, so index 0 stays
    /// null.
    /// </summary>
    public static FileFormat2[] Formats;
    public string Prefix = string.Empty;
    public bool IsText = true;
    /// <summary>
    /// Entries 1, 2, 3, 6 and 9 never set Level and keep -1.
    /// </summary>
    public int Level = -1;
    /// <summary>
    /// A private constructor means the instances in Formats are the only ones that exist.
    /// </summary>
    private FileFormat2() {
    }
    static FileFormat2() {
        Formats = new FileFormat2[11];
        // The three flag arrays are shared by reference, so changing one element through any
        // entry's Flags changes it for every entry holding the same array.
        bool[] allFlags = new bool[]{true, true, true};
        bool[] lastFlag = new bool[]{false, false, true};
        bool[] noFlags = new bool[3];
        Formats[4] = new FileFormat2(){Level = 5, Flags = allFlags};
        Formats[1] = new FileFormat2(){Flags = allFlags};
        Formats[3] = new FileFormat2(){Flags = allFlags};
        // Entries 2, 5, 6, 9 and 10 share one prefix, 7 and 8 share another, and 1, 3 and 4 keep
        // the empty prefix.
        Formats[5] = new FileFormat2(){Prefix = Strings.Get(1739841417), IsBinary = true, Level = 5, Flags = lastFlag};
        Formats[6] = new FileFormat2(){Prefix = Strings.Get(1739841417), IsBinary = true, Flags = lastFlag};
        Formats[2] = new FileFormat2(){Prefix = Strings.Get(1739841417), IsBinary = true, Flags = lastFlag};
        // Only entries 7, 8 and 9 set IsText to false.
        Formats[7] = new FileFormat2(){Prefix = Strings.Get(1739846273), IsText = false, Level = 1, Flags = noFlags};
        Formats[8] = new FileFormat2(){Prefix = Strings.Get(1739846273), IsText = false, Level = 4, Flags = noFlags};
        Formats[9] = new FileFormat2(){Prefix = Strings.Get(1739841417), IsText = false, IsBinary = true, Flags = noFlags};
        Formats[10] = new FileFormat2(){Prefix = Strings.Get(1739841417), IsBinary = true, Level = 10, Flags = lastFlag};
    }
}
/// <summary>
/// Keeps recent file paths behind a split button: the default item browses for a file, each listed
/// item reopens its path, and a final item clears the shown entries.
/// </summary>
internal sealed class RecentFilesMenu {
    private readonly Telerik.WinControls.UI.RadSplitButtonElement button;
    private readonly string configPath;
    private readonly string sectionName;
    private readonly int maxItems;
    public readonly System.Windows.Forms.OpenFileDialog OpenDialog;
    /// <summary>
    /// Index 0 is the most recent path. The list is never trimmed, so it can hold more than
    /// maxItems paths; only the menu is capped.
    /// </summary>
    private System.Collections.Generic.List<string> recentFiles;
    /// <summary>
    /// Listeners can veto any open by setting Cancel, before a dialog is shown or a recent path is
    /// used.
    /// </summary>
    private System.EventHandler<CancelFlagEventArgs> fileOpening;
    private System.EventHandler<FileOpenedEventArgs> fileOpened;
    /// <summary>
    /// FormClosed is hooked so Save runs when the form closes. Load comes last because it needs
    /// OpenDialog and the button fields assigned.
    /// </summary>
    public RecentFilesMenu(System.Windows.Forms.Form form, Telerik.WinControls.UI.RadSplitButtonElement button, string configPath, string sectionName = "Recent", int maxItems = 10) {
        form.FormClosed += new System.Windows.Forms.FormClosedEventHandler((object sender, System.Windows.Forms.FormClosedEventArgs e) => {
            Save();
        } );
        button.UseDefaultDisabledPaint = true;
        this.button = button;
        this.configPath = configPath;
        this.sectionName = sectionName;
        this.maxItems = maxItems;
        Telerik.WinControls.UI.RadMenuItem defaultItem = new Telerik.WinControls.UI.RadMenuItem();
        defaultItem.Click += new System.EventHandler(OnDefaultItemClick);
        this.button.DefaultItem = defaultItem;
        recentFiles = new System.Collections.Generic.List<string>();
        OpenDialog = new System.Windows.Forms.OpenFileDialog();
        Load();
    }
    public void AddFileOpeningHandler(System.EventHandler<CancelFlagEventArgs> handler) {
        fileOpening += handler;
    }
    public void RemoveFileOpeningHandler(System.EventHandler<CancelFlagEventArgs> handler) {
        fileOpening -= handler;
    }
    public void AddFileOpenedHandler(System.EventHandler<FileOpenedEventArgs> handler) {
        fileOpened += handler;
    }
    public void RemoveFileOpenedHandler(System.EventHandler<FileOpenedEventArgs> handler) {
        fileOpened -= handler;
    }
    /// <summary>
    /// Reads every setting of the section in file order and ignores the keys. Any exception, such
    /// as a missing section, is swallowed, and paths already added before the failure are kept.
    /// </summary>
    private void Load() {
        if (System.IO.File.Exists(configPath)) {
            try {
                SharpConfig.Configuration config = SharpConfig.Configuration.LoadFromFile(configPath);
                foreach (SharpConfig.Setting setting in config[sectionName]) {
                    recentFiles.Add(setting.StringValue);
                }
            } catch {
            }
        }
        // The dialog starts in the folder of the most recent file, or in the personal folder when
        // the list is empty.
        OpenDialog.InitialDirectory = recentFiles.Count != 0 ? System.IO.Path.GetDirectoryName(recentFiles[0]) : AppPaths.PersonalFolder;
        RebuildMenu();
    }
    /// <summary>
    /// Replaces only its own section, so other sections of an existing file survive. With no file
    /// and an empty list it writes nothing. If the existing file fails to load, config stays null
    /// and a new configuration holding only this section is written over the file.
    /// </summary>
    private void Save() {
        SharpConfig.Configuration config = null;
        if (System.IO.File.Exists(configPath)) {
            try {
                config = SharpConfig.Configuration.LoadFromFile(configPath);
                config.Remove(sectionName);
            } catch {
            }
        } else if (recentFiles.Count == 0) {
            return;
        }
        if (config == null) {
            config = new SharpConfig.Configuration();
        }
        SharpConfig.Section section = new SharpConfig.Section(sectionName);
        for (int i = 0; i < recentFiles.Count; i++) {
            // Keys are 1-based positions ("1", "2", ...). Load relies on order, not on these keys.
            section.Add(new SharpConfig.Setting((i + 1).ToString(), (object)recentFiles[i]));
        }
        config.Add(section);
        config.SaveToFile(configPath);
    }
    /// <summary>
    /// Shows at most maxItems paths, followed by a separator and a clear item. For example, 14
    /// paths with maxItems 10 show paths 0 to 9. The arrow is enabled only when the list has paths.
    /// </summary>
    private void RebuildMenu() {
        button.Items.Clear();
        if (recentFiles.Count != 0) {
            int count = recentFiles.Count > maxItems ? maxItems : recentFiles.Count;
            for (int i = 0; i < count; i++) {
                Telerik.WinControls.UI.RadMenuItem item = new Telerik.WinControls.UI.RadMenuItem(recentFiles[i]);
                item.Click += new System.EventHandler((object sender, System.EventArgs e) => {
                    // The path is read back from the clicked item's caption.
                    OpenRecent(((Telerik.WinControls.UI.RadMenuItem)sender).Text);
                } );
                button.Items.Add(item);
            }
            button.Items.Add(new Telerik.WinControls.UI.RadMenuSeparatorItem());
            Telerik.WinControls.UI.RadMenuItem clearItem = new Telerik.WinControls.UI.RadMenuItem(Strings.Get(1739839502));
            clearItem.Click += new System.EventHandler((object sender, System.EventArgs e) => {
                ClearShown();
            } );
            button.Items.Add(clearItem);
            button.ArrowButton.Enabled = true;
            return;
        }
        button.ArrowButton.Enabled = false;
    }
    /// <summary>
    /// The veto check comes first, so a cancelled open never shows the dialog.
    /// </summary>
    private void BrowseAndOpen() {
        if (ConfirmOpening() && OpenDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            AddRecent(OpenDialog.FileName, true);
        }
    }
    /// <summary>
    /// An existing path moves to the front and raises the opened event. For a missing path the user
    /// is asked, and OK removes it from the list. The drop-down reopens if paths remain, and the
    /// dialog folder moves to the missing file's folder either way.
    /// </summary>
    private void OpenRecent(string path) {
        if (ConfirmOpening()) {
            if (System.IO.File.Exists(path)) {
                AddRecent(path, true);
                return;
            }
            string message = Strings.Get(1739833941) + path + Strings.Get(1739839601);
            if (System.Windows.Forms.MessageBox.Show(message, UiHelper.GetAppTitle(), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK) {
                recentFiles.Remove(path);
                RebuildMenu();
            }
            if (recentFiles.Count != 0) {
                button.ShowDropDown();
            }
            OpenDialog.InitialDirectory = System.IO.Path.GetDirectoryName(path);
        }
    }
    /// <summary>
    /// All handlers share one args object, so the Cancel value left after the last handler runs
    /// decides the result. With no handlers, opening always proceeds.
    /// </summary>
    private bool ConfirmOpening() {
        if (fileOpening == null) {
            return true;
        }
        CancelFlagEventArgs args = new CancelFlagEventArgs(false);
        fileOpening(this, args);
        return !args.Cancel;
    }
    private void ClearShown() {
        // Drops the first maxItems paths, which are the ones shown, and keeps older ones. For
        // example, 14 paths with maxItems 10 leave 4, which then appear in the menu.
        recentFiles = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Skip(recentFiles, maxItems));
        RebuildMenu();
        if (recentFiles.Count != 0) {
            button.ShowDropDown();
        }
    }
    /// <summary>
    /// Matching ignores case. A path already at index 0 leaves the list and menu untouched.
    /// Otherwise any old copy is removed and the new spelling goes to the front: [a, b, c] plus "B"
    /// gives [B, a, c]. Passing false for raiseEvent records the path without notifying listeners.
    /// </summary>
    public void AddRecent(string path, bool raiseEvent) {
        int index = recentFiles.FindIndex((string file) => {
            return file.Equals(path, System.StringComparison.OrdinalIgnoreCase);
        } );
        if (index != 0) {
            if (index != -1) {
                recentFiles.RemoveAt(index);
            }
            recentFiles.Insert(0, path);
            RebuildMenu();
        }
        // The dialog folder is updated even when the path was already first.
        OpenDialog.InitialDirectory = System.IO.Path.GetDirectoryName(path);
        if (raiseEvent) {
            fileOpened?.Invoke(this, new FileOpenedEventArgs(path));
        }
    }
    private void OnDefaultItemClick(object sender, System.EventArgs e) {
        BrowseAndOpen();
    }
}
internal sealed class CancelFlagEventArgs : System.ComponentModel.CancelEventArgs {
    /// <summary>
    /// Cancel starts false unless the caller passes true.
    /// </summary>
    public CancelFlagEventArgs(bool cancel = false) : base(cancel) {
    }
}
internal static partial class LookupTable {
    /// <summary>
    /// Set either by LoadLookup, passed as a callback, or to an empty dictionary when TryReadTable
    /// returns false.
    /// </summary>
    public static System.Collections.Generic.Dictionary<int, GridCell> Lookup;
    static LookupTable() {
        if (!LicenseChecker.TryReadTable(AppPaths.SummaryReportPath, Strings.Get(1739841514), new System.Action<System.Data.DataTable>(LoadLookup))) {
            Lookup = new System.Collections.Generic.Dictionary<int, GridCell>(0);
        }
    }
    /// <summary>
    /// Resolves the three columns once, then maps each row's DecodeId result to a GridCell. Values
    /// must be boxed Int32 for the casts to succeed, and Dictionary.Add throws if two rows give the
    /// same decoded id.
    /// </summary>
    internal static void LoadLookup(System.Data.DataTable table) {
        System.Data.DataColumn idColumn = table.Columns[Strings.Get(1739834666)];
        System.Data.DataColumn rowColumn = table.Columns[Strings.Get(1739834685)];
        System.Data.DataColumn columnColumn = table.Columns[Strings.Get(1739834626)];
        System.Data.DataRowCollection rows = table.Rows;
        Lookup = new System.Collections.Generic.Dictionary<int, GridCell>(rows.Count);
        for (int i = 0; i < rows.Count; i++) {
            System.Data.DataRow row = rows[i];
            Lookup.Add(DecodeId((int)row[idColumn]), GridCell.At((int)row[rowColumn], (int)row[columnColumn]));
        }
    }
}
internal static class TimePickerExtensions {
    /// <summary>
    /// Sets culture, alignment, clock visibility and row height, then leaves the picker with no
    /// value. The static popup handler is attached on every call, so applying this twice attaches
    /// it twice.
    /// </summary>
    public static void ApplyDefaults(this Telerik.WinControls.UI.RadTimePicker picker, System.EventHandler valueChanged) {
        picker.Culture = UiHelper.AppCulture;
        picker.TimePickerElement.MaskedEditBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        picker.ClockPosition = Telerik.WinControls.UI.ClockPosition.HideClock;
        picker.RowHeight = 18;
        picker.Value = System.DateTime.MinValue;
        picker.Value = null;
        // The caller's handler is attached after the two value assignments, so those resets never
        // reach it.
        if (valueChanged != null) {
            picker.ValueChanged += valueChanged;
        }
        picker.TimePickerElement.PopupClosed += new Telerik.WinControls.UI.RadPopupClosedEventHandler(OnPopupClosed);
    }
    /// <summary>
    /// When the selected value falls on today's date, it is replaced with ToTimeOfDay's result.
    /// Null values and values on other dates are left unchanged.
    /// </summary>
    private static void OnPopupClosed(object sender, Telerik.WinControls.UI.RadPopupClosedEventArgs e) {
        Telerik.WinControls.UI.RadTimePickerElement element = (Telerik.WinControls.UI.RadTimePickerElement)sender;
        object value = ((Telerik.WinControls.UI.EditorBaseElement)element).Value;
        if (value is System.DateTime) {
            System.DateTime time = (System.DateTime)value;
            if (time.Date == System.DateTime.Now.Date) {
                ((Telerik.WinControls.UI.EditorBaseElement)element).Value = DateTimeExtensions.ToTimeOfDay(time);
            }
        }
    }
}
/// <summary>
/// Ctrl plus left drag draws a translucent rectangle on PolygonLayer, and releasing the button
/// zooms the map to it. PolygonLayer must be assigned before the map receives mouse input.
/// </summary>
public sealed class PolygonSelectBehavior : Telerik.WinControls.UI.MapInputBehavior {
    public Telerik.WinControls.UI.MapLayer PolygonLayer;
    /// <summary>
    /// Empty means no drag is in progress.
    /// </summary>
    private Telerik.WinControls.UI.Map.PointG startPoint = Telerik.WinControls.UI.Map.PointG.Empty;
    public override void OnMouseDown(System.Windows.Forms.MouseEventArgs e) {
        // The start point is recorded for any button, and base processing still runs.
        startPoint = MapPointConverter.ToGeoPoint(e.Location, base.MapElement);
        base.OnMouseDown(e);
    }
    public override void OnMouseMove(System.Windows.Forms.MouseEventArgs e) {
        // Needs Control alone: Ctrl+Shift fails the equality test and falls through to the base
        // behaviour, such as normal panning.
        if (e.Button == System.Windows.Forms.MouseButtons.Left && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control) {
            // Clearing on each move keeps a single rectangle on the layer.
            PolygonLayer.Clear();
            if (startPoint != Telerik.WinControls.UI.Map.PointG.Empty) {
                Telerik.WinControls.UI.Map.PointG current = MapPointConverter.ToGeoPoint(e.Location, base.MapElement);
                // Corners run start, then (current latitude, start longitude), current, then
                // (start latitude, current longitude). For example, start (10,20) and current
                // (12,25) give (10,20), (12,20), (12,25), (10,25).
                System.Collections.Generic.List<Telerik.WinControls.UI.Map.PointG> corners = new System.Collections.Generic.List<Telerik.WinControls.UI.Map.PointG>(4){startPoint, new Telerik.WinControls.UI.Map.PointG(current.Latitude, startPoint.Longitude), current, new Telerik.WinControls.UI.Map.PointG(startPoint.Latitude, current.Longitude)};
                Telerik.WinControls.UI.MapPolygon polygon = new Telerik.WinControls.UI.MapPolygon(corners);
                polygon.BackColor = System.Drawing.Color.FromArgb(125, System.Drawing.Color.LightGreen);
                PolygonLayer.Add(polygon);
            }
        } else {
            base.OnMouseMove(e);
        }
    }
    /// <summary>
    /// Zooms only when the layer holds exactly one overlay, then clears it. A Ctrl-click with no
    /// movement adds no polygon, so nothing zooms.
    /// </summary>
    public override void OnMouseUp(System.Windows.Forms.MouseEventArgs e) {
        startPoint = Telerik.WinControls.UI.Map.PointG.Empty;
        base.OnMouseUp(e);
        if (PolygonLayer.Count == 1) {
            base.MapElement.BringIntoView(PolygonLayer.Overlays[0].GeographicBounds);
            PolygonLayer.Clear();
        }
    }
}
/// <summary>
/// Only ReadLine is overridden, so ReadToEnd and Read return marker lines unchanged.
/// </summary>
internal sealed class HeaderSkippingReader : System.IO.StreamReader {
    private bool firstMarker = true;
    public HeaderSkippingReader(string path) : base(path) {
    }
    public override string ReadLine() {
        string line = base.ReadLine();
        if (line != null && line == Strings.Get(1739836531)) {
            // The first marker line is replaced by a fixed string. Later marker lines are dropped
            // and the next line is returned instead, so a marker directly after one is returned
            // raw.
            if (firstMarker) {
                firstMarker = false;
                return Strings.Get(1739837404);
            }
            return base.ReadLine();
        }
        return line;
    }
    /// <summary>
    /// True only if the first line equals the marker and the second has exactly 17 '~' characters.
    /// For example, 18 tilde-separated fields pass, while 17 or 19 fail. The reader is disposed by
    /// the using block.
    /// </summary>
    public static bool HasExpectedHeader(string path) {
        using (System.IO.StreamReader reader = System.IO.File.OpenText(path)) {
            string first = reader.ReadLine();
            string second = reader.ReadLine();
            return first != null && first == Strings.Get(1739836531) && second != null && System.Linq.Enumerable.Count(second, (char c) => {
                return c == '~';
            } ) == 17;
        }
    }
}
internal sealed class IdListFilter : GridFilterBase {
    private int[] ids;
    public IdListFilter(params int[] ids) {
        SetFieldName(Strings.Get(1739839040));
        this.ids = ids;
    }
    /// <summary>
    /// No ids yields no filter. Each id matches either of two fields, and Negated inverts the whole
    /// outer group. For ids {3,7}: (f1=3 or f2=3) or (f1=7 or f2=7). A single id adds its two
    /// conditions directly, with no inner group.
    /// </summary>
    public override Telerik.WinControls.Data.FilterDescriptor BuildFilter() {
        if (ids.Length == 0) {
            return null;
        }
        Telerik.WinControls.Data.CompositeFilterDescriptor filter = new Telerik.WinControls.Data.CompositeFilterDescriptor(){LogicalOperator = Telerik.WinControls.Data.FilterLogicalOperator.Or, NotOperator = Negated};
        if (ids.Length == 1) {
            filter.FilterDescriptors.Add(Strings.Get(1739839040), Telerik.WinControls.Data.FilterOperator.IsEqualTo, (object)ids[0]);
            filter.FilterDescriptors.Add(Strings.Get(1739837868), Telerik.WinControls.Data.FilterOperator.IsEqualTo, (object)ids[0]);
        } else {
            for (int i = 0; i < ids.Length; i++) {
                Telerik.WinControls.Data.CompositeFilterDescriptor idFilter = new Telerik.WinControls.Data.CompositeFilterDescriptor(){LogicalOperator = Telerik.WinControls.Data.FilterLogicalOperator.Or};
                idFilter.FilterDescriptors.Add(Strings.Get(1739839040), Telerik.WinControls.Data.FilterOperator.IsEqualTo, (object)ids[i]);
                idFilter.FilterDescriptors.Add(Strings.Get(1739837868), Telerik.WinControls.Data.FilterOperator.IsEqualTo, (object)ids[i]);
                filter.FilterDescriptors.Add(idFilter);
            }
        }
        return filter;
    }
}
internal static class ColumnDefinitions {
    /// <summary>
    /// Parallel arrays of nine: ColumnNames[i] pairs with ColumnKinds[i], so an edit to one must be
    /// made in the other.
    /// </summary>
    public static readonly string[] ColumnNames = new string[]{Strings.Get(1739840569), Strings.Get(1739840527), Strings.Get(1739840542), Strings.Get(1739840611), Strings.Get(1739840625), Strings.Get(1739840591), Strings.Get(1739841446), Strings.Get(1739841459), Strings.Get(1739841417)};
    public static readonly ColumnKind[] ColumnKinds = new ColumnKind[]{ColumnKind.Text, ColumnKind.Number, ColumnKind.Text, ColumnKind.Number, ColumnKind.Text, ColumnKind.Number, ColumnKind.Text, ColumnKind.Number, ColumnKind.Number};
}
internal static class TextSettings {
    public static string[] Extensions;
    public static string Marker;
    public static char[] Separators;
    public static char[] TrimChars;
    /// <summary>
    /// Defaults are set first. If the config file exists, each key present overrides one value on
    /// its own. An exception stops the remaining overrides but keeps those already applied.
    /// </summary>
    static TextSettings() {
        Extensions = new string[]{Strings.Get(1739837455), Strings.Get(1739837471), Strings.Get(1739837546), Strings.Get(1739837561)};
        Marker = Strings.Get(1739837517);
        Separators = new char[]{',', ';', '|', '~', '^', '\t'};
        TrimChars = new char[]{'+', ' ', '-', '_', '=', '\'', '"', '<', '>', ':', '?', '\t', '\n', '\r', '\0', '\u001E', '\u001F', '\u00A0'};
        if (System.IO.File.Exists(AppPaths.ErrorLogPath)) {
            try {
                SharpConfig.Configuration config = SharpConfig.Configuration.LoadFromFile(AppPaths.ErrorLogPath);
                if (config.Contains(Strings.Get(1739837535))) {
                    SharpConfig.Section section = config[Strings.Get(1739837535)];
                    if (section.Contains(Strings.Get(1739838381))) {
                        Extensions = section[Strings.Get(1739838381)].StringValueArray;
                    }
                    if (section.Contains(Strings.Get(1739838393))) {
                        Marker = section[Strings.Get(1739838393)].StringValue;
                    }
                    // Separators and TrimChars are replaced only when both their text key and
                    // their code key are present.
                    if (section.Contains(Strings.Get(1739838347)) && section.Contains(Strings.Get(1739838432))) {
                        Separators = ReadChars(section[Strings.Get(1739838347)], section[Strings.Get(1739838432)]);
                    }
                    if (section.Contains(Strings.Get(1739838456)) && section.Contains(Strings.Get(1739838409))) {
                        TrimChars = ReadChars(section[Strings.Get(1739838456)], section[Strings.Get(1739838409)]);
                    }
                }
            } catch {
            }
        }
    }
    /// <summary>
    /// Returns the text setting's characters followed by characters built from integer codes, which
    /// lets non-printing characters be listed. For example, text ",;" with codes [9] gives {',',
    /// ';', '\t'}. Each code is cast to char, keeping its low 16 bits.
    /// </summary>
    public static char[] ReadChars(SharpConfig.Setting textSetting, SharpConfig.Setting codeSetting) {
        System.Collections.Generic.IEnumerable<char> textChars = textSetting.StringValue;
        System.Collections.Generic.IEnumerable<char> codeChars = System.Linq.Enumerable.Select(codeSetting.IntValueArray, (int code) => {
            return (char)code;
        } );
        return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(textChars, codeChars));
    }
}
internal sealed class ColoredLabel {
    public System.Drawing.Color Color;
    public string Text;
}
internal sealed class CaseGroup {
    public readonly string Name;
    public readonly CaseLib.GroupType Type;
    /// <summary>
    /// Readonly fixes only the list reference; items can still be added and removed.
    /// </summary>
    public readonly System.Collections.Generic.List<FlagSourceBase> Items = new System.Collections.Generic.List<FlagSourceBase>();
    public CaseGroup(string name, CaseLib.GroupType type) {
        Name = name;
        Type = type;
    }
}
internal sealed class ParsedEntry : EntryBase {
    private ParsedEntry() {
        // Every ParsedEntry gets Kind 6, whatever kind was parsed.
        Kind = 6;
    }
    /// <summary>
    /// On failure, key stays empty and entry null. For kind 3, text of 12 or more characters that
    /// decodes is replaced by the decoded text and reclassified. Shorter text needs at least 4
    /// characters, and if its last character is a letter and the rest classifies as 1, parsing goes
    /// to KeyClassifier.TryParse. Otherwise it stays kind 3 and is accepted with no suffix.
    /// </summary>
    public static bool TryParseKey(string text, int kind, out string key, out EntryBase entry) {
        key = string.Empty;
        entry = null;
        if (kind == 3) {
            int length = text.Length;
            string decoded;
            if (length >= 12 && KeyDecoder.TryDecode(text, out decoded)) {
                text = decoded;
                kind = KeyClassifier.Classify(decoded);
            } else {
                if (length < 4) {
                    return false;
                }
                length--;
                if (char.IsLetter(text[length])) {
                    string trimmed = text.Substring(0, length);
                    if (KeyClassifier.Classify(trimmed) == 1) {
                        return KeyClassifier.TryParse(trimmed, out key, out entry);
                    }
                }
            }
        }
        string suffix = string.Empty;
        string found;
        // Kind 2 looks up a suffix for the whole text. Kinds 6 and 7 look it up for the part after
        // a dash in the third position: "AB-XYZ" looks up "XYZ". Kinds 3 and 5 take no suffix, and
        // other kinds fail. A lookup miss still succeeds, with an empty suffix.
        switch (kind) {
        case 2:
            if (SuffixTable.Entries.TryGetValue(ComputeLookupKey(text), out found)) {
                suffix = found;
            }
            break;
        case 6:
        case 7:
            // Length above 3 keeps Substring(3) non-empty.
            if (text.Length > 3 && text[2] == '-') {
                if (SuffixTable.Entries.TryGetValue(ComputeLookupKey(text.Substring(3)), out found)) {
                    suffix = found;
                }
            } else if (text.EndsWith(Strings.Get(1739831593))) {
                return false;
            }
            break;
        case 3:
        case 5:
            break;
        default:
            return false;
        }
        key = text;
        entry = new ParsedEntry(){Suffix = suffix};
        return true;
    }
    /// <summary>
    /// Builds a base-36 value. 'A' to 'Z' and 'a' to 'z' both map to 25 down to 0, so case is
    /// ignored, and '0' to '9' map to 26 to 35. "A1" gives 25*36+27 = 927. Any other character
    /// returns -1. Text longer than 12 characters exceeds the range of long.
    /// </summary>
    private static long ComputeLookupKey(string text) {
        long result = 0L;
        for (int i = 0; i < text.Length; i++) {
            char c = text[i];
            int digit;
            if (c >= 'A' && c <= 'Z') {
                digit = 90 - c;
            } else if (c >= '0' && c <= '9') {
                digit = c - 22;
            } else if (c >= 'a' && c <= 'z') {
                digit = 122 - c;
            } else {
                return -1L;
            }
            result = result * 36L + digit;
        }
        return result;
    }
    public override string Serialize() {
        return string.Format(Strings.Get(1739836470), Id, Suffix);
    }
    public static ParsedEntry Deserialize(string text) {
        string[] parts = text.Split(new char[]{'~'});
        // Splits on '~': the digits of part 0 become Id and part 1 becomes Suffix. Input with no
        // '~' throws on parts[1], and extra parts are ignored.
        return new ParsedEntry(){Id = NumberParser.ParseDigits(parts[0]), Suffix = parts[1]};
    }
}
internal static class Paths {
    /// <summary>
    /// Uses string.Concat, not Path.Combine, so no separator is inserted between the two parts.
    /// </summary>
    public static string DataFolder = string.Concat(AppPaths.LogFolder, Strings.Get(1739846313));
}
internal sealed class DateOnlyFilterDescriptor : Telerik.WinControls.Data.DateFilterDescriptor {
    public DateOnlyFilterDescriptor(string propertyName, Telerik.WinControls.Data.FilterOperator filterOperator, System.DateTime? value) : base(propertyName, filterOperator, value) {
    }
    public override string Expression {
        get {
            // Formats the value with a fixed format string. Value must be a non-null DateTime when
            // Expression is read, because it is unboxed.
            return Telerik.WinControls.Data.FilterDescriptor.GetExpression(this, new Telerik.WinControls.Function<Telerik.WinControls.Data.FilterDescriptor, object>((Telerik.WinControls.Data.FilterDescriptor descriptor) => {
                return ((System.DateTime)descriptor.Value).ToString(Strings.Get(1739838245));
            } ));
        }
    }
}
/// <summary>
/// Kind, Id and Suffix are plain public fields that subclasses set directly. Serialize turns an
/// entry into text.
/// </summary>
public abstract class EntryBase {
    public int Kind;
    public int Id;
    public string Suffix;
    public abstract string Serialize();
}
