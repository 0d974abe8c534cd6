/// <summary>
/// The outcome of reading one table, indexed as MainForm.ValidateTable returns it; index 0 is the
/// one success. Stand-in: the texts are not in the repository, so each entry is its own index.
/// </summary>
internal static class ResultMessages {
	public static string[] Texts = new string[] { "0", "1", "2", "3", "4" };
}
