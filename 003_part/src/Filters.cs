using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telerik.WinControls.Data;

/// <summary>
/// One condition of the query dialog.
/// </summary>
internal interface IFilter
{
	FilterDescriptor GetDescriptor();
}

/// <summary>
/// A condition on one column, given as a ready descriptor.
/// </summary>
internal sealed class NamedFilter : IFilter
{
	readonly FilterDescriptor descriptor;

	public NamedFilter(string column, FilterDescriptor descriptor)
	{
		this.descriptor = descriptor;
	}

	public FilterDescriptor GetDescriptor() => descriptor;
}

/// <summary>
/// Limits a column to the values between a lower and an upper bound, both inclusive; negate keeps
/// only the values outside.
/// </summary>
internal sealed class RangeFilter : IFilter
{
	readonly CompositeFilterDescriptor filter;

	public RangeFilter(string column, string minimum, string maximum, bool negate)
	{
		filter = new CompositeFilterDescriptor() { NotOperator = negate };
		filter.FilterDescriptors.Add(column, FilterOperator.IsGreaterThanOrEqualTo, minimum);
		filter.FilterDescriptors.Add(column, FilterOperator.IsLessThanOrEqualTo, maximum);
	}

	public FilterDescriptor GetDescriptor() => filter;
}

internal static class FilterBuilder
{
	/// <summary>
	/// Writes the conditions as one SQLite condition, joined with AND; an empty list gives an
	/// empty string. Text values are quoted, numbers written in invariant form.
	/// </summary>
	public static string MakeSelectSQlStatement(List<IFilter> filters)
	{
		return string.Join(" AND ", filters.Select(f => ToSql(f.GetDescriptor())));
	}

	static string ToSql(FilterDescriptor descriptor)
	{
		if (descriptor is CompositeFilterDescriptor composite)
		{
			string joined = "(" + string.Join(" AND ", composite.FilterDescriptors.Select(ToSql)) + ")";
			return composite.NotOperator ? "NOT " + joined : joined;
		}
		string field = "[" + descriptor.PropertyName + "]";
		switch (descriptor.Operator)
		{
			case FilterOperator.IsEqualTo:
				return field + " = " + Literal(descriptor.Value);
			case FilterOperator.IsGreaterThanOrEqualTo:
				return field + " >= " + Literal(descriptor.Value);
			case FilterOperator.IsLessThanOrEqualTo:
				return field + " <= " + Literal(descriptor.Value);
			case FilterOperator.Contains:
				// The text is matched literally: the LIKE wildcards in it are escaped.
				string text = Convert.ToString(descriptor.Value, CultureInfo.InvariantCulture).Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
				return field + " LIKE " + Literal("%" + text + "%") + " ESCAPE '\\'";
			default:
				throw new NotSupportedException(descriptor.Operator.ToString());
		}
	}

	static string Literal(object value)
	{
		return value is string s ? "'" + s.Replace("'", "''") + "'" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}

internal static class IntParser
{
	public static bool TryParse(string s, out int result) => NumberParser2.TryParseDecimal(s, out result);
}

internal static class HexLongParser
{
	/// <summary>
	/// Hex digits only, no prefix or sign; an empty string is rejected.
	/// </summary>
	public static bool TryParse(string text, out long result)
	{
		result = 0L;
		if (text.Length == 0)
		{
			return false;
		}
		foreach (char c in text)
		{
			if (c >= '0' && c <= '9')
			{
				result = (result << 4) + (c - '0');
			}
			else if (c >= 'A' && c <= 'F')
			{
				result = (result << 4) + (c - 'A' + 10);
			}
			else if (c >= 'a' && c <= 'f')
			{
				result = (result << 4) + (c - 'a' + 10);
			}
			else
			{
				result = 0L;
				return false;
			}
		}
		return true;
	}
}
