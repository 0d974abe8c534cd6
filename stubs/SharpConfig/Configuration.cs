// Stand-in for SharpConfig (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SharpConfig {
	/// <summary>An INI-like file: [Section] lines followed by Key = Value lines. Repeated sections and keys are kept in order.</summary>
	public class Configuration {
		private readonly List<Section> sections = new List<Section>();

		public Configuration() {
		}

		public int SectionCount {
			get { return sections.Count; }
		}

		/// <summary>The first section of that name; a missing one is created and appended.</summary>
		public Section this[string name] {
			get {
				Section section = sections.FirstOrDefault(s => s.Name == (name ?? ""));
				if (section == null) {
					section = new Section(name);
					sections.Add(section);
				}
				return section;
			}
		}

		public bool Contains(string section) {
			return sections.Any(s => s.Name == (section ?? ""));
		}

		public bool Contains(string section, string setting) {
			return sections.Any(s => s.Name == (section ?? "") && s.Contains(setting));
		}

		public void Add(Section section) {
			if (section == null)
				throw new ArgumentNullException("section");
			sections.Add(section);
		}

		public bool Remove(string sectionName) {
			return sections.RemoveAll(s => s.Name == (sectionName ?? "")) > 0;
		}

		public IEnumerable<Section> GetSectionsNamed(string name) {
			return sections.Where(s => s.Name == (name ?? "")).ToList();
		}

		public static Configuration LoadFromFile(string path) {
			return LoadFromString(File.ReadAllText(path, Encoding.UTF8));
		}

		private static Configuration LoadFromString(string text) {
			var config = new Configuration();
			Section current = null;
			string[] lines = text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
			for (int i = 0; i < lines.Length; i++) {
				string line = lines[i].Trim();
				if (line.Length == 0 || line[0] == '#' || line[0] == ';')
					continue;
				if (line[0] == '[') {
					int end = line.LastIndexOf(']');
					if (end < 0)
						throw new FormatException("Line " + (i + 1) + ": a section line lacks its closing ']'.");
					current = new Section(line.Substring(1, end - 1).Trim());
					config.sections.Add(current);
					continue;
				}
				int eq = line.IndexOf('=');
				if (eq < 0)
					throw new FormatException("Line " + (i + 1) + ": expected 'Key = Value'.");
				if (current == null)
					throw new FormatException("Line " + (i + 1) + ": a setting stands before any section.");
				var setting = new Setting(line.Substring(0, eq).Trim());
				setting.StringValue = Setting.Unquote(line.Substring(eq + 1).Trim());
				current.Add(setting);
			}
			return config;
		}

		public void SaveToFile(string path) {
			File.WriteAllBytes(path, ToBytes());
		}

		public void SaveToStream(Stream stream) {
			byte[] bytes = ToBytes();
			stream.Write(bytes, 0, bytes.Length);
		}

		private byte[] ToBytes() {
			return new UTF8Encoding(false).GetBytes(ToText());
		}

		private string ToText() {
			var sb = new StringBuilder();
			for (int i = 0; i < sections.Count; i++) {
				if (i > 0)
					sb.Append(Environment.NewLine);
				sb.Append('[').Append(sections[i].Name).Append(']').Append(Environment.NewLine);
				foreach (Setting setting in sections[i])
					sb.Append(setting.Name).Append(" = ").Append(Setting.Quote(setting.StringValue)).Append(Environment.NewLine);
			}
			return sb.ToString();
		}

		/// <summary>The sections in file order (012's groups file names its groups by section).</summary>
		public IEnumerator<Section> GetEnumerator() {
			return sections.GetEnumerator();
		}
	}
}
