using System;

//*****************************************************************************
//  Class: ColumnNameLists
//
/// <summary>
/// Lists of column names.
/// </summary>
///
/// <remarks>
/// All members are static.
/// </remarks>
//*****************************************************************************

internal static class ColumnNameLists
{
    //*************************************************************************
    //  Constants
    //*************************************************************************

    public static readonly String[] PrimaryColumnNames =
    {
        StringTable.bzw(1064357531),
        StringTable.bzw(1064357549),
        StringTable.bzw(1064357555),
        StringTable.bzw(1064357560),
        StringTable.bzw(1064357583),
        StringTable.bzw(1064357584),
        StringTable.bzw(1064357614),
        StringTable.bzw(1064357617),
        StringTable.bzw(1064357383),
        StringTable.bzw(1064357398),
        StringTable.bzw(1064357404)
    };

    /// <summary>
    /// Parallel to the primary list: both hold eleven names, and positions three, four, eight, ten
    /// and eleven share the same entries.
    /// </summary>
    public static readonly String[] SecondaryColumnNames =
    {
        StringTable.bzw(1064357410),
        StringTable.bzw(1064357428),
        StringTable.bzw(1064357555),
        StringTable.bzw(1064357560),
        StringTable.bzw(1064357432),
        StringTable.bzw(1064357453),
        StringTable.bzw(1064357467),
        StringTable.bzw(1064357617),
        StringTable.bzw(1064357480),
        StringTable.bzw(1064357398),
        StringTable.bzw(1064357404)
    };
}
