/*
 * Renders a status banner as a PNG byte array and keeps it current. The constructor loads settings
 * and hooks application state changes, plus player joins and leaves when the application has a
 * simple user list. Init registers the web methods and draws the first image, and each hooked
 * event redraws it, replacing ImageData and raising ImageUpdated.
 */
using ModuleShared;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BannerImagePlugin
{
    public class PluginMain : AMPPlugin
    {
        readonly BannerSettings settings;
        readonly IApplicationWrapper application;
        /// <summary>
        /// Null until Init's first redraw; each redraw assigns a new array.
        /// </summary>
        internal byte[] ImageData;

        public PluginMain(ILogger log, IConfigSerializer config, SupportedOS currentPlatform, IRunningTasksManager taskManager, IApplicationWrapper Application)
        {
            settings = config.Load<BannerSettings>("", true);
            application = Application;
            Application.StateChanged += App_StateChanged;
            if (Application is IHasSimpleUserList sul)
            {
                sul.UserJoins += UserList_UserJoinsLeaves;
                sul.UserLeaves += UserList_UserJoinsLeaves;
            }
        }

        public override void Init(out WebMethodsBase APIMethods)
        {
            APIMethods = new WebMethods(this);
            UpdateImage();
        }

        private void UserList_UserJoinsLeaves(object sender, UserEventArgs e)
        {
            UpdateImage();
        }

        private void App_StateChanged(object sender, ApplicationStateChangeEventArgs e)
        {
            UpdateImage();
        }

        [ScheduleableEvent("The status image has been updated.")]
        public event EventHandler<EventArgs> ImageUpdated;
        internal void FireImageUpdated()
        {
            ImageUpdated.InvokeSafe(this, EventArgs.Empty);
        }

        private void UpdateImage()
        {
            var banner = settings.Settings;
            var size = banner.BannerSize.ToString().Split('_');
            var custom = banner.BannerSize == BannerSettings.BannerSizes.Custom_0_0;
            var width = custom ? banner.CustomWidth : int.Parse(size[1]);
            var height = custom ? banner.CustomHeight : int.Parse(size[2]);
            // The state line is always added, so lines is never empty when Max runs below.
            var lines = new List<string> { application.State.ToString() };
            if (application is IHasSimpleUserList userList)
            {
                lines.Add($"{userList.Users.Count} players");
            }
            if (!string.IsNullOrEmpty(banner.ServerAddress))
            {
                lines.Add(banner.ServerAddress);
            }
            using var surface = SKSurface.Create(new SKImageInfo(width, height));
            using var paint = new SKPaint { Color = SKColors.White, IsAntialias = true, TextAlign = SKTextAlign.Center };
            // Gives each line a band of height/count and a font of 80% of that band, e.g. 90 px
            // with 3 lines gives 24.
            paint.TextSize = height / (lines.Count * 1.25f);
            // Only shrinks the font, so the widest line fits in 90% of the width: at width 728, a
            // line measuring 800 px scales by 655.2/800.
            paint.TextSize *= Math.Min(1, width * 0.9f / lines.Max(line => paint.MeasureText(line)));
            surface.Canvas.Clear(SKColors.DarkSlateBlue);
            for (var i = 0; i < lines.Count; i++)
            {
                // Centres each line horizontally and within its band; adding a third of the text
                // size lowers the baseline so the glyphs sit near the band's middle.
                surface.Canvas.DrawText(lines[i], width / 2f, height * (i + 0.5f) / lines.Count + paint.TextSize / 3, paint);
            }
            ImageData = surface.Snapshot().Encode().ToArray();
            FireImageUpdated();
        }

        public override IEnumerable<SettingStore> SettingStores => Utilities.EnumerableFrom(settings);

    }
}
