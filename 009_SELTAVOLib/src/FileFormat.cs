/// <summary>
/// File format kinds, with Unknown as the zero default value.
/// </summary>
internal enum FileFormat
{
	Unknown,
	CSV,
	HTML,
	HTMLX,
	PDF,
	XLS,
	XLSX
}
