/*
 * Builds DataTable schemas. The base has ten columns: two DateTime, one int and the rest strings.
 */
using System;
using System.Collections.Generic;
using System.Data;

internal static class ReportTableFactory
{
	public static DataTable CreateBaseTable()
	{
		DataTable table = new DataTable();
		table.Columns.AddRange(new DataColumn[10]
		{
			new DataColumn(ResourceStrings.cdk(-408674013)),
			new DataColumn(ResourceStrings.cdk(-408673987)),
			new DataColumn(ResourceStrings.cdk(-408673193), typeof(DateTime)),
			new DataColumn(ResourceStrings.cdk(-408673108), typeof(DateTime)),
			new DataColumn(ResourceStrings.cdk(-408674700), typeof(int)),
			new DataColumn(ResourceStrings.cdk(-408674747)),
			new DataColumn(ResourceStrings.cdk(-408674731)),
			new DataColumn(ResourceStrings.cdk(-408674625)),
			new DataColumn(ResourceStrings.cdk(-408674686)),
			new DataColumn(ResourceStrings.cdk(-408674659))
		});
		return table;
	}
	public static DataTable CreateReportTable(bool withCoordinates)
	{
		// The report table appends one string column after the base ten, giving 11 columns. Two
		// double columns follow when withCoordinates is true, giving 13. Index-based readers
		// depend on this order.
		DataTable table = CreateBaseTable();
		table.Columns.Add(ResourceStrings.cdk(-408678929));
		if (withCoordinates)
		{
			table.Columns.Add(ResourceStrings.cdk(-408678967), typeof(double));
			table.Columns.Add(ResourceStrings.cdk(-408678950), typeof(double));
		}
		return table;
	}
}
