/// <summary>
/// Enumerations for chart reports, chart styles and table file types. Each ChartReport value pairs
/// a data subject with one drawing style, and ChartStyle lists those styles on their own.
/// </summary>
public enum ChartReport
{
    CallTypePie,
    CallTypeDonut,
    CircleWisePie,
    CircleWiseDonut,
    NumberTypePie,
    NumberTypeDonut,
    Top10CallersPie,
    Top10CallersDonut,
    Top10LocationsPie,
    Top10LocationsDonut,
    Top10DurationsPie,
    Top10DurationsDonut,
    CallChartDrillDown,
    HourWiseCallsDrillDown,
    MaxCallBar,
    MaxCallLine,
    MaxCallSpline,
    MaxIMEIBar,
    MaxIMEILine,
    MaxIMEISpline,
    MaxLocationBar,
    MaxLocationLine,
    MaxLocationSpline,
    MaxDurationBar,
    MaxDurationLine,
    MaxDurationSpline
}

public enum ChartStyle
{
    None,
    Bar,
    DrillDown,
    Pie,
    Donut,
    Line,
    Spline
}

/// <summary>
/// Unknown is pinned to zero, so a default value means no recognised type. The other members count
/// up from one.
/// </summary>
internal enum TableFileType
{
    Unknown = 0,
    CSV,
    HTML,
    HTMLX,
    PDF,
    XLS,
    XLSX
}
