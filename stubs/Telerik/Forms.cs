// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	/// <summary>The title bar of a form; hiding CloseButton removes the window's control box.</summary>
	public class RadTitleBarElement : RadItem
	{
		readonly RadButtonElement closeButton = new RadButtonElement();

		public RadTitleBarElement() {
			Children.Add(closeButton);
		}

		public RadButtonElement CloseButton => closeButton;
	}

	/// <summary>The element tree face of a RadForm.</summary>
	public class RadFormElement : RadItem
	{
		readonly RadTitleBarElement titleBar = new RadTitleBarElement();

		public RadFormElement() {
			Children.Add(titleBar);
		}

		public RadTitleBarElement TitleBar => titleBar;
	}

	/// <summary>A WinForms form with the Rad element tree, theme name and form element.</summary>
	public class RadFormControlBase : Form, ISupportInitialize
	{
		readonly ComponentThemableElementTree elementTree;
		readonly RadFormElement formElement = new RadFormElement();
		string themeName = "";
		int initCount;

		public RadFormControlBase() {
			elementTree = new ComponentThemableElementTree(this);
			elementTree.RootElement.Children.Add(formElement);
			formElement.TitleBar.CloseButton.PropertyChanged += OnCloseButtonChanged;
		}

		void OnCloseButtonChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == nameof(RadElement.Visibility))
				ControlBox = formElement.TitleBar.CloseButton.Visibility == ElementVisibility.Visible;
		}

		public virtual string ThemeName { get => themeName; set => themeName = value ?? ""; }

		public RootRadElement RootElement => elementTree.RootElement;

		public ComponentThemableElementTree ElementTree => elementTree;

		public RadFormElement FormElement => formElement;

		protected bool IsInitializing => initCount > 0;

		public virtual void BeginInit() {
			initCount++;
		}

		public virtual void EndInit() {
			if (initCount > 0)
				initCount--;
		}
	}

	public class RadForm : RadFormControlBase
	{
		/// <summary>
		/// Mono reports a modal dialog closed by setting DialogResult (other than Cancel) as
		/// UserClosing; the framework reports None, which dialogs that hide on a user's close rely on.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e) {
			if (!Modal || e.CloseReason != CloseReason.UserClosing || DialogResult == DialogResult.None || DialogResult == DialogResult.Cancel) {
				base.OnFormClosing(e);
				return;
			}
			FormClosingEventArgs byCode = new FormClosingEventArgs(CloseReason.None, e.Cancel);
			base.OnFormClosing(byCode);
			e.Cancel = byCode.Cancel;
		}

		/// <summary>
		/// Return presses a Rad accept button as the framework presses its own: Mono makes the
		/// accept button the active control first and clicks it only if it then is, but a Rad
		/// button hands its focus on to the button inside it. A focused button keeps its own Return;
		/// a disabled accept button leaves the focus where it is.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData) {
			if (keyData != Keys.Enter || !(AcceptButton is RadHostedControl accept) || ActiveControl is Button)
				return base.ProcessDialogKey(keyData);
			if (accept.Enabled) {
				ActiveControl = accept;
				if (ActiveControl == accept.HostedControl)
					AcceptButton.PerformClick();
			}
			return true;
		}
	}

	/// <summary>A form whose ribbon is the RadRibbonBar among its controls.</summary>
	public class RadRibbonForm : RadFormControlBase
	{
		public bool AllowAero { get; set; }

		public RadRibbonBar RibbonBar => Controls.OfType<RadRibbonBar>().FirstOrDefault();
	}
}
