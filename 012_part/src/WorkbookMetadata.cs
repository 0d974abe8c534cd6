using System;
using System.Collections.Generic;

using GemBox.Spreadsheet;

/// <summary>
/// Holds the title and author written into workbook document properties.
/// </summary>
//*****************************************************************************

internal static class WorkbookMetadata
{
    //*************************************************************************
    //  Method: GetTitle()
    //
    /// <summary>
    /// Gets the title.
    /// </summary>
    ///
    /// <returns>
    /// The title.
    /// </returns>
    //*************************************************************************

    public static String
    GetTitle()
    {
        return (TitleM);
    }

    /// <summary>
    /// Setters store the value as given, so a null here reaches the document properties.
    /// </summary>
    public static void
    SetTitle(String title)
    {
        TitleM = title;
    }

    //*************************************************************************
    //  Method: GetAuthor()
    //
    /// <summary>
    /// Gets the author.
    /// </summary>
    ///
    /// <returns>
    /// The author.
    /// </returns>
    //*************************************************************************

    public static String
    GetAuthor()
    {
        return (AuthorM);
    }

    public static void
    SetAuthor(String author)
    {
        AuthorM = author;
    }

    //*************************************************************************
    //  Method: ApplyDocumentProperties()
    //
    /// <summary>
    /// Adds document properties (meta-data) to a workbook.
    /// </summary>
    ///
    /// <param name="excelExcelFile">
    /// Workbook to modify.
    /// </param>
    //*************************************************************************

    public static void
    ApplyDocumentProperties
    (
        GemBox.Spreadsheet.ExcelFile excelExcelFile
    )
    {
        // Writing through the BuiltIn dictionary overwrites any value the workbook already held
        // for these properties.
        IDictionary<BuiltInDocumentProperties, String> builtInDocumentProperties
            = excelExcelFile.DocumentProperties.BuiltIn;

        // The stored title goes into Subject, not the Title property.
        builtInDocumentProperties[BuiltInDocumentProperties.Subject] = GetTitle();
        // Manager and Company get the same fixed text.
        builtInDocumentProperties[BuiltInDocumentProperties.Manager] = StringTable.bzw(1064355809);
        builtInDocumentProperties[ BuiltInDocumentProperties.Company ]
            = StringTable.bzw(1064355809);

        // Comments and Author both come from the stored author; an empty author leaves Comments as
        // just the fixed prefix.
        builtInDocumentProperties[ BuiltInDocumentProperties.Comments ]

            = StringTable.bzw(1064355835) + GetAuthor();

        builtInDocumentProperties[ BuiltInDocumentProperties.Author ]

            = GetAuthor();

        builtInDocumentProperties[ BuiltInDocumentProperties.Category ]

            = StringTable.bzw(1064357874);

        builtInDocumentProperties[ BuiltInDocumentProperties.Keywords ]

            = StringTable.bzw(1064355636);
    }

    //*************************************************************************
    //  Field: TitleM
    //
    /// <summary>
    /// Title
    /// </summary>
    //*************************************************************************

    private static String TitleM = String.Empty;

    //*************************************************************************
    //  Field: AuthorM
    //
    /// <summary>
    /// Author
    /// </summary>
    //*************************************************************************

    private static String AuthorM = String.Empty;
}
