/*
 * Stored settings for the banner image: a choice of standard banner sizes or a custom size, plus
 * the server address printed on it. The plugin reads the single Banner section through the
 * Settings field each time it redraws.
 */
using ModuleShared;

namespace BannerImagePlugin
{
    public class BannerSettings : SettingStore
    {
        /// <summary>
        /// Each member except Custom_0_0 carries its pixel size as Name_Width_Height. The renderer
        /// splits the name on underscores and parses the second and third parts, so a renamed
        /// member must keep that exact shape: Leaderboard_728_90 gives width 728 and height 90.
        /// </summary>
        public enum BannerSizes
        {
            [EnumDisplayName("Leaderboard (728x90)", "", "")]
            Leaderboard_728_90,     // leaderboard 728x90

            [EnumDisplayName("Full Banner (468x60)", "", "")]
            FullBanner_468_60,      // banner 468x60

            [EnumDisplayName("Half Banner (234x60)", "", "")]
            HalfBanner_234_60,      // half banner 234x60

            [EnumDisplayName("3:1 Rectangle (300x100)", "", "")]
            ThreeToOneRectangle_300_100,    // 3:1 rectangle 300x100

            [EnumDisplayName("Vertical Banner (120x240)", "", "")]
            VerticalBanner_120_240, // vertical banner 120x240

            [EnumDisplayName("Medium Rectangle (300x250)", "", "")]
            MediumRectangle_300_250,    // medium rectangle 300x250

            [EnumDisplayName("Vertical Rectangle (240x400)", "", "")]
            VerticalRectangle_240_400, // vertical rectangle 240x400

            [EnumDisplayName("Pop-under (720x300)", "", "")]
            PopUnder_720_300,       // pop-under 720x300

            [EnumDisplayName("Square pop-up (250x250)", "", "")]
            SquarePopUp_250_250,    // square pop-up 250x250

            [EnumDisplayName("Half-page ad (300x600)", "", "")]
            HalfPageAd_300_600,     // half-page ad 300x600

            [EnumDisplayName("Wide Skyscraper (160x600)", "", "")]
            WideSkyscraper_160_600,     // wide skyscraper 160x600

            [EnumDisplayName("Skyscraper (120x600)", "", "")]
            Skyscraper_120_600,     // skyscraper 120x600

            [EnumDisplayName("Large Rectangle (336x280)", "", "")]
            LargeRectangle_336_280, // large rectangle 336x280

            [EnumDisplayName("Rectangle (180x150)", "", "")]
            Rectangle_180_150,      // rectangle 180x150

            /// <summary>
            /// Its zeros are never parsed; choosing it makes the renderer use CustomWidth and
            /// CustomHeight instead.
            /// </summary>
            [EnumDisplayName("Custom Size", "", "")]
            Custom_0_0
        }

        public class Banner : SettingSectionStore
        {
            [WebSetting("Banner Size", "")]
            public BannerSizes BannerSize = BannerSizes.Leaderboard_728_90;

            /// <summary>
            /// When null or empty, no address line is drawn.
            /// </summary>
            [WebSetting("Server Address", "The address shown on the banner so that players know where to connect to.")]
            public string ServerAddress = null;

            /// <summary>
            /// Read only when BannerSize is Custom_0_0, together with CustomHeight.
            /// </summary>
            [WebSetting("Custom Width", "")]
            public int CustomWidth = 468;

            [WebSetting("Custom Height", "")]
            public int CustomHeight = 60;

        }

        public Banner Settings = new Banner();
    }
}
