/*
 * Serves the most recently rendered banner bytes as a PNG over the web API, with no login
 * required.
 */
using ModuleShared;

namespace BannerImagePlugin
{
    public class WebMethods : WebMethodsBase
    {
        private readonly PluginMain _plugin;

        public WebMethods(PluginMain plugin)
        {
            _plugin = plugin;
        }

        [JSONMethod("Not Implemented"), NoLoginRequired]

        public HTTPRawResponse GetBannerImage()
        {
            return new HTTPRawResponse(_plugin.ImageData, "image/png");
        }
    }
}
