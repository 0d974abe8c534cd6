/*
 * Converts UTC dates and times found in text into a configured time zone. The text is typed in or
 * loaded from a file, each configured regex rule is run over it, and every match is parsed with
 * that rule's exact input format and rewritten with its primary or alternate output format.
 * ConvertText and the ReplaceMatch callback share per-run state through fields: the current rule,
 * the format choice, and two result flags. LoadRules must fill the rule list before any
 * conversion, and the designer's Load handler closes the form when it returns false. Button
 * enablement follows the contents of the input and output boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls.UI;

public sealed partial class DateConverterForm : RadForm
{
    /// <summary>
    /// ReplaceMatch has no rule parameter and reads this field instead, so ConvertText must assign
    /// it before each Regex.Replace call.
    /// </summary>
    private ReplaceRule currentRule;
    private bool useAlternateFormat;
    /// <summary>
    /// These flags are reset at the start of each ConvertText run and only ever set to true by
    /// ReplaceMatch, so after a run they tell whether any match parsed and whether any match
    /// failed.
    /// </summary>
    private bool replaced;
    private bool skipped;

    private readonly List<ReplaceRule> rules = new List<ReplaceRule>();
    /// <summary>
    /// The zone is looked up once when the form is constructed, and FindSystemTimeZoneById throws
    /// if the id is not found on the machine.
    /// </summary>
    private readonly TimeZoneInfo targetTimeZone = TimeZoneInfo.FindSystemTimeZoneById(StringDecoder.Decode(-1569664583));

    /// <summary>
    /// An empty value means the input was not loaded from a file, and SaveButton_Click then
    /// proposes no default name.
    /// </summary>
    private string sourceFileName = string.Empty;
    private string fileNameSuffix = string.Empty;

    public DateConverterForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Returns true only when the file exists, loads without an exception and yields at least one
    /// rule section; a missing key or a parse error is swallowed and gives false.
    /// </summary>
    private bool LoadRules()
    {
        if (File.Exists(ConfigPaths.RulesFile))
        {
            try
            {
                foreach (var section in ConfigReader.Load(ConfigPaths.RulesFile).GetSectionsNamed(StringDecoder.Decode(-1569663458)))
                {
                    var rule = new ReplaceRule
                    {
                        Pattern = section[StringDecoder.Decode(-1569663469)].StringValue,
                        InputFormat = section[StringDecoder.Decode(-1569663455)].StringValue,
                        OutputFormat = section[StringDecoder.Decode(-1569663435)].StringValue,
                        AlternateOutputFormat = section[StringDecoder.Decode(-1569663414)].StringValue,
                    };
                    rules.Add(rule);
                }

                if (rules.Count != 0)
                {
                    return true;
                }
            }
            catch
            {
            }
        }

        return false;
    }

    private void InputTextBox_TextChanged(object sender, EventArgs e)
    {
        // Any digit enables conversion. For example, "abc" disables both convert buttons but
        // leaves Clear enabled because its length is 3.
        if (inputTextBox.Text.Any(char.IsDigit))
        {
            convertButton.Enabled = true;
            convertAlternateButton.Enabled = true;
            clearButton.Enabled = true;
        }
        else
        {
            convertButton.Enabled = false;
            convertAlternateButton.Enabled = false;
            clearButton.Enabled = inputTextBox.Text.Length != 0;
        }
    }

    private void OutputTextBox_TextChanged(object sender, EventArgs e)
    {
        saveButton.Enabled = outputTextBox.Text != string.Empty;
    }

    private void OpenButton_Click(object sender, EventArgs e)
    {
        var openDialog = new OpenFileDialog();
        openDialog.Filter = StringDecoder.Decode(-1569663398);
        using (openDialog)
        {
            if (openDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            FileFormat format;
            if (!FileFormatDetector.TryDetect(openDialog.FileName, out format))
            {
                return;
            }

            // Files detected as anything other than CSV need confirmation, and Cancel is the
            // default button.
            if (format != FileFormat.CSV && MessageBox.Show(StringDecoder.Decode(-1569663369), StringDecoder.Decode(-1569664573), MessageBoxButtons.OKCancel, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }

            inputTextBox.Text = File.ReadAllText(openDialog.FileName);
            outputTextBox.Text = string.Empty;
            // The loaded text is locked against editing; ClearButton_Click makes it editable
            // again.
            inputTextBox.ReadOnly = true;
            sourceFileName = openDialog.SafeFileName;

            Logger.Info(StringDecoder.Decode(-1569663305));
        }
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        var saveDialog = new SaveFileDialog();
        saveDialog.Filter = StringDecoder.Decode(-1569663398);
        using (saveDialog)
        {
            if (sourceFileName != string.Empty)
            {
                // For example, "data.csv" is proposed as "data" + suffix + ".csv", using the
                // suffix set by the last successful conversion.
                saveDialog.FileName = Path.GetFileNameWithoutExtension(sourceFileName) + fileNameSuffix + Path.GetExtension(sourceFileName);
            }

            if (saveDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            File.WriteAllText(saveDialog.FileName, outputTextBox.Text);

            Notifier.ShowFileSaved(StringDecoder.Decode(-1569663256), saveDialog.FileName);
        }
    }

    private void ConvertAlternateButton_Click(object sender, EventArgs e)
    {
        ConvertText(true);
    }

    private void ConvertText(bool alternate)
    {
        useAlternateFormat = alternate;

        replaced = false;
        skipped = false;

        var text = inputTextBox.Text;

        // Rules run in list order and each one works on the previous rule's output, so a later
        // pattern can match text that an earlier rule produced.
        for (var index = 0; index < rules.Count; index++)
        {
            currentRule = rules[index];
            text = Regex.Replace(text, currentRule.Pattern, ReplaceMatch);
        }

        ReplaceStatus status = 0;

        // The output box is written only when at least one match was converted; otherwise it keeps
        // its previous text.
        if (replaced)
        {
            status |= ReplaceStatus.RegexReplied;
            outputTextBox.Text = text;

            fileNameSuffix = alternate ? StringDecoder.Decode(-1569663204) : StringDecoder.Decode(-1569663217);
        }

        if (skipped)
        {
            status |= ReplaceStatus.ElementsNotDatTimeSkipped;
        }

        // The two flags give four combinations, and each one has a case, with "nothing matched"
        // and "only failures" sharing one warning.
        switch (status)
        {
            case 0:
            case ReplaceStatus.ElementsNotDatTimeSkipped:
                Logger.Warning(StringDecoder.Decode(-1569663196));
                break;
            case ReplaceStatus.RegexReplied:
                Logger.Info(StringDecoder.Decode(-1569663113));
                break;
            case ReplaceStatus.RegexReplied | ReplaceStatus.ElementsNotDatTimeSkipped:
                Logger.Warning(StringDecoder.Decode(-1569663064));
                break;
        }
    }

    private string ReplaceMatch(Match match)
    {
        DateTime parsed;
        // The parsed value has an unspecified kind, which ConvertTimeFromUtc treats as UTC. For
        // example, 12:00 becomes 14:00 in a zone two hours ahead of UTC on that date.
        if (DateTime.TryParseExact(match.Value, currentRule.InputFormat, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out parsed))
        {
            replaced = true;

            var converted = TimeZoneInfo.ConvertTimeFromUtc(parsed, targetTimeZone);
            return converted.ToString(useAlternateFormat ? currentRule.AlternateOutputFormat : currentRule.OutputFormat, CultureInfo.InvariantCulture);
        }

        // A match that does not fit the input format is returned unchanged, so the text stays as
        // it was.
        skipped = true;
        return match.Value;
    }

    private void ClearButton_Click(object sender, EventArgs e)
    {
        inputTextBox.Text = string.Empty;
        outputTextBox.Text = string.Empty;
        inputTextBox.ReadOnly = false;
        // fileNameSuffix is kept, but SaveButton_Click uses it only when a source file name is
        // set.
        sourceFileName = string.Empty;
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }
}
