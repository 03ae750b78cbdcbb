using BannerImagePlugin;
using ModuleShared;
using SkiaSharp;
using Xunit;

public class PluginMainTests
{
    readonly StandInApplication application = new();
    readonly PluginMain plugin;
    readonly BannerSettings.Banner banner;
    /// <summary>
    /// Set only by Init, so Image fails on null until Init has run.
    /// </summary>
    WebMethods api;

    public PluginMainTests()
    {
        plugin = new PluginMain(null, new DefaultConfigSerializer(), SupportedOS.Linux, null, application);
        banner = ((BannerSettings)plugin.SettingStores.First()).Settings;
    }

    byte[] Image()
    {
        var response = api.GetBannerImage();
        Assert.Equal("image/png", response.ContentType);
        return response.Data;
    }

    SKBitmap Init(BannerSettings.BannerSizes size)
    {
        banner.BannerSize = size;
        plugin.Init(out var methods);
        api = (WebMethods)methods;
        return SKBitmap.Decode(Image());
    }

    [Theory]
    [InlineData(BannerSettings.BannerSizes.Skyscraper_120_600, 120, 600)]
    [InlineData(BannerSettings.BannerSizes.Custom_0_0, 200, 50)]
    public void ServesChosenSizeWithTextInside(BannerSettings.BannerSizes size, int width, int height)
    {
        banner.CustomWidth = 200;
        banner.CustomHeight = 50;
        banner.ServerAddress = "play.example.com:25565";
        var image = Init(size);
        Assert.Equal((width, height), (image.Width, image.Height));
        // For every row, the leftmost and rightmost pixels must match the top-left one, so nothing
        // but background touches either side edge.
        Assert.All(Enumerable.Range(0, height), y => Assert.Equal((image.GetPixel(0, 0), image.GetPixel(0, 0)), (image.GetPixel(0, y), image.GetPixel(width - 1, y))));
    }

    [Fact]
    public void RedrawsOnStateChangeJoinAndLeave()
    {
        Init(banner.BannerSize);
        var images = new List<byte[]> { Image() };
        plugin.ImageUpdated += (sender, e) => images.Add(Image());
        application.SetState(ApplicationState.Ready);
        application.AddUser("alice");
        application.RemoveUser("alice");
        Assert.NotEqual(images[0], images[1]);
        Assert.NotEqual(images[1], images[2]);
        // Removing alice leaves the user list empty again, so the fourth image must equal the one
        // drawn for the Ready state.
        Assert.Equal(images[1], images[3]);
    }
}
