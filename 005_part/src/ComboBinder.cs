using Telerik.WinControls;
using Telerik.WinControls.UI;

internal static class ComboBinder
{
	/// <summary>
	/// Lists the items (none for null) in a list the user picks from.
	/// </summary>
	public static void Bind(RadDropDownList list, string[] items)
	{
		list.DropDownStyle = RadDropDownStyle.DropDownList;
		if (items != null)
			list.Items.AddRange(items);
	}
}
