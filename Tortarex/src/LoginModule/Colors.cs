/*
 * The colours of the login pages.
 */
using Xamarin.Forms;

namespace LoginModule
{
    public static class Colors
    {
        public static readonly Color BackgroundGray = Color.FromHex("#EFEFF4");
        public static readonly Color Gray = Color.FromHex("#8E8E93");
        public static readonly Color LightGray = Color.FromHex("#C7C7CC");
        public static readonly Color LightLightGray = Color.FromHex("#D9D9DE");
        public static readonly Color DarkText = Color.FromHex("#333333");
        public static readonly Color Pink = Color.FromHex("#E91E63");
        public static readonly Color Blue = Color.FromHex("#007AFF");
        public static readonly Color DisabledButtonBackground = Color.FromHex("#F8BBD0");
        public static readonly Color DisabledButtonText = Color.FromHex("#FFFFFF");
    }
}
