/*
 * Builds a demo page with one button per app layout style. Each click writes its enum value into
 * the shared GlobalVar.StartUp.layout and then queues GlobalFunc.refreshLayout on the main thread.
 * The write always happens before the queued refresh, which reads the new value. The constructor
 * places the button stack inside a padded stack that carries the configured background colour.
 */
using Xamarin.Forms;

namespace Tortarex
{
    public class page_LayoutConfig4Demo : page_Master
    {
        public page_LayoutConfig4Demo(MenuDataItem mnuItem, bool renewApp)
              : base(mnuItem, renewApp)
        {
            // Clears the page's own padding; spacing comes from the inner stack instead.
            Padding = new Thickness(0);

            // Padding of 10 at the sides and 20 at the top keeps the buttons off the edges while
            // the background colour still fills the page.
            var m_stkPage = new StackLayout
            {
                BackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.alphaBgColor),
                Padding = new Thickness(10, 20, 10, 0)
            };
            // Reuses the static builder, so the same button stack could be placed inside another
            // container.
            m_stkPage.Children.Add(getLayout(mnuItem, renewApp));

            Content = m_stkPage;
        }

        /// <summary>
        /// Every button follows the same pattern, so adding a layout means adding a button that
        /// sets its enum value and queues a refresh. renewApp is not read here.
        /// </summary>
        public static Layout getLayout(MenuDataItem mnuItem, bool renewApp)
        {
            var btnIcon = new Button
            {
                Text = "Icon Layout",
                HorizontalOptions = LayoutOptions.Center
            };
            btnIcon.Clicked += (sender, e) =>
            {
                // The choice is stored only in shared state; nothing on this page changes until
                // the refresh runs.
                GlobalVar.StartUp.layout = GlobalVar.enum_Layout.Icon;
                // BeginInvokeOnMainThread queues the refresh to run after this click handler
                // returns, not inside it.
                Device.BeginInvokeOnMainThread(() => {
                    GlobalFunc.refreshLayout();
                });
            };

            var btnList = new Button
            {
                Text = "List Layout",
                HorizontalOptions = LayoutOptions.Center
            };
            btnList.Clicked += (sender, e) =>
            {
                GlobalVar.StartUp.layout = GlobalVar.enum_Layout.List;
                Device.BeginInvokeOnMainThread(() => {
                    GlobalFunc.refreshLayout();
                });
            };

            var btnMasterDetail = new Button
            {
                Text = "Master-Detail Layout",
                HorizontalOptions = LayoutOptions.Center
            };
            btnMasterDetail.Clicked += (sender, e) =>
            {
                GlobalVar.StartUp.layout = GlobalVar.enum_Layout.MasterDetail;
                Device.BeginInvokeOnMainThread(() => {
                    GlobalFunc.refreshLayout();
                });
            };

            var btnCarousel = new Button
            {
                Text = "Carousel Layout",
                HorizontalOptions = LayoutOptions.Center
            };
            btnCarousel.Clicked += (sender, e) =>
            {
                GlobalVar.StartUp.layout = GlobalVar.enum_Layout.Carousel;
                Device.BeginInvokeOnMainThread(() => {
                    GlobalFunc.refreshLayout();
                });
            };

            var btnBoxIcon = new Button
            {
                Text = "BoxView Icon Layout",
                HorizontalOptions = LayoutOptions.Center
            };
            btnBoxIcon.Clicked += (sender, e) =>
            {
                GlobalVar.StartUp.layout = GlobalVar.enum_Layout.BoxViewIcon;
                Device.BeginInvokeOnMainThread(() => {
                    GlobalFunc.refreshLayout();
                });
            };

            var btnBoxList = new Button
            {
                Text = "BoxView List Layout",
                HorizontalOptions = LayoutOptions.Center
            };
            btnBoxList.Clicked += (sender, e) =>
            {
                GlobalVar.StartUp.layout = GlobalVar.enum_Layout.BoxViewList;
                Device.BeginInvokeOnMainThread(() => {
                    GlobalFunc.refreshLayout();
                });
            };

            var btnTabBottom = new Button
            {
                Text = "Tabbed Bottom Layout",
                HorizontalOptions = LayoutOptions.Center
            };
            btnTabBottom.Clicked += (sender, e) =>
            {
                GlobalVar.StartUp.layout = GlobalVar.enum_Layout.TabbedBottom;
                Device.BeginInvokeOnMainThread(() => {
                    GlobalFunc.refreshLayout();
                });
            };

            var btnTabTop = new Button
            {
                Text = "Tabbed Top Layout",
                HorizontalOptions = LayoutOptions.Center
            };
            btnTabTop.Clicked += (sender, e) =>
            {
                GlobalVar.StartUp.layout = GlobalVar.enum_Layout.TabbedTop;
                Device.BeginInvokeOnMainThread(() => {
                    GlobalFunc.refreshLayout();
                });
            };

            var btnSideIconLeft = new Button
            {
                Text = "SideIcon Left Layout",
                HorizontalOptions = LayoutOptions.Center
            };
            btnSideIconLeft.Clicked += (sender, e) =>
            {
                GlobalVar.StartUp.layout = GlobalVar.enum_Layout.SideIconLeft;
                Device.BeginInvokeOnMainThread(() => {
                    GlobalFunc.refreshLayout();
                });
            };

            var btnSideIconRight = new Button
            {
                Text = "SideIcon Right Layout",
                HorizontalOptions = LayoutOptions.Center
            };
            btnSideIconRight.Clicked += (sender, e) =>
            {
                GlobalVar.StartUp.layout = GlobalVar.enum_Layout.SideIconRight;
                Device.BeginInvokeOnMainThread(() => {
                    GlobalFunc.refreshLayout();
                });
            };

            // With zero padding and spacing the buttons sit directly on top of each other.
            var m_stkButton = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = 0,
                Spacing = 0
            };

            // The order of these Add calls sets the on-screen order, not the order the buttons
            // were declared.
            m_stkButton.Children.Add(btnIcon);
            m_stkButton.Children.Add(btnList);
            m_stkButton.Children.Add(btnMasterDetail);
            m_stkButton.Children.Add(btnCarousel);
            m_stkButton.Children.Add(btnBoxIcon);
            m_stkButton.Children.Add(btnBoxList);
            // Tabbed Top is added before Tabbed Bottom even though the buttons were declared the
            // other way round.
            m_stkButton.Children.Add(btnTabTop);
            m_stkButton.Children.Add(btnTabBottom);
            m_stkButton.Children.Add(btnSideIconLeft);
            m_stkButton.Children.Add(btnSideIconRight);

            // Only the button stack is returned; the caller supplies the background and outer
            // padding.
            return m_stkButton;
        }
    }
}
