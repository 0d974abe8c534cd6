using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs test bodies on one UI thread and answers the modal dialogs they open, in order, from a
/// timer: each dialog seen is recorded as "Type: text" in Seen.
/// </summary>
static class Ui {
	static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
	static readonly List<Timer> timers = new List<Timer>();
	public static readonly List<string> Seen = new List<string>();
	public static readonly List<Exception> Errors = new List<Exception>();
	public static readonly string Dir = Path.Combine(Path.GetTempPath(), "019_part.Tests");

	static Ui() {
		Directory.CreateDirectory(Dir);
		Thread thread = new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); }) { IsBackground = true };
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
	}

	public static void Run(Action body) {
		ExceptionDispatchInfo error = null;
		ManualResetEventSlim done = new ManualResetEventSlim();
		queue.Add(() => {
			Seen.Clear();
			Errors.Clear();
			try { body(); } catch (Exception x) { error = ExceptionDispatchInfo.Capture(x); }
			foreach (Timer t in timers) t.Dispose();
			timers.Clear();
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
			done.Set();
		});
		if (!done.Wait(60000)) throw new TimeoutException();
		error?.Throw();
	}

	public static void Answer(params Action<Form>[] steps) {
		Queue<Action<Form>> pending = new Queue<Action<Form>>(steps);
		HashSet<Form> handled = new HashSet<Form>();
		Timer timer = new Timer() { Interval = 30 };
		timer.Tick += (s, e) => {
			Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
			if (form == null) return;
			handled.Add(form);
			FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			Seen.Add(form.GetType().Name + ": " + (text != null ? text.GetValue(form) : form.Text));
			try {
				if (pending.Count == 0) form.DialogResult = DialogResult.Cancel;
				else pending.Dequeue()(form);
			} catch (Exception x) {
				Errors.Add(x);
			}
		};
		timers.Add(timer);
		timer.Start();
	}

	public static void Ok(Form f) => f.DialogResult = DialogResult.OK;
	public static void Cancel(Form f) => f.DialogResult = DialogResult.Cancel;

	/// <summary>Types the path into a file dialog and presses its Open/Save button.</summary>
	public static Action<Form> Pick(string path) => f => {
		All<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
		((Button)f.AcceptButton).PerformClick();
	};

	public static IEnumerable<T> All<T>(Control parent) where T : Control {
		foreach (Control c in parent.Controls) {
			if (c is T t) yield return t;
			foreach (T inner in All<T>(c)) yield return inner;
		}
	}

	public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
	public static void Set(object o, string name, object value) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
	public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

	/// <summary>A person database with the record columns under plain names, filled with rows.</summary>
	public static string NewDb(params string[][] rows) {
		string path = Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".db");
		SQLiteConnection.CreateFile(path);
		using (SQLiteConnection c = new SQLiteConnection("Data Source=" + path)) {
			c.Open();
			new SQLiteCommand("CREATE TABLE persons (ID INTEGER PRIMARY KEY AUTOINCREMENT, FirstName TEXT, LastName TEXT, Address TEXT, City TEXT, Zip TEXT, Phones TEXT)", c).ExecuteNonQuery();
			foreach (string[] r in rows) {
				SQLiteCommand insert = new SQLiteCommand("INSERT INTO persons (FirstName, LastName, Address, City, Zip, Phones) VALUES (@a, @b, @c, @d, @e, @f)", c);
				for (int i = 0; i < 6; i++) insert.Parameters.AddWithValue("@" + (char)('a' + i), r[i]);
				insert.ExecuteNonQuery();
			}
		}
		return path;
	}

	public static List<string> Names(string path) {
		List<string> names = new List<string>();
		using (SQLiteConnection c = new SQLiteConnection("Data Source=" + path)) {
			c.Open();
			using (SQLiteDataReader r = new SQLiteCommand("SELECT FirstName FROM persons ORDER BY ID", c).ExecuteReader())
				while (r.Read()) names.Add(r.GetString(0));
		}
		return names;
	}
}
