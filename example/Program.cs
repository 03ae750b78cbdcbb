// Does AMP's part: loads the plugin, sets it up, writes each new banner to banner.png.
#:project ../src/BannerImagePlugin/BannerImagePlugin.csproj
using BannerImagePlugin;
using ModuleShared;

var application = new StandInApplication();
var plugin = new PluginMain(null, new DefaultConfigSerializer(), SupportedOS.Linux, null, application);
var banner = ((BannerSettings)plugin.SettingStores.First()).Settings;
// Enum.Parse throws unless args[0] names a BannerSizes member.
banner.BannerSize = Enum.Parse<BannerSettings.BannerSizes>(args[0]);
banner.ServerAddress = args[1];
plugin.Init(out var api);
// Subscribed before the state change and joins so every redraw reaches the file.
plugin.ImageUpdated += (sender, e) => File.WriteAllBytes("banner.png", ((WebMethods)api).GetBannerImage().Data);
application.SetState(ApplicationState.Ready);
foreach (var player in args.Skip(2))
{
    application.AddUser(player);
}
