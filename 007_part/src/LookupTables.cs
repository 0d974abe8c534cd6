/// <summary>
/// Holds two parallel 24-entry label arrays, filled from ResourceStrings when the type is first
/// used. GetLabel maps -1 to a separate resource string and any other index straight into
/// PrimaryLabels. Valid inputs are therefore -1 and 0 to 23. GetLabel(0) returns PrimaryLabels[0],
/// while GetLabel(24) or GetLabel(-2) throws IndexOutOfRangeException. SqliteRecordFinder passes a
/// CircleCode here to build a database file name, so a CircleCode outside that range ends the
/// search with an exception. SecondaryLabels is built the same way and is read directly by callers.
/// </summary>
internal static class LookupTables
{
	public static readonly string[] PrimaryLabels = new string[24]
	{
		ResourceStrings.cdk(-408671006), ResourceStrings.cdk(-408680290), ResourceStrings.cdk(-408680223), ResourceStrings.cdk(-408680195), ResourceStrings.cdk(-408680251), ResourceStrings.cdk(-408680233),
		ResourceStrings.cdk(-408680157), ResourceStrings.cdk(-408680131), ResourceStrings.cdk(-408680177), ResourceStrings.cdk(-408680176), ResourceStrings.cdk(-408680070), ResourceStrings.cdk(-408680118),
		ResourceStrings.cdk(-408680123), ResourceStrings.cdk(-408680105), ResourceStrings.cdk(-408680053), ResourceStrings.cdk(-408680039), ResourceStrings.cdk(-408680044), ResourceStrings.cdk(-408679941),
		ResourceStrings.cdk(-408679946), ResourceStrings.cdk(-408679999), ResourceStrings.cdk(-408679983), ResourceStrings.cdk(-408680928), ResourceStrings.cdk(-408680947), ResourceStrings.cdk(-408680860)
	};
	public static readonly string[] SecondaryLabels = new string[24]
	{
		ResourceStrings.cdk(-408671127), ResourceStrings.cdk(-408680886), ResourceStrings.cdk(-408680895), ResourceStrings.cdk(-408680872), ResourceStrings.cdk(-408680873), ResourceStrings.cdk(-408680786),
		ResourceStrings.cdk(-408680795), ResourceStrings.cdk(-408680772), ResourceStrings.cdk(-408680821), ResourceStrings.cdk(-408680830), ResourceStrings.cdk(-408680807), ResourceStrings.cdk(-408680816),
		ResourceStrings.cdk(-408680721), ResourceStrings.cdk(-408680730), ResourceStrings.cdk(-408680707), ResourceStrings.cdk(-408680716), ResourceStrings.cdk(-408680765), ResourceStrings.cdk(-408680742),
		ResourceStrings.cdk(-408680751), ResourceStrings.cdk(-408680664), ResourceStrings.cdk(-408680665), ResourceStrings.cdk(-408680642), ResourceStrings.cdk(-408680651), ResourceStrings.cdk(-408680692)
	};
	public static string GetLabel(int index)
	{
		if (index == -1)
			return ResourceStrings.cdk(-408673742);
		return PrimaryLabels[index];
	}
}
