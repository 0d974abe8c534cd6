using System;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium;

/**
 * This class basically validates a data table against a given validation rule
 * and applies the matched ones.
 */
internal static class ColumnRuleProcessor
{
    private static bool _areuleslookedup;
    private static List<ColumnRule> _rules;
    private static int[] _ordinals;
    /**
     * Tries to read rules if they are configured in the
     * designated configuration file. Reads only once and
     * per the need.
     */
    private static bool ReadRules()
    {
        if(_areuleslookedup)
        {
            return _rules != null && _rules.Count != 0;
        }
        
        // The flag is set before reading, so a missing or unreadable file is never retried, and
        // later calls return the cached outcome.
        _areuleslookedup = true;

        if(System.IO.File.Exists(AppPaths.RulesFile))
        {
            try
            {
                var configuration = ConfigLoader.Load(AppPaths.RulesFile);
                _rules = new List<ColumnRule>(configuration.SectionCount);

                // Only sections with this name become rules. The list capacity comes from the
                // count of all sections.
                foreach(SharpConfig.Section section in configuration.GetSectionsNamed(StringDecoder.Decode("丏汢")))
                {
                    var x = new ColumnRule();
                    x.Columns = section[StringDecoder.Decode("伓")].StringValueArray;
                    x.Actions = section.GetSettingsNamed(StringDecoder.Decode("団機")).Select(setting => setting.StringValueArray).ToArray();

                    _rules.Add(x);
                }

                return _rules.Count != 0;
            }
            catch
            {

            }
        }

        return false;
    }
    /**
     * Applies the rules, when they exist, on the DataTable.
     * Returns true, if complies with any rule, false otherwise.
     */
    public static bool ApplyRules(System.Data.DataTable subject)
    {
        if(! ReadRules())
        {
            return false;
        }

        System.Data.DataColumnCollection columnCollection = subject.Columns;

        // Names are captured before any action runs, because actions can rename or remove columns.
        string[] columns = new string[columnCollection.Count];

        for(int j = 0; j < columnCollection.Count; j++)
        {
            columns[j] = columnCollection[j].ColumnName;
        }

        for(int i = 0; i < _rules.Count; i++)
        {
            var rule = _rules[i];

            // A rule matches only when the names agree in count, order and exact ordinal spelling.
            if(rule.Columns.Length == columns.Length)
            {
                int j;

                for(j = 0; j < rule.Columns.Length; j++)
                {
                    if(rule.Columns[j] != columns[j])
                    {
                        break;
                    }
                }

                if(j == rule.Columns.Length)
                {
                    /**
                     * This is a data table on which the rule applies.
                     */

                    for(int c = 0; c < rule.Actions.Length; c++)
                    {
                        var action = rule.Actions[c];
                        // Commands are upper-cased before matching, so their case in the file does
                        // not matter, while arguments are used as written. Actions run in file
                        // order and each sees the table as the previous one left it, so a drop
                        // after a rename must use the new name.
                        var command = action[0].ToUpper();

                        if(command == StringDecoder.Decode("務"))
                        {
                            ExportHelper.MergeColumns(subject, action[1].Split('|'), action[2], action[3]);
                        }
                        else if(command == StringDecoder.Decode("剋匨"))
                        {
                            ExportHelper.TransformColumn(subject, action[1], action[2], action[3]);
                        }
                        else if(command == StringDecoder.Decode("匤"))
                        {
                            ExportHelper.ReplaceInColumn(subject, action[1], action[2], action[3]);
                        }
                        else if(command == StringDecoder.Decode("頧匕"))
                        {
                            subject.Columns[action[1]].ColumnName = action[2];
                        }
                        else if(command == StringDecoder.Decode("匔"))
                        {
                            subject.Columns.Remove(action[1]);
                        }
                        else if(command == StringDecoder.Decode("頵"))
                        {
                            CleanColumnText(subject, action[1]);
                        }
                        else if(command == StringDecoder.Decode("塙"))
                        {
                            FillEmptyFromColumn(subject, action[1], action[2]);
                        }
                        else if(command == StringDecoder.Decode("頧"))
                        {
                            RemoveDuplicateRows(subject, action[1].Split('|'));
                        }
                        else if(command == StringDecoder.Decode("句"))
                        {
                            RemoveDuplicatesByColumn(subject, action[1], action[2].Split('|'));
                        }
                    }

                    // Only the first matching rule is applied, and later rules are not checked.
                    return true;
                }
            }
        }

        return false;
    }
    /**
     * Among the rows that have a value in the given column, removes every row
     * that equals an earlier one in all columns except the listed ones.
     */
    private static void RemoveDuplicatesByColumn(System.Data.DataTable table, string columnName, string[] orderColumns)
    {
        // Skipping one row keeps the first row of each group and removes the rest.
        const int e = 1;

        var rows = table.Rows;
        var columns = table.Columns;

        // The listed columns are blanked in the row key, so they are ignored when rows are
        // compared.
        _ordinals = new int[orderColumns.Length];

        for(var i = 0; i < orderColumns.Length; i++)
        {
            _ordinals[i] = columns[orderColumns[i]].Ordinal;
        }

        
        var g = columns[columnName];

        // A row holding an empty string in the given column is never removed. Values must be
        // strings, since the cast fails on any other type, DBNull included. GroupBy reads every
        // row before it yields one, so removing rows in the loop below does not disturb the
        // grouping.
        var check = ExportHelper.GetRows(table).Where(row => (string)row[g] != string.Empty).GroupBy(GetRowKey, StringComparer.Ordinal).SelectMany(x => x.Skip(e));

        foreach(var row in check)
        {
            rows.Remove(row);
        }
    }

