/*
 * Two connectivity probes. IsOnline asks wininet for the system connected state and can notify the
 * user when offline. IsUrlReachable sends one request with a 5-second timeout.
 */
using System.Net;

internal static class NetworkChecks
{
	[System.Runtime.InteropServices.DllImport("wininet.dll")]
	private extern static bool InternetGetConnectedState(out int connectionState, int reserved);
	public static bool IsOnline(bool showMessage)
	{
		int connectionState;
		if (InternetGetConnectedState(out connectionState, 0))
		{
			return true;
		}
		if (showMessage)
		{
			Notifier.NotifyUser(ResourceStrings.cdk(-408676617));
		}
		return false;
	}
	public static bool IsUrlReachable(string url)
	{
		HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
		request.Method = ResourceStrings.cdk(-408676655);
		request.Timeout = 5000;
		// Redirects are not followed, so a 302 from the URL itself counts as reachable. Any
		// exception, such as a timeout or an error status, returns false.
		request.AllowAutoRedirect = false;
		try
		{
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
			{
				return response.StatusCode == System.Net.HttpStatusCode.OK || response.StatusCode == System.Net.HttpStatusCode.Found;
			}
		}
		catch
		{
			return false;
		}
	}
}
