// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
	public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

	public class StateChangedEventArgs : EventArgs
	{
		public StateChangedEventArgs(ToggleState state) {
			ToggleState = state;
		}

		public ToggleState ToggleState { get; }
	}

	/// <summary>A hosted WinForms button; its ButtonElement carries the tooltip.</summary>
	public class RadButtonBase : RadHostedControl
	{
		readonly ButtonBase button;
		readonly RadButtonElement buttonElement = new RadButtonElement();
		ToolTip toolTip;

		internal RadButtonBase(ButtonBase button) : base(button) {
			this.button = button;
			RootElement.Children.Add(buttonElement);
			buttonElement.PropertyChanged += (s, e) => {
				if (e.PropertyName == nameof(RadItem.ToolTipText))
					ApplyToolTip(buttonElement.ToolTipText);
			};
		}

		internal ButtonBase Button => button;

		public RadButtonElement ButtonElement => buttonElement;

		void ApplyToolTip(string text) {
			if (toolTip == null) {
				if (string.IsNullOrEmpty(text))
					return;
				toolTip = new ToolTip();
			}
			toolTip.SetToolTip(button, text);
		}

		public Image Image { get => button.Image; set => button.Image = value; }
		public ContentAlignment ImageAlignment { get => button.ImageAlign; set => button.ImageAlign = value; }
		public ContentAlignment TextAlignment { get => button.TextAlign; set => button.TextAlign = value; }
		public TextImageRelation TextImageRelation { get => button.TextImageRelation; set => button.TextImageRelation = value; }

		protected override void OnTextChanged(EventArgs e) {
			button.Text = Text;
			base.OnTextChanged(e);
		}

		/// <summary>Raises Click as a mouse click would, when the button is enabled.</summary>
		public void PerformClick() {
			if (Enabled)
				OnClick(EventArgs.Empty);
		}

		protected override void Dispose(bool disposing) {
			if (disposing)
				toolTip?.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>A push button; a click sets its DialogResult on the form, like a WinForms Button.</summary>
	public class RadButton : RadButtonBase, IButtonControl
	{
		protected override Size DefaultSize => new Size(110, 24);

		DialogResult dialogResult;

		public RadButton() : base(new Button { UseVisualStyleBackColor = true }) {
		}

		public DialogResult DialogResult { get => dialogResult; set => dialogResult = value; }

		public void NotifyDefault(bool value) {
			((Button)Button).NotifyDefault(value);
		}

		protected override void OnClick(EventArgs e) {
			if (dialogResult != DialogResult.None) {
				Form form = FindForm();
				if (form != null)
					form.DialogResult = dialogResult;
			}
			base.OnClick(e);
		}
	}

	/// <summary>A button with an On/Off(/Indeterminate) state that each click advances.</summary>
	public class RadToggleButton : RadButtonBase
	{
		protected override Size DefaultSize => new Size(110, 24);

		ToggleState toggleState = ToggleState.Off;
		bool isThreeState;

		public event StateChangedEventHandler ToggleStateChanged;

		public RadToggleButton() : this(new CheckBox { Appearance = Appearance.Button, AutoCheck = false, TextAlign = ContentAlignment.MiddleCenter, UseVisualStyleBackColor = true }) {
		}

		internal RadToggleButton(ButtonBase button) : base(button) {
		}

		public ToggleState ToggleState {
			get => toggleState;
			set {
				if (toggleState == value)
					return;
				toggleState = value;
				ShowState();
				OnToggleStateChanged(new StateChangedEventArgs(value));
			}
		}

		public bool IsChecked { get => toggleState == ToggleState.On; set => ToggleState = value ? ToggleState.On : ToggleState.Off; }

		public bool IsThreeState { get => isThreeState; set => isThreeState = value; }

		internal void ShowState() {
			if (Button is CheckBox cb) {
				cb.ThreeState = isThreeState || toggleState == ToggleState.Indeterminate;
				cb.CheckState = toggleState == ToggleState.On ? CheckState.Checked : toggleState == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate;
			} else if (Button is RadioButton rb) {
				rb.Checked = toggleState == ToggleState.On;
			}
		}

		protected virtual void OnToggleStateChanged(StateChangedEventArgs e) {
			ToggleStateChanged?.Invoke(this, e);
		}

		/// <summary>The state a click moves to: Off, On, then Indeterminate when three-state.</summary>
		internal virtual ToggleState NextState() {
			if (toggleState == ToggleState.Off)
				return ToggleState.On;
			if (toggleState == ToggleState.On && isThreeState)
				return ToggleState.Indeterminate;
			return ToggleState.Off;
		}

		protected override void OnClick(EventArgs e) {
			ToggleState = NextState();
			base.OnClick(e);
		}
	}

	public class RadCheckBox : RadToggleButton
	{
		protected override Size DefaultSize => new Size(100, 18);

		DisplayStyle displayStyle = DisplayStyle.Text;

		public RadCheckBox() : base(new CheckBox { AutoCheck = false, UseVisualStyleBackColor = true }) {
		}

		public bool Checked { get => IsChecked; set => IsChecked = value; }

		public CheckState CheckState {
			get => ToggleState == ToggleState.On ? CheckState.Checked : ToggleState == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate;
			set => ToggleState = value == CheckState.Checked ? ToggleState.On : value == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate;
		}

		public ContentAlignment CheckAlignment { get => ((CheckBox)Button).CheckAlign; set => ((CheckBox)Button).CheckAlign = value; }

		public DisplayStyle DisplayStyle { get => displayStyle; set => displayStyle = value; }

		public bool UseMnemonic { get => Button.UseMnemonic; set => Button.UseMnemonic = value; }
	}

	/// <summary>A radio button; turning one on turns off the other radio buttons of the same container.</summary>
	public class RadRadioButton : RadToggleButton
	{
		protected override Size DefaultSize => new Size(110, 18);

		public RadRadioButton() : base(new RadioButton { AutoCheck = false, UseVisualStyleBackColor = true }) {
		}

		internal override ToggleState NextState() {
			return ToggleState.On;
		}

		protected override void OnToggleStateChanged(StateChangedEventArgs e) {
			if (e.ToggleState == ToggleState.On)
				TurnOffSiblings();
			base.OnToggleStateChanged(e);
		}

		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			if (ToggleState == ToggleState.On)
				TurnOffSiblings();
		}

		void TurnOffSiblings() {
			if (Parent == null)
				return;
			foreach (Control c in Parent.Controls)
				if (c != this && c is RadRadioButton rb)
					rb.ToggleState = ToggleState.Off;
		}
	}

	/// <summary>A split button control: a tool strip showing its DropDownButtonElement.</summary>
	public class RadSplitButton : RadHostedControl
	{
		protected override Size DefaultSize => new Size(110, 24);

		readonly RadSplitButtonElement element = new RadSplitButtonElement();

		public RadSplitButton() : this(new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, CanOverflow = false, Padding = Padding.Empty }) {
		}

		RadSplitButton(ToolStrip strip) : base(strip) {
			RootElement.Children.Add(element);
			ToolStripItem item = ToolStripItemBinder.Create(element, ItemContext.ToolBar);
			item.AutoSize = false;
			strip.Items.Add(item);
			strip.Layout += (s, e) => item.Size = new Size(Math.Max(1, strip.ClientSize.Width - strip.Padding.Horizontal - 2), Math.Max(1, strip.ClientSize.Height - strip.Padding.Vertical - 1));
		}

		public RadSplitButtonElement DropDownButtonElement => element;

		protected override void OnTextChanged(EventArgs e) {
			element.Text = Text;
			base.OnTextChanged(e);
		}
	}
}
