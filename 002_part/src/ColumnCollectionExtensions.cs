using System.Data;

internal static class ColumnCollectionExtensions
{
    /// <summary>
    ///     Удаляет указанное количество столбцов из таблицы данных, начиная с заданного индекса.
    /// </summary>
    /// <param name="columns">Коллекция столбцов для удаления.</param>
    /// <param name="startIndex">Начальный индекс столбца для удаления.</param>
    /// <param name="count">Количество столбцов для удаления.</param>
    public static void RemoveRange(this DataColumnCollection columns, int startIndex, int count)
    {
        int iCounter = 0;
        while (iCounter < count)
        {
            ColumnHelper.HideColumn(columns[startIndex]);
            ++iCounter;
            ++startIndex;
        }
    }

    /// <summary>
    ///     Удаляет указанные столбцы из таблицы данных.
    /// </summary>
    /// <param name="columns">Коллекция столбцов для удаления.</param>
    /// <param name="columnIndexes">Массив индексов столбцов для удаления.</param>
    public static void RemoveIndexes(this DataColumnCollection columns, int[] columnIndexes)
    {
        for (int iCount = 0; iCount < columnIndexes.Length; ++iCount)
        {
            ColumnHelper.HideColumn(columns[columnIndexes[iCount]]);
        }
    }

    /// <summary>
    ///     Преобразует коллекцию <see cref="DataColumn" /> в массив.
    /// </summary>
    /// <param name="columns">Коллекция столбцов для конвертации.</param>
    /// <returns>Массив DataColumn.</returns>
    public static DataColumn[] ToArray(this DataColumnCollection columns)
    {
        // The array is sized to Count, so CopyTo fills it exactly. An empty collection gives an
        // empty array.
        var dataColumns = new DataColumn[columns.Count];
        columns.CopyTo(dataColumns, 0);
        return dataColumns;
    }

    /// <summary>
    ///     Проверяет существует ли столбец с указанным именем в коллекции.
    /// </summary>
    /// <param name="columns">Коллекция столбцов для проверки.</param>
    /// <param name="columnName">Имя столбца для поиска.</param>
    /// <returns>True если столбец существует, иначе false.</returns>
    public static bool HasColumn(this DataColumnCollection columns, string columnName)
    {
        // Contains matches names ignoring case. The equality check makes the match exact: "Day" is
        // not found when asked for "day".
        return columns.Contains(columnName) && columns[columnName].ColumnName == columnName;
    }
}
