/*
 * Reshapes a DataTable using rules read once from a SharpConfig file. Each rule section lists the
 * exact column headers it applies to, followed by command rows. ApplyRules loads the rules lazily,
 * picks the first section whose headers match the table's column names in order, and runs that
 * section's commands in sequence. Some commands are delegated to RowHelper; cleanup, filling and
 * duplicate removal are handled here. The duplicate removers pass the ignored columns to
 * BuildRowKey through the static ignoredOrdinals field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using SharpConfig;

internal static class TableRuleApplier
{
	/// <summary>
	/// This flag is set on the first LoadRules call whether or not loading succeeds, so the file is
	/// read at most once.
	/// </summary>
	private static bool rulesLoaded;

	private static List<ParsedTable> ruleSets;

	private static int[] ignoredOrdinals;

	private static bool LoadRules()
	{
		if (rulesLoaded)
		{
			// Later calls reuse the first outcome, and a null ruleSets gives false.
			if (ruleSets != null)
			{
				return ruleSets.Count != 0;
			}
		}
		else
		{
			rulesLoaded = true;
			if (File.Exists(DataSources.RulesFile))
			{
				try
				{
					Configuration configuration = ConfigHelper.Load(DataSources.RulesFile);
					ruleSets = new List<ParsedTable>(configuration.SectionCount);
					// Each section with this name is one rule set: its header setting lists column
					// names, and each setting with the row name is one command row.
					foreach (Section current in configuration.GetSectionsNamed(StringDecryptor.Decrypt(-291175551)))
					{
						ruleSets.Add(new ParsedTable
						{
							Headers = current[StringDecryptor.Decrypt(-291175534)].StringValueArray,
							Rows = current.GetSettingsNamed(StringDecryptor.Decrypt(-291175516)).Select((Setting _) => _.StringValueArray).ToArray()
						});
					}
					return ruleSets.Count != 0;
				}
				catch
				{
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Returns true once the first matching rule set has run all its commands. Returns false when
	/// no rules loaded or no header list matches. Later sections with the same headers never run.
	/// </summary>
	public static bool ApplyRules(DataTable table)
	{
		if (!LoadRules())
		{
			return false;
		}
		DataColumnCollection columns = table.Columns;
		string[] array = new string[columns.Count];
		for (int i = 0; i < columns.Count; i++)
		{
			array[i] = columns[i].ColumnName;
		}
		for (int j = 0; j < ruleSets.Count; j++)
		{
			ParsedTable rule = ruleSets[j];
			// Columns A,B,C match only a rule that lists exactly A,B,C, in that order.
			if (rule.Headers.Length != array.Length)
			{
				continue;
			}
			int k;
			for (k = 0; k < rule.Headers.Length; k++)
			{
				if (rule.Headers[k] != array[k])
				{
					break;
				}
			}
			if (k != rule.Headers.Length)
			{
				continue;
			}
			// Commands run in file order, so a rename changes the name that later commands must
			// use. Field 0 is the command word, upper-cased before comparison, and '|' separates
			// list arguments.
			for (int l = 0; l < rule.Rows.Length; l++)
			{
				string[] array2 = rule.Rows[l];
				string command = array2[0].ToUpper();
				if (command == StringDecryptor.Decrypt(-291175498))
				{
					RowHelper.CombineColumns(table, array2[1].Split('|'), array2[2], array2[3]);
				}
				else if (command == StringDecryptor.Decrypt(-291175475))
				{
					RowHelper.ApplyColumnOperation(table, array2[1], array2[2], array2[3]);
				}
				else if (command == StringDecryptor.Decrypt(-291175458))
				{
					RowHelper.ApplyColumnReplacement(table, array2[1], array2[2], array2[3]);
				}
				else if (command == StringDecryptor.Decrypt(-291175472))
				{
					table.Columns[array2[1]].ColumnName = array2[2];
				}
				else if (command == StringDecryptor.Decrypt(-291175451))
				{
					table.Columns.Remove(array2[1]);
				}
				else if (command == StringDecryptor.Decrypt(-291175434))
				{
					CleanColumn(table, array2[1]);
				}
				else if (command == StringDecryptor.Decrypt(-291175650))
				{
					FillEmptyFrom(table, array2[1], array2[2]);
				}
				else if (command == StringDecryptor.Decrypt(-291175638))
				{
					RemoveDuplicates(table, array2[1].Split('|'));
				}
				else if (command == StringDecryptor.Decrypt(-291175630))
				{
					RemoveDuplicatesWhereFilled(table, array2[1], array2[2].Split('|'));
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Keeps only the first row of each group of rows that agree on every column except the listed
	/// ones. Only rows whose colName value is non-empty are compared, so rows with an empty colName
	/// are all kept.
	/// </summary>
	private static void RemoveDuplicatesWhereFilled(DataTable table, string colName, string[] colNames)
	{
		int num = 0;
		DataRowCollection rows = table.Rows;
		DataColumnCollection columns = table.Columns;
		// BuildRowKey reads these ordinals while the query groups rows, so they must be filled
		// before the query runs.
		ignoredOrdinals = new int[colNames.Length];
		while (num < colNames.Length)
		{
			ignoredOrdinals[num] = columns[colNames[num]].Ordinal;
			num++;
		}
		DataColumn col = columns[colName];
		foreach (DataRow item in from dor in RowHelper.GetRows(table)
			where (string)dor[col] != string.Empty
			group dor by BuildRowKey(dor) into dor
			from dor2 in dor.Skip(1)
			select dor2)
		{
			rows.Remove(item);
		}
	}

	/// <summary>
	/// For example, with column Id ignored, rows (1,x) and (2,x) get the same key, so the second
	/// one is removed.
	/// </summary>
	private static void RemoveDuplicates(DataTable table, string[] colNames)
	{
		int num = 0;
		DataRowCollection rows = table.Rows;
		DataColumnCollection columns = table.Columns;
		ignoredOrdinals = new int[colNames.Length];
		while (num < colNames.Length)
		{
			ignoredOrdinals[num] = columns[colNames[num]].Ordinal;
			num++;
		}
		foreach (DataRow item in from dor in RowHelper.GetRows(table)
			group dor by BuildRowKey(dor) into dor
			from dor2 in dor.Skip(1)
			select dor2)
		{
			rows.Remove(item);
		}
	}

	/// <summary>
	/// ItemArray returns a new array, so blanking the ignored positions leaves the row itself
	/// unchanged. Two rows collide only when all their other values join to the same text.
	/// </summary>
	private static string BuildRowKey(DataRow dor)
	{
		object[] itemArray = dor.ItemArray;
		int i = 0;
		while (i < ignoredOrdinals.Length)
		{
			itemArray[ignoredOrdinals[i]] = string.Empty;
			i++;
		}
		return string.Join(StringDecryptor.Decrypt(-291175596), itemArray);
	}

	/// <summary>
	/// Applies a fixed chain of replacements to each value in one column. The first replacement
	/// deletes its target, because a null replacement removes it, and the rest substitute other
	/// strings. Every value in the column must be a string.
	/// </summary>
	private static void CleanColumn(DataTable table, string colName)
	{
		DataRowCollection rows = table.Rows;
		DataColumn dataColumn = table.Columns[colName];
		for (int i = 0; i < rows.Count; i++)
		{
			DataRow dataRow = rows[i];
			dataRow[dataColumn] = ((string)dataRow[dataColumn]).Replace(StringDecryptor.Decrypt(-291175572), (string)null).Replace(StringDecryptor.Decrypt(-291175581), StringDecryptor.Decrypt(-291175561)).Replace(StringDecryptor.Decrypt(-291160945), StringDecryptor.Decrypt(-291175561))
				.Replace(StringDecryptor.Decrypt(-291160957), StringDecryptor.Decrypt(-291175561))
				.Replace(StringDecryptor.Decrypt(-291160937), StringDecryptor.Decrypt(-291175561))
				.Replace(StringDecryptor.Decrypt(-291160918), StringDecryptor.Decrypt(-291160898));
		}
	}

	/// <summary>
	/// Copies colName2 into colName1 wherever colName1 holds exactly the empty string; rows with
	/// any other value keep it.
	/// </summary>
	private static void FillEmptyFrom(DataTable table, string colName1, string colName2)
	{
		DataRowCollection rows = table.Rows;
		DataColumn dataColumn = table.Columns[colName1];
		DataColumn dataColumn2 = table.Columns[colName2];
		for (int i = 0; i < rows.Count; i++)
		{
			DataRow dataRow = rows[i];
			if ((string)dataRow[dataColumn] == string.Empty)
			{
				dataRow[dataColumn] = dataRow[dataColumn2];
			}
		}
	}
}
