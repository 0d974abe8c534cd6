using Telerik.WinControls.UI;

/// <summary>The colours of the pie and donut slices: the chart's own palette.</summary>
internal sealed class ChartColorPalette : ChartPalette
{
}
