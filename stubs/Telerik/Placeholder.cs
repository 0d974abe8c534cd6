namespace Telerik.WinControls { public enum ToggleState { Off, On, Indeterminate } }
