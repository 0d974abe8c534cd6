using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DateConverterFormTests : IDisposable
{
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    private const string DatePattern = @"\d{4}-\d{2}-\d{2} \d{2}:\d{2}";

    // Two hours east of UTC all year: the zone the tests hand the form in place of the hidden one.
    private static readonly TimeZoneInfo PlusTwo = TimeZoneInfo.CreateCustomTimeZone("plus-two", TimeSpan.FromHours(2), "plus-two", "plus-two");

    private readonly List<Form> forms = new List<Form>();

    public DateConverterFormTests()
    {
        File.Delete(ConfigPaths.RulesFile);
    }

    public void Dispose()
    {
        forms.ForEach(form => form.Dispose());
        File.Delete(ConfigPaths.RulesFile);
    }

    // Rules file written with the accessor's section and key names (DateConverterForm.cs:43-50).
    private static void WriteRules(params string[][] rules)
    {
        var lines = new List<string>();
        foreach (var rule in rules)
        {
            lines.Add("[" + StringDecoder.Decode(-1569663458) + "]");
            lines.Add(StringDecoder.Decode(-1569663469) + " = " + rule[0]);
            lines.Add(StringDecoder.Decode(-1569663455) + " = " + rule[1]);
            lines.Add(StringDecoder.Decode(-1569663435) + " = " + rule[2]);
            lines.Add(StringDecoder.Decode(-1569663414) + " = " + rule[3]);
        }

        File.WriteAllLines(ConfigPaths.RulesFile, lines);
    }

    private static readonly string[] DateRule = { DatePattern, "yyyy-MM-dd HH:mm", "dd.MM.yyyy HH:mm", "yyyyMMdd'T'HHmm" };

    // Everything the constructor does after the hidden time-zone id (DateConverterForm.cs:25):
    // the base constructors, the other field initializers and InitializeComponent.
    private DateConverterForm CreateBehindTimeZone()
    {
        var form = (DateConverterForm)FormatterServices.GetUninitializedObject(typeof(DateConverterForm));
        typeof(RadForm).GetConstructor(Type.EmptyTypes).Invoke(form, null);
        Set(form, "rules", new List<ReplaceRule>());
        Set(form, "targetTimeZone", PlusTwo);
        Set(form, "sourceFileName", string.Empty);
        Set(form, "fileNameSuffix", string.Empty);
        typeof(DateConverterForm).GetMethod("InitializeComponent", Members).Invoke(form, null);
        forms.Add(form);
        return form;
    }

    // Started as the program starts it, with the rules given written first.
    private DateConverterForm Start(params string[][] rules)
    {
        WriteRules(rules);
        var form = CreateBehindTimeZone();
        form.Show();
        return form;
    }

    private static void Set(object form, string name, object value)
    {
        typeof(DateConverterForm).GetField(name, Members).SetValue(form, value);
    }

    private static T Get<T>(object form, string name)
    {
        return (T)typeof(DateConverterForm).GetField(name, Members).GetValue(form);
    }

    // Runs the action and answers with OK every message box it opens; returns the texts they showed.
    private static List<string> AnswerDialogs(Action action)
    {
        var answered = new List<string>();
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (sender, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(form => !(form is DateConverterForm) && form.Visible).ToList())
                {
                    answered.Add((string)box.GetType().GetField("msgbox_text", Members).GetValue(box));
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            action();
        }

        return answered;
    }

    private static void Convert(DateConverterForm form, string input, bool alternate = false)
    {
        Get<RadTextBox>(form, "inputTextBox").Text = input;
        Get<RadButton>(form, alternate ? "convertAlternateButton" : "convertButton").PerformClick();
    }

    private static string Output(DateConverterForm form)
    {
        return Get<RadTextBox>(form, "outputTextBox").Text;
    }

    // Jobs, through the form as the program joins it.

    [Fact]
    public void StartStopsAtHiddenTimeZoneId()
    {
        var error = Assert.Throws<TimeZoneNotFoundException>(() => new DateConverterForm());
        Assert.Contains(StringDecoder.Decode(-1569664583), error.Message);
    }

    [Fact]
    public void StartLoadsRulesAndLaysOutTheWindow()
    {
        var form = Start(DateRule, DateRule);

        Assert.True(form.Visible);
        Assert.Equal(2, Get<List<ReplaceRule>>(form, "rules").Count);
        var split = Get<RadSplitContainer>(form, "splitContainer");
        Assert.True(split.Splitters[1].Fixed);
        var buttons = split.SplitPanels[2].Controls.Cast<Control>().ToList();
        Assert.InRange(buttons.Min(b => b.Left) + buttons.Max(b => b.Right) - split.SplitPanels[2].ClientSize.Width, -2, 2);
    }

    [Fact]
    public void OpenFileStopsAtHiddenFilter()
    {
        var form = Start(DateRule);
        var error = Assert.Throws<ArgumentException>(() => Get<RadButton>(form, "openButton").PerformClick());
        Assert.Contains("set_Filter", error.StackTrace);
        Assert.Equal(string.Empty, Get<RadTextBox>(form, "inputTextBox").Text);
    }

    [Fact]
    public void TypingEnablesConvertOnDigitsAndClearOnAnyText()
    {
        var form = Start(DateRule);
        var input = Get<RadTextBox>(form, "inputTextBox");
        Func<string, bool> enabled = name => Get<RadButton>(form, name).Enabled;

        input.Text = "no date here";
        Assert.False(enabled("convertButton") || enabled("convertAlternateButton"));
        Assert.True(enabled("clearButton"));

        input.Text = "2024";
        Assert.True(enabled("convertButton") && enabled("convertAlternateButton") && enabled("clearButton"));

        input.Text = string.Empty;
        Assert.False(enabled("convertButton") || enabled("clearButton"));
    }

    [Fact]
    public void ConvertWritesMainFormatInTargetZone()
    {
        var form = Start(DateRule);
        Assert.Empty(AnswerDialogs(() => Convert(form, "a 2024-01-05 10:00\nb 2024-06-30 23:30")));

        Assert.Equal("a 05.01.2024 12:00\nb 01.07.2024 01:30", Output(form));
        Assert.True(Get<RadButton>(form, "saveButton").Enabled);
        Assert.Equal(StringDecoder.Decode(-1569663217), Get<string>(form, "fileNameSuffix"));
    }

    [Fact]
    public void ConvertAlternateWritesAlternateFormat()
    {
        var form = Start(DateRule);
        Convert(form, "2024-01-05 10:00;x", alternate: true);

        Assert.Equal("20240105T1200;x", Output(form));
        Assert.Equal(StringDecoder.Decode(-1569663204), Get<string>(form, "fileNameSuffix"));
    }

    [Fact]
    public void SaveStopsAtHiddenFilter()
    {
        var form = Start(DateRule);
        Convert(form, "2024-01-05 10:00");
        var save = Get<RadButton>(form, "saveButton");

        Assert.True(save.Enabled);
        var error = Assert.Throws<ArgumentException>(() => save.PerformClick());
        Assert.Contains("set_Filter", error.StackTrace);
    }

    [Fact]
    public void ClearEmptiesBothBoxesAndUnlocksInput()
    {
        var form = Start(DateRule);
        var input = Get<RadTextBox>(form, "inputTextBox");
        Convert(form, "2024-01-05 10:00");
        input.ReadOnly = true;
        Set(form, "sourceFileName", "dates.csv");

        Get<RadButton>(form, "clearButton").PerformClick();

        Assert.Equal(string.Empty, input.Text + Output(form) + Get<string>(form, "sourceFileName"));
        Assert.False(input.ReadOnly);
        Assert.False(Get<RadButton>(form, "saveButton").Enabled || Get<RadButton>(form, "clearButton").Enabled);
        Assert.Equal(StringDecoder.Decode(-1569663217), Get<string>(form, "fileNameSuffix"));
    }

    [Fact]
    public void CloseClosesTheWindow()
    {
        var form = Start(DateRule);
        Assert.Same(Get<RadButton>(form, "closeButton"), form.CancelButton);

        Get<RadButton>(form, "closeButton").PerformClick();

        Assert.False(form.Visible);
    }

    // Rules and error paths the jobs rest on.

    [Theory]
    [InlineData(null)]
    [InlineData("[unclosed")]
    [InlineData("[OtherSection]\nkey = value")]
    public void StartWithoutUsableRulesWarnsAndCloses(string rulesText)
    {
        if (rulesText != null)
        {
            File.WriteAllText(ConfigPaths.RulesFile, rulesText);
        }

        var form = CreateBehindTimeZone();

        Assert.Equal(new[] { StringDecoder.Decode(-1569664538) }, AnswerDialogs(form.Show));
        Assert.False(form.Visible);
        Assert.Empty(Get<List<ReplaceRule>>(form, "rules"));
    }

    [Fact]
    public void RulesRunInOrderOnTheRewrittenText()
    {
        // The second rule sees the first rule's output and shifts it by two more hours.
        var form = Start(DateRule, new[] { @"\d{2}\.\d{2}\.\d{4} \d{2}:\d{2}", "dd.MM.yyyy HH:mm", "HH:mm d MMM yyyy", "-" });
        Convert(form, "2024-12-31 21:00");

        Assert.Equal("01:00 1 Jan 2025", Output(form));
    }

    [Fact]
    public void MatchesThatAreNoDatesAreLeftAndWarned()
    {
        var form = Start(DateRule);

        Assert.Equal(new[] { StringDecoder.Decode(-1569663064) }, AnswerDialogs(() => Convert(form, "2024-01-05 10:00 / 2024-13-45 10:00")));
        Assert.Equal("05.01.2024 12:00 / 2024-13-45 10:00", Output(form));
    }

    [Theory]
    [InlineData("2024-13-45 10:00")]
    [InlineData("2024 has no full date")]
    public void NothingReplacedKeepsPreviousOutputAndWarns(string input)
    {
        var form = Start(DateRule);
        Convert(form, "2024-01-05 10:00");

        Assert.Equal(new[] { StringDecoder.Decode(-1569663196) }, AnswerDialogs(() => Convert(form, input, alternate: true)));
        Assert.Equal("05.01.2024 12:00", Output(form));
        Assert.Equal(StringDecoder.Decode(-1569663217), Get<string>(form, "fileNameSuffix"));
    }

    [Theory]
    [InlineData("date;value\n2024-01-05 10:00;1\n", "CSV")]
    [InlineData("Meeting on 2024-01-05 10:00.\nAnother line, here.\n", "Unknown")]
    public void DetectorTellsCsvFromOtherFiles(string content, string expected)
    {
        var path = Path.GetTempFileName();
        try
        {
            File.WriteAllText(path, content);
            FileFormat format;
            Assert.True(FileFormatDetector.TryDetect(path, out format));
            Assert.Equal(expected, format.ToString());
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void DetectorFailsOnUnreadableFile()
    {
        FileFormat format;
        Assert.False(FileFormatDetector.TryDetect(Path.Combine(Path.GetTempPath(), "020-missing", "none.csv"), out format));
    }
}
