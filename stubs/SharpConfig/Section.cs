// Stand-in for SharpConfig (not served by any registry): written from this repository's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SharpConfig {
	/// <summary>A named group of settings; repeated setting names are kept in order.</summary>
	public class Section : IEnumerable<Setting> {
		private readonly List<Setting> settings = new List<Setting>();

		public Section(string name) {
			Name = name ?? "";
		}

		public string Name { get; private set; }

		public int SettingCount {
			get { return settings.Count; }
		}

		/// <summary>The first setting of that name; a missing one is created and appended.</summary>
		public Setting this[string name] {
			get {
				Setting setting = settings.FirstOrDefault(s => s.Name == (name ?? ""));
				if (setting == null) {
					setting = new Setting(name);
					settings.Add(setting);
				}
				return setting;
			}
		}

		public bool Contains(string settingName) {
			return settings.Any(s => s.Name == (settingName ?? ""));
		}

		public void Add(Setting setting) {
			if (setting == null)
				throw new ArgumentNullException("setting");
			settings.Add(setting);
		}

		public void Add(string name, object value) {
			settings.Add(new Setting(name, value));
		}

		public IEnumerable<Setting> GetSettingsNamed(string name) {
			return settings.Where(s => s.Name == (name ?? "")).ToList();
		}

		public IEnumerator<Setting> GetEnumerator() {
			return settings.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
