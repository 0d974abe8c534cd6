using System;
using System.Collections.Generic;
using System.IO;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;

/// <summary>
/// A web page driven through a headless Chrome (chromium and chromedriver, found on the PATH).
/// </summary>
internal abstract class PageObjectBase : IDisposable
{
	protected PageObjectBase()
	{
		ChromeOptions options = new ChromeOptions();
		options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-background-networking", "--no-first-run");
		string browser = FindOnPath("chromium");
		if (browser != null)
			options.BinaryLocation = browser;
		string driver = FindOnPath("chromedriver");
		ChromeDriverService service = driver != null
			? ChromeDriverService.CreateDefaultService(Path.GetDirectoryName(driver), Path.GetFileName(driver))
			: ChromeDriverService.CreateDefaultService();
		service.HideCommandPromptWindow = true;
		Driver = new ChromeDriver(service, options);
	}

	protected IWebDriver Driver { get; }

	public abstract int CheckCredentials();

	public abstract void CloseBrowser();

	public abstract int DownloadUnparsableData(HashSet<string> data, out Dictionary<string, AccountInfo> res);

	/// <summary>
	/// Finds an element for each id; false when one is missing. found may be longer than ids.
	/// </summary>
	protected bool fnFindControlsById(string[] ids, IWebElement[] found)
	{
		for (int i = 0; i < ids.Length; i++)
		{
			IReadOnlyCollection<IWebElement> elements = Driver.FindElements(By.Id(ids[i]));
			if (elements.Count == 0)
				return false;
			foreach (IWebElement element in elements)
			{
				found[i] = element;
				break;
			}
		}
		return true;
	}

	protected bool fnFindControlByCss(string css, out IWebElement element)
	{
		element = null;
		foreach (IWebElement found in Driver.FindElements(By.CssSelector(css)))
		{
			element = found;
			return true;
		}
		return false;
	}

	/// <summary>
	/// A new file name in the temporary folder, ending with nameOrExt.
	/// </summary>
	protected string fnGetTempFileName(string nameOrExt)
	{
		return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + nameOrExt);
	}

	private static string FindOnPath(string name)
	{
		foreach (string folder in (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(Path.PathSeparator))
		{
			string path = Path.Combine(folder, name);
			if (folder.Length != 0 && File.Exists(path))
				return path;
		}
		return null;
	}

	public void Dispose()
	{
		Driver.Quit();
	}
}