    private static void RemoveDuplicateRows(System.Data.DataTable table, string[] columns)
    {
        var rows = table.Rows;
        var columnCollection = table.Columns;

        _ordinals = new int[columns.Length];

        for(var i = 0; i < columns.Length; i++)
        {
            _ordinals[i] = columnCollection[columns[i]].Ordinal;
        }

        // With columns Name, Date and Amount and Date listed, rows (A, 1, 5) and (A, 2, 5) share a
        // key, so the second one is removed.
        var check = ExportHelper.GetRows(table).GroupBy(GetRowKey, StringComparer.Ordinal).SelectMany(x => x.Skip(1));

        foreach(var row in check)
        {
            rows.Remove(row);
        }
    }

    private static string GetRowKey(System.Data.DataRow row)
    {
        // ItemArray returns a new array, so blanking entries here leaves the row unchanged. The
        // caller must set _ordinals just before the grouping runs.
        var items = row.ItemArray;

        for(var i = 0; i < _ordinals.Length; i++)
        {
            items[_ordinals[i]] = string.Empty;
        }

        return string.Join(StringDecoder.Decode("쬮"), items);
    }
    /**
     * Replaces a fixed set of character sequences in the given column.
     */
    private static void CleanColumnText(System.Data.DataTable table, string columnName)
    {
        var rows = table.Rows;
        var column = table.Columns[columnName];

        for(var i = 0; i < rows.Count; i++)
        {
            var row = rows[i];
            // Replacements run in this order, each on the output of the previous one. Replacing
            // with null deletes the sequence.
            row[column] = ((string) row[column]).Replace(StringDecoder.Decode("愎"), null).Replace(StringDecoder.Decode("忼"), StringDecoder.Decode("椤")).Replace(StringDecoder.Decode("忕"), StringDecoder.Decode("椤")).Replace(StringDecoder.Decode("忍"), StringDecoder.Decode("椤")).Replace(StringDecoder.Decode(-171353801), StringDecoder.Decode("椤")).Replace(StringDecoder.Decode("忺"), StringDecoder.Decode("忻"));
        }
    }
    /**
     * Fills every empty value in the check column with the value
     * of the replace column in the same row.
     */
    private static void FillEmptyFromColumn(System.Data.DataTable table, string checkColumn, string replaceColumn)
    {
        var rows = table.Rows;
        var c1 = table.Columns[checkColumn];
        var c2 = table.Columns[replaceColumn];

        for(int i = 0; i < rows.Count; i++)
        {
            var row = rows[i];

            // Only empty strings are filled, each with the value from the same row.
            if((string)row[c1] == string.Empty)
            {
                row[c1] = row[c2];
            }
        }
    }
}

