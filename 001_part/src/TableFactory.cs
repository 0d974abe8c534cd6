/*
 * Builds empty DataTables: a ten-column base schema, and a report table that appends
 * StudyDescription and, on request, longitude and latitude columns after it, so the base columns
 * keep their positions. Each call returns a new table.
 */
using System;
using System.Data;

internal static class TableFactory
{
    public static System.Data.DataTable CreateSchema()
    {
        var table = new System.Data.DataTable();
        // Columns given without a type are string columns; the two dates are DateTime and
        // NumberOfImages is int.
        table.Columns.AddRange(new[]
        {
            new System.Data.DataColumn("UniqueId"),
            new System.Data.DataColumn("PatientId"),
            new System.Data.DataColumn("PatientBirthdate", typeof(System.DateTime)),
            new System.Data.DataColumn("StudyDate", typeof(System.DateTime)),
            new System.Data.DataColumn("NumberOfImages", typeof(int)),
            new System.Data.DataColumn("TransferSyntaxUID"),
            new System.Data.DataColumn("SourceApplicationEntityTitle"),
            new System.Data.DataColumn("ImageOrientationPatient"),
            new System.Data.DataColumn("SeriesDescription"),
            new System.Data.DataColumn("PatientSex")
        });
        return table;
    }

    public static System.Data.DataTable CreateReportTable(bool includeLocation)
    {
        var table = CreateSchema();
        table.Columns.Add("StudyDescription");
        if (includeLocation)
        {
            table.Columns.Add("PatientLongitude", typeof(double));
            table.Columns.Add("PatientLatitude", typeof(double));
        }
        return table;
    }
}
