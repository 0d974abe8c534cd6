/*
 * Lets the user edit four stored folder entries from DataSession.Paths: three path rows and one
 * RTF header row. Each row has a path box, a checkbox, a title box and a clear button. On Load,
 * each DatabaseSource is copied into its row. Any change to a path box then re-enables or disables
 * that row's checkbox and clear button, and the checkbox states decide whether saving is allowed.
 * Browse accepts only folders holding a matching header file. Save copies path and check state
 * back into the same DatabaseSource elements and closes with OK.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.IO;

public sealed class FolderSettingsForm : Telerik.WinControls.UI.RadForm
{

	#region Private Properties

    /// <summary>
    /// Filled in Load and read again on save, so Load must have run first. Indexes 0 to 3 map to
    /// the Path1, Path2, Path3 and RTF header rows, so the array needs at least four entries.
    /// </summary>
    private DatabaseSource[] _paths;

    private System.ComponentModel.IContainer components;
    private Telerik.WinControls.UI.RadGroupBox Path1_group;
    private Telerik.WinControls.UI.RadButton Path1_clear;
    private Telerik.WinControls.UI.RadButton Path1_browse;
    private Telerik.WinControls.UI.RadTextBox Path1_title;
    private Telerik.WinControls.UI.RadTextBox Path1_value;
    private Telerik.WinControls.UI.RadCheckBox Path1_check;
    private Telerik.WinControls.UI.RadLabel Path1_label;
    private Telerik.WinControls.UI.RadLabel Path1_title_label;
    private Telerik.WinControls.UI.RadGroupBox Path2_group;
    private Telerik.WinControls.UI.RadButton Path2_clear;
    private Telerik.WinControls.UI.RadButton Path2_browse;
    private Telerik.WinControls.UI.RadTextBox Path2_title;
    private Telerik.WinControls.UI.RadTextBox Path2_value;
    private Telerik.WinControls.UI.RadCheckBox Path2_check;
    private Telerik.WinControls.UI.RadLabel Path2_label;
    private Telerik.WinControls.UI.RadLabel Path2_title_label;
    private Telerik.WinControls.UI.RadGroupBox Path3_group;
    private Telerik.WinControls.UI.RadButton Path3_clear;
    private Telerik.WinControls.UI.RadButton Path3_browse;
    private Telerik.WinControls.UI.RadTextBox Path3_title;
    private Telerik.WinControls.UI.RadTextBox Path3_value;
    private Telerik.WinControls.UI.RadCheckBox Path3_check;
    private Telerik.WinControls.UI.RadLabel Path3_label;
    private Telerik.WinControls.UI.RadLabel Path3_title_label;
    private Telerik.WinControls.UI.RadGroupBox RTF_header_path_group;
    private Telerik.WinControls.UI.RadButton RTF_header_path_clear;
    private Telerik.WinControls.UI.RadButton RTF_header_path_browse;
    private Telerik.WinControls.UI.RadTextBox RTF_header_path_title;
    private Telerik.WinControls.UI.RadTextBox RTF_header_path_value;
    private Telerik.WinControls.UI.RadCheckBox RTF_header_path_check;
    private Telerik.WinControls.UI.RadLabel RTF_header_path_label;
    private Telerik.WinControls.UI.RadLabel RTF_header_path_title_label;
    private Telerik.WinControls.UI.RadSeparator separator;
    private Telerik.WinControls.UI.RadButton Cancel_path_btn;
    private Telerik.WinControls.UI.RadButton btnSaveSearch;

	#endregion


	#region Constructors

	public FolderSettingsForm()
	{
        InitializeComponent();
	}

    #endregion


    #region Private Methods

    private void FolderSettingsForm_Load(object sender, EventArgs e)
    {
        // Initialize and assign path values.
        _paths = DataSession.Paths;
        Set_path_item(_paths[0], Path1_value, Path1_check, Path1_title);
        Set_path_item(_paths[1], Path2_value, Path2_check, Path2_title);
        Set_path_item(_paths[2], Path3_value, Path3_check, Path3_title);
        Set_path_item(_paths[3], RTF_header_path_value, RTF_header_path_check, RTF_header_path_title);
    }

    /// <summary>
    /// Copies one stored entry into its row. An entry with an empty Value leaves the path box empty
    /// and the checkbox in its designer state: unchecked and disabled.
    /// </summary>
    private void Set_path_item(DatabaseSource pathObj, Telerik.WinControls.UI.RadTextBox pathbox, Telerik.WinControls.UI.RadCheckBox pathcheck, Telerik.WinControls.UI.RadTextBox titlebox)
    {
        // Assign stored path values.
        if (pathObj.Value != string.Empty)
        {
            pathbox.Text = pathObj.Value;
            // Must come after the Text assignment. Setting Text raises TextChanged, and
            // Title_init_check then forces Checked to true. This line restores the stored flag, so
            // a saved path marked unchecked loads unchecked but enabled.
            pathcheck.Checked = pathObj.Checked;
        }

        // Assign title value.
        titlebox.Text = pathObj.Title;
    }
    
    private void Path1_value_TextChanged(object sender, EventArgs e)
    {
        Title_init_check(Path1_value, Path1_check, Path1_clear);   
    }

    private void Path2_value_TextChanged(object sender, EventArgs e)
    {
        Title_init_check(Path2_value, Path2_check, Path2_clear);
    }

    private void Path3_value_TextChanged(object sender, EventArgs e)
    {
        Title_init_check(Path3_value, Path3_check, Path3_clear);
    }

    private void RTF_header_path_value_TextChanged(object sender, EventArgs e)
    {
        Title_init_check(RTF_header_path_value, RTF_header_path_check, RTF_header_path_clear);
    }

    /// <summary>
    /// Shared by all four TextChanged handlers and keeps one rule: a row's checkbox and clear
    /// button are usable only while its path is non-empty.
    /// </summary>
    private void Title_init_check(Telerik.WinControls.UI.RadTextBox pathbox, Telerik.WinControls.UI.RadCheckBox pathcheck, Telerik.WinControls.UI.RadButton clearbtn)
    {
        bool HasValue = pathbox.Text != string.Empty;
        // A new path checks the box, and an empty path unchecks it. Changing Checked raises
        // ToggleStateChanged, which re-evaluates the save button.
        pathcheck.Checked = HasValue;
        pathcheck.Enabled = HasValue;
        clearbtn.Enabled = HasValue;
    }

    private void Toggle_Path_Checkbox(object sender, Telerik.WinControls.UI.StateChangedEventArgs e)
    {
        // Only enable the save button if a path is checked.
        btnSaveSearch.Enabled = (Path1_check.Checked || Path2_check.Checked || Path3_check.Checked || RTF_header_path_check.Checked);
    }

    private void Open_Path1_Dialog(object sender, EventArgs e)
    {
        Open_FolderBrowser(Path1_value);
    }

    private void Open_Path2_Dialog(object sender, EventArgs e)
    {
        Open_FolderBrowser(Path2_value);
    }

    private void Open_Path3_Dialog(object sender, EventArgs e)
    {
        Open_FolderBrowser(Path3_value);
    }

    private void Open_RTF_header_file_path_Dialog(object sender, EventArgs e)
    {
        Open_FolderBrowser(RTF_header_path_value);
    }
    
    /// <summary>
    /// Opens a folder picker that starts at the row's current path. It writes to the box only when
    /// the user confirms a different folder that passes the header-file test.
    /// </summary>
    private void Open_FolderBrowser(Telerik.WinControls.UI.RadTextBox path)
    {
        using(FolderBrowserDialog fbd = new FolderBrowserDialog())
        {
            fbd.Description = "Please navigate to the desired top folder and click OK to add the path.";
            fbd.SelectedPath = path.Text;
            fbd.ShowNewFolderButton = false;
            if(fbd.ShowDialog() == DialogResult.OK)
            {
                // Picking the same folder as the current one changes nothing and skips the file
                // check.
                if(PathHelper.IsSamePath(fbd.SelectedPath, path.Text)) {
                    return;
                } else {
                    // Searches only the chosen folder itself, not its subfolders, for a name
                    // matching *.*hdr.rtf. If nothing matches, the box keeps its old value and the
                    // user is notified.
                    if(Directory.EnumerateFiles(fbd.SelectedPath, "*.*hdr.rtf").Any())
                    {
                        path.Text = fbd.SelectedPath;
                    } else {
                        Notifier.NotifyUser("Please select a valid template folder that contains an rtf header file.");
                    }                                                                         
                }
            }
        }
    }

    /// <summary>
    /// Emptying the text raises TextChanged, which unchecks and disables this row. The same holds
    /// for the other clear handlers.
    /// </summary>
    private void Path1_clear_Click(object sender, EventArgs e)
    {
        Path1_value.Text = string.Empty;
    }

    private void Path2_clear_Click(object sender, EventArgs e)
    {
        Path2_value.Text = string.Empty;
    }

    private void Path3_clear_Click(object sender, EventArgs e)
    {
        Path3_value.Text = string.Empty;
    }

    private void RTF_header_path_clear_Click(object sender, EventArgs e)
    {
        RTF_header_path_value.Text = string.Empty;
    }

    /// <summary>
    /// Copies all four rows back before setting DialogResult. Setting DialogResult to OK closes the
    /// dialog when it is shown modally.
    /// </summary>
    private void Search_path_save_Click(object sender, EventArgs e)
    {
        Assign_search_path(_paths[0], Path1_value, Path1_check, Path1_title);
        Assign_search_path(_paths[1], Path2_value, Path2_check, Path2_title);
        Assign_search_path(_paths[2], Path3_value, Path3_check, Path3_title);
        Assign_search_path(_paths[3], RTF_header_path_value, RTF_header_path_check, RTF_header_path_title);
        DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Copies only path text and check state. Title boxes are disabled in the designer and are not
    /// copied back.
    /// </summary>
    private void Assign_search_path(DatabaseSource pathObj, Telerik.WinControls.UI.RadTextBox pathbox, Telerik.WinControls.UI.RadCheckBox pathcheck, Telerik.WinControls.UI.RadTextBox titlebox)
    {
        // Assign user-provided path to instance.
        pathObj.Value = pathbox.Text;
        pathObj.Checked = pathcheck.Checked;
    }
   
    /// <summary>
    /// Closing is done by the button's DialogResult of Cancel and by the form's CancelButton. In
    /// either case the _paths elements are not written.
    /// </summary>
    private void Cancel_path_btn_Click(object sender, EventArgs e)
	{
	}
    #endregion


    #region Designer

    /// <summary>
    /// The components container is disposed only when disposing is true and the container was
    /// created.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. Checkboxes, clear buttons and the save button start disabled, and path
    /// boxes are read-only, so only browse, clear and Load change the paths. Display strings come
    /// from ResourceStrings by numeric key.
    /// </summary>
    private void InitializeComponent()
    {
        this.Path1_group = new Telerik.WinControls.UI.RadGroupBox();
        this.Path1_clear = new Telerik.WinControls.UI.RadButton();
        this.Path1_browse = new Telerik.WinControls.UI.RadButton();
        this.Path1_title = new Telerik.WinControls.UI.RadTextBox();
        this.Path1_value = new Telerik.WinControls.UI.RadTextBox();
        this.Path1_check = new Telerik.WinControls.UI.RadCheckBox();
        this.Path1_label = new Telerik.WinControls.UI.RadLabel();
        this.Path1_title_label = new Telerik.WinControls.UI.RadLabel();
        this.Path2_group = new Telerik.WinControls.UI.RadGroupBox();
        this.Path2_clear = new Telerik.WinControls.UI.RadButton();
        this.Path2_browse = new Telerik.WinControls.UI.RadButton();
        this.Path2_title = new Telerik.WinControls.UI.RadTextBox();
        this.Path2_value = new Telerik.WinControls.UI.RadTextBox();
        this.Path2_check = new Telerik.WinControls.UI.RadCheckBox();
        this.Path2_label = new Telerik.WinControls.UI.RadLabel();
        this.Path2_title_label = new Telerik.WinControls.UI.RadLabel();
        this.Path3_group = new Telerik.WinControls.UI.RadGroupBox();
        this.Path3_clear = new Telerik.WinControls.UI.RadButton();
        this.Path3_browse = new Telerik.WinControls.UI.RadButton();
        this.Path3_title = new Telerik.WinControls.UI.RadTextBox();
        this.Path3_value = new Telerik.WinControls.UI.RadTextBox();
        this.Path3_check = new Telerik.WinControls.UI.RadCheckBox();
        this.Path3_label = new Telerik.WinControls.UI.RadLabel();
        this.Path3_title_label = new Telerik.WinControls.UI.RadLabel();
        this.RTF_header_path_group = new Telerik.WinControls.UI.RadGroupBox();
        this.RTF_header_path_clear = new Telerik.WinControls.UI.RadButton();
        this.RTF_header_path_browse = new Telerik.WinControls.UI.RadButton();
        this.RTF_header_path_title = new Telerik.WinControls.UI.RadTextBox();
        this.RTF_header_path_value = new Telerik.WinControls.UI.RadTextBox();
        this.RTF_header_path_check = new Telerik.WinControls.UI.RadCheckBox();
        this.RTF_header_path_label = new Telerik.WinControls.UI.RadLabel();
        this.RTF_header_path_title_label = new Telerik.WinControls.UI.RadLabel();
        this.separator = new Telerik.WinControls.UI.RadSeparator();
        this.btnSaveSearch = new Telerik.WinControls.UI.RadButton();
        this.Cancel_path_btn = new Telerik.WinControls.UI.RadButton();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_group)).BeginInit();
        this.Path1_group.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_clear)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_browse)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_title)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_value)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_check)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_label)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_title_label)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_group)).BeginInit();
        this.Path2_group.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_clear)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_browse)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_title)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_value)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_check)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_label)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_title_label)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_group)).BeginInit();
        this.Path3_group.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_clear)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_browse)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_title)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_value)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_check)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_label)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_title_label)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_group)).BeginInit();
        this.RTF_header_path_group.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_clear)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_browse)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_title)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_value)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_check)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_label)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_title_label)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.separator)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnSaveSearch)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Cancel_path_btn)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // Path1_group
        // 
        this.Path1_group.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.Path1_group.Controls.Add(this.Path1_clear);
        this.Path1_group.Controls.Add(this.Path1_browse);
        this.Path1_group.Controls.Add(this.Path1_title);
        this.Path1_group.Controls.Add(this.Path1_value);
        this.Path1_group.Controls.Add(this.Path1_check);
        this.Path1_group.Controls.Add(this.Path1_label);
        this.Path1_group.Controls.Add(this.Path1_title_label);
        this.Path1_group.HeaderText = ResourceStrings.Get(-408681021);
        this.Path1_group.Location = new System.Drawing.Point(12, 6);
        this.Path1_group.Name = "Path1_group";
        this.Path1_group.Size = new System.Drawing.Size(768, 86);
        this.Path1_group.TabIndex = 0;
        this.Path1_group.Text = ResourceStrings.Get(-408681021);
        // 
        // Path1_clear
        // 
        this.Path1_clear.Enabled = false;
        this.Path1_clear.Location = new System.Drawing.Point(705, 49);
        this.Path1_clear.Name = "Path1_clear";
        this.Path1_clear.Size = new System.Drawing.Size(50, 24);
        this.Path1_clear.TabIndex = 2;
        this.Path1_clear.Text = ResourceStrings.Get(-408650055);
        this.Path1_clear.Click += new System.EventHandler(this.Path1_clear_Click);
        // 
        // Path1_browse
        // 
        this.Path1_browse.Location = new System.Drawing.Point(643, 49);
        this.Path1_browse.Name = "Path1_browse";
        this.Path1_browse.Size = new System.Drawing.Size(56, 24);
        this.Path1_browse.TabIndex = 1;
        this.Path1_browse.Text = ResourceStrings.Get(-408678074);
        this.Path1_browse.Click += new System.EventHandler(this.Open_Path1_Dialog);
        // 
        // Path1_title
        // 
        this.Path1_title.Enabled = false;
        this.Path1_title.Location = new System.Drawing.Point(59, 23);
        this.Path1_title.Name = "Path1_title";
        this.Path1_title.Size = new System.Drawing.Size(40, 20);
        this.Path1_title.TabIndex = 4;
        this.Path1_title.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // Path1_value
        // 
        this.Path1_value.Location = new System.Drawing.Point(59, 51);
        this.Path1_value.Name = "Path1_value";
        this.Path1_value.ReadOnly = true;
        this.Path1_value.Size = new System.Drawing.Size(578, 20);
        this.Path1_value.TabIndex = 0;
        this.Path1_value.TextChanged += new System.EventHandler(this.Path1_value_TextChanged);
        // 
        // Path1_check
        // 
        this.Path1_check.Enabled = false;
        this.Path1_check.Location = new System.Drawing.Point(115, 24);
        this.Path1_check.Name = "Path1_check";
        this.Path1_check.Size = new System.Drawing.Size(115, 18);
        this.Path1_check.TabIndex = 3;
        this.Path1_check.Text = ResourceStrings.Get(-408649995);
        this.Path1_check.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.Toggle_Path_Checkbox);
        // 
        // Path1_label
        // 
        this.Path1_label.Location = new System.Drawing.Point(22, 52);
        this.Path1_label.Name = "Path1_label";
        this.Path1_label.Size = new System.Drawing.Size(29, 18);
        this.Path1_label.TabIndex = 6;
        this.Path1_label.Text = ResourceStrings.Get(-408681977);
        // 
        // Path1_title_label
        // 
        this.Path1_title_label.Location = new System.Drawing.Point(15, 24);
        this.Path1_title_label.Name = "Path1_title_label";
        this.Path1_title_label.Size = new System.Drawing.Size(36, 18);
        this.Path1_title_label.TabIndex = 5;
        this.Path1_title_label.Text = ResourceStrings.Get(-408679535);
        // 
        // Path2_group
        // 
        this.Path2_group.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.Path2_group.Controls.Add(this.Path2_clear);
        this.Path2_group.Controls.Add(this.Path2_browse);
        this.Path2_group.Controls.Add(this.Path2_title);
        this.Path2_group.Controls.Add(this.Path2_value);
        this.Path2_group.Controls.Add(this.Path2_check);
        this.Path2_group.Controls.Add(this.Path2_label);
        this.Path2_group.Controls.Add(this.Path2_title_label);
        this.Path2_group.HeaderText = ResourceStrings.Get(-408681006);
        this.Path2_group.Location = new System.Drawing.Point(12, 98);
        this.Path2_group.Name = "Path2_group";
        this.Path2_group.Size = new System.Drawing.Size(768, 86);
        this.Path2_group.TabIndex = 1;
        this.Path2_group.Text = ResourceStrings.Get(-408681006);
        // 
        // Path2_clear
        // 
        this.Path2_clear.Enabled = false;
        this.Path2_clear.Location = new System.Drawing.Point(705, 49);
        this.Path2_clear.Name = "Path2_clear";
        this.Path2_clear.Size = new System.Drawing.Size(50, 24);
        this.Path2_clear.TabIndex = 2;
        this.Path2_clear.Text = ResourceStrings.Get(-408650055);
        this.Path2_clear.Click += new System.EventHandler(this.Path2_clear_Click);
        // 
        // Path2_browse
        // 
        this.Path2_browse.Location = new System.Drawing.Point(643, 49);
        this.Path2_browse.Name = "Path2_browse";
        this.Path2_browse.Size = new System.Drawing.Size(56, 24);
        this.Path2_browse.TabIndex = 1;
        this.Path2_browse.Text = ResourceStrings.Get(-408678074);
        this.Path2_browse.Click += new System.EventHandler(this.Open_Path2_Dialog);
        // 
        // Path2_title
        // 
        this.Path2_title.Enabled = false;
        this.Path2_title.Location = new System.Drawing.Point(59, 23);
        this.Path2_title.Name = "Path2_title";
        this.Path2_title.Size = new System.Drawing.Size(40, 20);
        this.Path2_title.TabIndex = 4;
        this.Path2_title.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // Path2_value
        // 
        this.Path2_value.Location = new System.Drawing.Point(59, 51);
        this.Path2_value.Name = "Path2_value";
        this.Path2_value.ReadOnly = true;
        this.Path2_value.Size = new System.Drawing.Size(578, 20);
        this.Path2_value.TabIndex = 0;
        this.Path2_value.TextChanged += new System.EventHandler(this.Path2_value_TextChanged);
        // 
        // Path2_check
        // 
        this.Path2_check.Enabled = false;
        this.Path2_check.Location = new System.Drawing.Point(115, 24);
        this.Path2_check.Name = "Path2_check";
        this.Path2_check.Size = new System.Drawing.Size(115, 18);
        this.Path2_check.TabIndex = 3;
        this.Path2_check.Text = ResourceStrings.Get(-408649995);
        this.Path2_check.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.Toggle_Path_Checkbox);
        // 
        // Path2_label
        // 
        this.Path2_label.Location = new System.Drawing.Point(22, 52);
        this.Path2_label.Name = "Path2_label";
        this.Path2_label.Size = new System.Drawing.Size(29, 18);
        this.Path2_label.TabIndex = 6;
        this.Path2_label.Text = ResourceStrings.Get(-408681977);
        // 
        // Path2_title_label
        // 
        this.Path2_title_label.Location = new System.Drawing.Point(15, 24);
        this.Path2_title_label.Name = "Path2_title_label";
        this.Path2_title_label.Size = new System.Drawing.Size(36, 18);
        this.Path2_title_label.TabIndex = 5;
        this.Path2_title_label.Text = ResourceStrings.Get(-408679535);
        // 
        // Path3_group
        // 
        this.Path3_group.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.Path3_group.Controls.Add(this.Path3_clear);
        this.Path3_group.Controls.Add(this.Path3_browse);
        this.Path3_group.Controls.Add(this.Path3_title);
        this.Path3_group.Controls.Add(this.Path3_value);
        this.Path3_group.Controls.Add(this.Path3_check);
        this.Path3_group.Controls.Add(this.Path3_label);
        this.Path3_group.Controls.Add(this.Path3_title_label);
        this.Path3_group.HeaderText = ResourceStrings.Get(-408681951);
        this.Path3_group.Location = new System.Drawing.Point(12, 190);
        this.Path3_group.Name = "Path3_group";
        this.Path3_group.Size = new System.Drawing.Size(768, 86);
        this.Path3_group.TabIndex = 2;
        this.Path3_group.Text = ResourceStrings.Get(-408681951);
        // 
        // Path3_clear
        // 
        this.Path3_clear.Enabled = false;
        this.Path3_clear.Location = new System.Drawing.Point(705, 49);
        this.Path3_clear.Name = "Path3_clear";
        this.Path3_clear.Size = new System.Drawing.Size(50, 24);
        this.Path3_clear.TabIndex = 2;
        this.Path3_clear.Text = ResourceStrings.Get(-408650055);
        this.Path3_clear.Click += new System.EventHandler(this.Path3_clear_Click);
        // 
        // Path3_browse
        // 
        this.Path3_browse.Location = new System.Drawing.Point(643, 49);
        this.Path3_browse.Name = "Path3_browse";
        this.Path3_browse.Size = new System.Drawing.Size(56, 24);
        this.Path3_browse.TabIndex = 1;
        this.Path3_browse.Text = ResourceStrings.Get(-408678074);
        this.Path3_browse.Click += new System.EventHandler(this.Open_Path3_Dialog);
        // 
        // Path3_title
        // 
        this.Path3_title.Enabled = false;
        this.Path3_title.Location = new System.Drawing.Point(59, 23);
        this.Path3_title.Name = "Path3_title";
        this.Path3_title.Size = new System.Drawing.Size(40, 20);
        this.Path3_title.TabIndex = 4;
        this.Path3_title.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // Path3_value
        // 
        this.Path3_value.Location = new System.Drawing.Point(59, 51);
        this.Path3_value.Name = "Path3_value";
        this.Path3_value.ReadOnly = true;
        this.Path3_value.Size = new System.Drawing.Size(578, 20);
        this.Path3_value.TabIndex = 0;
        this.Path3_value.TextChanged += new System.EventHandler(this.Path3_value_TextChanged);
        // 
        // Path3_check
        // 
        this.Path3_check.Enabled = false;
        this.Path3_check.Location = new System.Drawing.Point(115, 24);
        this.Path3_check.Name = "Path3_check";
        this.Path3_check.Size = new System.Drawing.Size(115, 18);
        this.Path3_check.TabIndex = 3;
        this.Path3_check.Text = ResourceStrings.Get(-408649995);
        this.Path3_check.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.Toggle_Path_Checkbox);
        // 
        // Path3_label
        // 
        this.Path3_label.Location = new System.Drawing.Point(22, 52);
        this.Path3_label.Name = "Path3_label";
        this.Path3_label.Size = new System.Drawing.Size(29, 18);
        this.Path3_label.TabIndex = 6;
        this.Path3_label.Text = ResourceStrings.Get(-408681977);
        // 
        // Path3_title_label
        // 
        this.Path3_title_label.Location = new System.Drawing.Point(15, 24);
        this.Path3_title_label.Name = "Path3_title_label";
        this.Path3_title_label.Size = new System.Drawing.Size(36, 18);
        this.Path3_title_label.TabIndex = 5;
        this.Path3_title_label.Text = ResourceStrings.Get(-408679535);
        // 
        // RTF_header_path_group
        // 
        this.RTF_header_path_group.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.RTF_header_path_group.Controls.Add(this.RTF_header_path_clear);
        this.RTF_header_path_group.Controls.Add(this.RTF_header_path_browse);
        this.RTF_header_path_group.Controls.Add(this.RTF_header_path_title);
        this.RTF_header_path_group.Controls.Add(this.RTF_header_path_value);
        this.RTF_header_path_group.Controls.Add(this.RTF_header_path_check);
        this.RTF_header_path_group.Controls.Add(this.RTF_header_path_label);
        this.RTF_header_path_group.Controls.Add(this.RTF_header_path_title_label);
        this.RTF_header_path_group.HeaderText = ResourceStrings.Get(-408681936);
        this.RTF_header_path_group.Location = new System.Drawing.Point(12, 282);
        this.RTF_header_path_group.Name = "RTF_header_path_group";
        this.RTF_header_path_group.Size = new System.Drawing.Size(768, 86);
        this.RTF_header_path_group.TabIndex = 3;
        this.RTF_header_path_group.Text = ResourceStrings.Get(-408681936);
        // 
        // RTF_header_path_clear
        // 
        this.RTF_header_path_clear.Enabled = false;
        this.RTF_header_path_clear.Location = new System.Drawing.Point(705, 49);
        this.RTF_header_path_clear.Name = "RTF_header_path_clear";
        this.RTF_header_path_clear.Size = new System.Drawing.Size(50, 24);
        this.RTF_header_path_clear.TabIndex = 2;
        this.RTF_header_path_clear.Text = ResourceStrings.Get(-408650055);
        this.RTF_header_path_clear.Click += new System.EventHandler(this.RTF_header_path_clear_Click);
        // 
        // RTF_header_path_browse
        // 
        this.RTF_header_path_browse.Location = new System.Drawing.Point(643, 49);
        this.RTF_header_path_browse.Name = "RTF_header_path_browse";
        this.RTF_header_path_browse.Size = new System.Drawing.Size(56, 24);
        this.RTF_header_path_browse.TabIndex = 1;
        this.RTF_header_path_browse.Text = ResourceStrings.Get(-408678074);
        this.RTF_header_path_browse.Click += new System.EventHandler(this.Open_RTF_header_file_path_Dialog);
        // 
        // RTF_header_path_title
        // 
        this.RTF_header_path_title.Enabled = false;
        this.RTF_header_path_title.Location = new System.Drawing.Point(59, 23);
        this.RTF_header_path_title.Name = "RTF_header_path_title";
        this.RTF_header_path_title.Size = new System.Drawing.Size(40, 20);
        this.RTF_header_path_title.TabIndex = 4;
        this.RTF_header_path_title.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // RTF_header_path_value
        // 
        this.RTF_header_path_value.Location = new System.Drawing.Point(59, 51);
        this.RTF_header_path_value.Name = "RTF_header_path_value";
        this.RTF_header_path_value.ReadOnly = true;
        this.RTF_header_path_value.Size = new System.Drawing.Size(578, 20);
        this.RTF_header_path_value.TabIndex = 0;
        this.RTF_header_path_value.TextChanged += new System.EventHandler(this.RTF_header_path_value_TextChanged);
        // 
        // RTF_header_path_check
        // 
        this.RTF_header_path_check.Enabled = false;
        this.RTF_header_path_check.Location = new System.Drawing.Point(115, 24);
        this.RTF_header_path_check.Name = "RTF_header_path_check";
        this.RTF_header_path_check.Size = new System.Drawing.Size(115, 18);
        this.RTF_header_path_check.TabIndex = 3;
        this.RTF_header_path_check.Text = ResourceStrings.Get(-408649995);
        this.RTF_header_path_check.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.Toggle_Path_Checkbox);
        // 
        // RTF_header_path_label
        // 
        this.RTF_header_path_label.Location = new System.Drawing.Point(22, 52);
        this.RTF_header_path_label.Name = "RTF_header_path_label";
        this.RTF_header_path_label.Size = new System.Drawing.Size(29, 18);
        this.RTF_header_path_label.TabIndex = 6;
        this.RTF_header_path_label.Text = ResourceStrings.Get(-408681977);
        // 
        // RTF_header_path_title_label
        // 
        this.RTF_header_path_title_label.Location = new System.Drawing.Point(15, 24);
        this.RTF_header_path_title_label.Name = "RTF_header_path_title_label";
        this.RTF_header_path_title_label.Size = new System.Drawing.Size(36, 18);
        this.RTF_header_path_title_label.TabIndex = 5;
        this.RTF_header_path_title_label.Text = ResourceStrings.Get(-408679535);
        // 
        // separator
        // 
        this.separator.Location = new System.Drawing.Point(13, 382);
        this.separator.Name = "separator";
        this.separator.Size = new System.Drawing.Size(766, 4);
        this.separator.TabIndex = 6;
        // 
        // btnSaveSearch
        // 
        this.btnSaveSearch.Enabled = false;
        this.btnSaveSearch.Location = new System.Drawing.Point(328, 400);
        this.btnSaveSearch.Name = "btnSaveSearch";
        this.btnSaveSearch.Size = new System.Drawing.Size(64, 24);
        this.btnSaveSearch.TabIndex = 4;
        this.btnSaveSearch.Text = ResourceStrings.Get(-408678899);
        this.btnSaveSearch.Click += new System.EventHandler(this.Search_path_save_Click);
        // 
        // Cancel_path_btn
        // 
        this.Cancel_path_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.Cancel_path_btn.Location = new System.Drawing.Point(400, 400);
        this.Cancel_path_btn.Name = "Cancel_path_btn";
        this.Cancel_path_btn.Size = new System.Drawing.Size(64, 24);
        this.Cancel_path_btn.TabIndex = 5;
        this.Cancel_path_btn.Text = ResourceStrings.Get(-408671384);
        this.Cancel_path_btn.Click += new System.EventHandler(this.Cancel_path_btn_Click);
        // 
        // FolderSettingsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.Cancel_path_btn;
        this.ClientSize = new System.Drawing.Size(792, 436);
        this.Controls.Add(this.Cancel_path_btn);
        this.Controls.Add(this.btnSaveSearch);
        this.Controls.Add(this.separator);
        this.Controls.Add(this.RTF_header_path_group);
        this.Controls.Add(this.Path3_group);
        this.Controls.Add(this.Path2_group);
        this.Controls.Add(this.Path1_group);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = "FolderSettingsForm";
        this.RootElement.ApplyShapeToControl = true;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = ResourceStrings.Get(-408650591);
        this.Load += new System.EventHandler(this.FolderSettingsForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.Path1_group)).EndInit();
        this.Path1_group.ResumeLayout(false);
        this.Path1_group.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_clear)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_browse)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_title)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_value)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_check)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_label)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path1_title_label)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_group)).EndInit();
        this.Path2_group.ResumeLayout(false);
        this.Path2_group.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_clear)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_browse)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_title)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_value)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_check)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_label)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path2_title_label)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_group)).EndInit();
        this.Path3_group.ResumeLayout(false);
        this.Path3_group.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_clear)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_browse)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_title)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_value)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_check)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_label)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Path3_title_label)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_group)).EndInit();
        this.RTF_header_path_group.ResumeLayout(false);
        this.RTF_header_path_group.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_clear)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_browse)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_title)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_value)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_check)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_label)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.RTF_header_path_title_label)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.separator)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnSaveSearch)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Cancel_path_btn)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

}
