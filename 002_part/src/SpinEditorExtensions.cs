using Telerik.WinControls.UI;

internal static class SpinEditorExtensions
{
    /// <summary>
    ///     Sets the minimum and maximum values for the spinner.
    /// </summary>
    /// <param name="spinner">The spinner control to configure.</param>
    /// <param name="minimum">The minimum allowed value.</param>
    /// <param name="maximum">The maximum allowed value.</param>
    public static void SetRange(this RadSpinEditor spinner, decimal minimum, decimal maximum)
    {
        spinner.Minimum = minimum;
        spinner.Maximum = maximum;
    }
}
