/*
 * Shows a dialog with seven radio options, turns the checked option into an ExportFormat value and
 * passes it, with the title and tables given to the constructor, to
 * SpreadsheetExporter.ExportTables. The constructor builds the controls and stores the title and
 * table array. The Load handler then checks the approval option, so one option is already checked
 * when the form appears. OK reads the options and runs the export. The Cancel button carries
 * DialogResult.Cancel and is also the form's CancelButton, so pressing Escape triggers it as well.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Telerik.WinControls.UI;

//*************************************************************************
//  Class: ExportOptionsForm
//
/// <summary>
/// RadForm in which the user chooses how the given tables get exported.
/// </summary>
//**********************************************************************

internal sealed class ExportOptionsForm : RadForm
{
	//*************************************************************
	//  Constructor: ExportOptionsForm()
	//
	/// <summary>
	/// Initializes a new instance of the ExportOptionsForm class.
	/// </summary>
	///
	/// <param name="strTitle">
	/// String containing the name of the export.
	/// </param>
	///
	/// <param name="oDataTables">
	/// Tables to export.
	/// </param>
	//*************************************************************

	public ExportOptionsForm(String strTitle, 
		params DataTable[] oDataTables)
	{
		// Must run before the fields are used, since the Load handler and the OK handler read
		// radio buttons that only exist after this call.
		InitializeComponent();

		// Save the passed values.
		m_strTitle = strTitle;
		// The array reference is kept as passed, so any change the caller makes to these tables
		// before OK is clicked is what gets exported.
		m_oDataTables = oDataTables;
	}

	//*************************************************************
	//  Method: OnLoad()
	//
	/// <summary>
	/// Called by the .NET runtime after the form is loaded.
	/// </summary>
	///
	/// <param name="sender">
	/// Source of the event.
	/// </param>
	///
	/// <param name="oEventArgs">
	/// An EventArgs that contains the event data.
	/// </param>
	//*************************************************************

	private void OnLoad(Object sender, EventArgs oEventArgs)
	{
		// Set the default.
		m_radRadioButtonFromApproval.IsChecked = true;
	}

	//*************************************************************
	//  Method: OnOkButtonClick()
	//
	/// <summary>
	/// Called by the .NET runtime when the OK button is clicked.
	/// </summary>
	///
	/// <param name="sender">
	/// Source of the event.
	/// </param>
	///
	/// <param name="oEventArgs">
	/// An EventArgs that contains the event data.
	/// </param>
	//*************************************************************

	private void OnOkButtonClick(Object sender, EventArgs oEventArgs)
	{
		// Holds the chosen format, which is set only if one of the branches below matches.
		ExportFormat oFormat;
		// The buttons are tested in a fixed order from approval to item description, and the first
		// checked one decides the format; the on-screen order from top to bottom is different.
		if ( m_radRadioButtonFromApproval.IsChecked )
		{
			oFormat = ExportFormat.Approval;
		}
		else if ( m_radRadioButtonFromEvent.IsChecked )
		{
			oFormat = ExportFormat.Event;
		}
		else if ( m_radRadioButtonFromEquipName.IsChecked )
		{
			oFormat = ExportFormat.EquipName;
		}
		else if ( m_radRadioButtonFromEquipName2.IsChecked )
		{
			oFormat = ExportFormat.EquipName2;
		}
		else if ( m_radRadioButtonFromItemCode.IsChecked )
		{
			oFormat = ExportFormat.ItemCode;
		}
		else if ( m_radRadioButtonFromMaterialDescription.IsChecked )
		{
			oFormat = ExportFormat.MaterialDescription;
		}
		else if ( m_radRadioButtonFromItemDescription.IsChecked )
		{
			oFormat = ExportFormat.ItemDescription;
		}
		else
		{
			// Reached only when none of the seven buttons is checked; the message uses the
			// application title as caption and nothing is exported.
			ApplicationUi.ShowError("Unknown transport option");
			return;
		}

		// Every stored table goes out in one call, together with the format chosen above and the
		// title from the constructor.
		SpreadsheetExporter.ExportTables(m_oDataTables, oFormat,
			m_strTitle, true, true, null);
	}

	//*************************************************************
	//  Method: OnCancelButtonClick()
	//
	/// <summary>
	/// Called by the .NET runtime when the Cancel button is clicked.
	/// </summary>
	///
	/// <param name="sender">
	/// Source of the event.
	/// </param>
	///
	/// <param name="oEventArgs">
	/// An EventArgs that contains the event data.
	/// </param>
	//*************************************************************

	private void OnCancelButtonClick(Object sender, EventArgs oEventArgs)
	{
	}

	//*************************************************************
	//  Method: Dispose()
	//
	/// <summary>
	/// Releases the unmanaged resources used and optionally releases the
	/// managed resources.
	/// </summary>
	///
	/// <param name="disposing">
	/// True to release both managed and unmanaged resources; false to
	/// release only unmanaged resources.
	/// </param>
	//*************************************************************

	protected override void Dispose(Boolean disposing)
	{
		// The null test lets disposal go ahead when no component container was ever created for
		// this form.
		if (disposing && (m_oComponents != null) )
		{
			m_oComponents.Dispose();
		}

		// Lets the base form release its own resources and its child controls after the container.
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	//***************************************************************
	//  Method: InitializeComponent()
	//
	/// <summary>
	/// Required method for Designer support - do not modify the contents
	/// of this method with the code editor.
	/// </summary>
	//***************************************************************

	private void InitializeComponent()
	{
		this.m_radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
		this.m_radRadioButtonFromItemDescription = new Telerik
			.WinControls.UI.RadRadioButton();
		this.m_radRadioButtonFromApproval = new Telerik.WinControls.UI
			.RadRadioButton();
		this.m_radRadioButtonFromItemCode = new Telerik.WinControls.UI
			.RadRadioButton();
		this.m_radRadioButtonFromMaterialDescription = new Telerik
			.WinControls.UI.RadRadioButton();
		this.m_radRadioButtonFromEquipName2 = new Telerik.WinControls.UI
			.RadRadioButton();
		this.m_radRadioButtonFromEquipName = new Telerik.WinControls.UI
			.RadRadioButton();
		this.m_radRadioButtonFromEvent = new Telerik.WinControls.UI
			.RadRadioButton();
		this.m_radButtonOKButton = new Telerik.WinControls.UI.RadButton();
		this.m_radButtonCancelButton = new Telerik.WinControls.UI
			.RadButton();
		((System.ComponentModel.ISupportInitialize)
			(this.m_radGroupBox1 )).BeginInit();
		this.m_radGroupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radRadioButtonFromItemDescription)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radRadioButtonFromApproval)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radRadioButtonFromItemCode)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radRadioButtonFromMaterialDescription)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radRadioButtonFromEquipName2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radRadioButtonFromEquipName)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radRadioButtonFromEvent)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radButtonOKButton)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radButtonCancelButton)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
		this.SuspendLayout();
		// 
		// m_radGroupBox1
		// 
		this.m_radGroupBox1.AccessibleRole = System.Windows.Forms
			.AccessibleRole.Grouping;
		this.m_radGroupBox1.Controls.Add(this.
			m_radRadioButtonFromItemDescription);
		this.m_radGroupBox1.Controls.Add(this.m_radRadioButtonFromApproval);
		this.m_radGroupBox1.Controls.Add(this.
			m_radRadioButtonFromItemCode);
		this.m_radGroupBox1.Controls.Add(this.
			m_radRadioButtonFromMaterialDescription);
		this.m_radGroupBox1.Controls.Add(this.
			m_radRadioButtonFromEquipName2);
		this.m_radGroupBox1.Controls.Add(this.
			m_radRadioButtonFromEquipName);
		this.m_radGroupBox1.Controls.Add(this.m_radRadioButtonFromEvent);
		this.m_radGroupBox1.HeaderText = "Metadata";
		this.m_radGroupBox1.Location = new System.Drawing.Point(12, 6);
		this.m_radGroupBox1.Name = "m_radGroupBox1";
		this.m_radGroupBox1.Size = new System.Drawing.Size(202, 228);
		this.m_radGroupBox1.TabIndex = 2;
		this.m_radGroupBox1.Text = "Metadata";
		// 
		// m_radRadioButtonFromItemDescription
		// 
		this.m_radRadioButtonFromItemDescription.Location = new System.Drawing
			.Point(16, 194);
		this.m_radRadioButtonFromItemDescription.Name = "m_radRadioButtonFromItemDescription";
		this.m_radRadioButtonFromItemDescription.Size = new System.Drawing.
			Size(174, 18);
		this.m_radRadioButtonFromItemDescription.TabIndex = 6;
		this.m_radRadioButtonFromItemDescription.Text = "From Item Description";
		// 
		// m_radRadioButtonFromApproval
		// 
		this.m_radRadioButtonFromApproval.Location = new System.Drawing.Point
			(16, 138);
		this.m_radRadioButtonFromApproval.Name = "m_radRadioButtonFromApproval";
		this.m_radRadioButtonFromApproval.Size = new System.Drawing.Size(136,
			18);
		this.m_radRadioButtonFromApproval.TabIndex = 4;
		this.m_radRadioButtonFromApproval.Text = "From Approval Code";
		// 
		// m_radRadioButtonFromItemCode
		// 
		this.m_radRadioButtonFromItemCode.Location = new System.Drawing.Point
			(16, 110);
		this.m_radRadioButtonFromItemCode.Name = "m_radRadioButtonFromItemCode";
		this.m_radRadioButtonFromItemCode.Size = new System.Drawing.Size(117,
			18);
		this.m_radRadioButtonFromItemCode.TabIndex = 3;
		this.m_radRadioButtonFromItemCode.Text = "From Item Code";
		// 
		// m_radRadioButtonFromMaterialDescription
		// 
		this.m_radRadioButtonFromMaterialDescription.Location = new System.
			Drawing.Point(16, 166);
		this.m_radRadioButtonFromMaterialDescription.Name = "m_radRadioButtonFromMaterialDescription";
		this.m_radRadioButtonFromMaterialDescription.Size = new System.
			Drawing.Size(164, 18);
		this.m_radRadioButtonFromMaterialDescription.TabIndex = 5;
		this.m_radRadioButtonFromMaterialDescription.Text = "From Material Description";
		// 
		// m_radRadioButtonFromEquipName2
		// 
		this.m_radRadioButtonFromEquipName2.Location = new System.Drawing.
			Point(16, 82);
		this.m_radRadioButtonFromEquipName2.Name = "m_radRadioButtonFromEquipName2";
		this.m_radRadioButtonFromEquipName2.Size = new System.Drawing.
			Size(113, 18);
		this.m_radRadioButtonFromEquipName2.TabIndex = 2;
		this.m_radRadioButtonFromEquipName2.Text = "From EquipName2";
		// 
		// m_radRadioButtonFromEquipName
		// 
		this.m_radRadioButtonFromEquipName.Location = new System.Drawing.
			Point(16, 54);
		this.m_radRadioButtonFromEquipName.Name = "m_radRadioButtonFromEquipName";
		this.m_radRadioButtonFromEquipName.Size = new System.Drawing.
			Size(111, 18);
		this.m_radRadioButtonFromEquipName.TabIndex = 1;
		this.m_radRadioButtonFromEquipName.Text = "From EquipName";
		// 
		// m_radRadioButtonFromEvent
		// 
		this.m_radRadioButtonFromEvent.Location = new System.Drawing.Point
			(16, 26);
		this.m_radRadioButtonFromEvent.Name = "m_radRadioButtonFromEvent";
		this.m_radRadioButtonFromEvent.Size = new System.Drawing.Size(71,
			18);
		this.m_radRadioButtonFromEvent.TabIndex = 0;
		this.m_radRadioButtonFromEvent.Text = "From Event";
		// 
		// m_radButtonOKButton
		// 
		this.m_radButtonOKButton.Location = new System.Drawing.Point(49,
			248);
		this.m_radButtonOKButton.Name = "m_radButtonOKButton";
		this.m_radButtonOKButton.Size = new System.Drawing.Size(60, 24);
		this.m_radButtonOKButton.TabIndex = 0;
		this.m_radButtonOKButton.Text = "OK";
		this.m_radButtonOKButton.Click += new System.EventHandler(this.
			OnOkButtonClick);
		// 
		// m_radButtonCancelButton
		// 
		this.m_radButtonCancelButton.DialogResult = System.Windows.Forms
			.DialogResult.Cancel;
		this.m_radButtonCancelButton.Location = new System.Drawing.Point(117,
			248);
		this.m_radButtonCancelButton.Name = "m_radButtonCancelButton";
		this.m_radButtonCancelButton.Size = new System.Drawing.Size(60,
			24);
		this.m_radButtonCancelButton.TabIndex = 1;
		this.m_radButtonCancelButton.Text = "Cancel";
		this.m_radButtonCancelButton.Click += new System.EventHandler(this.
			OnCancelButtonClick);
		// 
		// NewChgIdFilterDialog
		// 
		this.AcceptButton = this.m_radButtonOKButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.m_radButtonCancelButton;
		this.ClientSize = new System.Drawing.Size(226, 284);
		this.Controls.Add(this.m_radButtonCancelButton);
		this.Controls.Add(this.m_radButtonOKButton);
		this.Controls.Add(this.m_radGroupBox1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle
			.FixedToolWindow;
		this.MaximizeBox = false;
		this.Name = "NewChgIdFilterDialog";
		this.RootElement.ApplyShapeToControl = true;
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition
			.CenterScreen;
		this.Text = "Extract transport information from new ChgID.";
		this.ThemeName = "ControlDefault";
		this.Load += new System.EventHandler(this.OnLoad);
		((System.ComponentModel.ISupportInitialize)(this.m_radGroupBox1)).
			EndInit();
		this.m_radGroupBox1.ResumeLayout(false);
		this.m_radGroupBox1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radRadioButtonFromItemDescription)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radRadioButtonFromApproval)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radRadioButtonFromItemCode)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radRadioButtonFromMaterialDescription)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radRadioButtonFromEquipName2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radRadioButtonFromEquipName)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radRadioButtonFromEvent)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radButtonOKButton)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.
			m_radButtonCancelButton)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		this.ResumeLayout(false);

	}

	#endregion Windows Form Designer generated code

	/// Title of the export.
	private String m_strTitle;

	/// Tables to export.
	private DataTable[] m_oDataTables;

	/// Required designer variable.
	private System.ComponentModel.IContainer m_oComponents;

	/// <summary>
	/// Designer fields, all created and placed in InitializeComponent; the group box holds the
	/// seven radio buttons, so only one of them is checked at a time.
	/// </summary>
	private Telerik.WinControls.UI.RadGroupBox m_radGroupBox1;
	private Telerik.WinControls.UI.RadRadioButton m_radRadioButtonFromEvent;
	private Telerik.WinControls.UI.RadButton m_radButtonOKButton;
	private Telerik.WinControls.UI.RadButton m_radButtonCancelButton;
	/// <summary>
	/// Checked by default in OnLoad, so an export without any user choice uses the approval format.
	/// </summary>
	private Telerik.WinControls.UI.RadRadioButton
		m_radRadioButtonFromApproval;
	private Telerik.WinControls.UI.RadRadioButton
		m_radRadioButtonFromItemCode;
	private Telerik.WinControls.UI.RadRadioButton
		m_radRadioButtonFromMaterialDescription;
	private Telerik.WinControls.UI.RadRadioButton
		m_radRadioButtonFromEquipName2;
	private Telerik.WinControls.UI.RadRadioButton
		m_radRadioButtonFromEquipName;
	private Telerik.WinControls.UI.RadRadioButton
		m_radRadioButtonFromItemDescription;
}
