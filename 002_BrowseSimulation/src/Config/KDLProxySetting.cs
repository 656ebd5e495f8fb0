/*
 * Stored setting for the proxy provider: the URL proxies are fetched from.
 */
namespace BrowseSimulation.Config
{
    public class KDLProxySetting
    {
        public string Url { get; set; }
    }
}