internal sealed class LoginAutomation : PageObjectBase
{
    public LoginAutomation()
    {
    }

    public override int CheckCredentials()
    {
        Driver.Url = SharedStrings.PrimaryText + StringDecoder.Decode(-171360622);

        IWebElement[] elements = new IWebElement[5];

        if(!fnFindControlsById(new[]
        {
            StringDecoder.Decode(-171360539),
            StringDecoder.Decode(-171360575),
            StringDecoder.Decode(-171364035),
            string.Format(StringDecoder.Decode(-171364069), AppSettings.OccupancyIndex + 1),
            StringDecoder.Decode(-171364031)
        }, elements))
        {
            // The method returns 0 when the landing address is reached and 1 or 2 depending on the
            // message shown. It returns 4 when a required element is missing and 6 for any other
            // message.
            return 4;
        }

        elements[0].SendKeys(AppSettings.UserId);
        elements[1].SendKeys(AppSettings.Password);
        elements[2].Click();
        elements[3].Click();
        elements[4].Click();

        // This gives the page three seconds before the address is compared.
        System.Threading.Thread.Sleep(3000);

        if(Driver.Url == SharedStrings.PrimaryText + StringDecoder.Decode(-171363905))
        {
            return 0;
        }

        IWebElement element;

        if(!fnFindControlByCss(StringDecoder.Decode(-171363954), out element))
        {
            return 4;
        }

        var txt = element.Text;

        if(txt == StringDecoder.Decode(-171363868))
        {
            return 1;
        }

        if(txt == StringDecoder.Decode(-171363886))
        {
            return 2;
        }

        return 6;
    }

    public override void CloseBrowser()
    {
        IWebElement element;

        if(fnFindControlByCss(StringDecoder.Decode(-171364343), out element))
        {
            element.Click();
        }
    }

    public override int DownloadUnparsableData(HashSet<string> data, out Dictionary<string, AccountInfo> res)
    {
        res = null;

        Driver.Url = SharedStrings.PrimaryText + StringDecoder.Decode(-171364246);

        IWebElement[] elements = new IWebElement[4];

        if(!fnFindControlsById(new[] { StringDecoder.Decode(-171364273), StringDecoder.Decode(-171364285) }, elements))
        {
            return 4;
        }

        var dataToEnter = fnGetTempFileName(StringDecoder.Decode(-171364185));

        // The first entry is written ahead of the whole list, so it appears twice: entries a and b
        // give a, a, b.
        System.IO.File.WriteAllText(dataToEnter, data.First() + StringDecoder.Decode(-171364163) + string.Join(StringDecoder.Decode(-171364163), data));

        elements[0].SendKeys(dataToEnter);
        elements[1].Click();

        System.IO.File.Delete(dataToEnter);

        res = new Dictionary<string, AccountInfo>(StringComparer.Ordinal);

        var id = new string[4];

        /**
         * This loop keeps reading, until no more rows found.
         */
        for(int i = 2;; i++)
        {
            id[0] = string.Format(StringDecoder.Decode(-171364171), i);
            id[1] = string.Format(StringDecoder.Decode(-171364159), i);
            id[2] = string.Format(StringDecoder.Decode(-171363475), i);
            id[3] = string.Format(StringDecoder.Decode(-171363399), i);

            if(!fnFindControlsById(id, elements))
            {
                break;
            }

            // The key is the id text without its first two characters. A repeated key keeps the
            // last row.
            res[elements[0].Text.Substring(2)] = new AccountInfo()
            {
                col = elements[1].Text,
                com = elements[2].Text,
                con = elements[3].Text
            };
        }
        
        if(res.Count == 0)
        {
            return 5;
        }

        return 0;
    }
}
