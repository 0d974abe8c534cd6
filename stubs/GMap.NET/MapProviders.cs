// Stand-in for the map library (not served by any registry): written from this repository's calls.
// No tiles can be fetched here, so a provider is only a setting the control keeps.
namespace GMap.NET.MapProviders
{
	public class GMapProvider
	{
		public GMapProvider(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	/// <summary>The provider instances a map can be set to.</summary>
	public static class GMapProviders
	{
		public static readonly GMapProvider GoogleMap = new GMapProvider("GoogleMap");
	}
}
