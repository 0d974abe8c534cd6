// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Text;

namespace Telerik.WinControls.Data
{
	public enum FilterOperator
	{
		IsEqualTo,
		IsNotEqualTo,
		IsLessThan,
		IsLessThanOrEqualTo,
		IsGreaterThan,
		IsGreaterThanOrEqualTo,
		Contains,
		NotContains,
		StartsWith,
		EndsWith,
		IsNotLike
	}

	public enum FilterLogicalOperator { And, Or }

	/// <summary>
	/// One condition on a column. Expression is DataView.RowFilter text; the grid filters with it.
	/// </summary>
	public class FilterDescriptor
	{
		internal FilterDescriptor() {
		}

		public FilterDescriptor(string propertyName, FilterOperator filterOperator, object value) {
			PropertyName = propertyName;
			Operator = filterOperator;
			Value = value;
		}

		public string PropertyName { get; }

		public FilterOperator Operator { get; }

		public object Value { get; }

		/// <summary>Raised when this descriptor (or a nested one) changes.</summary>
		internal event EventHandler Changed;

		internal void OnChanged() {
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public virtual string Expression => GetExpression(this, null);

		/// <summary>
		/// RowFilter text for one condition. formatValue, when given, writes the compared value;
		/// a date written as text is enclosed in #...#.
		/// </summary>
		public static string GetExpression(FilterDescriptor descriptor, Function<FilterDescriptor, object> formatValue) {
			if (descriptor == null)
				return string.Empty;
			if (descriptor is CompositeFilterDescriptor composite)
				return CompositeFilterDescriptor.GetCompositeExpression(composite, formatValue);
			if (string.IsNullOrEmpty(descriptor.PropertyName))
				return string.Empty;
			string field = "[" + descriptor.PropertyName.Replace("\\", "\\\\").Replace("]", "\\]") + "]";
			object original = descriptor.Value;
			object value = formatValue != null ? formatValue(descriptor) : original;
			bool isNull = value == null || value is DBNull;
			switch (descriptor.Operator) {
				case FilterOperator.IsEqualTo:
					return isNull ? field + " IS NULL" : field + " = " + Literal(value, original);
				case FilterOperator.IsNotEqualTo:
					return isNull ? "NOT (" + field + " IS NULL)" : "(" + field + " <> " + Literal(value, original) + " OR " + field + " IS NULL)";
				case FilterOperator.IsLessThan:
					return isNull ? "1 = 0" : field + " < " + Literal(value, original);
				case FilterOperator.IsLessThanOrEqualTo:
					return isNull ? "1 = 0" : field + " <= " + Literal(value, original);
				case FilterOperator.IsGreaterThan:
					return isNull ? "1 = 0" : field + " > " + Literal(value, original);
				case FilterOperator.IsGreaterThanOrEqualTo:
					return isNull ? "1 = 0" : field + " >= " + Literal(value, original);
			}
			// Text operators compare the value's text, so they also work on number and date columns.
			// An empty cell counts as empty text, so that NOT and the negated operators include it.
			string text = "ISNULL(CONVERT(" + field + ", 'System.String'), '')";
			string s = isNull ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
			switch (descriptor.Operator) {
				case FilterOperator.Contains:
					return text + " LIKE '%" + EscapeLike(s) + "%'";
				case FilterOperator.NotContains:
					return "NOT (" + text + " LIKE '%" + EscapeLike(s) + "%')";
				case FilterOperator.StartsWith:
					return text + " LIKE '" + EscapeLike(s) + "%'";
				case FilterOperator.EndsWith:
					return text + " LIKE '%" + EscapeLike(s) + "'";
				default:
					// IsNotLike: the value is a pattern and keeps its wildcards.
					return "NOT (" + text + " LIKE '" + s.Replace("'", "''") + "')";
			}
		}

		static string EscapeLike(string s) {
			StringBuilder b = new StringBuilder(s.Length);
			foreach (char c in s) {
				switch (c) {
					case '[': b.Append("[[]"); break;
					case ']': b.Append("[]]"); break;
					case '*': b.Append("[*]"); break;
					case '%': b.Append("[%]"); break;
					case '\'': b.Append("''"); break;
					default: b.Append(c); break;
				}
			}
			return b.ToString();
		}

		internal static string Literal(object value, object original) {
			switch (value) {
				case string s:
					if (original is DateTime)
						return "#" + s + "#";
					return "'" + s.Replace("'", "''") + "'";
				case DateTime d:
					return "#" + d.ToString("MM/dd/yyyy HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture) + "#";
				case bool b:
					return b ? "true" : "false";
				case double dbl:
					return FloatLiteral(dbl.ToString("R", CultureInfo.InvariantCulture));
				case float f:
					return FloatLiteral(((double)f).ToString("R", CultureInfo.InvariantCulture));
				case decimal m:
					return m.ToString(CultureInfo.InvariantCulture);
				case byte _:
				case sbyte _:
				case short _:
				case ushort _:
				case int _:
				case uint _:
				case long _:
				case ulong _:
					return Convert.ToString(value, CultureInfo.InvariantCulture);
				case TimeSpan t:
					return "CONVERT('" + t.ToString("c", CultureInfo.InvariantCulture) + "', 'System.TimeSpan')";
				case Guid g:
					return "CONVERT('" + g.ToString() + "', 'System.Guid')";
				default:
					return "'" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
			}
		}

		/// <summary>An exponent makes the expression parser read the number as a double, exactly.</summary>
		static string FloatLiteral(string r) {
			if (r == "NaN" || r.Contains("Infinity"))
				return "CONVERT('" + r + "', 'System.Double')";
			return r.IndexOf('E') >= 0 ? r : r + "E0";
		}
	}

	/// <summary>A condition on a date column.</summary>
	public class DateFilterDescriptor : FilterDescriptor
	{
		public DateFilterDescriptor(string propertyName, FilterOperator filterOperator, DateTime? value)
			: base(propertyName, filterOperator, value) {
		}
	}

	/// <summary>Conditions joined by And/Or, optionally negated.</summary>
	public class CompositeFilterDescriptor : FilterDescriptor
	{
		readonly FilterDescriptorCollection filterDescriptors = new FilterDescriptorCollection();
		FilterLogicalOperator logicalOperator;
		bool notOperator;

		public CompositeFilterDescriptor() {
			filterDescriptors.Changed += (s, e) => OnChanged();
		}

		public FilterDescriptorCollection FilterDescriptors => filterDescriptors;

		public FilterLogicalOperator LogicalOperator {
			get => logicalOperator;
			set {
				if (logicalOperator != value) {
					logicalOperator = value;
					OnChanged();
				}
			}
		}

		public bool NotOperator {
			get => notOperator;
			set {
				if (notOperator != value) {
					notOperator = value;
					OnChanged();
				}
			}
		}

		public override string Expression => GetCompositeExpression(this, null);

		/// <summary>
		/// RowFilter text of all children. Without formatValue each child writes its own
		/// Expression; with it, every nested condition is written with formatValue.
		/// </summary>
		public static string GetCompositeExpression(CompositeFilterDescriptor descriptor, Function<FilterDescriptor, object> formatValue) {
			if (descriptor == null)
				return string.Empty;
			List<string> parts = new List<string>();
			foreach (FilterDescriptor child in descriptor.FilterDescriptors) {
				if (child == null)
					continue;
				string e = formatValue == null ? child.Expression : GetExpression(child, formatValue);
				if (!string.IsNullOrEmpty(e))
					parts.Add(e);
			}
			if (parts.Count == 0)
				return string.Empty;
			string joined = parts.Count == 1 ? parts[0] : "(" + string.Join(descriptor.LogicalOperator == FilterLogicalOperator.Or ? ") OR (" : ") AND (", parts) + ")";
			return descriptor.NotOperator ? "NOT (" + joined + ")" : joined;
		}
	}

	/// <summary>Filter conditions, all of which must hold.</summary>
	public class FilterDescriptorCollection : Collection<FilterDescriptor>
	{
		int updateCount;
		bool changedInUpdate;

		/// <summary>Raised after every change, or once at EndUpdate.</summary>
		internal event EventHandler Changed;

		/// <summary>Raised by Clear before the items go.</summary>
		internal event EventHandler Clearing;

		public void Add(string propertyName, FilterOperator filterOperator, object value) {
			Add(new FilterDescriptor(propertyName, filterOperator, value));
		}

		public void BeginUpdate() {
			updateCount++;
		}

		public void EndUpdate() {
			if (updateCount > 0)
				updateCount--;
			if (updateCount == 0 && changedInUpdate) {
				changedInUpdate = false;
				Changed?.Invoke(this, EventArgs.Empty);
			}
		}

		public string Expression {
			get {
				List<string> parts = new List<string>();
				foreach (FilterDescriptor d in this) {
					string e = d?.Expression;
					if (!string.IsNullOrEmpty(e))
						parts.Add(e);
				}
				return parts.Count <= 1 ? (parts.Count == 0 ? string.Empty : parts[0]) : "(" + string.Join(") AND (", parts) + ")";
			}
		}

		void ChildChanged(object sender, EventArgs e) {
			OnChanged();
		}

		internal void OnChanged() {
			if (updateCount > 0)
				changedInUpdate = true;
			else
				Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void InsertItem(int index, FilterDescriptor item) {
			base.InsertItem(index, item);
			if (item != null)
				item.Changed += ChildChanged;
			OnChanged();
		}

		protected override void SetItem(int index, FilterDescriptor item) {
			if (this[index] != null)
				this[index].Changed -= ChildChanged;
			base.SetItem(index, item);
			if (item != null)
				item.Changed += ChildChanged;
			OnChanged();
		}

		protected override void RemoveItem(int index) {
			if (this[index] != null)
				this[index].Changed -= ChildChanged;
			base.RemoveItem(index);
			OnChanged();
		}

		protected override void ClearItems() {
			Clearing?.Invoke(this, EventArgs.Empty);
			foreach (FilterDescriptor d in this)
				if (d != null)
					d.Changed -= ChildChanged;
			base.ClearItems();
			OnChanged();
		}
	}

	/// <summary>Sorts by one property.</summary>
	public class SortDescriptor
	{
		public SortDescriptor() {
		}

		internal SortDescriptor(string propertyName, ListSortDirection direction) {
			PropertyName = propertyName;
			Direction = direction;
		}

		public string PropertyName { get; set; }

		internal ListSortDirection Direction { get; set; }
	}

	/// <summary>Sort keys, first one first; owners listen to Changed.</summary>
	public class SortDescriptorCollection : Collection<SortDescriptor>
	{
		internal event EventHandler Changed;

		public void AddRange(params SortDescriptor[] items) {
			foreach (SortDescriptor d in items)
				Items.Add(d);
			OnChanged();
		}

		internal void OnChanged() {
			Changed?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Replaces the contents without raising Changed once per item.</summary>
		internal void Reset(IEnumerable<SortDescriptor> items) {
			Items.Clear();
			foreach (SortDescriptor d in items)
				Items.Add(d);
			OnChanged();
		}

		protected override void InsertItem(int index, SortDescriptor item) {
			base.InsertItem(index, item);
			OnChanged();
		}

		protected override void SetItem(int index, SortDescriptor item) {
			base.SetItem(index, item);
			OnChanged();
		}

		protected override void RemoveItem(int index) {
			base.RemoveItem(index);
			OnChanged();
		}

		protected override void ClearItems() {
			bool had = Count != 0;
			base.ClearItems();
			if (had)
				OnChanged();
		}
	}

	public class NotifyCollectionChangedEventArgs : EventArgs
	{
		public NotifyCollectionChangedEventArgs(IList newItems) {
			NewItems = newItems;
		}

		public IList NewItems { get; }
	}

	public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);
}
