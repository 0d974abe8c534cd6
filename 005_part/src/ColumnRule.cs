/// <summary>
/// A rule of the rules file: the column names a table must have, and its actions (each a command
/// followed by its arguments).
/// </summary>
internal sealed class ColumnRule
{
	public string[] Columns;

	public string[][] Actions;
}
