// Stand-in for SharpConfig (not served by any registry): written from this repository's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SharpConfig {
	/// <summary>One Key = Value line. The value is kept as text; the typed views parse it with InvariantCulture.</summary>
	public class Setting {
		private string value = "";

		internal Setting(string name) {
			Name = name ?? "";
		}

		public Setting(string name, object value) : this(name) {
			this.value = Format(value);
		}

		public string Name { get; private set; }

		/// <summary>The raw value; a missing or empty setting reads "".</summary>
		public string StringValue {
			get { return value ?? ""; }
			set { this.value = value ?? ""; }
		}

		public int IntValue {
			get { return IsEmpty ? 0 : int.Parse(StringValue.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture); }
			set { this.value = value.ToString(CultureInfo.InvariantCulture); }
		}

		public double DoubleValue {
			get { return IsEmpty ? 0d : double.Parse(StringValue.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture); }
			set { this.value = value.ToString("R", CultureInfo.InvariantCulture); }
		}

		public bool BoolValue {
			get { return !IsEmpty && ParseBool(StringValue.Trim()); }
			set { this.value = value ? "True" : "False"; }
		}

		public string[] StringValueArray {
			get { return SplitArray(StringValue); }
		}

		public int[] IntValueArray {
			get { return SplitArray(StringValue).Select(s => int.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture)).ToArray(); }
		}

		/// <summary>The value as T: enums by name, other types through Convert; an empty value reads default(T).</summary>
		public T GetValue<T>() {
			if (IsEmpty)
				return default(T);
			Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
			string text = StringValue.Trim();
			if (type.IsEnum)
				return (T)Enum.Parse(type, text, true);
			if (type == typeof(bool))
				return (T)(object)ParseBool(text);
			if (type == typeof(string))
				return (T)(object)StringValue;
			return (T)Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}

		private bool IsEmpty {
			get { return string.IsNullOrWhiteSpace(value); }
		}

		private static bool ParseBool(string text) {
			switch (text.ToLowerInvariant()) {
				case "true": case "1": case "yes": case "on":
					return true;
				case "false": case "0": case "no": case "off":
					return false;
			}
			throw new FormatException("'" + text + "' is not a boolean value.");
		}

		/// <summary>Text of a value as it is stored: invariant numbers, True/False, arrays as {a,b,c}.</summary>
		private static string Format(object value) {
			if (value == null)
				return "";
			if (value is string)
				return (string)value;
			if (value is bool)
				return (bool)value ? "True" : "False";
			if (value is IEnumerable) {
				var items = ((IEnumerable)value).Cast<object>().Select(o => QuoteItem(Format(o)));
				return "{" + string.Join(",", items) + "}";
			}
			if (value is IFormattable)
				return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
			return value.ToString();
		}

		private static string QuoteItem(string item) {
			if (item.IndexOfAny(new[] { ',', '"', '{', '}' }) >= 0 || item != item.Trim())
				return "\"" + item + "\"";
			return item;
		}

		/// <summary>{a,b,c} gives its trimmed items (quoted items may hold commas); any other non-empty value is a one-element array.</summary>
		private static string[] SplitArray(string text) {
			string t = (text ?? "").Trim();
			if (t.Length == 0)
				return new string[0];
			if (!(t.Length >= 2 && t[0] == '{' && t[t.Length - 1] == '}'))
				return new[] { t };
			string inner = t.Substring(1, t.Length - 2);
			if (inner.Trim().Length == 0)
				return new string[0];
			var items = new List<string>();
			var sb = new StringBuilder();
			bool quoted = false;
			foreach (char c in inner) {
				if (c == '"')
					quoted = !quoted;
				else if (c == ',' && !quoted) {
					items.Add(Unquote(sb.ToString().Trim()));
					sb.Clear();
					continue;
				}
				sb.Append(c);
			}
			items.Add(Unquote(sb.ToString().Trim()));
			return items.ToArray();
		}

		/// <summary>Strips one pair of surrounding double quotes.</summary>
		internal static string Unquote(string text) {
			if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
				return text.Substring(1, text.Length - 2);
			return text;
		}

		/// <summary>Quotes a value that holds comment characters, starts with a quote or has outer blanks, so that it reads back unchanged.</summary>
		internal static string Quote(string text) {
			if (text.IndexOfAny(new[] { '#', ';', '"' }) >= 0 || text != text.Trim())
				return "\"" + text + "\"";
			return text;
		}
	}
}
