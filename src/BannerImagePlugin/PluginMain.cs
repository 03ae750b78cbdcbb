using ModuleShared;
using System;
using System.Collections.Generic;

namespace BannerImagePlugin
{
    public class PluginMain : AMPPlugin
    {
        readonly BannerSettings settings;
        internal byte[] ImageData;

        public PluginMain(ILogger log, IConfigSerializer config, SupportedOS currentPlatform, IRunningTasksManager taskManager, IApplicationWrapper Application)
        {
            settings = config.Load<BannerSettings>("", true);
            Application.StateChanged += App_StateChanged;
            if (Application is IHasSimpleUserList)
            {
                var sul = Application as IHasSimpleUserList;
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
        }

        public override IEnumerable<SettingStore> SettingStores => Utilities.EnumerableFrom(settings);

    }
}
