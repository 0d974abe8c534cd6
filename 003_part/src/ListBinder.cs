using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telerik.WinControls.UI;

/// <summary>
/// Fills the source dialog's lists. The two code lists begin with an empty entry that the dialog
/// removes, so an entry's position counted from 1 is its code.
/// </summary>
internal static class ListBinder
{
	public static readonly string[] MccLabels = new[] { "" }.Concat(Enumerable.Range(1, 999).Select(i => i.ToString("D3", CultureInfo.InvariantCulture))).ToArray();
	public static readonly string[] NetworkLabels = new[] { "" }.Concat(Enumerable.Range(1, 999).Select(i => i.ToString("D2", CultureInfo.InvariantCulture))).ToArray();

	public static void FillMccList(RadDropDownList source, bool removeFirst, bool enableFirst)
	{
		Fill(source, MccLabels, removeFirst, enableFirst);
	}

	public static void FillNetworkList(RadDropDownList source, bool removeFirst, bool enableFirst)
	{
		Fill(source, NetworkLabels, removeFirst, enableFirst);
	}

	public static void FillItems(RadDropDownList source, IEnumerable<string> items)
	{
		Fill(source, items, false, true);
	}

	/// <summary>
	/// The first entry is either dropped or shown enabled or disabled; an empty list stays empty.
	/// </summary>
	static void Fill(RadDropDownList source, IEnumerable<string> items, bool removeFirst, bool enableFirst)
	{
		source.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
		source.Items.AddRange(items);
		if (source.Items.Count == 0)
		{
			return;
		}
		if (removeFirst)
		{
			source.Items.RemoveAt(0);
		}
		else
		{
			source.Items[0].Enabled = enableFirst;
		}
	}
}
