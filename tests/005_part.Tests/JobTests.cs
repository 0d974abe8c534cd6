using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OpenQA.Selenium;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The jobs as the main window joins them. Rules files use the names the hidden-string stand-in
/// gives (ColumnRuleProcessor.cs:40-44, 112-144), so only such files match.
/// </summary>
public class JobTests : IDisposable
{
	const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
	readonly string folder = Path.Combine(Path.GetTempPath(), "005-" + Guid.NewGuid().ToString("N"));

	public JobTests()
	{
		Directory.CreateDirectory(folder);
	}

	public void Dispose()
	{
		Directory.Delete(folder, true);
	}

	static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, Flags).GetValue(owner);

	[Fact]
	public void EditLoginSettings_OkNeedsCompletePairsAndSavesThem()
	{
		SharedStrings.TextArray = new[] { "first", "second" };
		AppPaths.SettingsFile = Path.Combine(folder, "Settings.ini");
		using (var form = new SettingsForm())
		{
			form.Show();
			var ok = Get<RadButton>(form, "btnOK");
			var userId = Get<RadTextBox>(form, "txtUserId");
			var password = Get<RadTextBox>(form, "txtPassword");
			Assert.False(ok.Enabled);
			userId.Text = "ann";
			Assert.False(ok.Enabled);
			password.Text = " secret ";
			Assert.False(ok.Enabled);
			Get<RadDropDownList>(form, "cbxOccupancy").SelectedIndex = 1;
			Assert.True(ok.Enabled);
			// A half key pair refuses again; whitespace counts as empty.
			Get<RadTextBox>(form, "txtUserIdKey").Text = "key";
			Assert.False(ok.Enabled);
			Get<RadTextBox>(form, "txtPasswordKey").Text = "   ";
			Assert.False(ok.Enabled);
			Get<RadTextBox>(form, "txtPasswordKey").Text = "pass";
			Assert.True(ok.Enabled);

			AnswerNotice();
			typeof(SettingsForm).GetMethod("OKClick", Flags).Invoke(form, new object[] { ok, EventArgs.Empty });

			Assert.Equal(DialogResult.OK, form.DialogResult);
		}
		Assert.Equal(new object[] { 1, "ann", "secret", "key", "pass" }, new object[] { AppSettings.OccupancyIndex, AppSettings.UserId, AppSettings.Password, AppSettings.UserIdKey, AppSettings.PasswordKey });
		var saved = SharpConfig.Configuration.LoadFromFile(AppPaths.SettingsFile)["Portal"];
		Assert.Equal("secret", saved["Password"].StringValue);
		Assert.Equal(1, saved["OccupancyIndex"].IntValue);
	}

	static void AnswerNotice()
	{
		var timer = new Timer { Interval = 100 };
		timer.Tick += (s, e) =>
		{
			var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
			if (box == null) return;
			box.DialogResult = DialogResult.OK;
			timer.Dispose();
		};
		timer.Start();
	}

	[Fact]
	public void ApplyColumnRules_RunsTheFirstMatchingRuleInFileOrder()
	{
		var csv = Path.Combine(folder, "people.csv");
		File.WriteAllText(csv, "First,Last,City,Code\nAnn,Lee,Oslo,7\nAnn,Lee,Rome,7\nBob,,Oslo,\n");
		AppPaths.RulesFile = Path.Combine(folder, "Rules.ini");
		File.WriteAllLines(AppPaths.RulesFile, new[]
		{
			"[丏汢]",
			"伓 = {Other}",
			"団機 = {匔,Other}",
			"[丏汢]",
			"伓 = {First,Last,City,Code}",
			"団機 = {塙,Code,City}",
			"団機 = {務,First|Last,Name,-}",
			"団機 = {頧匕,City,Town}",
			"団機 = {句,Name,Town}",
			"団機 = {匤,Code,Oslo,OSL}",
		});
		using (var form = new MainForm())
		{
			var table = MainForm.ReadCsv(csv);
			form.ShowTable(table);
			Assert.Equal(new[] { "Town", "Code", "Name" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
			// Rows that differ only in Town are duplicates; the empty code was filled from City.
			Assert.Equal(new[] { "Oslo|7|Ann-Lee", "Oslo|OSL|Bob" }, table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
			Assert.Equal("A column rule was applied", Get<Label>(form, "status").Text);
		}
		// A table of other columns fits no rule and stays as it is.
		var other = new DataTable();
		other.Columns.Add("Name");
		Assert.False(ColumnRuleProcessor.ApplyRules(other));
	}

	[Fact]
	public void Portal_StopsAtTheHiddenAddressAndSelector()
	{
		var numbers = Path.Combine(folder, "numbers.txt");
		File.WriteAllLines(numbers, new[] { "9876543210", "9876543211" });
		using (var form = new MainForm())
		{
			form.Show();
			var status = Get<Label>(form, "status");
			string Click(string name)
			{
				status.Text = "";
				form.Controls.Find(name, true).OfType<Button>().Single().PerformClick();
				return status.Text;
			}
			// The portal address and its paths are hidden (ColumnRuleProcessor.cs:276, :345), so the
			// browser is sent to the id's digits and refuses them as an address.
			Assert.StartsWith("invalid argument", Click("loginButton"));
			Ui.Answer(Ui.FileDialog(numbers));
			Assert.StartsWith("invalid argument", Click("uploadButton"));
			// The close selector is hidden (:335), and the browser refuses the digits as a selector.
			Assert.StartsWith("invalid selector", Click("closeButton"));
		}
	}

	[Fact]
	public void LoadIdNames_StopsAtTheHiddenQueryAndLoadsBehindIt()
	{
		AppPaths.NamesDatabase = Path.Combine(folder, "Names.db");
		using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + AppPaths.NamesDatabase))
		using (var command = new System.Data.SQLite.SQLiteCommand("CREATE TABLE Names (Id INTEGER, Name TEXT); INSERT INTO Names VALUES (7, 'Ann');", connection))
		{
			connection.Open();
			command.ExecuteNonQuery();
		}
		using (var form = new MainForm())
		{
			form.Show();
			form.Controls.Find("namesButton", true).OfType<Button>().Single().PerformClick();
			Assert.Equal("0 id names", Get<Label>(form, "status").Text);
		}
		var table = new DataTable();
		table.Columns.Add("-171356122", typeof(long));
		table.Columns.Add("-171357096");
		table.Rows.Add(7L, "Ann");
		IdNameLookup.LoadIdNames(table);
		Assert.Equal("Ann", IdNameLookup.IdToName[7]);
	}
}
