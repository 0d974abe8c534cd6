using System;
using Telerik.WinControls.Data;

/// <summary>
/// One filter of a filter list; a null descriptor means it filters nothing.
/// </summary>
internal abstract class BaseFilter {
	public abstract FilterDescriptor CreateDescriptor();
}

/// <summary>
/// A filter on one column, with or without a descriptor.
/// </summary>
internal sealed class ColumnFilter : BaseFilter {
	private readonly FilterDescriptor descriptor;

	public ColumnFilter(string column) : this(column, null) {
	}

	public ColumnFilter(string column, FilterDescriptor descriptor) {
		this.descriptor = descriptor;
	}

	public override FilterDescriptor CreateDescriptor() => descriptor;
}

[Flags]
internal enum DateParts {
	FromDate = 1,
	ToDate = 2,
	FromTime = 4,
	ToTime = 8
}

/// <summary>
/// The combinations of DateParts, by the same bits.
/// </summary>
internal enum DateFilterCase {
	FromDate = 1,
	ToDate = 2,
	DateRange = 3,
	FromTime = 4,
	FromDateFromTime = 5,
	ToDateFromTime = 6,
	DateRangeFromTime = 7,
	ToTime = 8,
	FromDateToTime = 9,
	ToDateToTime = 10,
	DateRangeToTime = 11,
	TimeRange = 12,
	FromDateTimeRange = 13,
	ToDateTimeRange = 14,
	DateRangeTimeRange = 15
}
